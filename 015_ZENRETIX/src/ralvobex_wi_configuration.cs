/*
 * Builds an authenticated SDK client configuration for one school year from that year's
 * integrations table. GetOpenAPIConfiguration reads the enabled RalvoBex row and chooses the URL
 * column that matches the requested API mode. It then gets credentials, sets up a token retriever
 * and base path, and authenticates before returning the configuration. It returns null when no
 * enabled row exists or when setup fails. A separate instance method uses the shared HttpClient to
 * fetch a fixed endpoint and write the openApiMetadata URL, or the reason it could not, to the
 * console.
 */
using System;
using System.Data;
using System.Web;
using System.Threading.Tasks;
using System.Net.Http;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolviVex;

/// <summary>
/// Reads the RalvoBex integration settings for a school year and builds an authenticated SDK client
/// configuration.
/// </summary>
public class ralvobex_wi_configuration
{

    /// <summary>
    /// One static HttpClient is shared by every instance and call of this class.
    /// </summary>
    private static readonly HttpClient httpClient = new HttpClient();

    /// <summary>
    /// Only dataManagementApi, identity and immunizations map to a URL column; every other mode
    /// throws in GetOpenAPIConfiguration.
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
    }


    public static DormeRel.Sdk.Client.Configuration GetOpenAPIConfiguration(MySqlConnection myConnection, string yearXXYY, apiModes apiMode = apiModes.dataManagementApi)
    {
        short yyyyFollowing;
        // The third and fourth characters of yearXXYY get "20" in front, so "2526" gives 2026.
        yyyyFollowing = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.tableType.Integrations, yearXXYY);

        // Only an enabled row for the RalvoBex Open API 2.0 vendor is read, and the first matching
        // row is used.
        DataTable dt_integrations2 = DataAccess_thread_safe.RunSqlQuerywithDataTable($@"SELECT VendorID, VendorName, IsEnabled, ApiUrl, IdentityUrl, ImmunizationsUrl FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=" + ((short)IntegrationVendors.RalvoBexVendors.RalvoBex_ODS_from_Open_API_2_0) + ";", myConnection);
        string BaseUrl = "";
        if (dt_integrations2.Rows.Count > 0)
        {
            switch (apiMode)
            {
                case apiModes.dataManagementApi:
                    BaseUrl = dt_integrations2.Rows[0]["ApiUrl"].ToString();
                    break;
                case apiModes.identity:
                    BaseUrl = dt_integrations2.Rows[0]["IdentityUrl"].ToString();
                    break;
                case apiModes.immunizations:
                    BaseUrl = dt_integrations2.Rows[0]["ImmunizationsUrl"].ToString();
                    break;
                // This throw sits outside the try block, so an unmapped mode reaches the caller as
                // an exception instead of being logged and returned as null.
                default:
                    throw new Exception("Database Source for API Url not configured for Mode " + Enum.GetName(typeof(apiModes), apiMode) + ".");
            };

            try
            {
                DormeRel.Sdk.Client.Configuration config2 = new DormeRel.Sdk.Client.Configuration();

                string apiKey, apiSecret, contactAddress;
                ralvobex_zenretix.GetCredentialsForTokenRetriever(myConnection, yearXXYY, out apiKey, out apiSecret, out contactAddress);

                DormeRel.Sdk.Client.TokenRetriever tokenRetriever = new DormeRel.Sdk.Client.TokenRetriever(apiKey, apiSecret, contactAddress);

                config2.SetCredentials(tokenRetriever);
                // The four-digit year is appended to the base URL, so "2425" gives BaseUrl +
                // "/2025". From 2026 onward the bare URL is used instead: "2526" gives 2026, which
                // replaces the path.
                config2.BasePath = BaseUrl + "/20" + yearXXYY.Substring(2, 2);
                if (yyyyFollowing >= 2026)
                {
                    config2.BasePath = BaseUrl;
                }
                // Authenticating here means bad credentials fail inside the try block, where the
                // error is logged and null is returned.
                config2.ApiClient.authenticate();
                return config2;
            }
            catch (Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                return null;
            }


        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Errors at each stage are written to the console and end that stage; nothing is thrown to the
    /// caller.
    /// </summary>
    public Task GetOpenApiMetadataUrlAsync()
    {
        string url = "https://api-host.example/RalvoBexWebApiV7/";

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
                    // Null-conditional lookups turn a missing "urls" object or "openApiMetadata"
                    // key into null, which is reported as not found.
                    var openApiMetadataUrl = json["urls"]?["openApiMetadata"]?.ToString();

                    if (!string.IsNullOrEmpty(openApiMetadataUrl))
                    {
                        Console.WriteLine("openApiMetadata URL: " + openApiMetadataUrl);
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


}
