/*
 * Reads students, buildings, grade data and bell schedules from MySQL tables chosen by school
 * year, and pushes program associations, grade calendars and class periods to the RalvoBex MN API.
 * Every method writes its progress and problems into the caller's dt_detail table, which is passed
 * by ref and grows across calls. The three SendAll association methods share one flow: load the
 * eligible students, list the buildings in the report, and hand each student whose building is
 * known to a per-student sender. SendOneBuildingCalendars builds one row per reported grade, plus
 * one row for early-education students, and sends a calendar for each row that has days and
 * minutes. SendOneBuildingClassPeriods first reports sections with a broken bell schedule or
 * period setup, then posts every stored class period for the school.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized; //Required for NameValueCollection
using System.Data;
using System.Diagnostics;
using System.Linq;
using MySql.Data.MySqlClient;
using ZENRETIX.RalvoBexMessages.RalvoBexHelpers;
using BririVio.SqlTableDefinitions_Thread_Safe;
using BririVio.Configs_Thread_Safe;
using BririVio.ZENRETIXEnumerations;
using BririVio.SchoolDefinitions_Thread_Safe;
using IxteZa;
using GalmeNia;
using BririVio.Tags;
using SolviVex;
using BririVio.ZENRETIXExtensionMethods;


using BririVio.ExportZENRETIXTableToJSON;
using ZENRETIXResourceOperations;

using RalvoBex.MN.Sdk.Common;
using RalvoBex.MN.Sdk.Models.Attributes;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Models.Converters;

using RalvoBex.MN.Sdk.Apis.Mnprofile;


using static IxteZa.Reporting;
using System.Security.Cryptography;
using RalvoBex.MN.Sdk.Client;


public partial class ralvobex_mn_2324_aligned : ZENRETIX.ralvobex_zenretix
{
    #region StudentPSEOConcurrentProgramAssociations

    /// <summary> 
    /// sends all Student Program Associations,  
    /// each individuals building is determined
    /// then full report is sent
    /// to RalvoBex for each building
    /// </summary>  

    public static void SendAllStudentPSEOConcurrentProgramAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {



        // GetAYearTablename turns the base name and the year code into the students table for that
        // year; the name is spliced straight into the SQL text below.
        string studentTableAYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The contact reference table has no year suffix, so every school year reads the same
        // table.
        string studentContactRefOtherAYear = "StuContactRefOther";

        // Only students flagged for state reporting and not in grade 98 are returned. The LEFT
        // JOIN keeps students with no contact row; their StateId is then NULL. dbBldgNum falls
        // back to BuildingNumber when DbBuildingNumber is NULL, so building 12 with no db building
        // gives 12. The CASE maps every value other than 'M', NULL included, to Female. Sorting by
        // building, grade and name keeps the sends, and the report lines they produce, grouped by
        // building.
        DataTable dt_Students = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "Select s.StuRefNum  " +
            ", s.IsMember  " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate  " +
            ", s.BuildingNumber  " +
            ", s.DbBuildingNumber  " +
            ", IFNULL(s.DbBuildingNumber, s.BuildingNumber) AS dbBldgNum  " +
            ", s.Grade  " +
            ", s.LastName  " +
            ", s.FirstName  " +
            ", IFNULL(s.MiddleName, '') AS MiddleName  " +
            ", IFNULL(s.SuffixName, '') AS SuffixName  " +
            ", s.StudentID AS LocalId  " +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender  " +
            ", scro.MarssAlternateID AS StateId  " +
            "  From " + studentTableAYear + " s  " +
            "  LEFT JOIN " + studentContactRefOtherAYear + " scro ON scro.StuRefNum = s.StuRefNum  " +

            "  WHERE s.IsIncludeInStateReporting = 1  " +
            "  AND s.Grade!=98  " +

            "  ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;"


            , myConnection);


        // The buildings table for the year gives the set of building numbers that a student's
        // building must match before anything is sent.
        string localSchool = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Only BuildingNumber is read from this result below; the dbBldgNum column is selected but
        // never used here.
        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
            " FROM " + localSchool + " b;",
            myConnection);

        // With zero buildings the block below is skipped, and every student later falls into the
        // no-match branch.
        int schootableRows = dt_Schools.Rows.Count;

        if (schootableRows > 0)
        {
            for (int row = 0; row < schootableRows; row++)
            {
                string BuildingNumber = "0";

                BuildingNumber = dt_Schools.Rows[row]["BuildingNumber"].ToString();

                // One "001" summary line is written per building before any student is processed,
                // so the report lists the buildings first and the per-student results after them.
                Reporting.addSummaryLineToDetail("Building " + BuildingNumber, ref dt_detail, "001");

            }

            // AcceptChanges only commits row states in this in-memory table; it writes nothing
            // back to the database.
            dt_Schools.AcceptChanges();

        }


        // go student by student, sending active associations
        for (short rowcount = 0; rowcount < dt_Students.Rows.Count; rowcount++)
        {
            // Each row field is read as text; ToString on a NULL column yields an empty string.
            string studRefNum = dt_Students.Rows[rowcount]["StuRefNum"].ToString();
            string dbBldgNum = dt_Students.Rows[rowcount]["dbBldgNum"].ToString();
            string BuildingNumber = dt_Students.Rows[rowcount]["BuildingNumber"].ToString();
            // Convert.ToInt16 requires numeric text in the short range. Text such as "007" becomes
            // 7, while empty or non-numeric text throws, which ends the whole loop.
            int client_dbBldgNum = Convert.ToInt16(dbBldgNum);
            short client_BuildingNumber = (short)Convert.ToInt16(BuildingNumber);
            // StateId is empty when the LEFT JOIN found no contact row for the student.
            string stateID = dt_Students.Rows[rowcount]["StateId"].ToString();
            // The filter quotes the building number as a literal. Building "12" gives
            // BuildingNumber = '12', which DataTable.Select evaluates against dt_Schools.
            string select = "BuildingNumber = '" + BuildingNumber + "'";

            // A student is sent only when at least one building row carries the same number, so a
            // building missing from the year's building table blocks all of its students.
            if (dt_Schools.Select(select).Length > 0)
            {
                // The db building number goes through a short and back to text, which normalises
                // it: "007" is passed as "7".
                SendOneStudentPSEOConcurrentProgramAssociations(myConnection, stateID,
                    studRefNum, client_dbBldgNum.ToString(), yearXXYY,
                    clientConfigV7, ref dt_detail);

            }
            else
            {
                // A student with no matching building gets its own summary line, so a missing
                // building yields one line per affected student.
                Reporting.addSummaryLineToDetail("Student's Building with no match: " + select, ref dt_detail, "001");
            }

        } //end  for(short rowcount = 0; rowcount < dt_Students.Rows.Count; rowcount++)
    }


    #endregion

    #region StudentPSEOProgramAssociations

    /// <summary> 
    /// sends all Student Program Associations,  
    /// each individuals building is determined
    /// then full report is sent
    /// to RalvoBex for each building
    /// </summary>  

    public static void SendAllStudentPSEOProgramAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {



        // This is the same student query as the concurrent-program sender. Only the per-student
        // call differs, so any filter change should be made in all three senders.
        string studentTableAYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // This contact reference table is shared across years, as in the other senders.
        string studentContactRefOtherAYear = "StuContactRefOther";

        // The filters are state-reporting students not in grade 98. NULL DbBuildingNumber falls
        // back to BuildingNumber, and the ordering groups students by building.
        DataTable dt_Students = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "Select s.StuRefNum  " +
            ", s.IsMember  " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate  " +
            ", s.BuildingNumber  " +
            ", s.DbBuildingNumber  " +
            ", IFNULL(s.DbBuildingNumber, s.BuildingNumber) AS dbBldgNum  " +
            ", s.Grade  " +
            ", s.LastName  " +
            ", s.FirstName  " +
            ", IFNULL(s.MiddleName, '') AS MiddleName  " +
            ", IFNULL(s.SuffixName, '') AS SuffixName  " +
            ", s.StudentID AS LocalId  " +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender  " +
            ", scro.MarssAlternateID AS StateId  " +
            "  From " + studentTableAYear + " s  " +
            "  LEFT JOIN " + studentContactRefOtherAYear + " scro ON scro.StuRefNum = s.StuRefNum  " +
            "  WHERE s.IsIncludeInStateReporting = 1  " +
            "  AND s.Grade!=98  " +
            "  ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;"


            , myConnection);


        // Building list for the year; a student is processed only when its building number appears
        // here.
        string localSchool = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); //"static_buildings";

        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
            " FROM " + localSchool + " b;",
            myConnection);

        // An empty building list skips the summary lines and sends every student to the no-match
        // branch.
        int schootableRows = dt_Schools.Rows.Count;

        if (schootableRows > 0)
        {
            for (int row = 0; row < schootableRows; row++)
            {
                string BuildingNumber = "0";

                BuildingNumber = dt_Schools.Rows[row]["BuildingNumber"].ToString();

                // Writes the building summary lines ahead of the per-student output.
                Reporting.addSummaryLineToDetail("Building " + BuildingNumber, ref dt_detail, "001");

            }

            // AcceptChanges affects only the local DataTable's row states.
            dt_Schools.AcceptChanges();

        }


        // go student by student, sending active associations
        for (short rowcount = 0; rowcount < dt_Students.Rows.Count; rowcount++)
        {
            string studRefNum = dt_Students.Rows[rowcount]["StuRefNum"].ToString();
            // dbBldgNum already holds the fallback from the query, so it is never empty unless
            // both building columns are NULL.
            string dbBldgNum = dt_Students.Rows[rowcount]["dbBldgNum"].ToString();
            string BuildingNumber = dt_Students.Rows[rowcount]["BuildingNumber"].ToString();
            // This conversion throws on empty or out-of-range text, such as a value above 32767,
            // and that aborts the remaining students.
            int client_dbBldgNum = Convert.ToInt16(dbBldgNum);
            short client_BuildingNumber = (short)Convert.ToInt16(BuildingNumber);
            string stateID = dt_Students.Rows[rowcount]["StateId"].ToString();
            // The Select filter string is also echoed into the report when no building matches.
            string select = "BuildingNumber = '" + BuildingNumber + "'";

            // The student is sent only when its building exists in dt_Schools.
            if (dt_Schools.Select(select).Length > 0)
            {
                // The db building number is passed as normalised text, for example "7" for a
                // stored "007".
                SendOneStudentPSEOProgramAssociations(myConnection, stateID,
                    studRefNum, client_dbBldgNum.ToString(), yearXXYY,
                    clientConfigV7, ref dt_detail);

            }
            else
            {
                // One line is written per unmatched student, carrying the filter text so the
                // building number is visible.
                Reporting.addSummaryLineToDetail("Student's Building with no match: " + select, ref dt_detail, "001");
            }

        } //end  for(short rowcount = 0; rowcount < dt_Students.Rows.Count; rowcount++)
    }


    #endregion

    #region Student Section Associations

    /// <summary> 
    /// sends all Students 
    /// to RalvoBex for each building
    /// </summary> 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudents(MySqlConnection myConnection,
                                            string yearXXYY,
                                            Configuration clientConfigV7,
                                            string grade_level,
                                            ref DataTable dt_detail)
    {

    }


    #endregion

    #region Student SAAP Program Associations

    /// <summary> 
    /// sends all Student Program Associations,  
    /// each individuals building is determined
    /// then full report is sent
    /// to RalvoBex for each building
    /// </summary>  
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudentSAAPProgramAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {



    }


    #endregion

    #region StudentSchoolFoodServiceProgramAssociations

    /// <summary> 
    /// sends all Student Program Associations,  
    /// each individuals building is determined
    /// then full report is sent
    /// to RalvoBex for each building
    /// </summary>  
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudentSchoolFoodServiceProgramAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {



    }


    #endregion

    #region StudentSection504PlanProgramAssociations

    /// <summary> 
    /// sends all Student Program Associations,  
    /// each individuals building is determined
    /// then full report is sent
    /// to RalvoBex for each building
    /// </summary>  
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudentSection504PlanProgramAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {



    }


    #endregion

    #region Student Section Associations

    /// <summary> 
    /// sends all Student Section Associations,  
    /// each individuals building is determined during each section send 
    /// in SendAllSectionsIncreaseProgress 
    /// to RalvoBex for each building
    /// </summary> 
    [Obsolete("Use SendStudentSectionAssociations", true)]
    public static void SendAllStudentSectionAssociations(MySqlConnection myConnection,
                                                                 string yearXXYY,
                                                                 int client_number,
                                                                 Configuration clientConfigV7,
                                                                 string grade_level,
                                                                 ref DataTable dt_detail,
                                                                ref int progress)
    {


    }


    /// <summary> 
    /// sends all Student Section Associations,  
    /// each individuals building is determined during each section send 
    /// in SendAllSectionsIncreaseProgress 
    /// to RalvoBex for each building
    /// </summary> 
    [Obsolete("Use SendStudentSectionAssociations", true)]
    public static void SendAllStudentSectionAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                int client_number,
                                                                Configuration clientConfigV7,
                                                                string grade_level,
                                                                ref DataTable dt_detail)
    {

    }



    /// <summary> 
    /// sends all Student Section Associations,  
    /// each individuals building is determined during each section send 
    /// in SendAllSectionsIncreaseProgress 
    /// to RalvoBex for each building
    /// </summary> 
    [Obsolete("Use SendStudentSectionAssociations", true)]
    public static void SendAllStudentSectionAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                int client_number,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {



    }


    #endregion

    #region StudentTitleIPartAProgramAssociations

    /// <summary> 
    /// sends all Student Program Associations,  
    /// each individuals building is determined
    /// then full report is sent
    /// to RalvoBex for each building
    /// </summary>  

    public static void SendAllStudentTitleIPartAProgramAssociations(MySqlConnection myConnection,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {



        // The Title I Part A sender uses the same year-specific students table as the other two
        // senders.
        string studentTableAYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The contact table name carries no year, so StateId comes from the same table for every
        // year.
        string studentContactRefOtherAYear = "StuContactRefOther";

        // This student selection matches the other two senders: state-reporting only, grade 98
        // excluded, ordered by building and then by name.
        DataTable dt_Students = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "Select s.StuRefNum  " +
            ", s.IsMember  " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate  " +
            ", s.BuildingNumber  " +
            ", s.DbBuildingNumber  " +
            ", IFNULL(s.DbBuildingNumber, s.BuildingNumber) AS dbBldgNum  " +
            ", s.Grade  " +
            ", s.LastName  " +
            ", s.FirstName  " +
            ", IFNULL(s.MiddleName, '') AS MiddleName  " +
            ", IFNULL(s.SuffixName, '') AS SuffixName  " +
            ", s.StudentID AS LocalId  " +
            ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender  " +
            ", scro.MarssAlternateID AS StateId  " +
            "  From " + studentTableAYear + " s  " +
            "  LEFT JOIN " + studentContactRefOtherAYear + " scro ON scro.StuRefNum = s.StuRefNum  " +
            "  WHERE s.IsIncludeInStateReporting = 1  " +
            "  AND s.Grade!=98  " +
            "  ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;"


            , myConnection);


        // The building list for the year decides which students are eligible to be sent.
        string localSchool = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY); //"static_buildings";

        // Only the BuildingNumber column of this result is used for matching.
        DataTable dt_Schools = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
            " FROM " + localSchool + " b;",
            myConnection);

        // When the table has no rows, no building lines are written and no student is sent.
        int schootableRows = dt_Schools.Rows.Count;

        if (schootableRows > 0)
        {
            for (int row = 0; row < schootableRows; row++)
            {
                string BuildingNumber = "0";

                BuildingNumber = dt_Schools.Rows[row]["BuildingNumber"].ToString();

                // Building summary lines come first in dt_detail, each with code "001".
                Reporting.addSummaryLineToDetail("Building " + BuildingNumber, ref dt_detail, "001");

            }

            // Commits row state in memory only; the Select calls below are unaffected by it.
            dt_Schools.AcceptChanges();

        }


        // go student by student, sending active associations
        for (short rowcount = 0; rowcount < dt_Students.Rows.Count; rowcount++)
        {
            string studRefNum = dt_Students.Rows[rowcount]["StuRefNum"].ToString();
            string dbBldgNum = dt_Students.Rows[rowcount]["dbBldgNum"].ToString();
            string BuildingNumber = dt_Students.Rows[rowcount]["BuildingNumber"].ToString();
            // This requires dbBldgNum to be numeric and to fit a short; otherwise an exception
            // stops the loop.
            int client_dbBldgNum = Convert.ToInt16(dbBldgNum);
            short client_BuildingNumber = (short)Convert.ToInt16(BuildingNumber);
            // An empty StateId is passed as it is when the student has no contact row.
            string stateID = dt_Students.Rows[rowcount]["StateId"].ToString();
            string select = "BuildingNumber = '" + BuildingNumber + "'";

            // A match on building number is required before the per-student send.
            if (dt_Schools.Select(select).Length > 0)
            {
                // The per-student call receives the normalised db building number, for example "7"
                // from "007".
                SendOneStudentTitleIPartAProgramAssociations(myConnection, stateID,
                    studRefNum, client_dbBldgNum.ToString(), yearXXYY,
                    clientConfigV7, ref dt_detail);

            }
            else
            {
                // Each student whose building is absent gets its own report line showing the
                // filter used.
                Reporting.addSummaryLineToDetail("Student's Building with no match: " + select, ref dt_detail, "001");
            }

        } //end  for(short rowcount = 0; rowcount < dt_Students.Rows.Count; rowcount++)
    }


    #endregion

    #region Calendar Dates


    /// <summary>
    /// USED in conjunction with reporting, this procedure reports Calendar 
    /// to the RalvoBex Community
    /// </summary>
    [Obsolete("Not Used in MN YET", true)]
    public static void SendOneBuildingCalendarDates(MySqlConnection myConnection,
                                                                int BuildingNumber,
                                                                int dbBldgNum,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {


    }

    /// <summary>
    /// USED in conjunction with the SendOneBuildingCalendarDates
    /// this procedure reports a single day.
    /// </summary>
    /// <param name="dayNumber">Day Type Discreption</param>
    /// <param name="dayDate">Date of the Day being requested</param>

    [Obsolete("Not Used in MN YET", true)]
    public static void SendOneBuildingCalendarDates_OneDay(MySqlConnection myConnection,
                                                                int dayNumber,
                                                                string calendarEventDescriptor,
                                                                int BuildingNumber,
                                                                int dbBldgNum,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail)
    {


    }

    /// <summary>
    /// USED in conjunction with reporting, this procedure reports Calendar 
    /// to the RalvoBex Community
    /// </summary>
    public static void SendOneBuildingCalendars(MySqlConnection myConnection,
                                                                int BuildingNumber,
                                                                int DbBuildingNumber,
                                                                int school_id,
                                                                string yearXXYY,
                                                                Configuration clientConfigV7,
                                                                ref DataTable dt_detail,
                                                                ref string progressmsg,
                                                                ref int progress2)
    {

        // The stopwatch starts here, but the elapsed time is not read anywhere in the shown code.
        Stopwatch stopWatch = Stopwatch.StartNew();// for Timing
        // The caller watches progress2 by ref. It starts at 0 and reaches 100 after the last grade
        // row.
        progress2 = 0;

        string marssGradeLevelTable = "static_marssgradelevels";
        // The century is built from the first two digits of the year code: "2324" gives "20"+"23",
        // which is 2023. This value drives the HK to KE rule below.
        short currentSchoolYear_multiPartKey_ccyy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string studentsTableAYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // The MARSS table is chosen per year, while the school data table is chosen per year and
        // per db building.
        string marssTableAYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string sysInfoSchoolDataAYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, DbBuildingNumber);

        // Appends this stage's name to the caller's running progress text.
        progressmsg = progressmsg + " - SendOneBuildingCalendars";


        //key is text descriptor, value is the RalvoBex Calendar code
        Dictionary<string, string> gradeLevels = new Dictionary<string, string>();

        // Returns one row per MARSS grade for this building. School data is joined on LineNumber =
        // Grade and the grade descriptor on MarssGradeType = LineNumber. Grades under 7 with
        // StateAidCategory 41 through 45 are left out here and picked up by dt_Prek below. When no
        // school data row exists for a grade, the sd columns come back NULL.
        DataTable dt_gradeLevels =
        DataAccess_thread_safe.RunSqlQuerywithDataTable(
           " SELECT m.Grade " //0
            + " ,  mg.MarssGradeDescriptor " //1
            + " ,  mg.MarssGradeType " //2
            + " ,  sd.LineNumber " //3
            + " ,  sd.GradeLevel " //4
            + " ,  sd.PkGroup AS PreschoolGroup " //5
            + " ,  sd.SchoolGradeData03 AS InstructionalDaysInSession " //6
            + " ,  sd.SchoolGradeData04 AS NonInstructionalDays " //7
            + " ,  sd.SchoolGradeData05 AS DayLengthInMinutes " //8
            + " ,  sd.BuildingNumber " //9
            + " ,  sd.KindergartenIndicator " //10
            + " FROM " + marssTableAYear + " m"
            + " LEFT JOIN " + studentsTableAYear + " s ON s.StuRefNum = m.StuRefNum"
            + " LEFT JOIN " + sysInfoSchoolDataAYear + " sd ON sd.LineNumber = m.Grade"
            + " LEFT JOIN " + marssGradeLevelTable + " mg ON mg.MarssGradeType = sd.LineNumber"
            + " WHERE m.DbBuildingNumber = " + DbBuildingNumber.ToString()
            + " AND s.BuildingNumber = " + BuildingNumber.ToString()
            + " AND s.IsIncludeInStateReporting = 1"
            + " AND NOT (m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46)"
            + " AND s.Grade <> 98"
            + " GROUP BY m.Grade"
            + " ORDER BY m.Grade;", myConnection);


        // This is the complement of the grade query's exclusion: grades under 7 with
        // StateAidCategory 41 through 45 for the same building and filters, again one row per
        // grade.
        DataTable dt_Prek = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            " SELECT m.Grade " //0
            + " FROM " + marssTableAYear + " m"
            + " LEFT JOIN " + studentsTableAYear + " s "
            + " ON s.StuRefNum = m.StuRefNum"
            + " WHERE m.DbBuildingNumber = " + DbBuildingNumber.ToString()
            + " AND s.BuildingNumber = " + BuildingNumber.ToString()
            + " AND s.IsIncludeInStateReporting = 1"
            + " AND (m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46)"
            + " AND s.Grade <> 98"
            + " GROUP BY m.Grade"
            + " ORDER BY m.Grade;"
            , myConnection);

        //code for EE and Preschool
        if (dt_Prek.Rows.Count > 0)
        {
            // When such students exist, exactly one synthetic row is appended, however many prek
            // grades there are. It marks a preschool calendar with zero days and minutes, which
            // the send test below still lets through because the group is "PS".
            DataRow dr = dt_gradeLevels.NewRow();
            dr["Grade"] = "0";
            dr["GradeLevel"] = "0";
            // Rows are ordered by grade, so the descriptor and type come from the lowest
            // qualifying grade.
            dr["MarssGradeDescriptor"] = dt_Prek.Rows[0]["Grade"].ToString();
            dr["PreschoolGroup"] = "PS";
            dr["InstructionalDaysInSession"] = "0";
            dr["NonInstructionalDays"] = "0";
            dr["DayLengthInMinutes"] = "0";
            dr["LineNumber"] = "0";
            dr["MarssGradeType"] = dt_Prek.Rows[0]["Grade"].ToString();
            // KindergartenIndicator is not set on the synthetic row, so it reads back as an empty
            // string, and the early-education branch below applies.
            dr["BuildingNumber"] = BuildingNumber.ToString();
            dt_gradeLevels.Rows.Add(dr);
        }

        // The loop covers the real grade rows first and then the synthetic preschool row, if one
        // was added.
        for (int rowCount = 0; rowCount < dt_gradeLevels.Rows.Count; rowCount++)
        {
            // Progress is the floor of the completed share in percent. With 3 rows this gives 33,
            // 66 and then 100.
            progress2 = (int)Math.Floor((Convert.ToDouble((rowCount + 1)) / Convert.ToDouble(dt_gradeLevels.Rows.Count)) * 100);

            string marssGradeDescriptor = dt_gradeLevels.Rows[rowCount]["MarssGradeDescriptor"].ToString();
            string marssGradeType = dt_gradeLevels.Rows[rowCount]["MarssGradeType"].ToString();
            // The synthetic row's Grade is the text "0", which converts to 0.
            int Grade = Convert.ToInt32(dt_gradeLevels.Rows[rowCount]["Grade"]);
            string kindergardenIndicator = dt_gradeLevels.Rows[rowCount]["KindergartenIndicator"].ToString();
            string prek_group = dt_gradeLevels.Rows[rowCount]["PreschoolGroup"].ToString();
            // Convert.ToInt16 throws on DBNull, so every real grade row needs a school data row
            // with day and minute values set.
            int instructionalDays = Convert.ToInt16(dt_gradeLevels.Rows[rowCount]["InstructionalDaysInSession"]);
            int dayLengthInMinutes = Convert.ToInt16(dt_gradeLevels.Rows[rowCount]["DayLengthInMinutes"]);

            //code for EE and Preschool - part B
            string temp_MarssGradeDescriptor = "";
            // Grades under 7 with no kindergarten indicator are sent as early education "EE". The
            // second descriptor is refined by preschool group: "PS" gives "EE - PS", a group
            // starting with P gives VPKGradeEE, one starting with R gives SRPlusGradeEE, and any
            // other group stays "EE".
            if (Grade < 7 && kindergardenIndicator == "")
            {
                marssGradeDescriptor = "EE";
                temp_MarssGradeDescriptor = "EE";
                if (prek_group == "PS")
                {
                    temp_MarssGradeDescriptor = "EE - PS";
                }
                else if (prek_group.Length > 0)
                {
                    // The length check above guarantees at least one character for this Substring.
                    switch (prek_group.Substring(0, 1))
                    {
                        case "P":
                            temp_MarssGradeDescriptor = "VPKGradeEE";
                            break;
                        case "R":
                            temp_MarssGradeDescriptor = "SRPlusGradeEE";
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // From school year 2023 onward, for example year code "2324", a descriptor of "HK"
                // is sent as "KE". Earlier years keep "HK".
                if (currentSchoolYear_multiPartKey_ccyy >= 2023)
                {
                    if (marssGradeDescriptor == "HK")
                    {
                        marssGradeDescriptor = "KE";
                    }
                }

                // Outside early education, both descriptor values are the same, including after
                // the HK to KE change.
                temp_MarssGradeDescriptor = marssGradeDescriptor;

            } // end-else


            // A calendar is sent only when both day count and day length are non-zero. A "PS"
            // preschool group bypasses this check, which lets the zero-valued synthetic row
            // through.
            if ((instructionalDays != 0 && dayLengthInMinutes != 0) || prek_group == "PS")
            {
                // Every calendar sent here uses the MARSS-A calendar type descriptor.
                string marss_CalendarTypeDescriptor = @"uri://education.mn.gov/CalendarTypeDescriptor#MARSS-A";

                // Both the plain descriptor and the refined one are passed, so the receiver gets
                // the grade code and also the early-education variant.
                SendOneCalendar(myConnection, school_id, marssGradeDescriptor,
                    kindergardenIndicator, instructionalDays, dayLengthInMinutes, temp_MarssGradeDescriptor, marss_CalendarTypeDescriptor,
                    yearXXYY, clientConfigV7, ref dt_detail
                    );
            }
            else
            {

                // Each zero value gets its own report line, so a grade with both zero produces two
                // lines and no calendar.
                if (instructionalDays == 0)
                {
                    Reporting.addSummaryLineToDetail("Calendar for SchoolID: " + school_id.ToString()
                      + "  Grade: " + marssGradeDescriptor
                      + " will not be sent.  There are students in this grade but the Instructional Days is 0 (can be edited on Ralsavio - MARSS - Edit School Data)",
                    ref dt_detail, "001");
                }

                if (dayLengthInMinutes == 0)
                {
                    Reporting.addSummaryLineToDetail("Calendar for SchoolID: " + school_id.ToString()
                        + "  Grade: " + marssGradeDescriptor
                        + " will not be sent.  There are students in this grade but the Day Length is 0 (can be edited on Ralsavio - MARSS - Edit School Data)",
                    ref dt_detail, "001");
                }
            }


        } //end for - for each school and grade

    }

    #endregion

    #region ClassPeriods
    /// <summary>
    /// Checks course sections against bell schedules and class periods, reporting each problem to
    /// dt_detail, then posts every stored class period for the building's school, one request per
    /// period.
    /// </summary>
    public static void SendOneBuildingClassPeriods(MySqlConnection myConnection
        , int bldgNum
        , int dbBldgNum
        , string yearXXYY
        , Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        // The century comes from the last two digits of the year code: "2324" gives "20"+"24",
        // which is 2024.
        short current_school_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The school id is looked up from the building number; it feeds both the school reference
        // on each posted period and the report text.
        int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference schoolRef = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference(schoolId);

        //Find out stuff about the table tblCourseSections                             
        string tableCourseSectionsAYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        // Course and section tables are per year and per db building, while bell schedules and
        // class periods are single shared tables. That is why the period query further down is not
        // limited to one building.
        string tableCoursesAYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tableBellSchedulesAYear = "BellSchedules";
        string tableClassPeriodsyear = "ClassPeriods";


        //This DataTable is used for checking for course sections whose period
        // is not defined in its bell schedule
        DataTable dt;
        // The LEFT JOIN to class periods needs both the schedule and the period number to match. A
        // section whose period is not defined in its schedule gets an empty PeriodName through
        // IFNULL, which the filter below picks up. GROUP BY returns one row per schedule and
        // period, so only one course name is shown per combination.
        dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT cs.BellScheduleID" +
                ", bs.ScheduleName" +
                ", c.UserCourseID" +
                ", c.CourseName" +
                ", cs.Period" +
                ", IFNULL(cp.PeriodName, '') AS PeriodName" +
                ", cp.PeriodNumber" +


                " FROM " + tableCourseSectionsAYear + " cs" +

                " JOIN " + tableCoursesAYear + " c" +
                " ON cs.CourseNum = c.CourseNum" +

                " LEFT JOIN " + tableBellSchedulesAYear + " bs" +
                " ON bs.ScheduleID = cs.BellScheduleID" +
                " LEFT JOIN " + tableClassPeriodsyear + " cp" +
                " ON cp.ScheduleID = cs.BellScheduleID" +
                " AND cs.Period = cp.PeriodNumber" +

               " GROUP BY cs.BellScheduleID,cs.Period" +
                 " ORDER BY cs.BellScheduleID,cs.Period;",
            myConnection);

        //report on periods that are bad
        string myExpression = "PeriodName = ''";
        DataRow[] foundRows;

        // Rows with an empty PeriodName are the sections whose period is missing from their bell
        // schedule.
        foundRows = dt.Select(myExpression);

        if (foundRows.Length > 0)
        {
            foreach (DataRow r in foundRows)
            {
                string BellScheduleName = r["ScheduleName"].ToString();
                string Period = r["Period"].ToString();
                string course = r["CourseName"].ToString();
                string course_num = r["UserCourseID"].ToString();

                // Each problem becomes a countable row with code "000" under the ClassPeriods post
                // category.
                DataRow dr2 = dt_detail.NewRow();
                dr2["ERROR_STU"] = "School: " + schoolId.ToString() + "  Course Name: " + course + "  Course#: " + course_num + "  Bell Schedule Name: " + BellScheduleName + "  Period: " + Period;
                dr2["ERROR"] = "You have course sections with Class Periods that are undefined for its bell schedule.  If appropriate, please edit class periods at Attendance > Bell Schedule and Class Periods > Edit Class Periods.";
                dr2["ERROR_CODE"] = "000";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, Reporting.RalvoBexResourceTypes.ClassPeriods, Reporting.APIMethodType.post, ref dt_detail);
            }
        }


        //query for not used periods.  
        //I did this because there was a possiblity for some or all course sections to not
        // be assigned bell schedules.
        DataTable dt_courseSections;
        // Inner joins keep only sections with a matching bell schedule, class period and course. A
        // BellScheduleID of 0 can therefore appear only when a schedule row with ScheduleID 0
        // exists.
        dt_courseSections = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT cs.BellScheduleID" +
                ", cs.Period" +
                ", cs.CourseNum" +
                ", c.CourseName" +
                ", c.UserCourseID" +

                ", IFNULL(bs.ScheduleName, '') AS BellScheduleName" +
                ", cp.PeriodName" +
                ", cp.PeriodNumber" +
                ", cp.ClassPeriodTypeDescriptor" +
                ", cp.StartTimeHour" +
                ", cp.StartTimeMinute" +
                ", cp.EndTimeHour" +
                ", cp.EndTimeMinute" +


                " FROM " + tableCourseSectionsAYear + " cs" +
                " JOIN " + tableBellSchedulesAYear + " bs" +
                " ON bs.ScheduleID = cs.BellScheduleID" +

                " JOIN " + tableClassPeriodsyear + " cp" +
                " ON cp.ScheduleID = cs.BellScheduleID AND cp.PeriodNumber = cs.Period" +

                " JOIN " + tableCoursesAYear + " c" +
                " ON c.CourseNum = cs.CourseNum" +

                " GROUP BY cs.BellScheduleID,cs.Period " +
                " ORDER BY cs.BellScheduleID,cs.Period;",
            myConnection);

        // report on sections not assigned a pariod
        myExpression = "BellScheduleID = 0 AND (BellScheduleName = '' OR BellScheduleName = 'Not Specified') ";

        // This filter matches sections whose schedule id is 0 and whose schedule name is empty or
        // "Not Specified".
        foundRows = dt_courseSections.Select(myExpression);

        if (foundRows.Length > 0)
        {
            foreach (DataRow r in foundRows)
            {
                string course = r["CourseName"].ToString();
                string course_num = r["UserCourseID"].ToString();
                string Period = r["Period"].ToString();

                DataRow dr2 = dt_detail.NewRow();
                // The message names the course and period, so the user can locate the section
                // without a schedule.
                dr2["ERROR_STU"] = "School: " + schoolId.ToString() + "  Course Name: " + course + "  Course#: " + course_num + "  Period: " + Period;
                dr2["ERROR"] = "You have a course section with no bell schedule assigned.  If appropriate, please edit class periods at Attendance > Bell Schedule and Class Periods > Edit Class Periods.";
                dr2["ERROR_CODE"] = "000";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, Reporting.RalvoBexResourceTypes.ClassPeriods, Reporting.APIMethodType.post, ref dt_detail);
            }
        }




        //query for all periods in defined bell schedules and periods regardless of
        //whether the bell schedule is used.
        DataTable dt_ClassPeriod = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT" +
                 " bs.ScheduleID AS BellScheduleID" +
                 ", bs.ScheduleName AS BellScheduleName" +
                 ", cp.PeriodName" +
                 ", cp.PeriodNumber" +
                 ", cp.ClassPeriodTypeDescriptor" +
                 ", cp.StartTimeHour" +
                 ", cp.StartTimeMinute" +
                 ", cp.EndTimeHour" +
                 ", cp.EndTimeMinute" +


                " FROM " + tableClassPeriodsyear + " cp" +

               " JOIN " + tableBellSchedulesAYear + " bs" +
               " ON cp.ScheduleID = bs.ScheduleID;"
               , myConnection);




        // One API client, built from the caller's configuration, serves every post in the loop.
        RalvoBex.MN.Sdk.Apis.Mnprofile.ClassPeriodsApi classPeriodsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.ClassPeriodsApi(clientConfigV7);
        int status = 0;
        string error = "";
        // When no class periods are stored at all, a single "000" row is reported instead.
        if (dt_ClassPeriod.Rows.Count > 0)
        {
            for (int i = 0; i < dt_ClassPeriod.Rows.Count; i++)
            {
                string temp_periodName = dt_ClassPeriod.Rows[i]["PeriodName"].ToString();
                // The posted name is the schedule name, a space and the period name: "Regular" and
                // "1st" give "Regular 1st". It is blank after trimming only when both parts are
                // empty.
                string periodName = dt_ClassPeriod.Rows[i]["BellScheduleName"].ToString() + " " + temp_periodName;
                string periodType = dt_ClassPeriod.Rows[i]["ClassPeriodTypeDescriptor"].ToString();
                // The hour goes through a short before padding, and the minute is padded as text:
                // hour 8 and minute "5" give "08:05", hour 13 and "30" give "13:30". A NULL hour
                // throws here.
                int beginTimeHour = Convert.ToInt16(dt_ClassPeriod.Rows[i]["StartTimeHour"]);
                string beginTimeMinute = dt_ClassPeriod.Rows[i]["StartTimeMinute"].ToString();
                string beginTime = beginTimeHour.ToString().PadLeft(2, '0') + ":" + beginTimeMinute.PadLeft(2, '0');
                int endTimeHour = Convert.ToInt16(dt_ClassPeriod.Rows[i]["EndTimeHour"]);
                string endTimeMinute = dt_ClassPeriod.Rows[i]["EndTimeMinute"].ToString();
                string endTime = endTimeHour.ToString().PadLeft(2, '0') + ":" + endTimeMinute.PadLeft(2, '0');
                // Each class period carries exactly one meeting time, built from the padded end
                // and begin strings.
                List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexClassPeriodMeetingTime> time_list = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexClassPeriodMeetingTime>();
                RalvoBex.MN.Sdk.Models.Resources.RalvoBexClassPeriodMeetingTime tim = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexClassPeriodMeetingTime(endTime, beginTime);
                time_list.Add(tim);
                RalvoBex.MN.Sdk.Models.Resources.ClassPeriodExtensions ralvobexExtList = new RalvoBex.MN.Sdk.Models.Resources.ClassPeriodExtensions();
                // The type descriptor URI is formed by appending the stored
                // ClassPeriodTypeDescriptor code, so an empty code yields a URI ending in "#".
                RalvoBex.MN.Sdk.Models.Resources.MnClassPeriodExtension mn = new RalvoBex.MN.Sdk.Models.Resources.MnClassPeriodExtension(@"uri://education.mn.gov/ClassPeriodTypeDescriptor#" + periodType);
                ralvobexExtList.MN = mn;

                // Periods whose combined name is blank are reported and never posted.
                if (periodName.Trim() != "")
                {
                    //Note: this part of the code cannot distinguish between one BellSchedule and all of them
                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexClassPeriod v;

                    v = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexClassPeriod(new System.Guid().ToString()
                        , periodName, schoolRef, time_list, null, null, ralvobexExtList);
                    // Status and error are reset before each post, so a previous failure cannot
                    // leak into this period's report row.
                    status = 0;
                    error = "";
                    try
                    {
                        // On success, status holds the HTTP status code. An ApiException stores
                        // its code and message instead; exceptions of other types leave this
                        // method.
                        status = classPeriodsApi.PostclassPeriodWithHttpInfo(v).StatusCode;
                    }
                    catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                    {
                        status = ex.ErrorCode;
                        error = ex.Message;
                    }
                    // Every attempted post, successful or not, produces one report row carrying
                    // the status and the JSON that was sent.
                    DataRow dr2 = dt_detail.NewRow();
                    dr2["ERROR_STU"] = "School: " + schoolId.ToString() + "  Period: " + temp_periodName;
                    dr2["ERROR"] = status.ToString() + " " + error;
                    dr2["ERROR_CODE"] = status.ToString();
                    dr2["JSON_SENT"] = v.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, Reporting.RalvoBexResourceTypes.ClassPeriods, Reporting.APIMethodType.post, ref dt_detail);
                }
                else
                {
                    // A blank period name is reported with code "000" and nothing is sent for it.
                    DataRow dr2 = dt_detail.NewRow();
                    dr2["ERROR_STU"] = "SchoolId: " + schoolId.ToString();
                    dr2["ERROR"] = "SendOneBuildingClassPeriod: Class Period Name not set. Please edit at Attendance > Bell Schedules and Class Periods > Edit Class Periods.";
                    dr2["ERROR_CODE"] = "000";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, Reporting.RalvoBexResourceTypes.ClassPeriods, Reporting.APIMethodType.post, ref dt_detail);
                }
            }
        }
        else
        {
            // A single row records that the class periods table returned no rows at all.
            DataRow dr2 = dt_detail.NewRow();
            dr2["ERROR_STU"] = "SchoolId: " + schoolId.ToString();
            dr2["ERROR"] = "SendOneBuildingClassPeriod: No class periods defined for this school. Please edit at Attendance > Bell Schedules and Class Periods > Edit Class Periods.";
            dr2["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, Reporting.RalvoBexResourceTypes.ClassPeriods, Reporting.APIMethodType.post, ref dt_detail);
        }

    }
    #endregion
}
