/*
 * Static helpers for the partial class that turn local codes into reporting values, read
 * year-specific and building-specific MySQL tables, and call the MN SDK. Callers pass in every
 * connection, lookup DataTable and client configuration, so the methods keep no state of their
 * own. GetclientConfigV7 builds the SDK configuration from the Integrations table and stored
 * credentials. GetAllStudentSchoolAssociationsForAStudentAsDataTable and LookupIdentity then take
 * that configuration. Methods that report take the shared dt_detail table by ref and append result
 * or debug rows to it, so one table collects the messages for a whole run.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;

using System.Linq;
using System.Web;

using Newtonsoft.Json;
using SolviVex;
using ralvobex_client.Apis;
using ralvobex_client.Apis.Ceds;
using ralvobex_client.Apis.Ceds.ralvobexProfileSwap;
using ralvobex_client.Model;
using ralvobex_client.Modelv33;
using ralvobex_client.Identity.Model;

using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models.ComplexObjects;
using MelbeLix.Sdk.Models.Descriptors;
using MelbeLix.Sdk.Models;

using RalvoBexResponse = ralvobex_client.Model.RalvoBexResponse;
using RalvoBexRequest = ralvobex_client.Model.RalvoBexRequest;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

using Google.Apis.Classroom.v1.Data;


public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    public static DataTable GetAllGradingPeriodsInUseForTermType(MySqlConnection myConnection, string term_code, string school_term_date_table)
    {
        // Any term_code not handled by the switch leaves this empty, so the query has no WHERE
        // clause and returns every term in the date table.
        string where1 = "";
        switch (term_code)
        {
            //3 normal 'first longest'        
            case "1":
                // Code "1" selects all sixteen codes, while each longer period also brings in the
                // shorter periods listed for it. For example, "8" returns terms 8, 11 and 12, and
                // "4" returns only term 4.
                where1 = " WHERE td.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16)";
                break;
            case "2":
                where1 = " WHERE td.TermCode IN (2,4,5,11,12,13)";
                break;
            case "3":
                where1 = " WHERE td.TermCode IN (3,6,7,14,15,16)";
                break;

            //4 quarters        
            case "4":
                where1 = " WHERE td.TermCode IN (4)";
                break;
            case "5":
                where1 = " WHERE td.TermCode IN (5)";
                break;
            case "6":
                where1 = " WHERE td.TermCode IN (6)";
                break;
            case "7":
                where1 = " WHERE td.TermCode IN (7)";
                break;
            //4 trisections        
            case "8":
                where1 = " WHERE td.TermCode IN (8,11,12)";
                break;
            case "9":
                where1 = " WHERE td.TermCode IN (9,13,14)";
                break;
            case "10":
                where1 = " WHERE td.TermCode IN (10,15,16)";
                break;
            //6 trimesters    
            case "11":
                where1 = " WHERE td.TermCode IN (11)";
                break;
            case "12":
                where1 = " WHERE td.TermCode IN (12)";
                break;
            case "13":
                where1 = " WHERE td.TermCode IN (13)";
                break;
            case "14":
                where1 = " WHERE td.TermCode IN (14)";
                break;
            case "15":
                where1 = " WHERE td.TermCode IN (15)";
                break;
            case "16":
                where1 = " WHERE td.TermCode IN (16)";
                break;

            case "35":
                where1 = " WHERE td.TermCode IN (35)";
                break;
        }

        // Both joins are inner joins, so a term only comes back if it has a row in Static_Terms
        // and in the crosswalk. Without that, its description and descriptor columns would be
        // missing.
        string tableA = "Static_Terms", tableB = "static_GradingTermCrosswalk";

        // Date_Format with '%c/%e/%Y' gives month and day without leading zeros and a four-digit
        // year. Rows are sorted by TermCode, so callers see shorter-coded terms first.
        return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode " +
                                                ", tc.TermCodeDesc " +
                                                ", Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate " +
                                                ", Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate " +
                                                ", tcc.RalvoBexTermDescriptor_MN " +
                                                ", tcc.RalvoBexTermDescriptor_V3 " +
                                                " FROM " + school_term_date_table + " td" +
                                                " JOIN " + tableA + " tc ON tc.TermCode = td.TermCode " +
                                                " JOIN " + tableB + " tcc ON tcc.ZENRETIXTermCode = td.TermCode" +
                                                where1 +
                                                " ORDER BY td.TermCode", myConnection);
    }

    [Obsolete("Not Used in MN Yet", true)]
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaff> GetAllStaff_report(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The query helper fills dt_detail with its own rows, and the loop below appends one row
        // per staff record to the same table.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaff> all_staffs = ralvobex_zenretix.QueryStaffs(clientConfigV7, ref dt_detail);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaff staff in all_staffs)
        {
            string student_id = staff.StaffUniqueId;
            string LastSurname = staff.LastSurname;
            string FirstName = staff.FirstName;

            // Each staff member becomes a countable report row with code "003". The ERROR column
            // adds the value of StaffUniqueId after the name.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Staff: " + LastSurname + ", " + FirstName;
            dr["ERROR"] = "Staff: " + LastSurname + ", " + FirstName + "    state id:" + student_id;
            dr["ERROR_CODE"] = "003";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StaffAbsenceEvent, "Get", ref dt_detail);
        }

        // One extra summary row carries the count of records returned. It is added through the
        // same countable-row helper, so it also counts toward the report totals.
        DataRow dr_total = dt_detail.NewRow();
        dr_total["ERROR"] = "Total Staff: " + all_staffs.Count.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_total, IxteZa.Reporting.RalvoBexResourceTypes.StaffAbsenceEvent, "Get", ref dt_detail);


        return all_staffs;
    }

    public static void GetAllStudentSchoolAssociationsForAStudentAsDataTable(int school_id, string stateId, string student_name,
                    RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                                                     ref DataTable dt_original_SSAs,
                                                                     ref DataTable dt_detail)
    {

        // The stopwatch spans the whole method, and its elapsed milliseconds are written to the
        // debug row at the end.
        Stopwatch stop_watch = Stopwatch.StartNew();
		// An empty stateId skips the SDK query entirely. The debug line below is still written, so
		// a run always records that the step finished.
		if (stateId != "")
		{
            var all_ssas = ralvobex_zenretix.QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, stateId, null, school_id);
            foreach (var one_ssa in all_ssas)
            {
                // The query is already filtered by stateId and school_id, but only associations
                // whose student reference matches stateId exactly are copied into
                // dt_original_SSAs.
                if (one_ssa.StudentReference.StudentUniqueId == stateId)
                {
                    string ssa_id = one_ssa.Id;

                    // Convert.ToDateTime parses EntryDate with the current culture when it is a
                    // string. An unparseable value throws and stops the loop.
                    DateTime entryDateTime = Convert.ToDateTime(one_ssa.EntryDate);
                    // Month and day are padded to two digits, so March 7 becomes "03/07/" followed
                    // by the four-digit year. The result is always MM/dd/yyyy.
                    string entryDate = entryDateTime.Month.ToString().PadLeft(2, '0') + "/" +
                                           entryDateTime.Day.ToString().PadLeft(2, '0') + "/" +
                                           entryDateTime.Year.ToString();

                    // dt_original_SSAs must already have Ref_Id, EntryDate and School_Id columns.
                    // Each match adds one row tagged with the school_id it was queried under.
                    DataRow dr = dt_original_SSAs.NewRow();
                    dr["Ref_Id"] = ssa_id;
                    dr["EntryDate"] = entryDate;
                    dr["School_Id"] = school_id;
                    dt_original_SSAs.Rows.Add(dr);


                }
            }
        }
        // The debug row uses the student name rather than the id, and it is logged even when no
        // associations matched.
        IxteZa.Reporting.addDebugLineToDetail("Student: " + student_name, "GetAllStudentSchoolAssociationsForAStudentAsDataTable completed", IxteZa.Reporting.RalvoBexResourceTypes.Student, "None", ref dt_detail, stop_watch.ElapsedMilliseconds);
    }

    public static string GetAttempStatusFromGradeNameAndCreditsEarned(DataTable dt_gradeNames, int gradeNumber, int overrideCredits)
    {
        string result = "";
        // Any positive overrideCredits returns "Pass" without looking at the grade table. Zero or
        // negative values fall through to the grade-name rules.
        if (overrideCredits > 0) // this takes precedence over everyhting
        {
            result = "Pass";
        }
        else
        {
            // The grade is found by its LineNumber. If no row matches, the method returns an empty
            // string.
            DataRow[] drs = dt_gradeNames.Select("LineNumber = " + gradeNumber.ToString());
            if (drs.Length > 0)
            {
                string gradeName = drs[0]["Name"].ToString().Trim();
                // Names starting with "W" collapse to "W" and names starting with "I" collapse to
                // "I". A name like "WP" therefore counts as Withdrawn and "IP" as Incomplete. The
                // W check runs first, and the result "W" never starts with "I".
                gradeName = gradeName.StartsWith("W") ? "W" : gradeName;
                gradeName = gradeName.StartsWith("I") ? "I" : gradeName;

                // A blank grade name returns an empty string rather than a pass or fail.
                switch (gradeName)
                {
                    case "W":
                        result = "Withdrawn";
                        break;
                    case "AU":
                        result = "Audited";
                        break;
                    case "I":
                        result = "Incomplete";
                        break;
                    case "":
                        result = "";
                        break;
                    default:
                        // Every other name, such as "A" or "F", is decided by the row's IsCredit
                        // flag: true gives "Pass" and false gives "Fail". Convert.ToBoolean throws
                        // if IsCredit holds a non-boolean value.
                        if (Convert.ToBoolean(drs[0]["IsCredit"]))
                        {
                            result = "Pass";
                        }
                        else
                        {
                            result = "Fail";
                        }
                        break;
                }
            }
        }
        return result;
    }

    public static RalvoBex.MN.Sdk.Client.Configuration GetclientConfigV7(MySqlConnection myConnection, string yearXXYY)
    {
        // The Integrations table name depends on the year, and only an enabled row with VendorID 5
        // is used. When several rows match, the first one's ApiUrl wins.
        string sqlTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, ApiUrl FROM " + sqlTableName + " WHERE IsEnabled=1 AND VendorID=5;", myConnection);

        // The first two digits of yearXXYY give the fall year, so "2526" becomes 2025. A string
        // shorter than two characters throws here, before any try block.
        short schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string apiUrl = "";
        if (dt.Rows.Count > 0)
        {
            apiUrl = dt.Rows[0]["ApiUrl"].ToString();
            try
            {
                var clientConfigV7 = new RalvoBex.MN.Sdk.Client.Configuration();

                // Credentials are read from the database for the same year. Any exception from
                // this, from the token retriever or from setting up the configuration is logged to
                // the system event log, and the method returns null.
                GetCredentialsForTokenRetriever(myConnection, yearXXYY, out string clientId, out string clientSecret, out string realmId);
                var getToken = new RalvoBex.MN.Sdk.Client.TokenRetriever(clientId, clientSecret, realmId);

                clientConfigV7.SetCredentials(getToken);
                clientConfigV7.BasePath = apiUrl;
                // Only school year 2025 sets the profile lookup and profile swap names. For 2026
                // and every other year, the configuration is returned with those properties left
                // as they are.
                switch (schoolYear)
                {
                    
                    case 2025:
                        clientConfigV7.ralvobexProfileLookup = "ralsavio-twenty-six-twenty-seven-sis-vendor-profile";
                        clientConfigV7.ralvobexProfileSwap = "ralsavio-twenty-five-twenty-six-sis-vendor-profile";
                        break;
                    case 2026:
                        break;
                }
                return clientConfigV7;
            }
            catch (Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                return null;
            }
        }
        else // no vendor found
        {
            // Callers must handle a null configuration when no enabled vendor row exists for the
            // year.
            return null;
        }
    }

    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string result = "";
        // The loop scans every row without stopping, so if several rows share a DayNumber, the
        // last one's DayDate is returned. No match gives an empty string.
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                result = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return result;
    }

    [Obsolete("Not Used in MN Yet", true)]
    public static string GetRalvoBexPhoneType(string zenretix_type)
    {
        string result = "";
        // Several local codes can share one phone type, such as "30" and "31" both giving Mobile.
        // Unlisted codes return an empty string.
        switch (zenretix_type)
        {
            case "0":
            case "255":
                result = "Other";
                break;
            case "10":
                result = "Home";
                break;
            case "11":
                result = "Unlisted";
                break;
            case "30":
            case "31":
                result = "Mobile";
                break;
            case "20":
            case "21":
                result = "Work";
                break;
            case "40":
                result = "Fax";
                break;
        }
        return result;
    }


    [Obsolete("Not Used ?", true)]
    public static string GetGradeLevelPlacement(MySqlConnection myConnection,
                                                    string str_KindergartenGroup,
                                                    int db_bldgNum,
                                                    string yearXXYY)
    {
        // The SysInfo_SchoolData table is chosen by both year and building number.
        string tableA = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        string tableB = "Static_GradeLevelPlacementCodes_NE";
        
        string GRADE_LEVEL_PLACEMENT = "";

        // The LEFT JOIN keeps the school row even when SchoolGradeData01 has no placement code. In
        // that case GRADE_LEVEL_PLACEMENT comes back as an empty string, not "KG".
        MySqlCommand cmd = new MySqlCommand("Select s.LineNumber, " +
                                                                            " s.GradeLevel, " +
                                                                            " s.SchoolGradeData01, " +

                                                                            " sg.GradeID as GRADE_LEVEL_PLACEMENT " +

                                                                            " FROM " + tableA + " s " +
                                                                            " LEFT JOIN " + tableB + " sg " +
                                                                            " ON sg.GradeCode = s.SchoolGradeData01 " +

                                                                            " WHERE s.LineNumber = @kindergarten_group;", myConnection);
        cmd.Parameters.AddWithValue("@kindergarten_group", str_KindergartenGroup);
        DataTable dt1 = new DataTable();
        using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
        {
            da.Fill(dt1);
        }
        if (dt1.Rows.Count > 0)
        {
            GRADE_LEVEL_PLACEMENT = dt1.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            // "KG" is returned only when no school-data row has the given LineNumber.
            GRADE_LEVEL_PLACEMENT = "KG";
        }
        return GRADE_LEVEL_PLACEMENT;
    }

    public static string GetGradeZeroLevelIfAppropriate(MySqlConnection myConnection,
                                                    string yearXXYY,
                                                    string dbBuildingNum,
                                                    int grade_int,
                                                    string grade)
    {

        // dbBuildingNum is converted with Convert.ToInt32, so a non-numeric value throws before
        // any query runs.
        string gradeZeroTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt32(dbBuildingNum));
        string marssGradeLevelTable = "static_marssgradelevels";
        // The WHERE filter is on the joined MARSS table, so school rows without a matching
        // MarssGradeType are dropped, the same as with an inner join. grade_int is used both as
        // MarssGradeType and, through the join, as LineNumber.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber " +
                                                        ",  m.MarssGradeDescription " +
                                                        ",  s.GradeLevel " +
                                                        ",  s.GradeZeroLevel " +
                                                        ",  s.PkGroup " +
                                                        ",  s.SchoolGradeData01 " +
                                                        ",  s.SchoolGradeData02 " +
                                                        ",  s.SchoolGradeData03 " +
                                                        ",  s.SchoolGradeData04 " +
                                                        ",  s.SchoolGradeData05 " +
                                                        ",  s.BuildingNumber " +
                                                        ",  s.KindergartenIndicator " +
                                                        ",  s.TitleOne " +
                                                        ",  s.YearCapture " +
                                                        " FROM " + gradeZeroTable + " s " +
                                                        " LEFT JOIN " + marssGradeLevelTable + " m " +
                                                        " ON m.MarssGradeType = s.LineNumber " +
                                                        " WHERE m.MarssGradeType = " + grade_int.ToString() + ";", myConnection);
        // With no matching row, the grade passed in is returned unchanged.
        if (dt.Rows.Count > 0)
        {
            // If the row has a non-blank KindergartenIndicator, only "HK" is rewritten (to "KE"),
            // and other grades pass through. If the indicator is blank, every grade becomes "EE".
            if (dt.Rows[0]["KindergartenIndicator"].ToString().Trim() != "")
            {
                if (grade == "HK")
                {
                    grade = "KE";
                }
            }
            else
            {
                grade = "EE";
            }
        }
        return grade;
    }
    public static string GetGradeZeroLevelIfAppropriate_EEStu(MySqlConnection myConnection,
                                                    string yearXXYY,
                                                    string dbBuildingNum,
                                                    int grade_int,
                                                    string grade)
    {

        // Uses the same building-specific table and MARSS join as GetGradeZeroLevelIfAppropriate,
        // but decides the grade from GradeZeroLevel and PkGroup instead of the kindergarten
        // indicator.
        string gradeZeroTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt32(dbBuildingNum));
        string marssGradeLevelTable = "static_marssgradelevels";
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber " +
                                                        ",  m.MarssGradeDescription " +
                                                        ",  s.GradeLevel " +
                                                        ",  s.GradeZeroLevel " +
                                                        ",  s.PkGroup " +
                                                        ",  s.SchoolGradeData01 " +
                                                        ",  s.SchoolGradeData02 " +
                                                        ",  s.SchoolGradeData03 " +
                                                        ",  s.SchoolGradeData04 " +
                                                        ",  s.SchoolGradeData05 " +
                                                        ",  s.BuildingNumber " +
                                                        ",  s.KindergartenIndicator " +
                                                        ",  s.TitleOne " +
                                                        ",  s.YearCapture " +
                                                        " FROM " + gradeZeroTable + " s " +
                                                        " LEFT JOIN " + marssGradeLevelTable + " m " +
                                                        " ON m.MarssGradeType = s.LineNumber " +
                                                        " WHERE m.MarssGradeType = " + grade_int.ToString() + ";", myConnection);
        if (dt.Rows.Count > 0)
        {
            // Only the first returned row is read.
            string gradeZeroLevel = dt.Rows[0]["GradeZeroLevel"].ToString();
            
            // For a PK row with a non-empty PkGroup, that group replaces the grade. In every other
            // case, including a PK row with an empty group or no row at all, the incoming grade is
            // returned unchanged.
            if (gradeZeroLevel == "PK")
            {
                string pkGroup = dt.Rows[0]["PkGroup"].ToString();  //EE or EES
                if (pkGroup != "")
                {
                    grade = pkGroup;
                }
            }
        }
        return grade;
    }

    [Obsolete("Not Used ?", true)]
    public static string GetKindergartenGroupRalvobexGradeLevelCode(MySqlConnection myConnection,
                                                    string str_KindergartenGroup,
                                                    int db_bldgNum,
                                                    string yearXXYY,
                                                    out string KindergartenGroupTypeDescription)

    {
        // Uses the same building table as GetGradeLevelPlacement and adds the kindergarten-groups
        // table to get a description through the out parameter.
        string tableA = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        string tableB = "Static_GradeLevelPlacementCodes_NE";
        string tableC = "static_kindergartengroups";
        string GRADE_LEVEL_PLACEMENT = "";

        MySqlCommand cmd = new MySqlCommand("Select s.LineNumber, " +
                                                                            " s.GradeLevel, " +
                                                                            " s.SchoolGradeData01, " +
                                                                            " sg.GradeID as GRADE_LEVEL_PLACEMENT " +
                                                                            ",  skg.KindergartenGroupTypeDescription " +
                                                                            " FROM " + tableA + " s " +
                                                                            " LEFT JOIN " + tableC + " skg on(s.lineNumber = skg.KindergartenGroupType) " +
                                                                            " LEFT JOIN " + tableB + " sg " +
                                                                            " ON sg.GradeCode = s.SchoolGradeData01 " +
                                                                            " WHERE s.LineNumber = @kindergarten_group;", myConnection);
        cmd.Parameters.AddWithValue("@kindergarten_group", str_KindergartenGroup);
        DataTable dt1 = new DataTable();
        using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
        {
            da.Fill(dt1);
        }
        if (dt1.Rows.Count > 0)
        {
            GRADE_LEVEL_PLACEMENT = dt1.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
            KindergartenGroupTypeDescription = dt1.Rows[0]["KindergartenGroupTypeDescription"].ToString();
        }
        else
        {
            // When no row matches, both the returned placement and the out description are set to
            // "KG". When a row matches but a LEFT JOIN finds nothing, the matching value comes
            // back empty.
            KindergartenGroupTypeDescription = GRADE_LEVEL_PLACEMENT = "KG";
        }
        return GRADE_LEVEL_PLACEMENT;
    }

    public static string GetMarssGradeLevelFromGradeAndGradeZeroGroup(string grade, string grade_zero_group)
    {
        // Both inputs must parse as 16-bit integers, or Convert.ToInt16 throws FormatException or
        // OverflowException.
        int iGrade = Convert.ToInt16(grade);
        int iGradeZeroGroup = Convert.ToInt16(grade_zero_group);
        int intReturn = 0;
        // A positive group is added to the grade, so grade "3" with group "2" gives "5". A group
        // of zero or below uses a fixed offset of 6, so grade "3" with group "0" gives "9".
        if (iGradeZeroGroup > 0)
        {
            intReturn = iGrade + (iGradeZeroGroup);
        }
        else //should be <= 12 or already good
        {
            intReturn = iGrade + 6;
        }
        return intReturn.ToString();
    }
    public static string GetSchoolName(MySqlConnection myConnection, string building_number, string yearXXYY)
    {
        string result = "";
        // The buildings table is chosen by year only. The building number is passed as a command
        // parameter.
        string tableA = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        MySqlCommand cmd = new MySqlCommand("SELECT sb.BuildingName " +
                                                                 " FROM " + tableA + " sb " +
                                                                 " WHERE sb.BuildingNumber=@building_number;", myConnection);
        cmd.Parameters.AddWithValue("@building_number", building_number);
        DataTable dt1 = new DataTable();
        using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
        {
            da.Fill(dt1);
        }
        // An unknown building number returns an empty string instead of throwing.
        if (dt1.Rows.Count > 0)
        {
            result = dt1.Rows[0]["BuildingName"].ToString();
        }

        return result;
    }
    public static string GetSchoolNum(DataTable dt_sch_nums, int gradeGroup)
    {
        // gradeGroup is a row position in dt_sch_nums, not a key. A value outside the row count
        // throws IndexOutOfRangeException.
        return Convert.ToString(dt_sch_nums.Rows[gradeGroup]["SCH_NUM"]);
    }

    public static string GetSchoolNumForPS(DataTable dt_sch_nums, int client_number)
    {
        // Client 1490 reads SCH_NUM from row position 5, and every other client reads it from row
        // 0. Both depend on the row order of dt_sch_nums, such as the table built by
        // LoadSchoolData.
        if (client_number == 1490)
        {
            return Convert.ToString(dt_sch_nums.Rows[5]["SCH_NUM"]); //ES
        }
        else
        {
            return Convert.ToString(dt_sch_nums.Rows[0]["SCH_NUM"]); //PS
        }
    }

    [Obsolete("Not Used in MN Yet", true)]
    public static string GetSchoolYearTypeReferenceId_forOneYear(string cohort_year,
                                    int school_id,
                                    RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                    ref DataTable dt_detail)

    {
        return "";
    }

    public static string GetServiceCodeFromServices(string[] the_services, int services)
    {
        // "8" is the result for zero or negative counts and for two-service pairs not covered
        // below.
        string result = "8";
        // A single service returns its own code unchanged, and any count of 3 or more returns "7".
        if (services == 1)
        {
            result = the_services[0];
        }
        else if (services >= 3)
        {
            result = "7";
        }
        else if (services == 2)
        {
            // For two services the pair's order does not matter. 1 with 2 gives "4", 1 with 3
            // gives "6", and 2 with 3 gives "5", so ["3","2"] also gives "5". Any other pair,
            // including a repeated code like ["1","1"], keeps "8".
            switch (the_services[0])
            {
                case "1":
                    switch (the_services[1])
                    {
                        case "2":
                            result = "4";
                            break;
                        case "3":
                            result = "6";
                            break;
                    }
                    break;
                case "2":
                    switch (the_services[1])
                    {
                        case "1":
                            result = "4";
                            break;
                        case "3":
                            result = "5";
                            break;
                    }
                    break;
                case "3":
                    switch (the_services[1])
                    {
                        case "1":
                            result = "6";
                            break;
                        case "2":
                            result = "5";
                            break;
                    }
                    break;
            }
        }
        return result;
    }

    public static bool Is_CRDC_ReportingYear(Int16 school_year_as_of_fall)
    {
        bool result = false;
        // Only fall years 2017, 2019 and 2021 return true. Every other year, including later ones,
        // returns false.
        switch (school_year_as_of_fall)
        {
            case 2017:
            case 2019:
            case 2021:
                result = true;
                break;
        }
        return result;
    }

    [Obsolete("Not Used in MN Yet", true)]
    public static bool IsDistrictLevelStaff(string staff_classification)
    {
        bool result = false;
        // Codes 04, 05, 06, 09 and 20 return true. The blank code, the listed non-district codes
        // and any code not in the switch all return false.
        switch (staff_classification)
        {
            case "":
            case "01":
            case "02":
            case "03":
            case "07":
            case "08":
            case "10":
            case "11":
            case "12":
            case "13":
            case "14":
            case "15":
            case "16":
            case "17":
            case "18":
            case "19":
                result = false;
                break;
            case "04":
            case "05":
            case "06":
            case "09":
            case "20":
                result = true;
                break;
        }
        return result;
    }
    public static bool IsRalvoBexReportableEarlyEducationStudentRecord(string recordType, string programName)
    {
        bool result = false;
        // Only record type "EE" with program "SR" or "ECFE" returns true. The "/AB" variants, any
        // unlisted program, type "EES" and any other record type return false.
        switch (recordType)
        {
            case "EE":
                switch (programName)
                {
                    case "SR":
                    case "ECFE":
                        result = true;
                        break;

                    case "ECFE/AB":
                    case "SR/AB":
                    case "Other":
                    case "Private Preschool":
                    case "Child Care Center":
                    case "Family Child Care":
                        result = false;
                        break;
                }
                break;
            case "EES":
                result = false;
                break;
        }

        return result;
    }
    [Obsolete("Not Used in MN Yet", true)]
    public static bool IsGunFreeSchoolViolation(string ralvobex_weapon_code)
    {
        bool result = false;
        if (ralvobex_weapon_code == "02" // firearm
             || ralvobex_weapon_code == "05" // rifle
             || ralvobex_weapon_code == "08") //shotgun
        {
            result = true;
        }
        return result;
    }
    public static bool IsReportableSpecialEducationRecord(string primary_disability, string special_ed_evaluation_status, string special_ed_instructional_setting, out string message)
    {
        bool result = false;
        message = "";
        // A "0" in disability or setting is treated as not supplied. Only the three conditional
        // statuses and unknown statuses fill the out message, which is empty in every other case.
        switch (special_ed_evaluation_status)
        {
            case "4": //One-time evaluation
            case "6"://Revaluation / Reevaluation
                // Statuses 4 and 6 need both a primary disability and a setting. If either is "0",
                // the record is not reportable and the message explains what is required.
                if ((primary_disability != "0") && (special_ed_instructional_setting != "0"))
                {
                    result = true;
                }
                else
                {
                    message = "SEES 4 and 6 require both Setting (SEIS) and Primary Disability and depending on the student they may require Service Hours";
                    result = false;
                }
                break;
            // Status 5 needs only a primary disability, and the setting is not checked.
            case "5": //Fully Evaluated - Needs Setting (ESY Speech or Related Services Only)
                if ((primary_disability != "0"))
                {
                    result = true;
                }
                else
                {
                    message = "For SEES 5 Primary Disability is required, but Setting (SEIS) and Service Hours are not required.";
                    result = false;
                }
                break;
            case "7": //Reevaluation Determined Not Eligible
                if ((primary_disability != "0") && (special_ed_instructional_setting != "0"))
                {
                    result = true;
                }
                else
                {
                    message = "For SEES 7 both Setting (SEIS) and Primary Disability are required, but Services Hours are not required.";
                    result = false;
                }
                break;
            // Statuses 2, 3 and 8 are reportable regardless of disability or setting. Statuses 1
            // and 0 are never reportable and leave the message empty.
            case "2":
                result = true;
                break;
            case "3":
            case "8":
                result = true;
                break;
            case "1":
                result = false;
                break;
            case "0":
                result = false;
                break;
            // Any other status, including an empty string, is not reportable and sets a generic
            // message so callers can tell it apart from a known non-reportable status.
            default:
                result = false;
                message = "Unexpected special education evaluation status provided.";
                break;
        }
        return result;
    }

    public static DataTable LoadSchoolData(MySqlConnection myConnection,
                                                    string db_building_num,
                                                    string yearXXYY)
    {
        // Reads every grade row of the building's school-data table, in the order the database
        // returns them. LoadSchoolData depends on that order when it matches rows to the MARSS
        // table by position.
        string tableA = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt32(db_building_num));
        string tableB = "static_marssgradelevels";
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber " +
                                                                        ",  s.GradeLevel" +
                                                        ",  s.GradeZeroLevel " +
                                                        ",  s.PkGroup " +
                                                        ",  s.SchoolGradeData01 " +
                                                        ",  s.SchoolGradeData02 " +
                                                        ",  s.SchoolGradeData03 " +
                                                        ",  s.SchoolGradeData04 " +
                                                        ",  s.SchoolGradeData05 " +
                                                        ",  s.BuildingNumber " +
                                                        ",  s.KindergartenIndicator " +
                                                        ",  s.TitleOne " +
                                                        ",  s.YearCapture " +
                                                        " FROM " + tableA + " s;", myConnection);

        // Every MARSS grade-level row is loaded without ordering. Column index 1 is read below as
        // the grade code for the first rows.
        DataTable dt2 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tableB + ";", myConnection);

        // Builds a schema of nine string columns with short names such as SCH_NUM, which
        // GetSchoolNum and GetSchoolNumForPS read by row position.
        DataTable dt1 = new DataTable();
        DataColumn workCol2 = new DataColumn();
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "LINE_NUMB";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "GRADE";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "DAYS_SESS";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "NON_INST";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "DAY_LEN";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "SCH_NUM";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "TITLE_1";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "KG_IND";
        dt1.Columns.Add(workCol2);
        workCol2 = new DataColumn();
        workCol2.DataType = System.Type.GetType("System.String");
        workCol2.ColumnName = "YR_CAPTURE";
        dt1.Columns.Add(workCol2);

        // Clone copies only the columns, so the result starts empty and gets one row per
        // school-data row.
        DataTable dt_no_desc = dt1.Clone();
        int cntr = dt.Rows.Count;

        // Rows are added and filled by the same index i, so output row i always matches source row
        // i.
        for (int i = 0; i < cntr; i++)
        {
            dt_no_desc.Rows.Add(dt_no_desc.NewRow());
            dt_no_desc.Rows[i]["LINE_NUMB"] = Convert.ToString(dt.Rows[i]["LineNumber"]);
            // Only the first seven rows take their grade from the grade-zero logic, and every
            // later row uses GradeLevel as stored.
            if (i < 7)
            {
                // Among those first rows, a PK row uses its PkGroup as the grade.
                if (Convert.ToString(dt.Rows[i]["GradeZeroLevel"]) == "PK")
                {
                    dt_no_desc.Rows[i]["GRADE"] = Convert.ToString(dt.Rows[i]["PkGroup"]);
                }
                else
                {
                    // A non-PK row among the first seven takes the value from the same row
                    // position in the MARSS table, so both tables must list these rows in the same
                    // order. A MARSS table with fewer rows than needed throws an index error.
                    dt_no_desc.Rows[i]["GRADE"] = Convert.ToString(dt2.Rows[i][1]);
                }

            }
            else
            {
                // Rows from index 7 onward copy GradeLevel directly.
                dt_no_desc.Rows[i]["GRADE"] = Convert.ToString(dt.Rows[i]["GradeLevel"]);
            }
            dt_no_desc.Rows[i]["DAYS_SESS"] = Convert.ToString(dt.Rows[i]["SchoolGradeData03"]);
            // yearXXYY is compared as a number, so "1415" fills NON_INST from SchoolGradeData04,
            // while "1516" and later leave the column null.
            if (Convert.ToInt32(yearXXYY) < 1516)
            {
                dt_no_desc.Rows[i]["NON_INST"] = Convert.ToString(dt.Rows[i]["SchoolGradeData04"]);
            }
            dt_no_desc.Rows[i]["DAY_LEN"] = Convert.ToString(dt.Rows[i]["SchoolGradeData05"]);
            dt_no_desc.Rows[i]["SCH_NUM"] = Convert.ToString(dt.Rows[i]["BuildingNumber"]);
            dt_no_desc.Rows[i]["TITLE_1"] = Convert.ToString(dt.Rows[i]["TitleOne"]);
            dt_no_desc.Rows[i]["KG_IND"] = Convert.ToString(dt.Rows[i]["KindergartenIndicator"]);
            dt_no_desc.Rows[i]["YR_CAPTURE"] = Convert.ToString(dt.Rows[i]["YearCapture"]);
        }
        // Callers receive rows in source order, with GRADE chosen as described above and every
        // other column copied as a string.
        return dt_no_desc;
    }

    public static RalvoBex.MN.Sdk.Models.Identity.IdentitySearchResponse LookupIdentity(MySqlConnection myConnection, string yearXXYY,
                                                                                    RalvoBex.MN.Sdk.Client.Configuration clientConfigV7,
                                                                                    string lastname,
                                                                                    string firstname,
                                                                                    string middlename,
                                                                                    string suffix,
                                                                                    string birthdate,
                                                                                    string gender,
                                                                                    string birthCity,
                                                                                    string birthCountry,
                                                                                    string stateId,
                                                                                    string LocalPersonId,
                                                                                    out string status,
                                                                                    ref DataTable dt_detail
                                                                                   )
    {
        status = "";
        // A blank birthdate, first name, last name or gender returns null before any API call, and
        // no detail row is added.
        if (birthdate.Trim().Length == 0 || firstname.Trim().Length == 0 || lastname.Trim().Length == 0 || gender.Trim().Length == 0)
            return null;

        RalvoBex.MN.Sdk.Models.Identity.IdentitySearchResponse apiResponse = null;

        var apiInstance = new RalvoBex.MN.Sdk.Apis.Identity.IdentitiesApi(clientConfigV7);

        // The birthdate is parsed with Convert.ToDateTime outside the try block, so an unparseable
        // date throws to the caller. Any gender other than "M" after trimming is sent as "F", and
        // birthCity is passed as the location's state.
        RalvoBex.MN.Sdk.Models.Identity.IdentityCreateRequest all_data = new RalvoBex.MN.Sdk.Models.Identity.IdentityCreateRequest(
            value: stateId,
            birthDate: Convert.ToDateTime(birthdate),
            birthData: new RalvoBex.MN.Sdk.Models.Identity.Location(state: birthCity, country: birthCountry),
            position: null,
            firstName: firstname,
            middleName: middlename,
            suffix: suffix,
            lastSurname: lastname,
            sex: gender.Trim() == "M" ? "M" : "F"
            );

        string status_code = "";
        string status_message = "";
        try
        {
            // On success, both status_code and the out status hold the response status code as a
            // string. An ApiException leaves status empty and records the error code and message
            // instead. Other exception types are not caught here.
            var response = apiInstance.IdentitiesCreateWithHttpInfo(all_data);
            status_code = response.StatusCode.ToString();
            status = response.StatusCode.ToString();
        }

        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            status_code = e.ErrorCode.ToString();
            status_message = e.Message;
        }
        // Exactly one detail row is added per call that passes the required-field check, whether
        // the call succeeded or failed. For a success the row's message part is empty.
        DataRow dr1 = dt_detail.NewRow();
        dr1["ERROR_STU"] = "Student: " + lastname + ", " + firstname;
        dr1["ERROR"] = status_code.ToString() + " " + status_message;
        dt_detail.Rows.Add(dr1);
        // The SDK response object is not read into apiResponse, so callers should use the out
        // status and the dt_detail row to see the outcome.
        return apiResponse;
    }
}
