using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Web.UI.HtmlControls;
using System.Web.Hosting;
using System.Web;
using GalmeNia;
using System.Security.Cryptography.X509Certificates;
using JMCrypto;
using TelmeLio;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using SchedulingLibrary;
using JMCrypto_original;
using IxteZa;

/// <summary>
/// Every member shown is static, so these senders share no instance state and depend only on their
/// arguments and the database connection passed in.
/// </summary>
public class ralvobex_mn_2324_aligned : ralvobex_zenretix

	{ 
        //012924
        public static void SendOneStudentSpecialEducationProgramAssociations_fromSpecialEdHistory(MySqlConnection myConnection, string stateId, string stuRefNum, string yearXXYY, int client_number, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            // 012224
            // https://ralvobex-qa-public.cde.state.mn.us/Standard/3.5.0/profile/Mnprofile/swagger.html
            // This is for Test
            // https://github.com/RalvoBex-Alliance-OSS/RalvoBex-MN-Toolkit/blob/966da3629c4bf4c8e686f4fd3467061e6bb9899d/application/Ralvobex.Ods.Api/Models/Resources/StudentSpecialEducationProgramAssociation.cs#L22
            // 012324
            // Replace the foreach loop with  just one instance when sending one student... this function is used for sending one student
            // 050120
            // Added a check for yearXXYY record existing in SpecialEdHistory;
            // Added a check to see if requirements of CDE are checked on for matching descriptor codes; otherwise it is not sent and writes an error that the crtieria is not checked on table of I50 descriptor codes...
            string tablename_studentdata = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // The history table has no year in its name, unlike the Students table; the year is
            // selected by the YearAsOfFall filter in the query below.
            string grptable = "SpecialEdHistory";
            // The first two characters give the fall year and the next two the spring year, so
            // "2324" yields 2023 and 2024; a shorter or non-numeric code throws before any query
            // runs.
            short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            short yearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
			// Returns every history row of this student for the fall year, skipping grade 98 and
			// students not flagged for state reporting; a null stuRefNum is sent as an empty
			// string, and dates come back as month/day/year text so they can be parsed below.
			DataTable dt_one_student = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.IsMember, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, s.BuildingNumber, s.Grade, s.LastName, s.FirstName, IFNULL(s.MiddleName, '') AS MiddleName, IFNULL(s.SuffixName, '') AS SuffixName, s.StudentID AS LocalId, (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender, seh.EvaluationStatus, seh.InstructionalSetting, seh.ServiceHours, seh.PrimaryDisability, seh.SchoolId AS ServingSchool, seh.PlacingLocalEducationAgency, DATE_FORMAT(seh.SpecialEdBeginDate, '%Y/%m/%d') AS BeginDateSort, DATE_FORMAT(seh.SpecialEdBeginDate, '%m/%d/%Y') AS BeginDate, DATE_FORMAT(seh.SpecialEdEndDate, '%m/%d/%Y') AS EndDate FROM " + grptable + " seh JOIN " + tablename_studentdata + " s ON seh.StuRefNum = s.StuRefNum WHERE seh.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND s.Grade <> 98 AND s.IsIncludeInStateReporting = 1 AND seh.YearAsOfFall = " + yearAsOfFall + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName;", myConnection);
            // StudentSpecialEducationProgramAssociationsApi (entire set of records)
			RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSpecialEducationProgramAssociationsApi apiStudentSpecialEducationProgramAssociations = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);


            // The local education agency id becomes the education organization id of the program
            // reference on every posted association.
            int subLunchId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            // Each history row adds exactly one row to dt_detail: a post result, an
            // incomplete-record warning, or a missing begin date notice.
            for (var i = 0; i <= dt_one_student.Rows.Count - 1; i++)
                {
                    var stuLName = dt_one_student.Rows[i]["LastName"].ToString();
                    var stuFName = dt_one_student.Rows[i]["FirstName"].ToString();                  
                    var serving_school = Convert.ToInt32(dt_one_student.Rows[i]["ServingSchool"]);
                    
                    // If service hours are null then error
                    string primary_disability = dt_one_student.Rows[i]["PrimaryDisability"].ToString();
                    double service_hours = Convert.ToDouble(dt_one_student.Rows[i]["ServiceHours"]);
                    var evaluation_status = dt_one_student.Rows[i]["EvaluationStatus"].ToString();
                    var instructional_setting = dt_one_student.Rows[i]["InstructionalSetting"].ToString();
                    // A NULL SpecialEdBeginDate arrives as DBNull, whose ToString is an empty
                    // string, which the following check catches.
                    var begindate = dt_one_student.Rows[i]["BeginDate"].ToString();
                    
                    if (begindate != "")
                    {
                        //fromSpecialEdHistory
                        string error_result_not_all_complete = "";
                        // When the record does not meet the reporting criteria, nothing is posted
                        // and the out text from this check is appended to the warning row instead.
                        if (IsReportableSpecialEducationRecord(primary_disability, evaluation_status, instructional_setting, out error_result_not_all_complete))
                        {
                            RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReferences = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(serving_school);
                            RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference ralvoBexStudentReferences = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(stateId);
                            string program_description = "Special Education";                           
                            // 05/20/21 Changed for new ralvobex 4.0, changing from RalvoBexIndividualizedProgramReference
                            RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference ralvoBexProgramReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference(subLunchId, program_description, "uri://education.mn.gov/ProgramTypeDescriptor#Special Education");
                            // One disability
                            List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability> disabilityTypeDescriptor = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability>();
                            // Stays null when the evaluation status is "2", so such an association
                            // is posted without a special education setting descriptor.
                            string primarySpecialEducationProgramServiceDescriptor = null;                            
                            // 02/26/20
                            // One MN extension will be used to store MN only elements
                            RalvoBex.MN.Sdk.Models.Resources.StudentSpecialEducationProgramAssociationExtensions studentSpecialEducationProgramAssociationExtensions = new RalvoBex.MN.Sdk.Models.Resources.StudentSpecialEducationProgramAssociationExtensions(null);
                            RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation ralvoBex_message;                          

                                // For status "2", the disability list stays empty and neither
                                // service hours nor the placing agency is sent; only dates,
                                // school, program and student go out.
                                if (evaluation_status != "2")
                                {
                                    // The setting code is left-padded to two digits, so "5"
                                    // becomes "05" while "12" stays "12".
                                    primarySpecialEducationProgramServiceDescriptor = "uri://education.mn.gov/SpecialEducationSettingDescriptor#" + instructional_setting.PadLeft(2, '0');
                                    // A primary disability of "0" adds no disability entry,
                                    // leaving the list empty.
                                    if (primary_disability != "0")
                                    {
                                        // The disability code is padded the same way, so "7"
                                        // becomes the descriptor suffix "07".
                                        RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability myDisability = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability("uri://education.mn.gov/DisabilityDescriptor#" + primary_disability.PadLeft(2, '0'), null, null, 1);
                                        disabilityTypeDescriptor.Add(myDisability);
                                    }
                                    // 02/26/20 -- MN extensions
                                    RalvoBex.MN.Sdk.Models.Resources.MnStudentSpecialEducationProgramAssociationExtension myMNextension = new RalvoBex.MN.Sdk.Models.Resources.MnStudentSpecialEducationProgramAssociationExtension();
                                    myMNextension.SpecialEducationServiceHours = service_hours;
                                    // PlacingLocalEducationAgency is converted to an int and sent
                                    // as a local education agency reference inside the MN
                                    // extension.
                                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference placingLocalEducationAgencyReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference(Convert.ToInt32(dt_one_student.Rows[i]["PlacingLocalEducationAgency"]));
                                    myMNextension.PlacingLocalEducationAgencyReference = placingLocalEducationAgencyReference;
                                    studentSpecialEducationProgramAssociationExtensions.MN = myMNextension;
                                }
                                // The begin date string is parsed with DateTime.Parse under the
                                // current culture; the run of default arguments leaves the
                                // optional positional fields of the resource unset.
                                ralvoBex_message = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation(Guid.Empty.ToString(), DateTime.Parse(begindate), ralvoBexEducationOrganizationReferences, ralvoBexProgramReference, ralvoBexStudentReferences, disabilityTypeDescriptor, default, default, default, default, default, default, default, default, default, default, default, default, default, default, default, default, primarySpecialEducationProgramServiceDescriptor, null, studentSpecialEducationProgramAssociationExtensions);
                                // StudentSpecialEducationProgramAssociationsApi (entire set of records)
                                string enddate = dt_one_student.Rows[i]["EndDate"].ToString();
                                // EndDate is set only when the history row has one, so open-ended
                                // associations are posted without it.
                                if (enddate != "")
                                {
                                    ralvoBex_message.EndDate = DateTime.Parse(enddate);
                                }
                                // On success this holds the response status code; on an
                                // ApiException it holds the exception's ErrorCode. Other exception
                                // types are not caught and leave the method.
                                int http_code_post = 0;
                                string http_exception_message = "";
                                try
                                {
                                    // 11/23/18 - Changed from ErrorCode to StatusCode - BUGFIX
                                    // 02/26/20 - Sent new MN extension for Programs

                                    http_code_post = apiStudentSpecialEducationProgramAssociations.PoststudentSpecialEducationProgramAssociationWithHttpInfo(ralvoBex_message).StatusCode;
                                }
                                catch (RalvoBex.MN.Sdk.Client.ApiException eA)
                                {
                                    // ErrorCode carries the HTTP status from the failed call, so
                                    // success and failure rows share the same ERROR_CODE column.
                                    http_code_post = eA.ErrorCode;
                                    http_exception_message = eA.Message;
                                }
                                // A row is written whether the post succeeded or failed, for
                                // example ERROR "201 SendOneStuSpecialEducationProgAssoc
                                // 08/28/2023 " with an empty message on success.
                                DataRow rowError1 = dt_detail.NewRow();
                                var edfierror = http_code_post.ToString() + " SendOneStuSpecialEducationProgAssoc " + begindate + " " + http_exception_message;
                                rowError1["ERROR_STU"] = "Student: " + stuLName + ", " + stuFName;
                                rowError1["ERROR"] = edfierror;
                                rowError1["ERROR_CODE"] = http_code_post.ToString();
                                // The serialized payload is kept with the result, so a rejected
                                // post can be compared with exactly what was sent.
                                rowError1["JSON_SENT"] = ralvoBex_message.ToJson();
                                // Tags the row with the special-education-from-history resource
                                // type and the "Post" action before adding it to dt_detail with
                                // the reporting defaults.
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowError1, IxteZa.Reporting.RalvoBexResourceTypes.Option_SSEPA_SEHistory_s, "Post", ref dt_detail);

                        }
                        else // incomplete matching criteria of raw data could be reported as a warning that records not sent
                        {
                            // Rows built locally use ERROR_CODE "000" and include the state id,
                            // marking records that were never sent.
                            DataRow rowError1 = dt_detail.NewRow();
                            rowError1["ERROR_STU"] = "Student: " + stuLName + ", " + stuFName + "  State id: " + stateId;
                            rowError1["ERROR"] = "Student has special education evaluation setting but this record is not completed correctly. " + error_result_not_all_complete;
                            rowError1["ERROR_CODE"] = "000";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowError1, IxteZa.Reporting.RalvoBexResourceTypes.Option_SSEPA_SEHistory_s, "Post", ref dt_detail);                            
                        }
                    }
                    else
                    {
                        // A history row without a begin date cannot be posted, because the
                        // association requires one, so only a notice is logged.
                        DataRow rowError1 = dt_detail.NewRow();
                        rowError1["ERROR_STU"] = "Student: " + stuLName + ", " + stuFName + "  State id: " + stateId;
                        rowError1["ERROR"] = "Begin date for this student's SEPPA is not defined (SSEPa).";
                        rowError1["ERROR_CODE"] = "000";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowError1, IxteZa.Reporting.RalvoBexResourceTypes.Option_SSEPA_SEHistory_s, "Post", ref dt_detail);
                    }
			
                }
        }

        public static bool SendOneStudentTitleIPartAProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, out string http_code, out string error_message)
        {
            // A fresh table ensures the scan below sees only rows from this call and none already
            // in dt_detail.
            var dt_bit_errors = IxteZa.Reporting.createRalvoBexErrorLogDT();
            // The building number is needed by the inner overload to build a building-specific
            // table name.
            string DbBuildingNumber = GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);
            SendOneStudentTitleIPartAProgramAssociations(myConnection, stateId, stuRefNum, DbBuildingNumber, yearXXYY, clientConfigV7, ref dt_bit_errors);
            // If error exists - just error out, do not post anything.
            int total_errors = 0;
            error_message = "";
            http_code = "";
            // With no rows, the method returns true with http_code and error_message both empty.
            if (dt_bit_errors.Rows.Count > 0)
            {
                for (var i = 0; i <= dt_bit_errors.Rows.Count - 1; i++)
                {
                    var IsError = dt_bit_errors.Rows[i]["IS_ERROR"].ToString();
                    var http_error_code = dt_bit_errors.Rows[i]["ERROR_CODE"].ToString();
                    // Overwritten for every row, so http_code ends as the last row's code whether
                    // or not that row counted as an error.
                    http_code = http_error_code;
                    // A row counts only when IS_ERROR is "Y" and
                    // PrinoTec.RalvoBexEvents.IsHttpError accepts its code; error_message keeps
                    // the text of the last such row.
                    if (IsError == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(http_error_code))
                    {
                        total_errors += 1;
                        error_message = dt_bit_errors.Rows[i]["ERROR"].ToString();
                    }
                }
                // 02/27/20 - The errors are returned, so the calling program is expecting detail
            }
            // The rows are merged into dt_detail in every case, so the caller receives the full
            // detail even when the result is false.
            dt_detail.Merge(dt_bit_errors); // Note, the errors are merged and sent back to the detail dt
            // Any one counted error makes the whole call report failure.
            if (total_errors != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Posts one Title I Part A association per matching ProgramHistory row of the student,
        /// logging each result to dt_detail.
        /// </summary>
        public static void SendOneStudentTitleIPartAProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
			
			string tablename_studentdata = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string tablename_sysinfo_buildingspecific = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));
            string grptable = "ProgramHistory";
            string tbl_static_programs = "static_programs_ralvobex_mn";
            // The buildings table is year-specific; it supplies the school id used as the serving
            // school.
            string tbl_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // Derived the same way as in the special education sender: "2324" gives 2023.
            short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
			
			// The program join accepts only definitions whose start and end fall years bracket
			// this year, with NULL meaning open-ended. Both joins are LEFT joins, so a missing
			// program or building yields empty description, type or school id rather than dropping
			// the row. Dates use unpadded month and day, for example 9/5/2023.
			DataTable dt_one_student = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.IsMember, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, s.BuildingNumber, s.DbBuildingNumber, s.Grade, s.LastName, s.FirstName, IFNULL(s.MiddleName, '') AS MiddleName, IFNULL(s.SuffixName, '') AS SuffixName, s.StudentID AS LocalId, (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender, h.AutoSequenceID, h.ProgramCode, p.ProgramDescription, p.ProgramType, sb.SchoolId AS RalvoBexSchoolID, Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate, Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate FROM " + grptable + " h INNER JOIN " + tablename_studentdata + " s ON s.StuRefNum = h.StuRefNum LEFT JOIN " + tbl_static_programs + " p ON p.ProgramCode = h.ProgramCode AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yearAsOfFall + ") AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yearAsOfFall + ") LEFT JOIN " + tbl_static_buildings + " sb ON sb.BuildingNumber = h.BuildingNumber WHERE h.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND h.ProgramCode IN ('TitleI') AND s.Grade != 98 AND h.YearAsOfFall = " + yearAsOfFall + ";", myConnection);
      
            
            short yearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            RalvoBex.MN.Sdk.Apis.Mnprofile.StudentTitleIPartAProgramAssociationsApi api_StudentTitleIPartAProgramAssociations = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentTitleIPartAProgramAssociationsApi(clientConfigV7);
            int subLunchId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

            // Each row whose program code is not "N" produces one post and one report row.
            for (var i = 0; i <= dt_one_student.Rows.Count - 1; i++)
                {
                    var stuLName = dt_one_student.Rows[i]["LastName"].ToString();
                    var stuFName = dt_one_student.Rows[i]["FirstName"].ToString();
                    // 111621 Changed from DbBuildingNumber to BuildingNumber because in MA, BuildingNumber can be 0, but DbBuildingNumber is the Location code (0203), so in cases of students with BuildingNumber 0
                    // DbBuildingNumber is used to get 9999 series of building codes
                    var stuBuildingNumber = dt_one_student.Rows[i]["BuildingNumber"].ToString();
                    // The school id comes from the buildings join; if it is empty, it is treated
                    // as "0" so the conversion below does not fail.
                    string RalvoBexSchoolID = dt_one_student.Rows[i]["RalvoBexSchoolID"].ToString();
                    // 041323 - Fix RalvoBexSchoolID = "" bug where it was passing "" to system.convert, just set it to 0 now
                    if(RalvoBexSchoolID == "" || RalvoBexSchoolID == null )
                    {
                        RalvoBexSchoolID = "0";
                    }
                    Int32 serving_school = System.Convert.ToInt32(RalvoBexSchoolID);
                    // 041323 Get school from building number if static building table it still 0
                    if(serving_school == 0)
                    {
                        // A zero school id triggers a lookup by the student's BuildingNumber, so a
                        // row whose building is missing from the static table can still get a
                        // school.
                        serving_school = GalmeNia.Common_thread_safe.GetSchoolId(stuBuildingNumber, myConnection, yearXXYY);
                    }




                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReferences = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(serving_school);
                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference ralvoBexStudentReferences = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(stateId);
                    // Rows with program code "N" are skipped entirely and add nothing to
                    // dt_detail.
                    if (dt_one_student.Rows[i]["ProgramCode"].ToString() != "N")
                    {

                        string Description = dt_one_student.Rows[i]["ProgramDescription"].ToString();
                        string ProgramType = dt_one_student.Rows[i]["ProgramType"].ToString();
                        // 05/20/21 Changed for new ralvobex 4.0, changing from RalvoBexIndividualizedProgramReference
                        RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference ralvoBexProgramReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexProgramReference(subLunchId, Description, "uri://education.mn.gov/ProgramTypeDescriptor#" + ProgramType);
                        string programBeginDate = dt_one_student.Rows[i]["BeginDate"].ToString();
                        // Every association carries the same participant descriptor, for a public
                        // schoolwide or targeted assistance program.
                        var ralvoBex_message = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentTitleIPartAProgramAssociation(Guid.Empty.ToString(), DateTime.Parse(programBeginDate), ralvoBexEducationOrganizationReferences, ralvoBexProgramReference, ralvoBexStudentReferences, default, default, default, default, default, default, "uri://education.mn.gov/TitleIPartAParticipantDescriptor#Public Schoolwide or Targeted Assistance Program", default, default);
                        string programEndDate = dt_one_student.Rows[i]["EndDate"].ToString();
                        // EndDate is set only when the history row has one.
                        if (programEndDate != "")
                        {
                            ralvoBex_message.EndDate = DateTime.Parse(programEndDate);
                        }
                        int http_code_post = 0;
                        string http_exception_message = "";
                        try
                        {
                            // 11/23/18 - Changed from ErrorCode to StatusCode - BUGFIX
                            http_code_post = api_StudentTitleIPartAProgramAssociations.PoststudentTitleIPartAProgramAssociationWithHttpInfo(ralvoBex_message).StatusCode;
                        }
                        catch (RalvoBex.MN.Sdk.Client.ApiException eA)
                        {
                            // As in the special education sender, the exception's ErrorCode
                            // replaces the status code, and only ApiException is caught.
                            http_code_post = eA.ErrorCode;
                            http_exception_message = eA.Message;
                        }
                        DataRow rowError1 = dt_detail.NewRow();
                        // The message names the program description instead of the begin date, for
                        // example "201 SendOneStuTitleIPartAProgAssoc Title I ".
                        var edfierror = http_code_post.ToString() + " SendOneStuTitleIPartAProgAssoc " + Description + " " + http_exception_message;
                        rowError1["ERROR_STU"] = "Student: " + stuLName + ", " + stuFName;
                        rowError1["ERROR"] = edfierror;
                        rowError1["ERROR_CODE"] = http_code_post.ToString();
			            rowError1["JSON_SENT"] = ralvoBex_message.ToJson();
                        // Tagged with the Title I Part A resource type so the report groups these
                        // rows apart from the special education posts.
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowError1, IxteZa.Reporting.RalvoBexResourceTypes.Option_SPPA_TitleIPartA_s, "Post", ref dt_detail);
                    }

                }

        }

	}
