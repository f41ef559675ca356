/*
 * Builds a downloadable CSV of students and their parent or guardian contacts, in a layout chosen
 * by the state code of the first licensed building ("MN" or "NE"). Page_Load checks access and
 * fills in the date range and selection mode. LoadSelect and the change handlers refresh the
 * grade, tag or student pickers, and btn_export_Click turns the chosen mode into an SQL filter.
 * btn_export_Click then calls GetPEBTData_MN or GetPEBTData_NE, writes the table to a temp file
 * and sends it back as an attachment. The MN path fills grades and dates per row from the MARSS
 * helpers and the lunch transactions, then drops its helper columns.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using NorleTro;
using DalmeVia;
using System.IO;
using System.Web.Configuration;

public partial class PEBT_File_Export : System.Web.UI.Page
{
    /// <summary>
    /// Set when the page object is created, as month/day/year with no zero padding, so a
    /// single-digit month or day stays one digit. It fills txt_date_to on first load and is also
    /// placed in the export file name.
    /// </summary>
    private string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sManager = ScriptManager.GetCurrent(this.Page);
        // The export button is registered for a full postback even inside the update panel.
        // btn_export_Click replaces the whole response with a file download, and an asynchronous
        // partial postback cannot carry that.
        sManager.RegisterPostBackControl(btn_export);

        // The privilege check runs on every request, postbacks included, so a user without it is
        // sent to NotAuth.aspx before any control is set up or any handler reads data.
        if (!CurrentUserSettings.GetCurrentUserPriv(9))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            return;
        }

        if (!Page.IsPostBack)
        {
            // Set only on first load. It raises the asynchronous postback timeout to 900 seconds
            // so long partial postbacks, such as reloading the student list, are not cut off by
            // the default.
            sManager.AsyncPostBackTimeout = 900;

            String txt_find_ClientID = txt_find.ClientID.ToString();
            String lbox_sn_ClientID = lbox_student_names.ClientID.ToString();
            // Builds the client-side keyup handler. Each keystroke in txt_find passes the rendered
            // IDs of the search box and the student list to ListBoxFind, so matching is done in
            // the browser without a postback. ClientID is used because the server IDs are changed
            // by naming containers.
            String jsString = "return ListBoxFind('" + txt_find_ClientID + "' , '" + lbox_sn_ClientID + "');";
            

            txt_find.Attributes.Add("onkeyup", jsString);

            //
            // 7/1/XXXX to Today's Date
            //
            short schYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The default range runs from 7/1 of the session's school year through today.
            // Convert.ToInt16 turns a missing session value into 0.
            String fromDate = "7/1/" + schYear.ToString();
            txt_date_from.Text = fromDate;
            txt_date_to.Text = todays_date;

            // LoadSelect must run after both date boxes are filled. The "R" mode calls
            // LoadStudents, which reads txt_date_from and txt_date_to for its free/reduced filter.
            LoadSelect();

            // Starts in the selection view with the summary hidden; btn_cancel_summary_Click
            // restores this same pair of settings.
            ph_controls.Visible = true;
            ph_summary.Visible = false;

        }  // If not postback

    }  // Page_Load

    /// <summary>
    /// Shows the placeholder that matches rbl_select and loads its data. "R" clears the chosen
    /// students and refills the name list, "G" binds grades, "T" binds tags, and "A" hides all
    /// three pickers. Any other value leaves the panels as they were. It runs on first load and
    /// again on every change of rbl_select.
    /// </summary>
    protected void LoadSelect()
    {
        String the_sel = rbl_select.SelectedValue.ToString();

        switch (the_sel)
        {
            case "R":
                ph_random.Visible = true;
                ph_tag.Visible = false;
                ph_byGradeLevel.Visible = false;
                // The chosen-student list is cleared each time "R" is selected, so a new pick
                // starts empty and earlier choices are not carried into the export.
                lbox_student_sub.Items.Clear();
                LoadStudents();

                break;

            case "G":
                ph_random.Visible = false;
                ph_tag.Visible = false;
                ph_byGradeLevel.Visible = true;
                LoadGrades();

                break;

            case "T":
                ph_random.Visible = false;
                ph_tag.Visible = true;
                ph_byGradeLevel.Visible = false;
                LoadTags();

                break;

            case "A":
                ph_random.Visible = false;
                ph_tag.Visible = false;
                ph_byGradeLevel.Visible = false;

                break;
        }  // End of SWITCH statement

    }  // LoadSelect

    /// <summary>
    /// Binds every grade row except the one whose MarssGradeDescription is '21'. Text and value are
    /// both MarssGradeDescriptor, so btn_export_Click receives descriptors. It sends the numeric
    /// ones straight into s.Grade IN and maps the others to a MarssGradeType through
    /// GetGradeZeroGroupNumber.
    /// </summary>
    protected void LoadGrades()
    {
        string marssgradelevelsTable = "static_marssgradelevels";
        String query = "SELECT * FROM " + marssgradelevelsTable + " WHERE MarssGradeDescription != '21';";
        DataTable rs = DataAccess.RunSqlQuerywithDataTable(query);

        rcb_grades.DataTextField = "MarssGradeDescriptor";
        rcb_grades.DataValueField = "MarssGradeDescriptor";
        rcb_grades.DataSource = rs;
        rcb_grades.DataBind();
    }
    protected void LoadTags()
    {
        // The tag table name is resolved for the session year. The bound value is TagNumber, which
        // btn_export_Click parses as a long, so a value that does not parse never reaches the tag
        // filter.
        String tagsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        String query = "SELECT TagNumber , Tag  FROM " + tagsTable + ";";
        DataTable rs = DataAccess.RunSqlQuerywithDataTable(query);

        rcb_tags.DataTextField = "Tag";
        rcb_tags.DataValueField = "TagNumber";
        rcb_tags.DataSource = rs;
        rcb_tags.DataBind();

    }  // LoadTags

    /// <summary>
    /// Returns the whole static grade-level table with no filter, so unlike LoadGrades the '21' row
    /// is kept. GetPEBTData_MN loads it once and passes it by reference to GetMARSSGrade for every
    /// row.
    /// </summary>
    protected DataTable LoadMarssGrades()
    {
        string marssgradelevelsTable = "static_marssgradelevels";
        String query = "SELECT * FROM " + marssgradelevelsTable + ";";
        DataTable rs = DataAccess.RunSqlQuerywithDataTable(query);

        return rs;

    }  // LoadMarssGrades
    
    /// <summary>
    /// Reshapes a building's year-specific school data lines into a table of string columns,
    /// LINE_NUMB through YR_CAPTURE. It adds one output row per source row in source order, so
    /// output row i matches the i-th school data line. GetSchoolNum and GetSchoolNumForPS read this
    /// result by row position. It is static and takes its connection as a parameter, so it uses
    /// only the thread-safe table-name and query helpers.
    /// </summary>
    public static DataTable LoadSchoolData(MySqlConnection myConnection , String db_building_num , String yearXXYY)
    {
        String schoolDataTable_A = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt32(db_building_num));
        string marssgradelevelsTable = "static_marssgradelevels";

        String query = "SELECT s.LineNumber, " +
                        " s.GradeLevel, " +
                        " s.GradeZeroLevel, " +
                        " s.PkGroup, " +
                        " s.SchoolGradeData01, " +
                        " s.SchoolGradeData02, " +
                        " s.SchoolGradeData03, " +
                        " s.SchoolGradeData04, " +
                        " s.SchoolGradeData05, " +
                        " s.BuildingNumber, " +
                        " s.KindergartenIndicator, " +
                        " s.TitleOne, " +
                        " s.YearCapture " +
                        " FROM " + schoolDataTable_A + " s;";
        // Both queries use the caller's connection instead of the page-level DataAccess.
        DataTable rs = DataAccess_thread_safe.RunSqlQuerywithDataTable(query , myConnection);

        query = "SELECT * FROM " + marssgradelevelsTable + ";";
        DataTable rs_grades = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        // dt only defines the schema; dt_ok is its clone and is the table that receives the rows
        // and is returned.
        DataTable dt = new DataTable();
        DataColumn dtc = new DataColumn();

        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "LINE_NUMB";
        dt.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "GRADE";
        dt.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "DAYS_SESS";
        dt.Columns.Add(dtc);
        
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "NON_INST";
        dt.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "DAY_LEN";
        dt.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "SCH_NUM";
        dt.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "TITLE_1";
        dt.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "KG_IND";
        dt.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "YR_CAPTURE";
        dt.Columns.Add(dtc);

        DataTable dt_ok = dt.Clone();

        int schoolDataRowLength = rs.Rows.Count;

        // Each pass adds one empty row and then fills it by index, which keeps dt_ok.Rows[i]
        // aligned with rs.Rows[i] for every column below.
        for (int i = 0; i < schoolDataRowLength; i++)
        {
            dt_ok.Rows.Add(dt_ok.NewRow());
            dt_ok.Rows[i]["LINE_NUMB"] = Convert.ToString(rs.Rows[i]["LineNumber"]);

            // The first seven lines take GRADE from PkGroup when their GradeZeroLevel is "PK".
            // Otherwise they take column 1 of the grade-level row at the same position. From the
            // eighth line on, GRADE is the line's own GradeLevel. This needs rs_grades to have at
            // least as many rows as the smaller of seven and the line count.
            if (i < 7)
            {
                if (Convert.ToString(rs.Rows[i]["GradeZeroLevel"]) == "PK")
                {
                    dt_ok.Rows[i]["GRADE"] = Convert.ToString(rs.Rows[i]["PkGroup"]);
                }
                else
                {
                    dt_ok.Rows[i]["GRADE"] = Convert.ToString(rs_grades.Rows[i][1]);
                }
            }
            else
            {
                dt_ok.Rows[i]["GRADE"] = Convert.ToString(rs.Rows[i]["GradeLevel"]);
            }

            dt_ok.Rows[i]["DAYS_SESS"] = Convert.ToString(rs.Rows[i]["SchoolGradeData03"]);
            // yearXXYY is compared as an integer. "1415" is 1415 and fills NON_INST, while "1516"
            // and any later pair leave it unset (DBNull).
            if (Convert.ToInt32(yearXXYY) < 1516)
            {
                dt_ok.Rows[i]["NON_INST"] = Convert.ToString(rs.Rows[i]["SchoolGradeData04"]);
            }
            dt_ok.Rows[i]["DAY_LEN"] = Convert.ToString(rs.Rows[i]["SchoolGradeData05"]);
            dt_ok.Rows[i]["SCH_NUM"] = Convert.ToString(rs.Rows[i]["BuildingNumber"]);
            dt_ok.Rows[i]["TITLE_1"] = Convert.ToString(rs.Rows[i]["TitleOne"]);
            dt_ok.Rows[i]["KG_IND"] = Convert.ToString(rs.Rows[i]["KindergartenIndicator"]);
            dt_ok.Rows[i]["YR_CAPTURE"] = Convert.ToString(rs.Rows[i]["YearCapture"]);
        }  // End of FOR loop

        return dt_ok;

    }  // LoadSchoolData

    /// <summary>
    /// Empty server-side handler: checked grades are only read when btn_export_Click walks
    /// rcb_grades.Items.
    /// </summary>
    protected void rcb_grades_ItemChecked(object sender, EventArgs e)
    {

    }  // End of rcb_grades_ItemChecked

    protected void rcb_grades_OnDataBound(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Empty server-side handler: checked tags are only read when btn_export_Click walks
    /// rcb_tags.Items.
    /// </summary>
    protected void rcb_tags_ItemChecked(object sender, EventArgs e)
    {

    }  // End of rcb_tags_ItemChecked

    protected void rcb_tags_OnDataBound(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Refills lbox_student_names with students not in grade 98, using active, free/reduced and
    /// building filters built the same way as in btn_export_Click. It runs again after each change
    /// of cb_active, cb_free_reduced_only or either date box, so the list follows the current
    /// filter settings.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt = new DataTable();

        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string lunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        String from_date = txt_date_from.Text;
        String to_date = txt_date_to.Text;
        from_date = Common_thread_safe.ReformatDateForMySQL(from_date);
        to_date = Common_thread_safe.ReformatDateForMySQL(to_date);
        // A null from the reformat is replaced with an empty string before escaping, and only
        // escaped text is quoted into the SQL below.
        from_date = MySqlHelper.EscapeString(from_date ?? "");
        to_date = MySqlHelper.EscapeString(to_date ?? "");

        String query_sql_filter_active = "";
        // With cb_active unchecked, only IsMember = 1 students are listed. With it checked,
        // non-members are included too and show a trailing '*' in FullName and FullNameID.
        if (cb_active.Checked == false)
        {
            query_sql_filter_active = "AND s.IsMember = 1 ";
        }

        String query_sql_filter_free_reduced_only = "";
        if (cb_free_reduced_only.Checked == true)
        {
            // Free/reduced mode requires a joined lunch transaction of type 4, 5, 10 or 13 that is
            // not deleted and is dated inside the range. DATE() drops the time, so transactions
            // anywhere on the end day still count.
            query_sql_filter_free_reduced_only = " AND t.TransactionType IN (4, 5, 10, 13)  AND t.IsBeenDeleted = 0  AND DATE(t.TransactionDate) BETWEEN '" + from_date + "' AND '" + to_date + "' ";
        }

        String building_filter = "";
        // A building login lists only its own DbBuildingNumber; a district login adds no building
        // condition.
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            building_filter = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // The LEFT JOIN to transactions can repeat a student once per transaction. GROUP BY
        // LastName, FirstName collapses those repeats into one row per name. Apostrophes are
        // removed from LastName only for ordering, so such names sort as if unpunctuated. Grade
        // 98, which DisplayGrade would show as 'Adult', is excluded by the WHERE clause.
        String query = "SELECT CAST(s.StudentID AS CHAR) AS StudentID ,  " +
                        " s.StuRefNum ,  " + 
                        " s.LastName ,  " +
                        " s.FirstName ,  " +
                        " s.MiddleName ,  " +
                        " (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName ,  " +
                        " (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID ,  " +
                        " s.IsMember ,  " +
                        " s.Grade ,  " +
                        " s.TagNumber ,  " +
                        " ls.LunchStatus , " +
                        " CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                        " FROM " + studentTable + " s  " +
                        " LEFT JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum  " + 
                        " LEFT JOIN " + studentLunchTable + " ls ON s.StuRefNum = ls.StuRefNum  " +
                        " WHERE s.Grade <> 98 " + 
                        query_sql_filter_free_reduced_only + 
                        query_sql_filter_active + 
                        building_filter + 
                        " GROUP BY s.LastName, s.FirstName  " +
                        " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // The list shows FullName and posts back the StudentID text, which btn_export_Click later
        // parses as a long.
        dt = DataAccess.RunSqlQuerywithDataTable(query);
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();

    }  // LoadStudents

    protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadSelect();
    }  // rbl_select_OnSelectedIndexChanged

    protected void cb_active_CheckedChanged(object sender, EventArgs e)
    {
        LoadStudents();
    }  // cb_active_CheckedChanged

    protected void cb_free_reduced_only_CheckedChanged(object sender, EventArgs e)
    {
        LoadStudents();
        // The date boxes are visible only while the free/reduced filter is on, because
        // LoadStudents reads the dates only inside that filter.
        ph_dates.Visible = cb_free_reduced_only.Checked;
    }  // cb_free_reduced_only_CheckedChanged

    protected void txt_from_date_TextChanged(Object sender, EventArgs e)
    {
        LoadStudents();

    }  // txt_from_date_TextChanged

    protected void txt_to_date_TextChanged(Object sender, EventArgs e)
    {
        LoadStudents();

    }  // txt_to_date_TextChanged

    /// <summary>
    /// Adds a copy of the clicked student to lbox_student_sub. Existing entries are not checked, so
    /// clicking a name twice lists it twice, and the export then repeats that ID in its IN list,
    /// which matches the same rows.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem the_item = new ListItem();
        the_item.Value = lbox_student_names.SelectedItem.Value;
        the_item.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(the_item);
        lbox_student_sub.DataBind();

    }  // lbox_student_names_SelectedIndexChanged

    /// <summary>
    /// Removing a newly built ListItem works because ListItem equality compares Text and Value. The
    /// first entry with the clicked student's name and ID is taken out.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem the_item = new ListItem();
        the_item.Value = lbox_student_sub.SelectedItem.Value;
        the_item.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(the_item);

    }  // lbox_student_sub_SelectedIndexChanged

    protected void btn_cancel_summary_Click(Object sender, EventArgs e)
    {
        ph_controls.Visible = true;
        ph_summary.Visible = false;
    }

    /// <summary>
    /// Maps a grade descriptor to its MarssGradeType by reloading the whole grade-level table and
    /// filtering it in memory. Single quotes in the descriptor are doubled so the DataTable filter
    /// expression stays valid. Returns "" when no row matches. btn_export_Click calls it once for
    /// each checked non-numeric grade.
    /// </summary>
    protected string GetGradeZeroGroupNumber(String grade)
    {
        string marssgradelevelsTable = "static_marssgradelevels";
        String query = "SELECT * FROM " + marssgradelevelsTable + ";";
        DataTable marss_dt = DataAccess.RunSqlQuerywithDataTable(query);

        String tempstr = "";

        String filter = "MarssGradeDescriptor = '" + (grade ?? "").Replace("'", "''") + "'";
        DataRow[] rs_marss = marss_dt.Select(filter);

        if (rs_marss.Length > 0)
        {
            tempstr = rs_marss[0]["MarssGradeType"].ToString();
        }

        return tempstr;

    }  // GetGradeZeroGroupNumber

    /// <summary>
    /// True only for the exact strings "1" through "12". Values such as "0", "01" or any letter
    /// descriptor return false and are sent through GetGradeZeroGroupNumber instead.
    /// </summary>
    protected Boolean GradeIsNumeric(String grade)
    {
        Boolean tempbool = false;

        switch (grade)
        {
            case "10" :
            case "11" :
            case "12" :
            case "1" :
            case "2" :
            case "3" :
            case "4" :
            case "5" :
            case "6" :
            case "7" :
            case "8" :
            case "9" :

                tempbool = true;

                break;
        }

        return tempbool;

    }  // GradeIsNumeric

    /// <summary>
    /// Runs as a full postback, as registered in Page_Load. It builds the filters, calls the
    /// builder for the state, writes the CSV to a temp file and streams it to the browser. When the
    /// first day of school cannot be found, it only shows an alert.
    /// </summary>
    protected void btn_export_Click(Object sender, EventArgs e)
    {
        // Created once here and passed down to the thread-safe query helpers and to both state
        // builders.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short schYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);  // 2019
        // Two-digit year pair used in year-specific table names. schYear 2019 gives 19 and 20, so
        // "1920"; 2099 gives "9900" because the next year wraps to 00.
        String yearXXYY = String.Format("{0:00}{1:00}", schYear % 100, (schYear + 1) % 100);

        String building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        String building_filter = "";
        String district_building_filter = "";
        
        // Both filters apply only to a building login. building_filter goes into the NE query, and
        // district_building_filter narrows the building list the MN builder loops over. A district
        // login leaves both empty, so every distinct building is included.
        if(Lic_Specs.LoggedIntoDistrict() == false)
        {
            building_filter = "AND s.DbBuildingNumber = " + building_num + " ";
            district_building_filter = "WHERE DbBuildingNumber=" + building_num;  
        }

        String buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        String query = "SELECT DISTINCT DbBuildingNumber FROM " + buildingsTable + " " + district_building_filter + ";";
        // One row per distinct DbBuildingNumber in the year's building table, or only the
        // logged-in building's number for a building login.
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        // The file-name parts are zero-padded to fixed widths: district number to 4, building to 3
        // and district type to 2, so "625", "5" and "1" become "0625", "005" and "01". fiscalYear
        // is the fall year plus one, and PadLeft(2) only changes values shorter than two
        // characters.
        String distNum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');    // Pad left with zeros
        String bldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');    // Pad left with zeros
        String distTyp = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');    // Pad left with zeros
        String fiscalYear = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');    // Pad left with zeros

        String from_date = txt_date_from.Text; 
        String to_date = txt_date_to.Text;

        from_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(from_date);
        to_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(to_date);
        from_date = MySqlHelper.EscapeString(from_date ?? "");
        to_date = MySqlHelper.EscapeString(to_date ?? "");

        String state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The default name, also used for "MN", joins PEBT_, district, type and building, then an
        // underscore, the fiscal year, another underscore, today's date and .csv. "NE" drops the
        // district type and puts a hyphen between district and building. Any other state keeps the
        // default.
        String filename = "PEBT_" + distNum + distTyp + bldgNum + "_" + fiscalYear + "_" + todays_date + ".csv";
        if(state == "MN")
        {
            filename = "PEBT_" + distNum + distTyp + bldgNum + "_" + fiscalYear + "_" + todays_date + ".csv";
        } else if (state == "NE")
        {
            filename = "PEBT_" + distNum + "-" + bldgNum + "_" + fiscalYear + "_" + todays_date + ".csv";
        }
        

        // GetTempFileName creates an empty file with a unique name. FileMode.Create reopens it
        // truncated, and the file is deleted after its contents are sent.
        String tempfilename = Path.GetTempFileName();

        StreamWriter sw = new StreamWriter(new FileStream(tempfilename, FileMode.Create));

        String firstDayOfSchool;
        // The export continues only when the first day of school for yearXXYY is found. Otherwise
        // the else branch shows an alert and no student query runs.
        Boolean success = Common.GetFirstDayOfSchool_DateAsString(yearXXYY, out firstDayOfSchool);

        if (success)
        {
            //
            //  Apply filters
            //
            String query_sql_filter_active = "";
            // These two filters are built exactly as in LoadStudents, and both start with AND so
            // they can follow the WHERE clauses of the builders' queries.
            if (cb_active.Checked == false)
            {
                query_sql_filter_active = "AND s.IsMember = 1 ";
            }

            String query_sql_filter_free_reduced_only = "";
            if (cb_free_reduced_only.Checked == true)
            {
                query_sql_filter_free_reduced_only = " AND t.TransactionType IN (4, 5, 10, 13)  AND t.IsBeenDeleted = 0  AND DATE(t.TransactionDate) BETWEEN '" + from_date + "' AND '" + to_date + "' ";
            }

            String the_filter = "";
            // opt comes from rbl_select. "A" and "A_FR" add no selection filter, while "G", "T"
            // and "R" add one that also starts with AND.
            String opt = rbl_select.SelectedValue;
            
            string sg_numbers = "";
            string sg_marss_numbers = "";
            switch (opt)
            {
                case "A":
                    the_filter = "";
                    
                    break;

                case "A_FR":
                    the_filter = "";

                    break;

                case "G":
                    int selCount1 = 0;
                    int selCount2 = 0;
                    sg_numbers = "";
                    sg_marss_numbers = "";
                    // Each checked grade goes one of two ways. Numeric descriptors are collected
                    // as s.Grade values, and all others become kindergarten group numbers through
                    // GetGradeZeroGroupNumber. Both lists keep a trailing comma that is trimmed
                    // further down.
                    foreach (RadComboBoxItem x in rcb_grades.Items)
                    {
                        if (x.Checked)
                        {
                            if (GradeIsNumeric(x.Value))
                            {
                                sg_numbers += x.Value + ",";
                                selCount1++;
                            }
                            else
                            {
                                sg_marss_numbers += GetGradeZeroGroupNumber(x.Value) + ",";
                                selCount2++;
                            }
                        }
                    }

                    // With no grade checked, it alerts and returns before any query runs and
                    // before anything is written to the response.
                    if (selCount1 == 0 && selCount2 == 0)
                    {
                        the_filter = "";
                        ScriptManager.RegisterStartupScript(this.update_panel_main, this.GetType(),
                                "newStuRefNum", "<script language='javascript'>alert('You need to choose at least one grade level.'); </script>", false);
                        return;
                    }
                    else
                    {
                        // First we have to remove the last comma on the sg_numbers string  
                        // otherwise we will get an SQL syntax error. 

                        String grade_numeric_filter = "";
                        String grade_has_addendum_filter = "";

                        if (sg_numbers.Length > 0)
                        {
                            // Drops the trailing comma; "3,4," becomes "3,4".
                            sg_numbers = sg_numbers.Remove(sg_numbers.Length - 1, 1);
                            grade_numeric_filter = " s.Grade IN (" + sg_numbers + ") ";
                        }

                        if (sg_marss_numbers.Length > 0)
                        {
                            sg_marss_numbers = sg_marss_numbers.Remove(sg_marss_numbers.Length - 1, 1);
                            grade_has_addendum_filter = " (s.Grade = 0 AND s.KindergartenGroup IN (" + sg_marss_numbers + ")) ";
                        }

                        // Example: with "3" and "4" checked plus a descriptor whose MarssGradeType
                        // is 2, the filter is AND ( s.Grade IN (3,4) OR (s.Grade = 0 AND
                        // s.KindergartenGroup IN (2)) ). The parentheses keep the OR from escaping
                        // the AND conditions before it. When only one kind is checked, only that
                        // part is added.
                        if(sg_numbers.Length > 0 && sg_marss_numbers.Length > 0)
                        {
                            the_filter = " AND ( " + grade_numeric_filter + " OR " + grade_has_addendum_filter + " ) ";
                        } else if (sg_numbers.Length > 0)
                        {
                            the_filter = " AND " + grade_numeric_filter;
                        } else if (sg_marss_numbers.Length > 0)
                        {
                            the_filter = " AND " + grade_has_addendum_filter;
                        }
                    }

                    break;

                case "T":
                    int selCount = 0;
                    sg_numbers = "";
                    foreach (RadComboBoxItem x in rcb_tags.Items)
                    {
                        long tagNumber;
                        // Only checked tags whose value parses as a long are counted. If every
                        // checked value fails to parse, selCount stays 0 and the user gets the
                        // same alert as for an empty selection. Writing the parsed number back out
                        // keeps the IN list purely numeric.
                        if (x.Checked && long.TryParse(x.Value, out tagNumber))
                        {
                            sg_numbers += tagNumber.ToString() + ",";
                            selCount++;
                        }
                    }

                    if (selCount == 0)
                    {
                        the_filter = "";
                        ScriptManager.RegisterStartupScript(this.update_panel_main, this.GetType(),
                                "newStuRefNum", "<script language='javascript'>alert('You need to choose at least one tag.'); </script>", false);
                        return;
                    }

                    // First we have to remove the last comma on the sg_numbers string  
                    // otherwise we will get an SQL syntax error. 

                    sg_numbers = sg_numbers.Remove(sg_numbers.Length - 1, 1);
                    // Example: tags 3 and 7 give AND s.TagNumber IN (3,7).
                    the_filter = " AND s.TagNumber IN (" + sg_numbers + ") ";

                    break;

                case "R":
                    // First we have to remove the last comma on the sg_numbers string  
                    // otherwise we will get an SQL syntax error.
                    String the_stu_id = "";
                    String sg_id = "";
                    // An empty lbox_student_sub leaves the_filter empty, so no student restriction
                    // is applied and every student passing the other filters is exported.
                    if(lbox_student_sub.Items.Count > 0)
                    {
                        int selCount3 = 0;
                        while (selCount3 < lbox_student_sub.Items.Count)
                        {
                            the_stu_id = lbox_student_sub.Items[selCount3].Value;
                            long stuId;
                            if (long.TryParse(the_stu_id, out stuId))
                            {
                                sg_id += stuId.ToString() + ",";
                            }
                            selCount3++;
                        }
                        if (sg_id.Length > 0)
                        {
                            sg_id = sg_id.Remove(sg_id.Length - 1, 1);
                            // Example: chosen IDs 12 and 40 give AND s.StudentID IN (12,40).
                            the_filter = " AND s.StudentID IN (" + sg_id + ") ";
                        }
                        else
                        {
                            // Items were chosen but none parsed as a number, so a condition that
                            // is always false makes the query return no rows.
                            the_filter = " AND 1 = 0 ";
                        }
                    }

                    break;
            }  // End of SWITCH statement

            DataTable rs = new DataTable();

            // The state decides which builder runs. For any state other than "MN" or "NE", rs
            // stays the empty table created above, and that empty table is written. MN gets
            // dt_buildings but not building_filter; NE gets the reverse.
            if (state == "MN")
            {
                rs = GetPEBTData_MN(myConnection, yearXXYY, schYear, query_sql_filter_free_reduced_only, query_sql_filter_active, the_filter, dt_buildings);
            }
            else if (state == "NE")
            {
                rs = GetPEBTData_NE(myConnection, yearXXYY, schYear, query_sql_filter_free_reduced_only, building_filter, query_sql_filter_active, the_filter);
            }
            
            rs.AcceptChanges();
            // Writes every row of rs to the temp file with "," as the separator.
            ExportUtilities_thread_safe.SpillDataTableToWriter(rs, sw, ",");

            // The writer must be closed, which flushes its buffer, before the file is read back
            // for the response.
            sw.Close();

            FileInfo fi = new FileInfo(tempfilename);

            // Clears any buffered page output so only the CSV is sent, then marks it as an
            // attachment with the computed file name.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/octet-stream";

            Response.WriteFile(fi.FullName);
            Response.Flush();

            // The temp file is deleted before Response.End, because End aborts the request thread
            // and nothing after it would run.
            fi.Delete();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.update_panel_main, this.GetType(),
                "firstDayNotDefined", "<script language='javascript'>alert('You need to define the First Day of School at Attendance > Calendar > Days (district) before exporting this file.'); </script>", false);
        }

    }  // btn_export_Click

    /// <summary>
    /// For each building in dt_buildings, runs one UNION query and merges the rows into dt. It then
    /// fills StudentEnrollmentGradeLevel and any empty phone number row by row, replaces the entry
    /// and exit dates for non-regional submitters, and sets FRPApplicationDate for every row. Last,
    /// it removes the helper columns and the columns that do not belong to the school year's
    /// layout. The table names for the joins come from the session year through
    /// SqlTableDefinitions.
    /// </summary>
    protected DataTable GetPEBTData_MN(MySqlConnection myConnection, String yearXXYY, short school_year_as_of_fall, String free_reduced_filter, string SQLActiveFilter, string inclusion_filter, DataTable dt_buildings)
    {
        string contactsTable = "Contacts";
        string contactRefTable = "StuContactRef";
        string contactPhonesTable = "ContactsPhones";
        string scroTable = "StuContactRefOther";
        string marssTable = SqlTableDefinitions.GetAYearTablename("Marss");
        string lunchTransTypeTable = "static_lunchtransactiontypes";
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string lunchtransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        DataTable dt_marss = LoadMarssGrades();

        String districtNumberStr = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');    // Pad left with zeros
        String buildingNumberStr = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');    // Pad left with zeros
        String districtTypeStr = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');    // Pad left with zeros
        String fiscalYearString = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');    // Pad left with zeros
        // isRegional is true for any padded district type other than "31". It switches the
        // submitter ID format and decides whether MARSS status line dates replace the dates from
        // the query.
        Boolean isRegional = districtTypeStr != ("31");

        String submitterOrganizationID;

        // Example: with district type "01", district "0625" and building "005", a regional
        // submitter is 010625000000. With district type "31", it is 310625005000 instead.
        if (isRegional)
        {
            submitterOrganizationID = districtTypeStr + districtNumberStr + "000000";
        }
        else
        {
            submitterOrganizationID = districtTypeStr + districtNumberStr + buildingNumberStr + "000";
        }

        String firstDayOfSchool;
        // The returned flag is not checked here; btn_export_Click only calls this builder after
        // its own first-day lookup succeeded.
        PrireTia.Common.GetFirstDayOfSchool_DateAsString(yearXXYY, out firstDayOfSchool);

        DataTable dt = new DataTable();

        foreach (DataRow dr in dt_buildings.Rows)
        {
            string building_num = dr["DbBuildingNumber"].ToString();

            // The first half takes students that have a RecordType 7 contact reference. The second
            // half takes students with no RecordType 7 reference and uses their RecordType 1
            // contact with the lowest FamilyNumber, so each student falls under one half only.
            // Inner joins to MARSS and to both DayNames rows drop students without those matches.
            // Blank columns such as StudentEnrollmentGradeLevel and FRPApplicationDate are filled
            // in C# below.
            DataTable rs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.StuRefNum " +
                                    ", " + submitterOrganizationID + " AS SubmitterOrganizationID " +
                                        ", scro.MarssAlternateID AS StateStudentID" +
                                        ", s.FirstName AS StudentFirstName" +
                                        ", IFNULL(s.MiddleName, '') AS StudentMiddleName" +
                                        ", s.LastName AS StudentLastName" +
                                        ", s.SuffixName AS StudentNameSuffix" +
                                        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS StudentBirthdate" +
                                        ", s.Gender as StudentGender" +
                                        ", CONCAT('" + districtTypeStr + districtNumberStr + "',s.BuildingNumber,'000') AS StudentEnrollmentSchoolOrganizationID" +
                                        ", '' AS StudentEnrollmentGradeLevel" + // set via c# at runtime
                                        ", s.Grade AS Student_Grade" + // not included in the final output, see http://mde.state.mn.us/MDE/Accountability/Program/Meals/FRB/PEBTGuidance/index.html#1
                                        ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +  // not included in the final output, see http://mde.state.mn.us/MDE/Accountability/Program/Meals/FRB/PEBTGuidance/index.html#1
                                        ", IFNULL(CASE WHEN marss.StateAidCategory IN (41,42,43,44,45) THEN '" + firstDayOfSchool + "' WHEN marss.IncludeInMARSS = 0 THEN Date_Format('" + firstDayOfSchool + "', '%m/%d/%Y') WHEN day1.DayDate IS NULL THEN Date_Format('" + firstDayOfSchool + "', '%m/%d/%Y') ELSE DATE_FORMAT(day1.DayDate, '%m/%d/%Y') END,'" + firstDayOfSchool + "') AS StudentEnrollmentEntryDate" +
                                        ", CASE WHEN marss.StateAidCategory IN (41,42,43,44,45) THEN '' WHEN marss.IncludeInMARSS = 0 THEN '' WHEN day1.DayDate IS NULL THEN '' ELSE DATE_FORMAT(day2.DayDate, '%m/%d/%Y') END AS StudentEnrollmentExitDate" +
                                        ", c.FamRefNum" + // not included in the final output
                                        ", c.FirstName AS ParentOrGuardianFirstName" +
                                        ", '' AS ParentOrGuardianMiddleName" +
                                        ", c.LastName ParentOrGuardianLastName" +
                                        ", p.Number AS ParentOrGuardianPhoneNumber" +
                                        ", c.Email AS ParentOrGuardianEmail" +
                                        ", c.Address AS MailingAddress" +
                                        ", c.Address2 AS MailingAddress2" +
                                        ", c.City AS MailingCity" +
                                        ", c.State AS MailingState" +
                                        ", c.Zip AS MailingZipCode" +
                                        ", CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) AS StudentHomePrimaryLanguageCode" +
                                        ", '' AS FRPApplicationDate" +
                                        ", '' AS StudentElectedDistanceLearnerBeginDate" +
                                        ", '' AS StudentElectedDistanceLearnerEndDate" +
                                        "  From " + studentTable + " s" +
                                        "  LEFT JOIN " + scroTable + " scro" +
                                        "  ON s.StuRefNum = scro.StuRefNum" +
                                        "  LEFT JOIN " + studentLunchTable + " sl" +
                                        "  ON sl.StuRefNum = s.StuRefNum" +
                                        "  LEFT JOIN " + lunchtransactionsTable + " t" +
                                        "  ON t.StuRefNum = s.StuRefNum" +
                                        "  JOIN " + contactRefTable + " scr" +
                                        "  ON s.StuRefNum = scr.StuRefNum" +
                                        "  AND scr.RecordType = 7" +
                                        "  JOIN " + contactsTable + " c" +
                                        "  ON scr.FamRefNum = c.FamRefNum" +
                                        "  LEFT JOIN " + contactPhonesTable + " p" +
                                        "  ON p.FamRefNum = c.FamRefNum" +
                                        "  AND p.`Rank` = 1" +
                                        "  JOIN " + marssTable + " marss" +
                                        "  ON marss.StuRefNum = s.StuRefNum" +
                                        "  JOIN " + dayNamesTable + " day1" +
                                        "  ON day1.DayNumber = marss.StatusStartDate" +
                                        "  JOIN " + dayNamesTable + " day2" +
                                        "  ON day2.DayNumber = marss.StatusEndDate" +
                                        "  WHERE s.Grade!=98" +
                                        "  AND s.DbBuildingNumber = " + building_num + " " + free_reduced_filter + SQLActiveFilter + inclusion_filter +
                                        "  GROUP BY s.LastName, s.FirstName, p.`Rank`" +
                                        "  UNION Select s.StuRefNum " +
                                        ", " + submitterOrganizationID + " AS SubmitterOrganizationID " +
                                            ", scro.MarssAlternateID AS StateStudentID" +
                                            ", s.FirstName AS StudentFirstName" +
                                            ", IFNULL(s.MiddleName, '') AS StudentMiddleName" +
                                            ", s.LastName AS StudentLastName" +
                                            ", s.SuffixName AS StudentNameSuffix" +
                                            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS StudentBirthdate" +
                                            ", s.Gender as StudentGender" +
                                            ", CONCAT('" + districtTypeStr + districtNumberStr + "',s.BuildingNumber,'000') AS StudentEnrollmentSchoolOrganizationID" +
                                            ", '' AS StudentEnrollmentGradeLevel" + // set via c# at runtime
                                            ", s.Grade AS Student_Grade" + // not included in the final output, see http://mde.state.mn.us/MDE/Accountability/Program/Meals/FRB/PEBTGuidance/index.html#1
                                            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +  // not included in the final output, see http://mde.state.mn.us/MDE/Accountability/Program/Meals/FRB/PEBTGuidance/index.html#1
                                            ", IFNULL(CASE WHEN marss.StateAidCategory IN (41,42,43,44,45) THEN '" + firstDayOfSchool + "' WHEN marss.IncludeInMARSS = 0 THEN Date_Format('" + firstDayOfSchool + "', '%m/%d/%Y') WHEN day1.DayDate IS NULL THEN Date_Format('" + firstDayOfSchool + "', '%m/%d/%Y') ELSE DATE_FORMAT(day1.DayDate, '%m/%d/%Y') END,'" + firstDayOfSchool + "') AS StudentEnrollmentEntryDate" +
                                            ", CASE WHEN marss.StateAidCategory IN (41,42,43,44,45) THEN '' WHEN marss.IncludeInMARSS = 0 THEN '' WHEN day1.DayDate IS NULL THEN '' ELSE DATE_FORMAT(day2.DayDate, '%m/%d/%Y') END AS StudentEnrollmentExitDate" +
                                            ", c.FamRefNum" + // not included in the final output
                                            ", c.FirstName AS ParentOrGuardianFirstName" +
                                            ", '' AS ParentOrGuardianMiddleName" +
                                            ", c.LastName ParentOrGuardianLastName" +
                                            ", p.Number AS ParentOrGuardianPhoneNumber" +
                                            ", c.Email AS ParentOrGuardianEmail" +
                                            ", c.Address AS MailingAddress" +
                                            ", c.Address2 AS MailingAddress2" +
                                            ", c.City AS MailingCity" +
                                            ", c.State AS MailingState" +
                                            ", c.Zip AS MailingZipCode" +
                                            ", CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) AS StudentHomePrimaryLanguageCode" +
                                            ", '' AS FRPApplicationDate" +
                                            ", '' AS StudentElectedDistanceLearnerBeginDate" +
                                            ", '' AS StudentElectedDistanceLearnerEndDate" +
                                            "  From " + studentTable + " s" +
                                            "  LEFT JOIN " + scroTable + " scro" +
                                            "  ON s.StuRefNum = scro.StuRefNum" +
                                            "  LEFT JOIN " + studentLunchTable + " sl" +
                                            "  ON sl.StuRefNum = s.StuRefNum" +
                                            "  LEFT JOIN " + lunchtransactionsTable + " t" +
                                            "  ON t.StuRefNum = s.StuRefNum" +
                                            "  JOIN " + contactRefTable + " scr" +
                                            "  ON s.StuRefNum = scr.StuRefNum" +
                                            "  AND scr.RecordType = 1" +
                                            "  AND scr.FamilyNumber = (SELECT FamilyNumber FROM " + contactRefTable + " WHERE sturefnum = s.sturefnum AND RecordType = 1 ORDER BY FamilyNumber LIMIT 1)" +
                                            "  JOIN " + contactsTable + " c" +
                                            "  ON scr.FamRefNum = c.FamRefNum" +
                                            "  LEFT JOIN " + contactPhonesTable + " p" +
                                            "  ON p.FamRefNum = c.FamRefNum" +
                                            "  AND p.`Rank` = 1" +
                                            "  JOIN " + marssTable + " marss" +
                                            "  ON marss.StuRefNum = s.StuRefNum" +
                                            "  JOIN " + dayNamesTable + " day1" +
                                            "  ON day1.DayNumber = marss.StatusStartDate" +
                                            "  JOIN " + dayNamesTable + " day2" +
                                            "  ON day2.DayNumber = marss.StatusEndDate" +
                                            "  WHERE s.Grade!=98" +
                                            "  AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTable + " WHERE RecordType = 7)" +
                                            "  AND s.DbBuildingNumber = " + building_num + " " + free_reduced_filter + SQLActiveFilter + inclusion_filter +
                                            "  GROUP BY s.LastName, s.FirstName, p.`Rank`" +
                                            "  ORDER BY StudentLastName, StudentFirstName ;");


            // dt starts with no columns. The first Merge brings in the result's schema, and later
            // buildings' rows are added to it with columns matched by name.
            dt.Merge(rs);

        }

        // The end of the range is rewritten as zero-padded year/month/day, so the string
        // comparison below orders the same way as the dates; month 9 becomes 09 and sorts before
        // 10. Convert.ToDateTime uses the server culture and throws if the box does not hold a
        // date it can parse.
        String end_date = txt_date_to.Text;
        DateTime dt_end_date = Convert.ToDateTime(end_date);
        end_date = Convert.ToString(dt_end_date.Year).PadLeft(4, '0') + "/" + Convert.ToString(dt_end_date.Month).PadLeft(2, '0') + "/" + Convert.ToString(dt_end_date.Day).PadLeft(2, '0');

        // Loads, once for all students, every undeleted lunch transaction of type 4, 5, 10, 11, 12
        // or 13 up to the end date, for students with IncludeInAttendance = 1. Rows are sorted
        // newest first, with AutoSequenceID breaking ties. GetApplicationDateFromLunchRecords
        // filters this table in memory for each student, so this order decides which date it
        // picks.
        DataTable dt_lunch_transactions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus , t.TransactionType , (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort , ltt.LunchTransactionTypeDescription FROM " + studentTable + " s JOIN " + lunchtransactionsTable + " t ON s.StuRefNum = t.StuRefNum JOIN " + lunchTransTypeTable + " ltt ON t.TransactionType = ltt.LunchTransactionType WHERE t.TransactionType IN (4,5,10,11,12,13) AND s.IncludeInAttendance = 1 AND (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) <= '" + end_date + "' AND t.IsBeenDeleted = 0 ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string student_grade = dt.Rows[i]["Student_Grade"].ToString();
            // Needs a non-null KindergartenGroup; the query supplies 0 for every grade other than
            // 0.
            int kindergarten_group = Convert.ToInt32(dt.Rows[i]["KindergartenGroup"]);
            string student_ref_num = dt.Rows[i]["StuRefNum"].ToString();

            // The grade from the student's latest MARSS line is used when there is one. An empty
            // result falls back to the student's own Grade value.
            string marss_grade = GetMARSSGrade(student_ref_num, student_grade, kindergarten_group, ref dt_marss);
            string sg = marss_grade != "" ? marss_grade : student_grade;
            dt.Rows[i]["StudentEnrollmentGradeLevel"] = sg;

            string fam_ref_num = dt.Rows[i]["FamRefNum"].ToString();

            string phone_num = dt.Rows[i]["ParentOrGuardianPhoneNumber"].ToString();
            // A missing Rank 1 phone is replaced by the contact's lowest-ranked number, or stays
            // empty when the contact has none.
            if(phone_num == "") {
                phone_num = GetContactPhoneNumber(myConnection, fam_ref_num, yearXXYY);
                dt.Rows[i]["ParentOrGuardianPhoneNumber"] = phone_num;
            } 
        }

        // For non-regional submitters, the entry and exit dates from the query are replaced with
        // those of the student's earliest MARSS status line. Each of those two lookups runs its
        // own query per row. Every row gets an application date taken from the preloaded
        // transactions.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string student_ref_num = dt.Rows[i]["StuRefNum"].ToString();

            if (!isRegional)
            {
                // Start Date
                string entry_date = GetEntryDateFromMarssStatusLine(myConnection, student_ref_num, yearXXYY);
                dt.Rows[i]["StudentEnrollmentEntryDate"] = entry_date;

                // Exit Date
                string exit_date = GetExitDateFromMarssStatusLine(myConnection, student_ref_num, yearXXYY);
                dt.Rows[i]["StudentEnrollmentExitDate"] = exit_date;
            }

            // App Date
            string app_date = GetApplicationDateFromLunchRecords(myConnection, ref dt_lunch_transactions, student_ref_num, yearXXYY);
            dt.Rows[i]["FRPApplicationDate"] = app_date;
        }

        // The lookup-only columns are removed after every row is filled, so they do not appear in
        // the CSV.
        dt.AcceptChanges();
        dt.Columns.Remove("StuRefNum");
        dt.Columns.Remove("Student_Grade");
        dt.Columns.Remove("KindergartenGroup");
        dt.Columns.Remove("FamRefNum");

        // The layout depends on the fall year. Before 2021, the COVID columns are dropped if
        // present; the Contains checks are needed because this query does not add them. From 2021
        // on, the two distance learner columns are dropped instead.
        if (school_year_as_of_fall < 2021)
        {
            if (dt.Columns.Contains("COVIDImpactBeginDate"))
                dt.Columns.Remove("COVIDImpactBeginDate");
            if (dt.Columns.Contains("COVIDImpactEndDate"))
                dt.Columns.Remove("COVIDImpactEndDate");
        }
        else
        {
            dt.Columns.Remove("StudentElectedDistanceLearnerBeginDate");
            dt.Columns.Remove("StudentElectedDistanceLearnerEndDate");
        }            

        return dt;

    }  // GetPEBTData_MN

    /// <summary>
    /// Runs one UNION query over every building allowed by building_filter, choosing contacts the
    /// same way as the MN builder (RecordType 7 first, otherwise the lowest-numbered RecordType 1).
    /// It also joins the building table to get the school agency ID. There is no MARSS join and no
    /// per-row grade or date work; only the phone fallback runs per row before the helper columns
    /// are removed.
    /// </summary>
    protected DataTable GetPEBTData_NE(MySqlConnection myConnection, String yearXXYY, short school_year_as_of_fall, String free_reduced_filter, String building_filter, string SQLActiveFilter, string inclusion_filter)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string scroTable = "StuContactRefOther";
        string studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string lunchtransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string contactsTable = "Contacts";
        string contactRefTable = "StuContactRef";
        string contactPhonesTable = "ContactsPhones";
        string buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // The student ID column expression comes from getStateIDColumn("NE") and is placed into
        // both halves. DaysAbsentOrRemoteFromCovid is always exported blank. The LEFT JOIN to
        // buildings keeps students whose BuildingNumber has no building row, and gives them a null
        // NDE_School_Agency_ID.
        String query = "Select s.StuRefNum" +
                        ", c.FamRefNum" +
                        ", c.FirstName AS ParentFirstName" +
                        ", c.LastName ParentLastName" +
                        ", s.LanguageNCES" + 
                        ", c.Address AS MailingAddress" + 
                        ", c.Address2 AS MailingAddress2" + 
                        ", c.City AS MailingCity" + 
                        ", c.State AS MailingState" + 
                        ", c.Zip AS MailingZipCode" + 
                        ", p.Number AS ParentPhoneNumber" + 
                        ", c.Email AS ParentEmail" + 
                        ", s.FirstName AS StudentFirstName" + 
                        ", s.LastName AS StudentLastName" + 
                        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS StudentBirthdate" +
                        ", " + DalmeVia.Utilities.getStateIDColumn("NE") + " AS NDE_Student_ID" +
                        ", sb.SchoolId AS NDE_School_Agency_ID" +
                        ", '' AS DaysAbsentOrRemoteFromCovid" +
                        "  From " + studentTable + " s" +
                        "  LEFT JOIN " + scroTable + " scro" +
                        "  ON s.StuRefNum = scro.StuRefNum" +
                        "  LEFT JOIN " + studentLunchTable + " sl" + 
                        "  ON sl.StuRefNum = s.StuRefNum" + 
                        "  LEFT JOIN " + lunchtransactionsTable + " t" + 
                        "  ON t.StuRefNum = s.StuRefNum" + 
                        "  JOIN " + contactRefTable + " scr" +
                        "  ON s.StuRefNum = scr.StuRefNum" +
                        "  AND scr.RecordType = 7" +
                        "  JOIN " + contactsTable + " c" +
                        "  ON scr.FamRefNum = c.FamRefNum" +
                        "  LEFT JOIN " + contactPhonesTable + " p" +
                        "  ON p.FamRefNum = c.FamRefNum" +
                        "  AND p.`Rank` = 1" +
                        "  LEFT JOIN " + buildingsTable + " sb" +
                        "  ON s.BuildingNumber = sb.BuildingNumber" +
                        "  WHERE s.Grade!=98 " + free_reduced_filter + building_filter + SQLActiveFilter + inclusion_filter +
                        "  GROUP BY s.LastName, s.FirstName, p.`Rank`" +
                        "  UNION Select s.StuRefNum" +
                        ", c.FamRefNum" +
                        ", c.FirstName AS ParentFirstName" +
                        ", c.LastName ParentLastName" +
                        ", s.LanguageNCES" +
                        ", c.Address AS MailingAddress" +
                        ", c.Address2 AS MailingAddress2" +
                        ", c.City AS MailingCity" +
                        ", c.State AS MailingState" +
                        ", c.Zip AS MailingZipCode" +
                        ", p.Number AS ParentPhoneNumber" +
                        ", c.Email AS ParentEmail" +
                        ", s.FirstName AS StudentFirstName" +
                        ", s.LastName AS StudentLastName" +
                        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS StudentBirthdate" +
                        ", " + DalmeVia.Utilities.getStateIDColumn("NE") + " AS NDE_Student_ID" +
                        ", sb.SchoolId AS NDE_School_Agency_ID" +
                        ", '' AS DaysAbsentOrRemoteFromCovid" +
                        "  From " + studentTable + " s" +
                        "  LEFT JOIN " + scroTable + " scro" +
                        "  ON s.StuRefNum = scro.StuRefNum" +
                        "  LEFT JOIN " + studentLunchTable + " sl" +
                        "  ON sl.StuRefNum = s.StuRefNum" +
                        "  LEFT JOIN " + lunchtransactionsTable + " t" +
                        "  ON t.StuRefNum = s.StuRefNum" +
                        "  JOIN " + contactRefTable + " scr" +
                        "  ON s.StuRefNum = scr.StuRefNum" +
                        "    AND scr.RecordType = 1" +
                        "    AND scr.FamilyNumber = (SELECT FamilyNumber FROM " + contactRefTable + " WHERE sturefnum = s.sturefnum AND RecordType = 1 ORDER BY FamilyNumber LIMIT 1)" +
                        "  JOIN " + contactsTable + " c" +
                        "  ON scr.FamRefNum = c.FamRefNum" +
                        "  LEFT JOIN " + contactPhonesTable + " p" +
                        "  ON p.FamRefNum = c.FamRefNum" +
                        "    AND p.`Rank` = 1" +
                        "  LEFT JOIN " + buildingsTable + " sb" +
                        "  ON s.BuildingNumber = sb.BuildingNumber" +
                        "  WHERE s.Grade!=98 " +
                        "  AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTable + " WHERE RecordType = 7) " +
                        free_reduced_filter + building_filter + SQLActiveFilter + inclusion_filter +
                        "  GROUP BY s.LastName, s.FirstName, p.`Rank`" +
                        "  ORDER BY StudentLastName, StudentFirstName ;";

        // Runs through the page-level DataAccess, not through myConnection.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string fam_ref_num = dt.Rows[i]["FamRefNum"].ToString();

            // Same fallback as in the MN builder: a blank Rank 1 phone is replaced by the
            // contact's lowest-ranked number.
            string phone_num = dt.Rows[i]["ParentPhoneNumber"].ToString();
            if (phone_num == "")
            {
                phone_num = GetContactPhoneNumber(myConnection, fam_ref_num, yearXXYY);
                dt.Rows[i]["ParentPhoneNumber"] = phone_num;
            }
        }

        dt.AcceptChanges();

        // StuRefNum and FamRefNum are only needed for the phone lookup and are removed before the
        // table is returned.
        dt.Columns.Remove("StuRefNum");
        dt.Columns.Remove("FamRefNum");

        return dt;
    }

    /// <summary>
    /// Returns the phone number with the lowest Rank for the contact, or "" when the contact has
    /// none. It is called only when the Rank 1 join found nothing, so it picks up the next rank
    /// that exists. famRefNum is placed unquoted into the SQL, so it must be numeric text.
    /// </summary>
    protected String GetContactPhoneNumber(MySqlConnection myConnection, String famRefNum, String yearXXYY)
    {
        String tempString = "";
        string contactPhonesTable = "ContactsPhones";
        String query = "SELECT `Rank` , ID , Number  FROM " + contactPhonesTable + "  WHERE FamRefNum = " + famRefNum + " ORDER BY `Rank` ASC;";
        DataTable marss_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        if (marss_dt.Rows.Count > 0)
        {
            tempString = marss_dt.Rows[0]["Number"].ToString();
        }
        return tempString;

    }  // GetContactPhoneNumber

    /// <summary>
    /// Reads every MARSS line of the student for yearXXYY in SequenceID order and returns the first
    /// line's start date as mm/dd/yyyy. Because DayNames is left-joined, a start day with no
    /// calendar row gives "" through DBNull.ToString. A student with no lines also gives "".
    /// </summary>
    protected String GetEntryDateFromMarssStatusLine(MySqlConnection myConnection, String stuRefNum, String yearXXYY)
    {
        String tempString = "";

        string marssTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string dayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        String query = "SELECT StuRefNum , DbBuildingNumber , SequenceID , StatusStartDate , StatusEndDate , DATE_FORMAT(d1.DayDate, '%m/%d/%Y') AS StartDayDate , DATE_FORMAT(d2.DayDate, '%m/%d/%Y') AS EndDayDate , Grade " +
                        " FROM " + marssTable + " m " +
                        " LEFT JOIN " + dayNamesTable + " d1 " +
                        " ON m.StatusStartDate = d1.DayNumber " +
                        " LEFT JOIN " + dayNamesTable + " d2 " +
                        " ON m.StatusEndDate = d2.DayNumber " +
                        " WHERE StuRefNum = " + stuRefNum + " ORDER BY SequenceID ASC;";

        DataTable marss_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        if (marss_dt.Rows.Count > 0)
        {
            tempString = marss_dt.Rows[0]["StartDayDate"].ToString();
        }

        return tempString;

    }  // GetEntryDateFromMarssStatusLine

    /// <summary>
    /// Prefers a transaction of type 10 or 13 and falls back to type 4 or 5. In each case it takes
    /// the first match in the newest-first table, which is the latest such date on or before the
    /// end date. For example, a newer type 5 loses to an older type 13. Types 11 and 12 are loaded
    /// but never chosen here. Returns "" when neither group matches.
    /// </summary>
    protected String GetApplicationDateFromLunchRecords(MySqlConnection myConnection, ref DataTable dt_lunch_transactions, String stuRefNum, String yearXXYY)
    {
        String tempString = "";
        String filter = "";

        filter = "StuRefNum = " + stuRefNum + " AND (TransactionType = 10 OR TransactionType  = 13)";
        DataRow[] rs = dt_lunch_transactions.Select(filter);

        if (rs.Length > 0)
        {
            tempString = rs[0]["TransactionDate"].ToString();
        }
        else
        {
            filter = "StuRefNum = " + stuRefNum + " AND (TransactionType = 4 OR TransactionType = 5)";
            rs = dt_lunch_transactions.Select(filter);
            if (rs.Length > 0)
            {
                tempString = rs[0]["TransactionDate"].ToString();
            }
        }

        return tempString;

    }  // GetApplicationDateFromLunchRecords

    /// <summary>
    /// Same query as the entry-date lookup, but it returns EndDayDate of the line with the lowest
    /// SequenceID. A student with no lines, or an end day with no calendar row, gives "".
    /// </summary>
    protected String GetExitDateFromMarssStatusLine(MySqlConnection myConnection, String stuRefNum, String yearXXYY)
    {
        String tempString = "";

        string marssTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string dayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        String query = "SELECT StuRefNum , DbBuildingNumber , SequenceID , StatusStartDate , StatusEndDate , DATE_FORMAT(d1.DayDate, '%m/%d/%Y') AS StartDayDate , DATE_FORMAT(d2.DayDate, '%m/%d/%Y') AS EndDayDate , Grade " +
                        " FROM " + marssTable + " m " +
                        " LEFT JOIN " + dayNamesTable + " d1 " +
                        " ON m.StatusStartDate = d1.DayNumber " +
                        " LEFT JOIN " + dayNamesTable + " d2 " +
                        " ON m.StatusEndDate = d2.DayNumber " +
                        " WHERE StuRefNum = " + stuRefNum + " ORDER BY SequenceID ASC;";

        DataTable marss_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        if (marss_dt.Rows.Count > 0)
        {
            tempString = marss_dt.Rows[0]["EndDayDate"].ToString();
        }

        return tempString;

    }  // GetExitDateFromMarssStatusLine

    /// <summary>
    /// True for the exact strings "1" to "12", "HK", "KK", and "KA" through "KJ" except "KH". Every
    /// other value, including "PS", "EC" and "0", gives false.
    /// </summary>
    protected Boolean GradeLevelIsAppropriate(String the_grade_level)
    {
        Boolean tempbool = false;

        switch (the_grade_level)
        {
            case "10": case "11": case "12": case "HK":
            case "KK": case "KA" : case "KB": case "KC": case "KD" : case "KE": case "KF": case "KG": case "KI": case "KJ":
            case "1": case "2" : case "3": case "4": case "5": case "6": case "7": case "8": case "9":

                tempbool = true;

                break;

            default:
                tempbool = false;
                break;
        }

        return tempbool;

    }  // GradeLevelIsAppropriate

    /// <summary>
    /// Maps the student's latest MARSS line, the one with the highest SequenceID, to an export
    /// grade code. The MARSS grade number indexes marss_sg_grades. A code below 7 becomes "PS" when
    /// the state aid category is in 41 to 45; otherwise it may be replaced by the building's
    /// PkGroup. Returns "" when the student has no MARSS line. It reads the session year itself
    /// instead of taking yearXXYY as a parameter.
    /// </summary>
    protected String GetMARSSGrade(String stuRefNum, String student_grade, int kindergarten_group, ref DataTable dt_marss_grade_levels)
    {
        int the_client_number = Lic_Specs.GetClientNumAsLong();
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short schYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);  // 2018
        String yearXXYY = String.Format("{0:00}{1:00}", schYear % 100, (schYear + 1) % 100);

        // The array position equals the MARSS grade number: 0 is "KG", 1 to 4 are "KA" to "KD", 5
        // is "EC", 6 is "HK", 7 to 18 are "1" to "12", and 19 is "21". Grade numbers must lie
        // between 0 and 19 for the index lookup below.
        String[] marss_sg_grades = { "KG", "KA", "KB", "KC", "KD", "EC", "HK", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "21" };

        String marssTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        String query = "SELECT m.DbBuildingNumber , m.SequenceID , m.Grade AS MARSS_Grade , m.StatusStartDate AS EntryDate , m.StatusEndDate AS ExitDate , m.StatusEndCode AS ExitWithdrawType , m.PercentEnrolled , m.StateAidCategory " +
                        " FROM " + marssTable + " m " +
                        " WHERE m.StuRefNum = " + stuRefNum + " " +
                        " ORDER BY m.SequenceID DESC;";
        System.Data.DataTable marssGrade_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        String tempStr = "";
        
        if (marssGrade_dt.Rows.Count > 0)
        {
            String the_db_building_number = marssGrade_dt.Rows[0]["DbBuildingNumber"].ToString();

            // Loads the school data for the building of the latest MARSS line; this query runs
            // once for every exported student.
            DataTable dt_schoolData = LoadSchoolData(myConnection, the_db_building_number, yearXXYY);

            String MARSS_Grade_string = marssGrade_dt.Rows[0]["MARSS_Grade"].ToString();
            short MARSS_Grade_short = Convert.ToInt16(marssGrade_dt.Rows[0]["MARSS_Grade"]);
            // student_grade must be numeric text, and StateAidCategory and PercentEnrolled must
            // not be null, or these conversions throw.
            short student_grade_short = Convert.ToInt16(student_grade);
            int MARSS_state_aid_cat_int = Convert.ToInt32(marssGrade_dt.Rows[0]["StateAidCategory"]);
            short PercentEnrolled_short = Convert.ToInt16(marssGrade_dt.Rows[0]["PercentEnrolled"]);

            // Picks a school-number lookup by state aid category. The PS path reads a fixed row;
            // the other path reads the row at the MARSS grade number, so the school data needs
            // more rows than that number.
            if (Student.StateAidCategoryIntercept(MARSS_state_aid_cat_int)) // PS overrides   
            {
                GetSchoolNumForPS(dt_schoolData, the_client_number);
            }
            else
            {
                GetSchoolNum(dt_schoolData, MARSS_Grade_short);
            }

            MARSS_Grade_short =  Convert.ToInt16(MARSS_Grade_string);
            // Example: MARSS grade 9 gives "3", 0 gives "KG", and 18 gives "12".
            tempStr = marss_sg_grades[MARSS_Grade_short].ToString();


            // A grade number below 7 with state aid category 42, or any other value from 41 to 45,
            // becomes "PS" whatever code it mapped to.
            if(tempStr != "" && MARSS_Grade_short < 7 && (MARSS_state_aid_cat_int > 40 && MARSS_state_aid_cat_int < 46)) { tempStr = "PS"; } // PS based on state aid category rather than actual grade
            if ((MARSS_Grade_short) < 7 && tempStr != "PS") // PS State Aid Category Overrides  
            {
                // Other grade numbers below 7 keep their mapped code, unless the building marks
                // that line as "PK" and gives it a PkGroup.
                tempStr = GetGradeZeroLevelIfAppropriate(myConnection, yearXXYY, the_db_building_number, MARSS_Grade_short, tempStr); 
            }

        }  // if (marssGrade_dt.Rows.Count > 0)

        return tempStr;

    }  // GetMarssGrade

    /// <summary>
    /// Finds the school data line whose LineNumber matches grade_int through the grade-level table.
    /// When that line's GradeZeroLevel is "PK" and its PkGroup is not empty, it returns PkGroup in
    /// place of grade. For example, grade_int 3 with a "PK" line holding PkGroup "AB" returns "AB".
    /// In every other case, including when no line matches, the incoming grade is returned
    /// unchanged.
    /// </summary>
    public static String GetGradeZeroLevelIfAppropriate(MySqlConnection myConnection, String yearXXYY, String dbBuildingNum, int grade_int, String grade)
    {
        string schoolDataTable_A = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt32(dbBuildingNum));
        string marssgradelevelsTable = "static_marssgradelevels";

        String query = "SELECT s.LineNumber, " +
                        " m.MarssGradeDescription, " + 
                        " s.GradeLevel, " +
                        " s.GradeZeroLevel, " +
                        " s.PkGroup, " +
                        " s.SchoolGradeData01, " +
                        " s.SchoolGradeData02, " +
                        " s.SchoolGradeData03, " +
                        " s.SchoolGradeData04, " +
                        " s.SchoolGradeData05, " +
                        " s.BuildingNumber, " +
                        " s.KindergartenIndicator, " +
                        " s.TitleOne, " +
                        " s.YearCapture " +
                        "FROM " + schoolDataTable_A + " s " +
                        " LEFT JOIN " + marssgradelevelsTable + " m " +
                        " ON m.MarssGradeType = s.LineNumber " +
                        " WHERE m.MarssGradeType = " + grade_int.ToString() + ";";
        DataTable rs = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        
        if (rs.Rows.Count > 0)
        {
            if (rs.Rows[0]["GradeZeroLevel"].ToString() == "PK")
            {
                String pkGroup = rs.Rows[0]["PkGroup"].ToString();
                if (pkGroup != "")
                {
                    grade = pkGroup;
                }
            }
        }

        return grade;

    }  // GetGradeZeroLevel

    /// <summary>
    /// Returns SCH_NUM from row 5 for client number 1490 and from row 0 for every other client. The
    /// table therefore needs at least six rows in the first case and one row otherwise, or the
    /// index throws.
    /// </summary>
    public static String GetSchoolNumForPS(DataTable dt_sch_nums, int client_number)
    {
        if (client_number == 1490)
        {
            return Convert.ToString(dt_sch_nums.Rows[5]["SCH_NUM"]);
        }
        else
        {
            return Convert.ToString(dt_sch_nums.Rows[0]["SCH_NUM"]);
        }

    }  // GetSchoolNumForPS

    /// <summary>
    /// Returns SCH_NUM from the row whose position equals gradeGroup. This relies on LoadSchoolData
    /// keeping one row per school data line in order, and gradeGroup must be below the row count.
    /// </summary>
    public static String GetSchoolNum(DataTable dt_sch_nums, int gradeGroup)
    {
        return Convert.ToString(dt_sch_nums.Rows[gradeGroup]["SCH_NUM"]);
    }

}  // End of Partial Class
