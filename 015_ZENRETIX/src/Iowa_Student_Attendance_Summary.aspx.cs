/*
 * Builds a per-student attendance summary for one school year, either for every student of one
 * building and grade or for one chosen student. On first load the page checks certification and
 * user privilege, then fills the grade, building and school-day selectors. The report button picks
 * the building path or the single-student path. Both paths load the school days and period
 * attendance for the chosen day range and then walk each enrollment row. For each row they clip
 * the enrollment span to that range, add up fractional absences from the period rows, count
 * enrolled days from the calendar with grade-level special-day overrides, and write formatted
 * totals back into the row. Export reruns the building path and hands the table to a shared
 * exporter through session keys.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Telerik.Web.UI;
using NorleTro;
using PrireTia;
using DalmeVia;
using ZENRETIXPopup;
using TelmeLio;
using SqlTableDefinitions;
using System.Collections.Generic;
using GalmeNia;
using SolviVex;
using SqlTableDefinitions_Thread_Safe;
using QuaneNia;
using RalraTo;
using System.Diagnostics;
using IxteZa;

public partial class Iowa_Student_Attendance_Summary : System.Web.UI.Page
{
    // --------------------------------------------------------------------------------
    // Full Page Load
    // --------------------------------------------------------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // These registrations run on every request, not only the first. They make the day lists
        // and the report, cancel and export buttons post back as full page requests even when they
        // sit inside an update panel.
        ScriptManager sman = ScriptManager.GetCurrent(this.Page);
        sman.RegisterPostBackControl(lbox_days_from);
        sman.RegisterPostBackControl(lbox_days_to);

        sman.RegisterPostBackControl(btn_iowa_student_attendance_summary_report);
        sman.RegisterPostBackControl(btn_summary_cancel);
        sman.RegisterPostBackControl(btn_Export);

        // Setup runs only on the first request; on later postbacks the lists and panels keep their
        // state through view state.
        if (!IsPostBack)
        {
            // The session year is the school year's starting year; later methods turn it into the
            // two-plus-two digit form used in table names. Exactly one of the precertification and
            // main panels is visible, depending on the certification check.
            short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            pnl_iowa_precertification.Visible = !DalmeVia.Certification.IsIowaCertified(year);
            pnl_main.Visible = DalmeVia.Certification.IsIowaCertified(year);
            pnl_summary.Visible = false;
            // Allows partial postbacks up to 900 seconds (15 minutes) before the client gives up,
            // because a whole-building report runs many queries.
            sman.AsyncPostBackTimeout = 900;

            // display student selection
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                // Users without privilege 7 are sent away; Response.Redirect with a single
                // argument ends the response, so the setup below does not run for them.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // The grade list is filled before the day lists, and both exist before any report can
            // be requested.
            LoadGradeLevels();
            LoadDaysControls();

            // Change postback to be entirely ajax
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The session value is unboxed straight to short, so it must have been stored as a
            // short; a boxed int would throw InvalidCastException here.
            short numOfZENRETIX_Buildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // Building indexes run from 1 to one less than the count, so index 0 never gets an
            // item. For example, a count of 4 adds buildings 1, 2 and 3. Each item shows "name
            // Bldg: number" and carries the building number as its value, which the report methods
            // later use as dbBldgNum.
            for (short index_lic = 1; index_lic < numOfZENRETIX_Buildings; index_lic++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(index_lic).lic_Name + " Bldg: " + Lic_Specs.GetABuildingSpecsByIndex(index_lic).lic_Number, Lic_Specs.GetABuildingSpecsByIndex(index_lic).lic_Number));
            }

            // Export applies only to the building-and-grade mode ("G"). The single-student mode
            // ("R") hides it, and rbl_select_OnSelectedIndexChanged keeps the same rule.
            btn_Export.Visible = (rbl_select.SelectedValue == "G");
        }
    }

    // used to display the number of school days by bldg within date range
    protected DataTable LoadDays(MySqlConnection myConnection, string yearXXYY)
    {
        // ***************** find days in range **************************
        string admin_info_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        // Reads the year's first and last school day numbers from the admin table for building 0.
        // Rows[0] needs that table to hold a row.
        DataTable dt_first_last_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + admin_info_tablename + ";", myConnection);
        // When the first school day number is 0 or less, the method returns a DataTable with no
        // columns and no rows. Callers then find no day matches, so entry days fall back to 0 and
        // exit days to -1.
        int firstSchoolDayNum = Convert.ToInt32(dt_first_last_days.Rows[0]["FirstSchoolDayNumber"]);
        int lastSchoolDayNum = Convert.ToInt32(dt_first_last_days.Rows[0]["LastSchoolDayNumber"]);
        DataTable dt_days = new DataTable();
        if (firstSchoolDayNum > 0)
        {
            string dayNames_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            // Rows with attendance code 3 or no date are left out, so every returned day is a
            // dated day that is not code 3, ordered by DayNumber. One date is shaped several ways.
            // For 2023-09-05, DayDate is "09/05/2023", DayDateString is "9/5/2023",
            // DayDateString_YYYYsMMsDD is "2023/9/5" and DayDateMARSS is "20230905". The methods
            // here rely on DayNumber, DayDate and AttCode.
            string SQL = " " +
                "SELECT " + "\n" +
                "DayNumber" + "\n" +
                ", AttCode" + "\n" +
                ", CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DayName(DayDate)) AS DayName " + "\n" +
                ", DATE_FORMAT(DayDate, '%m/%d/%Y') AS DayDate " + "\n" +
                ", CAST(CONCAT(Month(DayDate), '/', Day(DayDate), '/', Year(DayDate)) AS CHAR) AS DayDateString" + "\n" +
                ", CAST(CONCAT(Year(DayDate), '/', Month(DayDate), '/', Day(DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD" + "\n" +
                ", DATE_FORMAT(DayDate, '%Y%m%d') AS DayDateMARSS" + "\n" +
                ", DayDate as DayDate_date" + "\n" +
                "FROM " + dayNames_tablename + " WHERE AttCode <> 3 AND DayDate IS NOT NULL AND DayNumber >= " + firstSchoolDayNum.ToString() + " AND DayNumber <= " + lastSchoolDayNum.ToString() + " ORDER BY DayNumber ASC;" + "\n";

            dt_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);
        }

        // ***************** find days in range **************************

        return dt_days;
    }

    protected void LoadDaysControls()
    {
        // The list boxes get their days from the shared PrireTia loader, not from LoadDays above.
        // DayNumber becomes each item's value and the zero-padded DayDate its text.
        DataTable dt_days = PrireTia.Common.LoadDays();

        // control can only accept data item in the "Value" and "Text" properties
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "DayDate";
        lbox_days_from.DataSource = dt_days;
        lbox_days_from.DataBind();
        // The "from" list starts on the first loaded school day.
        lbox_days_from.SelectedIndex = 0;

        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "DayDate";
        lbox_days_to.DataSource = dt_days;
        lbox_days_to.DataBind();

        // Now show default of lbox_days_to (To date) of current day.
        string date_today = DateTime.Now.Date.Month.ToString() + "/" +
          DateTime.Now.Date.Day.ToString() + "/" +
          DateTime.Now.Date.Year.ToString();
        // Today's date is built as unpadded m/d/yyyy (for example "9/5/2023") and mapped to the
        // nearest school day number, so the "to" list starts near today.
        lbox_days_to.SelectedValue = Convert.ToString(PrireTia.Common.FindClosestDayNumber(date_today, false));
        // Then set the default to first day of dt_days
        if (lbox_days_to.SelectedValue.Length == 0)
            lbox_days_to.SelectedIndex = 0;
    }

    /// <summary>
    /// Returns an empty three-column table (DayNumber, DayDate, CodeDescription), all typed as
    /// strings, which matches the shape of the special-day rows produced by the report queries.
    /// </summary>
    public static DataTable CreateSpecialDaysDT()
    {
        DataTable dt_specialDays = new DataTable();
        DataColumn dtc;

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "DayNumber";
        dt_specialDays.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "DayDate";
        dt_specialDays.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "CodeDescription";
        dt_specialDays.Columns.Add(dtc);

        return dt_specialDays;
    }

    /// <summary>
    /// Returns the empty table that the absence calculation fills: one row per date with any absent
    /// periods. DayDate holds the date and Duration holds the fraction of the day missed as a
    /// double, for example 0.5.
    /// </summary>
    public static DataTable CreateAttendanceEventsDT()
    {
        DataTable dt_attendanceEvents = new DataTable();
        DataColumn dtc;

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "DayDate";
        dt_attendanceEvents.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.Double");
        dtc.ColumnName = "Duration";
        dt_attendanceEvents.Columns.Add(dtc);

        return dt_attendanceEvents;
    }

    protected string LoadStudents()
    {
        // The option is fixed at "All", so the student list always includes both active and
        // inactive students.
        string selectedLoadOption = "All";
        DataTable dt = new DataTable();
        bool include_header_row = true;
        bool include_active = true;
        bool include_inactive = true;
        switch (selectedLoadOption)
        {
            case "All":
                include_active = true;
                include_inactive = true;
                // District logins list students across all buildings; building logins list only
                // the current building.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, include_active, include_inactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, include_active, include_inactive);
                }
                // If the chosen list is empty, the method falls back to the grade "98" list
                // without the active-only filter.
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                include_active = true;
                include_inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, include_active, include_inactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, include_active, include_inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                // There are no ACTIVE students, so load all students in the district.
                if (dt.Rows.Count == 0)
                {
                    include_active = true;
                    include_inactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, include_active, include_inactive);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, include_active, include_inactive);
                    }
                }
                break;
            case "All Inactive":
                include_active = false;
                include_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, include_active, include_inactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, include_active, include_inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                // There are no INACTIVE students, so load all students in the district.
                if (dt.Rows.Count == 0)
                {
                    include_active = true;
                    include_inactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, include_active, include_inactive);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, include_active, include_inactive);
                    }
                }
                break;
            default:
                // Only loads active students, so ALL "98"s will be displayed
                include_active = true;
                if (selectedLoadOption == "Adults")
                {
                    // Display as much information as possible.
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    // Only display active
                    dt = NorleTro.Student.LoadStudentNamesByGrade(selectedLoadOption, include_active);
                }
                break;
        }

        // Refreshes the export-info update panel so its contents are redrawn after this partial
        // postback.
        update_panel_export_info.Update();

        // Returns the StudentID of the first row, or an empty string when no students were found
        // at all.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    } // END of LoadStudents()

    /// <summary>
    /// Overload used by the combo box's on-demand loading. It passes the row limit and the typed
    /// search text through to the loaders and returns the whole table. Unlike the overload without
    /// arguments, it has no last fallback to the full list when the "98" list is also empty.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();
        bool include_header_row = true;
        bool include_active = true;
        bool include_inactive = true;

        switch (grade)
        {
            case "All":
                include_active = true;
                include_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, limit, expression, include_active, include_inactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, limit, expression, include_active, include_inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                include_active = true;
                include_inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, limit, expression, include_active, include_inactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, limit, expression, include_active, include_inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                include_active = false;
                include_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(include_header_row, limit, expression, include_active, include_inactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(include_header_row, limit, expression, include_active, include_inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default:
                // Only loads active students, so ALL "98"s will be displayed
                include_active = true;
                if (grade == "Adults")
                {
                    // Display as much information as possible.
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    // Only display active
                    dt = NorleTro.Student.LoadStudentNamesByGrade(grade, include_active);
                }
                break;
        }

        return dt;

    } // END of LoadStudents()

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // "G" shows the building and grade picker together with export; "R" shows the
        // single-student picker. The visibility of each control depends only on the selected
        // value.
        string selectedIndex = rbl_select.SelectedValue;
        ph_grade.Visible = (selectedIndex == "G");
        ph_student.Visible = (selectedIndex == "R");
        btn_Export.Visible = (selectedIndex == "G");

        if (selectedIndex == "R")
        {
            // Switching to single-student mode loads the student list and puts focus on the combo
            // box so the user can type right away.
            LoadStudents();
            rcb_students.Focus();
        }
    }

    protected void rcb_students_ItemDataBound(object sender, RadComboBoxItemEventArgs e)
    {
        // Items stay selectable only when IsIncludeInStateReporting is true. Each bound row must
        // contain that column, and a DBNull value there would make Convert.ToBoolean throw.
        DataRowView rowValue = (DataRowView)(e.Item as RadComboBoxItem).DataItem;
        e.Item.Enabled = Convert.ToBoolean(rowValue["IsIncludeInStateReporting"]);
    }

    protected void rcb_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Each items request takes the cleaned typed text and returns at most 150 matches across
        // active and inactive students ("All"). DataTextField and DataValueField are set before
        // DataBind so each item shows FullName and carries StudentID.
        string limit = "LIMIT 150";

        DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");
        rcb_students.DataTextField = "FullName";
        rcb_students.DataValueField = "StudentID";
        rcb_students.DataSource = dt;
        rcb_students.DataBind();
    }

    protected void rcb_students_SelectedIndexChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string student_num = rcb_students.SelectedValue;
        string sessionYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString();

        if (student_num != "")
        {
            // Check for ne_sid (ne) if not there, send alert message.
            if (DalmeVia.Utilities.GetStateIdFromStudentNum(student_num, "NE") != "")
            {
                SetStudentNameAndGradeFromStuId(student_num);
                rcb_students.Text = "";
                rcb_students.Focus();
            }
            else
            {
                // Shows a browser alert after the partial postback. The selection is then cleared
                // so that SelectedValue no longer holds this student when a report is run.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>", false);
                rcb_students.Text = "";
                rcb_students.SelectedIndex = -1;
                SetStudentNameAndGradeFromStuId(student_num);
            }
        }
        else
        {
            rcb_students.Focus();
        }
        // Focus returns to the picker on every path, and the export-info panel is refreshed so the
        // new label shows.
        rcb_students.Focus();
        update_panel_export_info.Update();
    }

    // Sets student name top label based on student_id
    protected string SetStudentNameAndGradeFromStuId(string student_id)
    {
        // SetStudentGradeFromCurrentSchoolYear is problematic when no student is selected yet.
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");

        string fullName = string.Empty;

        long student_id_num;
        // Only an ID that parses as a long reaches the SQL text, and it is written back from the
        // parsed number.
        if (student_id != "" && long.TryParse(student_id, out student_id_num))
        {
            DataTable dtStudentGrade = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select " +
              " s.Grade " +
              ", s.LastName " +
              ", s.FirstName " +
              ", s.StudentID " +
              ", s.StuRefNum " +
              " From " +
              tablename_students + " s " +
              " WHERE s.StudentID = " + student_id_num.ToString() + ";");

            if (dtStudentGrade.Rows.Count > 0)
            {
                string student_name = dtStudentGrade.Rows[0]["LastName"].ToString() + ", " + dtStudentGrade.Rows[0]["FirstName"].ToString();
                string grade = dtStudentGrade.Rows[0]["Grade"].ToString();

                lbl_student_name.Text = student_name + "  Grade: " + grade;
                fullName = student_name;
            }
            else
            {
                lbl_student_name.Text = "";
            }
        }
        else
        {
            lbl_student_name.Text = "";
        }

        return fullName;
    } // END of SetStudentGradeFromStuId(string student_id)

    protected void btn_iowa_student_attendance_summary_report_Click(object sender, EventArgs e)
    {
        // Runs the report for the selected mode. Any radio value other than "G" or "R" produces no
        // report.
        string selectedIndex = rbl_select.SelectedValue;
        if (selectedIndex == "G")
        {
            StudentSchoolAttendanceReport();
        }
        if (selectedIndex == "R")
        {
            StudentSchoolAttendanceReport_oneStudent();
        }
    }

    protected void StudentSchoolAttendanceReport_oneStudent()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the two-plus-two year key from the starting year. For 2023 it gives 23 and 24, so
        // "2324"; for 1999 it gives 99 and 0, so "9900".
        string yearXXYY = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        // The table created here collects the summary header lines that rpt_summary shows.
        DataTable dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_specialDays;

        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_kindergartenGroup = "static_kindergartengroups";

        string studentFullname = "";
        string student_kindergartenGroup = "";
        string student_dbBldgNum = "";
        string gradeGroup = "";

        long selected_student_id;
        bool student_id_valid = long.TryParse(rcb_students.SelectedValue, out selected_student_id);

        if (rcb_students.SelectedValue.ToString() != "" && student_id_valid)
        {
            // The left join to the kindergarten group table keeps students with no matching group.
            // GradeLevel shows the group description for grade 0 and the numeric grade otherwise.
            DataTable dtStudentGrade = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select " +
              " s.Grade " +
              ", skg.KindergartenGroupTypeDescription AS KindergartenGroup " +
              ", (CASE WHEN s.Grade = 0 THEN skg.KindergartenGroupTypeDescription ELSE s.Grade END) AS GradeLevel " +
              ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName " +
              ", s.StudentID " +
              ", s.StuRefNum " +
              ", s.DbBuildingNumber " +
              " From " +
              tablename_students + " s " +
              " LEFT JOIN " + tablename_kindergartenGroup + " skg " +
              " ON skg.KindergartenGroupType = s.KindergartenGroup " +
              " WHERE s.StudentID = " + selected_student_id.ToString() + ";");

            if (dtStudentGrade.Rows.Count > 0)
            {
                studentFullname = dtStudentGrade.Rows[0]["FullName"].ToString();
                string grade = dtStudentGrade.Rows[0]["Grade"].ToString();
                student_kindergartenGroup = dtStudentGrade.Rows[0]["KindergartenGroup"].ToString();
                student_dbBldgNum = dtStudentGrade.Rows[0]["DbBuildingNumber"].ToString();
                // The grade group key is the grade padded to two digits ("5" becomes "05", "11"
                // stays "11"). For grade "0" it is the kindergarten group description instead.
                // This key selects the grade's special-day rows and is passed on to the
                // enrolled-day count.
                gradeGroup = grade.PadLeft(2, '0');
                if (grade == "0")
                {
                    gradeGroup = student_kindergartenGroup;
                }
            }
        }

        IxteZa.Reporting.addLineToSummary("Iowa SRI Attendance Details", ref dt, true);
        IxteZa.Reporting.addLineToSummary("Name: " + studentFullname, ref dt, true);
        IxteZa.Reporting.addLineToSummary("From : " + lbox_days_from.SelectedItem.Text + " to : " + lbox_days_to.SelectedItem.Text, ref dt, true);

        string fn = "SysInfo_SpecialAtt";
        string dayNames_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Lists grade-specific special days for this building, year and day range. Only days that
        // are ordinary school days on the calendar (code 0) and that carry a different grade-level
        // code are included. CodeDescription turns codes 1, 2 and 3 into readable labels and gives
        // an empty label for anything else. The year key comes from numeric formatting, so it
        // holds digits only.
        string SQL = "SELECT sd.DayNumber , sd.AttCode , d.DayDate " +
            ", (CASE WHEN sd.AttCode = 1 THEN 'No School AM' WHEN sd.AttCode = 2 THEN 'No School PM' WHEN sd.AttCode = 3 THEN 'No School' ELSE '' END) AS CodeDescription " +
            " FROM " + fn + " sd " +
            " JOIN " + dayNames_tablename + " d " +
            " ON sd.DayNumber = d.DayNumber " +
            " WHERE sd.GradeGroup = @gradeGroup" +
            " AND sd.DayNumber >= @dayFrom" +
            " AND sd.DayNumber <= @dayTo" +
            " AND sd.DbBuildingNumber = @dbBldgNum" +
            " AND sd.YearXXYY = " + yearXXYY +
            " AND d.AttCode != sd.AttCode " +
            " AND d.AttCode = 0;";
        // Both list boxes and the building number must hold integer text for these conversions to
        // succeed.
        dt_specialDays = RunParameterizedQuery(SQL, myConnection,
            new MySqlParameter("@gradeGroup", gradeGroup),
            new MySqlParameter("@dayFrom", Convert.ToInt32(lbox_days_from.SelectedValue)),
            new MySqlParameter("@dayTo", Convert.ToInt32(lbox_days_to.SelectedValue)),
            new MySqlParameter("@dbBldgNum", Convert.ToInt32(student_dbBldgNum)));

        // -------------------- Attendance calculations --------------------
        DataTable dt_attendanceEvents = new DataTable();

        // Attendance is worked out only for a valid numeric selection. Otherwise the details
        // repeater is bound to an empty table with no columns.
        if (rcb_students.SelectedValue.ToString() != "" && student_id_valid)
        {
            dt_attendanceEvents =
                GetStudentSchoolAttendance_oneStudent(
                  myConnection
                , selected_student_id.ToString()
                , studentFullname
                , gradeGroup
                , student_dbBldgNum
                , yearXXYY);
        }
        // -------------------- Attendance calculations --------------------

        rpt_summary.DataSource = dt;
        rpt_summary.DataBind();

        // The special-days repeater is bound only when the checkbox is ticked, and its label and
        // repeater are shown or hidden to match the checkbox.
        if (cb_display_special_days_info.Checked)
        {
            rpt_special_days_for_grade.DataSource = dt_specialDays;
            rpt_special_days_for_grade.DataBind();
            lbl_special_days_for_grade.Text = "Special Days for Grade " + gradeGroup;
        }
        lbl_special_days_for_grade.Visible = cb_display_special_days_info.Checked;
        rpt_special_days_for_grade.Visible = cb_display_special_days_info.Checked;

        rpt_details.DataSource = dt_attendanceEvents;
        rpt_details.DataBind();
        lbl_details.Visible = true;
        rpt_details.Visible = true;

        // Hides the input controls and shows the result panel. btn_cancel_summary_Click reverses
        // this.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// StudentSchoolAttendanceReport() - Creates Report
    /// </summary>
    protected void StudentSchoolAttendanceReport()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        DataTable dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_specialDays;

        // Building mode: the header lines list the selected building, grade and day range.
        IxteZa.Reporting.addLineToSummary("Iowa SRI Attendance Report", ref dt, true);
        IxteZa.Reporting.addLineToSummary("Building: " + ddl_building.SelectedItem.Text, ref dt, true);
        IxteZa.Reporting.addLineToSummary("Grade: " + ddl_grade_level.SelectedItem.Text, ref dt, true);
        IxteZa.Reporting.addLineToSummary("From : " + lbox_days_from.SelectedItem.Text + " to : " + lbox_days_to.SelectedItem.Text, ref dt, true);

        // The building value is the building number stored in ddl_building's items on first load.
        string dbBldgNum = ddl_building.SelectedValue;

        string fn = "SysInfo_SpecialAtt";
        string dayNames_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        string SQL = "SELECT sd.DayNumber , sd.AttCode , d.DayDate " +
            ", (CASE WHEN sd.AttCode = 1 THEN 'No School AM' WHEN sd.AttCode = 2 THEN 'No School PM' WHEN sd.AttCode = 3 THEN 'No School' ELSE '' END) AS CodeDescription " +
            " FROM " + fn + " sd " +
            " JOIN " + dayNames_tablename + " d " +
            " ON sd.DayNumber = d.DayNumber " +
            " WHERE sd.GradeGroup = @gradeGroup" +
            " AND sd.DayNumber >= @dayFrom" +
            " AND sd.DayNumber <= @dayTo" +
            " AND sd.DbBuildingNumber = @dbBldgNum" +
            " AND sd.YearXXYY = " + yearXXYY +
            " AND d.AttCode != sd.AttCode " +
            " AND d.AttCode = 0;";
        // The grade group is the grade list's value as it stands, such as "KA", "05" or "A" for
        // all grades, so only special-day rows stored under that exact key are found.
        dt_specialDays = RunParameterizedQuery(SQL, myConnection,
            new MySqlParameter("@gradeGroup", ddl_grade_level.SelectedValue.ToString()),
            new MySqlParameter("@dayFrom", Convert.ToInt32(lbox_days_from.SelectedValue)),
            new MySqlParameter("@dayTo", Convert.ToInt32(lbox_days_to.SelectedValue)),
            new MySqlParameter("@dbBldgNum", Convert.ToInt32(dbBldgNum)));

        // -------------------- Attendance calculations --------------------
        DataTable dt_attendanceEvents =
            GetOneBuildingStudentSchoolAttendance(
                 myConnection
               , dbBldgNum
               , ddl_grade_level.SelectedValue.ToString()
               , yearXXYY);
        // -------------------- Attendance calculations --------------------

        rpt_summary.DataSource = dt;
        rpt_summary.DataBind();

        if (cb_display_special_days_info.Checked)
        {
            rpt_special_days_for_grade.DataSource = dt_specialDays;
            rpt_special_days_for_grade.DataBind();
            lbl_special_days_for_grade.Text = "Special Days for Grade " + ddl_grade_level.SelectedItem.Text;
        }
        lbl_special_days_for_grade.Visible = cb_display_special_days_info.Checked;
        rpt_special_days_for_grade.Visible = cb_display_special_days_info.Checked;

        rpt_details.DataSource = dt_attendanceEvents;
        rpt_details.DataBind();
        lbl_details.Visible = true;
        rpt_details.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// StudentSchoolAttendanceReport_Export() - Creates Report data for export
    /// </summary>
    /// <returns>datatable of attendance rows for all students from year which match the filters for day from, to grade and for the selected dbBldgNum
    /// so the result can be exported to CSV
    /// </returns>
    protected DataTable StudentSchoolAttendanceReport_Export()
    {
        // Repeats the building report's queries so the export matches what the screen shows. It
        // does not bind rpt_details or switch panels; it only returns the attendance table for the
        // caller to export.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        DataTable dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_specialDays;

        IxteZa.Reporting.addLineToSummary("Iowa SRI Attendance Report", ref dt, true);
        IxteZa.Reporting.addLineToSummary("Building: " + ddl_building.SelectedItem.Text, ref dt, true);
        IxteZa.Reporting.addLineToSummary("Grade: " + ddl_grade_level.SelectedItem.Text, ref dt, true);
        IxteZa.Reporting.addLineToSummary("From : " + lbox_days_from.SelectedItem.Text + " to : " + lbox_days_to.SelectedItem.Text, ref dt, true);

        string dbBldgNum = ddl_building.SelectedValue;

        string fn = "SysInfo_SpecialAtt";
        string dayNames_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        string SQL = "SELECT sd.DayNumber , sd.AttCode , d.DayDate " +
            ", (CASE WHEN sd.AttCode = 1 THEN 'No School AM' WHEN sd.AttCode = 2 THEN 'No School PM' WHEN sd.AttCode = 3 THEN 'No School' ELSE '' END) AS CodeDescription " +
            " FROM " + fn + " sd " +
            " JOIN " + dayNames_tablename + " d " +
            " ON sd.DayNumber = d.DayNumber " +
            " WHERE sd.GradeGroup = @gradeGroup" +
            " AND sd.DayNumber >= @dayFrom" +
            " AND sd.DayNumber <= @dayTo" +
            " AND sd.DbBuildingNumber = @dbBldgNum" +
            " AND sd.YearXXYY = " + yearXXYY +
            " AND d.AttCode != sd.AttCode " +
            " AND d.AttCode = 0;";
        dt_specialDays = RunParameterizedQuery(SQL, myConnection,
            new MySqlParameter("@gradeGroup", ddl_grade_level.SelectedValue.ToString()),
            new MySqlParameter("@dayFrom", Convert.ToInt32(lbox_days_from.SelectedValue)),
            new MySqlParameter("@dayTo", Convert.ToInt32(lbox_days_to.SelectedValue)),
            new MySqlParameter("@dbBldgNum", Convert.ToInt32(dbBldgNum)));

        // -------------------- Attendance calculations --------------------
        DataTable dt_attendanceEvents =
            GetOneBuildingStudentSchoolAttendance(
                 myConnection
               , dbBldgNum
               , ddl_grade_level.SelectedValue.ToString()
               , yearXXYY);
        // -------------------- Attendance calculations --------------------
        dt_attendanceEvents.Columns.Remove("Grade");
        dt_attendanceEvents.Columns.Remove("KindergartenGroup");

        rpt_summary.DataSource = dt;
        rpt_summary.DataBind();

        if (cb_display_special_days_info.Checked)
        {
            rpt_special_days_for_grade.DataSource = dt_specialDays;
            rpt_special_days_for_grade.DataBind();
            lbl_special_days_for_grade.Text = "Special Days for Grade " + ddl_grade_level.SelectedItem.Text;
        }
        lbl_special_days_for_grade.Visible = cb_display_special_days_info.Checked;
        rpt_special_days_for_grade.Visible = cb_display_special_days_info.Checked;

        // ------------------------------------------------------------------------------------------
        return dt_attendanceEvents;
    }


    /// <summary>
    /// Single-student form of the building calculation. It selects every enrollment-history row for
    /// one StudentID and runs each row through the same clipping, absence and enrolled-day steps.
    /// The grade group passed in decides which special days apply and which last school day fills a
    /// blank exit date.
    /// </summary>
    protected DataTable GetStudentSchoolAttendance_oneStudent(
      MySqlConnection myConnection
      , string student_id
      , string student_name
      , string grade
      , string dbBldgNum
      , string yearXXYY
      )
    {
        string tablename_Student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tablename_EMp3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
        string tablename_cutoffs = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt16(dbBldgNum));
        string tablename_kindergartenGroup = "static_kindergartengroups";
        string tablename_AttLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        string poundSchoolYear = "20" + yearXXYY.Substring(2, 2);

        string linq_data_type = "";

        // Returns the SQL column expression that the student query aliases as StateId.
        string stateIdColumn = DalmeVia.Utilities.getStateIDColumn("NE", ref linq_data_type);

        // ***************** find days in range **************************
        DataTable dt_days = LoadDays(myConnection, yearXXYY);
        int day_from = Convert.ToInt32(lbox_days_from.SelectedValue);
        int day_to = Convert.ToInt32(lbox_days_to.SelectedValue);

        string from_date = GetDateFromDayNumber(day_from.ToString(), dt_days);
        string to_date = GetDateFromDayNumber(day_to.ToString(), dt_days);
        // ***************** find days in range **************************

        string demoDate = "N";
        // Period attendance for the whole building and day range is fetched once here, then
        // filtered by student in memory for each enrollment row.
        DataTable dt_period_attendance =
          RalraTo.Attendance_thread_safe.GetPeriodAttendanceForDateRange_IA(
            day_from.ToString()
            , day_to.ToString()
            , Convert.ToInt32(dbBldgNum)
            , demoDate
            , yearXXYY
            , myConnection);

        // The cutoff rows give, for each grade, the number of periods in a day and the
        // comma-separated list of periods that count toward absence.
        DataTable dt_cutoffs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
          "SELECT Grade, RalvoBex_NumPeriods, RalvoBex_PeriodsString, RalvoBex_EnableStudentSectionAttendance " +
          " FROM " + tablename_cutoffs + ";",
          myConnection);

        // DaysAbsent, DaysPresent, DaysEnrolled and CalendarDaysInSession are selected as empty
        // strings so the result has text columns ready to be filled in the loop below. Entry and
        // exit dates come out as "mm/dd/yyyy".
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
        "SELECT " +
        "s.StuRefNum" +
        ", s.StudentID" +
        ", s.IsMember" +
        ", s.IncludeInAttendance" +
        ", " + stateIdColumn + " as StateId" +
        ", s.DbBuildingNumber " +
        ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName" +
        ", s.StudentID AS LocalId" +
        ", s.Grade" +
        ", s.KindergartenGroup " +
        ", (CASE WHEN s.Grade = 0 THEN skg.KindergartenGroupTypeDescription ELSE s.Grade END) AS GradeLevel " +
        ", e.SequenceID " +
        ", '' AS DaysAbsent" +
        ", '' AS DaysPresent" +
        ", '' AS DaysEnrolled" +
        ", DATE_FORMAT(e.EntryDate, '%m/%d/%Y') AS EntryDate" +
        ", DATE_FORMAT(e.ExitDate, '%m/%d/%Y') AS ExitDate" +
        ", e.EntryCode" +
        ", e.ExitCode" +
        ", '' AS CalendarDaysInSession" +
        ", e.FTE " +
        ", ll.LastLocation " +
        " FROM " +
        tablename_EMp3 + " e " +
        " JOIN " + tablename_Student + " s ON s.StuRefNum = e.StuRefNum " +
        " LEFT JOIN " + tablename_kindergartenGroup + " skg " +
        " ON skg.KindergartenGroupType = s.KindergartenGroup " +
        " LEFT JOIN " + tablename_AttLastLocation + " ll " +
        " ON e.StuRefNum = ll.StuRefNum " +
        " WHERE s.StudentID = " + student_id +
        ";",
        myConnection);

        // The grade's last school day number stands in for the end date of enrollments that have
        // no exit date.
        string calendarDaysInSession_override = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(
          myConnection
          , Convert.ToInt32(dbBldgNum)
          , yearXXYY
          , grade);

        DataTable dt_attendance_events;
        string current_studentFullname = "";
        string current_stuRefNum = "";

        for (int row_index = 0; row_index < dt.Rows.Count; row_index++)
        {
            string state_id = dt.Rows[row_index]["StateId"].ToString();
            current_stuRefNum = dt.Rows[row_index]["StuRefNum"].ToString();
            string current_stu_lastLocation = dt.Rows[row_index]["LastLocation"].ToString(); // a "0" means the student is at his/her home school  -- landing pages or transfers.
            bool current_memberFlag = Convert.ToBoolean(dt.Rows[row_index]["IsMember"]);
            bool current_includeInAttendance = Convert.ToBoolean(dt.Rows[row_index]["IncludeInAttendance"]);
            current_studentFullname = dt.Rows[row_index]["FullName"].ToString();

            // ***************** find days in range **************************
            string entryDate = dt.Rows[row_index]["EntryDate"].ToString();
            // Maps the entry date to its day number. If it is not a school day, the next school
            // day within 366 days is used, or 0 if none is found.
            int entry_day_num = GetDayNumForEntryDate(entryDate, ref dt_days);

            string exitDate = dt.Rows[row_index]["ExitDate"].ToString().Trim();
            if (exitDate == "") // Blank exit date! Use last day of school date!
            {
                // A blank exit date becomes the date of the last school day. If that day number is
                // not in dt_days the date stays empty, the exit day number becomes -1, and the
                // overlap test below then fails, leaving the row at zero days.
                exitDate = GetDateFromDayNumber(calendarDaysInSession_override, dt_days);
            }

            int exitDayNumOverride = 0;
            // Maps the exit date to its day number. If it is not a school day, the nearest earlier
            // school day within 366 days is used.
            int exit_day_num = GetDayNumForExitDate(exitDate, exitDayNumOverride, ref dt_days);
            //  ***************** find days in range **************************

            //---------------------------------------------------
            double days_absent = 0;
            double days_enrolled = 0;

            // Starts from the full enrollment span and narrows it to the selected range. For
            // example, with entry day 20, exit day 150 and a range of 1 to 100, the span becomes
            // days 20 to 100 and the end date becomes to_date. The clipped dates drive the absence
            // count and the clipped day numbers drive the enrolled-day count.
            int defaultDayFrom_enrollmentSpan = entry_day_num;
            int defaultDayTo_enrollmentSpan = exit_day_num;
            string exit_date = exitDate;
            string entry_date = entryDate;

            // Students not included in attendance, or non-members located away from their home school, have no days that count.
            if (!current_includeInAttendance || (!current_memberFlag && current_stu_lastLocation != "0" && current_stu_lastLocation != ""))
            {
                dt.Rows[row_index]["ExitDate"] = exitDate;
                dt.Rows[row_index]["DaysAbsent"] = string.Format("{0:n2}", Convert.ToDouble(0));
                dt.Rows[row_index]["DaysEnrolled"] = string.Format("{0:n2}", Convert.ToDouble(0));
                dt.Rows[row_index]["DaysPresent"] = string.Format("{0:n2}", Convert.ToDouble(0));
                dt.Rows[row_index]["CalendarDaysInSession"] = 0;

                continue;
            }

            if (day_from > entry_day_num)
            {
                defaultDayFrom_enrollmentSpan = day_from;
                entry_date = from_date;
            }
            if (day_to < exit_day_num)
            {
                defaultDayTo_enrollmentSpan = day_to;
                exit_date = to_date;
            }

            // Fall within (also includes inclusion of start and end date)
            // Find any part of enrollment between the days from - day.
            if ((day_from <= exit_day_num) && (day_to >= entry_day_num))
            {
                GetOneStudentSchoolAttendanceEventsForDateSpan_CalculatedFromPeriodAttendance(
                  myConnection
                  , current_stuRefNum
                  , entry_date
                  , exit_date
                  , dbBldgNum
                  , yearXXYY
                  , ref dt_period_attendance
                  , ref dt_cutoffs
                  , out dt_attendance_events
                  , out days_absent);

                // Counts the school days in the clipped span for this grade group. Absent days are
                // subtracted from this count to give present days.
                days_enrolled =
                CalculateDaysEnrolledForEnrollmentSpan_alt(
                  dbBldgNum
                  , grade
                  , defaultDayFrom_enrollmentSpan
                  , defaultDayTo_enrollmentSpan
                  , yearXXYY
                  , myConnection
                  , ref dt_days);
            }

            // Totals are written as text with two decimals in the current culture. For 100
            // enrolled and 2.5 absent that gives "100.00", "2.50" and present "97.50".
            // CalendarDaysInSession receives the unformatted enrolled count.
            dt.Rows[row_index]["ExitDate"] = exitDate;
            dt.Rows[row_index]["DaysAbsent"] = string.Format("{0:n2}", Convert.ToDouble(days_absent));
            dt.Rows[row_index]["DaysEnrolled"] = string.Format("{0:n2}", Convert.ToDouble(days_enrolled));
            dt.Rows[row_index]["DaysPresent"] = string.Format("{0:n2}", Convert.ToDouble(days_enrolled - days_absent));
            dt.Rows[row_index]["CalendarDaysInSession"] = days_enrolled;
        }

        // Commits the edits made in the loop, so every row reports Unchanged before it is returned
        // for binding.
        dt.AcceptChanges();

        // The events panel is shown only in single-student mode. Its label uses the name from the
        // last enrollment row processed.
        ph_attendance_events.Visible = true;
        lbl_attendance_events.Text = "Attendance absences for: " + current_studentFullname;

        return dt;
    }


    /// <summary>
    /// Building and grade form of the calculation. It takes every enrollment row of students in the
    /// building who are flagged for state reporting, excluding grade 98, sorted by last name, first
    /// name and sequence so that each student's enrollment rows sit together. Each row is processed
    /// with the same skip, clip, absence and enrolled-day steps as the single-student method.
    /// </summary>
    protected DataTable GetOneBuildingStudentSchoolAttendance(
      MySqlConnection myConnection
      , string dbBldgNum
      , string grade
      , string yearXXYY
      )
    {
        string tablename_Student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tablename_EMp3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
        string tablename_kindergartenGroup = "static_kindergartengroups";
        string tablename_AttLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tablename_cutoffs = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt16(dbBldgNum));

        string poundSchoolYear = "20" + yearXXYY.Substring(2, 2);

        string linq_data_type = "";

        string stateIdColumn = DalmeVia.Utilities.getStateIDColumn("NE", ref linq_data_type);

        DataTable dt_days = LoadDays(myConnection, yearXXYY);
        int day_from = Convert.ToInt32(lbox_days_from.SelectedValue);
        int day_to = Convert.ToInt32(lbox_days_to.SelectedValue);

        string from_date = GetDateFromDayNumber(day_from.ToString(), dt_days);
        string to_date = GetDateFromDayNumber(day_to.ToString(), dt_days);
        // ***************** find days in range **************************

        string demoDate = "N";
        DataTable dt_period_attendance =
          RalraTo.Attendance_thread_safe.GetPeriodAttendanceForDateRange_IA(
            day_from.ToString()
            , day_to.ToString()
            , Convert.ToInt32(dbBldgNum)
            , demoDate
            , yearXXYY
            , myConnection);

        DataTable dt_cutoffs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
          "SELECT Grade, RalvoBex_NumPeriods, RalvoBex_PeriodsString, RalvoBex_EnableStudentSectionAttendance " +
          " FROM " + tablename_cutoffs + ";",
          myConnection);

        // Kindergarten codes map to grade 0 plus a KindergartenGroup number: KG is 0, KA 1, KB 2,
        // KC 3, KD 4, EC 5 and HK 6. Numeric codes filter on the grade alone. "A" and any other
        // value add no filter, which gives all grades except 98.
        string SQL_grade_search = string.Empty;
        string SQL_grade_kindergartenGroup_search = string.Empty;
        switch (grade)
        {
            case "KG":
                SQL_grade_kindergartenGroup_search = " AND KindergartenGroup = 0";
                SQL_grade_search = " AND s.Grade = 0";
                break;
            case "KA":
                SQL_grade_kindergartenGroup_search = " AND KindergartenGroup = 1";
                SQL_grade_search = " AND s.Grade = 0";
                break;
            case "KB":
                SQL_grade_kindergartenGroup_search = " AND KindergartenGroup = 2";
                SQL_grade_search = " AND s.Grade = 0";
                break;
            case "KC":
                SQL_grade_kindergartenGroup_search = " AND KindergartenGroup = 3";
                SQL_grade_search = " AND s.Grade = 0";
                break;
            case "KD":
                SQL_grade_kindergartenGroup_search = " AND KindergartenGroup = 4";
                SQL_grade_search = " AND s.Grade = 0";
                break;
            case "EC":
                SQL_grade_kindergartenGroup_search = " AND KindergartenGroup = 5";
                SQL_grade_search = " AND s.Grade = 0";
                break;
            case "HK":
                SQL_grade_kindergartenGroup_search = " AND KindergartenGroup = 6";
                SQL_grade_search = " AND s.Grade = 0";
                break;
            case "01":
            case "11":
            case "02":
            case "12":
            case "03":
            case "04":
            case "05":
            case "06":
            case "07":
            case "08":
            case "09":
            case "10":
                // Only the fixed codes listed above reach this concatenation. MySQL compares a
                // code such as "05" with the numeric grade column as the number 5.
                SQL_grade_search = " AND s.Grade = " + grade;
                break;
            default:
                break;
        }
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
        "SELECT " +
        "s.StuRefNum" +
        ", s.StudentID" +
        ", s.IsMember" +
        ", s.IncludeInAttendance" +
        ", " + stateIdColumn + " as StateId" +
        ", s.DbBuildingNumber " +
        ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName" +
        ", s.StudentID AS LocalId" +
        ", s.Grade" +
        ", s.KindergartenGroup " +
        ", (CASE WHEN s.Grade = 0 THEN skg.KindergartenGroupTypeDescription ELSE s.Grade END) AS GradeLevel " +
        ", e.SequenceID " +
        ", '' AS DaysAbsent" +
        ", '' AS DaysPresent" +
        ", '' AS DaysEnrolled" +
        ", DATE_FORMAT(e.EntryDate, '%m/%d/%Y') AS EntryDate" +
        ", DATE_FORMAT(e.ExitDate, '%m/%d/%Y') AS ExitDate" +
        ", e.EntryCode" +
        ", e.ExitCode" +
        ", '' AS CalendarDaysInSession" +
        ", e.FTE " +
        ", ll.LastLocation " +
        " FROM " +
        tablename_EMp3 + " e " +
        " JOIN " + tablename_Student + " s ON s.StuRefNum = e.StuRefNum " +
        " LEFT JOIN " + tablename_kindergartenGroup + " skg " +
        " ON skg.KindergartenGroupType = s.KindergartenGroup " +
        " LEFT JOIN " + tablename_AttLastLocation + " ll " +
        " ON e.StuRefNum = ll.StuRefNum " +
        " WHERE s.IsIncludeInStateReporting = 1 " +
        " AND s.DbBuildingNumber = " + dbBldgNum.ToString() +
        " AND s.Grade!=98 " +
        SQL_grade_search +
        SQL_grade_kindergartenGroup_search +
        " ORDER BY s.LastName, s.FirstName, e.SequenceID " +
        ";",
        myConnection);

        // The grade list value picks the last school day that fills blank exit dates. For "A" this
        // is a single lookup shared by all grades.
        string calendarDaysInSession_override = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(
          myConnection
          , Convert.ToInt32(dbBldgNum)
          , yearXXYY
          , grade);

        DataTable dt_attendance_events;

        for (int row_index = 0; row_index < dt.Rows.Count; row_index++)
        {
            string state_id = dt.Rows[row_index]["StateId"].ToString();
            string stu_ref_num = dt.Rows[row_index]["StuRefNum"].ToString();
            string current_stu_lastLocation = dt.Rows[row_index]["LastLocation"].ToString(); // a "0" means the student is at his/her home school  -- landing pages or transfers.
            bool current_memberFlag = Convert.ToBoolean(dt.Rows[row_index]["IsMember"]);
            bool current_includeInAttendance = Convert.ToBoolean(dt.Rows[row_index]["IncludeInAttendance"]);

            // ***************** find days in range **************************
            string entryDate = dt.Rows[row_index]["EntryDate"].ToString();
            int entry_day_num = GetDayNumForEntryDate(entryDate, ref dt_days);

            string exitDate = dt.Rows[row_index]["ExitDate"].ToString().Trim();
            if (exitDate == "") // Blank exit date! Use last day of school date!
            {
                exitDate = GetDateFromDayNumber(calendarDaysInSession_override, dt_days);
            }

            int exitDayNumOverride = 0;
            int exit_day_num = GetDayNumForExitDate(exitDate, exitDayNumOverride, ref dt_days);
            //  ***************** find days in range **************************

            //---------------------------------------------------
            double days_absent = 0;
            double days_enrolled = 0;

            int defaultDayFrom_enrollmentSpan = entry_day_num;
            int defaultDayTo_enrollmentSpan = exit_day_num;
            string exit_date = exitDate;
            string entry_date = entryDate;

            // Students not included in attendance, or non-members located away from their home school, have no days that count.
            if (!current_includeInAttendance || (!current_memberFlag && current_stu_lastLocation != "0" && current_stu_lastLocation != ""))
            {
                dt.Rows[row_index]["ExitDate"] = exitDate;
                dt.Rows[row_index]["DaysAbsent"] = string.Format("{0:n2}", Convert.ToDouble(0));
                dt.Rows[row_index]["DaysEnrolled"] = string.Format("{0:n2}", Convert.ToDouble(0));
                dt.Rows[row_index]["DaysPresent"] = string.Format("{0:n2}", Convert.ToDouble(0));
                dt.Rows[row_index]["CalendarDaysInSession"] = 0;

                continue;
            }

            if (day_from > entry_day_num)
            {
                defaultDayFrom_enrollmentSpan = day_from;
                entry_date = from_date;
            }
            if (day_to < exit_day_num)
            {
                defaultDayTo_enrollmentSpan = day_to;
                exit_date = to_date;
            }

            // Fall within (also includes inclusion of start and end date)
            // Find any part of enrollment between the days from - day.
            if ((day_from <= exit_day_num) && (day_to >= entry_day_num))
            {
                GetOneStudentSchoolAttendanceEventsForDateSpan_CalculatedFromPeriodAttendance(
                    myConnection
                    , stu_ref_num
                    , entry_date
                    , exit_date
                    , dbBldgNum
                    , yearXXYY
                    , ref dt_period_attendance
                    , ref dt_cutoffs
                    , out dt_attendance_events
                    , out days_absent);

                // The enrolled-day count uses the grade list value as the special-day grade group,
                // the same for every student in the loop.
                days_enrolled = CalculateDaysEnrolledForEnrollmentSpan_alt(
                     dbBldgNum
                    , ddl_grade_level.SelectedValue.ToString() // student grade/KindergartenGroup filtering
                    , defaultDayFrom_enrollmentSpan
                    , defaultDayTo_enrollmentSpan
                    , yearXXYY
                    , myConnection
                    , ref dt_days);
            }

            dt.Rows[row_index]["ExitDate"] = exitDate;
            dt.Rows[row_index]["DaysAbsent"] = string.Format("{0:n2}", Convert.ToDouble(days_absent));
            dt.Rows[row_index]["DaysEnrolled"] = string.Format("{0:n2}", Convert.ToDouble(days_enrolled));
            dt.Rows[row_index]["DaysPresent"] = string.Format("{0:n2}", Convert.ToDouble(days_enrolled - days_absent));
            dt.Rows[row_index]["CalendarDaysInSession"] = days_enrolled;
        }

        dt.AcceptChanges();

        // The per-student events panel is hidden in building mode.
        ph_attendance_events.Visible = false;

        return dt;
    }

    /// <summary>
    /// For a building login, returns " School Day N" for the given date. N is the largest count of
    /// school days up to that date over all grades 0 to 12 that have students in the current
    /// building; half days count as whole days in that count. For example, if grades 1 and 2 count
    /// 45 and 44, the result is " School Day 45". District logins, an empty dt_days, or a closest
    /// day missing from dt_days all give "".
    /// </summary>
    protected string LoadSchoolDayNumber(string theDateToCheck, ref DataTable dt_days)
    {
        string schoolDayNum = "";
        // Day counting always reads building 1's calendar, following the comment on this line.
        int tablename_building_num = 1; // hard coded at first bldg. All bldgs contain the same dates for school years.
        int days_of_school = 0;
        int dbBldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            int closestDayNumber = PrireTia.Common.FindClosestDayNumber(theDateToCheck, false);
            // Reads the special-day tables cached in session under "dt_allSpecialDays" and passes
            // them to the day counter.
            DataTable[] dt_allSpecialDays = (DataTable[])Session["dt_allSpecialDays"];
            // Count days of school by DbBuildingNumber, GradeGroup.
            // The highest count of any grade in the current building is used.
            string tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Produces one row per building and grade pair among students in grades 0 to 12; the
            // rows are then filtered down to the current building.
            DataTable dt_bldg_grade = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
              "DbBuildingNumber, " +
              "Grade FROM " + tablename_students + " " +
              "WHERE Grade >= 0 AND GRADE <= 12 " +
              "GROUP BY DbBuildingNumber, Grade;", myConnection);
            string filter_current_building = "DbBuildingNumber = " + dbBldgNum.ToString();
            DataRow[] rows = dt_bldg_grade.Select(filter_current_building);
            foreach (DataRow bldg_grade_row in rows)
            {
                int days_of_school_by_bldg = RalraTo.Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(
                  Convert.ToInt16(bldg_grade_row["Grade"])
                  , 0
                  , dbBldgNum
                  , yearXXYY
                  , tablename_building_num.ToString()
                  , closestDayNumber.ToString()
                  , dt_allSpecialDays
                  , myConnection);

                // Keeps the highest count seen across the building's grades.
                if (days_of_school_by_bldg > days_of_school)
                {
                    days_of_school = days_of_school_by_bldg;
                }
            }

            if (dt_days.Rows.Count > 0)
            {
                if (dt_days.Select("DayNumber = " + closestDayNumber.ToString()).Length > 0)
                {
                    schoolDayNum = " School Day " + days_of_school.ToString();
                }
                else
                {
                    schoolDayNum = "";
                }
            }
        }

        return schoolDayNum;
    }

    /// <summary>
    /// Counts enrolled days in an inclusive day-number range by joining every calendar day with the
    /// grade's special attendance row for that building and year, if one exists. The grade code
    /// overrides the calendar code. Codes 0, 1 and 2 each add a whole day, so half days count as 1,
    /// and any code 3 day adds nothing. For example, for days 10 to 14 with calendar codes 0, 0, 3,
    /// 1, 0 and a grade code 3 on day 14, the count is days 10, 11 and 13, giving 3.
    /// </summary>
    protected double CalculateDaysEnrolledForEnrollmentSpan_alt(
      string dbBldgNum
      , string grade
      , int day_from
      , int day_to
      , string yearXXYY
      , MySqlConnection myConnection
      , ref DataTable dt_days)
    {
        string tablename_dayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string tablename_specialAtt = "SysInfo_SpecialAtt";

        // The WHERE clause drops days whose grade code is 3 and keeps days with no grade row,
        // where sAttCode comes back NULL. Because the join conditions sit in ON, a day with no
        // matching special row is still returned.
        DataTable dt_specialDays = RunParameterizedQuery("SELECT d.DayNumber , d.DayDate , d.AttCode as dAttCode , sa.AttCode as sAttCode FROM " + tablename_dayNames + " d LEFT JOIN " + tablename_specialAtt + " sa ON sa.DayNumber=d.DayNumber AND sa.GradeGroup=@gradeGroup AND sa.DbBuildingNumber=@dbBldgNum AND sa.YearXXYY=" + yearXXYY + " WHERE (sa.AttCode <> 3 OR sa.AttCode IS NULL) AND d.DayNumber BETWEEN " + day_from.ToString() + " AND " + day_to.ToString() + ";",
            myConnection,
            new MySqlParameter("@gradeGroup", grade),
            new MySqlParameter("@dbBldgNum", Convert.ToInt32(dbBldgNum)));

        double days_enrolled = 0;

        for (int i = 0; i < dt_specialDays.Rows.Count; i++)
        {
            // Special Att by grade overrides Att by day.
            if (dt_specialDays.Rows[i]["dAttCode"].ToString() != "3" && dt_specialDays.Rows[i]["sAttCode"].ToString() != "3")
            {
                string attCode = dt_specialDays.Rows[i]["dAttCode"].ToString();
                // A NULL grade code reads as an empty string, so in that case the calendar's own
                // code is used.
                if (dt_specialDays.Rows[i]["sAttCode"].ToString() != "") // Check for gradeLevel overrides for half days or full day absences.
                {
                    attCode = dt_specialDays.Rows[i]["sAttCode"].ToString();
                }

                switch (attCode)
                {
                    case "0":
                        days_enrolled += 1;
                        break;
                    case "1":
                    case "2":
                        days_enrolled += 1;
                        break;
                    default:
                        break;
                }
            }
        }

        return days_enrolled;
    } // END of CalculateDaysEnrolledForEnrollmentSpan_alt(dbBldgNum, grade, defaultDayFrom_enrollmentSpan, defaultDayTo_enrollmentSpan, yearXXYY, myConnection, ref dt_days)

    /// <summary>
    /// Alternative enrolled-day count that walks dt_days instead of querying the calendar. It only
    /// sees dated days that are not code 3, and for each it uses the grade's special row when one
    /// exists. Code 0 adds 1, codes 1 and 2 add 0.5, and code 3 adds nothing. For example, codes 0,
    /// 1 and 2 give 2.0. Because calendar code 3 days are not in dt_days, a grade row cannot bring
    /// them back.
    /// </summary>
    protected double CalculateDaysEnrolledForEnrollmentSpan(
      string dbBldgNum
      , string grade
      , int day_from
      , int day_to
      , string yearXXYY
      , MySqlConnection myConnection
      , ref DataTable dt_days)
    {
        double days_enrolled = 0;

        string tablename_specialAtt = "SysInfo_SpecialAtt";

        DataTable dt_specialDays = RunParameterizedQuery("SELECT DayNumber, AttCode, InstructionalDayCode, YearXXYY, DbBuildingNumber, GradeGroup, UpdateUserName, UpdateDate " +
          " FROM " + tablename_specialAtt + " WHERE " +
          " GradeGroup = @gradeGroup AND " +
          " DayNumber >= " + day_from.ToString() + " AND " +
          " DayNumber <= " + day_to.ToString() + " AND " +
          " DbBuildingNumber = @dbBldgNum AND " +
          " YearXXYY = " + yearXXYY + ";", myConnection,
          new MySqlParameter("@gradeGroup", grade),
          new MySqlParameter("@dbBldgNum", Convert.ToInt32(dbBldgNum)));
        for (int index_day = 0; index_day < dt_days.Rows.Count; index_day++) // dt_days.Rows contains a list of school days
        {
            // Special Att by grade overrides Att by day.
            int day_num_of_day = Convert.ToInt32(dt_days.Rows[index_day]["DayNumber"]);
            // Only days inside the inclusive range count; dt_days covers the whole year.
            if (day_num_of_day >= day_from && day_num_of_day <= day_to)
            {
                string filter_by_day = "DayNumber = " + day_num_of_day.ToString();
                DataRow[] found_rows = dt_specialDays.Select(filter_by_day);
                if (found_rows.Length == 0)
                {
                    int attCode = Convert.ToInt32(dt_days.Rows[index_day]["AttCode"]);
                    switch (attCode)
                    {
                        case 3:
                            break;
                        case 0:
                            days_enrolled += 1;
                            break;
                        case 1:
                        case 2:
                            days_enrolled += 0.5;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // When a grade row exists for the day, its first matching row decides the
                    // code.
                    int attCode = Convert.ToInt32(found_rows[0]["AttCode"]);
                    switch (attCode)
                    {
                        case 3:
                            break;
                        case 0:
                            days_enrolled += 1;
                            break;
                        case 1:
                        case 2:
                            days_enrolled += 0.5;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        return days_enrolled;
    } // END of CalculateDaysEnrolledForEnrollmentSpan(dbBldgNum, grade, defaultDayFrom_enrollmentSpan, defaultDayTo_enrollmentSpan, yearXXYY, myConnection, ref dt_days)

    /// <summary>
    /// Values match what the grade switch and the special-day GradeGroup keys expect: kindergarten
    /// codes, two-digit grades "01" to "12", and "A" for all grades. The first item, KG, is the
    /// default.
    /// </summary>
    protected void LoadGradeLevels()
    {
        ddl_grade_level.Items.Add(new ListItem("Grade KG", "KG"));
        ddl_grade_level.Items.Add(new ListItem("Grade KA", "KA"));
        ddl_grade_level.Items.Add(new ListItem("Grade KB", "KB"));
        ddl_grade_level.Items.Add(new ListItem("Grade KC", "KC"));
        ddl_grade_level.Items.Add(new ListItem("Grade KD", "KD"));
        ddl_grade_level.Items.Add(new ListItem("Grade EC", "EC"));
        ddl_grade_level.Items.Add(new ListItem("Grade HK", "HK"));
        ddl_grade_level.Items.Add(new ListItem("Grade 1", "01"));
        ddl_grade_level.Items.Add(new ListItem("Grade 2", "02"));
        ddl_grade_level.Items.Add(new ListItem("Grade 3", "03"));
        ddl_grade_level.Items.Add(new ListItem("Grade 4", "04"));
        ddl_grade_level.Items.Add(new ListItem("Grade 5", "05"));
        ddl_grade_level.Items.Add(new ListItem("Grade 6", "06"));
        ddl_grade_level.Items.Add(new ListItem("Grade 7", "07"));
        ddl_grade_level.Items.Add(new ListItem("Grade 8", "08"));
        ddl_grade_level.Items.Add(new ListItem("Grade 9", "09"));
        ddl_grade_level.Items.Add(new ListItem("Grade 10", "10"));
        ddl_grade_level.Items.Add(new ListItem("Grade 11", "11"));
        ddl_grade_level.Items.Add(new ListItem("Grade 12", "12"));
        ddl_grade_level.Items.Add(new ListItem("All Grades", "A"));
        ddl_grade_level.SelectedIndex = 0;
    } // END of LoadGradeLevels()

    protected void rpt_ralvobex_message_detail_ItemDataBound(Object Sender, RepeaterItemEventArgs e)
    {
    }

    /// <summary>
    /// Turns an entry date into a school day number. An exact match is tried first; otherwise the
    /// search moves forward one day at a time from the day after the entry date, trying up to 366
    /// days, and returns 0 if nothing is found. For example, an entry on Saturday 09/02/2023 tries
    /// Sunday, then Monday, then Tuesday 09/05, and returns Tuesday's day number if that is the
    /// first school day found.
    /// </summary>
    protected int GetDayNumForEntryDate(string in_entry_date, ref DataTable dt_days)
    {
        int dayNum = 0;
        bool daynum_found = false;

        dayNum = this.getDayNumber(in_entry_date, ref dt_days);
        if (dayNum < 0)
        {
            string dateString = "";
            if (in_entry_date.Contains("/"))
            {
                // The date, with its slashes, is first put into MySQL's year-first order, then its
                // separators are swapped to hyphens so MySqlDateTime can parse it.
                dateString = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_entry_date);
                dateString = dateString.Replace('/', '-');
            }

            MySqlDateTime dotMysqlDatetime = new MySqlDateTime(dateString);
            DateTime checkDate = dotMysqlDatetime.GetDateTime();
            for (int i = 0; i <= 365; i++)
            {
                checkDate = checkDate.AddDays(1);
                // The candidate date is built as zero-padded yyyy-mm-dd; getDayNumber parses it
                // again, so only the calendar date matters.
                string dayStr = checkDate.Year.ToString() + "-" + checkDate.Month.ToString().PadLeft(2, '0') + "-" + checkDate.Day.ToString().PadLeft(2, '0');
                dayNum = getDayNumber(dayStr, ref dt_days);

                if (dayNum > -1)
                {
                    daynum_found = true;
                    break;
                }
            }
            if ((!daynum_found) && (dayNum < 0))
            {
                dayNum = 0;
            }
        }

        return dayNum;
    }

    /// <summary>
    /// Turns an exit date into a school day number by searching backward from the day before it, up
    /// to 366 days, when the date is not itself a school day. An empty date, or a search that finds
    /// nothing, returns -1. Unlike the entry search there is no fallback to 0, which makes the
    /// callers' overlap test fail.
    /// </summary>
    protected int GetDayNumForExitDate(string in_exit_date, int in_capture_day_num, ref DataTable dt_days)
    {
        int dayNum = -1;

        if (in_exit_date.Length > 0)
        {
            dayNum = this.getDayNumber(in_exit_date, ref dt_days);
            if (dayNum < 0)
            {
                string dateString = "";
                if (in_exit_date.Contains("/"))
                {
                    dateString = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_exit_date);
                    dateString = dateString.Replace('/', '-');
                }

                if (dateString.Length > 0)
                {
                    MySqlDateTime dotMysqlDatetime = new MySqlDateTime(dateString);
                    DateTime checkDate = dotMysqlDatetime.GetDateTime();
                    for (int i = 0; i <= 365; i++)
                    {
                        checkDate = checkDate.AddDays(-1);
                        string dayStr = checkDate.Year.ToString() + "-" + checkDate.Month.ToString().PadLeft(2, '0') + "-" + checkDate.Day.ToString().PadLeft(2, '0');
                        dayNum = getDayNumber(dayStr, ref dt_days);

                        if (dayNum > -1)
                        {
                            break;
                        }
                    }
                }
            }
        }

        return dayNum;
    }

    /// <summary>
    /// Returns the DayNumber of the first row whose DayDate falls on the same calendar date as the
    /// input, or -1. Both sides are normalized to unpadded m/d/yyyy after parsing with the current
    /// culture, so "09/05/2023" and "2023-09-05" both match 9/5/2023. Input that cannot be parsed
    /// throws before the try block. Errors raised while scanning the rows are swallowed, and the
    /// method then returns -1. A table with no rows also gives -1.
    /// </summary>
    protected int getDayNumber(string in_date_string, ref DataTable dt_days)
    {
        int dayNum = -1;

        DateTime dotNetDateTime = Convert.ToDateTime(in_date_string);
        in_date_string = dotNetDateTime.Month.ToString() + "/" +
        dotNetDateTime.Day.ToString() + "/" +
        dotNetDateTime.Year.ToString();
        string db_dayDateString = "1/1/01";
        DateTime db_dayDate = Convert.ToDateTime(db_dayDateString);

        try
        {
            foreach (DataRow dr in dt_days.Rows)
            {
                db_dayDate = Convert.ToDateTime(dr["DayDate"]);
                db_dayDateString = db_dayDate.Month.ToString() + "/" +
                db_dayDate.Day.ToString() + "/" +
                db_dayDate.Year.ToString();
                if (in_date_string == db_dayDateString)
                {
                    dayNum = Convert.ToInt32(dr["DayNumber"]);
                    break;
                }
            }
        }
        catch
        {

        }

        return dayNum;
    }


    /// <summary>
    /// Adds up one student's absence for a date span from the building's period attendance rows.
    /// Each row dated inside the span counts the listed periods whose code description starts with
    /// "Abs" and divides that number by the grade's period count. Each day with any absence becomes
    /// an event row, and the day fractions are summed into days_absent. The events repeater is
    /// rebound on every call, so it shows the last enrollment span that was processed.
    /// </summary>
    protected void GetOneStudentSchoolAttendanceEventsForDateSpan_CalculatedFromPeriodAttendance(
      MySqlConnection myConnection
      , string stu_ref_num
      , string from_date
      , string to_date
      , string dbBldgNum
      , string yearXXYY
      , ref DataTable dt_period_attendance
      , ref DataTable dt_cutoffs
      , out DataTable dt_attendance_events
      , out double days_absent)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();

        int loopYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        DateTime fromDate = Convert.ToDateTime(from_date);
        DateTime toDate = Convert.ToDateTime(to_date);

        dt_attendance_events = CreateAttendanceEventsDT();
        days_absent = 0;

        // Travel over each day that has an attendanceEvent against it.
        string tablename_adminInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt16(dbBldgNum));

        DataTable dt_adminInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + tablename_adminInfo + ";", myConnection);
        // With no admin info row, nothing is counted: days_absent stays 0 and the events table
        // stays empty.
        if (dt_adminInfo.Rows.Count > 0)
        {
            int schoolPeriods = Convert.ToInt16(dt_adminInfo.Rows[0]["SchoolPeriods"]);
            string filter_by_pa = "StuRefNum='" + stu_ref_num + "'";
            DataRow[] period_attendance_rows = dt_period_attendance.Select(filter_by_pa);
            foreach (DataRow dr in period_attendance_rows)
            {
                string dr_grade = dr["Grade"].ToString();
                // A grade with no cutoff row keeps 9 periods and an empty period list.
                int dr_numPeriods = 9;
                string dr_periodsString = "";

                string filter_by_cutoff = "Grade = " + dr_grade;
                DataRow[] filtered_cutoff_rows = dt_cutoffs.Select(filter_by_cutoff);
                if (filtered_cutoff_rows.Length > 0)
                {
                    dr_numPeriods = Convert.ToInt32(filtered_cutoff_rows[0]["RalvoBex_NumPeriods"]);
                    dr_periodsString = filtered_cutoff_rows[0]["RalvoBex_PeriodsString"].ToString();
                }

                // This generates all of the attendance events each time.
                DateTime dt = Convert.ToDateTime(dr["Date"]);
                // The date test is inclusive at both ends and compares against the date part of
                // the span limits.
                if (dt.CompareTo(fromDate.Date) >= 0 && dt.CompareTo(toDate.Date) <= 0)
                {
                    string current_stuRefNum = dr["StuRefNum"].ToString();
                    string studentFullnameLFM = dr["FullNameLFM"].ToString();
                    string current_state_id = dr["StateId"].ToString();
                    string current_bldgNum = dr["BuildingNumber"].ToString();

                    // Only a cutoff that gives an explicit comma-separated list goes on to the
                    // period count below. Rows whose cutoff reads "All items checked" add no
                    // absence.
                    if (dr_periodsString != "All items checked")
                    {
                        List<string> periodNums = dr_periodsString.Split(',').ToList();

                        int absent_period_counter = 0;
                        foreach (string periodNum in periodNums)
                        {
                            // Each listed period number, trimmed, names a column "<n>_code_desc"
                            // in the period attendance row.
                            if (dr[periodNum.Trim() + "_code_desc"].ToString().StartsWith("Abs"))
                            {
                                absent_period_counter++;
                            }
                        }

                        if (absent_period_counter > 0)
                        {
                            // Floating-point division gives part days. For example, 3 absent
                            // periods out of 6 give 0.5, which is added both to the total and to
                            // that date's event Duration.
                            double days_absent_by_date = (double)absent_period_counter / (double)dr_numPeriods;
                            days_absent = days_absent + days_absent_by_date;

                            DataRow dr_row = dt_attendance_events.NewRow();
                            dr_row["DayDate"] = dr["Date"];
                            dr_row["Duration"] = days_absent_by_date;
                            dt_attendance_events.Rows.Add(dr_row);
                        }
                    }
                }
            }
        }

        stopwatch.Stop();
        dt_attendance_events.AcceptChanges();

        rpt_attendance_events.DataSource = dt_attendance_events;
        rpt_attendance_events.DataBind();
        rpt_attendance_events.Visible = true;

    }

    /// <summary>
    /// Scans dt_days for the given day number and returns its "mm/dd/yyyy" DayDate, or "" when the
    /// number is not present. If several rows match, the last one wins.
    /// </summary>
    protected string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string date_string = "";
        for (int index_days = 0; index_days < dt_days.Rows.Count; index_days++)
        {
            if (dt_days.Rows[index_days]["DayNumber"].ToString() == day_num && dt_days.Rows[index_days]["DayNumber"].ToString() != null)
            {
                date_string = dt_days.Rows[index_days]["DayDate"].ToString();
            }
        }

        return date_string;
    } // EMD of GetDateFromDayNumber()

    // summary click events
    protected void btn_cancel_summary_Click(Object sender, EventArgs e)
    {
        // Returns to the input controls with their previous selections, which are kept in view
        // state.
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }

    /// <summary>
    /// Runs a query with MySQL parameters and returns the filled table. DbDataAdapter.Fill opens a
    /// closed connection for the call and closes it again, so callers can pass a connection that
    /// has not been opened. The command and adapter are disposed here; the connection is not.
    /// </summary>
    private static DataTable RunParameterizedQuery(string sql, MySqlConnection myConnection, params MySqlParameter[] parameters)
    {
        DataTable dt = new DataTable();
        using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
        {
            cmd.Parameters.AddRange(parameters);
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

    protected void btn_Export_Click(Object sender, EventArgs e)
    {
        // The export data is rebuilt from the current building, grade and day selections, not
        // taken from the table on screen.
        DataTable dt = StudentSchoolAttendanceReport_Export();

        // The shared exporter reads these session keys: file name, comma delimiter, the data
        // table, and a header row count of "0".
        Session["ExportFileName"] = "StudentSummaryAttendance.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        PrireTia.Common.ExportFile_To_Text();
    }
}
