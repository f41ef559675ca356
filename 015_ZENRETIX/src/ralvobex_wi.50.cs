/*
 * Pulls education-organization data from the RalvoBex API for one school year and writes it into
 * MySQL. The LEA method pages through the API and rebuilds a per-year LEA table. The schools
 * method does the same for a per-year schools table from a list that QuerySchools fetches. The
 * migrant method matches program associations to local students by state ID and inserts
 * ProgramHistory rows. All three append status rows to the caller's dt_detail through Reporting,
 * and the first two also update the ref progress message and percentage that the web GUI reads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web;
using DormeRel.Sdk;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using HtmlAgilityPack;
using GalmeNia;
using SolviVex;
using IxteZa;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Load All LEAs currently available from RalvoBex endpoint and recreate
    /// the zenretix database static_RalvoBex_LEAs table with them.
    /// </summary>
    /// <param name="myConnection">The open MySql database connection</param>
    /// <param name="yearXXYY">The year parameter</param>
    /// <param name="clientConfigV7">the configuration object for the Microsoft Rest Client</param>
    /// <param name="dt_detail">Pass in reference to the in-memory online status table </param>
    /// <param name="progressmsg">Pass in reference to in-memory update status message used to give the HTML Front-end a message to send to the Web GUI</param>
    /// <param name="progress2">Pass in reference to in-memory online progress bar that is recomputed and updated by this method that will sent to the Web GUI</param>
    public static void UpdateAllLocalEducationAgencies(
                                            MySqlConnection myConnection, string yearXXYY,
                                            Configuration clientConfigV7, //the configuration object for the Microsoft Rest Client
                                            ref DataTable dt_detail, ref string progressmsg, ref int progress2
                                          )
    {
        // Restarted after each page and after the summary, so every ZENRETIX_RunDuration value is
        // the time since the previous report row, not since the method started.
        Stopwatch stopwatch = Stopwatch.StartNew();
        // Keeps the caller's incoming message so that each later progress text is rebuilt from it
        // instead of growing with every page.
        string progressmsg_base = progressmsg; progress2 = 0;
        int responseCode = -1; var statusBody = ""; int TotalCount = 0;
        // The table name depends on yearXXYY, so each school year gets its own LEA table and a
        // rerun replaces only that year's table.
        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_RalvoBex_LEAs", yearXXYY);
        // Offset of the next page to request, always set to the number of LEAs collected so far;
        // the loop ends once it reaches TotalCount.
        int paginationOffset = 0;
        var headerCollection = new Dictionary<string, string>();

        // Collects every page before anything touches the database, so a failed fetch leaves the
        // existing table untouched.
        List<RalvoBexLocalEducationAgency> AllLeas = new List<RalvoBexLocalEducationAgency>();

        // The header values for one page are read as strings and parsed later; the totals below
        // add them up across all pages for the final summary line.
        string api_eval_time_header = "";
        string api_retries = "";
        string resultingErrorStatusCodes = "";
        string resultingErrorStatusCodes_total = "";

        long api_eval_time_total = 0;
        int api_retries_total = 0;

        progressmsg = progressmsg_base + " - Fetching LEAS: ";
        // One API client, built from clientConfigV7, serves every page request.
        LocalEducationAgenciesApi LeaApi = new LocalEducationAgenciesApi(clientConfigV7);
        do
        {
            // Each API call gets its own report row, whether it succeeds or fails.
            DataRow drnew1 = dt_detail.NewRow();
            int new_records_count = 0;
            try
            { 
                // Get the response from the API call.
                var response = LeaApi.GetLocalEducationAgenciesWithHttpInfo(paginationOffset, apiLimit, null, null, null, null, requestTotalCount);
                responseCode = response.StatusCode;
                headerCollection = (Dictionary<string, string>)response.Headers;
                new_records_count = response.Data.Count;
                // Without a Total-Count header, TotalCount falls back to the count collected
                // including this page, which equals the next offset, so the loop would stop unless
                // a branch below raises it.
                TotalCount = headerCollection.TryGetValue("Total-Count", out statusBody) ? Int32.Parse(statusBody) : (AllLeas.Count + new_records_count);
                // Dictionary.TryGetValue writes null to the out variable when a key is absent;
                // Int32.Parse(null) then throws below, and the catch turns that into an error row
                // and ends the loop.
                headerCollection?.TryGetValue("ElapsedMilliseconds", out api_eval_time_header);
                headerCollection?.TryGetValue("RetriesInvoked", out api_retries);
                headerCollection?.TryGetValue("HttpStatusCodes", out resultingErrorStatusCodes);

                api_eval_time_total += Int32.Parse(api_eval_time_header);
                api_retries_total   += Int32.Parse(api_retries);
                // Status code strings from each page are appended with no separator.
                resultingErrorStatusCodes_total += resultingErrorStatusCodes;
                    
                var leas = response.Data;
                AllLeas.AddRange(leas); //mere copy
                paginationOffset = AllLeas.Count;
                // A short, non-empty page is the last one: the offset and the total are both
                // pinned to the collected count. Example with apiLimit 100 and a header of 250:
                // pages of 100, 100 and 50 give offsets 100, 200 and 250, and the third page stops
                // the loop.
                if((new_records_count > 0) && (new_records_count < apiLimit)) //If statusBody==null, then new_records_count<apiLimit
                {
                    paginationOffset = TotalCount = AllLeas.Count;
                }
                else if(!requestTotalCount && new_records_count > 0 && new_records_count == apiLimit)
                {
                    TotalCount = paginationOffset+1;//log capability might not be present; TotalCount=paginationOffset+1 to ensure one more API call
                }
                 else if(new_records_count==0)
                {
                    // An empty page is only the normal end when no total was requested. If a total
                    // was requested, the offset is still below the header's total, so the
                    // exception stops the loop and the mismatch check below skips the table
                    // rebuild.
                    if(requestTotalCount) //if this API is supposed to return X-Total-Count in the Header then this is an error
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else //Pagination is ended here
                    {
                        paginationOffset = TotalCount = AllLeas.Count;
                    }
                }
                // Shows progress as collected count against expected count, for example "200 of
                // 250 Expected Records."
                progressmsg = progressmsg_base + " - Fetching LEAS: " + AllLeas.Count.ToString() + " of " + TotalCount.ToString() + " Expected Records.";
               
            }
            catch (Exception e)
            {
                // Only the exception message is kept in the report row; the pages collected so far
                // stay in AllLeas.
                drnew1["ERROR"] = e.Message;
                // Setting the offset equal to TotalCount makes the while condition false. If the
                // first call fails, both are still 0.
                paginationOffset = TotalCount;//guarantees the pagination loop ends
            }
            finally
            {
                // Stays -1 when the call threw before a status code was read.
                drnew1["ERROR_CODE"] = responseCode.ToString();//not explicitly capturing 2xx for success
            }
            // These keep whatever the latest header read produced, so a failing page can repeat
            // the previous page's values.
            drnew1["API_RunDuration"] = api_eval_time_header;
            drnew1["RetriesInvoked"] = api_retries;
            drnew1["HttpStatusCodes"] = resultingErrorStatusCodes;
            drnew1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();

            // The row is counted with the number of records this page returned, which is 0 for a
            // failed call.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(drnew1, Reporting.RalvoBexResourceTypes.LocalEducationAgencies, "Get", ref dt_detail, count: new_records_count);
        } while (paginationOffset < TotalCount);//end do-while

        // The table is rebuilt only when more than one LEA came back and the collected count
        // equals the expected total. After an error the two usually differ, so the old table
        // survives and the else branch reports the mismatch.
        if (AllLeas.Count > 1 && TotalCount == AllLeas.Count)
        {
            progressmsg = progressmsg + " - Preparing Database Table.";
            // Drop, create and the placeholder insert run in this order before any LEA row, so
            // every run starts from an empty table keyed on LEA_ID.
            DataAccess_thread_safe.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tableName + ";", myConnection);
            DataAccess_thread_safe.RunNonQueryTransaction("CREATE TABLE " + tableName + " ( `NameOfInstitution` varchar(100) NOT NULL, `LEA_ID` bigint(20) NOT NULL DEFAULT 0, `DistrictNumber` varchar(50) NOT NULL, `Website` varchar(200) DEFAULT NULL, `MailingAddress_Street` varchar(50) DEFAULT NULL, `MailingAddress_City` varchar(50) DEFAULT NULL, `MailingAddress_State` varchar(2) DEFAULT NULL, `MailingAddress_ZipCode` varchar(10) DEFAULT NULL, `PhysicalAddress_Street` varchar(50) DEFAULT NULL, `PhysicalAddress_City` varchar(50) DEFAULT NULL, `PhysicalAddress_State` varchar(2) DEFAULT NULL, `PhysicalAddress_ZipCode` varchar(10) DEFAULT NULL,  PRIMARY KEY (`LEA_ID`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;", myConnection);
            // A placeholder row with LEA_ID 0 matches the 0 that UpdateAllSchools stores when a
            // school has no LEA reference.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tableName + " VALUES ('Not Specified',0,0,null,null,null,null,null,null,null,null,null);", myConnection);

            progressmsg = progressmsg_base + " - Saving LEAS to zenretix.";
            // Starts at -1 because it is incremented at the top of each pass, so the first LEA is
            // index 0.
            int LeaCounter = -1;
            // The first two digits of yearXXYY give the starting year, for example "2627" becomes
            // 2026. From 2026 on, the newer URI prefix and the full words "Physical" and "Mailing"
            // are used; earlier years use the older prefix with "P" and "M".
            short APIyear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            string default_uri_2026 = "uri://dpi.wi.gov/";
            string v7_and_above_uri_2026 = (APIyear >= 2026) ? "uri://ralvobex.org/" : default_uri_2026;
            string PhysicalType = (APIyear < 2026) ? "P" : "Physical";
            string MailingType = (APIyear < 2026) ? "M" : "Mailing";
            foreach (RalvoBexLocalEducationAgency LEA in AllLeas)
            {
                //look up LEA Number and LEA Name from Identification Codes
                LeaCounter++;  progress2 = (int)Math.Floor((Convert.ToDouble(LeaCounter + 1) / (Convert.ToDouble(AllLeas.Count))) * 100);
                List<RalvoBexEducationOrganizationIdentificationCode> idcodes = LEA.IdentificationCodes;
                string DistrictNumber = "";
                // Only the first identification code is used as the district number; with none, it
                // stays empty.
                if (idcodes.Count > 0) { DistrictNumber = idcodes[0].IdentificationCode; }
                string NameOfInstitution = LEA.NameOfInstitution;
                // The unquoted text null becomes SQL NULL in the INSERT. A real site is wrapped in
                // quotes here because the INSERT adds no quotes around Website.
                string Website = "null";
                if (!String.IsNullOrEmpty(LEA.WebSite))
                {
                    Website = "'" + Common_thread_safe.StringCleaner(LEA.WebSite) + "'";
                }
                string MailingAddress_Street = "";
                string MailingAddress_City = "";
                string MailingAddress_State = "";
                string MailingAddress_ZipCode = "";
                string PhysicalAddress_Street = "";
                string PhysicalAddress_City = "";
                string PhysicalAddress_State = "";
                string PhysicalAddress_ZipCode = "";
                // Only addresses whose full descriptor equals the prefix plus
                // "AddressTypeDescriptor#" plus the year's type word are kept. Other types are
                // ignored, and a later address of the same type overwrites an earlier one.
                foreach (RalvoBexEducationOrganizationAddress document in LEA.Addresses)
                {
                    if (document.AddressTypeDescriptor == v7_and_above_uri_2026 + "AddressTypeDescriptor#"+PhysicalType)
                    {
                        PhysicalAddress_Street = document.StreetNumberName;
                        PhysicalAddress_City = document.City;
                        // The state is the descriptor's last two characters, so one ending in
                        // "#TX" gives "TX". A descriptor of two or fewer characters leaves the
                        // state empty.
                        if (document.StateAbbreviationDescriptor.Length > 2) { PhysicalAddress_State = document.StateAbbreviationDescriptor.Substring(document.StateAbbreviationDescriptor.Length - 2, 2); }
                        PhysicalAddress_ZipCode = document.PostalCode;
                    }
                    else if (document.AddressTypeDescriptor == v7_and_above_uri_2026 + "AddressTypeDescriptor#"+MailingType)
                    {
                        MailingAddress_Street = document.StreetNumberName;
                        MailingAddress_City = document.City;
                        if (document.StateAbbreviationDescriptor.Length > 2) { MailingAddress_State = document.StateAbbreviationDescriptor.Substring(document.StateAbbreviationDescriptor.Length - 2, 2); }
                        MailingAddress_ZipCode = document.PostalCode;
                    }
                }

                // A report row is added for every LEA, including those skipped below for having no
                // name.
                DataRow drnew1 = dt_detail.NewRow();
                drnew1["ERROR_STU"] = "Name of Institution: " + LEA.NameOfInstitution;
                drnew1["ERROR"] = "LEA ID:" + LEA.LocalEducationAgencyId + "  DistNum:" + DistrictNumber + "  LEA Name: " + NameOfInstitution;
                drnew1["ERROR_CODE"] = "003";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(drnew1, Reporting.RalvoBexResourceTypes.LocalEducationAgencies, "None", ref dt_detail);

                if (!String.IsNullOrEmpty(NameOfInstitution)) //may still be empty since XXYY-specific API lists all possible LEAs, many of which do not exist
                {
                    // DistrictNumber and the address parts are quoted and passed through
                    // StringCleaner here; Website already carries its own quotes or the NULL
                    // keyword.
                    string InsertIntoLeaTableCommand = " INSERT INTO " + tableName + " VALUES ('" + Common_thread_safe.StringCleaner(NameOfInstitution) + "', " + LEA.LocalEducationAgencyId + ", '" + Common_thread_safe.StringCleaner(DistrictNumber) + "', " + Website + ", '" + Common_thread_safe.StringCleaner(MailingAddress_Street) + "', '" + Common_thread_safe.StringCleaner(MailingAddress_City) + "', '" + Common_thread_safe.StringCleaner(MailingAddress_State) + "', '" + Common_thread_safe.StringCleaner(MailingAddress_ZipCode) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_Street) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_City) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_State) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_ZipCode) + "');";
                    DataAccess_thread_safe.RunNonQueryTransaction(InsertIntoLeaTableCommand, myConnection);
                }
            } //For Each LEA In AllLeas

            // The summary carries the API time, retries and status codes summed over all pages,
            // plus the time spent saving.
            Reporting.addSummaryLineToDetail("Total Local Education Agencies Found :" + AllLeas.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.LocalEducationAgencies, "001", true, api_eval_time_total.ToString(), api_retries_total.ToString(), resultingErrorStatusCodes_total, stopwatch.ElapsedMilliseconds.ToString());
            stopwatch.Restart();
            // The per-year update timestamp is written only on the successful rebuild path.
            ralvobex_zenretix.UpdateTimeStamp(APIyear, "lbl_RalvoBex_update_all_local_education_agencies_timestamp", myConnection);
        } //if( AllLeas.Count>1 ...
        else
        {
            // Reached when one or no LEAs arrived or the count disagrees with TotalCount; nothing
            // in the database changes.
            Reporting.addSummaryLineToDetail("LEA list size retrieved (" + AllLeas.Count + ") does not match header indicated size :" + TotalCount.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.LocalEducationAgencies, "0", true, api_eval_time_total.ToString(), api_retries_total.ToString(), resultingErrorStatusCodes_total, stopwatch.ElapsedMilliseconds.ToString());
            stopwatch.Restart();
        }

        // The finish message and 100 percent are set whether or not the table was rebuilt.
        progressmsg = progressmsg_base + " - Fetching LEAS Done ";
        progress2 = 100;
    }

    
    /// <summary>
    /// Loads all Schools as available from the RalvoBex endpoint and recreate the zenretix database static_RalvoBex_schools table with them.
    /// </summary>
    /// <param name="myConnection">The open MySql database connection</param>
    /// <param name="yearXXYY">The year parameter</param>
    /// <param name="clientConfigV7">the configuration object for the Microsoft Rest Client</param>
    /// <param name="dt_detail">Pass in reference to the in-memory online status table </param>
    /// <param name="progressmsg">Pass in reference to in-memory update status message used to give the HTML Front-end a message to send to the Web GUI</param>
    /// <param name="progress2">Pass in reference to in-memory online progress bar that is recomputed and updated by this method that will sent to the Web GUI</param>
    public static void UpdateAllSchools(
            MySqlConnection myConnection, string yearXXYY,
            Configuration clientConfigV7, //the configuration object for the Microsoft Rest Client
            ref DataTable dt_detail, ref string progressmsg, ref int progress2
            )
    {
        // Measures the whole run, fetch plus save, for the summary line, since the stopwatch is
        // never restarted here.
        Stopwatch stopwatch = Stopwatch.StartNew();
        string tableName1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_RalvoBex_schools", yearXXYY);
        string progressmsg_base = progressmsg;
        progress2 = 0;
        string tableName2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_RalvoBex_LEAs", yearXXYY);
        int totalRecords = 0;
        List<RalvoBexSchool> AllSchools = new List<RalvoBexSchool>();

        progressmsg = progressmsg_base + " - Fetching Schools: ";
        // QuerySchools does all the paging itself and writes its own rows to dt_detail; this
        // method only receives the finished list.
        AllSchools = QuerySchools(clientConfigV7, ref dt_detail);

        // As with LEAs, one or no schools leaves the existing schools table in place.
        if (AllSchools.Count > 1)
        {
            progressmsg = progressmsg + " - Preparing Database Table.";
            DataAccess_thread_safe.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tableName1 + ";", myConnection);
            // SchoolID is the primary key; LEA_ID is a plain column that holds 0 for schools
            // without an LEA reference.
            DataAccess_thread_safe.RunNonQueryTransaction("CREATE TABLE " + tableName1 + " ( `NameOfInstitution` varchar(100) NOT NULL, `SchoolID` bigint(20) NOT NULL DEFAULT 0, `LEA_ID` bigint(20) NOT NULL DEFAULT 0, `BuildingNumber` varchar(50) NOT NULL, `Website` varchar(200) DEFAULT NULL, `MailingAddress_Street` varchar(50) DEFAULT NULL, `MailingAddress_City` varchar(50) DEFAULT NULL, `MailingAddress_State` varchar(2) DEFAULT NULL, `MailingAddress_ZipCode` varchar(10) DEFAULT NULL, `PhysicalAddress_Street` varchar(50) DEFAULT NULL, `PhysicalAddress_City` varchar(50) DEFAULT NULL, `PhysicalAddress_State` varchar(2) DEFAULT NULL, `PhysicalAddress_ZipCode` varchar(10) DEFAULT NULL,  PRIMARY KEY (`SchoolID`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;", myConnection);
            // A placeholder with SchoolID 0 and LEA_ID 0 is inserted before any real school.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tableName1 + " VALUES ('Not Specified', 0,0,0,null,null,null,null,null,null,null,null,null);", myConnection);

            int schoolCounter = -1;
            // Same year parsing and descriptor choice as in UpdateAllLocalEducationAgencies: 2026
            // and later use the newer prefix with "Physical" and "Mailing".
            short APIyear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            string default_uri_2026 = "uri://dpi.wi.gov/";
            string v7_and_above_uri_2026 = (APIyear >= 2026) ? "uri://ralvobex.org/" : default_uri_2026;
            string PhysicalType = (APIyear < 2026) ? "P" : "Physical";
            string MailingType = (APIyear < 2026) ? "M" : "Mailing";
            foreach (RalvoBexSchool school in AllSchools)
            {
                // Same floored percentage as the LEA loop, counted after the current school.
                schoolCounter++; progress2 = (int)Math.Floor((Convert.ToDouble(schoolCounter + 1) / (Convert.ToDouble(AllSchools.Count))) * 100);

                List<RalvoBexEducationOrganizationIdentificationCode> idcodes = school.IdentificationCodes;
                string BuildingNumber = "0";
                // BuildingNumber holds a ready SQL value: the unquoted text 0 by default, or the
                // first identification code cleaned and quoted. The INSERT below therefore adds no
                // quotes around it.
                if (idcodes.Count > 0) { BuildingNumber = "'" + Common_thread_safe.StringCleaner(idcodes[0].IdentificationCode) + "'"; }
                string NameOfInstitution = school.NameOfInstitution;
                // The name is cleaned once here, so the INSERT uses it as is, while ERROR_STU
                // shows the raw name from the API.
                NameOfInstitution = Common_thread_safe.StringCleaner(NameOfInstitution);
                string LocalEducationAgencyIdentity = "0";
                // The LEA ID goes into the INSERT as a number, or 0 when the school has no LEA
                // reference.
                if (school.LocalEducationAgencyReference != null) { LocalEducationAgencyIdentity = "" + school.LocalEducationAgencyReference.LocalEducationAgencyId; }
                string Website = "null";
                if (!String.IsNullOrEmpty(school.WebSite))
                {
                    Website = "'" + Common_thread_safe.StringCleaner(school.WebSite) + "'";
                }
                string MailingAddress_Street = "";
                string MailingAddress_City = "";
                string MailingAddress_State = "";
                string MailingAddress_ZipCode = "";
                string PhysicalAddress_Street = "";
                string PhysicalAddress_City = "";
                string PhysicalAddress_State = "";
                string PhysicalAddress_ZipCode = "";

                // Same address rule as for LEAs: exact descriptor match, other types ignored, and
                // the last match of each type wins.
                foreach (RalvoBexEducationOrganizationAddress document in school.Addresses)
                {
                    if (document.AddressTypeDescriptor == v7_and_above_uri_2026 + "AddressTypeDescriptor#"+PhysicalType)
                    {
                        PhysicalAddress_Street = document.StreetNumberName;
                        PhysicalAddress_City = document.City;
                        // Takes the last two characters of the state descriptor when it is longer
                        // than two; otherwise the state stays empty.
                        if (document.StateAbbreviationDescriptor.Length > 2) { PhysicalAddress_State = document.StateAbbreviationDescriptor.Substring(document.StateAbbreviationDescriptor.Length - 2, 2); }
                        PhysicalAddress_ZipCode = document.PostalCode;
                    }
                    else if (document.AddressTypeDescriptor == v7_and_above_uri_2026 + "AddressTypeDescriptor#"+MailingType)
                    {
                        MailingAddress_Street = document.StreetNumberName;
                        MailingAddress_City = document.City;
                        if (document.StateAbbreviationDescriptor.Length > 2) { MailingAddress_State = document.StateAbbreviationDescriptor.Substring(document.StateAbbreviationDescriptor.Length - 2, 2); }
                        MailingAddress_ZipCode = document.PostalCode;
                    }
                }
                DataRow drnew1 = dt_detail.NewRow();
                drnew1["ERROR_STU"]    = "School: " + school.NameOfInstitution;
                drnew1["ERROR"]        = "School ID:" + school.SchoolId + " LEA ID:" + LocalEducationAgencyIdentity + "  BldgNum:" + BuildingNumber + "  School Name: " + NameOfInstitution;
                drnew1["ERROR_CODE"]   = "003";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(drnew1, Reporting.RalvoBexResourceTypes.Schools, "None", ref dt_detail);

                // Unlike the LEA loop, every school is inserted, including one with an empty name.
                DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + tableName1 + " VALUES ('" + NameOfInstitution + "', " + school.SchoolId + ", " + LocalEducationAgencyIdentity + ", " + BuildingNumber + ", " + Website + ", '" + Common_thread_safe.StringCleaner(MailingAddress_Street) + "', '" + Common_thread_safe.StringCleaner(MailingAddress_City) + "', '" + Common_thread_safe.StringCleaner(MailingAddress_State) + "', '" + Common_thread_safe.StringCleaner(MailingAddress_ZipCode) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_Street) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_City) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_State) + "', '" + Common_thread_safe.StringCleaner(PhysicalAddress_ZipCode) + "');", myConnection);
            }//For Each school In AllSchools

            // The API time, retry and status-code fields are empty because QuerySchools returns
            // only the school list.
            Reporting.addSummaryLineToDetail("Total Schools Found :" + AllSchools.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.Schools, "001", true, "", "", "", stopwatch.ElapsedMilliseconds.ToString());
            ralvobex_zenretix.UpdateTimeStamp(APIyear, "lbl_RalvoBex_update_all_schools_timestamp", myConnection); 
        }
        else //Nothing was found by Schools API
        {
            Reporting.addSummaryLineToDetail("Schools list size retrieved (" + AllSchools.Count + ") does not match header indicated size :" + totalRecords.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Schools, "0", true, "", "", "", stopwatch.ElapsedMilliseconds.ToString());
        }
    } //Update All Schools



    /// <summary>
    /// Imports migrant education program associations from the API into ProgramHistory for the
    /// year, for students that match exactly one local record by state ID. When DoDeletes is true,
    /// it first clears that year's rows for the program code of the first match.
    /// </summary>
    public static void UpdateAllStudentMigrantEducationProgramAssociationsFromWiseDataApi(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, bool DoDeletes, ref DataTable dt_detail)
    {
        string tableName1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // ProgramHistory and StuContactRefOther are not per-year tables; rows in ProgramHistory
        // are told apart by YearAsOfFall.
        string tableName2 = "ProgramHistory";
        string tableName3 = "StuContactRefOther";
        short APIyear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // Loads only students flagged for state reporting that have a StuContactRefOther row, so a
        // student without one can never be matched.
        DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.DbBuildingNumber , s.BuildingNumber , s.LastName , s.FirstName , s.Grade , scro.StateId FROM " + tableName1 + " s  JOIN " + tableName3 + " scro ON s.StuRefNum = scro.StuRefNum  WHERE IsIncludeInStateReporting = 1  ORDER BY s.LastName, S.FirstName;", myConnection);//Migrant Reporting table requires the StateID field
        short RecordsInserted = 0;
        if (dt1.Rows.Count > 0)
        {
            // A LeaId of 0 skips the whole import, so nothing is deleted or inserted and no
            // summary row is written.
            Int32 LeaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            // This descriptor table converts a continuation-of-services code into its description
            // further down.
            DataTable dt5 = ralvobex_zenretix.LoadDescriptorsIntoDataTable(yearXXYY, myConnection, "ContinuationOfServicesReasonDescriptors");
            if (LeaId != 0)
            {
                // The two null arguments are passed straight to
                // QueryStudentMigrantEducationProgramAssociations; each returned association is
                // handled on its own.
                foreach (var studentmigrant in QueryStudentMigrantEducationProgramAssociations(clientConfigV7, ref dt_detail, null, null))
                {
                    var StateId = studentmigrant.StudentReference.StudentUniqueId;
                    // DataTable.Select expressions need single quotes doubled, so O'Neil becomes
                    // 'O''Neil'; a null ID becomes an empty string and matches no student unless a
                    // StateId is empty.
                    var filter = "StateId='" + (StateId ?? "").Replace("'", "''") + "'";
                    DataRow[] selectedrows = dt1.Select(filter);
                    // Exactly one match imports the association. More than one is reported and
                    // skipped, and no match is skipped without a report row.
                    if (selectedrows.Length == 1)
                    {
                        string LastName = selectedrows[0]["LastName"].ToString();
                        string FirstName = selectedrows[0]["FirstName"].ToString();
                        string StuRefNum = selectedrows[0]["StuRefNum"].ToString();
                        var Id = studentmigrant.Id;
                        // Convert.ToDateTime on a null object returns DateTime.MinValue. Its text
                        // under a US-style culture is the "1/1/0001 12:00:00 AM" checked next, so
                        // a missing date is written as SQL null instead of a quoted date.
                        DateTime BeginDate = System.Convert.ToDateTime(studentmigrant.BeginDate);
                        string BeginDateAsString = BeginDate.ToString();
                        if (BeginDateAsString != "" && BeginDateAsString != "1/1/0001 12:00:00 AM") { BeginDateAsString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(BeginDateAsString) + "'"; }
                        else { BeginDateAsString = "null"; }
                        RalvoBexProgramReference ProgramReference = studentmigrant.ProgramReference;
                        var ProgramTypeDescriptor = ProgramReference.ProgramTypeDescriptor;
                        string ProgramName = ProgramReference.ProgramName;

                        // RecordsInserted is still 0 only before the first insert, so the delete
                        // runs at most once. It uses the program name of the first matched
                        // association, and nothing is deleted when no student matches.
                        if ((RecordsInserted == 0) & (DoDeletes == true))
                        {
                            DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + tableName2 + " WHERE YearAsOfFall=" + APIyear + " AND ProgramCode = '" + Common_thread_safe.StringCleaner(ProgramName.ToUpper()) + "';", myConnection);
                        }

                        string ContinuationOfServicesReasonDescriptor = "";
                        if (!String.IsNullOrEmpty(studentmigrant.ContinuationOfServicesReasonDescriptor))
                        {
                            string ContinuationOfServicesReasonDescriptor_value = "";
                            ContinuationOfServicesReasonDescriptor_value = studentmigrant.ContinuationOfServicesReasonDescriptor;
                            if (!String.IsNullOrEmpty(ContinuationOfServicesReasonDescriptor_value.Trim()))
                            {
                                // Keeps the text after the first '#', so "prefix#Code" becomes
                                // "Code"; with no '#', IndexOf returns -1 and the whole value is
                                // kept.
                                ContinuationOfServicesReasonDescriptor_value = ContinuationOfServicesReasonDescriptor_value.Substring(ContinuationOfServicesReasonDescriptor_value.IndexOf("#") + 1);
                                foreach (DataRow dr in dt5.Rows)
                                {
                                    // The code is compared without regard to case. If several rows
                                    // match, the last one wins; if none matches, the description
                                    // stays empty.
                                    if (dr["CodeValue"].ToString().ToUpper() == ContinuationOfServicesReasonDescriptor_value.ToUpper())
                                    {
                                        // The stored text is the code in parentheses followed by
                                        // its description, cleaned as a whole.
                                        ContinuationOfServicesReasonDescriptor = Common_thread_safe.StringCleaner("(" + ContinuationOfServicesReasonDescriptor_value + ") " + dr["Description"].ToString());
                                    }
                                }
                            }
                        }
                        System.DateTime EligibilityExpirationDate = System.Convert.ToDateTime(studentmigrant.EligibilityExpirationDate);
                        string EligibilityExpirationDateAsString = EligibilityExpirationDate.ToString();
                        if (EligibilityExpirationDateAsString != "" && EligibilityExpirationDateAsString != "1/1/0001 12:00:00 AM") { EligibilityExpirationDateAsString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(EligibilityExpirationDateAsString) + "'"; }
                        else { EligibilityExpirationDateAsString = "null"; }
                        System.DateTime EndDate = System.Convert.ToDateTime(studentmigrant.EndDate);
                        string EndDateAsString = EndDate.ToString();
                        if (EndDateAsString != "" && EndDateAsString != "1/1/0001 12:00:00 AM") { EndDateAsString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(EndDateAsString) + "'"; }
                        else { EndDateAsString = "null"; }
                        System.DateTime LastQualifyingMove = System.Convert.ToDateTime(studentmigrant.LastQualifyingMove);
                        string LastQualifyingMoveAsString = LastQualifyingMove.ToString();
                        if (LastQualifyingMoveAsString != "" && LastQualifyingMoveAsString != "1/1/0001 12:00:00 AM") { LastQualifyingMoveAsString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(LastQualifyingMoveAsString) + "'"; }
                        else { LastQualifyingMoveAsString = "null"; }
                        // Convert.ToBoolean on null gives false, so a missing flag is stored as
                        // false.
                        bool PriorityForServices = System.Convert.ToBoolean(studentmigrant.PriorityForServices);
                        System.DateTime QualifyingArrivalDate = System.Convert.ToDateTime(studentmigrant.QualifyingArrivalDate);
                        string QualifyingArrivalDateAsString = QualifyingArrivalDate.ToString();
                        if (QualifyingArrivalDateAsString != "" && QualifyingArrivalDateAsString != "1/1/0001 12:00:00 AM") { QualifyingArrivalDateAsString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(QualifyingArrivalDateAsString) + "'"; }
                        else { QualifyingArrivalDateAsString = "null"; }

                        // Counts each attempted insert. INSERT IGNORE may skip a row without
                        // lowering this count, and the count also stops the delete above from
                        // running again.
                        RecordsInserted++;
                        DataRow drnew1 = dt_detail.NewRow();
                        drnew1["ERROR_STU"] = "Student: " + LastName + ", " + FirstName;
                        drnew1["ERROR"] = "Insert Migrant Education History Record with Begin Date: " + BeginDate.ToShortDateString();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(drnew1, Reporting.RalvoBexResourceTypes.StudentMigrantEducationProgramAssociationsProfile, "", ref dt_detail);
                        // StuRefNum goes in unquoted and every date is either a quoted MySQL date
                        // or the null keyword; UpdateDate takes the server time from NOW().
                        DataAccess_thread_safe.RunNonQueryTransaction(" INSERT IGNORE INTO " + tableName2 + " (StuRefNum,  YearAsOfFall,  ProgramCode, BeginDate,  EndDate,  ContinuationOfServicesReasonDescription,  EligibilityExpirationDate,  PriorityForServices,  QualifyingArrivalDate,  LastQualifyingMove,  UpdateDate)  VALUES(" + StuRefNum + ", " + APIyear + ", '" + Common_thread_safe.StringCleaner(ProgramName.ToUpper()) + "', " + BeginDateAsString + ", " + EndDateAsString + ", '" + ContinuationOfServicesReasonDescriptor + "', " + EligibilityExpirationDateAsString + ", " + PriorityForServices + ", " + QualifyingArrivalDateAsString + ", " + LastQualifyingMoveAsString + ", NOW()); ", myConnection);
                    }
                    else if (selectedrows.Length > 1)
                    {
                        DataRow drnew1 = dt_detail.NewRow();
                        // Reports the duplicated state ID, labeled with
                        // stateIdentificationSystemBrandname.
                        drnew1["ERROR_STU"] = stateIdentificationSystemBrandname + ": " + StateId;
                        drnew1["ERROR"] = "More than 1 student with same " + stateIdentificationSystemBrandname + " (no data imported)";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(drnew1, Reporting.RalvoBexResourceTypes.StudentMigrantEducationProgramAssociationsProfile, "", ref dt_detail);
                    }
                }//end for each
            }//If LeaId <> 0 Then
        } //If dt1.Rows.Count > 0 The
        // The summary row appears only when at least one association was imported.
        if (RecordsInserted > 0)
        {
            DataRow drnew1 = dt_detail.NewRow();
            drnew1["ERROR"] = "Number of Student Migrant Education program history records imported: " + RecordsInserted;
            drnew1["ERROR_CODE"] = "001";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(drnew1, Reporting.RalvoBexResourceTypes.StudentMigrantEducationProgramAssociationsProfile, "", ref dt_detail);
        }
    }
}
