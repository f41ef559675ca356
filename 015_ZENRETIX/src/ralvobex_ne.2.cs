/*
 * Deletes every record that a versioned REST SDK exposes. It walks resource levels from the
 * highest dependency order down to 1, so dependent resources are removed before the ones they rely
 * on. For each resource it finds the matching API class by reflection and pages through its
 * Get...WithHttpInfo method to collect all records. It then calls the matching Delete...ById
 * method once per record Id. Each page fetch and each delete adds a row to dt_detail, each
 * resource ends with a summary line, and progress, progress2 and progressmsg are updated along the
 * way for an outside observer.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using IxteZa;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using MelbeLix.Sdk;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Model;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Extended;
using MelbeLix.Sdk.v3;
using MelbeLix.Sdk.v6;

public class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// The first two characters of yearXXYY are read as the two-digit year, and clientConfigV7 is
    /// passed to every API constructor. dt_detail is appended to by reference and never cleared
    /// here.
    /// </summary>
    public static void DeleteAllAPIData(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Restarted after every report row, so each ZENRETIX_RunDuration value covers only the
        // step since the previous row.
        Stopwatch timer = Stopwatch.StartNew();
        // These totals are never reset between resources, so every summary line reports running
        // totals for the whole run.
        int _totMilliseconds = 0;
        int _totRetries = 0;

        progress = 0;
        progress2 = 0;
        progressmsg = "Delete All API Data starting up.";


        //get "version" of NorlaNix based on year being sent up
        int intyearXXYY = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        Type NorlaNix_APIType = typeof(MelbeLix.Sdk.Api.Resources.StudentSchoolAssociationsApi);
        // Picks the SDK namespace by year: "2223" gives 2022 and the v3 types, "2324" gives 2023
        // and the v6 types, and 2025 or later keeps the default namespace.
        if (intyearXXYY <= 2022)
        {
            NorlaNix_APIType = typeof(MelbeLix.Sdk.v3.Api.Resources.StudentSchoolAssociationsApi);
        }
        else if (intyearXXYY <= 2024)
        {
            NorlaNix_APIType = typeof(MelbeLix.Sdk.v6.Api.Resources.StudentSchoolAssociationsApi);
        }

        progressmsg = "Retrieving API Dependency information.";
        // Each dependency item carries an order and a resource path, and deletion starts at the
        // largest order.
        var dependancy = RalvoBexDependancyModel.GetDependancies("https://app-adviser-api-vendor-2024.azurewebsites.net/metadata/data/v3/dependencies");


        // First() throws if the dependency list is empty, so nothing below runs without dependency
        // data.
        var info = dependancy.OrderByDescending(item => item.order).First();
        int order = info.order;
        progress = 1;

        //get all classes that are API's in the Namespace associated with our SDK
        var assm = NorlaNix_APIType.GetTypeInfo().Assembly;
        var nameSpace = NorlaNix_APIType.Namespace;


        // Entries are uppercased class names, compared against t.Name.ToUpper(), so a matching
        // resource is never deleted.
        List<string> ignoreAPIs = new List<string>();
        ignoreAPIs.Add("COURSESAPI");
        ignoreAPIs.Add("LOCALEDUCATIONAGENCIESAPI");
        ignoreAPIs.Add("SCHOOLYEARTYPESAPI");
        ignoreAPIs.Add("STUDENTSAPI");
        ignoreAPIs.Add("LEARNINGOBJECTIVESAPI");
        ignoreAPIs.Add("LEARNINGSTANDARDEQUIVALENCEASSOCIATIONSAPI");

        progressmsg = "Parsing SDK for API methods.";
        // The ordinal namespace match keeps only top-level concrete types from exactly that
        // namespace, which excludes types in sub-namespaces.
        Type[] allAPITypes = assm.GetTypes().Where(t => string.Equals(t.Namespace, nameSpace, StringComparison.Ordinal) && Equals(t.IsAbstract, false) && Equals(t.IsNested, false)).ToArray();
        progress = 2;

        //clear everything out based on dependancy order
        int stepCnt = 98 / order;
        // stepCnt is 98 divided by the highest order, with 2 points already used by setup. For
        // example, order 7 gives 14 points per level under integer division.
        while (order >= 1)
        {

            // Resources whose path ends in "Descriptors" are left out of deletion.
            List<string> dependancyResourcesAtSpecificLevel = dependancy.Where(a => a.order == order && !a.resource.EndsWith("Descriptors")).Select(a => a.resource).ToList();
            foreach (var resource in dependancyResourcesAtSpecificLevel)
            {
                // Splits the level's share among its resources, for example 14 points over 3
                // resources gives 4 each.
                int stepCntSub = stepCnt / dependancyResourcesAtSpecificLevel.Count;
                // "/ralvobex/students" becomes "students", which is then matched case-insensitively
                // against "StudentsApi".
                string resourceName = resource.Split('/').Last(); //handle resources that come in as /ralvobex/resource - we just want resource name
                //see if we have an API with that name
                var apiType = allAPITypes.Where(t => string.Equals(t.Name, resourceName + "API", StringComparison.OrdinalIgnoreCase) && !ignoreAPIs.Contains(t.Name.ToUpper())).ToArray();

                // No match means either no API class exists for the resource or it is on the
                // ignore list, and the else branch reports which of the two applies.
                if (apiType.Length > 0)
                {
                    progressmsg = "Working on " + resourceName;
                    progress2 = 0;
                    var typeInfo = apiType.First();
                    string name = typeInfo.Name;
                    var name2 = name.Substring(0, name.Length - 3); //remove "API"; ex stundentAPI
                    // Creates the API instance through its public constructor that takes the
                    // client configuration.
                    var api = typeInfo.InvokeMember(name, BindingFlags.Instance | BindingFlags.CreateInstance | BindingFlags.Public, null, null, new object[] { clientConfigV7 });


                    // Paging starts at 0 and moves forward by apiLimit after every request,
                    // whatever the outcome.
                    int offset = 0;
                    dynamic response;
                    Dictionary<string, object> namedParameters = new Dictionary<string, object>();

                    namedParameters.Add("offset", offset);
                    namedParameters.Add("limit", apiLimit);
                    // Asks the server to return a Total-Count header, which is read after each
                    // response.
                    namedParameters.Add("totalCount", true);

                    MethodInfo methodInfo = typeInfo.GetMethod("Get" + name2 + "WithHttpInfo", BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
                    var returnType = methodInfo.ReturnType; //api.Api<Sdk.Ne.250.Model.Student>

                    // For StudentsApi, name2 is "Students", which gives GetStudentsWithHttpInfo
                    // and, with the last letter dropped, DeleteStudentById. IgnoreCase makes both
                    // lookups case-insensitive.
                    MethodInfo delMethodInfo = typeInfo.GetMethod("Delete" + name2.Substring(0, name2.Length - 1) + "ById", BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

                    //API values
                    List<string> responseHeader = new List<string>();
                    // Except for the per-page values reset at the top of the loop, these keep
                    // their values across all page requests for this resource.
                    int httpCode = 0;
                    string exceptionMsg = "";
                    dynamic objList = null;
                    Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
                    string strApiResponseTime = "0";
                    string strApiRetriesInvoked = "0";
                    string HttpStatusCodes = "";
                    int TotalCount = 0;
                    int delHttpCode = 0;
                    string errorMsg = "";
                    // tmpTotalCount sums the records actually returned and delCnt counts
                    // successful deletes, and both feed the summary line.
                    int tmpTotalCount = 0;
                    int tmpCnt_lessOrGreaterThan = 0;
                    int delCnt = 0;

                    //pulling records to get Ids
                    do
                    {
                        DataRow detail_row = dt_detail.NewRow();

                        // Reset to "0" per page so a request that throws before any headers arrive
                        // still reports zero time and retries.
                        strApiResponseTime = "0";
                        strApiRetriesInvoked = "0";
                        HttpStatusCodes = "";
                        tmpCnt_lessOrGreaterThan = 0;


                        try
                        {
                            // Invokes the Get method by reflection with the offset, limit and
                            // totalCount values. The dynamic result exposes StatusCode, Headers
                            // and Data.
                            response = methodInfo.InvokeWithNamedParameters(api, namedParameters);
                            httpCode = response.StatusCode;
                            responseHeaders = response.Headers;

                            if (response.Data?.Count > 0)
                            {
                                // The first non-empty page becomes the accumulator, and later
                                // pages are appended to it.
                                if (objList == null)
                                    objList = response.Data;
                                else
                                    objList.AddRange(response.Data);
                                progressmsg = "Working on " + resourceName + ": Retrieved " + (response.Data.Count).ToString() + "of " + tmpTotalCount.ToString() + " total IDs.";
                            }

                            // Uses the Total-Count header when present, otherwise the number of
                            // records collected so far.
                            TotalCount = !responseHeaders.TryGetValue("Total-Count", out var headerValue2) ? objList.Count : int.Parse(headerValue2);

                            responseHeaders.TryGetValue("ElapsedMilliseconds", out strApiResponseTime);
                            responseHeaders.TryGetValue("RetriesInvoked", out strApiRetriesInvoked);
                            responseHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);



                            // The size of this page decides, below, whether paging stops.
                            tmpCnt_lessOrGreaterThan = (response.Data == null ? 0 : response.Data.Count);
                            tmpTotalCount = tmpTotalCount + tmpCnt_lessOrGreaterThan;



                            // A short page is the last page. With apiLimit 100 and pages of 100,
                            // 100 and 40, objList holds 240 and offset is set to 240, and after
                            // the +100 step 340 < 240 fails, so the loop ends.
                            if (tmpCnt_lessOrGreaterThan > 0 && tmpCnt_lessOrGreaterThan < apiLimit)
                            {
                                TotalCount = offset = (objList == null ? 0 : objList.Count);
                            }
                            else if (requestTotalCount == false && tmpCnt_lessOrGreaterThan > 0 && tmpCnt_lessOrGreaterThan == apiLimit)
                            {
                                TotalCount = offset + 1; //just need to set it greater than offset to keep moving forward
                            }
                            else if (tmpCnt_lessOrGreaterThan == 0)
                            {
                                // An empty page while a total count was requested is raised as an
                                // exception, which the general catch records before ending the
                                // loop.
                                if (requestTotalCount == true)
                                    throw new Exception("Total Count Header cannot be trusted.");

                                TotalCount = offset = objList.Count;
                            }
                        }

                        catch (ApiException ex2)
                        {
                            // Setting offset to TotalCount makes offset exceed it after the
                            // apiLimit step, so a failed page ends paging for this resource.
                            httpCode = ex2.ErrorCode;
                            exceptionMsg = ex2.Message;
                            offset = TotalCount;
                        }
                        catch (Exception ex)
                        {
                            httpCode = 0;
                            exceptionMsg = "Exception Getting " + name + ": " + ex.Message + " ; " + ex.InnerException?.Message;
                            offset = TotalCount;
                        }

                        //zenretix - build row
                        detail_row["ERROR_STU"] = "Fetching " + name2;
                        detail_row["ERROR"] = exceptionMsg;
                        detail_row["ERROR_CODE"] = httpCode.ToString();
                        detail_row["API_RunDuration"] = strApiResponseTime;
                        detail_row["RetriesInvoked"] = strApiRetriesInvoked;
                        detail_row["HttpStatusCodes"] = HttpStatusCodes;
                        // Adds this page's reported API time and retry count to the run totals.
                        _totMilliseconds = _totMilliseconds + int.Parse(strApiResponseTime);
                        _totRetries = _totRetries + int.Parse(strApiRetriesInvoked);

                        // The dictionary entry must be updated too, because the dictionary, not
                        // the local variable, is what the next call receives.
                        offset = offset + apiLimit;
                        namedParameters["offset"] = offset;

                        detail_row["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
                        timer.Restart();


                        //add detail to report
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(detail_row, Reporting.RalvoBexResourceTypes.Sdk, "Get", ref dt_detail, "DeleteAllAPIData", "", 0, tmpCnt_lessOrGreaterThan); //if exception we get, it is connection error to API
                    } while (offset < TotalCount);

                    // Deletion runs only when at least one page returned records.
                    if (objList != null)
                    {
                        progressmsg = "Deleting " + resourceName + ": records.";


                        // Integer division gives a per-delete progress step: 40 records give 2,
                        // and 240 records give 0.
                        int delStepCnt = 100 / TotalCount;
                        // A single row object serves every delete of this resource and is
                        // rewritten before each report call.
                        DataRow detail_row_delete = dt_detail.NewRow();
                        strApiResponseTime = "0";
                        foreach (dynamic record in objList)
                        {
                            Dictionary<string, dynamic> delByIdDict = new Dictionary<string, dynamic>();
                            // Each delete call gets a single named argument, "id", taken from the
                            // record's Id.
                            delByIdDict.Add("id", record.Id);

                            try
                            {
                                delMethodInfo.InvokeWithNamedParameters(api, delByIdDict);
                                // Only deletes that return without an exception are counted.
                                delCnt++;

                                progress2 = delStepCnt * delCnt; //0 to 100 step Id
                            }
                            catch (ApiException ex2)
                            {
                                // delHttpCode and errorMsg keep their values until overwritten, so
                                // rows after a failure carry the last failure's code and message.
                                delHttpCode = ex2.ErrorCode;
                                errorMsg = ex2.Message;
                            }
                            catch (Exception ex)
                            {
                                // A dependency refusal leaves the foreach, so the remaining
                                // records of this resource are skipped and no delete row is
                                // written for that attempt.
                                if (ex.InnerException != null && ex.InnerException.Message.Contains("The resource (or a subordinate entity of the resource) cannot be deleted because it is a dependency"))
                                {
                                    break;
                                }
                                else
                                {
                                    errorMsg = "Exception Deleting " + name + ": " + ex.Message;
                                }
                            }

                            //zenretix - build row
                            detail_row_delete["ERROR_STU"] = "Delete " + name2;
                            detail_row_delete["ERROR"] = errorMsg;
                            detail_row_delete["ERROR_CODE"] = delHttpCode.ToString();
                            // Holds the "0" set before the delete loop, because delete calls
                            // report no timing.
                            detail_row_delete["API_RunDuration"] = strApiResponseTime;
                            detail_row_delete["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
                            timer.Restart();

                            //add detail to report
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(detail_row_delete, Reporting.RalvoBexResourceTypes.Sdk, "Delete", ref dt_detail, "DeleteAllAPIData", "", 0, 0); //if exception we get, it is connection error to API
                        }

                    }

                    // Compares records fetched with records deleted for this resource.
                    Reporting.addSummaryLineToDetail(resourceName + " total Ids found: " + tmpTotalCount + " Total deleted : " + delCnt, ref dt_detail, Reporting.RalvoBexResourceTypes.Sdk, "001", true, _totMilliseconds.ToString(), _totRetries.ToString(), "", timer.ElapsedMilliseconds.ToString());
                    timer.Restart();
                }
                else
                {
                    // Reports whether the resource was skipped on purpose or had no API class in
                    // the chosen namespace.
                    if (ignoreAPIs.Contains(resourceName.ToUpper() + "API"))
                    {
                        Reporting.addSummaryLineToDetail("Resource " + resourceName + " is configured to be ignored: ", ref dt_detail, Reporting.RalvoBexResourceTypes.Sdk, "001", true, _totMilliseconds.ToString(), _totRetries.ToString(), "", timer.ElapsedMilliseconds.ToString());
                        timer.Restart();
                    }
                    else
                    {
                        Reporting.addSummaryLineToDetail("Dependency reference: " + resourceName + " not found in Namespace: " + nameSpace, ref dt_detail, Reporting.RalvoBexResourceTypes.Sdk, "001", true, _totMilliseconds.ToString(), _totRetries.ToString(), "", timer.ElapsedMilliseconds.ToString());
                        timer.Restart();
                    }
                }

                // After each resource, progress advances by its share, the sub-progress shows
                // complete, and the delete timestamp is saved for year "20" plus the first two
                // characters of yearXXYY.
                progress = progress + stepCntSub;
                progress2 = 100;

                //set TimeStamp
                ralvobex_zenretix.SetTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_Ralvobex_delete_all_data_timestamp", myConnection);
            }
            // Recomputes progress from whole levels finished. With a highest order of 7 and
            // stepCnt 14, finishing order 7 gives 16 and finishing order 1 gives 100.
            progress = (stepCnt * (dependancy.OrderByDescending(item => item.order).First().order - order + 1) + 2);
            progress2 = 0;
            // Levels with no matching resources still count down here and advance progress.
            order = order - 1;
        }

        return;
    }
}
