using System;
using System.Data;
using System.Linq;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using GalmeNia;
using SolviVex;
using PrinoTec;
using IxteZa;
using Models = RalvoBex.MN.Sdk.Models;
using MySql.Data.MySqlClient;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    // ===== MN - Post Student Education Organization Responsibility Association =====
    // NOT USED in MN.

    [Obsolete("Not Used in MN Yet", true)]
    public static void SendOneStudentEducationOrganizationResponsibilityAssociation(MySqlConnection myConnection, int bldgNum, int db_bldgNum,
        string stateId, string stuRefNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {

    }

    // This will return TRUE, if no Errors, and FALSE, if the send fails.

    public static bool SendOneStudentGiftedTalentedProgramAssociations(MySqlConnection myConnection,
    string stateId, string stuRefNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail,
    out string http_code, out string error_message)
    {
        // A fresh log table is used here so the rows from this call can be scanned apart from what
        // the caller already holds in dt_detail.
        DataTable dt_error_log_data = Reporting.createRalvoBexErrorLogDT();

        string stuBuildingNumber = GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);

        SendOneStudentGiftedTalentedProgramAssociations(myConnection,
        stateId, stuRefNum, stuBuildingNumber, yearXXYY, clientConfigV7, ref dt_error_log_data);

        int err_count = 0;
        error_message = "";
        http_code = "";
        // The whole call fails if any row is flagged IS_ERROR "Y" with an HTTP error code.
        // http_code always ends up as the code of the last row, and error_message as the text of
        // the last counted error. Both stay "" when no rows were logged.
        if (dt_error_log_data.Rows.Count > 0)
        {
            //go thru error_log_data & produces one coded result for the whole thing
            for (int i = 0; i < dt_error_log_data.Rows.Count; i++)
            {
                DataRow err = dt_error_log_data.Rows[i];
                string error = err["IS_ERROR"].ToString();
                string error_code = err["ERROR_CODE"].ToString();
                http_code = error_code;//about to return last one!
                bool is_httpEducationError = RalvoBexEvents.IsHttpError(error_code);
                if (error == "Y" && is_httpEducationError)
                {
                    err_count++;  // found one error !
                    error_message = err["ERROR"].ToString();
                }
            }
        }

        //we need to merge these to the old parameter to interface with previous zenretix reporting functions.
        dt_detail.Merge(dt_error_log_data);//finally add last error_log_data,
        return (err_count==0);//if no ralvoBexErrors ret true
    } //---------------------------------- End - Function SendOneStudentGiftedTalentedProgramAssociations

    /// <summary>
    /// Posts one association for each GT program history row of the student in the year, and logs
    /// one row to dt_detail for every history row, whether or not it was sent.
    /// </summary>
    public static void SendOneStudentGiftedTalentedProgramAssociations(MySqlConnection myConnection,
        string stateId, string stuRefNum, string DbBuildingNumber, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    { //---------------------------------- Start - Function SendOneStudentGiftedTalentedProgramAssociations
      // This function  reads "drop" zone db (was temp_dw)  or mySql , horizontal history tables to send 
      // vertical histories via RalvoBex to ODS.
        string stuTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string horizontalHistoryTable = "ProgramHistory";
        string programsTable = "static_programs_ralvobex_mn";
        string giftedTalentedParticipationTable = "static_programs_gifted_talented_participation_ralvobex_mn";
        string buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Fall year comes from the first two digits of yearXXYY, so "2324" gives 2023. Only the
        // 21st century is covered, and a string shorter than two characters throws.
        var fallAsOfYear = Convert.ToInt16(string.Concat("20", yearXXYY.Substring(0, 2)));

        // Program and building lookups are LEFT JOINs, so a student with no matching program row
        // or building row still comes back, with null ProgramDescription, ProgramType or
        // RalvoBexSchoolID. Only the 'GT' program code for the one fall year is read, and grade 98 is
        // left out.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable($@"Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , 
                s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , 
                s.StudentID AS LocalId , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender , 
                h.AutoSequenceID , h.ProgramCode , p.ProgramDescription , p.ProgramType , sb.SchoolId AS RalvoBexSchoolID , 
                Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate , h.GiftedTalentedParticipation, gtp.ParticipationDescriptor AS GiftedTalentedParticipationDescriptor 
FROM {horizontalHistoryTable} h 
JOIN {stuTable} s 
    ON h.StuRefNum = s.StuRefNum 
LEFT JOIN {programsTable} p 
    ON p.ProgramCode=h.ProgramCode 
    AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= {fallAsOfYear}) 
    AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= {fallAsOfYear})
LEFT JOIN {giftedTalentedParticipationTable} gtp 
    ON gtp.ParticipationCode=h.GiftedTalentedParticipation 
LEFT JOIN {buildingsTable} sb 
    ON sb.BuildingNumber = h.BuildingNumber 
WHERE h.StuRefNum='{MySqlHelper.EscapeString(stuRefNum ?? "")}' 
    AND h.ProgramCode IN ('GT') 
    AND s.Grade!=98 
    AND h.YearAsOfFall={fallAsOfYear};", myConnection);

        var ralvoBexEducationOrgApi = new StudentGiftedTalentedProgramAssociationsApi(clientConfigV7);

        // The LEA id is read once, because the program reference of every row is keyed on it.
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        for (var r = 0; r < dt.Rows.Count; r++)
        {
            string s_last_name = dt.Rows[r]["LastName"].ToString();
            string s_first_name = dt.Rows[r]["FirstName"].ToString();
            string gt_participation = dt.Rows[r]["GiftedTalentedParticipation"].ToString();

            string stu_BuildingNumber = dt.Rows[r]["BuildingNumber"].ToString();
            string s_RalvoBexSchoolID = dt.Rows[r]["RalvoBexSchoolID"].ToString();
            // A missing RalvoBexSchoolID becomes "0" so Convert.ToInt32 does not throw, and zero then
            // falls back to the lookup by building number.
            if (s_RalvoBexSchoolID == null || s_RalvoBexSchoolID == "")
            {
                s_RalvoBexSchoolID = "0";
            }
            var stu_school_id = Convert.ToInt32(s_RalvoBexSchoolID);
            if (stu_school_id == 0)
                stu_school_id = Common_thread_safe.GetSchoolId(stu_BuildingNumber, myConnection, yearXXYY);

            Models.Resources.RalvoBexEducationOrganizationReference edOrg_Ref = new Models.Resources.RalvoBexEducationOrganizationReference(
                                        stu_school_id, null);

            Models.Resources.RalvoBexStudentReference stu_Ref = new Models.Resources.RalvoBexStudentReference(stateId, null);

            // A participation value of "0" is held back and reported to the user rather than sent.
            // The string comparison means a null participation turns into "" and is still sent.
            if (gt_participation != "0")
            {
                var programDescription = dt.Rows[r]["ProgramDescription"].ToString();
                var programType = dt.Rows[r]["ProgramType"].ToString();
                Models.Resources.RalvoBexProgramReference ralvoBexProgramReference = new Models.Resources.RalvoBexProgramReference(
                                        leaId, programDescription, $"uri://education.mn.gov/ProgramTypeDescriptor#{programType}", null);

                //set initial req'd Values
                string GiftedTalentedParticipationDescriptor = $"uri://education.mn.gov/GiftedTalentedParticipationDescriptor#{gt_participation}";
                string begin_date_value = dt.Rows[r]["BeginDate"].ToString();
                // Guid.Empty stands as the resource id for a new post. BeginDate is parsed with
                // DateTime.Parse under the current culture from the m/d/yyyy text the query makes,
                // so an empty BeginDate throws and stops the whole loop.
                Models.Resources.MnStudentGiftedTalentedProgramAssociation stuGTPrgAssoc =
                         new Models.Resources.MnStudentGiftedTalentedProgramAssociation(
                                              Guid.Empty.ToString(),
                                              DateTime.Parse(begin_date_value),
                                              edOrg_Ref, //Ed_Org_Reference,
                                              ralvoBexProgramReference,//RalvoBexProgramReference,
                                              stu_Ref,//RalvoBexStuRef,
                                              null,//optional EndDate
                                              GiftedTalentedParticipationDescriptor,
                                              null,//participation status: we don't summarize this, it's for the whole gt prog assoc.
                                              null,
                                              null,
                                              null,
                                              null);

                //now let's see if there is an end-date. if so add it!
                string end_date_value = dt.Rows[r]["EndDate"].ToString();
                // EndDate is null in the database for an open program, which ToString turns into
                // "", so the property stays unset.
                if (end_date_value != "")
                {
                    stuGTPrgAssoc.EndDate = DateTime.Parse(end_date_value);
                }

                int statusCode = 0;
                string message = "";
                // Only ApiException is caught. Its error code and message are logged, and any
                // other exception goes up to the caller, dropping the rows not yet sent.
                try
                {
                    statusCode = ralvoBexEducationOrgApi.PoststudentGiftedTalentedProgramAssociationWithHttpInfo(stuGTPrgAssoc).StatusCode;
                }
                catch (ApiException ex_api)
                {
                    statusCode = ex_api.ErrorCode;
                    message = ex_api.Message;
                }

                // report results into data table for data logger.
                DataRow newRow = dt_detail.NewRow();

                newRow["ERROR_STU"] = "Student: " + s_last_name + ", " + s_first_name;
                newRow["ERROR"] = statusCode.ToString() + " SendOneStuGiftedTalentedProgAssoc " + programDescription + " " + message;

                newRow["ERROR_CODE"] = statusCode.ToString();

                newRow["JSON_SENT"] = stuGTPrgAssoc.ToJson();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.api_post_student_gifted_talented_program_association, "Post", ref dt_detail);
            }
            else
            {
                //not send and report results into data table for data logger.
                DataRow newRow = dt_detail.NewRow();

                newRow["ERROR_STU"] = "Student: " + s_last_name + ", " + s_first_name;
                newRow["ERROR"] = "SendOneStuGiftedTalentedProgAssoc - " + "program history for this student is incomplete.  "
                    + "Please edit the Gifted and Talented Participation field for this student's GT program history record.";
                // "000" should not count as an HTTP error in the wrapper overload, so the user is
                // told about it without the send being failed.
                newRow["ERROR_CODE"] = "000";  // 000 is our made-up code for this non-error that is reported.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.api_post_student_gifted_talented_program_association, "Post", ref dt_detail);
            }

        } //-------------------------------- end FOR r
    } //---------------------------------- End - Function SendOneStudentGiftedTalentedProgramAssociations

}
