/*
 * Code-behind for a page that lists, adds, exports and edits a student's medication appointments.
 * It works on master appointment rows and the daily appointment rows generated from them, both
 * held in year-specific MySQL tables, and binds them to Telerik list and grid controls inside
 * update panels. LoadStudentAppointments can insert a default master row through
 * LoadOneRow_Appointments, then rebinds the list with an added OccurrenceInfo summary. The
 * radio-button handlers copy selections into text boxes of the item being edited.
 * rlv_student_appointments_RowUpdating validates the edit, saves it, regenerates the daily rows
 * and reloads both lists. Shared inputs are page members such as pStuRefNum, the district time
 * zone values and the ddl_time format choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data;
using PrireTia;
using GalmeNia;
using System.Configuration;
using Telerik.Web.UI;

public partial class edit_student_medications : System.Web.UI.Page
{
    /// <summary>
    /// Builds one UNION query from four SELECT branches and binds the result to the daily
    /// appointments grid. Branches one and three join catalog medications (static_medications) on
    /// ProductNdc. Branches two and four join user-defined medications by casting their
    /// AutoSequenceID to text and matching it against ProductNdc. Branches three and four also join
    /// SysInfo_SpecialAtt on the day's DayNumber for this building. UNION, not UNION ALL, drops
    /// rows that come out identical, so an appointment matched by both a plain branch and a
    /// special-attendance branch is listed once.
    /// </summary>
    protected void LoadStudentDailyAppointments()
    {
        // These four tables use fixed names, while the ones below are resolved per academic year
        // through GetAYearTablename.
        string static_medications = "static_medications";
        string sysinfo_specialatt = "SysInfo_SpecialAtt";
        string meds_user_defined = "medications_user_defined";
        string static_appt_actions = "static_medappointmentactions";
        string table_students = SqlTableDefinitions.GetAYearTablename("Students");
        string table_days = SqlTableDefinitions.GetAYearTablename("DayNames");
        string table_student_medications = SqlTableDefinitions.GetAYearTablename("student_medications");
        string table_student_med_appointments = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");

        // The current building's license number is used both to scope the rows and in the
        // SysInfo_SpecialAtt join. Convert.ToInt32 throws if lic_Number is not numeric.
        var building_number_multi = PrireTia.Lic_Specs.CurrentBuildingSpecs();
        int building_number = Convert.ToInt32(building_number_multi.lic_Number);

        string time_format_clause = "";

        // Maps the user's time display choice to a MySQL DATE_FORMAT pattern. For 1:05 in the
        // afternoon, "12" gives 1:05PM, "24" gives 13:05 and "MIL" gives 1305. Any other value
        // falls back to the 12-hour pattern.
        if ((ddl_time.SelectedValue == "12"))
        {
            time_format_clause = "%l:%i%p";
        }
        else if ((ddl_time.SelectedValue == "24"))
        {
            time_format_clause = "%H:%i";
        }
        else if ((ddl_time.SelectedValue == "MIL"))
        {
            time_format_clause = "%H%i";
        }
        else
        {
            time_format_clause = "%l:%i%p";
        }

        // There are four WHERE clauses because the branches alias the appointment table as a or
        // a2, and the fourth clause tests sa.AttCode. Each clause keeps only rows not flagged
        // IsBeenDeleted and excludes day code 3.
        string where_clause = "WHERE s.StuRefNum = " + pStuRefNum + " AND a.IsBeenDeleted = 0 AND d.AttCode <> 3 ";
        string where_clause3 = "WHERE s.StuRefNum = " + pStuRefNum + " AND a2.IsBeenDeleted = 0 AND d.AttCode <> 3 ";
        var where_clause4 = "WHERE s.StuRefNum = " + pStuRefNum + " AND a.IsBeenDeleted = 0 AND sa.AttCode <> 3 ";
        var where_clause5 = "WHERE s.StuRefNum = " + pStuRefNum + " AND a2.IsBeenDeleted = 0 AND d.AttCode <> 3 ";

        // A user not logged into the district is limited to rows of students in the current
        // building. A district login sees the student's rows from every building.
        if (!(PrireTia.Lic_Specs.LoggedIntoDistrict()))
        {
            where_clause = (where_clause + "AND s.DbBuildingNumber = " + building_number.ToString() + " ");
            where_clause3 = (where_clause3 + "AND s.DbBuildingNumber = " + building_number.ToString() + " ");
            where_clause4 = (where_clause4 + "AND s.DbBuildingNumber = " + building_number.ToString() + " ");
            where_clause5 = (where_clause5 + "AND s.DbBuildingNumber = " + building_number.ToString() + " ");
        }

        // This is appended after the last branch, so it orders the combined UNION result, not only
        // that branch.
        string orderby_clause = " ORDER BY DateAndTimeScheduled";

        // The configured system zone is the source and pDistrictTimeZoneValue the target of every
        // CONVERT_TZ below. If the app setting is missing, the indexer returns null and ToString
        // throws a NullReferenceException.
        string systimezone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Every branch produces the same columns in the same order, which UNION requires. The
        // user-defined branches fill SubstanceName and ActiveIngredUnit with '' and reuse
        // ProductName for the three name columns. NotificationThreshold becomes '0' when the LEFT
        // JOIN finds no student medication row. RemainingDoses is always 0 here. The DayNames join
        // compares dates formatted as month/day/year, so an appointment matches the day row for
        // its calendar date regardless of time.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID" +
    " , a.ParentAutoSequenceID" +
    " , a.MedAutoSequenceID" +
    " , a.StuRefNum" +
    " , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
    " , s.Grade" +
    " , a.ProductNdc" +
    " , a.DateAndTimeScheduled" +
    " , DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS DateAndTimeScheduledAlt" +
    " , DATE_FORMAT(a.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate" +
    " , DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') AS ScheduledTime" +
    " , DATE_FORMAT(a.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate" +
    " , DATE_FORMAT(CONVERT_TZ(a.OriginalEntryDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate" +
    " , CASE WHEN a.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a.DateAndTimeAdministered, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') END AS AdministeredTime" +
    " , a.DateAndTimeAdministered" +
    " , a.Comment" +
    " , a.EnteredBy" +
    " , a.DeletedBy" +
    " , a.`Action`" +
    " , maa.ActionDescription" +
    " , a.Dosage" +
    " , sm.Form" +
    " , CASE WHEN sm.NotificationThreshold IS NULL" +
    "        THEN '0'" +
    "        ELSE sm.NotificationThreshold" +
    "   END AS NotificationThreshold" +
    " , sm.NotificationThresholdEnabled" +
    " , CAST(0 AS Decimal) AS RemainingDoses" +
    " , a.Note" +
    " , CONCAT( meds.ProprietaryName" +
    "         , ' '" +
    "         , meds.ProprietaryNameSuffix" +
    "         , ' - '" +
    "         , meds.ActiveNumeratorStrength" +
    "         , meds.ActiveIngredUnit" +
    "         ) AS ProprietaryName" +
    " , meds.SubstanceName" +
    " , meds.ActiveNumeratorStrength" +
    " , meds.ActiveIngredUnit" +
    " , CONCAT( meds.ProprietaryName" +
    "         , ' '" +
    "         , meds.ProprietaryNameSuffix" +
    "         , ' - '" +
    "         , meds.ActiveNumeratorStrength" +
    "         , meds.ActiveIngredUnit" +
    "         ) AS MedicationName" +
    " , CONCAT( meds.ProprietaryName" +
    "         , ' '" +
    "         , meds.ProprietaryNameSuffix" +
    "         , ' - '" +
    "         , meds.SubstanceName" +
    "         , ' - '" +
    "         , meds.ActiveNumeratorStrength" +
    "         , meds.ActiveIngredUnit" +
    "         ) AS MedicationNameLong" +
    " , DATE_FORMAT(CONVERT_TZ(a.UpdateDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate" +
    " FROM " + table_student_med_appointments + " a" +
    " JOIN " + static_medications + " meds ON meds.ProductNdc = a.ProductNdc" +
    " LEFT JOIN " + table_student_medications + " sm ON sm.AutoSequenceID = a.MedAutoSequenceID" +
    " LEFT JOIN " + static_appt_actions + " maa ON a.`Action` = maa.ActionCode" +
    " JOIN " + table_students + " s ON s.StuRefNum = a.StuRefNum" +
    " JOIN " + table_days + " d ON DATE_FORMAT(d.DayDate, '%c/%e/%Y') = DATE_FORMAT(a.DateAndTimeScheduled, '%c/%e/%Y') " + where_clause +
    " UNION " +
    "SELECT a2.AutoSequenceID" +
    " , a2.ParentAutoSequenceID" +
    " , a2.MedAutoSequenceID" +
    " , a2.StuRefNum" +
    " , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
    " , s.Grade" +
    " , a2.ProductNdc" +
    " , a2.DateAndTimeScheduled" +
    " , DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS DateAndTimeScheduledAlt" +
    " , DATE_FORMAT(a2.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate" +
    " , DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') AS ScheduledTime" +
    " , DATE_FORMAT(a2.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate" +
    " , DATE_FORMAT(CONVERT_TZ(a2.OriginalEntryDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate" +
    " , CASE WHEN a2.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeAdministered, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') END AS AdministeredTime" +
    " , a2.DateAndTimeAdministered" +
    " , a2.Comment" +
    " , a2.EnteredBy" +
    " , a2.DeletedBy" +
    " , a2.`Action`" +
    " , maa2.ActionDescription" +
    " , a2.Dosage" +
    " , sm.Form" +
    " , CASE WHEN sm.NotificationThreshold IS NULL" +
    "        THEN '0'" +
    "        ELSE sm.NotificationThreshold" +
    "   END AS NotificationThreshold" +
    " , sm.NotificationThresholdEnabled" +
    " , CAST(0 AS Decimal) AS RemainingDoses" +
    " , a2.Note" +
    " , udm.ProductName AS ProprietaryName" +
    " , '' AS SubstanceName" +
    " , udm.ProductStrength AS ActiveNumeratorStrength" +
    " , '' AS ActiveIngredUnit" +
    " , udm.ProductName AS MedicationName" +
    " , udm.ProductName AS MedicationNameLong" +
    " , DATE_FORMAT(CONVERT_TZ(a2.UpdateDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate" +
    " FROM " + table_student_med_appointments + " a2" +
    " JOIN " + meds_user_defined + " udm ON CAST(udm.AutoSequenceID AS char) = a2.ProductNdc" +
    " LEFT JOIN " + table_student_medications + " sm ON sm.AutoSequenceID = a2.MedAutoSequenceID" +
    " LEFT JOIN " + static_appt_actions + " maa2 ON a2.`Action` = maa2.ActionCode" +
    " JOIN " + table_students + " s ON s.StuRefNum = a2.StuRefNum" +
    " JOIN " + table_days + " d ON DATE_FORMAT(d.DayDate, '%c/%e/%Y') = DATE_FORMAT(a2.DateAndTimeScheduled, '%c/%e/%Y') " + where_clause3 +
    "UNION " +
    "SELECT a.AutoSequenceID" +
    " , a.ParentAutoSequenceID" +
    " , a.MedAutoSequenceID" +
    " , a.StuRefNum" +
    " , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
    " , s.Grade" +
    " , a.ProductNdc" +
    " , a.DateAndTimeScheduled" +
    " , DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS DateAndTimeScheduledAlt" +
    " , DATE_FORMAT(a.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate" +
    " , DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') AS ScheduledTime" +
    " , DATE_FORMAT(a.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate" +
    " , DATE_FORMAT(CONVERT_TZ(a.OriginalEntryDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate" +
    " , CASE WHEN a.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a.DateAndTimeAdministered, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') END AS AdministeredTime" +
    " , a.DateAndTimeAdministered" +
    " , a.Comment" +
    " , a.EnteredBy" +
    " , a.DeletedBy" +
    " , a.`Action`" +
    " , maa.ActionDescription" +
    " , a.Dosage" +
    " , sm.Form" +
    " , CASE WHEN sm.NotificationThreshold IS NULL" +
    "        THEN '0'" +
    "        ELSE sm.NotificationThreshold" +
    "   END AS NotificationThreshold" +
    " , sm.NotificationThresholdEnabled" +
    " , CAST(0 AS Decimal) AS RemainingDoses" +
    " , a.Note" +
    " , CONCAT( meds.ProprietaryName" +
    "         , ' '" +
    "         , meds.ProprietaryNameSuffix" +
    "         , ' - '" +
    "         , meds.ActiveNumeratorStrength" +
    "         , meds.ActiveIngredUnit" +
    "         ) AS ProprietaryName" +
    " , meds.SubstanceName" +
    " , meds.ActiveNumeratorStrength" +
    " , meds.ActiveIngredUnit" +
    " , CONCAT( meds.ProprietaryName" +
    "         , ' '" +
    "         , meds.ProprietaryNameSuffix" +
    "         , ' - '" +
    "         , meds.ActiveNumeratorStrength" +
    "         , meds.ActiveIngredUnit" +
    "         ) AS MedicationName" +
    " , CONCAT( meds.ProprietaryName" +
    "         , ' '" +
    "         , meds.ProprietaryNameSuffix" +
    "         , ' - '" +
    "         , meds.SubstanceName" +
    "         , ' - '" +
    "         , meds.ActiveNumeratorStrength" +
    "         , meds.ActiveIngredUnit" +
    "         ) AS MedicationNameLong" +
    " , DATE_FORMAT(CONVERT_TZ(a.UpdateDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate" +
    " FROM " + table_student_med_appointments + " a" +
    " JOIN " + static_medications + " meds ON meds.ProductNdc = a.ProductNdc" +
    " LEFT JOIN " + table_student_medications + " sm ON sm.AutoSequenceID = a.MedAutoSequenceID" +
    " LEFT JOIN " + static_appt_actions + " maa ON a.`Action` = maa.ActionCode" +
    " JOIN " + table_students + " s ON s.StuRefNum = a.StuRefNum" +
    " JOIN " + table_days + " d ON DATE_FORMAT(d.DayDate, '%c/%e/%Y') = DATE_FORMAT(a.DateAndTimeScheduled, '%c/%e/%Y') " +
    "JOIN " + sysinfo_specialatt + " sa ON sa.DayNumber = d.DayNumber AND sa.DbBuildingNumber = " + building_number.ToString() + " " + where_clause4 +
    " UNION " +
    "SELECT a2.AutoSequenceID" +
    " , a2.ParentAutoSequenceID" +
    " , a2.MedAutoSequenceID" +
    " , a2.StuRefNum" +
    " , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
    " , s.Grade" +
    " , a2.ProductNdc" +
    " , a2.DateAndTimeScheduled" +
    " , DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS DateAndTimeScheduledAlt" +
    " , DATE_FORMAT(a2.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate" +
    " , DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') AS ScheduledTime" +
    " , DATE_FORMAT(a2.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate" +
    " , DATE_FORMAT(CONVERT_TZ(a2.OriginalEntryDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate" +
    " , CASE WHEN a2.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeAdministered, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') END AS AdministeredTime" +
    " , a2.DateAndTimeAdministered" +
    " , a2.Comment" +
    " , a2.EnteredBy" +
    " , a2.DeletedBy" +
    " , a2.`Action`" +
    " , maa2.ActionDescription" +
    " , a2.Dosage" +
    " , sm.Form" +
    " , CASE WHEN sm.NotificationThreshold IS NULL" +
    "        THEN '0'" +
    "        ELSE sm.NotificationThreshold" +
    "   END AS NotificationThreshold" +
    " , sm.NotificationThresholdEnabled" +
    " , CAST(0 AS Decimal) AS RemainingDoses" +
    " , a2.Note" +
    " , udm.ProductName AS ProprietaryName" +
    " , '' AS SubstanceName" +
    " , udm.ProductStrength AS ActiveNumeratorStrength" +
    " , '' AS ActiveIngredUnit" +
    " , udm.ProductName AS MedicationName" +
    " , udm.ProductName AS MedicationNameLong" +
    " , DATE_FORMAT(CONVERT_TZ(a2.UpdateDate, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate" +
    " FROM " + table_student_med_appointments + " a2" +
    " JOIN " + meds_user_defined + " udm ON CAST(udm.AutoSequenceID AS char) = a2.ProductNdc" +
    " LEFT JOIN " + table_student_medications + " sm ON sm.AutoSequenceID = a2.MedAutoSequenceID" +
    " LEFT JOIN " + static_appt_actions + " maa2 ON a2.`Action` = maa2.ActionCode" +
    " JOIN " + table_students + " s ON s.StuRefNum = a2.StuRefNum" +
    " JOIN " + table_days + " d ON DATE_FORMAT(d.DayDate, '%c/%e/%Y') = DATE_FORMAT(a2.DateAndTimeScheduled, '%c/%e/%Y') " +
    "JOIN " + sysinfo_specialatt + " sa ON sa.DayNumber = d.DayNumber AND sa.DbBuildingNumber = " + building_number.ToString() + " " + where_clause5 + " " + orderby_clause + ";");
        // The grid takes the whole table. The explicit Update makes the panel re-render during an
        // asynchronous postback.
        Rad_gv_daily_appointments.DataSource = dt;
        Rad_gv_daily_appointments.DataBind();
        update_panel_daily_appointments.Update();
    }

    /// <summary>
    /// Rebinds the master appointment list. When add_row is true, it first inserts a new master row
    /// with default values and reloads from the database, so the new row comes back with its
    /// generated AutoSequenceID.
    /// </summary>
    protected void LoadStudentAppointments(bool add_row)
    {
        string prodndc = "";
        string medallotid = "";

        DataTable dt = LoadStudentAppointmentsData();

        if ((add_row == true))
        {
            // A null session entry makes the cast yield null, and .UserName then throws.
            string str_username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

            // The student's medication list decides which medication the new appointment defaults
            // to.
            DataTable dt_meds = LoadStudentMedicationsOutput(false);

            DataRow dr = dt.NewRow();
            dr["StartDate"] = todays_date;

            // "0000-0000" with ID "0" stands for no medication chosen. The row-updating handler
            // refuses to save while the product code is "0000-0000".
            prodndc = "0000-0000";
            medallotid = "0";
            DataRow dr2a;

            // With more than one medication, no default is picked and the new row keeps the
            // placeholder values.
            if ((dt_meds.Rows.Count > 1))
            {
                dr2a = dt_meds.NewRow();
                dr2a["ProductNdc"] = "0000-0000";
                dr2a["AutoSequenceID"] = "0";
                dr2a["MedicationName"] = "Not Specified";
                dt_meds.Rows.Add(dr2a);
            }
            else if ((dt_meds.Rows.Count == 1))
            {
                prodndc = dt_meds.Rows[0]["ProductNdc"].ToString();
                medallotid = dt_meds.Rows[0]["AutoSequenceID"].ToString();
            }
            else if ((dt_meds.Rows.Count == 0))
            {
                //The student has no medications defined for them.  
                string script_string = "<script language='javascript'>alert('There are currently no medications defined for this student that are still being taken by this student. If you wish to add appointments for this student you will need to first add a new medication for this student.'); </script>";
                // Registering the alert against the update panel lets it run after a partial
                // postback. The method then returns before inserting anything or rebinding the
                // list.
                ScriptManager.RegisterClientScriptBlock(update_panel_student_appointments, this.GetType(), "NoMedicationsDefinedForStudent", script_string, false);

                return;
            }
            dr["ProductNdc"] = prodndc;
            dr["MedAutoSequenceID"] = medallotid;
            // Defaults for a new row are dosage 1, recurring daily, occurrence type 0 and one
            // occurrence. Days and Note are empty, and LoadOneRow_Appointments turns empty values
            // into SQL NULL.
            dr["Dosage"] = 1d;
            dr["EnteredBy"] = str_username;
            dr["RecurrenceType"] = "Daily";
            dr["OccurrenceType"] = "0";
            dr["NumberOfOccurrences"] = "1";
            dr["Days"] = "";
            dr["Note"] = "";

            // The row is added to the in-memory table only so LoadOneRow_Appointments can read it.
            // The table is then replaced by a fresh load that includes the inserted row.
            dt.Rows.Add(dr);

            LoadOneRow_Appointments(dr);

            dt = LoadStudentAppointmentsData();
        }

        string occurrence_info = "";
        // Builds the OccurrenceInfo text for each row. Daily with type "1" and 3 occurrences gives
        // "Every 3 Days". Weekly with type "0" shows the stored Days string, such as "MoWeFr".
        // Weekly with type "1" and 2 occurrences gives "Every 2 Weeks". Every other combination,
        // including Once, is left blank.
        for (int i = 0; (i < dt.Rows.Count); i++)
        {
            occurrence_info = "";
            string recurrencetype = dt.Rows[i]["RecurrenceType"].ToString();
            string occurrencetype = dt.Rows[i]["OccurrenceType"].ToString();
            string numfooccurences = dt.Rows[i]["NumberOfOccurrences"].ToString();
            string origdays = dt.Rows[i]["Days"].ToString();

            switch (recurrencetype)
            {
                case "Daily":
                    if ((occurrencetype == "1"))
                    {
                        occurrence_info = ("Every " + (numfooccurences + " Days"));
                    }
                    break;

                case "Weekly":
                    if ((occurrencetype == "0"))
                    {
                        occurrence_info = origdays;
                    }
                    else if ((occurrencetype == "1"))
                    {
                        occurrence_info = ("Every " + (numfooccurences + " Weeks"));
                    }
                    break;

                default:
                    //do nothing
                    break;
            }
            dt.Rows[i]["OccurrenceInfo"] = occurrence_info;
        }
        // Marks the computed OccurrenceInfo values as unchanged, so the table holds no pending
        // edits when bound.
        dt.AcceptChanges();

        rlv_student_appointments.DataSource = dt;
        rlv_student_appointments.DataBind();
        // Clearing EditIndexes before Rebind leaves no item in edit mode after the reload,
        // including after a successful update.
        rlv_student_appointments.EditIndexes.Clear();
        rlv_student_appointments.Rebind();

        update_panel_student_appointments.Update();
    }

    /// <summary>
    /// Inserts one master appointment row from a DataRow that has StartDate, EndDate, ProductNdc,
    /// MedAutoSequenceID, EnteredBy, RecurrenceType, OccurrenceType, NumberOfOccurrences, Days,
    /// Note and Dosage. Text values that are present are wrapped in single quotes here, and empty
    /// optional values become the literal NULL.
    /// </summary>
    protected void LoadOneRow_Appointments(DataRow dr)
    {
        string table_student_med_appointments = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");
        System.Int64 stu_refnum = Convert.ToInt64(pStuRefNum);
        string start_date = dr["StartDate"].ToString();
        if ((start_date != ""))
        {
            // Converts the displayed date into the form ReformatDateForMySQL returns, then quotes
            // it for the VALUES list.
            start_date = Common_thread_safe.ReformatDateForMySQL(start_date);
            start_date = ("'" + (start_date + "'"));
        }
        else
        {
            start_date = "0000-00-00 00:00:00";
        }
        // A blank end date is stored as NULL, leaving the appointment open-ended.
        string end_date = dr["EndDate"].ToString();
        if ((end_date != ""))
        {
            end_date = Common_thread_safe.ReformatDateForMySQL(end_date);
            end_date = ("'" + (end_date + "'"));
        }
        else
        {
            end_date = "NULL";
        }
        string prodndc = dr["ProductNdc"].ToString();
        string med_allotment_id = dr["MedAutoSequenceID"].ToString();
        string entered_by = dr["EnteredBy"].ToString();
        string recurrence_type = dr["RecurrenceType"].ToString();
        // An empty recurrence type is stored as "Once", and an empty occurrence type as 0.
        if ((recurrence_type.Length == 0))
        {
            recurrence_type = "Once";
        }
        string occurrence_type = dr["OccurrenceType"].ToString();
        if ((occurrence_type.Length == 0))
        {
            occurrence_type = "0";
        }
        short num_of_occurrences = 0;
        // Convert.ToInt16 throws on DBNull or non-numeric text, and on values above 32767.
        num_of_occurrences = Convert.ToInt16(dr["NumberOfOccurrences"]);
        string origdays = dr["Days"].ToString();
        if ((origdays.Length == 0))
        {
            origdays = "NULL";
        }
        else
        {
            origdays = ("'" + (origdays + "'"));
        }
        string note = dr["Note"].ToString();
        if ((note.Length == 0))
        {
            note = "NULL";
        }
        else
        {
            note = ("'" + (note + "'"));
        }
        // Dosage must be convertible to double. Rows created by LoadStudentAppointments carry 1d.
        double dosage = Convert.ToDouble(dr["Dosage"]);
        // Both OriginalEntryDate and UpdateDate take the database's NOW(), and EnteredBy passes
        // through StringCleaner before it is embedded.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table_student_med_appointments + " " +
            "(StuRefNum" +
            ", ProductNdc" +
            ", MedAutoSequenceID" +
            ", Dosage" +
            ", EnteredBy" +
            ", StartDateAndTime" +
            ", EndDate" +
            ", RecurrenceType" +
            ", OccurrenceType" +
            ", NumberOfOccurrences" +
            ", Days" +
            ", Note" +
            ", OriginalEntryDate" +
            ", UpdateDate" +
            ")" +
        " VALUES (" + System.Convert.ToInt64(stu_refnum).ToString() +
            ", '" + prodndc + "'" +
            ", " + med_allotment_id + "" +
            ", " + dosage + "" +
            ", '" + Common_thread_safe.StringCleaner(entered_by) + "'" +
            ", " + start_date + "" +
            ", " + end_date + "" +
            ", '" + recurrence_type + "'" +
            ", " + occurrence_type + "" +
            ", " + num_of_occurrences.ToString() +
            ", " + origdays + "" +
            ", " + note + "" +
            ", NOW() " +
            ", NOW() " +
            " );");
    }

    /// <summary>
    /// Hands the export to ExportFile_To_Text through session keys, which must be set before the
    /// call. The two internal ID columns are dropped from the table so they do not appear in the
    /// CSV. "0" is stored for the header row count.
    /// </summary>
    protected void btn_export_appointments_Click(object sender, EventArgs e)
    {
        Session["ExportFileName"] = "StudentAppointments.csv";
        Session["ExportFileDelimiter"] = ",";
        DataTable dt = LoadStudentAppointmentsData();
        dt.Columns.Remove("AutoSequenceID");
        dt.Columns.Remove("MedAutoSequenceID");
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Inserts a default appointment, then reloads the daily grid as well.
    /// </summary>
    protected void btn_add_student_appointments_Click(object sender, EventArgs e)
    {
        LoadStudentAppointments(true);
        LoadStudentDailyAppointments();
    }

    /// <summary>
    /// Runs when the recurrence type changes in the item being edited. It copies the chosen value
    /// and the current medication selection into text boxes of the same item. Choosing Weekly
    /// resets the weekly mode to "0", meaning specific days. Choosing Once clears the end date.
    /// </summary>
    protected void rbl_recurrence_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        RadioButtonList rbl = (RadioButtonList)sender;
        // The sender's NamingContainer must be the editable list-view item. Otherwise the cast
        // throws InvalidCastException, and FindControl searches that item only.
        RadListViewEditableItem listViewEditable = (RadListViewEditableItem)rbl.NamingContainer;
        string selectedvalue = rbl.SelectedValue;

        var ddl_med = (DropDownList)listViewEditable.FindControl("ddl_medication_list_appointment");
        var txt_medlist = (TextBox)listViewEditable.FindControl("txt_medication_list_appointment");
        txt_medlist.Text = ddl_med.SelectedValue.ToString();

        var recurrence_Type = (TextBox)listViewEditable.FindControl("txt_recurrence_type");
        recurrence_Type.Text = selectedvalue;

        var rbl_weekly = (RadioButtonList)listViewEditable.FindControl("rbl_weekly_type");
        var txt_weekly = (TextBox)listViewEditable.FindControl("txt_weekly_type");

        if ((selectedvalue == "Weekly"))
        {
            rbl_weekly.SelectedValue = "0";
            txt_weekly.Text = "0";
        }

        if ((selectedvalue == "Once"))
        {
            var end_date = (TextBox)listViewEditable.FindControl("txt_end_date");
            end_date.Text = "";
        }

        update_panel_student_appointments.Update();
    }

    /// <summary>
    /// Mirrors the daily mode choice into txt_daily_type of the same edited item.
    /// </summary>
    protected void rbl_daily_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        RadioButtonList rbl = (RadioButtonList)sender;
        RadListViewEditableItem listViewEditable = (RadListViewEditableItem)rbl.NamingContainer;
        string selectedvalue = rbl.SelectedValue;

        var txt_daily = (TextBox)listViewEditable.FindControl("txt_daily_type");
        txt_daily.Text = selectedvalue;

        update_panel_student_appointments.Update();
    }

    /// <summary>
    /// Mirrors the weekly mode choice into txt_weekly_type of the same edited item.
    /// </summary>
    protected void rbl_weekly_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        RadioButtonList rbl = (RadioButtonList)sender;
        RadListViewEditableItem listViewEditable = (RadListViewEditableItem)rbl.NamingContainer;
        string selectedvalue = rbl.SelectedValue;

        var txt_weekly = (TextBox)listViewEditable.FindControl("txt_weekly_type");
        txt_weekly.Text = selectedvalue;

        update_panel_student_appointments.Update();
    }

    /// <summary>
    /// Looks up the product code of one of this student's medications by its AutoSequenceID. Both
    /// IDs go through Convert.ToInt64, which throws on non-numeric text. When no row matches, the
    /// method returns "0000-0000", which the caller treats as no medication selected.
    /// </summary>
    protected string GetProductNdcFromStudentMedicationAutosequenceID(string autosequence_id)
    {
        string table_student_medications = SqlTableDefinitions.GetAYearTablename("student_medications");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sm.ProductNdc" +
" , sm.AutoSequenceID " +
" FROM " + table_student_medications + " sm" +
" WHERE sm.StuRefNum = " + Convert.ToInt64(pStuRefNum).ToString() + " AND sm.AutoSequenceID = " + Convert.ToInt64(autosequence_id).ToString() + ";");

        string prodndc = "0000-0000";
        if (dt.Rows.Count > 0)
        {
            prodndc = dt.Rows[0]["ProductNdc"].ToString();
        }

        return prodndc;
    }

    /// <summary>
    /// Handles saving an edited master appointment. It reads the edit controls by ID, then checks
    /// in order that a medication is chosen, that the dates validate, and that no generated daily
    /// appointment was kept. Only then does it update the master row, regenerate the daily rows and
    /// reload both lists. Any failed check shows a message, cancels the event and returns.
    /// </summary>
    protected void rlv_student_appointments_RowUpdating(RadListViewCommandEventArgs Event, RadListViewDataItem row)
    {
        string table_students = SqlTableDefinitions.GetAYearTablename("Students");
        string table_student_med_appointments = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");

        var id = row.DataItemIndex;
        var count = rlv_student_appointments.Items.Count;
        // The validation area is hidden and cleared first, so a message from an earlier attempt
        // does not linger after a later one.
        PlaceHolder ph_validation_message = (PlaceHolder)row.FindControl("ph_validation_message");
        ph_validation_message.Visible = false;

        Label lbl_validation_message = (Label)row.FindControl("lbl_validation_issue");
        lbl_validation_message.Text = "";

        string lbl_SequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
        string start_date = ((TextBox)row.FindControl("txt_start_date")).Text;
        string start_time = ((TextBox)row.FindControl("txt_start_time")).Text;
        string end_date = ((TextBox)row.FindControl("txt_end_date")).Text;
        string med_autoseqid = ((DropDownList)row.FindControl("ddl_medication_list_appointment")).SelectedValue;
        // The product code is derived from the selected student medication ID rather than read
        // from the form.
        string prod_ndc = GetProductNdcFromStudentMedicationAutosequenceID(med_autoseqid);
        string rec_type = ((RadioButtonList)row.FindControl("rbl_recurrence_type")).SelectedValue;
        // Once keeps occurrence type "0". Daily and Weekly take it from their own radio list.
        string occur_type = "0";
        if ((rec_type == "Daily"))
        {
            occur_type = ((RadioButtonList)row.FindControl("rbl_daily_type")).SelectedValue;
        }
        else if ((rec_type == "Weekly"))
        {
            occur_type = ((RadioButtonList)row.FindControl("rbl_weekly_type")).SelectedValue;
        }
        string number_of_days = ((DropDownList)row.FindControl("ddl_occurrence_xdays")).SelectedValue;
        string dosage = ((TextBox)row.FindControl("txt_dosage")).Text;
        // My_atof turns the dosage text into the double that is written to the master row and
        // passed to the daily records.
        double dosage_dbl = My_atof(dosage);
        string xdays = "";
        CheckBoxList cbl = (CheckBoxList)row.FindControl("cbl_occurrence_weekly_days");
        // Concatenates two-letter codes for the checked weekdays in list order. Mon, Wed and Fri
        // checked gives "MoWeFr". Values other than the five listed are ignored.
        for (int i = 0; (i < cbl.Items.Count); i++)
        {
            if (cbl.Items[i].Selected == true)
            {
                switch (cbl.Items[i].Value)
                {
                    case "Mon":
                        xdays = (xdays + "Mo");
                        break;

                    case "Tues":
                        xdays = (xdays + "Tu");
                        break;

                    case "Wed":
                        xdays = (xdays + "We");
                        break;

                    case "Thur":
                        xdays = (xdays + "Th");
                        break;

                    case "Fri":
                        xdays = (xdays + "Fr");
                        break;

                    default:
                        //Nothingfornow
                        break;
                }
            }
        }

        // active_db_date stays "" when there is no end date. Otherwise it holds the unquoted
        // MySQL-formatted end date for UpdateStudentDailyAppointmentRecords.
        string active_db_date = "";
        // The unconverted date strings are kept for ValidateStartAndEndDates, which receives the
        // user's original input.
        string start_date2 = start_date;
        string start_date_sql = Common_thread_safe.ReformatDateForMySQL(start_date);

        // The entered date and time are taken as district time (pDistrictTimeZoneText is a system
        // time zone ID) and converted to the server's local zone before storing. With the district
        // at UTC-5 and the server at UTC, 8:00 becomes 13:00. The reads convert back from
        // SystemTimeZoneDefault, so times round-trip only when that setting names the server's
        // local zone. Unparseable input throws FormatException, and an unknown zone ID throws
        // TimeZoneNotFoundException.
        string start_time2 = Common_thread_safe.ReformatSubmittedTimeToDatabaseTime(start_time);
        string start_date_time2 = (start_date + (" " + start_time2));
        DateTime converted_time = TimeZoneInfo.ConvertTime(Convert.ToDateTime(start_date_time2), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
        start_date_time2 = ("'" + (Common_thread_safe.ReformatDateTimeForMySQL(converted_time.ToString()) + "'"));

        string end_date2 = end_date;
        if ((end_date != ""))
        {
            end_date = Common_thread_safe.ReformatDateForMySQL(end_date);
            active_db_date = end_date;
            end_date = ("'" + (end_date + "'"));
        }
        else
        {
            end_date = "NULL";
        }

        // Same display-format mapping as in LoadStudentDailyAppointments.
        var time_format_clause = "";

        if ((ddl_time.SelectedValue == "12"))
        {
            time_format_clause = "%l:%i%p";
        }
        else if ((ddl_time.SelectedValue == "24"))
        {
            time_format_clause = "%H:%i";
        }
        else if ((ddl_time.SelectedValue == "MIL"))
        {
            time_format_clause = "%H%i";
        }
        else
        {
            time_format_clause = "%l:%i%p";
        }
        string systimezone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Reads the stored version of the edited row, limited to this student and sequence ID.
        // Convert.ToInt64 throws if the sequence label is not numeric.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProductNdc" +
                ", MedAutoSequenceID" +
                ", DATE_FORMAT(StartDateAndTime, '%c/%e/%Y') AS StartDate" +
                ", DATE_FORMAT(CONVERT_TZ(StartDateAndTime, '" + systimezone_default + "', '" + pDistrictTimeZoneValue + "'), '" + time_format_clause + "') AS StartTime" +
                ", DATE_FORMAT(EndDate, '%c/%e/%Y') AS EndDate" +
                ", Dosage" +
                " FROM " + table_student_med_appointments + " " +
                " WHERE StuRefNum = " + Convert.ToInt64(pStuRefNum).ToString() + " " +
                " AND AutoSequenceID = " + Convert.ToInt64(lbl_SequenceID).ToString() + ";");

        string prodndc = "";
        if ((dt.Rows.Count > 0))
        {
            string origdate = dt.Rows[0]["StartDate"].ToString();
            string origtime = dt.Rows[0]["StartTime"].ToString();
            prodndc = dt.Rows[0]["ProductNdc"].ToString();
            string origdosage = dt.Rows[0]["Dosage"].ToString();
        }

        // A product code of "0000-0000" means the selected medication did not resolve to one of
        // this student's medications, so the save is refused.
        if ((prod_ndc != "0000-0000"))
        {
            string msg_validation;
            // On failure, msg_validation carries the text that is shown to the user.
            if (ValidateStartAndEndDates(start_date2, end_date2, rec_type, out msg_validation))
            {
                // Changes are allowed only while no daily appointment generated from this master
                // record has been kept.
                if (MasterAppointmentRecordHasNoDailyAppointmentsThatWereKept(lbl_SequenceID, prod_ndc, med_autoseqid, end_date2, false))
                {
                    string str_username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

                    // Rewrites every editable field of the master row. The Convert calls on the
                    // IDs, occurrence type and day count run while the SQL string is built, so
                    // non-numeric input throws before anything is written.
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + table_student_med_appointments + " " +
                    " SET ProductNdc = '" + prod_ndc + "' " +
                    ", MedAutoSequenceID = " + Convert.ToInt64(med_autoseqid).ToString() + "" +
                    ", Dosage = " + dosage_dbl.ToString() +
                    ", RecurrenceType = '" + Common_thread_safe.StringCleaner(rec_type) + "' " +
                    ", OccurrenceType = " + Convert.ToInt32(occur_type).ToString() + "" +
                    ", NumberOfOccurrences = " + Convert.ToInt16(number_of_days).ToString() + "" +
                    ", StartDateAndTime = " + start_date_time2 + 
                    ", EndDate = " + end_date + "" +
                    ", Days = '" + Common_thread_safe.StringCleaner(xdays) + "' " +
                    ", UpdateDate = NOW() " +
                    " WHERE StuRefNum = " + Convert.ToInt64(pStuRefNum).ToString() + "" +
                    " AND AutoSequenceID = " + Convert.ToInt64(lbl_SequenceID).ToString() + ";");

                    //now update the daily appointments      
                    UpdateStudentDailyAppointmentRecords(lbl_SequenceID, prod_ndc, med_autoseqid, dosage_dbl, str_username, rec_type, occur_type, number_of_days, start_date_sql, active_db_date, start_time2, xdays);

                    // After the master row and its daily rows change, both lists are reloaded.
                    // Passing false means no new row is added.
                    LoadStudentAppointments(false);
                    LoadStudentDailyAppointments();
                }
                else
                {
                    //the student has already kept an appointment, so don't let any changes happen to this record.
                    if (rec_type == "Once")
                    {
                        // Once appointments are locked completely once kept. Recurring records are
                        // told to end this record and start a new one.
                        lbl_validation_message.Text = "The student has already kept this appointment.  You cannot change anything in this record now.";
                    }
                    else
                    {
                        lbl_validation_message.Text = "The student has already kept some of these appointments.  You cannot put in an end date after the end date has occurred.  " +
                            "If you wish to change anything for this student's appointments other than the end date, such as a change in medication or dosage, you must cap (end) " +
                            "this appointment record and start a new one.";
                    }
                    ph_validation_message.Visible = true;
                    Event.Canceled = true;
                    return;
                }
            }
            else
            {
                lbl_validation_message.Text = msg_validation;
                ph_validation_message.Visible = true;
                Event.Canceled = true;
                return;
            }
        }
        else
        {
            lbl_validation_message.Text = "You must specify a medication for the student's appoinments.";
            ph_validation_message.Visible = true;
            Event.Canceled = true;
            return;
        }
        // Only the successful path reaches this update, because every failure branch returns
        // first.
        update_panel_student_appointments.Update();
    }

}
