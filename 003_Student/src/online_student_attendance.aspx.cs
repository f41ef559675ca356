/*
 * Shows a logged-in student's period attendance on the first, non-postback request, when the
 * session flag allows it. Page_Load takes the student table from the session and keeps it and the
 * student's reference number in ViewState. attendence_report then queries the student row, the
 * per-day attendance rows and the reason texts, and derives per-period totals. All three tables
 * get ten CSS visibility columns from the shared visibleTable, so LoadVisiTable must run before
 * the report, and number_of_unique_periods_in_day must be set before any visibility or count loop
 * reads it. The parent repeater then binds nested repeaters through DataSet relations on
 * StuRefNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;
using MySql.Data.MySqlClient;

public partial class online_student_attendance : System.Web.UI.Page
{
    /// <summary>
    /// Student reference number kept in ViewState so it survives postbacks; returns an empty
    /// string, never null, when it has not been set.
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            string str_value = (string)ViewState["str_StuRefNum"];
            if (str_value != null)
                return str_value;
            else
                return string.Empty;
        }
        set
        {
            ViewState["str_StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Student table taken from the session and cached in ViewState; this page reads only its first
    /// row, for StuRefNum and DbBuildingNumber, so it must hold at least one row.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            DataTable dt_value = (DataTable)ViewState["OnlineStudentDT"];
            if (dt_value != null)
                return dt_value;
            else
                return null;
        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
    }

    /// <summary>
    /// Template with ten empty string columns, isVisible0 to isVisible9, and no rows; merging it
    /// into another table adds those columns at the end. Being static, it is shared by every
    /// request in the application domain and is filled only once by LoadVisiTable.
    /// </summary>
    private static DataTable visibleTable = new DataTable();
    /// <summary>
    /// Periods shown per day: SchoolPeriods from the admin info table plus one, set in
    /// attendence_report; it stays 0 if that table has no row, which hides every period column and
    /// stops the count loop from reading any period.
    /// </summary>
    private int number_of_unique_periods_in_day;

    #region Page

    /// <summary>
    /// Chooses the master page here because MasterPageFile can only be set during PreInit; mobile
    /// clients get the mobile layout.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The report is built only on the first request; nothing in this handler runs on
        // postbacks.
        if (!IsPostBack)
        {

            // Convert.ToBoolean returns false for a missing session value, so an absent flag shows
            // the no-access placeholder.
            bool b_IsStudentAttendanceCheck = Convert.ToBoolean(Session["IsStudentAttendanceCheck"]);
            if (b_IsStudentAttendanceCheck == true)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                //CHECKING SESSION
                p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
                // A null table means the session has expired, and the user is sent to the time-out
                // page instead.
                if (p_studentDt != null)
                {
                    // Stored before the report runs because both report queries filter by this
                    // number.
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    // The visibility columns must exist before attendence_report merges them into
                    // its tables.
                    LoadVisiTable();
                    attendence_report();
                    update_panel_data.Update();
                }
                else
                {
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
            }
        }
    }

    /// <summary>
    /// Adds the ten string visibility columns to the shared template only while it has no columns,
    /// so later page loads do not add them again; DataTable would reject a duplicate column name.
    /// </summary>
    protected void LoadVisiTable()
    {
        if (visibleTable.Columns.Count < 1)
        {
            DataColumn clm0 = new DataColumn("isVisible0");
            DataColumn clm1 = new DataColumn("isVisible1");
            DataColumn clm2 = new DataColumn("isVisible2");
            DataColumn clm3 = new DataColumn("isVisible3");
            DataColumn clm4 = new DataColumn("isVisible4");
            DataColumn clm5 = new DataColumn("isVisible5");
            DataColumn clm6 = new DataColumn("isVisible6");
            DataColumn clm7 = new DataColumn("isVisible7");
            DataColumn clm8 = new DataColumn("isVisible8");
            DataColumn clm9 = new DataColumn("isVisible9");

            clm0.DataType = Type.GetType("System.String");
            clm1.DataType = Type.GetType("System.String");
            clm2.DataType = Type.GetType("System.String");
            clm3.DataType = Type.GetType("System.String");
            clm4.DataType = Type.GetType("System.String");
            clm5.DataType = Type.GetType("System.String");
            clm6.DataType = Type.GetType("System.String");
            clm7.DataType = Type.GetType("System.String");
            clm8.DataType = Type.GetType("System.String");
            clm9.DataType = Type.GetType("System.String");
            visibleTable.Columns.Add(clm0);
            visibleTable.Columns.Add(clm1);
            visibleTable.Columns.Add(clm2);
            visibleTable.Columns.Add(clm3);
            visibleTable.Columns.Add(clm4);
            visibleTable.Columns.Add(clm5);
            visibleTable.Columns.Add(clm6);
            visibleTable.Columns.Add(clm7);
            visibleTable.Columns.Add(clm8);
            visibleTable.Columns.Add(clm9);
        }
    }

    /// <summary>
    /// Builds and binds the whole report: reads the period count, queries attendance and student
    /// rows for str_StuRefNum, binds the reason footer, adds visibility styles, computes totals and
    /// links the three tables by StuRefNum for the nested repeaters.
    /// </summary>
    protected void attendence_report()
    {
        //VARAIBLES
        string s_students_ayear = SqlTableDefinitions.GetAYearTablename("Students");
        string s_daynames_ayear = SqlTableDefinitions.GetAYearTablename("DayNames");
        string s_attendancecodes_ayear = "static_attendanceampmcodes";

        //DYNAMIC TABLE NAMES
        string s_reasons_building_year = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons", Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]));
        string s_admininfo_building_year = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]));
        string s_periodattendance_building_year = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]));


        //number of unique periods
        string s_unique_period = "";
        DataTable dt_periods_table = new DataTable();
        // Only the first row's SchoolPeriods value is used.
        dt_periods_table = DataAccess.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + s_admininfo_building_year + " r ");
        dt_periods_table.AcceptChanges();
        if (dt_periods_table.Rows.Count > 0)
        {
            s_unique_period = dt_periods_table.Rows[0].ItemArray.GetValue(0).ToString();
            // Example: SchoolPeriods 7 gives 8, so periods 0 to 7 are shown and 8 and 9 are
            // hidden; a non-numeric value makes Convert.ToInt32 throw.
            number_of_unique_periods_in_day = (Convert.ToInt32(s_unique_period) + 1);
        }



        /*
         *  DATASET 1
         * 
         * Query the Attendance table for the particular student
         */
        DataTable dt_attendance = DataAccess.RunSqlQuerywithDataTable(
              "SELECT DISTINCT s.StudentID , s.StuRefNum , CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day "
            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , Grade "
            + ", x0.AmPmDescription AS 0_code_desc , x1.AmPmDescription AS 1_code_desc , x2.AmPmDescription AS 2_code_desc "
            + ", x3.AmPmDescription AS 3_code_desc , x4.AmPmDescription AS 4_code_desc , x5.AmPmDescription AS 5_code_desc "
            + ", x6.AmPmDescription AS 6_code_desc , x7.AmPmDescription AS 7_code_desc , x8.AmPmDescription AS 8_code_desc "
            + ", x9.AmPmDescription AS 9_code_desc "
            + ", res0.LineNumber AS 0_reason , res1.LineNumber AS 1_reason , res2.LineNumber AS 2_reason , res3.LineNumber AS 3_reason "
            + ", res4.LineNumber AS 4_reason , res5.LineNumber AS 5_reason , res6.LineNumber AS 6_reason , res7.LineNumber AS 7_reason "
            + ", res8.LineNumber AS 8_reason , res9.LineNumber AS 9_reason "
            + "FROM " + s_periodattendance_building_year + " a "
            + "LEFT JOIN " + s_students_ayear + " s ON a.StuRefNum = s.StuRefNum "
            + "LEFT JOIN " + s_daynames_ayear + " d ON a.DayNum = d.DayNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res0 ON a.Per00Reason = res0.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res1 ON a.Per01Reason = res1.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res2 ON a.Per02Reason = res2.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res3 ON a.Per03Reason = res3.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res4 ON a.Per04Reason = res4.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res5 ON a.Per05Reason = res5.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res6 ON a.Per06Reason = res6.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res7 ON a.Per07Reason = res7.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res8 ON a.Per08Reason = res8.LineNumber "
            + "LEFT JOIN " + s_reasons_building_year + " res9 ON a.Per09Reason = res9.LineNumber "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x0 ON a.Per00AttendCode = x0.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x1 ON a.Per01AttendCode = x1.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x2 ON a.Per02AttendCode = x2.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x3 ON a.Per03AttendCode = x3.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x4 ON a.Per04AttendCode = x4.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x5 ON a.Per05AttendCode = x5.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x6 ON a.Per06AttendCode = x6.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x7 ON a.Per07AttendCode = x7.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x8 ON a.Per08AttendCode = x8.AmPmCode "
            + "LEFT JOIN " + s_attendancecodes_ayear + " x9 ON a.Per09AttendCode = x9.AmPmCode "
            + " WHERE s.LastName <> '' "
            + " AND (x0.AmPmCode <> 0 OR x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 "
            + " OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 "
            + " OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 ) "
            + " AND s.IncludeInAttendance = 1 "
            + " AND s.StuRefNum = '" + MySqlHelper.EscapeString(str_StuRefNum) + "'"
            + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
        // dt_attendance holds this student's days on which at least one period code is other than
        // 0. Columns 0 to 4 are StudentID, StuRefNum, Day, FullNameLF and Grade, columns 5 to 14
        // hold the code descriptions of periods 0 to 9, and columns 15 to 24 hold their reason
        // line numbers. return_Attendence_Count depends on this column order.
        dt_attendance.AcceptChanges();
        // The data panel is shown only when the student has attendance rows.
        if (dt_attendance.Rows.Count > 0)
        {
            //BTN EXPORT
            pnl_data.Visible = true;
        }

        // The footer lists the texts of the reasons used in these rows; LoadReasons returns an
        // empty table when there are none.
        DataTable dt_reasons_foot = LoadReasons(dt_attendance, Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]));
        dt_reasons_foot.AcceptChanges();
        gv_footer.DataSource = dt_reasons_foot;
        gv_footer.DataBind();

        /*
         *  DATASET 2
         * 
         * Query the Students table for the particular student
         */
        DataTable dt_student = DataAccess.RunSqlQuerywithDataTable(
              "SELECT CAST(s.StuRefNum AS SIGNED ) AS StuRefNum , s.StudentID "
            + ", s.FirstName , s.LastName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
            + ", Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , s.Grade "
            + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.Homeroom "
            + "FROM " + s_students_ayear + " s "
            + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.IncludeInAttendance = 1 "
            + " AND s.StuRefNum = '" + MySqlHelper.EscapeString(str_StuRefNum) + "'"
            + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
        // dt_student holds the student's details, with StuRefNum cast to a signed integer so its
        // type matches the Int64 StuRefNum of the count table, because DataRelation needs equal
        // column types. Merging the row-less template adds the ten visibility columns at the end.
        dt_student.Merge(visibleTable, false);
        // Index of isVisible0: nine query columns plus ten merged columns give 19 - 10 = 9.
        int attend_columns = dt_student.Columns.Count - 10;
        for (int i = 0; i < dt_student.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                // Period j gets a visible style when it falls within the school's period count,
                // and a hidden style otherwise.
                if (j < number_of_unique_periods_in_day)
                {
                    dt_student.Rows[i].SetField<string>(j + attend_columns, "visibility: visible;");
                }
                else
                {
                    dt_student.Rows[i].SetField<string>(j + attend_columns, "visibility: hidden;");
                }

            }
        }

        // Attendance rows get the same styles; 25 query columns plus ten merged columns put
        // isVisible0 at 35 - 10 = 25.
        dt_attendance.Merge(visibleTable, false);
        attend_columns = dt_attendance.Columns.Count - 10;
        for (int i = 0; i < dt_attendance.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (j < number_of_unique_periods_in_day)
                {
                    dt_attendance.Rows[i].SetField<string>(j + attend_columns, "visibility: visible;");
                }
                else
                {
                    dt_attendance.Rows[i].SetField<string>(j + attend_columns, "visibility: hidden;");
                }
            }
        }
        /*
         *  DATASET 3
         * 
         * Query for the SUM of attendance
         */
        DataTable dt_count = return_Attendence_Count(dt_attendance.DefaultView);
        // return_Attendence_Count has already merged the template and set the styles, so this
        // merge adds no columns, Count - 10 still points to isVisible0, and the loop writes the
        // same values.
        dt_count.Merge(visibleTable, false);
        attend_columns = dt_count.Columns.Count - 10;
        for (int i = 0; i < dt_count.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (j < number_of_unique_periods_in_day)
                {
                    dt_count.Rows[i].SetField<string>(j + attend_columns, "visibility: visible;");
                }
                else
                {
                    dt_count.Rows[i].SetField<string>(j + attend_columns, "visibility: hidden;");
                }
            }
        }

        // Table order matters, because the relations and the parent repeater address the tables by
        // indexes 0, 1 and 2.
        DataSet ds_1 = new DataSet();
        ds_1.Tables.Add(dt_student);
        ds_1.Tables[0].TableName = "Student";

        ds_1.Tables.Add(dt_attendance);
        ds_1.Tables[1].TableName = "Attendance";

        ds_1.Tables.Add(dt_count);
        ds_1.Tables[2].TableName = "count";

        // Passing false for createConstraints adds no unique or foreign key constraints, so
        // duplicate or unmatched StuRefNum values do not throw.
        DataRelation student_attendance = new DataRelation("StuRefNum1", ds_1.Tables[0].Columns["StuRefNum"], ds_1.Tables[1].Columns["StuRefNum"], false);
        DataRelation student_count = new DataRelation("StuRefNum2", ds_1.Tables[0].Columns["StuRefNum"], ds_1.Tables[2].Columns["StuRefNum"], false);

        ds_1.Relations.Add(student_attendance);
        ds_1.Relations.Add(student_count);

        // Only the student table is bound here; the ItemDataBound handler fills the nested
        // repeaters for each student row.
        rpt_student_parent.DataSource = ds_1.Tables[0].DefaultView;
        rpt_student_parent.DataBind();
        ph_student_output.Visible = true;
        update_panel_data.Update();


    }

    /// <summary>
    /// Shows the no-data label in the footer when the repeater bound no items; the footer is bound
    /// after all items, so Items.Count is final by then. If the label is missing, the resulting
    /// NullReferenceException is caught by the empty catch.
    /// </summary>
    protected void rpt_attendance_child_ItemBound(Object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                try
                {
                    Label lbl_no_data_s = (Label)e.Item.FindControl("lbl_no_data_s");
                    lbl_no_data_s.Visible = true;
                }
                catch (Exception) { }
            }
        }
    }

    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
                // Child view of the Attendance rows that match this student's StuRefNum through
                // relation StuRefNum1.
                DataView dv = (DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
                DataTable dt_att = dv.ToTable();

                DataView dv_count = (DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");

                // Totals for the nested repeater are computed from this student's child view of
                // attendance rows.
                DataTable dt_count = return_Attendence_Count(dv);

                Repeater rpt_attendance_childAtt = (Repeater)e.Item.FindControl("rpt_attendance_childAtt");
                rpt_attendance_childAtt.DataSource = dt_count;
                rpt_attendance_childAtt.DataBind();

                Repeater rpt_attendance_child = (Repeater)e.Item.FindControl("rpt_attendance_child");
                rpt_attendance_child.DataSource = dt_att;
                rpt_attendance_child.DataBind();
        }
    }

    #endregion

    #region Get Reasons

    /// <summary>
    /// Collects every reason line number used in the attendance rows and returns the matching
    /// LineNumber and Reasons rows, skipping empty texts. It returns an empty table with no columns
    /// when there are no rows or no reasons.
    /// </summary>
    protected DataTable LoadReasons(DataTable dt_attendance_ToLookAt, Int16 dbBuildingNum)
    {
        string s_reasons_building_year = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons", dbBuildingNum);
        DataTable return_dt = new DataTable();
        DataTable dt_reasons = new DataTable();
        if (dt_attendance_ToLookAt.Rows.Count > 0)
        {
            List<string> reasonID = new List<string>();
            foreach (DataRow row in dt_attendance_ToLookAt.Rows)
            {
                // A NULL reason comes back as DBNull, whose ToString is an empty string; those
                // entries are dropped after Distinct.
                reasonID.Add(row["0_reason"].ToString());
                reasonID.Add(row["1_reason"].ToString());
                reasonID.Add(row["2_reason"].ToString());
                reasonID.Add(row["3_reason"].ToString());
                reasonID.Add(row["4_reason"].ToString());
                reasonID.Add(row["5_reason"].ToString());
                reasonID.Add(row["6_reason"].ToString());
                reasonID.Add(row["7_reason"].ToString());
                reasonID.Add(row["8_reason"].ToString());
                reasonID.Add(row["9_reason"].ToString());
            }

            List<string> distinctReasons = reasonID.Distinct().ToList();
            // Remove drops one empty string, which is enough because Distinct leaves at most one.
            distinctReasons.Remove(string.Empty);
            if (distinctReasons.Count > 0)
            {
                // Example: reason numbers 3, 7 and 3 become the text 3, 7 for the IN clause.
                string distinctReasonsString = string.Join(", ", distinctReasons.ToArray());

                dt_reasons = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons FROM " + s_reasons_building_year + " WHERE Reasons IS NOT NULL AND Reasons <> '' AND LineNumber IN (" + distinctReasonsString.ToString() + ") ORDER BY LineNumber;");
            }
        }

        //ADDING OUR RESULTS TO THE TABLE
        return return_dt = dt_reasons;

    }

    #endregion

    #region Count Attendance

    /// <summary>
    /// Builds four total rows, for excused and unexcused absences and tardies, counting per period
    /// how many rows in the view carry each code description; an empty view returns one unlabeled
    /// row. Period j's description is read at index j + 5, so the view must follow the attendance
    /// query's column order.
    /// </summary>
    protected DataTable return_Attendence_Count(DataView dv_attend)
    {

        DataTable dt_count = new DataTable();
        DataColumn num = new DataColumn("StuRefNum");
        DataColumn stuID = new DataColumn("Totals");
        DataColumn per0 = new DataColumn("Per0");
        DataColumn per1 = new DataColumn("Per1");
        DataColumn per2 = new DataColumn("Per2");
        DataColumn per3 = new DataColumn("Per3");
        DataColumn per4 = new DataColumn("Per4");
        DataColumn per5 = new DataColumn("Per5");
        DataColumn per6 = new DataColumn("Per6");
        DataColumn per7 = new DataColumn("Per7");
        DataColumn per8 = new DataColumn("Per8");
        DataColumn per9 = new DataColumn("Per9");

        num.DataType = Type.GetType("System.Int64");
        stuID.DataType = Type.GetType("System.String");
        per0.DataType = Type.GetType("System.Int64");
        per1.DataType = Type.GetType("System.Int64");
        per2.DataType = Type.GetType("System.Int64");
        per3.DataType = Type.GetType("System.Int64");
        per4.DataType = Type.GetType("System.Int64");
        per5.DataType = Type.GetType("System.Int64");
        per6.DataType = Type.GetType("System.Int64");
        per7.DataType = Type.GetType("System.Int64");
        per8.DataType = Type.GetType("System.Int64");
        per9.DataType = Type.GetType("System.Int64");

        // Set after DataType, so the default is stored as Int64, every new row starts each period
        // at zero, and Field<long> can read untouched cells.
        per0.DefaultValue = 0;
        per1.DefaultValue = 0;
        per2.DefaultValue = 0;
        per3.DefaultValue = 0;
        per4.DefaultValue = 0;
        per5.DefaultValue = 0;
        per6.DefaultValue = 0;
        per7.DefaultValue = 0;
        per8.DefaultValue = 0;
        per9.DefaultValue = 0;

        dt_count.Columns.Add(num);
        dt_count.Columns.Add(stuID);

        dt_count.Columns.Add(per0);
        dt_count.Columns.Add(per1);
        dt_count.Columns.Add(per2);
        dt_count.Columns.Add(per3);
        dt_count.Columns.Add(per4);
        dt_count.Columns.Add(per5);
        dt_count.Columns.Add(per6);
        dt_count.Columns.Add(per7);
        dt_count.Columns.Add(per8);
        dt_count.Columns.Add(per9);


        DataTable dv_attendTold = dv_attend.ToTable();
        // One row is always added; the three further rows follow only when the view has data.
        dt_count.Rows.Add(dt_count.NewRow());

        if (dv_attend.Count > 0)
        {
            // The first row's StuRefNum tags all four total rows so the relation to the student
            // row can match them.
            long num_data = Convert.ToInt64(dv_attendTold.Rows[0]["StuRefNum"]);
            dt_count.Rows.Add(dt_count.NewRow());
            dt_count.Rows.Add(dt_count.NewRow());
            dt_count.Rows.Add(dt_count.NewRow());
            dt_count.Rows[0].SetField<string>(1, "Abs Ex");
            dt_count.Rows[1].SetField<string>(1, "Abs Unex");
            dt_count.Rows[2].SetField<string>(1, "Tdy Ex");
            dt_count.Rows[3].SetField<string>(1, "Tdy Unex");

            dt_count.Rows[0].SetField<long>(0, num_data);
            dt_count.Rows[1].SetField<long>(0, num_data);
            dt_count.Rows[2].SetField<long>(0, num_data);
            dt_count.Rows[3].SetField<long>(0, num_data);
        }

        for (int i = 0; i < dv_attend.Count; i++) //row count
        {
            DataRow drow = dv_attendTold.Rows[i];

            string val = "";
            // Only the school's periods are read; for example, with 8 periods j runs from 0 to 7
            // and reads columns 5 to 12.
            for (int j = 0; j < number_of_unique_periods_in_day; j++)
            {
                try
                {
                    // A NULL description reads as null and ends the scan of this row, so later
                    // periods of the same day are not counted; a cast failure does the same.
                    val = drow.Field<string>(j + 5);

                    if (val == null)
                        break;
                }
                catch { break; }
                // Exact match on the description: Abs E goes to row 0, Abs U to row 1, Tdy E to
                // row 2 and Tdy U to row 3.
                if (val.CompareTo("Abs E") == 0)
                {

                    bool exists = true;
                    long curVal = 0;
                    try
                    {
                        curVal = dt_count.Rows[0].Field<long>(j + 2); //only for periods --> adding two to get past the empty columns
                    }
                    catch
                    {
                        // If the cell cannot be read, it is set to 1 as the first count.
                        dt_count.Rows[0].SetField<long>(j + 2, 1);
                        exists = false;
                    }
                    if (exists == true)
                    {
                        // Example: period 2 marked Abs E on three days leaves row 0 at 3 in column
                        // 4, Per2.
                        dt_count.Rows[0].SetField<long>(j + 2, curVal + 1);
                    }

                }
                if (val.CompareTo("Abs U") == 0)
                {
                    bool exists = true;
                    long curVal = 0;

                    try
                    {
                        curVal = dt_count.Rows[1].Field<long>(j + 2); //only for periods --> adding two to get past the empty columns
                    }
                    catch
                    {
                        dt_count.Rows[1].SetField<long>(j + 2, 1);
                        exists = false;
                    }
                    if (exists == true)
                    {
                        dt_count.Rows[1].SetField<long>(j + 2, curVal + 1);
                    }


                }
                if (val.CompareTo("Tdy E") == 0)
                {
                    bool exists = true;
                    long curVal = 0;

                    try
                    {
                        curVal = dt_count.Rows[2].Field<long>(j + 2); //only for periods --> adding two to get past the empty columns
                    }
                    catch
                    {
                        dt_count.Rows[2].SetField<long>(j + 2, 1);
                        exists = false;
                    }
                    if (exists == true)
                    {
                        dt_count.Rows[2].SetField<long>(j + 2, curVal + 1);
                    }
                }
                if (val.CompareTo("Tdy U") == 0)
                {
                    bool exists = true;
                    long curVal = 0;

                    try
                    {
                        curVal = dt_count.Rows[3].Field<long>(j + 2); //only for periods --> adding two to get past the empty columns
                    }
                    catch
                    {
                        dt_count.Rows[3].SetField<long>(j + 2, 1);
                        exists = false;
                    }
                    if (exists == true)
                    {
                        dt_count.Rows[3].SetField<long>(j + 2, curVal + 1);
                    }
                }

            }

        }

        // Visibility columns are added here as well, so any caller that binds this table directly
        // gets the styles.
        dt_count.Merge(visibleTable, false);
        int attend_columns = dt_count.Columns.Count - 10;
        for (int i = 0; i < dt_count.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (j < number_of_unique_periods_in_day)
                {
                    dt_count.Rows[i].SetField<string>(j + attend_columns, "visibility: visible;");
                }
                else
                {
                    dt_count.Rows[i].SetField<string>(j + attend_columns, "visibility: hidden;");
                }
            }
        }

        return dt_count;
    }

    #endregion


}
