/*
 * Refreshes three MySQL lookup tables for one school year, given as a four-digit yearXXYY string
 * such as "2324", from the RalvoBex MN API: state courses, language descriptors and local
 * education agencies. The course and language methods page through their API resource, moving the
 * offset forward by apiLimit until a page comes back empty; the LEA method gets its whole list
 * from QuerylocalEducationAgencies. Course rows for the year are deleted and reloaded. LEA rows
 * are replaced in one batch of commands. Language rows are merged instead: new codes are inserted,
 * changed names are updated, and vanished codes are retired by setting an end year. Every method
 * reports its per-record outcomes and a closing summary by adding rows to the caller's dt_detail
 * table through IxteZa.Reporting.
 */
using System.Configuration;
using System;
using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using GalmeNia;
using ZENRETIXDropDowns_thread_safe;
using ZENRETIXWebServices_thread_safe;
using SolviVex;
using ZENRETIXRalvoBexDataExtensions;
using ZENRETIXEmailer_thread_safe;
using PrinoTec;
using IxteZa;
using ZENRETIXRalvoBexOperations;
using ZENRETIXList_thread_safe;
using ZENRETIXMenus_thread_safe;
using ZENRETIXUsers_thread_safe;
using ZENRETIXCrypto_thread_safe;
using System.Web.UI;
using Ionic.Zip;
using KF.Ftp;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;

//RalvoBex Tools
using System.Data.Common;
using RalvoBex.Ods.Sdk.Models;
using RalvoBex.Ods.Sdk.Api.Clients;
using RalvoBex.Ods.Sdk.Models.Resources;
using RalvoBex.Ods.Sdk.Models.Resources.Course;
using RestSharp;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mnprofile;
using PushSharp;
using Apns = PushSharp.Apple;
using Apps = PushSharp.Google;
using PushSharp.Common;
using PushSharp.Google;
using Newtonsoft.Json;
using Microsoft.IdentityModel.JsonWebTokens;
using ModelsV7 = RalvoBex.MN.Sdk.Models.Descriptors;
using ModelsV7Res = RalvoBex.MN.Sdk.Models.Resources;

public partial class ralvobex_mn_2324_aligned : ZENRETIX.ralvobex_zenretix
{
    /// <summary>
    /// Reloads static_RalvobexCourses_MN for one spring year from the SEA-defined course list. On a
    /// successful first page it deletes that year's rows, inserts four fixed placeholder courses,
    /// then inserts one row per distinct numeric state course code. Every accepted course also adds
    /// a report row to dt_detail, and the method ends with a total row and a summary line.
    /// </summary>
    public static void UpdateAllCourses(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        CoursesApi api = new CoursesApi(clientConfigV7);
        string tableName = "static_RalvobexCourses_MN";
        int yrStart = 0;
        // Uses the last two digits of yearXXYY, so "2324" gives 2024. That value selects the rows
        // to delete and is stamped on every inserted row.
        short intYearAsOfSpring = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short countCourses = 0;
        // Requests the first page at offset 0 with apiLimit items, filtered to courses whose
        // CourseDefinedBy descriptor is the SEA one.
        ApiResponse<List<ModelsV7Res.RalvoBexCourse>> response = api.GetCoursesWithHttpInfo(yrStart, apiLimit, null, null, false, null, null, "uri://education.mn.gov/CourseDefinedByDescriptor#SEA");
        int statusCode = response.StatusCode;

        // Process Events
        if (!PrinoTec.RalvoBexEvents.IsHttpError(statusCode.ToString()))
        {
            // The delete and the reseed run only when the first page's status is not an HTTP
            // error, so a failed first call leaves the year's existing rows in place.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + tableName + " WHERE YearAsOfSpring = " + intYearAsOfSpring + ";", myConnection);
            // The seed rows carry codes '0', '01', '02' and '03' and are written before any API
            // course. Later API courses with the same codes are still inserted, because
            // dtUniqueCourses only tracks codes seen in this run.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(
               @"INSERT INTO " + tableName +
               @"(Code,Title,Description,Subject,CareerCluster,IsAdvancedPlacement,IsInternationalBaccalaureate,IsBilingual,IsIndependentStudy,IsMultipleMark,IsProjectBasedLearning,IsProjectLeadTheWay,IsRigorousCourse,IsUnclassifiedCourse,Comment,YearAsOfSpring)  " +
               @"VALUES ('0','Not Specified','Not Specified','NS','NS',false,false,false,false,false,false,false,false,false,'No comment', " + intYearAsOfSpring + @"),  " +
               @"('01', 'Direct Admissions MN (DAM) - English - zenretix',  'This was added for users to be able to set courses to a generic English course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.',  'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', " + intYearAsOfSpring + @"),  " +
               @"('02', 'Direct Admissions MN (DAM) - Math - zenretix', 'This was added for users to be able to set courses to a generic Math course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.',  'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', " + intYearAsOfSpring + @"),  " +
               @"('03', 'Direct Admissions MN (DAM) - Science - zenretix',  'This was added for users to be able to set courses to a generic Science course for state course codes so they do not have to enter the actual state course codes for courses for Direct Admissions MN.',  'NS', 'NS', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', " + intYearAsOfSpring + @");", myConnection);
        }
        // In-memory set of course codes already inserted during this run. The API can return the
        // same state code more than once, and only the first occurrence is written.
        System.Data.DataTable dtUniqueCourses = new System.Data.DataTable();
        DataColumn column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CourseCode";
        dtUniqueCourses.Columns.Add(column);
        // Each pass handles the current page and then fetches the next one. The do/while means the
        // first page is processed even if it was empty.
        do
        {
            // Refreshed on every pass so that report rows show the status of the page being
            // processed.
            statusCode = response.StatusCode;

            foreach (ModelsV7Res.RalvoBexCourse course in response.Data)
            {
                string oid = "";
                // Trimmed here because the same trimmed code is used for the numeric filter, the
                // duplicate check and the insert.
                string stateCourseCode = course.CourseCode.Trim();

                // Remove courses that are not number- i.e. if there is a -IS- or -LL-  exclude those from sending to the zenretix.
                if (ralvobex_zenretix.IsInteger(stateCourseCode) != 0)
                    {
                    string careerCluster = "";
                    if (course.Ext.MN.CareerClusterDescriptor != null)
                    {
                        careerCluster = course.Ext.MN.CareerClusterDescriptor.ToString();
                    }
                    //Reset to the end portion of the string.
                    if (careerCluster.Length > 47)
                    {
                        // Keeps only the characters from index 47 onward. Strings of 47 characters
                        // or fewer are left whole.
                        careerCluster = careerCluster.Substring(47, careerCluster.Length - 47);
                    }
                    // Builds the Comment column: a fixed prefix followed by each recognised
                    // characteristic code and a ", " separator.
                    oid = "characteristics: ";
                    Boolean isIB = false;
                    Boolean isAP = false;
                    Boolean hasBilingualSeal = false;
                    Boolean hasIndependentStudySeal = false;
                    Boolean hasMultipleMarkSeal = false;
                    Boolean hasPBLSeal = false;
                    Boolean hasProjectLeadTheWay = false;
                    Boolean hasRigorousCourseSeal = false;
                    Boolean hasUnclassifiedCourseSeal = false;
                    // A course may list several level characteristics. Each one that is recognised
                    // sets its own flag, so several flags can be true at once.
                    foreach (ModelsV7Res.RalvoBexCourseLevelCharacteristic courseLevelDescriptor in course.LevelCharacteristics)
                    {
                        string mnValue = courseLevelDescriptor.CourseLevelCharacteristicDescriptor;
                        //Reset to the end portion of the string.
                        if (mnValue.Length > 59)
                        {
                            // Keeps the text from index 59 onward, so a full descriptor value is
                            // reduced to its short code before the switch compares it.
                            mnValue = mnValue.Substring(59, mnValue.Length - 59);
                        }
                        switch (mnValue)
                        {
                            // These four codes are recognised but set no flag and are not added to
                            // the comment.
                            case "ABE":
                            case "EOC":
                            case "FPI":
                            case "SPI":
                                break;
                            case "AP":
                                isAP = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "BI":
                                hasBilingualSeal = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "IB":
                            // Both the short code and the spelled-out name set the IB flag.
                            // Whichever form was received is what appears in the comment.
                            case "International Baccalaureate":
                                isIB = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "IS":
                                hasIndependentStudySeal = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "MM":
                                hasMultipleMarkSeal = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "PBL":
                                hasPBLSeal = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "PLW":
                                hasProjectLeadTheWay = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "RC":
                                hasRigorousCourseSeal = true;
                                oid = oid + mnValue + ", ";
                                break;
                            case "UC":
                                hasUnclassifiedCourseSeal = true;
                                oid = oid + mnValue + ", ";
                                break;
                            default:
                                break;
                        }
                    }
                    //The string end is: , and there is a space left at the end of the last characteristics.  clear that off.
                    if (oid.EndsWith(", "))
                    {
                        // For example, AP and RC produce "characteristics: AP, RC, ", which this
                        // trims to "characteristics: AP, RC".
                        oid = oid.Substring(0, oid.Length - 2);
                    }
                    else if (oid == "characteristics: ")
                    {
                        // With no recognised characteristic only the prefix remains, so the
                        // comment is stored as empty.
                        oid = "";
                    }

                    string vCourseTitle = course.CourseTitle;
                    // The title is cleaned before it is stored, but the report rows below use the
                    // raw course.CourseTitle.
                    vCourseTitle = GalmeNia.Common_thread_safe.StringCleaner(vCourseTitle);

                    string vCourseDescription = course.CourseDescription;
                    // The description is cleaned only when it is present. A null description is
                    // later stored as an empty string.
                    if (vCourseDescription != null)
                    {
                        vCourseDescription = GalmeNia.Common_thread_safe.StringCleaner(vCourseDescription);
                    }

                    int vEducationOrganizationId = Convert.ToInt32(course.EducationOrganizationReference.EducationOrganizationId);
                    // Every course that passes the numeric filter is counted and reported,
                    // including duplicates that are not inserted, so the total can exceed the
                    // number of rows written.
                    countCourses += 1;

                    // Add Data TextBox on statusStudents.aspx page
                    System.Data.DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Course: " + course.CourseTitle;
                    dr["ERROR"] = "State Course Code:" + course.CourseCode.ToString() + " Ed Org:" + vEducationOrganizationId.ToString();
                    // A successful page is reported with the code "003". If the page status is an
                    // HTTP error, that status number is reported instead.
                    dr["ERROR_CODE"] = (PrinoTec.RalvoBexEvents.IsHttpError(statusCode.ToString()) ? statusCode.ToString() : "003");
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Course, "Get", ref dt_detail, "UpdateAllCourses");

                    // The filter expression quotes the code as a string, matching the String type
                    // of the CourseCode column.
                    string SQL = "CourseCode = '" + stateCourseCode + "'";
                    if (dtUniqueCourses.Select(SQL).Length == 0)
                    {
                        DataRow row = dtUniqueCourses.NewRow();
                        row["CourseCode"] = stateCourseCode;
                        dtUniqueCourses.Rows.Add(row);

                        try
                        {
                            // Only the code, title, description, flags, comment and year are
                            // parameterised. Subject and CareerCluster are always written as 'NS'.
                            MySqlCommand insertCourse = new MySqlCommand(" INSERT INTO " + tableName +
                                    " (Code,Title,Description,Subject,CareerCluster,IsAdvancedPlacement,IsInternationalBaccalaureate,IsBilingual,IsIndependentStudy,IsMultipleMark,IsProjectBasedLearning,IsProjectLeadTheWay,IsRigorousCourse,IsUnclassifiedCourse,Comment,YearAsOfSpring)  VALUES " +
                                    "( @code , @title , @description , 'NS' , " +
                                    "'NS' , @isAP , @isIB , @isBilingual , @isIndependentStudy , @isMultipleMark , @isPBL , @isPLW , @isRigorous , @isUnclassified , " +
                                    "@comment, @yearAsOfSpring);");
                            insertCourse.Parameters.AddWithValue("@code", stateCourseCode);
                            insertCourse.Parameters.AddWithValue("@title", vCourseTitle ?? "");
                            insertCourse.Parameters.AddWithValue("@description", vCourseDescription ?? "");
                            insertCourse.Parameters.AddWithValue("@isAP", isAP);
                            insertCourse.Parameters.AddWithValue("@isIB", isIB);
                            insertCourse.Parameters.AddWithValue("@isBilingual", hasBilingualSeal);
                            insertCourse.Parameters.AddWithValue("@isIndependentStudy", hasIndependentStudySeal);
                            insertCourse.Parameters.AddWithValue("@isMultipleMark", hasMultipleMarkSeal);
                            insertCourse.Parameters.AddWithValue("@isPBL", hasPBLSeal);
                            insertCourse.Parameters.AddWithValue("@isPLW", hasProjectLeadTheWay);
                            insertCourse.Parameters.AddWithValue("@isRigorous", hasRigorousCourseSeal);
                            insertCourse.Parameters.AddWithValue("@isUnclassified", hasUnclassifiedCourseSeal);
                            insertCourse.Parameters.AddWithValue("@comment", oid);
                            insertCourse.Parameters.AddWithValue("@yearAsOfSpring", intYearAsOfSpring);
                            System.Data.DataTable dtInsertCourse = new System.Data.DataTable();
                            // Each course is sent as its own one-command batch, so one failing
                            // insert does not affect rows written earlier.
                            SolviVex.DataAccess_thread_safe.SendMySQLCommands(new List<MySqlCommand> { insertCourse }, myConnection, ref dtInsertCourse);
                        }
                        catch (ApiException e)
                        {
                            // The API error's code and message go into a separate "Error on
                            // Course" report row. If the page status is itself an HTTP error, that
                            // status is reported instead of the error code.
                            int errorCode = e.ErrorCode;
                            string responseString = e.Message;
                            // Add Data TextBox on statusStudents.aspx page
                            System.Data.DataRow nr = dt_detail.NewRow();
                            nr["ERROR_STU"] = "Error on Course: " + course.CourseTitle + "  " + responseString;
                            nr["ERROR"] = "Update Courses: State Course Code:" + course.CourseCode.ToString() + " Ed Org:" + vEducationOrganizationId.ToString() +
                                              " Description:" + vCourseDescription;
                            nr["ERROR_CODE"] = (PrinoTec.RalvoBexEvents.IsHttpError(statusCode.ToString()) ? statusCode.ToString() : errorCode.ToString());
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(nr, IxteZa.Reporting.RalvoBexResourceTypes.Course, "Get", ref dt_detail, "UpdateAllCourses");
                        }

                    }
                }
            }
            // Moves the offset forward by one page. For example, with a page size of 100 the
            // offsets are 0, 100, 200, and the loop stops at the first empty page.
            yrStart = yrStart + apiLimit;
            response = api.GetCoursesWithHttpInfo(yrStart, apiLimit, null, null, false, null, null, "uri://education.mn.gov/CourseDefinedByDescriptor#SEA");
        } while (response.Data.Count > 0);

        // Add Data TextBox on statusStudents.aspx page
        System.Data.DataRow ir = dt_detail.NewRow();
        // Reports the running count, which includes duplicate codes, under the code "001".
        ir["ERROR"] = "Total Courses Received from RalvoBex ODS:" + countCourses.ToString();
        ir["ERROR_CODE"] = "001";
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(ir, IxteZa.Reporting.RalvoBexResourceTypes.Course, "Get", ref dt_detail, "UpdateAllCourses");

        // Add Data at Top
        IxteZa.Reporting.addSummaryLineToDetail("Total Courses:" + countCourses.ToString(), ref dt_detail, "001", true);
    }

    /// <summary>
    /// Merges the API language descriptors into static_languages_mn. It collects every page into
    /// dtNewValues, sorts them by Description, inserts codes not yet in the table, and updates
    /// names that differ after cleaning. Existing rows whose code no longer appears are retired.
    /// Each change gets a report row, followed by one summary with the counts.
    /// </summary>
    public static void UpdateAllLanguageCodes(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string tableName = "static_languages_mn";
        DataTable dtLanguages = new DataTable();
        // Snapshot of the current table, taken before any change. All of the matching and retiring
        // below compare against this snapshot, not against the table as it is being changed.
        dtLanguages = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tableName + " ORDER BY LanguageNameMN;", myConnection);
        // Staging table that mirrors the descriptor fields. Only CodeValue and Description are
        // read later.
        DataTable dtNewValues = new DataTable();
        DataRow dr;
        var Id = new DataColumn();
        Id.DataType = System.Type.GetType("System.String");
        Id.ColumnName = "Id";
        dtNewValues.Columns.Add(Id);
        var LanguageDescriptorId = new DataColumn();
        LanguageDescriptorId.DataType = System.Type.GetType("System.Int32");
        LanguageDescriptorId.ColumnName = "LanguageDescriptorId";
        dtNewValues.Columns.Add(LanguageDescriptorId);
        var CodeValue = new DataColumn();
        CodeValue.DataType = System.Type.GetType("System.String");
        CodeValue.ColumnName = "CodeValue";
        dtNewValues.Columns.Add(CodeValue);
        var Description = new DataColumn();
        Description.DataType = System.Type.GetType("System.String");
        Description.ColumnName = "Description";
        dtNewValues.Columns.Add(Description);
        var EffectiveBeginDate = new DataColumn();
        EffectiveBeginDate.DataType = System.Type.GetType("System.DateTime");
        EffectiveBeginDate.ColumnName = "EffectiveBeginDate";
        dtNewValues.Columns.Add(EffectiveBeginDate);
        var EffectiveEndDate = new DataColumn();
        EffectiveEndDate.DataType = System.Type.GetType("System.DateTime");
        EffectiveEndDate.ColumnName = "EffectiveEndDate";
        dtNewValues.Columns.Add(EffectiveEndDate);
        var Namespace = new DataColumn();
        Namespace.DataType = System.Type.GetType("System.String");
        Namespace.ColumnName = "Namespace";
        dtNewValues.Columns.Add(Namespace);
        var PriorDescriptorId = new DataColumn();
        PriorDescriptorId.DataType = System.Type.GetType("System.Int32");
        PriorDescriptorId.ColumnName = "PriorDescriptorId";
        dtNewValues.Columns.Add(PriorDescriptorId);
        var ShortDescription = new DataColumn();
        ShortDescription.DataType = System.Type.GetType("System.String");
        ShortDescription.ColumnName = "ShortDescription";
        dtNewValues.Columns.Add(ShortDescription);

        RalvoBex.MN.Sdk.Apis.Descriptors.LanguageDescriptorsApi apiInstance = new RalvoBex.MN.Sdk.Apis.Descriptors.LanguageDescriptorsApi(clientConfigV7);
        // For "2324" these give "2023" and "2024", and oneYearPriorTo is 2022. The first value is
        // written as the start year of new rows, and oneYearPriorTo is the end year given to
        // retired rows.
        string acadYearFromStringSpring = "20" + yearXXYY.Substring(0, 2);
        string acadYearFromStringFall = "20" + yearXXYY.Substring(2, 2);
        string oneYearPriorTo = (Convert.ToInt32(acadYearFromStringSpring) - 1).ToString();
        var intStart = 0;
        short fetchCount = 0;
        int StatusCode = 0;
        var Message = "";
        // Starts as an empty list, so if the first request fails the loop below still runs and
        // simply moves on to the next offset.
        dynamic elements = new List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexLanguageDescriptor>();
        try
        {
            // Fetches the first page at offset 0. A failed call adds an error row and leaves
            // elements unchanged.
            ApiResponse<List<ModelsV7.RalvoBexLanguageDescriptor>> response = apiInstance.GetLanguageDescriptorsWithHttpInfo(intStart, apiLimit, null, null, false);
            StatusCode = response.StatusCode;
            elements = response.Data;
        }
        catch (ApiException e)
        {
            StatusCode = e.ErrorCode;
            Message = e.Message;
            // Add Data TextBox on statusStudents.aspx page
            System.Data.DataRow nr = dt_detail.NewRow();
            nr["ERROR_STU"] = "Update Language Descriptors Error";
            nr["ERROR"] = StatusCode.ToString() + " Update Language Descriptors Error: " + Message;
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(nr, IxteZa.Reporting.RalvoBexDescriptors.RalvoBexLanguageDescriptor, "Get", ref dt_detail, "UpdateAllLanguageCodes");
        }
        // Each pass copies the current page into dtNewValues and then requests the next page. The
        // loop ends when a page comes back empty.
        do
        {

            if (elements.Count > 0)
            {
                foreach (ModelsV7.RalvoBexLanguageDescriptor element in elements)
                {
                    dr = dtNewValues.NewRow();
                    dr["Id"] = element.Id;
                    dr["LanguageDescriptorId"] = Convert.ToInt32(element.LanguageDescriptorId);
                    dr["CodeValue"] = element.CodeValue;
                    dr["Description"] = element.Description;
                    dr["EffectiveBeginDate"] = Convert.ToDateTime(element.EffectiveBeginDate);
                    dr["EffectiveEndDate"] = Convert.ToDateTime(element.EffectiveEndDate);
                    dr["Namespace"] = element.Namespace;
                    dr["PriorDescriptorId"] = Convert.ToInt32(element.PriorDescriptorId);
                    dr["ShortDescription"] = element.ShortDescription;
                    dtNewValues.Rows.Add(dr);
                    // Counts the fetched descriptors. The summary uses dtNewValues.Rows.Count
                    // instead.
                    fetchCount += 1;
                }
            }
            intStart = intStart + apiLimit;
            try
            {
                ApiResponse<List<ModelsV7.RalvoBexLanguageDescriptor>> response = apiInstance.GetLanguageDescriptorsWithHttpInfo(intStart, apiLimit, null, null, false);
                StatusCode = response.StatusCode;
                elements = response.Data;
            }
            catch (ApiException e)
            {
                StatusCode = e.ErrorCode;
                Message = e.Message;
                // Add Data TextBox on statusStudents.aspx page
                System.Data.DataRow nr = dt_detail.NewRow();
                nr["ERROR_STU"] = "Update Language Descriptors Error";
                nr["ERROR"] = StatusCode.ToString() + " Update Language Descriptors Error: " + Message;
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(nr, IxteZa.Reporting.RalvoBexDescriptors.RalvoBexLanguageDescriptor, "Get", ref dt_detail, "UpdateAllLanguageCodes");
            }
        } while (elements.Count > 0);

        // Sorting through a DataView and ToTable replaces dtNewValues with a sorted copy, so the
        // inserts and updates below happen in Description order.
        DataView dv = new DataView(dtNewValues);
        dv.Sort = "Description";
        dtNewValues = dv.ToTable();
        dtNewValues.AcceptChanges();

        short updatedCount = 0; short newCount = 0; short removedCount = 0;
        for (int i = 0; i < dtNewValues.Rows.Count; i++)
        {
            string cv = dtNewValues.Rows[i]["CodeValue"].ToString();
            string desc = dtNewValues.Rows[i]["Description"].ToString();
            // The code is placed in the filter without quotes. No match means a new language,
            // exactly one match means a possible rename, and more than one match is left
            // unchanged.
            DataRow[] rows = dtLanguages.Select("LanguageCodeMN = " + cv);
            if (rows.Length == 0)
            {
                desc = GalmeNia.Common_thread_safe.StringCleaner(desc);
                // The insert is positional, so it depends on the table's column order: code, name,
                // 0, the start year and a null end year.
                MySqlCommand insertLanguage = new MySqlCommand(" INSERT INTO " + tableName +
                    " VALUES (@code, @name, 0, " + acadYearFromStringSpring + ", null);");
                insertLanguage.Parameters.AddWithValue("@code", cv);
                insertLanguage.Parameters.AddWithValue("@name", desc ?? "");
                DataTable dtInsertLanguage = new DataTable();
                SolviVex.DataAccess_thread_safe.SendMySQLCommands(new List<MySqlCommand> { insertLanguage }, myConnection, ref dtInsertLanguage);
                // Add Data TextBox on statusStudents.aspx page
                System.Data.DataRow nr = dt_detail.NewRow();
                nr["ERROR_STU"] = "Inserted new Language: " + desc;
                nr["ERROR"] = StatusCode.ToString() + "Language Code:" + cv;
                nr["ERROR_CODE"] = (PrinoTec.RalvoBexEvents.IsHttpError(StatusCode.ToString()) ? StatusCode.ToString() : "003");
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(nr, IxteZa.Reporting.RalvoBexDescriptors.RalvoBexLanguageDescriptor, "Get", ref dt_detail, "UpdateAllLanguageCodes");
                newCount += 1;
            }
            else if (rows.Length == 1)
            {
                // Names are compared after cleaning both sides, so differences that StringCleaner
                // removes do not cause an update.
                if (GalmeNia.Common_thread_safe.StringCleaner(desc) != GalmeNia.Common_thread_safe.StringCleaner(rows[0]["LanguageNameMN"].ToString()))
                {
                    MySqlCommand updateLanguage = new MySqlCommand(" UPDATE " + tableName +
                        " SET LanguageNameMN = @name WHERE LanguageCodeMN = @code;");
                    // The stored name has commas replaced by spaces before it is cleaned, unlike
                    // the value that was compared and the text used in the report.
                    updateLanguage.Parameters.AddWithValue("@name", GalmeNia.Common_thread_safe.StringCleaner(desc.Replace(",", " ")) ?? "");
                    updateLanguage.Parameters.AddWithValue("@code", cv);
                    DataTable dtUpdateLanguage = new DataTable();
                    SolviVex.DataAccess_thread_safe.SendMySQLCommands(new List<MySqlCommand> { updateLanguage }, myConnection, ref dtUpdateLanguage);
                    // Add Data TextBox on statusStudents.aspx page
                    System.Data.DataRow nr = dt_detail.NewRow();
                    nr["ERROR_STU"] = "Updated Language Description: " + desc;
                    nr["ERROR"] = StatusCode.ToString() + "Language Code:" + cv;
                    nr["ERROR_CODE"] = (PrinoTec.RalvoBexEvents.IsHttpError(StatusCode.ToString()) ? StatusCode.ToString() : "003");
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(nr, IxteZa.Reporting.RalvoBexDescriptors.RalvoBexLanguageDescriptor, "Get", ref dt_detail, "UpdateAllLanguageCodes");
                    updatedCount += 1;
                }
            }
        }
        // Retiring runs only if at least one descriptor was fetched. Otherwise an empty or failed
        // download would mark every language as retired.
        if (dtNewValues.Rows.Count > 0)
        {
            for (int i = 0; i < dtLanguages.Rows.Count; i++)
            {
                string codeValue = dtLanguages.Rows[i]["LanguageCodeMN"].ToString();
                string languageName = dtLanguages.Rows[i]["LanguageNameMN"].ToString();
                string endYear = dtLanguages.Rows[i]["EndYearAsOfFall"].ToString();
                String SQL = "CodeValue = '" + codeValue + "'";
                // Only rows with an empty EndYearAsOfFall are retired, so a language already
                // retired keeps its original end year and is not counted again.
                if ((dtNewValues.Select(SQL).Length == 0) && (endYear == ""))
                {
                    // The retired row gets oneYearPriorTo as its end year, for example 2022 for
                    // "2324". The row is kept, not deleted.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(" UPDATE " + tableName +
                        " SET EndYearAsOfFall = " + oneYearPriorTo + " WHERE LanguageCodeMN = " + codeValue + ";", myConnection);
                    // Add Data TextBox on statusStudents.aspx page
                    System.Data.DataRow nr = dt_detail.NewRow();
                    nr["ERROR_STU"] = "Retired Language: " + languageName;
                    nr["ERROR"] = StatusCode.ToString() + "Language Code:" + codeValue;
                    nr["ERROR_CODE"] = (PrinoTec.RalvoBexEvents.IsHttpError(StatusCode.ToString()) ? StatusCode.ToString() : "003");
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(nr, IxteZa.Reporting.RalvoBexDescriptors.RalvoBexLanguageDescriptor, "Get", ref dt_detail, "UpdateAllLanguageCodes");
                    removedCount += 1;
                }
            }
        }
        // Total is the number of descriptors fetched. Updated, new and retired are the counts of
        // changes made in this run.
        IxteZa.Reporting.addSummaryLineToDetail("Total Language Descriptors:" + dtNewValues.Rows.Count.ToString() + "  Updated: " + updatedCount.ToString() + "  New: " + newCount.ToString()
            + "  Retired: " + removedCount.ToString(), ref dt_detail, "001", true);
    }

    /// <summary>
    /// Replaces the static_RalvoBex_LEAs rows for one year with the agencies returned by
    /// QuerylocalEducationAgencies. All deletes and inserts go to the database in one
    /// SendMySQLCommands call. progressmsg and progress2 are ref parameters that the caller can
    /// read as the method moves through its stages.
    /// </summary>
    public static void UpdateAllLocalEducationAgencies(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
        //Reset progress
        string tmp = progressmsg;
        // tmp keeps the caller's original message, so each stage message is tmp plus a suffix
        // rather than a growing chain.
        progress2 = 0;

        string tableName = "static_RalvoBex_LEAs";
        // For "2324", acadYearFromString is "2024" and is used as YearAsOfSpring in the delete and
        // in every insert. intYearAsOfSpring is 2023 and is used only for the timestamp.
        string acadYearFromString = "20" + yearXXYY.Substring(2, 2);
        Int16 intYearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        progressmsg = tmp + " - Querying LocalEducationAgencies API.";

        // Any API errors are reported into dt_detail inside QuerylocalEducationAgencies.
        var elements = QuerylocalEducationAgencies(clientConfigV7, ref dt_detail);

        // With an empty list nothing is deleted or written and the timestamp is not touched, so
        // the previous year's rows remain.
        if (elements.Count>0)
        {
            List<MySqlCommand> myCommands = new List<MySqlCommand>();

            progressmsg = progressmsg + " - Preparing Database Table.";
            // The delete and a 'Not Specified' placeholder row lead the batch, so the year is
            // cleared before the new agency rows are inserted.
            myCommands.Add(new MySqlCommand(@"DELETE FROM " + tableName + @" WHERE YearAsOfSpring=" + acadYearFromString + @";"));
            myCommands.Add(new MySqlCommand(@"INSERT INTO " + tableName + @" VALUES (" + acadYearFromString + ", 'Not Specified', 0,0,0);"));

            progressmsg = tmp + " - Generating LEA records to save to zenretix.";
            int i = -1;
            DataTable dtinpt = new DataTable();
            foreach (RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexLocalEducationAgency element in elements)
            {
                i = i + 1;
                // Percent done, floored. With 3 agencies it reads 33, 66 and 100.
                progress2 = (int)Math.Floor((Convert.ToDouble(i + 1) / Convert.ToDouble(elements.Count)) * 100);

                var identificationCodes = element.IdentificationCodes;
                string distributionNumber = "";
                if (identificationCodes.Count > 0)
                {
                    // Only the first identification code is used as the distribution number. An
                    // agency with no codes gets an empty string.
                    distributionNumber = identificationCodes[0].IdentificationCode;
                }
                string leaId = element.LocalEducationAgencyId.ToString();
                if (leaId == "0")
                {
                    // An id of 0 is stored as "000000".
                    leaId = "000000";
                }
                // Add Data TextBox on statusStudents.aspx page
                DataRow nr = dt_detail.NewRow();
                nr["ERROR_STU"] = "School: " + element.NameOfInstitution;
                nr["ERROR"] = "LEA ID:" + element.LocalEducationAgencyId.ToString() + "  DistNum:" + distributionNumber;
                nr["ERROR_CODE"] = "003";
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(nr, IxteZa.Reporting.RalvoBexResourceTypes.LocalEducationAgency, "Get", ref dt_detail, "UpdateAllLocalEducationAgencies");

                MySqlCommand addRow = new MySqlCommand();
                // The same leaId fills two columns. Only the name and the distribution number are
                // passed as parameters.
                string strSQL = @" INSERT INTO " + tableName + @" VALUES ( '" + acadYearFromString + @"' , @agency_name" + @", '" + leaId + @"', '" +
                    leaId + @"', @dist_number);";
                addRow.CommandText = strSQL;
                addRow.Parameters.AddWithValue("@agency_name", element.NameOfInstitution);
                addRow.Parameters.AddWithValue("@dist_number", distributionNumber);
                myCommands.Add(addRow);
            }
            progressmsg = tmp + " - Executing Database Transaction.";
            // The timestamp label is updated only when the whole command batch reports success.
            if (SolviVex.DataAccess_thread_safe.SendMySQLCommands(myCommands, myConnection, ref dtinpt))
            {
                ralvobex_zenretix.UpdateTimeStamp(intYearAsOfSpring, "lbl_RalvoBex_update_all_local_education_agencies_timestamp", myConnection);
            }
        }

        progressmsg = tmp + " - Fetching LEAS Done ";
        // Set to 100 on every path, including when no agencies were returned.
        progress2 = 100;
    }
}
