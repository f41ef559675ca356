/*
 * Builds SDK Configuration objects for one vendor's API from the year-specific Integrations table,
 * and separately fetches a metadata document over HTTP. Both Get methods read the enabled row for
 * VendorID 5, choose a base URL, attach a TokenRetriever built from stored credentials, and set
 * profile names based on the first year of the school-year code. GetOpenAPIConfiguration also
 * authenticates before returning, while GetClientWithSchoolYear does not. Both return null when no
 * vendor row is found or when setup throws, so callers must check for null.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using RalvoBex.MN.Sdk.Client;
using System.Threading.Tasks;
public class ralvobex_mn_configuration {
    /// <summary>
    /// Only dataManagementApi, identity and immunizations map to URL columns; any other mode throws
    /// in GetOpenAPIConfiguration.
    /// </summary>
    public enum apiModes { changeQueries, composites, dataManagementApi, dependencies, identity, immunizations, oauth, oauthTokenIntrospection, openApiMetadata, xsdMetadata };

    /// <summary>
    /// yearXXYY needs at least four characters, or Substring throws before any query runs; for
    /// "2526" the first two digits give 2025 and the last two give 2026.
    /// </summary>
    public static Configuration GetOpenAPIConfiguration(MySqlConnection myConnection, string yearXXYY, apiModes apiMode = apiModes.dataManagementApi) {
        var endingYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        var integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        // Only the first row of the result is read below, so one enabled row for this vendor is
        // expected.
        var vendorQuery = "SELECT VendorID, VendorName, IsEnabled, ApiUrl, IdentityUrl, ImmunizationsUrl FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";";
        DataTable vendorDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(vendorQuery, myConnection);
        short yearxx;
        yearxx = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string apiURL = "";
        if (vendorDT.Rows.Count > 0) {
            switch (apiMode) {
                case apiModes.dataManagementApi:
                    apiURL = vendorDT.Rows[0]["ApiUrl"].ToString();
                    break;
                case apiModes.identity:
                    apiURL = vendorDT.Rows[0]["IdentityUrl"].ToString();
                    break;
                case apiModes.immunizations:
                    apiURL = vendorDT.Rows[0]["ImmunizationsUrl"].ToString();
                    break;
                default:
                    // This throw is outside the try, so the exception reaches the caller instead
                    // of being logged and turned into null.
                    throw new Exception("Database Source for API Url not configured for Mode " + Enum.GetName(typeof(apiModes), apiMode) + ".");
            }
            try {
                Configuration config = new Configuration();
                string uid, clientid, clientSecret;
                // Credentials are looked up with the same connection and year, so the token
                // belongs to that school year.
                ralvobex_zenretix.GetCredentialsForTokenRetriever(myConnection, yearXXYY, out uid, out clientid, out clientSecret);
                var tokenRetriever = new TokenRetriever(uid, clientid, clientSecret);
                config.SetCredentials(tokenRetriever);
                config.BasePath = apiURL;
                // Authenticating here means credential or network failures land in the catch
                // below, which logs them and returns null, instead of appearing on the first API
                // call.
                config.ApiClient.authenticate();
                // With "2526", yearxx is 2025 and both profile names are set; for 2026 or any
                // other year they keep whatever the Configuration defaults are.
                switch (yearxx) {
                    case 2025:
                        config.ralvobexProfileLookup = "ralsavio-twenty-six-twenty-seven-sis-vendor-profile";
                        config.ralvobexProfileSwap = "ralsavio-twenty-five-twenty-six-sis-vendor-profile";
                        break;
                    case 2026:
                        break;
                }
                return config;
            } catch (Exception ex) {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                return null;
            }
        } else {
            return null;
        }
    }    

    /// <summary>
    /// Performs the same lookup as GetOpenAPIConfiguration in dataManagementApi mode but skips the
    /// authenticate call, so token errors are not caught or logged here.
    /// </summary>
    public static Configuration GetClientWithSchoolYear(MySqlConnection myConnection, string yearXXYY) {
        var integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        var vendorQuery = "SELECT VendorID, VendorName, IsEnabled, ApiUrl FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";";
        DataTable vendorDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(vendorQuery, myConnection);
        short yearxx;
        yearxx = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string apiURL = "";
        if (vendorDT.Rows.Count > 0) {
            apiURL = vendorDT.Rows[0]["ApiUrl"].ToString();
            try {
                Configuration config = new Configuration();
                string uid, clientid, clientSecret;
                ralvobex_zenretix.GetCredentialsForTokenRetriever(myConnection, yearXXYY, out uid, out clientid, out clientSecret);
                var tokenRetriever = new TokenRetriever(uid, clientid, clientSecret);
                config.SetCredentials(tokenRetriever);
                config.BasePath = apiURL;
                switch (yearxx) {
                    case 2025:
                        config.ralvobexProfileLookup = "ralsavio-twenty-six-twenty-seven-sis-vendor-profile";
                        config.ralvobexProfileSwap = "ralsavio-twenty-five-twenty-six-sis-vendor-profile";
                        break;
                    case 2026:
                        break;
                }

                return config;
            } catch (Exception ex) {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                return null;
            }
        } else {
            return null;
        }
    }

    /// <summary>
    /// A single static HttpClient is shared by all instances, so its connections are reused across
    /// calls.
    /// </summary>
    private static readonly HttpClient httpClient = new HttpClient();
    /// <summary>
    /// Chains continuations rather than using await. The returned Task completes when the outer
    /// continuation returns, before the inner body read finishes. Results and errors are written
    /// only to the console and are never passed to the caller.
    /// </summary>
    public Task GetOpenApiMetadataUrlAsync() {
        string baseappURL = "https://uat-api.example/RalvoBexWebApiV7/";
        return httpClient.GetAsync(baseappURL)
            .ContinueWith(requestTask => {
                if (requestTask.IsFaulted) {
                    Console.WriteLine("Request failed: " + requestTask.Exception?.GetBaseException().Message);
                    return;
                }

                var response = requestTask.Result;
                if (!response.IsSuccessStatusCode) {
                    Console.WriteLine($"HTTP Error: {response.StatusCode}");
                    return;
                }

                response.Content.ReadAsStringAsync()
                    .ContinueWith(readTask => {
                        if (readTask.IsFaulted) {
                            Console.WriteLine("Reading response failed: " + readTask.Exception?.GetBaseException().Message);
                            return;
                        }

                        try {
                            // Expects a JSON object whose "urls" property contains
                            // "openApiMetadata". The null-conditional lookups give null if either
                            // key is missing, and text that is not a JSON object throws into the
                            // catch.
                            var json = JObject.Parse(readTask.Result);
                            var openApiUrl = json["urls"]?["openApiMetadata"]?.ToString();

                            if (!string.IsNullOrEmpty(openApiUrl)) {
                                Console.WriteLine("openApiMetadata URL: " + openApiUrl);
                            } else {
                                Console.WriteLine("Could not find 'openApiMetadata' in 'urls'.");
                            }
                        } catch (Exception ex) {
                            Console.WriteLine("JSON parsing error: " + ex.Message);
                        }
                    });
            });
       
    }
}
