/*
 * Deletes every record of each resource named in a dependency list through an SDK chosen by school
 * year, writing progress and report rows as it goes. The year picks an SDK namespace, whose API
 * classes are found by reflection and matched to resource names. Orders are walked from highest to
 * lowest; for each resource, pages are fetched through the Get…WithHttpInfo method until the
 * collected count reaches the total. Each collected record is then removed through Delete…ById.
 * The progress fields and the timing stopwatch are shared by the whole run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using MySql.Data.MySqlClient;
using IxteZa;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Because the attribute's error flag is true, any code that calls this method fails to
    /// compile.
    /// </summary>
    [Obsolete("Not Used in MN YET", true)]
    public static void DeleteAllAPIData(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Restarted after every report row, so each ZENRETIX_RunDuration is the time since the
        // previous row, not since the start.
        Stopwatch took = Stopwatch.StartNew();
        int apiDurationTotal = 0;
        int retriesTotal = 0;
        // These are class-level fields updated throughout the run: progress follows the whole run
        // and progress2 the current resource.
        progress = 0;
        progress2 = 0;
        progressmsg = "Delete All API Data starting up.";
        int total = 0;
        // Reads the first two digits of the year code, so "2324" gives 23 + 2000 = 2023.
        int year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

        Type sdkType = typeof(MelbeLix.Sdk.Api.Resources.StudentSchoolAssociationsApi);
        // Years up to 2022 use the v3 namespace and 2023–2024 use v6; later years keep the default
        // namespace set above.
        if (year <= 2022)
        {
            sdkType = typeof(MelbeLix.Sdk.v3.Api.Resources.StudentSchoolAssociationsApi);
        }
        else if (year <= 2024)
        {
            sdkType = typeof(MelbeLix.Sdk.v6.Api.Resources.StudentSchoolAssociationsApi);
        }

        progressmsg = "Retrieving API Dependency information.";
        List<ralvobex_zenretix.RalvoBexDependancyModel.RalvoBexDependancy> dependencies = ralvobex_zenretix.RalvoBexDependancyModel.GetDependancies("TODO MN Dependency URL");
        // The highest order sets how many passes the outer loop makes; an empty dependency list
        // makes First throw here.
        int maxOrder = dependencies.OrderByDescending(item => item.order).First().order;
        progress = 1;

        Assembly sdkAssembly = sdkType.GetTypeInfo().Assembly;
        string nameSpace = sdkType.Namespace;

        // Entries are upper case because they are compared with each type name after ToUpper.
        List<string> ignoreAPIs = new List<string>();
        ignoreAPIs.Add("COURSESAPI");
        ignoreAPIs.Add("LOCALEDUCATIONAGENCIESAPI");
        ignoreAPIs.Add("SCHOOLYEARTYPESAPI");
        ignoreAPIs.Add("STUDENTSAPI");
        ignoreAPIs.Add("LEARNINGOBJECTIVESAPI");
        ignoreAPIs.Add("LEARNINGSTANDARDEQUIVALENCEASSOCIATIONSAPI");

        progressmsg = "Parsing SDK for API methods.";
        // Keeps only top-level, non-abstract types whose namespace equals the chosen one exactly,
        // so the other SDK versions in the assembly are left out.
        Type[] sdkTypes = sdkAssembly.GetTypes()
            .Where(t => string.Equals(t.Namespace, nameSpace, StringComparison.Ordinal) && !t.IsAbstract && !t.IsNested)
            .ToArray();
        progress = 2;

        // Integer division spreads 98 progress points over the orders; with a maxOrder of 7 each
        // order is worth 14.
        int orderStep = 98 / maxOrder;

        // Runs from the highest order down to 1, so resources listed at higher orders are deleted
        // before those at lower orders.
        for (int order = maxOrder; order >= 1; order--)
        {
            // Resources ending in "Descriptors" are never deleted by this loop.
            List<string> resources = dependencies
                .Where(a => a.order == order && !a.resource.EndsWith("Descriptors"))
                .Select(a => a.resource)
                .ToList();

            foreach (string dependency in resources)
            {
                // Splits the order's share across its resources by integer division, e.g. 14 / 3 =
                // 4 per resource.
                int resourceStep = orderStep / resources.Count;
                // Only the last path segment is used, so "a/b/Widgets" becomes "Widgets" and
                // matches a type named "WidgetsAPI" in any letter case.
                string resource = dependency.Split('/').Last();
                Type[] matches = sdkTypes
                    .Where(t => string.Equals(t.Name, resource + "API", StringComparison.OrdinalIgnoreCase) && !ignoreAPIs.Contains(t.Name.ToUpper()))
                    .ToArray();

                if (matches.Length != 0)
                {
                    progressmsg = "Working on " + resource;
                    progress2 = 0;

                    Type apiType = matches.First();
                    string apiTypeName = apiType.Name;
                    // Drops the three-letter "API" suffix to get the resource name used to build
                    // method names.
                    string resourceName = apiTypeName.Substring(0, apiTypeName.Length - 3);
                    // Calls the API class's public constructor with the client configuration.
                    object api = apiType.InvokeMember(apiTypeName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance, null, null, new object[] { clientConfigV7 });

                    int offset = 0;
                    // These keys are passed to the get method as named parameters; offset is
                    // rewritten after each page.
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    parameters.Add("offset", offset);
                    parameters.Add("limit", apiLimit);
                    parameters.Add("totalCount", true);

                    MethodInfo getMethod = apiType.GetMethod("Get" + resourceName + "WithHttpInfo", BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
                    // Also drops the resource's last letter, so "Widgets" gives
                    // "DeleteWidgetById".
                    MethodInfo deleteMethod = apiType.GetMethod("Delete" + resourceName.Substring(0, resourceName.Length - 1) + "ById", BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

                    int statusCode = 0;
                    string errorMessage = "";
                    dynamic allRecords = null;
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    string apiDuration = "";
                    string retries = "";
                    string httpStatusCodes = "";
                    int deleteCode = 0;
                    string deleteError = "";
                    int fetched = 0;
                    int deleted = 0;

                    do
                    {
                        DataRow dr = dt_detail.NewRow();
                        apiDuration = "0";
                        retries = "0";
                        httpStatusCodes = "";
                        int pageCount = 0;
                        try
                        {
                            dynamic response = ReflectionExtensions.InvokeWithNamedParameters(getMethod, api, parameters);
                            statusCode = response.StatusCode;
                            headers = (Dictionary<string, string>)response.Headers;
                            // The first non-empty page's Data list is kept as the collection, and
                            // later pages are appended to it with AddRange.
                            if (response.Data?.Count > 0)
                            {
                                if (allRecords == null)
                                {
                                    allRecords = response.Data;
                                }
                                else
                                {
                                    allRecords.AddRange(response.Data);
                                }
                                progressmsg = "Working on " + resource + ": Retrieved " + response.Data.Count.ToString() + "of " + fetched.ToString() + " total IDs.";
                            }

                            // Uses the Total-Count header when present, otherwise the number of
                            // records collected so far.
                            total = headers.TryGetValue("Total-Count", out string totalCount) ? int.Parse(totalCount) : allRecords.Count;
                            headers.TryGetValue("ElapsedMilliseconds", out apiDuration);
                            headers.TryGetValue("RetriesInvoked", out retries);
                            headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                            pageCount = response.Data?.Count ?? 0;
                            fetched += pageCount;
                            // A short page means the end was reached; setting offset and total to
                            // the collected count makes offset exceed total once apiLimit is added
                            // below, so the loop ends.
                            if (pageCount > 0 && pageCount < apiLimit)
                            {
                                offset = total = allRecords.Count;
                            }
                            else if (!requestTotalCount && pageCount > 0 && pageCount == apiLimit)
                            {
                                total = offset + 1;
                            }
                            else if (pageCount == 0)
                            {
                                // An empty page while a total count was requested is treated as an
                                // error, which the general catch records.
                                if (requestTotalCount)
                                {
                                    throw new Exception("Total Count Header cannot be trusted.");
                                }
                                offset = total = allRecords.Count;
                            }
                        }
                        catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                        {
                            statusCode = ex.ErrorCode;
                            errorMessage = ex.Message;
                            // Setting offset to total before apiLimit is added ends the paging
                            // loop after any failure.
                            offset = total;
                        }
                        catch (Exception ex)
                        {
                            statusCode = 0;
                            errorMessage = "Exception Getting " + apiTypeName + ": " + ex.Message + " ; " + ex.InnerException?.Message;
                            offset = total;
                        }

                        dr["ERROR_STU"] = "Fetching " + resourceName;
                        dr["ERROR"] = errorMessage;
                        dr["ERROR_CODE"] = statusCode.ToString();
                        dr["API_RunDuration"] = apiDuration;
                        dr["RetriesInvoked"] = retries;
                        dr["HttpStatusCodes"] = httpStatusCodes;
                        apiDurationTotal += int.Parse(apiDuration);
                        retriesTotal += int.Parse(retries);
                        // Moves to the next page; the loop continues only while the new offset is
                        // below total.
                        offset += apiLimit;
                        parameters["offset"] = offset;
                        dr["ZENRETIX_RunDuration"] = took.ElapsedMilliseconds.ToString();
                        took.Restart();
                        // One detail row is added per page attempt, carrying that page's record
                        // count.
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.DeleteAll, "Get", ref dt_detail, recordCount: pageCount);
                    } while (offset < total);

                    // Deletion runs only after all pages are fetched, and only if at least one
                    // record came back.
                    if (allRecords != null)
                    {
                        progressmsg = "Deleting " + resource + ": records.";
                        // Integer division gives each successful delete an equal share of
                        // progress2, e.g. 20 records give 5 points each.
                        int deleteStep = 100 / total;
                        // One row object is created before the loop and refilled for every record
                        // before being reported.
                        DataRow deleteRow = dt_detail.NewRow();
                        apiDuration = "0";
                        foreach (var record in allRecords)
                        {
                            Dictionary<string, object> deleteParameters = new Dictionary<string, object>();
                            deleteParameters.Add("id", record.Id);
                            try
                            {
                                // Each record is deleted by its Id.
                                ReflectionExtensions.InvokeWithNamedParameters(deleteMethod, api, deleteParameters);
                                deleted++;
                                progress2 = deleteStep * deleted;
                            }
                            catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                            {
                                deleteCode = ex.ErrorCode;
                                deleteError = ex.Message;
                            }
                            catch (Exception ex)
                            {
                                // A dependency error stops deletion for the rest of this
                                // resource's records, and no row is reported for the record that
                                // failed.
                                if (ex.InnerException != null && ex.InnerException.Message.Contains("The resource (or a subordinate entity of the resource) cannot be deleted because it is a dependency"))
                                {
                                    break;
                                }
                                deleteError = "Exception Deleting " + apiTypeName + ": " + ex.Message;
                            }
                            deleteRow["ERROR_STU"] = "Delete " + resourceName;
                            deleteRow["ERROR"] = deleteError;
                            deleteRow["ERROR_CODE"] = deleteCode.ToString();
                            deleteRow["API_RunDuration"] = apiDuration;
                            deleteRow["ZENRETIX_RunDuration"] = took.ElapsedMilliseconds.ToString();
                            took.Restart();
                            // One detail row is reported per attempted record, with a record count
                            // of 0.
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(deleteRow, Reporting.RalvoBexResourceTypes.DeleteAll, "Delete", ref dt_detail, recordCount: 0);
                        }
                    }

                    // The duration and retry figures are running totals over every resource
                    // handled so far, not only this one.
                    Reporting.addSummaryLineToDetail(resource + " total Ids found: " + fetched.ToString() + " Total deleted : " + deleted.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Summary, "001", true, apiDurationTotal.ToString(), retriesTotal.ToString(), "", took.ElapsedMilliseconds.ToString());
                    took.Restart();
                }
                else if (ignoreAPIs.Contains(resource.ToUpper() + "API"))
                {
                    Reporting.addSummaryLineToDetail("Resource " + resource + " is configured to be ignored: ", ref dt_detail, Reporting.RalvoBexResourceTypes.Summary, "001", true, apiDurationTotal.ToString(), retriesTotal.ToString(), "", took.ElapsedMilliseconds.ToString());
                    took.Restart();
                }
                else
                {
                    Reporting.addSummaryLineToDetail("Dependency reference: " + resource + " not found in Namespace: " + nameSpace, ref dt_detail, Reporting.RalvoBexResourceTypes.Summary, "001", true, apiDurationTotal.ToString(), retriesTotal.ToString(), "", took.ElapsedMilliseconds.ToString());
                    took.Restart();
                }

                // progress2 is forced to 100 whether or not any records were deleted.
                progress += resourceStep;
                progress2 = 100;
                // Rebuilds the full year from the first two digits, e.g. "20" + "23" gives 2023,
                // and updates the timestamp after every resource.
                ralvobex_zenretix.SetTimeStamp(short.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_Ralvobex_delete_all_data_timestamp", myConnection);
            }

            // Resets progress to the fixed mark for the finished orders, so rounding in the
            // per-resource steps does not add up. With maxOrder 7 and orderStep 14, finishing
            // order 7 gives 16 and finishing order 1 gives 100.
            progress = orderStep * (maxOrder - order + 1) + 2;
            progress2 = 0;
        }
    }
}
