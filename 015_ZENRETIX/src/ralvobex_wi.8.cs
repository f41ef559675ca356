/*
 * Copies every descriptor type from the DormeRel SDK into the school year's ralvobex_descriptors
 * table and records each API request in the detail report. It uses reflection to find the
 * descriptor API classes in the namespace that matches the year. Each class is paged through its
 * Get…WithHttpInfo method, and every returned item is turned into a row in an in-memory DataTable.
 * The stored table is wiped and replaced only when the buffered row count equals the expected
 * record total. progressmsg and progress2 are updated along the way for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Api;
using MySql.Data.MySqlClient;
using System.Web.Script.Serialization;
using DormeRel.Sdk.Api.Composites;
using static DormeRel.Sdk.Api.Composites.GetsAssignmentsAssignmentAssociationToCourse_T;
using static DormeRel.Sdk.Api.Composites.GetsAssignmentAssociationsAssignmentAssociationToCourse_T;
using DormeRel.Sdk.Api.Descriptors;
using System.Reflection;
using BririVio;
using TelmeLio;
using static TelmeLio.DataAccess;
using static SolviVex.DataAccess_thread_safe;
using static BririVio.constants_and_config_variables;
using static BririVio.shared_db_functions;
using static BririVio.CommandLineHelper;
using ASPNET_Common.rtp;
using BririVio.Scenario_Test_Tools;
using System.Linq.Expressions;
using Telerik.Web.UI;
using System.Reflection.Emit;
using System.Web.Services.Description;
using Org.BouncyCastle.Asn1.IsisMtt.Ocsp;
using System.Diagnostics;
using DormeRel.Sdk.Model;
using System.Security.Policy;
using Org.BouncyCastle.Asn1.Icao;
using MySql.Data.Types;
using static IxteZa.Reporting;
using ZENRETIXFuncToolkit.Legacy;
using ThreadState = BririVio.constants_and_config_variables.ThreadState;
using Newtonsoft.Json.Linq;
using Ubiety.Dns.Core.Records;

public partial class ralvobex_wi : ralvobex_zenretix
{
    public static void UpdateAllDescriptors(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        // Times each logged step and, after its last restart, the final save.
        Stopwatch sw_descriptors = Stopwatch.StartNew();
        string startmsg = @progressmsg;
        progressmsg += " - Querying SDK.";
        int totalZENRETIXDuration = 0;
        int totalAPIDuration = 0;
        string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        //Set-Up Database Adapters
        DataSet ralvobex_descriptors = new DataSet();
        MySqlCommand cmd = new MySqlCommand();
        cmd.Connection = myConnection;
        // "1 = 2" matches no rows, so Fill loads only the table's schema; the command builder then
        // supplies the INSERT used by the adapter's Update.
        cmd.CommandText = "SELECT * FROM " + tablename + " WHERE 1 = 2";
        MySqlDataAdapter ralvobex_descriptors_adapter;
        ralvobex_descriptors_adapter = new MySqlDataAdapter(cmd);
        MySqlCommandBuilder cb = new MySqlCommandBuilder(ralvobex_descriptors_adapter);
        ralvobex_descriptors_adapter.Fill(ralvobex_descriptors, tablename);
        int recordsFound = 0;
        // The first two digits of yearXXYY give the school year, for example "2324" gives 23 +
        // 2000 = 2023, which selects the SDK namespace below.
        int schoolYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        string DescriptorNameSpace = "DormeRel.Sdk.Api.Descriptors";
        // Names are compared in upper case against t.Name.ToUpper(), so any API class listed here
        // is never queried.
        List<string> ignoreAPIs = new List<string>();
        ignoreAPIs.Add("ASSIGNMENTLATESTATUSDESCRIPTORSAPI");
        ignoreAPIs.Add("COURSEGPAAPPLICABILITYDESCRIPTORSAPI");
        ignoreAPIs.Add("CREDITCATEGORYDESCRIPTORSAPI");
        ignoreAPIs.Add("EDUCATIONORGANIZATIONASSOCIATIONTYPEDESCRIPTORSAPI");
        ignoreAPIs.Add("GRADEPOINTAVERAGETYPEDESCRIPTORSAPI");
        ignoreAPIs.Add("INDICATORDESCRIPTORSAPI");
        ignoreAPIs.Add("INDICATORGROUPDESCRIPTORSAPI");
        ignoreAPIs.Add("INDICATORLEVELDESCRIPTORSAPI");
        ignoreAPIs.Add("LEARNINGSTANDARDEQUIVALENCESTRENGTHDESCRIPTORSAPI");
        ignoreAPIs.Add("LOCALEDESCRIPTORSAPI");
        ignoreAPIs.Add("MODELENTITYDESCRIPTORSAPI");
        ignoreAPIs.Add("NEGLECTEDORDELINQUENTPROGRAMDESCRIPTORSAPI");
        ignoreAPIs.Add("PARTICIPATIONSTATUSDESCRIPTORSAPI");
        ignoreAPIs.Add("QUESTIONFORMDESCRIPTORSAPI");
        ignoreAPIs.Add("SOURCESYSTEMDESCRIPTORSAPI");
        ignoreAPIs.Add("SUBMISSIONSTATUSDESCRIPTORSAPI");
        ignoreAPIs.Add("TITLEIPARTAPROGRAMSERVICEDESCRIPTORSAPI");
        ignoreAPIs.Add("TRAVELDIRECTIONDESCRIPTORSAPI");

        // Years before 2023 use the v3 namespace, 2023 and 2024 use v6, and 2025 onward keep the
        // default namespace.
        if (schoolYear < 2023) //backwards compatibility for old school years
        {
            DescriptorNameSpace = "DormeRel.Sdk.v3.Api.Descriptors";
        }
        else if (schoolYear <= 2024) // backwards compatibility for newer school years
        {
            DescriptorNameSpace = "DormeRel.Sdk.v6.Api.Descriptors";
        }

        // Keeps only concrete, top-level classes in the chosen namespace whose names contain
        // "DescriptorsApi" and are not in the ignore list.
        Type[] ApiClassEnum = _assembly.GetTypes()
        .Where(t =>
                             String.Equals(t.Namespace, DescriptorNameSpace, StringComparison.Ordinal)
                             && t.IsAbstract.Equals(false)
                             && t.IsNested.Equals(false)
                             && t.Name.Contains("DescriptorsApi")
                             && ignoreAPIs.Contains(t.Name.ToUpper()).Equals(false)
         ).ToArray();
        
        progressmsg = startmsg + " - Found " + ApiClassEnum.Length + " records.";
        progress2 = 0;
        int skipLimit = apiLimit;
        for (int i = 0; i < ApiClassEnum.Length; i++)
        {
            // Percentage of API classes started, for example the first of 40 gives floor(1/40 *
            // 100) = 2.
            progress2 = (int)Math.Floor((((double)Convert.ToDouble(i + 1) / (double)Convert.ToDouble(ApiClassEnum.Length)) * 100));
            string Classname = ApiClassEnum[i].Name;
            // Drops the trailing three letters "Api", so a class ending in "DescriptorsApi" yields
            // the resource name that is used for the method lookup, objectName and the log text.
            string postfix = Classname.Substring(0, Classname.Length - 3);
            // Creates the API client by calling its public constructor that takes the client
            // configuration.
            object LocalApiReference = ApiClassEnum[i].InvokeMember(Classname, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance, null, null, new object[] { clientConfigV7 });
            // Starts one page before zero so that the first "Offset += skipLimit" requests offset
            // 0.
            int Offset = 0 - skipLimit;
            // The method is found by name without regard to case, "Get" + postfix +
            // "WithHttpInfo", so its response also carries the status code and headers.
            MethodInfo getAllWithHttpInfo = ApiClassEnum[i].GetMethod("Get" + postfix + "WithHttpInfo", BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            Type MethodInfo = getAllWithHttpInfo.ReturnType;
            int statusCode = 0;
            string jsonString = "";
            dynamic result = null;
            Dictionary<string, string> resultheaders = new Dictionary<string, string>();
            string endpointTime = "";
            string endpointRetries = "";
            string endpointStatusCodes = "";
            string headerTotalCount="";
            int totalCount = 0;
            int recordCount = 0;
            do
            {
                DataRow dr_action_step = dt_detail.NewRow();
                endpointTime = "0";
                endpointRetries = "0";
                endpointStatusCodes = "";
                Offset += skipLimit;
                int arrayCount = 0;
                object[] URL_Parameters;
                // Arguments are positional: offset, limit, then Missing.Value for each optional
                // parameter that should take its default, with requestTotalCount in the slot that
                // the newer SDK expects.
                URL_Parameters = new object[] { Offset, skipLimit, Missing.Value, Missing.Value, Missing.Value, Missing.Value, requestTotalCount, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value };

                if (schoolYear <= 2024)
                {
                    // The v3 and v6 methods take fewer parameters and put the total-count flag in
                    // the fifth position.
                    URL_Parameters = new object[] { Offset, skipLimit, Missing.Value, Missing.Value, requestTotalCount, Missing.Value, Missing.Value };
                }

                try
                {
                    // OptionalParamBinding lets the Missing.Value entries bind to the method's
                    // default parameter values.
                    dynamic DescriptorsApiResults = getAllWithHttpInfo.Invoke(LocalApiReference, BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding, null, URL_Parameters, null);
                    statusCode = DescriptorsApiResults.StatusCode; // Get HTTP Status Code
                    resultheaders = DescriptorsApiResults.Headers; // Get HTTP Headers
                    arrayCount = DescriptorsApiResults.Data.Count;
                    result = DescriptorsApiResults.Data;       // Object embedded in the api Response.
                    // Uses the Total-Count header when it is present; otherwise totalCount is the
                    // running sum of items received.
                    totalCount = resultheaders.TryGetValue("Total-Count", out headerTotalCount) ? int.Parse(headerTotalCount) : totalCount + arrayCount;         
                    resultheaders.TryGetValue("ElapsedMilliseconds", out endpointTime);
                    resultheaders.TryGetValue("RetriesInvoked", out endpointRetries);
                    resultheaders.TryGetValue("HttpStatusCodes", out endpointStatusCodes);
                    
                    if (arrayCount > 0 && arrayCount < skipLimit) // Partial Array Returned, less results than skipLimit. Assume the last page.
                    {
                        // A short page ends paging; for example, with a limit of 500 and 120 items
                        // returned, Offset becomes totalCount and the loop condition fails.
                        Offset = totalCount;
                    }
                    else if(!requestTotalCount && arrayCount > 0 && arrayCount == apiLimit)
                    {
                        // Without a requested total, a full page sets totalCount one past Offset
                        // so that the loop fetches the next page; a short or empty page then ends
                        // it.
                        totalCount = Offset + 1; // dummy value to allow for one additional iteration
                    }
                    else if (arrayCount == 0) // No Results or Unable to Read Total-Count Header.
                    {
                        if (requestTotalCount == true) // Unreliable Total-Count; data? ie 22-23 StudentMigrantEducationProgramAssociations
                        {
                            // The throw is caught by the general handler below, which ends paging.
                            // Because recordsFound still adds the header's total, the counts then
                            // differ and the save is skipped.
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        else
                        {
                            Offset = totalCount;
                        }
                    }                    
                }
                catch (DormeRel.Sdk.Client.ApiException ex)
                {
                    statusCode = ex.ErrorCode;
                    jsonString = ex.Message;
                    Offset = totalCount;
                }
                catch (System.Exception ex)
                {
                    jsonString = "Exception Calling " + Classname + ": " + ex.Message;
                    Offset = totalCount;
                }
                if (result != null)
                {
                    // recordCount is the running item total used for the expected count when no
                    // Total-Count is requested.
                    recordCount += result.Count;
                    int yield = 0;
                    foreach (var item in result)
                    {
                        DataRow drow = ralvobex_descriptors.Tables[tablename].NewRow();
                        // Default Values
                        drow["objectName"] = postfix;
                        // Each public property of the item is matched by name to a column; any
                        // property with no case and no "DescriptorId" ending is ignored.
                        foreach (PropertyInfo attribute in item.GetType().GetProperties())
                        {
                            switch (attribute.Name)
                            {
                                case "Id":
                                    drow["id"] = attribute.GetValue(item, null);
                                    break;
                                case "Etag":
                                    drow["etag"] = attribute.GetValue(item, null);
                                    break;
                                case "CodeValue":
                                    drow["codeValue"] = attribute.GetValue(item, null);
                                    break;
                                case "Description":
                                    drow["description"] = attribute.GetValue(item, null);
                                    break;
                                case "ShortDescription":
                                    drow["shortDescription"] = attribute.GetValue(item, null);
                                    break;
                                case "EffectiveBeginDate":
                                    // A missing begin date is stored as 1980-07-01 instead of
                                    // NULL.
                                    drow["effectiveBeginDate"] = new MySqlDateTime(attribute.GetValue(item, null) ?? new DateTime(1980, 7, 1));
                                    break;
                                case "EffectiveEndDate":
                                    // The end date is set to NULL first and overwritten only when
                                    // the item has a value.
                                    drow["effectiveEndDate"] = DBNull.Value;
                                    if(attribute.GetValue(item, null) != null)
                                    {
                                        drow["effectiveEndDate"] = new MySqlDateTime(attribute.GetValue(item, null));
                                    }
                                    break;
                                case "Namespace":
                                // Either property name fills the same namespace column.
                                case "_Namespace":
                                    drow["namespace"] = attribute.GetValue(item, null);
                                    break;
                                case "PriorDescriptorId":
                                    drow["priorDescriptorId"] = attribute.GetValue(item, null) ?? DBNull.Value;
                                    break;
                                default:
                                    // Any other property ending in "DescriptorId", such as the
                                    // type-specific key, fills objectDescriptorId.
                                    if (attribute.Name.EndsWith("DescriptorId"))
                                    {
                                        drow["objectDescriptorId"] = attribute.GetValue(item, null);
                                    }
                                    break;
                            }
                        }
                        if (string.IsNullOrEmpty(drow["description"].ToString()))
                        {
                            drow["description"] = drow["shortDescription"] ?? drow["codeValue"];
                        }
                        if (string.IsNullOrEmpty(drow["objectDescriptorId"].ToString()))
                        {
                            // Builds a substitute id from the item's index within the current page
                            // plus 1000 per API class, for example the 8th item of class 3 gives 7
                            // + 3000 = 3007.
                            drow["objectDescriptorId"] = result.IndexOf(item) + (i * 1000);
                        }
                        ralvobex_descriptors.Tables[tablename].Rows.Add(drow);
                        yield++;                        
                    }
                } 
                // One report row is written for each page request, including failed ones, with the
                // status code, error text and header timings.
                dr_action_step["ERROR_STU"] = "Fetching " + postfix + " Descriptors";
                dr_action_step["ERROR"] = jsonString;
                dr_action_step["ERROR_CODE"] = statusCode.ToString();
                dr_action_step["API_RunDuration"] = endpointTime;
                dr_action_step["RetriesInvoked"] = endpointRetries;
                dr_action_step["HttpStatusCodes"] = endpointStatusCodes;
                // Both totals are parsed from header text and feed the summary line.
                totalZENRETIXDuration += Int32.Parse(endpointTime);
                totalAPIDuration += Int32.Parse(endpointRetries);
                dr_action_step["ZENRETIX_RunDuration"] = sw_descriptors.ElapsedMilliseconds.ToString();
                // The stopwatch is restarted for each request, so ZENRETIX_RunDuration is the time
                // since the previous logged step. The final summary therefore covers only the save
                // step.
                sw_descriptors.Restart();
                // The report row is counted with the number of items in this page.
                AddCountableRowToRalvoBexReportWithDefaults(dr_action_step, RalvoBexResourceTypes.descriptor, "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, new System.Diagnostics.StackFrame(0, true).GetFileName(), new System.Diagnostics.StackFrame(0, true).GetFileLineNumber(), arrayCount);
            } while (Offset < totalCount);
            // The expected total uses the server's Total-Count when it was requested and the
            // counted items otherwise.
            if (requestTotalCount)
            {
                recordsFound += totalCount;
            }
            else
            {
                recordsFound += recordCount;
            }
        }
        progressmsg = startmsg + " - Saving Descriptors Table.";
        // The stored table is replaced only when every expected record was buffered and at least
        // one was found, so an empty or short fetch leaves the existing data in place.
        if (recordsFound == ralvobex_descriptors.Tables[tablename].Rows.Count && recordsFound > 0)
        {
            // Existing rows are deleted first so that the adapter's inserts replace the table
            // contents instead of adding to them.
            RunNonQueryTransaction("DELETE from " + tablename, myConnection);
            ralvobex_descriptors_adapter.Update(ralvobex_descriptors, tablename);
            // The timestamp key takes a four-digit year built the same way as schoolYear, for
            // example "20" + "23" = 2023.
            SetTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_all_descriptors_timestamp", myConnection);
            addSummaryLineToDetail("Total Descriptors Found :" + ralvobex_descriptors.Tables[tablename].Rows.Count, ref dt_detail, RalvoBexResourceTypes.descriptor, "001", true, totalZENRETIXDuration.ToString(), totalAPIDuration.ToString(), "", sw_descriptors.ElapsedMilliseconds.ToString());
        }
        else
        {
            // The summary line reports the expected and buffered counts so the mismatch can be
            // traced to the per-request rows above.
            addSummaryLineToDetail("Descriptors Update Failed.  Table Update skipped. Expected " + recordsFound.ToString() + " got " + ralvobex_descriptors.Tables[tablename].Rows.Count + " Records.", ref dt_detail, RalvoBexResourceTypes.descriptor, "0", true, totalZENRETIXDuration.ToString(), totalAPIDuration.ToString(), "", sw_descriptors.ElapsedMilliseconds.ToString());
        }
        progressmsg = startmsg + " - Done.";
        progress2 = 100;
    }
}
