/*
 * Rebuilds a school year's descriptors table from every descriptor API class that reflection finds
 * in the SDK. GetAllDescriptors loads only the table's schema into a DataSet. It then pages
 * through each API's Get…WithHttpInfo method and turns each returned item's properties into a new
 * row. Each page adds a detail log row to dt_detail, as does each item whose namespace does not
 * match its API name. The table is cleared and refilled only when the gathered row count equals
 * the sum of the Total-Count headers; otherwise a failure summary is logged and the stored rows
 * stay as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using BririVio;
using BririVio.Extensions;
using System.Web.UI;
using System.Diagnostics;
using System.Configuration;
using System.Xml.Xsl;
using System.Reflection;
using TelmeLio;
using ZENRETIXEnrollment;
using System.Xml.Serialization;
using DormeRel.Sdk;
using DormeRel.Sdk.Api;
using DormeRel.Sdk.Client;
using System.Net.NetworkInformation;
using MySql.Data.Types;
using Newtonsoft.Json;
using GoogleRC = Google.Apis.Classroom.v1;
using static IxteZa.Reporting;
using RalvoBex.MN.Sdk;
using MN = RalvoBex.MN.Sdk.Api;
using CLC = RalvoBex.MN.Sdk.Client;
using RalvoBex.ZENRETIX.Sdk.Models.DescriptorModels;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    /// <summary>
    /// Writes log rows into dt_detail and reports progress by overwriting progressmsg and
    /// progress2. yearXXYY must start with the two-digit school year, as in "2324".
    /// </summary>
    public static void GetAllDescriptors(MySqlConnection myConnection, string yearXXYY, CLC.Configuration clientConfigV7,
        ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        // Restarted after every logged row, so each ZENRETIX_RunDuration covers only the time
        // since the previous entry.
        Stopwatch sw = Stopwatch.StartNew();
        // The caller's message is kept as a prefix, so each status update replaces the suffix
        // instead of piling up.
        string progressMsgIn = progressmsg;
        progressmsg = progressMsgIn + " - Querying SDK.";
        int tot_runtime = 0;
        int tot_retries = 0;

        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        DataSet myDataSet = new DataSet();
        MySqlCommand cmd = new MySqlCommand()
        {
            Connection = myConnection,
            CommandText = "SELECT * FROM " + tableName + " WHERE 1 = 2"
        };
        // The command's "WHERE 1 = 2" matches no rows, so Fill loads only the column schema. The
        // command builder lets Update later generate INSERTs for the rows added here.
        MySqlDataAdapter myAdapter = new MySqlDataAdapter(cmd);
        MySqlCommandBuilder myCommandBuilder = new MySqlCommandBuilder(myAdapter);
        myAdapter.Fill(myDataSet, tableName);
        int my_grand_total = 0;
        int schoolyear = Convert.ToInt32(yearXXYY.Substring(0, 2));

        // APIs to skip, by upper-case type name
        List<string> ignoreAPIs = new List<string>(new string[] {
        });

        
        // Keeps public top-level, non-abstract types in _nameSpace whose names contain
        // "DescriptorsApi". The skip list is compared against the upper-cased name, so its entries
        // must be upper case; it is empty, so nothing is skipped.
        Type[] tArray = (from t in _assembly.GetTypes() where String.Equals(t.Namespace, _nameSpace, StringComparison.Ordinal)
                            && t.IsAbstract == false && t.IsNested == false &&
                            t.Name.Contains("DescriptorsApi") && !ignoreAPIs.Contains(t.Name.ToUpper())
                                            select t).ToArray<Type>();
        #region Populate Each Description List
        // Each request asks for apiLimit records and advances the offset by the same amount.
        int perPage = apiLimit;
        progressmsg = progressMsgIn + " - Found " + tArray.Length.ToString() + " records.";
        progress2 = 0;
        for (int i = 0; i < tArray.Length; i++)
        {
            // Percentage of APIs begun; with 4 APIs, i = 0 gives floor(1/4 * 100) = 25 and the
            // last gives 100.
            progress2 = (int)Math.Floor(((Convert.ToDouble(i + 1) / Convert.ToDouble(tArray.Length)) * 100)); 
            var typeName = tArray[i].Name;
            // Drops the last three characters, so "FooDescriptorsApi" becomes "FooDescriptors".
            // That name is stored as objectName and used to look up
            // "GetFooDescriptorsWithHttpInfo", case-insensitively. The API instance is built with
            // the constructor that takes the client configuration.
            var typeNamePlusTable = typeName.Substring(0, typeName.Length - 3);
            // Instantiate the API.
            dynamic x = tArray[i].InvokeMember(typeName,
                    System.Reflection.BindingFlags.CreateInstance |
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.Public,
                null, null, new object[] { clientConfigV7 });
            // Starts one page below zero because the loop adds perPage before each request, making
            // the first offset 0.
            int schoolStart = -perPage;
            // Get the method.
            var method = tArray[i].GetMethod(
                "Get" + typeNamePlusTable + "WithHttpInfo",
                System.Reflection.BindingFlags.Static |
                    System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.IgnoreCase);

            var returnType = method.ReturnType;
            // Invoke the method.
            int statuscode = 0;
            string Exc = "";
            dynamic returnObj = null;
            Dictionary<string, string> dictHttpHeaders = new Dictionary<string, string>();
            string API_runtime = "";
            string API_retries = "";
            string API_StatusCodes = "";
            string AllHeaders = "";
            // Reset for each API; if no Total-Count header arrives it stays 0 and paging ends
            // after one request.
            int totalCount = 0;
            int my_local_cnt = 0;
            int rowsAdded = 0;
            // The loop tests the offset just requested. With Total-Count 250 and perPage 100 it
            // requests offsets 0, 100, 200 and 300, and stops because 300 is not below 250.
            do
            {

                // One detail row is logged per page request, whether it succeeds or fails.
                DataRow ralvobexProviderDetailRow = dt_detail.NewRow();
                // Defaults of "0" keep the later int.Parse calls numeric when a call throws before
                // any headers are read.
                API_runtime = "0";
                API_retries = "0";
                API_StatusCodes = "";
                schoolStart += perPage;
                // Offset and limit come first. The fifth argument is true. Missing.Value slots,
                // together with OptionalParamBinding, take the method's own default values.
                object[] paramList = { schoolStart, perPage, Missing.Value, Missing.Value, true, Missing.Value, Missing.Value };
                try
                {
                    dynamic returnobj = method.Invoke(x, BindingFlags.OptionalParamBinding | BindingFlags.InvokeMethod, null, paramList, null);
                    statuscode = returnobj.StatusCode;
                    // Retrieve headers
                    dictHttpHeaders = (Dictionary<string, string>)returnobj.Headers;
                    returnObj = returnobj.Data;
                    
                    // The server's total for this API, which controls how many pages are
                    // requested.
                    totalCount = dictHttpHeaders.TryGetValue("Total-Count", out AllHeaders) ? totalCount = Int32.Parse(AllHeaders) : 0;
                    dictHttpHeaders.TryGetValue("ElapsedMilliseconds", out API_runtime);
                    dictHttpHeaders.TryGetValue("RetriesInvoked", out API_retries);
                    dictHttpHeaders.TryGetValue("HttpStatusCodes", out API_StatusCodes);

                    // An empty page while the offset is still below the total means the header and
                    // the data disagree. Throwing here sends control to the general catch, which
                    // ends paging for this API.
                    if ((schoolStart < totalCount) && returnObj.Count == 0)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                }
                catch (CLC.ApiException e)
                {
                    // Records the API's status code and message. Setting the offset to totalCount
                    // makes the loop condition false, so this API gets no more requests.
                    statuscode = e.ErrorCode;
                    Exc = e.Message;
                    
                    schoolStart = totalCount;
                }
                catch (Exception ex)
                {
                    
                    // Any other failure, including the Total-Count mismatch above, is logged with
                    // the API type name and likewise stops paging.
                    Exc = "Exception Calling " + typeName + ": " + ex.Message;
                    schoolStart = totalCount;
                }
                if (returnObj != null)
                {

                    my_local_cnt += returnObj.Count;
                    foreach (var yy in returnObj)
                    {
                        // Rows come from the schema-only table, so they are in Added state and
                        // Update will insert them.
                        var row = myDataSet.Tables[tableName].NewRow();
                        row["objectName"] = typeNamePlusTable;
                        string nspace, desc;
                        nspace = desc = String.Empty;
                        foreach (var zz in yy.GetType().GetProperties())
                        {
                            // Property names are matched exactly. Both "Namespace" and
                            // "_Namespace" fill the namespace column, and nspace and desc are kept
                            // for the consistency check below.
                            switch (((System.Reflection.PropertyInfo)zz).Name)
                            {
                                case "CodeValue":
                                    row["codeValue"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    break;
                                case "Namespace":
                                    nspace = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    row["namespace"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    break;
                                case "_Namespace":
                                    nspace = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    row["namespace"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    break;
                                case "EffectiveEndDate":
                                    // A null end date is stored as a database NULL.
                                    row["effectiveEndDate"] = DBNull.Value;
                                    if (((System.Reflection.PropertyInfo)zz).GetValue(yy, null) != null)
                                    {
                                        row["effectiveEndDate"] = new MySqlDateTime(((System.Reflection.PropertyInfo)zz).GetValue(yy, null));
                                    }
                                    break;
                                case "ShortDescription":
                                    row["shortDescription"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    break;
                                case "Id":
                                    row["id"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    break;
                                case "Description":
                                    desc = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    row["description"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    break;
                                case "EffectiveBeginDate":
                                    // A null begin date is stored as 1980-07-01 instead of NULL.
                                    row["effectiveBeginDate"] = new MySqlDateTime(((System.Reflection.PropertyInfo)zz).GetValue(yy, null) ?? new DateTime(1980, 7, 1));
                                    break;
                                case "PriorDescriptorId":
                                    row["priorDescriptorId"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null) ?? DBNull.Value;
                                    break;
                                case "Etag":
                                    row["etag"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    break;
                                default:
                                    // PriorDescriptorId is matched by its own case first. Any
                                    // other property ending in "DescriptorId" goes to
                                    // objectDescriptorId.
                                    if (((System.Reflection.PropertyInfo)zz).Name.EndsWith("DescriptorId"))
                                    {
                                        row["objectDescriptorId"] = ((System.Reflection.PropertyInfo)zz).GetValue(yy, null);
                                    }
                                    break;
                            }
                        }
                        myDataSet.Tables[tableName].Rows.Add(row);
                        rowsAdded++;

                        // Adds an "s" so a namespace ending in "FooDescriptor" contains
                        // "FOODESCRIPTORS" when compared case-insensitively. An empty namespace
                        // becomes "s" and is always flagged.
                        nspace = nspace + "s"; 
                        if(!nspace.ToUpper().Contains(typeNamePlusTable.ToUpper()))
                        {
                            // The row is still kept; the mismatch is only logged as a questionable
                            // row with code "000".
                            var ralvobexProviderDataRow = dt_detail.NewRow();
                            string questionableDescription =
                                $"Object name and namespace disagree: {typeNamePlusTable}  Namespace: {nspace}  Description: {desc}";
                            ralvobexProviderDataRow["ERROR_STU"] = questionableDescription;
                            ralvobexProviderDataRow["ERROR"] = "Questionable row";
                            ralvobexProviderDataRow["ERROR_CODE"] = "000";
                            // The stopwatch is restarted after each logged row, so each
                            // ZENRETIX_RunDuration covers only the time since the previous log
                            // entry.
                            ralvobexProviderDataRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            AddCountableRowToRalvoBexReportWithDefaults(ralvobexProviderDataRow, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexDescriptors, "Get",
                                ref dt_detail, nameof(GetAllDescriptors));
                        }
                    }
                }
                // Per-page summary holding the error text, status code and the timing and retry
                // headers.
                ralvobexProviderDetailRow["ERROR_STU"] = "Fetching " + typeNamePlusTable + " Descriptors";
                ralvobexProviderDetailRow["ERROR"] = Exc;
                ralvobexProviderDetailRow["ERROR_CODE"] = statuscode.ToString();
                ralvobexProviderDetailRow["API_RunDuration"] = API_runtime;
                ralvobexProviderDetailRow["RetriesInvoked"] = API_retries;
                ralvobexProviderDetailRow["HttpStatusCodes"] = API_StatusCodes;
                // API-side time and retries are totaled across all pages for the final summary
                // line.
                tot_runtime += int.Parse(API_runtime);
                tot_retries += int.Parse(API_retries);
                ralvobexProviderDetailRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                AddCountableRowToRalvoBexReportWithDefaults(ralvobexProviderDetailRow, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexDescriptors, "Get",
                    ref dt_detail, nameof(GetAllDescriptors));
            }
            while (schoolStart < totalCount);
            // Sums each API's Total-Count, which is compared against the rows actually gathered.
            my_grand_total += totalCount;

            #endregion

        } // end for i

        // Save Descriptors table
        progressmsg = progressMsgIn + " - Saving Descriptors Table.";
        // Writes only when every API delivered exactly its reported total and at least one row
        // exists. For example, an API that reports 50 but returns 40 blocks the whole save.
        if (my_grand_total == myDataSet.Tables[tableName].Rows.Count && my_grand_total > 0)
        {
            // Every stored row is deleted before the new rows are inserted, so the table ends up
            // holding only this run's descriptors.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE from " + tableName, myConnection);
            myAdapter.Update(myDataSet, tableName);

            #region Stamp NOW.
            // The "20" prefix turns the first two digits of yearXXYY into a four-digit year, so
            // "2324" becomes 2023.
            ralvobex_zenretix.SetTimeStamp(short.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_all_descriptors_timestamp", myConnection);
            #endregion

            #region Add Detail Row of Record Count to Log
            // Success summary with code "001", the total row count and the accumulated API runtime
            // and retries.
            IxteZa.Reporting.addSummaryLineToDetail(
                "Total Descriptors Found :" + myDataSet.Tables[tableName].Rows.Count.ToString(),
                ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexDescriptors, "001", true,
                    tot_runtime.ToString(),
                    tot_retries.ToString(),
                    "",
                    sw.ElapsedMilliseconds.ToString()
            );
            #endregion


        }
        else
        {
            // Failure summary with code "0"; the stored table and its timestamp are left
            // unchanged.
            IxteZa.Reporting.addSummaryLineToDetail(
                "Descriptors Update Failed.  Table Update skipped.",
                ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexDescriptors, "0", true,
                    tot_runtime.ToString(),
                    tot_retries.ToString(),
                    "",
                    sw.ElapsedMilliseconds.ToString()
            );
        }
        // Progress is forced to 100 whether or not the save ran.
        progressmsg = progressMsgIn + " - Done.";
        progress2 = 100;
    } // end GetAllDescriptors
} // end ralvobex_mn_2324_aligned class
