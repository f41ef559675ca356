/*
 * Extends the shared integration base with Nebraska settings, a year-based choice of
 * dependency-metadata URL, and a paged query of sessions from the SDK's SessionsApi. QuerySessions
 * reads pages of up to apiLimit records by offset. After each page it adds one detail row to
 * dt_detail with that page's error, status, timing and retry headers, and at the end it adds one
 * summary line. The separate configuration class reads the enabled vendor row for a school year
 * from MySQL, picks a host URL by API mode, attaches token credentials and authenticates before
 * returning the SDK Configuration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Common;
using MelbeLix.Sdk.Models.Resources;
using IxteZa;
using ZENRETIXSharedCode.Entities;
using Newtonsoft.Json.Linq;
using static ZENRETIXSharedCode.LogUtilities;
using SolviVex;
using SchoolAacApi = MelbeLix.Sdk.Api.Resources.SchoolAacApi;
using MelbeLix.Sdk;
using System.Reflection;
using DataTable = System.Data.DataTable;
using MySql.Data.MySqlClient;
using MelbeLix.Sdk.Models.Common;
using MelbeLix.Sdk.Client.Extensions;
using Newtonsoft.Json;
using static ZENRETIXSharedCode.ZENRETIXSharedCodeUtil;
using Newtonsoft.Json.Serialization;
using AddressDescriptorsApi = MelbeLix.Sdk.Api.Resources.AddressDescriptorsApi;

public partial class ralvobex_ne : ralvobex_zenretix {
    public static readonly string stateIdentificationSystemBrandname = "State ID";
    public static readonly string stateReportingMenuLabel = "Nebraska";
    public static readonly string stateDepartmentOfEducationAbbreviation = "NDE";
    public static readonly string stateDataSystemBrandname = "ADVISER";
    public static readonly string statePostalAbreviation = "NE";

    /// <summary>
    /// Page size sent as the limit on every request; a page shorter than this is taken as the last
    /// one.
    /// </summary>
    private static readonly int apiLimit = 100;
    /// <summary>
    /// Asks the server for a Total-Count header on each page, and it decides which end-of-paging
    /// branch in QuerySessions can apply.
    /// </summary>
    private static readonly bool requestTotalCount = true;
    
    /// <summary>
    /// The SDK assembly and namespace are found from one of its API types.
    /// </summary>
    private static Type _codeProbe = typeof(StudentSchoolAssociationsApi);
    private static Assembly _assembly = _codeProbe.GetTypeInfo().Assembly;
    private static string _nameSpace = _codeProbe.Namespace;

    public class RalvoBexDependancyModel : ralvobex_zenretix.RalvoBexDependancyModel{
        /// <summary>
        /// Builds the year into the path, e.g. 2025 gives ".../2026/metadata/data/v3/dependencies";
        /// for 2024 or earlier another host is used with no year segment.
        /// </summary>
        public static List<RalvoBexDependancy> GetDependancies(int yearAsOfFallXXXX){
            var url = "https://app-adviser-api-vendor-2026.azurewebsites.net/" + (yearAsOfFallXXXX + 1) + "/" +
                      "metadata/data/v3/dependencies";

            if (yearAsOfFallXXXX <= 2024){
                url = "https://app-adviser-api-vendor-2024.azurewebsites.net/" + 
                      "metadata/data/v3/dependencies";
            }

            return GetDependancies(url);
        }
    }
    
    
    /// <summary>
    /// Pages through sessions matching the optional filters, appends every page to one list, and
    /// records each page as a row in dt_detail.
    /// </summary>
    internal static List<RalvoBexSession> QuerySessions(Configuration clientConfigV7, ref DataTable dt_detail,
        int? schoolId = null, string localCourseCode = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null)
    {
        var sw = Stopwatch.StartNew();
        var classMeetingsApi = new SessionsApi(clientConfigV7);

        // Stays -1 when a request throws before any response is read, and that value is what the
        // row's ERROR_CODE then shows.
        int status = -1;
        var lc = 0;
        var responseHeadersCount = "";
        var total = 0;

        //headers
        var headers = new Dictionary<string, string>();

        var meeetings = new List<RalvoBexSession>();
        string runDuration = "";
        var runDurationApiCumulative = 0;
        string attempts = "";
        var attemptsApiCumulative = 0;
        string apiStatus = "";
        
        do {
            DataRow row = dt_detail.NewRow();
            int rc = 0;
            try{
                var r1 = classMeetingsApi.GetSessionsWithHttpInfo(offset: lc, limit: apiLimit,
                    SchoolId: schoolId, SchoolYear: schoolYear, TermDescriptor: termDescriptor, BeginDate: beginDate, EndDate: endDate, Id: id, TotalInstructionalDays: totalInstructionalDays, TotalCount: requestTotalCount);

                status = r1.StatusCode;

                headers = (Dictionary<string, string>)r1.Headers;

                rc = r1.Data.Count;
                // Prefers the server's Total-Count; without it the total is what is held so far
                // plus this page, e.g. 200 held and 100 returned gives 300.
                total = headers.TryGetValue("Total-Count", out responseHeadersCount)
                    ? int.Parse(responseHeadersCount)
                    : meeetings.Count + rc;

                headers?.TryGetValue("ElapsedMilliseconds", out runDuration);
                headers?.TryGetValue("RetriesInvoked", out attempts);
                headers?.TryGetValue("HttpStatusCodes", out apiStatus);

                // Running sums across all pages, which go into the summary line after the loop.
                runDurationApiCumulative += int.Parse(runDuration);
                attemptsApiCumulative += int.Parse(attempts);


                meeetings.AddRange(r1.Data);

                // The next offset is the number collected so far, e.g. after two full pages it is
                // 200.
                lc = meeetings.Count;

                //break the loop for the terminating condition
                if (rc > 0 && rc < apiLimit){
                    lc = total = meeetings.Count;
                }else if (!requestTotalCount && rc > 0 && rc == apiLimit){
                    total = lc + 1;
                }else if (rc == 0){
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    lc = total = meeetings.Count;
                }
            }catch (Exception ex1){
				row["ERROR"] = ex1.Message;
				// Making lc equal total ends the do-while after this row is written, so a failed
				// page stops all paging and nothing is retried.
				lc = total;
            }finally{
				// Runs for every page, so each row gets the last status read, or -1 if no response
				// came back.
				row["ERROR_CODE"] = status.ToString();
			}

			// Describes the filters used for this call, adding only those that were supplied.
			row["ERROR_STU"] = "QuerySessions:" +
                (schoolYear == null ? "" : " for schoolYear: " + schoolYear) +
                (String.IsNullOrEmpty(termDescriptor) ? "" : " for termDescriptor: " + termDescriptor) +
                (beginDate == null ? "" : " for beginDate: " + beginDate) +
                (endDate == null ? "" : " for endDate: " + endDate) +
                (String.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (totalInstructionalDays == null ? "" : " for totalInstructionalDays: " + totalInstructionalDays) +
                (String.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                (String.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (schoolId == null ? "" : " for schoolId: " + schoolId) +
                "";

            row["API_RunDuration"] = runDuration;
            row["RetriesInvoked"] = attempts;
            row["HttpStatusCodes"] = apiStatus;
            row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

            // Restarting here makes each row's ZENRETIX_RunDuration cover only the work for its own
            // page, and the summary line covers only the time after the last page.
            sw.Restart();
            // Adds this page's row with rc as its record count, so a failed page counts as zero.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.Resources_Sessions, "Get",
                ref dt_detail, "QuerySessions",
                "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 42208,
                rc);

        } while (lc < total);

        // The count here is every session collected. The durations and retries are the sums over
        // all pages.
        Reporting.addSummaryLineToDetail("Query of Sessions results count:" + meeetings.Count, ref dt_detail,
            Reporting.RalvoBexResourceTypes.Resources_Sessions, "004", false,
            runDurationApiCumulative.ToString(), attemptsApiCumulative.ToString(), "",
            sw.ElapsedMilliseconds.ToString());
        
        return meeetings;
    }
}

public class ralvobex_ne_configuration
{
    /// <summary>
    /// Only dataManagementApi, identity and immunizations have URL columns in
    /// GetOpenAPIConfiguration; any other mode throws there.
    /// </summary>
    public enum apiModes
    {
        changeQueries,
        composites,
        dataManagementApi,
        dependencies,
        identity,
        immunizations,
        oauth,
        oauthTokenIntrospection,
        openApiMetadata,
        xsdMetadata
    };

    /// <summary>
    /// One client is shared by all instances and calls.
    /// </summary>
    private static readonly System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient();

    /// <summary>
    /// Requests the API root document and writes the "openApiMetadata" entry of its "urls" object
    /// to the console. Request, HTTP, read and parse errors are all written to the console and none
    /// is thrown to the caller.
    /// </summary>
    public Task GetOpenApiMetadataUrlAsync()
    {
        var url = "https://as-edfiwebapiv7-uat.azurewebsites.net/RalvoBexWebApiV7/";

        return httpClient.GetAsync(url).ContinueWith(requestTask =>
        {
            if (requestTask.IsFaulted)
            {
                Console.WriteLine("Request failed: " + requestTask.Exception?.GetBaseException().Message);
                return;
            }

            var response = requestTask.Result;

            if (!response.IsSuccessStatusCode)
            {
                Console.WriteLine($"HTTP Error: {response.StatusCode}");
                return;
            }

            response.Content.ReadAsStringAsync().ContinueWith(readTask =>
            {
                if (readTask.IsFaulted)
                {
                    Console.WriteLine("Reading response failed: " + readTask.Exception?.GetBaseException().Message);
                    return;
                }

                try
                {
                    var json = JObject.Parse(readTask.Result);
                    // Null-conditional access gives null when "urls" or the key is absent, which
                    // leads to the not-found message.
                    var mdsUrl = json["urls"]?["openApiMetadata"]?.ToString();
                    if (!string.IsNullOrEmpty(mdsUrl))
                    {
                        Console.WriteLine("openApiMetadata URL: " + mdsUrl);
                    }
                    else
                    {
                        Console.WriteLine("Could not find 'openApiMetadata' in 'urls'.");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("JSON parsing error: " + ex.Message);
                }
            });
        });
    }




    public static Configuration GetOpenAPIConfiguration(MySqlConnection myConnection, string yearXXYY,
        apiModes apiMode = apiModes.dataManagementApi)
    {
        // Takes characters 2 and 3 of the code, e.g. "2425" gives "25" and then 2025.
        var yearXXXX = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        String tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.TableNames.Integrations, yearXXYY);

        //get the host
        DataTable eIntegrationIdTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT VendorID, VendorName, IsEnabled, ApiUrl, IdentityUrl, ImmunizationsUrl FROM " + tableName +
            " WHERE IsEnabled=1 AND VendorID=" + (int)ralvoBexVendors.NeDepartmentOfEducation +
            ";", myConnection);

        var hostUrl = "";
        if (eIntegrationIdTable.Rows.Count > 0){
            // Chooses which URL column becomes BasePath for the requested mode.
            switch (apiMode){
                case apiModes.dataManagementApi:
                    hostUrl = eIntegrationIdTable.Rows[0]["ApiUrl"].ToString();
                    break;
                case apiModes.identity:
                    hostUrl = eIntegrationIdTable.Rows[0]["IdentityUrl"].ToString();
                    break;
                case apiModes.immunizations:
                    hostUrl = eIntegrationIdTable.Rows[0]["ImmunizationsUrl"].ToString();
                    break;
                default:
                    throw new Exception ("Database Source for API Url not configured for Mode "+Enum.GetName(typeof(apiModes),apiMode)+".");
            }

            try{
                var config = new Configuration();

                String key;
                String secret;
                String scope;

                // Credentials come from the same connection and year, and the token retriever
                // built from them is attached before the host is set.
                ralvobex_zenretix.GetCredentialsForTokenRetriever(myConnection, yearXXYY, out key, out secret, out scope);

                var tokenRetriever = new MelbeLix.Sdk.Client.TokenRetriever(key, secret, scope);

                config.SetCredentials(tokenRetriever);
                config.BasePath = hostUrl;

                // Authenticates before returning, so a bad credential or host is caught below,
                // logged to the system event log, and the method returns null.
                config.ApiClient.authenticate();

                return config;
            }catch (Exception xx1){
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(xx1);
            }
        }
        else
            return null;

        return null;
    }
}
