/*
 * Rebuilds one year's descriptor table from a paged remote API that is discovered by reflection.
 * UpdateAllDescriptors picks a namespace by school year and finds every descriptor API class in
 * it. It then pages through each class's WithHttpInfo get method and maps each returned item onto
 * a new row of an in-memory copy of the table. Every page and every questionable item adds a row
 * to the shared report table dt_detail. The stored table is replaced only when the row count
 * matches the expected count and is above zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Reflection;
using Telerik.Web.UI;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api;
using System.Linq.Expressions;
using Microsoft.CSharp.RuntimeBinder;
using System.Security.Policy;
using System.Diagnostics.Eventing.Reader;
using DormeRel.Sdk.Client;
using Org.BouncyCastle.Asn1.Ocsp;
using WorkingSets;
using RalvoBex.MN.Sdk.Client;
using DormeRel.Sdk.Api;
using IxteZa;
using RalvoBex.MN.Sdk.Api;

public class ralvobex_ne : ralvobex_zenretix
{

    /// <summary>
    /// Progress is reported through the ref parameters: progressmsg gets a suffix on the text it
    /// had on entry, and progress2 runs from 0 to 100 across the API classes. Report rows are
    /// appended to dt_detail.
    /// </summary>
    public static void UpdateAllDescriptors(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        // The entry text is kept so that each later status replaces the previous suffix instead of
        // piling onto it.
        string oldProgressmsg = progressmsg;
        progressmsg = progressmsg + " - Querying SDK.";
        int sumAPI = 0, sumReTry = 0;
        string tableDescriptorsName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);

        DataSet dsDescriptors = new DataSet();
        // The WHERE 1 = 2 filter returns no rows, so Fill only loads the table schema. The command
        // builder can then generate the insert that Update uses at the end.
        MySqlDataAdapter adDescer_Generic = new MySqlDataAdapter(new MySqlCommand() { Connection = myConnection, CommandText = "SELECT * FROM " + tableDescriptorsName + " WHERE 1 = 2" });
        MySqlCommandBuilder cbDescriptors = new MySqlCommandBuilder(adDescer_Generic);
        adDescer_Generic.Fill(dsDescriptors, tableDescriptorsName);

        int resourcesFetched = 0;
        // The first two digits of the year code give the school year, so "2324" gives 2023.
        int schoolYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        string DescriptorNameSpace = "MelbeLix.Sdk.Api.Descriptors";

        List<string> ignoreAPIs = new List<string>();
        ignoreAPIs.Add("PROGRAMCOSTDESCRIPTORSAPI");
        ignoreAPIs.Add("SERVICEDESCRIPTORSAPI");

        // Before 2023 the v3 namespace is used, 2023 and 2024 use v6, and later years keep the
        // default namespace. The year also decides the argument layout further down.
        if(schoolYear < 2023)
        {
            DescriptorNameSpace = "MelbeLix.Sdk.v3.Api.Descriptors";
        }else if(schoolYear <= 2024)
        {
            DescriptorNameSpace = "MelbeLix.Sdk.v6.Api.Descriptors";
        }
        // Matching classes must sit exactly in the chosen namespace, be concrete and top-level,
        // and contain "DescriptorsApi" in their name. Names in ignoreAPIs are compared in upper
        // case.
        Type[] descriptorAPIs = _assembly.GetTypes().Where(t => string.Equals(t.Namespace, DescriptorNameSpace, StringComparison.Ordinal) && t.IsAbstract == false && t.IsNested == false && t.Name.Contains("DescriptorsApi") && (ignoreAPIs.Contains(t.Name.ToUpper()) == false)).ToArray();
        progressmsg = oldProgressmsg + " - Found " + descriptorAPIs.Length + " records.";
        progress2 = 0;
        for (int l1 = 0; l1 < descriptorAPIs.Length; l1++)
        {
            // The percentage counts finished classes, so class 3 of 7 gives floor(3 / 7 * 100) =
            // 42.
            progress2 = (int)Math.Floor(Convert.ToDouble(l1 + 1) / Convert.ToDouble(descriptorAPIs.Length) * 100);
            string ApiName = descriptorAPIs[l1].Name;
            // Dropping the trailing three characters turns a name like "GradeLevelDescriptorsApi"
            // into "GradeLevelDescriptors". That stem builds the get method name and fills
            // objectName.
            string DescriptorName = ApiName.Substring(0, ApiName.Length - 3);

            // get an instance of the API
            object myApi = descriptorAPIs[l1].InvokeMember(ApiName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance, null, null, new object[] { clientConfigV7 });
            // The counter starts one page below zero, so the first increment inside the loop
            // requests offset 0.
            int calledCounter = 0 - apiLimit;
            MethodInfo GetMethod = descriptorAPIs[l1].GetMethod("Get" + DescriptorName + "WithHttpInfo", BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
            Type returnType = GetMethod.ReturnType;
            int statusCode = 0;
            string errorMessage = "";
            dynamic resp = null;
            Dictionary<string, string> headers = new Dictionary<string, string>();
            string elapsedMilliseconds = "";
            string retriesInvoked = "";
            string statusCodes = "";
            string totalCount="";
            int totalRecordCount = 0;
            int pageReturn = 0;
            int fetchedCount = 0;
            int autoIncrementCount = 0;
            do
            {
                DataRow dr_detail = dt_detail.NewRow();
                elapsedMilliseconds = "0";
                retriesInvoked = "0";
                statusCodes = "";

                calledCounter = calledCounter + apiLimit;
                pageReturn = 0;

                // Arguments are positional: offset, limit and requestTotalCount fill fixed slots,
                // and Missing.Value lets OptionalParamBinding apply each remaining parameter's
                // default.
                object[] invokeArgs = new object[] { calledCounter, apiLimit, Missing.Value, Missing.Value, Missing.Value, Missing.Value, requestTotalCount, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value };
                // Up to 2024 the get method takes fewer parameters, so requestTotalCount moves
                // from the seventh to the fifth slot.
                if (schoolYear <= 2024)
                {
                    invokeArgs = new object[] { calledCounter, apiLimit, Missing.Value, Missing.Value, requestTotalCount, Missing.Value, Missing.Value };
                }

                try
                {
                    dynamic apiResponse = GetMethod.Invoke(myApi, BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding, null, invokeArgs, null);

                    statusCode = apiResponse.StatusCode;
                    headers = (Dictionary<string, string>)apiResponse.Headers;
                    pageReturn = apiResponse.Data.Count;
                    resp = apiResponse.Data;

                    // A Total-Count header sets the total directly. Without one, the total grows
                    // by the size of this page.
                    totalRecordCount = headers.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : totalRecordCount + pageReturn;

                    headers.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                    headers.TryGetValue("RetriesInvoked", out retriesInvoked);
                    headers.TryGetValue("HttpStatusCodes", out statusCodes);

                    // A short page means the end was reached, so the offset jumps to the total and
                    // the loop exits. For example, with a limit of 100, a page of 40 items at
                    // offset 200 and no header, the total becomes 240.
                    if (pageReturn > 0 && pageReturn < apiLimit){
                        calledCounter = totalRecordCount;
                    }else if (!requestTotalCount && pageReturn > 0 && pageReturn == apiLimit) { 
                        totalRecordCount = calledCounter + 1;
                    }else if(pageReturn == 0)
                    {
                        // An empty page while a total count is requested contradicts the header.
                        // The throw is caught below, which records the message and ends paging for
                        // this class.
                        if (requestTotalCount){
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        calledCounter = totalRecordCount;
                    }
                }
                catch (MelbeLix.Sdk.Client.ApiException ApiEx)
                {
                    statusCode = ApiEx.ErrorCode;
                    errorMessage = ApiEx.Message;
                    calledCounter = totalRecordCount;
                }
                catch (Exception SysEx)
                {
                    errorMessage = "Exception Calling " + ApiName + ": " + SysEx.Message;
                    calledCounter = totalRecordCount;
                }

                // Each item's public properties are matched by name onto the table's columns. Any
                // other property ending in "DescriptorId" fills objectDescriptorId.
                if (resp != null)
                {
                    fetchedCount += resp.Count;

                    foreach (dynamic item in (IEnumerable)resp)
                    {
                        DataRow dr_Descriptors = dsDescriptors.Tables[tableDescriptorsName].NewRow();
                        dr_Descriptors["objectName"] = DescriptorName;

                        string desNameSpace = "", desCodeValue = "";
                        foreach (PropertyInfo prop in item.GetType().GetProperties())
                        {
                            switch (prop.Name)
                            {
                                case "Namespace":
                                case "_Namespace":
                                    desNameSpace = prop.GetValue(item, null);
                                    dr_Descriptors["namespace"] = prop.GetValue(item, null);
                                    break;
                                case "Id":
                                    dr_Descriptors["id"] = prop.GetValue(item, null);
                                    break;
                                case "ShortDescription":
                                    dr_Descriptors["shortDescription"] = prop.GetValue(item, null);
                                    break;
                                case "CodeValue":
                                    dr_Descriptors["codeValue"] = prop.GetValue(item, null);
                                    break;
                                case "Description":
                                    desCodeValue = prop.GetValue(item, null);
                                    dr_Descriptors["description"] = prop.GetValue(item, null);
                                    break;
                                case "EffectiveBeginDate":
                                    dr_Descriptors["effectiveBeginDate"] = new MySql.Data.Types.MySqlDateTime(prop.GetValue(item, null) ?? new DateTime(1980,7,1));
                                    break;
                                case "EffectiveEndDate":
                                    dr_Descriptors["effectiveEndDate"] = DBNull.Value;
                                    if (prop.GetValue(item,null) != null)
                                        dr_Descriptors["effectiveEndDate"] = new MySql.Data.Types.MySqlDateTime(prop.GetValue(item, null));
                                    break;
                                case ("PriorDescriptorId"):
                                    dr_Descriptors["priorDescriptorId"] = prop.GetValue(item, null) ?? DBNull.Value;
                                    break;
                                case ("Etag"):
                                    dr_Descriptors["etag"] = prop.GetValue(item, null);
                                    break;
                                default:
                                    if (prop.Name.EndsWith("DescriptorId"))
                                        dr_Descriptors["objectDescriptorId"] = prop.GetValue(item, null) ?? DBNull.Value;
                                    break;
                            }
                        }
                        // An empty description falls back to the short description so the column
                        // is filled.
                        if (String.IsNullOrEmpty(dr_Descriptors["description"].ToString()))
                            dr_Descriptors["description"] = dr_Descriptors["shortDescription"] ?? dr_Descriptors["codeValue"];
                        
                        // Without a descriptor id, one is made from the class position and the
                        // item's index in the page. For example, class 2 and item 5 give 2005.
                        if (String.IsNullOrEmpty(dr_Descriptors["objectDescriptorId"].ToString()))
                            dr_Descriptors["objectDescriptorId"] = l1 * 1000 + resp.IndexOf(item); //particular ID sequence -- fake out for duplicates

                        dsDescriptors.Tables[tableDescriptorsName].Rows.Add(dr_Descriptors);
                        autoIncrementCount++;
                        // Adding "s" lets a singular namespace ending match the plural stem. For
                        // example, ".../GradeLevelDescriptor" plus "s" contains
                        // "GradeLevelDescriptors" in a case-insensitive check.
                        desNameSpace += "s";
                        if(desNameSpace.ToUpper().Contains(DescriptorName.ToUpper()) == false){ 
                            DataRow dr_Error = dt_detail.NewRow();
                            dr_Error["ERROR_STU"] = "Object name and namespace disagree: " + DescriptorName + "  Namespace: "+ desNameSpace+"  Description: " + desCodeValue;
                            dr_Error["ERROR"] = "Questionable row";
                            dr_Error["ERROR_CODE"] = "000";
                            // Restarting the stopwatch after each report row makes each
                            // ZENRETIX_RunDuration the time since the previous report row.
                            dr_Error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString(); sw.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_Error, Reporting.RalvoBexResourceTypes.DESCRIPTORS, "DEBUG", ref dt_detail);
                        }
                    }
                }

                // One report row is written per page request, with the page size as its record
                // count.
                dr_detail["ERROR_STU"] = "Fetching " + DescriptorName + " Descriptors";
                dr_detail["ERROR"] = errorMessage;
                dr_detail["ERROR_CODE"] = statusCode.ToString();
                dr_detail["API_RunDuration"] = elapsedMilliseconds;
                dr_detail["RetriesInvoked"] = retriesInvoked;
                dr_detail["HttpStatusCodes"] = statusCodes;
                // The API time and retry totals build up across all pages and classes for the
                // final summary line.
                sumAPI += int.Parse(elapsedMilliseconds);
                sumReTry += int.Parse(retriesInvoked);
                dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString(); sw.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.DESCRIPTORS, "Get", ref dt_detail, recordCount: pageReturn);


            } while (calledCounter < totalRecordCount);
            
            // With total counts, the expected count comes from the header. Otherwise it is the
            // number of items actually received.
            if (requestTotalCount)
                resourcesFetched += totalRecordCount;
            else
                resourcesFetched += fetchedCount;
        }

        progressmsg = oldProgressmsg + " - Saving Descriptors Table.";
        // The existing table is replaced only when every expected record became a row and at least
        // one was fetched. Otherwise the stored data is left untouched and a failure summary is
        // reported.
        if (resourcesFetched == dsDescriptors.Tables[tableDescriptorsName].Rows.Count && resourcesFetched > 0)
        {
            // The old rows are deleted first, and Update then inserts every collected row, since
            // all of them are newly added rows.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE from " + tableDescriptorsName, myConnection);
            adDescer_Generic.Update(dsDescriptors, tableDescriptorsName);

            // The timestamp label is stored under the four-digit school year, for example 2023 for
            // "2324".
            SetTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_all_descriptors_timestamp", myConnection);
            Reporting.addSummaryLineToDetail("Total Descriptors Found :" + dsDescriptors.Tables[tableDescriptorsName].Rows.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.DESCRIPTORS, "001", true, sumAPI.ToString(), sumReTry.ToString(), "", sw.ElapsedMilliseconds.ToString());
        }
        else
        {
            // The failure summary gives the expected count next to the number of rows actually
            // collected.
            Reporting.addSummaryLineToDetail("Descriptors Update Failed.  Table Update skipped. Expected " + resourcesFetched.ToString() + " got " + dsDescriptors.Tables[tableDescriptorsName].Rows.Count.ToString() + " Records.", ref dt_detail, Reporting.RalvoBexResourceTypes.DESCRIPTORS, "0", true, sumAPI.ToString(), sumReTry.ToString(), "", sw.ElapsedMilliseconds.ToString());
        }
        
        progressmsg = oldProgressmsg + " - Done.";
        progress2 = 100;
    }
}
