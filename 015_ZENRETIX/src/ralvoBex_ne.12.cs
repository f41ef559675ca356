/*
 * Pushes one school year's local district data to a remote education data API through a v7 SDK
 * client configuration: post-graduate activities, learning-modality programs, schools, course
 * sections, sessions, staff cohort associations and staff contact associations. Each Send-All
 * method reads its driving rows from MySQL tables whose names are built from the four-character
 * yearXXYY string, then loops and hands each student, program or building to a per-item sender.
 * Progress and error rows are appended to the shared dt_detail table, which every method takes by
 * reference. The fall year comes from the first two characters of yearXXYY, so "2526" gives 2025,
 * and several methods choose a sender version from it.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v7.Api.Paging;
using MelbeLix.Sdk.v7.Models.Resources;
using GalmeNia;
using SolviVex;
using PrinoTec;
using ZENRETIXRalvoBexLicense;
using IxteZa;
using ZENRETIXRalvoBexSharedClassLibrary;
using ZENRETIXFinanceClassLibrary;
using ZENRETIXSharedSchoolYearString;
using DalmeVia;
using ZENRETIXUserAccountsCommon_threadsafe;
using ZENRETIXValidateData_thread_safe;
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using static PrinoTec.RalvoBexEvents;
using static IxteZa.Reporting;
using static DalmeVia.Utilities;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Selects students flagged for state reporting, outside grade 98, whose non-zero post-graduate
    /// activity code has a row in the mapping table. It then calls the per-student sender once for
    /// each returned row whose building exists in the year's buildings table.
    /// </summary>
    public static void SendAllPostGraduateActivities(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();

        string sTable_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string PostGraduateTable = "StuContactRefOther";
        string PostGraduateActivityMapping = "static_postgraduateactivity_ne";
        // The returned column expression is spliced directly into the SELECT list and aliased as
        // StateId, so it must be a valid column reference for the Students table.
        string stateIdColumn = getStateIDColumn(statePostalAbreviation);
        string sqlstudents = "Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                                ", s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName " +
                                ", s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName " +
                                ", s.StudentID AS LocalId , " + stateIdColumn + " AS StateId " +
                               " From " + sTable_Students + " s " +
                                " LEFT JOIN " + PostGraduateTable + " scro " +
                                " ON s.StuRefNum = scro.StuRefNum " +
                                " JOIN " + PostGraduateActivityMapping + " pga " +
                                " ON pga.ActivityCode = scro.PostGraduateActivity " +
                                " WHERE s.IsIncludeInStateReporting = 1 " +
                                " AND s.Grade!=98 " +
                                " AND scro.PostGraduateActivity!=0 " +
                                " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;";
        // Ordering by building, grade and name keeps the per-student report rows grouped by
        // building.
        DataTable dt_Students = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstudents, myConnection);
        //  [Start] Get Building DB Numbers into dt_Schools datatable                                                        
        string sTableSchools = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // IFNULL makes DbBuildingNumber fall back to BuildingNumber, so every row carries a value
        // in both columns.
        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + sTableSchools + " b;", myConnection);

        int iSchools = dt_Schools.Rows.Count;

        if (iSchools > 0)
        {
            for (int i = 0; i < iSchools; i++)
            {
                var BuildingNumberSrc = dt_Schools.Rows[i]["DbBuildingNumber"].ToString();
                var BuildingNumber = dt_Schools.Rows[i]["BuildingNumber"].ToString();
            }
            dt_Schools.AcceptChanges();
        }
        //  [end]  Get Building DB Numbers into dt_Schools datatable      

        DataRow drRow = dt_detail.NewRow();
        // Written once, after both queries and before any student is sent, so ZENRETIX_RunDuration
        // measures only the query time.
        drRow["ERROR"] = "SendAllPostGraduateActivities Query Completed";
        drRow["ERROR_CODE"] = "003";
        drRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(drRow, RalvoBexResourceTypes.Program_Participation_Post_Graduate_Activity, "Post", ref dt_detail);

        for (Int16 j = 0; j < dt_Students.Rows.Count; j++)
        {
            string sRefNum = dt_Students.Rows[j]["StuRefNum"].ToString();
            string sBuildingNumber = dt_Students.Rows[j]["BuildingNumber"].ToString();
            // The building number is quoted as a string literal for DataTable.Select; building 12
            // gives the filter BuildingNumber = '12'.
            string Filter = "BuildingNumber = '" + sBuildingNumber + "'";

            // A student whose building is missing from this year's buildings table gets a report
            // row showing the filter text and is not sent.
            if (dt_Schools.Select(Filter).Length == 0)
            {
                //___ Student's Building Number isn't in the dt_Schools list!
                DataRow drRow2 = dt_detail.NewRow();
                drRow2["ERROR"] = "Student's Building with no match: " + Filter;
                AddCountableRowToRalvoBexReportWithDefaults(drRow2, RalvoBexResourceTypes.Program_Participation_Post_Graduate_Activity, "Post", ref dt_detail);
                continue;
            }

            // dt_AllDescriptors and dt_detail are passed by reference, so every call in the loop
            // shares and appends to the same tables.
            SendOneStudentPostGraduateActivities(myConnection, sRefNum, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);

        }
    }

    /// <summary>
    /// Reconciles local learning-modality program definitions for the fall year with the programs
    /// already stored remotely. Each remote program is matched to local rows, and matched rows are
    /// tagged with an action. A remote program with no local match becomes a Delete row. The sends
    /// then run in a fixed order: updates, then creates, then deletes.
    /// </summary>
    public static void SendAllProgram_ModalityOfLearning(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        // Counts the remote programs read; it stays 0 for fall years from 2026 on, because the
        // remote query is skipped.
        Int16 v = 0;
        // For "2526" this gives "2025"; the value is placed unquoted in the WHERE clause and
        // compared as a number.
        string fallSchoolYear = "20" + yearXXYY.Substring(0, 2);
        string sSql;
        string sTable = "ralvobex_modality_of_learning_program_defs";

        //---------- database modality records
        sSql = "SELECT " +
                        " program_number" +
                        ", program_name" +
                        ", modality_type" +
                        ", modality_time" +
                        ", modality_time_type" +
                        ", UpdateUsername " +
                        ", UpdateDate " +
                " FROM " + sTable +
                " WHERE" +
                "\tYearAsOfFall = " + fallSchoolYear + "; ";

        DataTable dt_modalityLocal = DataAccess_thread_safe.RunSqlQuerywithDataTable(sSql, myConnection); ;
        //---------- database modality records
        dt_modalityLocal.Columns.Add("ralvobex_id");
        // These two columns are added so that state records to delete can live in the same table
        // as local rows. ralvobex_action stays null for local rows that no state program matched, and
        // null is what selects them for creation.
        dt_modalityLocal.Columns.Add("ralvobex_action");
        dt_modalityLocal.AcceptChanges();
        // Clone copies the schema, including the two added columns, but no rows. The scratch table
        // holds at most one Delete row per remote program.
        DataTable dt_missedRalvobexRecords = dt_modalityLocal.Clone();
        // The state already holds modality programs only for fall years before 2026, so for later
        // years no state records are read: every local row keeps an empty ralvobex_action and is
        // created, and nothing is deleted.
        if (Convert.ToInt32(fallSchoolYear) < 2026)
        {
            //---------- get ralvobex modality records
            foreach (RalvoBexProgram prog in QueryPrograms_v7(clientConfigV7, ref dt_detail, "uri://ralvobex.org/ProgramTypeDescriptor#Learning Modality"))
            {


                string id = prog.Id;
                string programName = prog.ProgramName;
                // Starts at 0, so a remote program without an In Person modality is compared as 0
                // against the local modality_time.
                double? modalityTimeInPerson = 0;
                foreach (RalvoBexXLearningModalityProgramLearningModality modalityObj in prog.Ext.RalvoBexXLearningModality.LearningModalities)
                {
                    string modalityType = modalityObj.ModalityTypeDescriptor;
                    //these 2 lines return the value after the # sign example... ...0001/2025-2026_SEC2/#In Person return In Person
                    if (modalityType.Substring(modalityType.IndexOf('#') + 1) == "In Person")
                    {
                        // If a program lists more than one In Person modality, the last one read
                        // sets the time.
                        modalityTimeInPerson = modalityObj.ModalityTime;
                        string modalityTimeType = modalityObj.ModalityTimeTypeDescriptor;
                        modalityTimeType.Substring(modalityTimeType.IndexOf('#') + 1);
                    }
                }
                v++;


                //check that database value for modalityrecord exists in ralvobex...

                Int32 c = 0;
                bool bRalvobexModalityMatchFoundInDBTable = false;
                for (Int16 i = 0; i < dt_modalityLocal.Rows.Count; i++)
                {
                    // A match needs ProgramId to equal the enum member name, an underscore and
                    // program_number. For program_number 7 that is "LEARNING_MODALITY_PROGRAM_7".
                    var ProgName = prog.ProgramId;
                    // The loop does not stop at the first hit, so every local row with that number
                    // is tagged with this remote id.
                    if ((ProgName) == Reporting.zenretix_program_areas.LEARNING_MODALITY_PROGRAM.ToString() + "_" + dt_modalityLocal.Rows[i]["program_number"].ToString())
                    {
                        bRalvobexModalityMatchFoundInDBTable = true;
                        dt_modalityLocal.Rows[i]["ralvobex_id"] = id;
                        c++;
                        dt_modalityLocal.Rows[i]["ralvobex_action"] = "No_change";
                        // The differences are tested in priority order: time, then name, then time
                        // type not equal to "Percent". Only one action is kept even when several
                        // fields differ. double.Parse throws a FormatException if modality_time is
                        // empty or not numeric.
                        if (double.Parse(dt_modalityLocal.Rows[i]["modality_time"].ToString()) != modalityTimeInPerson)
                        { dt_modalityLocal.Rows[i]["ralvobex_action"] = "Update_time"; }
                        else
                        if (dt_modalityLocal.Rows[i]["program_name"].ToString() != programName)
                        { dt_modalityLocal.Rows[i]["ralvobex_action"] = "Update_name"; }
                        else
                        if (dt_modalityLocal.Rows[i]["modality_time_type"].ToString() != "Percent")
                        { dt_modalityLocal.Rows[i]["ralvobex_action"] = "Update_timeType"; }

                    }
                }

                // The Delete row carries the remote id, name and in-person time, but no
                // program_number.
                if (!bRalvobexModalityMatchFoundInDBTable)
                {
                    //database records are missing so ralvobex recrds must be deleted.
                    DataRow drnew = dt_missedRalvobexRecords.NewRow();
                    drnew["ralvobex_id"] = id;
                    drnew["ralvobex_action"] = "Delete";
                    drnew["program_name"] = programName;
                    drnew["modality_time"] = modalityTimeInPerson;
                    dt_missedRalvobexRecords.Rows.Add(drnew);
                }
                dt_missedRalvobexRecords.AcceptChanges();

                //combine the existing and deleted records for sorting and updating purposes
                dt_modalityLocal.Merge(dt_missedRalvobexRecords);
                dt_modalityLocal.AcceptChanges();
                dt_missedRalvobexRecords.Clear();

                // One report row is written per remote program, with code 004. Because the
                // stopwatch restarts here, each duration covers only that program's processing.
                DataRow drRow = dt_detail.NewRow();
                drRow["ERROR_STU"] = "Learning Modality id: " + id;
                drRow["ERROR"] = "Program Name: " + programName + " Fall Year: " + fallSchoolYear;
                drRow["ERROR_CODE"] = "004";
                drRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                stopWatch.Restart();
                AddCountableRowToRalvoBexReportWithDefaults(drRow, RalvoBexResourceTypes.Program_Learning_Modality_Program, "NONE", ref dt_detail);


            }
        }
        DataRow drRow2 = dt_detail.NewRow();

        drRow2["ERROR"] = "Total Learning Modality Programs found: " + v.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(drRow2, RalvoBexResourceTypes.Program_Learning_Modality_Program, "NONE", ref dt_detail);

        DataRow drRow3 = dt_detail.NewRow();
        // Counts the rows where local and remote already agree; these are never sent.
        drRow3["ERROR"] = "Learning Modality Program records with no changes to report: " + dt_modalityLocal.Select("ralvobex_action='No_change'").Length.ToString();
        drRow3["ERROR_CODE"] = "004";
        AddCountableRowToRalvoBexReportWithDefaults(drRow3, RalvoBexResourceTypes.Program_Learning_Modality_Program, "NONE", ref dt_detail);

        //now all data is saved to dt. send records to ralvobex in requested order:
        ////update modality records by name change only
        foreach (DataRow drRFE in dt_modalityLocal.Select("ralvobex_action='Update_name' OR ralvobex_action ='Update_time' OR ralvobex_action ='Update_timeType'"))
        { UpdateOneProgram_ModalityOfLearning(myConnection, drRFE, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail); };
        ////create database modality records that are not in ralvobex
        foreach (DataRow drRFE in dt_modalityLocal.Select("ralvobex_action= '' or ralvobex_action is NULL"))
        { SendOneProgram_ModalityOfLearning(myConnection, ref dt_AllDescriptors, drRFE, yearXXYY, clientConfigV7, ref dt_detail); }
        ////delete ralvobex records that are missing from database
        foreach (DataRow drRFE in dt_modalityLocal.Select("ralvobex_action='Delete'"))
        { ralvobex_ne.DeleteOneProgram_ModalityOfLearning_ByReferenceId(drRFE["ralvobex_id"].ToString(), clientConfigV7, ref dt_detail); };



    }

    /// <summary>
    /// Sends every building in the year's buildings table. Fall years before 2026 use the v7 school
    /// sender and later years use the other one. An UPDATE event is logged for each building, and
    /// the timestamp is written only when at least one building exists.
    /// </summary>
    public static void SendAllSchools(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, string login_user, ref DataTable dt_detail)
    {
        Int16 iFallSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string sTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + sTable + " b;", myConnection);

        Int16 iSchools = (Int16)dt_Schools.Rows.Count;

        if (iSchools > 0)
        {
            for (Int16 i = 0; i < iSchools; i++)
            {
                // Both numbers go through Convert.ToInt16 before being widened to Int32, so a
                // building number above 32767 throws an OverflowException.
                Int32 iDBBuildingNumber = Convert.ToInt16(dt_Schools.Rows[i]["DbBuildingNumber"]);
                Int32 iBuildingNumber = Convert.ToInt16(dt_Schools.Rows[i]["BuildingNumber"]);
                if (iFallSchoolYear < 2026)
                {
                    SendOneSchool_v7(myConnection, iBuildingNumber, iDBBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail);
                }
                else
                {
                    SendOneSchool(myConnection, iBuildingNumber, iDBBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail);
                }
                RalvoBexEvents.LogRalvoBexBuildingEvent(myConnection, "UPDATE", "Schools", false, iBuildingNumber.ToString(), login_user, yearXXYY, dt_detail);
            }
            UpdateTimeStamp(iFallSchoolYear, "lbl_RalvoBex_send_schools_crdc_timestamp", myConnection);
        }
    }
    /// <summary>
    /// Sends course sections building by building. progressmsg and progress2 are passed by
    /// reference so the caller can see the current status, and progress2 starts again at 0.
    /// </summary>
    public static void SendAllSections(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref Int32 progress2)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();

        //---------------------  Send Course Sections:
        progress2 = 0;
        // The incoming message is saved so each building's status replaces the previous one
        // instead of piling up. A prefix of "Step 3" becomes "Step 3 - Sending Course Sections for
        // Building:12".
        string prgmsg = progressmsg;

        progressmsg = prgmsg + " - Sending Course Sections: Gathering Buildings";

        string sTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + sTable + " b;", myConnection);

        Int16 iSchools = (Int16)dt_Schools.Rows.Count;

        if (iSchools > 0)
        {
            for (Int16 i = 0; i < iSchools; i++)
            {
                Int32 iDBBuildingNumber = Convert.ToInt16(dt_Schools.Rows[(Int32)i]["DbBuildingNumber"]);
                Int32 iBuildingNumber = Convert.ToInt16(dt_Schools.Rows[(Int32)i]["BuildingNumber"]);
                progressmsg = prgmsg + " - Sending Course Sections for Building:" + iBuildingNumber.ToString();

                SendSections(myConnection, iBuildingNumber, iDBBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
            }
            // The sections timestamp is set only after all buildings are sent, and only when the
            // buildings table has rows.
            SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_sections_timestamp", myConnection);
        }

    }

    /// <summary>
    /// Sends sessions for every building. Fall years up to 2024 use the v6 sender and later years
    /// the other one; "2425" gives 2024, so it takes the v6 path.
    /// </summary>
    public static void SendAllSessions(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Int32 iSchoolYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        string sTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + sTable + " b;", myConnection);

        Int16 iSchools = (Int16)dt_Schools.Rows.Count;

        if (iSchools > 0)
        {
            for (Int16 i = 0; i < iSchools; i++)
            {
                Int32 iDBBuildingNumber = Convert.ToInt16(dt_Schools.Rows[i]["DbBuildingNumber"]);
                Int32 iBuildingNumber = Convert.ToInt16(dt_Schools.Rows[i]["BuildingNumber"]);
                if (iSchoolYear <= 2024)
                {
                    SendOneBuildingSessions_v6(myConnection, iBuildingNumber, iDBBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                }
                else
                {
                    SendOneBuildingSessions(myConnection, iBuildingNumber, iDBBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                }
            }
            // As with sections, the timestamp is set only when at least one building was
            // processed.
            SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_sessions_timestamp", myConnection);

        }
    }
    /// <summary>
    /// Sends staff cohort associations for each licensed building, using the date of the school
    /// year's first day. Buildings come from the license specs, not from the buildings query.
    /// </summary>
    public static void SendAllStaffCohortAssociations(MySqlConnection myConnection, string yearXXYY, string login_user, MelbeLix.Sdk.Client.Configuration clientConfigV7,
    ref DataTable dt_detail)
    {

        string sTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + sTable + " b;", myConnection);

        Int16 iSchools = (Int16)dt_Schools.Rows.Count;

        DateTime sFirstDayOfYear = new DateTime(), sLastDayOfYear = new DateTime();
        DataTable dt_Days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Building 0 selects the district-wide admin info table for the year.
        string sAdminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        DataTable dt_FLDays = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sAdminInfoTable + ";", myConnection);
        Int16 iFirstDay = 0, iLastDay = 0;

        if (dt_FLDays.Rows.Count > 0)
        {
            iFirstDay = Convert.ToInt16(dt_FLDays.Rows[0]["FirstSchoolDayNumber"]);
            iLastDay = Convert.ToInt16(dt_FLDays.Rows[0]["LastSchoolDayNumber"]);
        }

        // Both day numbers must be set; if either is 0 or the admin table has no rows, an error
        // row is reported and nothing is sent.
        if (iFirstDay == 0 || (iLastDay == 0))
        {
            DataRow drnew = dt_detail.NewRow();
            drnew["ERROR"] = "First and/or Last Day of School Year not defined.  Please use Attendance-Calendar-Days to define these.";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(drnew, RalvoBexResourceTypes.Staff_CohortAssociation, "post", ref dt_detail);
            return;
        }

        DataRow[] foundRows = dt_Days.Select("DayNumber=" + iFirstDay);
        // If the day number has no entry in the days table, sFirstDayOfYear keeps DateTime's
        // default value of 0001-01-01.
        if (foundRows.Length > 0) { sFirstDayOfYear = Convert.ToDateTime(foundRows[0]["DayDate"]); }
        DataRow[] foundRows2 = dt_Days.Select("DayNumber=" + iLastDay);
        if (foundRows2.Length > 0) { sLastDayOfYear = Convert.ToDateTime(foundRows2[0]["DayDate"]); }



        Int16 iNumBuildings = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] oSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

        // iNumBuildings holds the count of valid entries returned, and the loop uses it rather
        // than the array length.
        oSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out iNumBuildings, myConnection);



        for (Int16 j = 0; j < iNumBuildings; j++)
        {
            // lic_Number passes through Convert.ToInt16, so it must fit in the Int16 range.
            Int32 iBuildingNumber = Convert.ToInt16(oSpecs[j].lic_Number);
            SendOneBuildingStaffCohortAssociations(myConnection, iBuildingNumber, sFirstDayOfYear, yearXXYY, login_user, clientConfigV7, ref dt_detail);
        }

    }
    /// <summary>
    /// Passes the same arguments straight to the per-LEA version, which does all the work.
    /// </summary>
    public static void SendAllStaffEdOrgContactAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        SendAllStaffEdOrgContactAssociations_ForOneLea(myConnection, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);

    }


}
