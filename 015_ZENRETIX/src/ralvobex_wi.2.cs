/*
 * Clears records from an education data API for one school year by discovering the SDK's resource
 * client classes through reflection, then paging through each resource's records and deleting them
 * by id. DeleteAllAPIData picks the SDK namespace by year, reads the dependency list, and walks
 * its order levels from highest to lowest. It writes one report row per page fetched and per
 * delete attempted into dt_detail, plus a summary line per resource. While it runs it updates the
 * inherited static progress, progress2 and progressmsg fields.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web.UI.WebControls;
using System.Web.UI;
using Telerik.Web.UI;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web;
using HPC.Secure;
using MySql.Data.MySqlClient;
using System.Net;
using System.Net.Mail;
using ZENRETIX;
using DormeRel.Sdk.v3.Model;
using DormeRel.Sdk.v3.Api.Controller;
using DormeRel.Sdk.v3.Api.Resources;
using DormeRel.Sdk.v6.Model;
using DormeRel.Sdk.v6.Api.Controller;
using DormeRel.Sdk.v6.Api.Resources;
using DormeRel.Sdk.Api.Model;
using DormeRel.Sdk.Api.Controller;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client.Model;
using DormeRel.Sdk.Client.Api;
using DormeRel.Sdk.Client.Client;
using DormeRel.Sdk.Client.Rest;
using RalvoBex.MN.Sdk.Api.Controller;
using RalvoBex.MN.Sdk.Client.Api;
using RalvoBex.MN.Sdk.Client.Client;
using RalvoBex.MN.Sdk.Client.Model;
using RalvoBex.MN.Sdk.Rest;
using MelbeLix.Sdk.Api.Controller;
using MelbeLix.Sdk.Client.Api;
using MelbeLix.Sdk.Client.Client;
using MelbeLix.Sdk.Client.Model;
using MelbeLix.Sdk.Rest;
using System.Data.Odbc;
using static System.Net.WebRequestMethods;
using FileHelpers;
using System.Web.Profile;
using DormeRel.Sdk.Api.Service;
using Newtonsoft.Json;
using RestSharp;
using System.Reflection;
using System.Linq;
using static ralvobex_zenretix;
using Hangfire.States;
using BririVio;
using DormeRel.Sdk.Api.Rest.Apis;
using HtmlAgilityPack;
using AjaxControlToolkit;
using System.Net.Http;
using System.Reflection.Emit;
using ZENRETIXRalvoBexModel;

public class ralvobex_wi : ralvobex_zenretix
{
	/// <summary>
	/// The year is taken from the first two characters of yearXXYY. The client configuration is
	/// passed to every resource client constructor, whatever SDK version is chosen.
	/// </summary>
	public static void DeleteAllAPIData(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
	{
		Stopwatch sw = Stopwatch.StartNew();
		int TotalRunDuration = 0;
		int TotalRetries = 0;
		progress = 0;
		progress2 = 0;
		progressmsg = "Delete All API Data starting up.";
		int total = 0;
		// For example, "2324" gives 23 + 2000 = 2023, which selects the v6 namespace below. 2022
		// or earlier selects v3, and 2025 onward keeps the unversioned SDK.
		int baseYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
		Type targetAPI = typeof(DormeRel.Sdk.Api.Resources.StudentSchoolAssociationsApi);
		if (baseYear <= 2022)
		{
			targetAPI = typeof(DormeRel.Sdk.v3.Api.Resources.StudentSchoolAssociationsApi);
		}
		else if (baseYear <= 2024)
		{
			targetAPI = typeof(DormeRel.Sdk.v6.Api.Resources.StudentSchoolAssociationsApi);
		}
		progressmsg = "Retrieving API Dependency information.";

		List<RalvoBexDependancyModel.RalvoBexDependancy> dependancies = RalvoBexDependancyModel.GetDependancies(baseYear);
		// This is the highest order value in the dependency list. It sets how many levels the
		// outer loop walks and how the 98 progress points are split.
		int maxDLevel = dependancies.OrderByDescending(item => item.order).First().order;

		progress = 1;
		Assembly asm = targetAPI.GetTypeInfo().Assembly;
		string nameSpace = targetAPI.Namespace;
		// Entries are upper case because they are compared against upper-cased type names.
		// Matching resources are reported as ignored instead of being emptied.
		List<string> ignoreAPIs = new List<string>();
		ignoreAPIs.Add("COURSESAPI");
		ignoreAPIs.Add("LOCALEDUCATIONAGENCIESAPI");
		ignoreAPIs.Add("PROGRAMSAPI");
		ignoreAPIs.Add("SCHOOLSAPI");
		ignoreAPIs.Add("SCHOOLYEARTYPESAPI");
		ignoreAPIs.Add("STAFFSAPI");
		ignoreAPIs.Add("STUDENTSAPI");
		progressmsg = "Parsing SDK for API methods.";
		// Get all types with matching namespace, not abstract and not nested
		var assemblyTypeList = asm.GetTypes().Where(t => string.Equals(t.Namespace, nameSpace, StringComparison.Ordinal) && t.IsAbstract.Equals(false) && t.IsNested.Equals(false)).ToArray();
		progress = 2;
		// The first two progress points are used by setup. For example, with seven levels each
		// level is worth 98 / 7 = 14 points. Integer division gives 0 when there are more than 98
		// levels.
		var progincr = (98 / maxDLevel);
		// Levels run from the highest order down to 1. A record that is still referenced can fail
		// to delete, and the delete loop stops on that error.
		for (int i = maxDLevel; i >= 1; i--)
		{
			// Descriptor resources are never selected for deletion.
			var resourceList = dependancies.Where(a => a.order == i && (!a.resource.EndsWith("Descriptors"))).Select(a => a.resource).ToList();
			foreach (var resource in resourceList)
			{
				var progincr2 = (progincr / resourceList.Count);
				// Only the text after the last '/' of the resource path is matched. The match is
				// case-insensitive against "<name>API".
				var nspace = resource.Split(new[] { '/' }).Last();
				var types = assemblyTypeList.Where(t => string.Equals(t.Name, nspace + "API", StringComparison.OrdinalIgnoreCase) && !ignoreAPIs.Contains(t.Name.ToUpper())).ToArray();
				if (types.Length > 0)
				{
					Type type1 = types.First();
					progressmsg = "Working on " + nspace;
					progress2 = 0;
					string typeStr = type1.Name;
					// Drops the three-letter "Api" suffix to build method names. For example,
					// StudentSchoolAssociationsApi gives StudentSchoolAssociations.
					string fetchStr = typeStr.Substring(0, typeStr.Length - 3);
					// Builds a client instance through its public constructor that takes the
					// configuration object.
					var itemToDelete = type1.InvokeMember(typeStr, System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, null, new object[] { clientConfigV7 });
					int offset = 0;
					Dictionary<string, object> namedvalues = new Dictionary<string, object>();
					namedvalues.Add("offset", offset);
					namedvalues.Add("limit", apiLimit);
					namedvalues.Add("totalCount", true);
					MethodInfo theMethod = type1.GetMethod("Get" + fetchStr + "WithHttpInfo", BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.IgnoreCase);
					Type returnMethodType = theMethod.ReturnType;
					// Drops the last character of the plural to get the singular. For example,
					// StudentSchoolAssociations gives DeleteStudentSchoolAssociationById.
					MethodInfo deleteMethod = type1.GetMethod("Delete" + fetchStr.Substring(0,fetchStr.Length-1) + "ById", BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

					int errorCode = 0;
					string errorMsg = "";
					dynamic deleteIDs = null;
					dynamic returned = null;
					Dictionary<string, string> headers = new Dictionary<string, string>();
					string apiRunDuration = "0";
					string apiRetriesInvoked = "0";
					string apiHttpStatusCodes = "";
					int deleteErrorCode = 0;
					string deleteErrorMsg = "";
					int foundCount = 0;
					int deleteCount = 0;
					do //do until offset>=total
					{
						DataRow dr = dt_detail.NewRow();
						apiRunDuration = "0";
						apiRetriesInvoked = "0";
						apiHttpStatusCodes = "";
						int receivedCount = 0;
						try
						{
							// Each call fetches one page at the current offset, asks for a total
							// count, and uses the base class page size.
							returned = theMethod.InvokeWithNamedParameters(itemToDelete, namedvalues);
							errorCode = returned.StatusCode;
							headers = (Dictionary<string, string>)returned.Headers;
							if (returned.Data != null && returned.Data.Count > 0)
							{
								if (deleteIDs == null)
								{
									deleteIDs = returned.Data;
								}
								else
								{
									deleteIDs.AddRange(returned.Data);
								}
								progressmsg = "Working on " + nspace + ": Retrieved " + returned.Data.Count.ToString() + " of " + foundCount.ToString() + " total IDs.";
							}
							// The server's Total-Count header bounds the loop when it is present.
							// Otherwise the number of ids collected so far is used.
							total = headers.TryGetValue("Total-Count", out string strtot) ? int.Parse(strtot) : deleteIDs.Count;
							headers.TryGetValue("ElapsedMilliseconds", out apiRunDuration);
							headers.TryGetValue("RetriesInvoked", out apiRetriesInvoked);
							headers.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
							receivedCount = returned.Data?.Count ?? 0;
							foundCount = foundCount + receivedCount;
							// A short page means the data has ended, so total and offset are
							// pinned to the count collected. For example, a limit of 500 and a
							// first page of 120 gives total = offset = 120. After the step below,
							// offset becomes 620 and the loop stops.
							if (receivedCount > 0 && receivedCount < apiLimit)
							{
								total = offset = deleteIDs.Count;
							}
							else if (requestTotalCount==false && receivedCount > 0 && receivedCount == apiLimit)
							{
								total = offset + 1;
							}
							else if (receivedCount == 0)
							{
								// An empty page is treated as an error when a total count was
								// requested. The catch below then records it and ends paging.
								if (requestTotalCount == true)
								{
									throw new Exception("Total Count Header cannot be trusted.");
								}
								total = offset = deleteIDs.Count;
							}
						}
						catch (DormeRel.Sdk.Client.ApiException ex)
						{
							errorCode = ex.ErrorCode;
							errorMsg = ex.Message;
							// Setting offset to total ends paging after this row is written,
							// because the step below moves offset past total.
							offset = total;
						}
						catch (Exception ex)
						{
							errorCode = 0;
							errorMsg = "Exception Getting " + typeStr + ": " + ex.Message + " ; " + ex.InnerException?.Message;
							offset = total;
						}
						dr["ERROR_STU"] = "Fetching " + fetchStr;
						dr["ERROR"] = errorMsg;
						dr["ERROR_CODE"] = errorCode.ToString();
						dr["API_RunDuration"] = apiRunDuration;
						dr["RetriesInvoked"] = apiRetriesInvoked;
						dr["HttpStatusCodes"] = apiHttpStatusCodes;
						// Header values are summed into run totals that are passed to every
						// summary line of this call.
						TotalRunDuration += int.Parse(apiRunDuration);
						TotalRetries += int.Parse(apiRetriesInvoked);
						dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
						// The stopwatch restarts after each row, so each row's
						// ZENRETIX_RunDuration is the time since the previous row.
						sw.Restart();
						IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.AM, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName, 503, receivedCount);
					// Paging
					offset += apiLimit;
					namedvalues["offset"] = offset;
					} while (offset < total);
					if (deleteIDs != null)
					{
						progressmsg = "Deleting " + nspace + ": records.";
						// This is the per-delete progress step, using integer division. For
						// example, a total of 40 gives 2 points per delete, and a total over 100
						// gives 0.
						var docrlopr2 = 100 / total;
						DataRow dr2 = dt_detail.NewRow();
						apiRunDuration = "0";
						// Only the Id of each fetched record is sent to the delete method.
						foreach (dynamic rec in deleteIDs)
						{
							Dictionary<string, object> deletedict = new Dictionary<string, object>();
							deletedict.Add("id",rec.Id);
							try
							{
								deleteMethod.InvokeWithNamedParameters(itemToDelete, deletedict);
								deleteCount += 1;
								progress2 = ((int)docrlopr2 * deleteCount);
							}
							catch (DormeRel.Sdk.Client.ApiException ex)
							{
								deleteErrorCode = ex.ErrorCode;
								deleteErrorMsg = ex.Message;
							}
							catch (Exception ex)
							{
								// The dependency message is looked for on the inner exception.
								// When it matches, the remaining records of this resource are
								// skipped. Other failures are recorded on the row and the loop
								// goes on.
								if (ex.InnerException != null && ex.InnerException.Message.Contains("The resource (or a subordinate entity of the resource) cannot be deleted because it is a dependency"))
								{
									break;
								}
								else
								{
									deleteErrorMsg = "Exception Deleting " + typeStr + ": " + ex.Message;
								}
							}
							dr2["ERROR_STU"] = "Delete " + fetchStr;
							dr2["ERROR"] = deleteErrorMsg;
							dr2["ERROR_CODE"] = deleteErrorCode.ToString();
							dr2["API_RunDuration"] = apiRunDuration;
							dr2["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
							sw.Restart();
							IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.AM, "Delete", ref dt_detail, MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName, 551);
						}
					}
					// Found and deleted counts are per resource. The duration and retry figures
					// are running totals for the whole call.
					IxteZa.Reporting.addSummaryLineToDetail(nspace + " total Ids found: " + foundCount.ToString() + " Total deleted : " + deleteCount.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.History, "001", true, TotalRunDuration.ToString(), TotalRetries.ToString(), "", sw.ElapsedMilliseconds.ToString());
					sw.Restart();
				}
				else if (ignoreAPIs.Contains(nspace.ToUpper() + "API"))
				{
					IxteZa.Reporting.addSummaryLineToDetail("Resource " + nspace + " is configured to be ignored: ", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.History, "001", true, TotalRunDuration.ToString(), TotalRetries.ToString(), "", sw.ElapsedMilliseconds.ToString());
					sw.Restart();
				}
				else
				{
					IxteZa.Reporting.addSummaryLineToDetail("Dependency reference: " + nspace + " not found in Namespace: " + nameSpace, ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.History, "001", true, TotalRunDuration.ToString(), TotalRetries.ToString(), "", sw.ElapsedMilliseconds.ToString());
					sw.Restart();
				}
				progress += progincr2;
				progress2 = 100;
				// The year passed here is "20" plus the first two characters of yearXXYY. The
				// timestamp is updated after every resource, not once per call.
				SetTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_Ralvobex_delete_all_data_timestamp", myConnection);
			}
			// Progress is reset to an exact figure after each level, which overrides rounding from
			// the per-resource increments. For example, with seven levels, level 7 finishing gives
			// 14 × 1 + 2 = 16 and level 1 finishing gives 14 × 7 + 2 = 100.
			progress = (progincr*(maxDLevel - i+1)) + 2;
			progress2 = 0;
		}
	}
}
