/*
 * Deletes single student association resources through generated API clients, one static method
 * per resource type, and records each outcome as a row on the caller's DataTable. Each working
 * method follows the same path. It builds the API client from the passed Configuration, calls the
 * client's Delete...ByIdWithHttpInfo with the resource id, keeps the HTTP status or the
 * ApiException's code and message, fills ERROR_STU, ERROR and ERROR_CODE on a new row, passes the
 * row to AddCountableRowToRalvoBexReportWithDefaults, and returns a flag. Some methods also time
 * themselves with a Stopwatch and copy the ElapsedMilliseconds, RetriesInvoked and HttpStatusCodes
 * response headers into extra columns, so dt_detail needs those columns too. The methods share no
 * fields; the only state they touch is the dt_detail table passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Data.SqlClient;

using System.Linq;

using System.Security.Cryptography.X509Certificates;



using RalvoBex.MN.Sdk.Apis.Mnprofile;

using RalvoBex.MN.Sdk.Client;

using PrinoTec;
using IxteZa;

using BririVio;

using MySql.Data.MySqlClient;
using Mysqlx;

using static ClrSqlScalarFunctions.ClrFunctions;
using static ClrSqlTableFunctions.ClrFunctions;
using static RalvoBex.ODS.Portal.AllianceManagementService.Mock.Constants;
using static RalvoBex.ODS.Portal.AllianceManagementService.Mock.Constants.ClientConfigSettings;
using static RalvoBex.ODS.Portal.AllianceManagementService.Mock.Constants.Payloads;
using static ZENRETIX.Web_Service;
using static ZENRETIX.Web_Service.api_headers;
using static ZENRETIXRalvoBexHandlers.LocalEducationAgencyHandler;
using static ZENRETIXRalvoBexHandlers.LocalEducationAgencyHandler.ApiMeta;
using static IxteZa.Reporting;

using static BririVio.Settings;
using static BririVio.ToolBox;

using static BririVio.ToolBox.process_table_row_for_disable;
using I18N = BririVio.I18N;

namespace ZENRETIX
{
    public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
    {
        /// <summary>
        /// Deletes one student-parent association by its resource id and appends one report row,
        /// whether the call works or not. Returns true unless RalvoBexEvents.IsHttpError flags the
        /// resulting status.
        /// </summary>
        public static bool DeleteOneStudentEarlyEducation_StudentParentAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            // attempt to DELETE from API
            StudentParentAssociationsApi apiStudentParentAssociationsApi = new StudentParentAssociationsApi(clientConfigV7);
            // Stays empty when the delete returns normally, so a success row's ERROR text ends
            // with a trailing space after the method label.
            string ERR_MSG = "";
            // Either the try or the catch overwrites this, so 0 appears in the report only if the
            // response or the exception itself carries 0.
            int http_error_code = 0;
            try
            {
                // Only ApiException is caught. Any other exception thrown here leaves the method
                // before a row is built, so that id gets no report row and no return value.
                http_error_code = apiStudentParentAssociationsApi.DeletestudentParentAssociationByIdWithHttpInfo(resourceId, string.Empty).StatusCode;
            }
            catch (ApiException ex)
            {
                // The exception's ErrorCode is treated as the HTTP status, so failed and
                // successful deletes share the same ERROR_CODE column and go through the same
                // IsHttpError check.
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }
            // NewRow only builds a detached row that follows dt_detail's schema. It is handed to
            // AddCountableRowToRalvoBexReportWithDefaults below. Every column named here must already
            // exist in dt_detail, or the DataRow indexer throws before anything is reported.
            DataRow row_detail = dt_detail.NewRow();

            // C# string concatenation treats a null student_name as empty, so the default argument
            // gives "Student: " with nothing after it.
            row_detail["ERROR_STU"] = "Student: " + student_name;
            // Worked example: an ApiException with ErrorCode 404 and Message "M" gives "404
            // DeleteOneStudentEarlyEducation_StudentParentAssociation M". A normal return of 204
            // gives "204 DeleteOneStudentEarlyEducation_StudentParentAssociation " with an empty
            // message part.
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentEarlyEducation_StudentParentAssociation" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            ////  StudentParentAssociation record  record only   //
            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentParentAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            // The status is turned back into a string because IsHttpError takes one. The report
            // row is handed over before this check, so a failed delete still leaves its row, and
            // the caller learns of the failure only from the false result.
            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentEarlyEducation_StudentParentAssociationByReferenceId  //

        /// <summary>
        /// Same shape as the student-parent delete above, without timing. It calls the
        /// early-education program association client, and ERROR_STU uses the "SPA: " prefix with
        /// the student name.
        /// </summary>
        public static bool DeleteOneStudentEarlyEducationProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail,
            string student_name = null)
        {
            StudentEarlyEducationProgramAssociationsApi student_eed_api = new StudentEarlyEducationProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;
            try
            {
                // Like every delete call in this class, it passes string.Empty as the second
                // argument, and only StatusCode is read from the returned response.
                http_error_code = student_eed_api.DeletestudentEarlyEducationProgramAssociationByIdWithHttpInfo(resourceId, string.Empty).StatusCode;
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }
            // The row is filled only after the try/catch, so http_error_code and ERR_MSG already
            // hold their final values whichever branch ran.
            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SPA: " + student_name;
            // With ErrorCode 409 and Message "M" this gives "409
            // DeleteOneStudentEarlyEducationProgramAssoc M". The label is fixed text and does not
            // match the method name exactly.
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentEarlyEducationProgramAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentEarlyEducationProgramAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentEarlyEducationProgramAssociationByReferenceId  //

        /// <summary>
        /// Obsolete with error set to true makes any call to this method a compile error. The body
        /// returns true without contacting the API or adding a row.
        /// </summary>
        [Obsolete("Not Used in MN Yet", true)]
        public static bool DeleteOneStudentEarlyLearningProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail
            )
        {
            return true;
        }

        /// <summary>
        /// Timed delete of a student education organization association. Beyond status and message,
        /// it copies response timing headers and its own elapsed time into dt_detail, and ERROR_STU
        /// records both the resource id and the student name.
        /// </summary>
        public static bool DeleteOneStudentEducationOrganizationAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            // The stopwatch starts before the API client is built, so ZENRETIX_RunDuration covers
            // client setup, the call and the catch. It is read just before the row is added.
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            StudentEducationOrganizationAssociationsApi apiStudentEducationOrganizationAssociationsApi = new StudentEducationOrganizationAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;

            var headersDict = new Dictionary<string, string>();
            // These empty defaults survive only when the call throws or the Headers object is not
            // a Dictionary<string, string>. In both cases the timing columns are written as empty
            // strings.
            string elapsedMs = "";
            string retries = "";
            string statuses = "";

            try
            {
                // The whole response is kept, not just StatusCode, because its Headers are read
                // below for the timing columns.
                var apiResponse = apiStudentEducationOrganizationAssociationsApi.DeletestudentEducationOrganizationAssociationByIdWithHttpInfo(resourceId, string.Empty);
                http_error_code = apiResponse.StatusCode;

                // The as-cast yields null for any Headers object that is not exactly a
                // Dictionary<string, string>, and the null-conditional calls below then skip all
                // three lookups.
                var headersDict_ = apiResponse.Headers as Dictionary<string, string>;
                // Dictionary.TryGetValue sets its out argument to null when the key is missing, so
                // an absent header replaces the "" default with null rather than leaving it empty.
                headersDict_?.TryGetValue("ElapsedMilliseconds", out elapsedMs);
                headersDict_?.TryGetValue("RetriesInvoked", out retries);
                headersDict_?.TryGetValue("HttpStatusCodes", out statuses);
            }
            catch (ApiException ex)
            {
                // On failure, no headers are read, so API_RunDuration, RetriesInvoked and
                // HttpStatusCodes stay "" for this row. ZENRETIX_RunDuration is still filled from
                // the stopwatch.
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }

            DataRow row_detail = dt_detail.NewRow();

            // Example: resource id "r1" and student name "S" give
            // "StudentEducationOrganizationAssociations resource id: r1 Student: S". A null name
            // leaves the text ending in "Student: ".
            row_detail["ERROR_STU"] = "StudentEducationOrganizationAssociations resource id: " + resourceId + " " + "Student: " + student_name;
            // Unlike most methods here, no method label is inserted, so an error with code 400 and
            // message "M" reads "400 M" and a success reads "204 ".
            row_detail["ERROR"] = http_error_code.ToString() + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();
            row_detail["API_RunDuration"] = elapsedMs;
            row_detail["RetriesInvoked"] = retries;
            row_detail["HttpStatusCodes"] = statuses;
            row_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            ////  ralvobex record only   //
            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentEducationOrganizationAssociations,
                                                    "Get",
                                                    ref dt_detail
                                                    );

            // The result depends only on the status code, whatever the header values or the report
            // helper did with the row.
            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } /// DeleteOneStudentEducationOrganizationAssociationByReferenceId  ///

        /// <summary>
        /// Timed delete of a gifted and talented program association, following the header and
        /// stopwatch pattern above. ERROR_STU uses the "SPA: " prefix with the student name.
        /// </summary>
        public static bool DeleteOneStudentGiftedTalentedProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            // Started before the client is built, so the reported ZENRETIX_RunDuration includes
            // client construction, the HTTP call and filling the row, but not the report helper.
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            StudentGiftedTalentedProgramAssociationsApi apiStudentGiftedTalentedProgramAssociationsApi = new StudentGiftedTalentedProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;

            var headersDict = new Dictionary<string, string>();
            string elapsedMs = "";
            string retries = "";
            string statuses = "";

            try
            {
                var apiResponse = apiStudentGiftedTalentedProgramAssociationsApi.DeletestudentGiftedTalentedProgramAssociationByIdWithHttpInfo(resourceId, string.Empty);
                http_error_code = apiResponse.StatusCode;

                // The same as-cast and TryGetValue rules apply: wrong header type leaves "", a
                // missing key gives null.
                var headersDict_ = apiResponse.Headers as Dictionary<string, string>;
                headersDict_?.TryGetValue("ElapsedMilliseconds", out elapsedMs);
                headersDict_?.TryGetValue("RetriesInvoked", out retries);
                headersDict_?.TryGetValue("HttpStatusCodes", out statuses);
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }

            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SPA: " + student_name;
            // Worked example: ErrorCode 404 with Message "M" yields "404
            // DeleteOneStudentGiftedTalentedProgramAssoc M".
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentGiftedTalentedProgramAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            row_detail["API_RunDuration"] = elapsedMs;
            row_detail["RetriesInvoked"] = retries;
            row_detail["HttpStatusCodes"] = statuses;
            // Read after the other columns are set, so this figure is always at least as large as
            // the part of the work the API reports in API_RunDuration only if both clocks are
            // comparable; the two come from different sources.
            row_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();


            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentGiftedTalentedProgramAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } /// DeleteOneStudentGiftedTalentedProgramAssociationByReferenceId  ///

        /// <summary>
        /// Timed delete of a homeless program association, with the same header, stopwatch and
        /// report steps as the gifted and talented delete. It passes "delete" in lower case as the
        /// action label.
        /// </summary>
        public static bool DeleteOneStudentHomelessProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            StudentHomelessProgramAssociationsApi apiStudentHomelessProgramAssociationsApi = new StudentHomelessProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;

            var headersDict = new Dictionary<string, string>();
            string elapsedMs = "";
            string retries = "";
            string statuses = "";

            try
            {
                // A thrown ApiException skips the header reads below, so a failed delete never
                // fills the three header columns.
                var apiResponse = apiStudentHomelessProgramAssociationsApi.DeletestudentHomelessProgramAssociationByIdWithHttpInfo(resourceId, string.Empty);
                http_error_code = apiResponse.StatusCode;

                var headersDict_ = apiResponse.Headers as Dictionary<string, string>;
                headersDict_?.TryGetValue("ElapsedMilliseconds", out elapsedMs);
                headersDict_?.TryGetValue("RetriesInvoked", out retries);
                headersDict_?.TryGetValue("HttpStatusCodes", out statuses);
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }

            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SPA: " + student_name;
            // With status 204 and no exception this gives "204
            // DeleteOneStudentHomelessProgramAssoc " including the trailing space from the empty
            // message.
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentHomelessProgramAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();
            row_detail["API_RunDuration"] = elapsedMs;
            row_detail["RetriesInvoked"] = retries;
            row_detail["HttpStatusCodes"] = statuses;
            row_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();


            // dt_detail goes in by ref, so the helper may reassign the caller's table variable,
            // not just add to the table.
            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentHomelessProgramAssociations,
                                                    "delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentHomelessProgramAssociationByReferenceId  //

        /// <summary>
        /// Timed delete of a language instruction program association. ERROR_STU uses the "SLIPA: "
        /// prefix and ERROR uses the shortened label "DeleteOneStuLanguageInstructionProgAssoc".
        /// </summary>
        public static bool DeleteOneStudentLanguageInstructionProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            StudentLanguageInstructionProgramAssociationsApi apiStudentLanguageInstructionProgramAssociationsApi = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;

            var headersDict = new Dictionary<string, string>();
            string elapsedMs = "";
            string retries = "";
            string statuses = "";

            try
            {
                // Same request pattern as the other timed deletes: the response is kept so its
                // headers can be read.
                var apiResponse = apiStudentLanguageInstructionProgramAssociationsApi.DeletestudentLanguageInstructionProgramAssociationByIdWithHttpInfo(resourceId, string.Empty);
                http_error_code = apiResponse.StatusCode;

                var headersDict_ = apiResponse.Headers as Dictionary<string, string>;
                headersDict_?.TryGetValue("ElapsedMilliseconds", out elapsedMs);
                headersDict_?.TryGetValue("RetriesInvoked", out retries);
                headersDict_?.TryGetValue("HttpStatusCodes", out statuses);
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }

            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SLIPA: " + student_name;
            // Example: ErrorCode 500 and Message "M" gives "500
            // DeleteOneStuLanguageInstructionProgAssoc M".
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStuLanguageInstructionProgAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();
            row_detail["API_RunDuration"] = elapsedMs;
            row_detail["RetriesInvoked"] = retries;
            row_detail["HttpStatusCodes"] = statuses;
            row_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();


            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations,
                                                    "delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentLanguageInstructionProgramAssociationByReferenceId   //

        /// <summary>
        /// Marked Obsolete with error set to true, so any call is rejected at compile time. It
        /// takes a MySqlConnection and yearXXYY besides the usual arguments, uses none of them, and
        /// returns true.
        /// </summary>
        [Obsolete("No Longer Used in MN ?", true)]
        public static bool DeleteOneStudentNeglectedOrDelinquentProgramAssociationByReferenceId(string resourceId, MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            return true;
        } //  DeleteOneStudentNeglectedOrDelinquentProgramAssociationByReferenceId  //

        /// <summary>
        /// Timed delete through the same student-parent association client as the first method in
        /// this class. It takes no student name, so its report row identifies the record only by
        /// resource id.
        /// </summary>
        public static bool DeleteOneStudentParentAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail)
        {
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            StudentParentAssociationsApi apiStudentParentAssociationsApi = new StudentParentAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;

            var headersDict = new Dictionary<string, string>();
            string elapsedMs = "";
            string retries = "";
            string statuses = "";

            try
            {
                // Same request as the untimed student-parent delete, but the full response is kept
                // so timing headers can be copied.
                var apiResponse = apiStudentParentAssociationsApi.DeletestudentParentAssociationByIdWithHttpInfo(resourceId, string.Empty);
                http_error_code = apiResponse.StatusCode;

                var headersDict_ = apiResponse.Headers as Dictionary<string, string>;
                headersDict_?.TryGetValue("ElapsedMilliseconds", out elapsedMs);
                headersDict_?.TryGetValue("RetriesInvoked", out retries);
                headersDict_?.TryGetValue("HttpStatusCodes", out statuses);
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }

            DataRow row_detail = dt_detail.NewRow();

            // Because no student name is available, the resource id alone identifies the failed
            // record, for example "StuParentAssoc reference id: r1".
            row_detail["ERROR_STU"] = "StuParentAssoc reference id: " + resourceId;
            // The status follows the label here, for example "DeleteOneStudentParentAssociations
            // Status: 404 M" on failure or "DeleteOneStudentParentAssociations Status: 204 " on
            // success.
            row_detail["ERROR"] = "DeleteOneStudentParentAssociations Status: " + http_error_code.ToString() + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();
            row_detail["API_RunDuration"] = elapsedMs;
            row_detail["RetriesInvoked"] = retries;
            row_detail["HttpStatusCodes"] = statuses;
            row_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentParentAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            // Success is judged only from http_error_code, the same as the other status-based
            // methods.
            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentParentAssociationByReferenceId  //

        public static bool DeleteOneStudentPostgradActivityByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail)
        {
            return false;
        } //  DeleteOneStudentPostgradActivityByReferenceId  //

        public static bool DeleteOneStudentProgramAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name, string program_type, string program_name)
        {
            return true;
        } /// DeleteOneStudentProgramAssociationByReferenceId  ///

        /// <summary>
        /// Untimed delete of a PSEO concurrent program association. It follows the same steps as
        /// the early-education program delete and reports under the "SPA: " prefix.
        /// </summary>
        public static bool DeleteOneStudentPSEOConcurrentProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            StudentPSEOConcurrentProgramAssociationsApi student_pseocp_api = new StudentPSEOConcurrentProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;
            try
            {
                // Only the status is kept from the response, so no header or duration columns are
                // written for this resource.
                http_error_code = student_pseocp_api.DeletestudentPSEOConcurrentProgramAssociationByIdWithHttpInfo(resourceId, string.Empty).StatusCode;
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }
            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SPA: " + student_name;
            // Example: ErrorCode 404 and Message "M" give "404
            // DeleteOneStudentPSEOConcurrentProgramAssoc M".
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentPSEOConcurrentProgramAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentPSEOConcurrentProgramAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentPSEOConcurrentProgramAssociationByReferenceId  //

        /// <summary>
        /// Untimed delete of a PSEO program association, with the same status, message and report
        /// steps as the PSEO concurrent delete.
        /// </summary>
        public static bool DeleteOneStudentPSEOProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            StudentPSEOProgramAssociationsApi student_pseop_api = new StudentPSEOProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;
            try
            {
                http_error_code = student_pseop_api.DeletestudentPSEOProgramAssociationByIdWithHttpInfo(resourceId, string.Empty).StatusCode;
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }
            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SPA: " + student_name;
            // Example: a normal return of 204 gives "204 DeleteOneStudentPSEOProgramAssoc " with
            // an empty message part.
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentPSEOProgramAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentPSEOProgramAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentPSEOProgramAssociationByReferenceId  //

        /// <summary>
        /// Untimed delete of a SAAP program association. Only ERROR_STU, ERROR and ERROR_CODE are
        /// filled before the row is handed to the report helper.
        /// </summary>
        public static bool DeleteOneStudentSAAPProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            StudentSAAPProgramAssociationsApi student_saap_api = new StudentSAAPProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;
            try
            {
                http_error_code = student_saap_api.DeletestudentSAAPProgramAssociationByIdWithHttpInfo(resourceId, string.Empty).StatusCode;
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }
            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SPA: " + student_name;
            // Example: ErrorCode 400 and Message "M" give "400 DeleteOneStudentSAAPProgramAssoc
            // M".
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentSAAPProgramAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentSAAPProgramAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        }  //  DeleteOneStudentSAAPProgramAssociationByReferenceId  //

        /// <summary>
        /// Timed delete of a student school association. The optional student_name and entry_date
        /// only add context to ERROR_STU; neither is sent to the API.
        /// </summary>
        public static bool DeleteOneStudentSchoolAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string entry_date = null)
        {
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            StudentSchoolAssociationsApi apiStudentSchoolAssociationsApi = new StudentSchoolAssociationsApi(clientConfigV7);

            string ERR_MSG = "";
            int http_error_code = 0;

            var headersDict = new Dictionary<string, string>();
            string elapsedMs = "";
            string retries = "";
            string statuses = "";

            try
            {
                // Same request pattern as the other timed deletes, with only the resource id and
                // string.Empty passed to the client.
                var apiResponse = apiStudentSchoolAssociationsApi.DeletestudentSchoolAssociationByIdWithHttpInfo(resourceId, string.Empty);
                http_error_code = apiResponse.StatusCode;

                var headersDict_ = apiResponse.Headers as Dictionary<string, string>;
                headersDict_?.TryGetValue("ElapsedMilliseconds", out elapsedMs);
                headersDict_?.TryGetValue("RetriesInvoked", out retries);
                headersDict_?.TryGetValue("HttpStatusCodes", out statuses);
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }

            DataRow row_detail = dt_detail.NewRow();

            // Each optional part is added only when non-empty. Example: resource id "r1", name
            // null, entry_date "E" gives "StudentSchoolAssociation Refernce ID :r1 Entry Date:E".
            // With name "S" as well, it gives "StudentSchoolAssociation Refernce ID :r1 Student:S
            // Entry Date:E".
            row_detail["ERROR_STU"] = "StudentSchoolAssociation Refernce ID :" + resourceId +
                  (string.IsNullOrEmpty(student_name) ? "" : " Student:" + student_name) +
                  (string.IsNullOrEmpty(entry_date) ? "" : " Entry Date:" + entry_date);
            // Example: ErrorCode 404 and Message "M" give "DeleteStudentSchoolAssociations Status:
            // 404 M".
            row_detail["ERROR"] = "DeleteStudentSchoolAssociations Status: " + http_error_code.ToString() + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();
            row_detail["API_RunDuration"] = elapsedMs;
            row_detail["RetriesInvoked"] = retries;
            row_detail["HttpStatusCodes"] = statuses;
            row_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentSchoolAssociations,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            // The row is already handed to the report helper before this check, so the false
            // result for a failed delete only tells the caller; it does not undo the row.
            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentSchoolAssociationByReferenceId  //

        /// <summary>
        /// Obsolete with error set to true, so callers fail to compile; the body returns true
        /// without any API call or row.
        /// </summary>
        [Obsolete("Not Used in MN Yet", true)]
        public static bool DeleteOneStudentSchoolAttendanceEventByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail
            )
        {
            return true;
        }
        /// DeleteOneStudentSchoolAttendanceEventByReferenceId  ///

        public static bool DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            // Timed delete of a school food service program association, with the same header and
            // stopwatch steps as the other timed deletes. It passes "delete" in lower case as the
            // action label.
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            bool isNotError = true;
            StudentSchoolFoodServiceProgramAssociationsApi apiStudentSchoolFoodServiceProgramAssociationsApi = new StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);


            string ERR_MSG = "";
            int http_error_code = 0;

            var headersDict = new Dictionary<string, string>();
            string elapsedMs = "";
            string retries = "";
            string statuses = "";

            try
            {
                // An ApiException from this call is caught below, so a failed delete still
                // produces a row with the exception's code and message.
                var apiResponse = apiStudentSchoolFoodServiceProgramAssociationsApi.DeletestudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(resourceId, string.Empty);
                http_error_code = apiResponse.StatusCode;

                var headersDict_ = apiResponse.Headers as Dictionary<string, string>;
                headersDict_?.TryGetValue("ElapsedMilliseconds", out elapsedMs);
                headersDict_?.TryGetValue("RetriesInvoked", out retries);
                headersDict_?.TryGetValue("HttpStatusCodes", out statuses);
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }

            DataRow row_detail = dt_detail.NewRow();

            // The resource id and student name are joined with no separator. Resource id "r1" and
            // name "S" give "SSFSPA reference ID: r1S", and a null name leaves just the id.
            row_detail["ERROR_STU"] = "SSFSPA reference ID: " + resourceId + student_name;
            // Example: ErrorCode 404 and Message "M" give "404
            // DeleteOneStuSchoolFoodServiceProgAssoc M".
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStuSchoolFoodServiceProgAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            row_detail["API_RunDuration"] = elapsedMs;
            row_detail["RetriesInvoked"] = retries;
            row_detail["HttpStatusCodes"] = statuses;
            // Read once, here, after the other columns are filled, so the figure covers client
            // construction, the HTTP call and row filling.
            row_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(row_detail
                                                    , RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociations
                                                    , "delete"
                                                    , ref dt_detail);
            return isNotError;
        }  /// DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId  ///

        /// <summary>
        /// Untimed delete of a Section 504 plan program association, with the same status, message
        /// and report steps as the other untimed deletes.
        /// </summary>
        public static bool DeleteOneStudentSection504PlanProgramAssociationByReferenceId(string resourceId,
            Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
        {
            StudentSection504PlanProgramAssociationsApi students_s504_api = new StudentSection504PlanProgramAssociationsApi(clientConfigV7);
            string ERR_MSG = "";
            int http_error_code = 0;
            try
            {
                // A failure here is caught as ApiException below, like every other delete in this
                // class.
                http_error_code = students_s504_api.DeletestudentSection504PlanProgramAssociationByIdWithHttpInfo(resourceId, string.Empty).StatusCode;
            }
            catch (ApiException ex)
            {
                http_error_code = ex.ErrorCode;
                ERR_MSG = ex.Message;
            }
            DataRow row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "SPA: " + student_name;
            // Example: ErrorCode 404 and Message "M" give "404
            // DeleteOneStudentSection504PlanProgramAssoc M".
            row_detail["ERROR"] = http_error_code.ToString() + " " + "DeleteOneStudentSection504PlanProgramAssoc" + " " + ERR_MSG;
            row_detail["ERROR_CODE"] = http_error_code.ToString();

            AddCountableRowToRalvoBexReportWithDefaults(
                                                    row_detail,
                                                    RalvoBexResourceTypes.StudentSection504PlanPrograms,
                                                    "Delete",
                                                    ref dt_detail
                                                   );

            return !(RalvoBexEvents.IsHttpError(http_error_code.ToString()));
        } //  DeleteOneStudentSection504PlanProgramAssociationByReferenceId   //

        /// <summary>
        /// Obsolete with error set to true, so any call is a compile error. The body is empty and
        /// returns nothing, unlike the other Section 504 delete, which returns a bool.
        /// </summary>
        [Obsolete("Not Used in MN Yet", true)]
        public static void DeleteOneStudentSection504PlanProgramAssociations(
            MySqlConnection myConnection,
            string stateId, string student_name, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
        {
        }  //  DeleteOneStudentSection504PlanProgramAssociations(MySqlConnection myConnection, string stateId, string student_name, string yearXXYY,  ...  //
    }
}
