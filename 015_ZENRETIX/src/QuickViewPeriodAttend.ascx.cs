/*
 * Shows a quick view of one or more students' period attendance inside a user control. On each
 * load it takes the student reference number from session, works out the student's building, and
 * picks the access or no-access placeholder from the user's privileges. It then queries the
 * day-by-day period codes, a reason legend and the student records. The student rows drive a
 * parent repeater, and data relations on StuRefNum hand each student's day rows to child
 * repeaters, where return_Attendence_Count tallies four code kinds per period. Every bound table
 * gets ten style columns from a shared schema-only table, marking periods 0 through period_number
 * visible and the rest hidden.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TelmeLio;

using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.Services;
public class controls_QuickViewPeriodAttend : System.Web.UI.UserControl
{
    protected System.Web.UI.UpdatePanel update_panel_data;
    /// <summary>
    /// Shown instead of ph_access when the applicable period attendance privilege equals NoAccess
    /// or no privilege row exists.
    /// </summary>
    protected PlaceHolder ph_no_access;
    protected Label lbl_no_access;
    protected PlaceHolder ph_access;
    protected PlaceHolder ph_student_output;
    /// <summary>
    /// Parent repeater over student rows; each item's template holds rpt_attendance_child and
    /// rpt_attendance_child_display, bound in rpt_student_parent_ItemDataBound.
    /// </summary>
    protected Repeater rpt_student_parent;
    /// <summary>
    /// Reason legend, bound in SearchPeriodAttendance to the non-empty reasons of the student's
    /// building.
    /// </summary>
    protected DataList dl_reasons;

    #region properties
    public string pStuRefNum
    {
        // Falls back to an empty string when view state holds nothing, so callers never get null.
        get { string sRtn = (string)ViewState["StuRefNum"]; if (sRtn != null) { return sRtn; } return string.Empty; }
        set { this.ViewState["StuRefNum"] = value; }
    }
    public int pStudentDbBuildingNumber
    {
        // Unboxes straight from view state, so it throws if read before Page_Load has set it.
        get { return (int)ViewState["StudentDbBuildingNumber"]; }
        set { this.ViewState["StudentDbBuildingNumber"] = value; }
    }
    #endregion
    /// <summary>
    /// Highest period slot shown, set from the schedule in SearchPeriodAttendance and read by the
    /// counting and visibility loops, so those must run after it is set; as a plain field it is
    /// refreshed on every load.
    /// </summary>
    private int period_number;




    protected void Page_Load(object sender, EventArgs e)
    {
        // The session entry must exist or ToString throws; it is reread on every load, postbacks
        // included, replacing what view state held.
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();
        // Looked up before the privilege check because the district branch needs it to pick the
        // building's privilege column.
        pStudentDbBuildingNumber = GetStudentDbBuildingNumber(pStuRefNum);
        // Access is granted by default; the branches below only ever switch to the no-access
        // panel.
        ph_access.Visible = true;
        ph_no_access.Visible = false;
        // Outside the district login the user's own period attendance privilege decides; inside
        // it, a per-building column of the user's privs row decides.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            CurrentUserSettings cus = CurrentUserSettings.GetCurrentUserSettings();

            if (cus.PeriodAttendancePriv == Convert.ToInt32(Enums.UserFunctionSecurityEnum.NoAccess))
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
            }
        }
        else
        {

            CurrentUserSettings cus = (CurrentUserSettings)Session["currUserObject"];

            // A UserID of -1 skips the check, leaving the access panel visible.
            if (cus.UserID != -1)
            {
                string sqlPrivs = "privs";
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sqlPrivs + " WHERE RecordNum = " + cus.UserID.ToString() + ";");

                if (dt.Rows.Count > 0)
                {
                    int intBuildingsPos = 0;
                    // Session holds the buildings' specs and their count; only that many leading
                    // entries are searched.
                    Lic_Specs_thread_safe.SchoolSpecsData[] _specs = (Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"];

                    short numBldgs = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                    // Finds the array position whose lic_Number equals the student's building; if
                    // none matches the position stays 0, so the first building's column is used.
                    for (short bldgNumberPos = 0; bldgNumberPos < numBldgs; bldgNumberPos++)
                    {
                        if (Convert.ToInt32(_specs[bldgNumberPos].lic_Number) == pStudentDbBuildingNumber)
                        {
                            intBuildingsPos = bldgNumberPos; break;
                        }
                    }
                    // Position plus one, zero-padded to two digits: position 2 gives "03", so the
                    // column read is PrivBldg03_PeriodAttendance.
                    string bldgName = string.Format("{0:00}", (intBuildingsPos + 1));
                    if (Convert.ToInt32(dt.Rows[0]["PrivBldg" + bldgName + "_PeriodAttendance"]) == Convert.ToInt32(Enums.UserFunctionSecurityEnum.NoAccess))
                    {
                        ph_access.Visible = false;
                        ph_no_access.Visible = true;
                    }

                }
                else
                {
                    // No privs row for the user means no access.
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
        }

        // The schema table must exist before the search merges it into each result; both calls run
        // whatever the access outcome, only the placeholders differ.
        LoadVisiTable();
        SearchPeriodAttendance();


    }
    /// <summary>
    /// Shows the footer's no-data label when the repeater bound no items; the footer binds after
    /// all items, so Items.Count is final by then, and any failure finding or setting the label is
    /// swallowed.
    /// </summary>
    protected void rpt_attendance_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                try
                {
                    Label lblNoDataMessageS = (Label)e.Item.FindControl("lbl_no_data_s");
                    lblNoDataMessageS.Visible = true;
                }
                catch { }
            }
        }
    }
    protected void SearchPeriodAttendance()
    {
        // Period attendance and reason table names depend on the student's building, so
        // pStudentDbBuildingNumber must be set before this runs.
        string stuTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string periodAttendancetTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", pStudentDbBuildingNumber);
        string atnTablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string dnsTablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        string periodReasonsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons", pStudentDbBuildingNumber);
        string amPmCodesTablename = "static_attendanceampmcodes";
        // The admin info table is taken for building 0, not the student's building.
        string AdminTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo",0);

        // Days 1 through this value bound both queries below; the query must return a row or
        // Rows[0] throws.
        int lastSchoolDayN = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + AdminTablename + ";").Rows[0]["LastSchoolDayNumber"]); 

        
        // Keeps only trimmed comma-separated tokens that are whole integers, optionally negative:
        // "12, 7,abc" becomes the list 12,7.
        string whereString = "AND s.StuRefNum IN (" + string.Join(",", pStuRefNum.Split(',').Select(r => r.Trim()).Where(r => Regex.IsMatch(r, @"^-?\d+$"))) + ") ";
        // Sorts by last name with apostrophes stripped, then first name; the two tails below add a
        // day ordering for each query.
        string orderByString = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName";
        string orderByStringA = ", a.DayNum ASC;";
        string orderByStringAtn = ", a.DayNumber ASC;";
        ph_student_output.Visible = true;
        bool successfulSearch = true;
        StringBuilder attendance = new StringBuilder();
        StringBuilder attendanceA = new StringBuilder();
        StringBuilder attendanceB = new StringBuilder();
        StringBuilder attendanceC = new StringBuilder();
        StringBuilder attendanceD = new StringBuilder();
        StringBuilder joinTables = new StringBuilder();
        StringBuilder joinCodeTables = new StringBuilder();
        string tables = "";
        StringBuilder reasons = new StringBuilder();
        StringBuilder whereCriteria = new StringBuilder();
        short reason = 0;
        short per = 0;
        bool firstTime = true;
        string DescriptionN = "";
        string ReasonN = "";
        string ReasonSelectN = "";
        string RawN = "";
        string AmPmCodeN = "";
        
        // Slots 0 through period_number get real columns, so the real slot count is period_number
        // plus one.
        period_number = ScheduleUtils.GetPeriodsPerDay();

        // Builds SELECT, JOIN and WHERE fragments for ten slots; slot n yields columns n_code_desc
        // and n_reason from raw columns Per0nAttendCode and Per0nReason, with join aliases
        // numbered n plus one, x(n+1) and res(n+1).
        for (short reasonN = 0; reasonN <= 9; reasonN++)
        {
            reason = reasonN;
            per = Convert.ToInt16(reasonN + 1);
            DescriptionN = reason.ToString() + "_code_desc";
            ReasonN = reason.ToString() + "_reason";
            ReasonSelectN = "Per0" + reason.ToString() + "Reason";
            RawN = "Per0" + reason.ToString() + "AttendCode";
            AmPmCodeN = "res" + per.ToString();
            tables = "x" + per.ToString();

            // Example with period_number 7: slots 0 to 7 get joins and real columns, slots 8 and 9
            // fall to the padding branch.
            if (reasonN <= period_number)
            {
                // A joined description of 'Pres' becomes NULL, which the count loop later skips.
                attendance.Append(", IF(" + tables + ".AmPmDescription='Pres', NULL, " + tables + ".AmPmDescription) AS " + DescriptionN + " ");
                // A raw code of '0' gives a NULL reason; otherwise the joined reason line number
                // is returned.
                reasons.Append(", IF(a." + RawN + "='0',NULL," + AmPmCodeN + ".LineNumber) AS " + ReasonN + " ");
                attendanceA.Append(", " + tables + ".AmPmCode ");
                attendanceB.Append(", " + AmPmCodeN + ".LineNumber ");
                // Each slot joins its own alias of the reasons table and of the code table, so a
                // code without a match comes back NULL instead of dropping the row.
                joinTables.Append("LEFT JOIN " + periodReasonsTablename + " " + AmPmCodeN + " ON a." + ReasonSelectN + " = " + AmPmCodeN + ".LineNumber ");
                joinCodeTables.Append("LEFT JOIN " + amPmCodesTablename + " " + tables + " ON  a." + RawN + " = " + tables + ".AmPmCode ");
 
                // Slot conditions are joined with OR, so a day row is kept if any included slot
                // has a nonzero code; a NULL code from an unmatched join does not satisfy it.
                if (!firstTime)
                {
                    whereCriteria.Append(" OR");
                }
                whereCriteria.Append(" " + tables + ".AmPmCode <> 0 ");

                firstTime = false;
            }
            else if (reasonN == 0)
            {
                // Reached only when period_number is below zero, since slot 0 otherwise takes the
                // first branch.
                attendanceC.Append(", " + tables + ".AmPmCode ");
                attendanceD.Append(", " + AmPmCodeN + ".LineNumber ");
            }
            else
            {
                // Slots past period_number get five-space placeholders under the same aliases, so
                // the SELECT always has ten description and ten reason columns.
                attendanceC.Append(", SPACE(5) AS " + DescriptionN + " ");
                attendance.Append(", SPACE(5) AS " + DescriptionN + " ");
                reasons.Append(", SPACE(5) AS " + ReasonN + " ");
                attendanceD.Append(", SPACE(5) AS " + ReasonN + " ");
            }
        }

        // Append mutates attendanceA and returns it, so attendanceC now refers to that builder,
        // holding the raw codes followed by any padding; attendanceD likewise builds on
        // attendanceB.
        attendanceC = attendanceA.Append(attendanceC.ToString());
        attendanceD = attendanceB.Append(attendanceD.ToString());

        // One row per student day with at least one nonzero code, limited to the student's
        // building, included students and the day range, ordered by name then day.
        DataTable attnTable = DataAccess.RunSqlQuerywithDataTable(
"SELECT DISTINCT s.StudentID "

+ ", a.StuRefNum "
+ ", a.DayNum  AS Daynum "
+ ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y'))  AS Day "
+ ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF "
+ ", Grade "
+ attendance + reasons + attendanceC + attendanceD
+ "FROM " + periodAttendancetTablename + " a "
+ "LEFT JOIN " + stuTablename + " s ON a.StuRefNum = s.StuRefNum "
+ "LEFT JOIN " + dnsTablename + " d ON a.DayNum = d.DayNumber "
+ joinTables
+ joinCodeTables
+ " WHERE s.LastName <> '' "
+ "AND a.DayNum BETWEEN 1 AND " + lastSchoolDayN.ToString() + " "
+ " AND (" + whereCriteria + ") "
+ "AND s.DbBuildingNumber = " + pStudentDbBuildingNumber.ToString() + " "
+ " AND s.IncludeInAttendance = 1 " 
+ whereString + orderByString + orderByStringA);

        // Reasons with non-empty text, in line order, feed the legend list.
        DataTable reasonsTable =
            DataAccess.RunSqlQuerywithDataTable(
                  "SELECT LineNumber, Reasons FROM " + periodReasonsTablename + " "
                + "WHERE Reasons IS NOT NULL AND Reasons <> '' "
                + "ORDER BY LineNumber;");

        dl_reasons.DataSource = reasonsTable;
        dl_reasons.DataBind();

        // One row per student; the left join to the attendance view never filters students out,
        // and DISTINCT collapses the rows it multiplies. Kindergarten group is reported only for
        // grade 0, otherwise 0.
        DataTable stuTable =
DataAccess.RunSqlQuerywithDataTable(
    "SELECT DISTINCT s.StuRefNum "
    + ", s.StudentID "
    + ", s.FirstName "
    + ", s.LastName "
    + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
    + ", DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth "
    + ", s.Grade "
    + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
    + ", s.Homeroom "
    + " FROM " + stuTablename + " s"

    + " LEFT JOIN " + atnTablename + " a ON s.StuRefNum = a.StuRefNum "
            + "AND a.DayNumber BETWEEN 1 AND " + lastSchoolDayN.ToString()+ " "
    + " WHERE s.LastName <> ''"
    + " AND s.FirstName <> ''"
    + " AND s.DbBuildingNumber = " + pStudentDbBuildingNumber.ToString()
    + " AND s.IncludeInAttendance = 1 "
    + whereString
    + orderByString + orderByStringAtn);


        // Merging the schema-only table adds its ten isVisible columns at the end and no rows, so
        // the last ten columns are isVisible0 to isVisible9.
        stuTable.Merge(visibleTable, false);
        // With nine queried columns plus the ten merged ones, end is 9, so j = 0 writes isVisible0
        // at index 9.
        int end = stuTable.Columns.Count - 10;
        for (int i = 0; i < stuTable.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                // Example with period_number 6: isVisible0 to isVisible6 become visible,
                // isVisible7 to isVisible9 hidden.
                if (j < period_number + 1)
                {
                    stuTable.Rows[i].SetField(j + end, "visibility: visible;");
                }
                else
                {
                    stuTable.Rows[i].SetField(j + end, "visibility: hidden;");
                }
            }
        }

        // Same visibility marking for the day rows.
        attnTable.Merge(visibleTable, false);
        end = attnTable.Columns.Count - 10;
        for (int i = 0; i < attnTable.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (j < period_number + 1)
                {
                    attnTable.Rows[i].SetField(j + end, "visibility: visible;");
                }
                else
                {
                    attnTable.Rows[i].SetField(j + end, "visibility: hidden;");
                }
            }
        }

        // Counts over all day rows at once; the result carries the first day row's StuRefNum, so
        // the relation links it to that student only.
        DataTable totalCount = return_Attendence_Count(attnTable.AsDataView());

        // return_Attendence_Count already added and filled these columns, so this merge adds
        // nothing and the loop rewrites the same values.
        totalCount.Merge(visibleTable, false);
        end = totalCount.Columns.Count - 10;
        for (int i = 0; i < totalCount.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (j < period_number+1)
                {
                    totalCount.Rows[i].SetField(j + end, "visibility: visible;");
                }
                else
                {
                    totalCount.Rows[i].SetField(j + end, "visibility: hidden;");
                }
            }
        }


        if (successfulSearch)
        {
            // create the dataset and add in the tables
            DataSet ds = new DataSet();
            // Order matters: the table names and relations below address the tables by index 0, 1
            // and 2.
            ds.Tables.Add(stuTable);
            ds.Tables[0].TableName = "Student";
            ds.Tables.Add(attnTable);
            ds.Tables[1].TableName = "Attendance";
            ds.Tables.Add(totalCount);
            ds.Tables[2].TableName = "count";

            // create the relationship for the nested repeaters 
            DataRelation relation2 = new DataRelation("StuRefNum2", ds.Tables[0].Columns["StuRefNum"],
                ds.Tables[1].Columns["StuRefNum"], false);
            // Relations are created without constraints, so StuRefNum need not be unique in the
            // student table and child rows need no matching parent.
            DataRelation relation3 = new DataRelation("StuRefNum3", ds.Tables[0].Columns["StuRefNum"],
                ds.Tables[2].Columns["StuRefNum"], false);

            // add the relationship to the dataset
            ds.Relations.Add(relation2);
            ds.Relations.Add(relation3);

            // set the master repeatet to the datasets default view.
            rpt_student_parent.DataSource = ds.Tables[0].DefaultView;
            // Binding fires rpt_student_parent_ItemDataBound for each student, which relies on
            // period_number already set above.
            rpt_student_parent.DataBind();
        }
    }

    /// <summary>
    /// Same no-data footer handling as rpt_attendance_child_ItemDataBound, for the counts repeater.
    /// </summary>
    protected void rpt_attendance_child_display_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                try
                {
                    Label lblNoDataMessageS = (Label)e.Item.FindControl("lbl_no_data_s");
                    lblNoDataMessageS.Visible = true;
                }
                catch { }
            }
        }
    }
    /// <summary>
    /// For each student item, takes that student's day rows through the StuRefNum2 relation,
    /// tallies them, and binds the detail and count child repeaters from the item template.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        // Header, footer and separator items carry no data row and are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowview = (DataRowView)e.Item.DataItem;
            DataView dv = rowview.CreateChildView("StuRefNum2");
            // The tally is recomputed from this child view rather than taken from the count table
            // bound in SearchPeriodAttendance.
            DataTable dt = return_Attendence_Count(dv);
            DataView dv_Attendence_Count = rowview.CreateChildView("StuRefNum3");


            // Copies the child view into a standalone table of this student's day rows for the
            // detail repeater.
            DataTable dt_student = dv.ToTable();

            Repeater rpt_attendance_child = (Repeater)e.Item.FindControl("rpt_attendance_child");
            Repeater rpt_attendance_child_display = (Repeater)e.Item.FindControl("rpt_attendance_child_display");

            rpt_attendance_child.DataSource = dt_student;
            rpt_attendance_child.DataBind();

            rpt_attendance_child_display.DataSource = dt;
            rpt_attendance_child_display.DataBind();

        }
    }

    #region return period attendance count protected System.Data.DataTable return_Attendence_Count(System.Data.DataView dv_attend)
    /// <summary>
    /// Builds per-slot tallies from the given day rows: rows 0 to 3 count descriptions equal to
    /// "Abs E", "Abs U", "Tdy E" and "Tdy U", labelled "Abs Ex", "Abs Unex", "Tdy Ex" and "Tdy
    /// Unex" in Totals, and column PerN counts slot N's N_code_desc. With an empty view it returns
    /// one row of zero counts with no StuRefNum or label.
    /// </summary>
    protected System.Data.DataTable return_Attendence_Count(System.Data.DataView dv_attend)
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.DataColumn dc_StuRefNum = new System.Data.DataColumn("StuRefNum");
        System.Data.DataColumn dc_Totals = new System.Data.DataColumn("Totals");
        System.Data.DataColumn dc_Per0 = new System.Data.DataColumn("Per0");
        System.Data.DataColumn dc_Per1 = new System.Data.DataColumn("Per1");
        System.Data.DataColumn dc_Per2 = new System.Data.DataColumn("Per2");
        System.Data.DataColumn dc_Per3 = new System.Data.DataColumn("Per3");
        System.Data.DataColumn dc_Per4 = new System.Data.DataColumn("Per4");
        System.Data.DataColumn dc_Per5 = new System.Data.DataColumn("Per5");
        System.Data.DataColumn dc_Per6 = new System.Data.DataColumn("Per6");
        System.Data.DataColumn dc_Per7 = new System.Data.DataColumn("Per7");
        System.Data.DataColumn dc_Per8 = new System.Data.DataColumn("Per8");
        System.Data.DataColumn dc_Per9 = new System.Data.DataColumn("Per9");

        // Counts are Int64 so Field<Int64> reads them without conversion.
        dc_StuRefNum.DataType = Type.GetType("System.Int64");
        dc_Totals.DataType = Type.GetType("System.String");
        dc_Per0.DataType = Type.GetType("System.Int64");
        dc_Per1.DataType = Type.GetType("System.Int64");
        dc_Per2.DataType = Type.GetType("System.Int64");
        dc_Per3.DataType = Type.GetType("System.Int64");
        dc_Per4.DataType = Type.GetType("System.Int64");
        dc_Per5.DataType = Type.GetType("System.Int64");
        dc_Per6.DataType = Type.GetType("System.Int64");
        dc_Per7.DataType = Type.GetType("System.Int64");
        dc_Per8.DataType = Type.GetType("System.Int64");
        dc_Per9.DataType = Type.GetType("System.Int64");

        // Defaults of 0 make each new row start with zero counts, so the increment path below is
        // the usual one.
        dc_Per0.DefaultValue = 0;
        dc_Per1.DefaultValue = 0;
        dc_Per2.DefaultValue = 0;
        dc_Per3.DefaultValue = 0;
        dc_Per4.DefaultValue = 0;
        dc_Per5.DefaultValue = 0;
        dc_Per6.DefaultValue = 0;
        dc_Per7.DefaultValue = 0;
        dc_Per8.DefaultValue = 0;
        dc_Per9.DefaultValue = 0;

        dt.Columns.Add(dc_StuRefNum);
        dt.Columns.Add(dc_Totals);
        dt.Columns.Add(dc_Per0);
        dt.Columns.Add(dc_Per1);
        dt.Columns.Add(dc_Per2);
        dt.Columns.Add(dc_Per3);
        dt.Columns.Add(dc_Per4);
        dt.Columns.Add(dc_Per5);
        dt.Columns.Add(dc_Per6);
        dt.Columns.Add(dc_Per7);
        dt.Columns.Add(dc_Per8);
        dt.Columns.Add(dc_Per9);

        DataTable dt_attend = dv_attend.ToTable();

        // The first row is always added, the other three only when there are rows to count; the
        // loop runs only in that case, so indices 1 to 3 are valid whenever used.
        dt.Rows.Add(dt.NewRow());
        if (dv_attend.Count > 0)
        {
            // All four rows take the first day row's StuRefNum, so they link to a single student
            // through the relation.
            long stuRef = Convert.ToInt64(dt_attend.Rows[0]["StuRefNum"]);

            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());

            dt.Rows[0].SetField(1, "Abs Ex");
            dt.Rows[1].SetField(1, "Abs Unex");
            dt.Rows[2].SetField(1, "Tdy Ex");
            dt.Rows[3].SetField(1, "Tdy Unex");

            dt.Rows[0].SetField(0, stuRef);
            dt.Rows[1].SetField(0, stuRef);
            dt.Rows[2].SetField(0, stuRef);
            dt.Rows[3].SetField(0, stuRef);

        }

        for (int j = 0; j < dv_attend.Count; ++j)
        {
            System.Data.DataRow dr = dt_attend.Rows[j];
            string testMe = "";


            // Visits slots 0 through period_number of each day row.
            for (int i = 0; i < period_number + 1; ++i)
            {
                int index = i;
                string temp = "";
                try
                {
                    // Reading these columns throws when the view lacks them, and the catch then
                    // stops scanning this row's slots; the same happens if the description column
                    // is missing or not a string.
                    dr["Day"].ToString();
                    dr["FullNameLF"].ToString();
                    temp = index.ToString() + "_code_desc";
                    testMe = dr.Field<string>(temp);
                    // NULL descriptions, such as 'Pres' mapped to NULL in the query, are not
                    // counted.
                    if (testMe == null) continue;
                }
                catch
                {
                    break; 
                }
                // CompareTo returning 0 means the text equals "Abs E" under the current culture's
                // comparison; any description other than the four checked is ignored.
                if (testMe.CompareTo("Abs E") == 0)
                {
                    bool successGet = true;
                    Int64 number = 0;
                    try
                    {
                        temp = "Per" + index.ToString();
                        // Reading a DBNull cell throws; the catch then sets the count to 1 instead
                        // of incrementing.
                        number = dt.Rows[0].Field<Int64>(temp);
                    }
                    catch
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[0].SetField(temp, 1L);
                        successGet = false;
                    }

                    if (successGet)
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[0].SetField(temp, number + 1);
                    }
                }

                if (testMe.CompareTo("Abs U") == 0)
                {
                    bool successGet = true;
                    Int64 number = 0;
                    try
                    {
                        temp = "Per" + index.ToString();
                        number = dt.Rows[1].Field<Int64>(temp);
                    }
                    catch
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[1].SetField(temp, 1L);
                        successGet = false;
                    }

                    if (successGet)
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[1].SetField(temp, number + 1);
                    }
                }

                if (testMe.CompareTo("Tdy E") == 0)
                {
                    bool successGet = true;
                    Int64 number = 0;
                    try
                    {
                        temp = "Per" + index.ToString();
                        number = dt.Rows[2].Field<Int64>(temp);
                    }
                    catch
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[2].SetField(temp, 1L);
                        successGet = false;
                    }

                    if (successGet)
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[2].SetField(temp, number + 1);
                    }
                }

                // Example: three day rows whose 2_code_desc is "Tdy U" leave Per2 at 3 in row 3.
                if (testMe.CompareTo("Tdy U") == 0)
                {
                    bool successGet = true;
                    Int64 number = 0;
                    try
                    {
                        temp = "Per" + index.ToString();
                        number = dt.Rows[3].Field<Int64>(temp);
                    }
                    catch
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[3].SetField(temp, 1L);
                        successGet = false;
                    }

                    if (successGet)
                    {
                        temp = "Per" + index.ToString();
                        dt.Rows[3].SetField(temp, number + 1);
                    }
                }
            }
        }
        // Adds the ten isVisible columns after Per9 and marks slots 0 through period_number
        // visible, as SearchPeriodAttendance does.
        dt.Merge(visibleTable, false);
        int end = dt.Columns.Count - 10;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (j < period_number + 1)
                {
                    dt.Rows[i].SetField(j + end, "visibility: visible;");
                }
                else
                {
                    dt.Rows[i].SetField(j + end, "visibility: hidden;");
                }
            }
        }
        return dt;
    }
    #endregion

    #region dataset load data
    //*******************************
    // LoadVisiTable: load the hidden table with visible strings
    //*************************
    protected void LoadVisiTable()
    {
        // visibleTable is static and shared by every instance in the process, so its columns are
        // added only once; it never gets rows and serves only as a schema for Merge.
        if (visibleTable.Columns.Count < 1)
        {
            System.Data.DataColumn dc_v0 = new System.Data.DataColumn("isVisible0");
            System.Data.DataColumn dc_v1 = new System.Data.DataColumn("isVisible1");
            System.Data.DataColumn dc_v2 = new System.Data.DataColumn("isVisible2");
            System.Data.DataColumn dc_v3 = new System.Data.DataColumn("isVisible3");
            System.Data.DataColumn dc_v4 = new System.Data.DataColumn("isVisible4");
            System.Data.DataColumn dc_v5 = new System.Data.DataColumn("isVisible5");
            System.Data.DataColumn dc_v6 = new System.Data.DataColumn("isVisible6");
            System.Data.DataColumn dc_v7 = new System.Data.DataColumn("isVisible7");
            System.Data.DataColumn dc_v8 = new System.Data.DataColumn("isVisible8");
            System.Data.DataColumn dc_v9 = new System.Data.DataColumn("isVisible9");

            dc_v0.DataType = Type.GetType("System.String");
            dc_v1.DataType = Type.GetType("System.String");
            dc_v2.DataType = Type.GetType("System.String");
            dc_v3.DataType = Type.GetType("System.String");
            dc_v4.DataType = Type.GetType("System.String");
            dc_v5.DataType = Type.GetType("System.String");
            dc_v6.DataType = Type.GetType("System.String");
            dc_v7.DataType = Type.GetType("System.String");
            dc_v8.DataType = Type.GetType("System.String");
            dc_v9.DataType = Type.GetType("System.String");

            visibleTable.Columns.Add(dc_v0);
            visibleTable.Columns.Add(dc_v1);
            visibleTable.Columns.Add(dc_v2);
            visibleTable.Columns.Add(dc_v3);
            visibleTable.Columns.Add(dc_v4);
            visibleTable.Columns.Add(dc_v5);
            visibleTable.Columns.Add(dc_v6);
            visibleTable.Columns.Add(dc_v7);
            visibleTable.Columns.Add(dc_v8);
            visibleTable.Columns.Add(dc_v9);


        }
    }


    #endregion
    #region protected int GetStudentDbBuildingNumber(string stuRefNum)
    /// <summary>
    /// Looks up the student row for the reference number and returns its DbBuildingNumber; a null
    /// reference is searched as an empty string.
    /// </summary>
    protected int GetStudentDbBuildingNumber(string stuRefNum)
    {

        int dbBuildingNumber = 0;
        string sql;
        string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        DataTable dt;

        // The reference is escaped before being placed inside quotes.
        sql = @"SELECT DbBuildingNumber "
            + "FROM " + studentsTablename + " s "
           + " WHERE StuRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? string.Empty) + "';";

        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // Exactly one row is required; none or several call PromptProgrammer and return 0.
        if (dt.Rows.Count == 1)
        {
            dbBuildingNumber = Convert.ToInt32(dt.Rows[0]["DbBuildingNumber"]);
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Unable to find building number for stuRefNum " + stuRefNum + ".");
        }

        return dbBuildingNumber;
    }


    #endregion
    /// <summary>
    /// Schema-only table of ten string columns isVisible0 to isVisible9, filled by LoadVisiTable
    /// and merged into every bound table; being static, it is shared across requests.
    /// </summary>
    private static DataTable visibleTable = new DataTable();


}
