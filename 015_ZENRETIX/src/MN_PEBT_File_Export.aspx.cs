/*
 * Builds a CSV export of student and parent records for the session's school year, with the
 * student set narrowed by grade, tag, hand-picked names or free/reduced lunch activity in a date
 * range. Page_Load checks the privilege and seeds the dates and panels, and the radio, checkbox
 * and date handlers refill the candidate lists through LoadSelect and LoadStudents.
 * btn_export_Click turns the same filter controls into one SQL query, then walks the rows to swap
 * each grade for a MARSS grade (GetMARSSGrade, which reads Marss status lines and per-building
 * school data) and to fill missing phones, and for district type 31 the entry and exit dates. The
 * table is trimmed of helper columns, written to a temp file and streamed back as an attachment.
 * Session "schoolSpecsYear" and the Lic_Specs building settings supply the year and building for
 * both the list path and the export path.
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
using System.IO;
using BririVio;
using PrireTia;
using TelmeLio;
using SolviVex;
using System.Data.SqlClient;
using AjaxControlToolkit;
using Telerik.Web.UI;
using System.Collections.Generic;
using NorleTro;

using GalmeNia;



/// <summary>
/// ASP.NET creates a new page instance for each request, so todays_date is computed fresh every
/// time. All other page state lives in the server controls and their view state.
/// </summary>
public class MN_PEBT_File_Export : System.Web.UI.Page
{
    
    /// <summary>
    /// Month/day/year from the server clock with no zero padding, e.g. 9 March 2021 gives
    /// "3/9/2021". It is used as the default end date and as the last part of the export file name.
    /// </summary>
    string todays_date;

    /// <summary>
    /// Protected control fields that ASP.NET wires to the page's server controls by matching ID;
    /// the handlers below read and toggle them.
    /// </summary>
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected System.Web.UI.WebControls.PlaceHolder ph_controls;
    protected System.Web.UI.WebControls.Label lbl_select;
    protected System.Web.UI.WebControls.CheckBox cb_active;
    protected System.Web.UI.WebControls.CheckBox cb_free_reduced_only;
    protected System.Web.UI.WebControls.PlaceHolder ph_dates;
    protected System.Web.UI.WebControls.Label lbl_date_from;
    protected System.Web.UI.WebControls.TextBox txt_date_from;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Label lbl_date_to;
    protected System.Web.UI.WebControls.TextBox txt_date_to;
    protected System.Web.UI.WebControls.ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected System.Web.UI.WebControls.PlaceHolder ph_byGradeLevel;
    protected System.Web.UI.WebControls.Label Label1;
    protected Telerik.Web.UI.RadComboBox rcb_grades;
    protected System.Web.UI.WebControls.PlaceHolder ph_tag;
    protected System.Web.UI.WebControls.Label lbl_tag;
    protected Telerik.Web.UI.RadComboBox rcb_tags;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected System.Web.UI.WebControls.Button bn_summary_print;
    protected System.Web.UI.WebControls.Button bn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;

    public MN_PEBT_File_Export()
    {
        this.todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    }

    /// <summary>
    /// Runs on every request, including postbacks. The privilege check and the button registration
    /// happen each time, and the control setup happens only on first load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        // The export button writes a file straight into the Response, which an asynchronous
        // UpdatePanel postback cannot deliver, so the button is registered to force a full
        // postback.
        sm.RegisterPostBackControl(this.btn_export);

        // The expression binds as (!priv) == true, so the redirect fires when the privilege check
        // returns false. Response.Redirect ends the current response, so nothing below runs for a
        // user without the privilege.
        if (!CurrentUserSettings.GetCurrentUserPriv((int)SysAdminTagValue.Report_PEBT_File) == true)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // On postbacks the controls keep the user's edits through view state, so the defaults are
        // written only on the first load.
        if (!Page.IsPostBack)
        {
            sm.AsyncPostBackTimeout = 900; // 900 seconds, or 15 minutes. Write the time-out in seconds

            string text_box_id = this.txt_find.ClientID.ToString();
            string select_id = this.lbox_student_names.ClientID.ToString();

            // ClientID is used instead of the server ID because naming containers change the
            // rendered id. Each keystroke in the find box passes both rendered ids to the
            // ListBoxFind script to filter the name list on the client.
            this.txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + text_box_id + "' , '" + select_id + "');");

            // A missing session value converts to 0 and gives "7/1/0". Year 2020 gives a range
            // from "7/1/2020" to today.
            short School_Year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string the_start_date = "7/1/" + School_Year.ToString();

            this.txt_date_from.Text = the_start_date;
            this.txt_date_to.Text = this.todays_date;

            // Shows the panel for the radio choice that is selected by default and fills its list
            // before the user interacts.
            this.LoadSelect();

            this.ph_controls.Visible = true;
            this.ph_summary.Visible = false;
        }
    }

    /// <summary>
    /// Switches on the radio value. R shows the name picker, empties the picked list and reloads
    /// candidates; G shows and loads the grade combo; T shows and loads the tag combo; A hides all
    /// three. Any other value leaves panel visibility as it was.
    /// </summary>
    protected void LoadSelect()
    {
        string row_value = this.rbl_select.SelectedValue.ToString();

        switch (row_value)
        {
            case "R":
                this.ph_random.Visible = true;
                this.ph_tag.Visible = false;
                this.ph_byGradeLevel.Visible = false;

                // Emptying the picked list on entering R means earlier picks never carry over
                // silently from a previous visit to this mode.
                this.lbox_student_sub.Items.Clear();
                this.LoadStudents();

                break;

            case "G":

                this.ph_random.Visible = false;
                this.ph_tag.Visible = false;
                this.ph_byGradeLevel.Visible = true;

                // The grade list is rebound each time G is chosen, so any checked grades are
                // reset.
                this.LoadGrades();

                break;

            case "T":

                this.ph_random.Visible = false;
                this.ph_tag.Visible = true;
                this.ph_byGradeLevel.Visible = false;

                this.LoadTags();


                break;

            case "A":

                this.ph_random.Visible = false;
                this.ph_tag.Visible = false;
                this.ph_byGradeLevel.Visible = false;


                break;
        }
    }

    /// <summary>
    /// The descriptor column serves as both text and value, so btn_export_Click receives
    /// descriptors such as "3" or "KA" and must sort them through GradeIsNumeric and
    /// GetGradeZeroGroupNumber. Rows whose description is '21' are left out of the choices.
    /// </summary>
    protected void LoadGrades()
    {
        string the_table = "static_marssgradelevels";

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + the_table + " WHERE MarssGradeDescription != '21';");

        this.rcb_grades.DataTextField = "MarssGradeDescriptor";
        this.rcb_grades.DataValueField = "MarssGradeDescriptor";
        this.rcb_grades.DataSource = dt;
        this.rcb_grades.DataBind();

    }

    /// <summary>
    /// Tag text is shown and TagNumber is the value. The export accepts only checked values that
    /// pass IsWholeNumber before putting them in an IN list.
    /// </summary>
    protected void LoadTags()
    {
        string the_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags"); // Return the proper sysinfo.tags file. 

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber , Tag  FROM " + the_table + ";");

        this.rcb_tags.DataTextField = "Tag";
        this.rcb_tags.DataValueField = "TagNumber";
        this.rcb_tags.DataSource = dt;
        this.rcb_tags.DataBind();
    }

    /// <summary>
    /// Returns the whole static grade table with no filter, unlike LoadGrades, which drops '21'.
    /// btn_export_Click loads it once per export and hands it to GetMARSSGrade by reference.
    /// </summary>
    protected System.Data.DataTable LoadMarssGrades()
    {
        string the_table = "static_marssgradelevels";
       
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + the_table + ";");

        return dt;
    }

    /// <summary>
    /// Reads the per-building school data lines for a given year and reshapes them into a table of
    /// string columns with export-style names. It is static and uses only the connection and
    /// arguments passed in, so it carries no page state. Callers read SCH_NUM from the result by
    /// row position, so the row order of the source query matters.
    /// </summary>
    public static System.Data.DataTable LoadSchoolData(MySqlConnection myConnection, string db_building_num, string yearXXYY)
    {
        // The table name depends on both the year code and the building number; Convert.ToInt32
        // requires db_building_num to be numeric text.
        string the_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt32(db_building_num));
        string the_table_grades = "static_marssgradelevels";

        System.Data.DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, " +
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
                                                                                        " FROM " + the_table + " s;",
                                                                                        myConnection);

        // The static grade table is read so that rows 0 to 6 can take their GRADE from its second
        // column by position.
        DataTable dt_grades = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + the_table_grades + ";", myConnection);

        // 1. Change column names
        DataTable dt1 = new DataTable();

        // Every output column is typed string, and each value below goes through Convert.ToString,
        // so database nulls become empty strings instead of DBNull.
        DataColumn colLineNumb = new DataColumn();
        colLineNumb = new DataColumn();
        colLineNumb.DataType = System.Type.GetType("System.String");
        colLineNumb.ColumnName = "LINE_NUMB";
        dt1.Columns.Add(colLineNumb);

        DataColumn colGrade = new DataColumn();
        colGrade = new DataColumn();
        colGrade.DataType = System.Type.GetType("System.String");
        colGrade.ColumnName = "GRADE";
        dt1.Columns.Add(colGrade);
       
        DataColumn colDaysSess = new DataColumn();
        colDaysSess = new DataColumn();
        colDaysSess.DataType = System.Type.GetType("System.String");
        colDaysSess.ColumnName = "DAYS_SESS";
        dt1.Columns.Add(colDaysSess);

        DataColumn colNonInst = new DataColumn();
        colNonInst = new DataColumn();
        colNonInst.DataType = System.Type.GetType("System.String");
        colNonInst.ColumnName = "NON_INST";
        dt1.Columns.Add(colNonInst);

        DataColumn colDayLen = new DataColumn();
        colDayLen = new DataColumn();
        colDayLen.DataType = System.Type.GetType("System.String");
        colDayLen.ColumnName = "DAY_LEN";
        dt1.Columns.Add(colDayLen);

        DataColumn colSchNumb = new DataColumn();
        colSchNumb = new DataColumn();
        colSchNumb.DataType = System.Type.GetType("System.String");
        colSchNumb.ColumnName = "SCH_NUM";
        dt1.Columns.Add(colSchNumb);

        DataColumn colTitleOne = new DataColumn();
        colTitleOne = new DataColumn();
        colTitleOne.DataType = System.Type.GetType("System.String");
        colTitleOne.ColumnName = "TITLE_1";
        dt1.Columns.Add(colTitleOne);

        DataColumn colKG = new DataColumn();
        colKG = new DataColumn();
        colKG.DataType = System.Type.GetType("System.String");
        colKG.ColumnName = "KG_IND";
        dt1.Columns.Add(colKG);

        DataColumn colYearCapture = new DataColumn();
        colYearCapture = new DataColumn();
        colYearCapture.DataType = System.Type.GetType("System.String");
        colYearCapture.ColumnName = "YR_CAPTURE";
        dt1.Columns.Add(colYearCapture);

        // Clone copies the column schema with no rows. dt2 then gains exactly one row per source
        // row, so row i of dt2 always matches row i of dt.
        DataTable dt2 = dt1.Clone();

        int counter = dt.Rows.Count;

        for (int i = 0; i < counter; i++)
        {
            dt2.Rows.Add(dt2.NewRow());

            dt2.Rows[i]["LINE_NUMB"] = Convert.ToString(dt.Rows[i]["LineNumber"]);

            if (i < 7)
            {
                if (Convert.ToString(dt.Rows[i]["GradeZeroLevel"]) == "PK")
                {
                    dt2.Rows[i]["GRADE"] = Convert.ToString(dt.Rows[i]["PkGroup"]);
                }
                else
                {
                    dt2.Rows[i]["GRADE"] = Convert.ToString(dt_grades.Rows[i][1]);
                }


            }
            else
            {
                dt2.Rows[i]["GRADE"] = Convert.ToString(dt.Rows[i]["GradeLevel"]);
            }

            dt2.Rows[i]["DAYS_SESS"] = Convert.ToString(dt.Rows[i]["SchoolGradeData03"]);

            // The year code is compared as an integer: "1415" gives 1415 < 1516, so NON_INST is
            // filled, while "2021" gives 2021, so NON_INST stays null for that row.
            if (Convert.ToInt32(yearXXYY) < 1516)
            {
                dt2.Rows[i]["NON_INST"] = Convert.ToString(dt.Rows[i]["SchoolGradeData04"]);
            }

            dt2.Rows[i]["DAY_LEN"] = Convert.ToString(dt.Rows[i]["SchoolGradeData05"]);
            dt2.Rows[i]["SCH_NUM"] = Convert.ToString(dt.Rows[i]["BuildingNumber"]);
            dt2.Rows[i]["TITLE_1"] = Convert.ToString(dt.Rows[i]["TitleOne"]);
            dt2.Rows[i]["KG_IND"] = Convert.ToString(dt.Rows[i]["KindergartenIndicator"]);
            dt2.Rows[i]["YR_CAPTURE"] = Convert.ToString(dt.Rows[i]["YearCapture"]);
        }

        return dt2;
    }

    protected void rcb_grades_ItemChecked(object sender, EventArgs e)
    {

    }

    protected void rcb_grades_OnDataBound(object sender, EventArgs e)
    {

    }



    protected void rcb_tags_ItemChecked(object sender, EventArgs e)
    {

    }

    protected void rcb_tags_OnDataBound(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Rebuilds the candidate name list from the current checkbox and date values. Every filter
    /// fragment is either empty or starts with AND, so the fragments can be appended after WHERE
    /// s.Grade &lt;&gt; 98 in any combination. Text is FullName and value is StudentID as a string,
    /// and those values are copied into lbox_student_sub for the R export path.
    /// </summary>
    protected void LoadStudents()
    {
        this.lbox_student_names.DataTextField = "FullName";
        this.lbox_student_names.DataValueField = "StudentID";

        DataTable dt = new DataTable();

        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string lunch_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string lunch_status_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        string date_from = this.txt_date_from.Text;
        string date_to = this.txt_date_to.Text;

        // ReformatDateForMySQL may return null, and ?? "" keeps EscapeString from receiving null.
        // The dates are escaped because they are placed inside quoted SQL literals.
        date_from = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_from) ?? "");
        date_to = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_to) ?? "");

        //Show Actives only or All
        string cb_active_only = "";
        // The checkbox sense is inverted relative to the variable name: unchecked restricts to
        // current members, and checked includes everyone.
        if (!cb_active.Checked)
        {
            // Active only. Exclude former and applicant.
            cb_active_only = "AND s.IsMember = 1 ";
        }

        string cb_free_reduced_only = "";
        // Without this fragment, the LEFT JOIN to transactions keeps students who have none. With
        // it, the conditions on t drop every row without a qualifying transaction, so a student
        // whose only transaction in range is flagged deleted does not appear.
        if (this.cb_free_reduced_only.Checked == true)
        {
            // Free/reduced lunch transactions within the date range only.
            cb_free_reduced_only = " AND t.TransactionType IN (4, 5, 10, 13)  AND t.IsBeenDeleted = 0  AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        }

        // Building Number (in security class level): 0 if district. Otherwise, the building person has logged into.
        string building_num = "";
        // A district login adds no building restriction, so students from every building are
        // listed.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            building_num = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // FullName gets a trailing '*' for non-members so they stand out when the all-students box
        // is checked. GROUP BY collapses the repeated rows that the transaction join produces, and
        // ORDER BY strips apostrophes from last names, so "D'Arcy" sorts as "DArcy". Grade 98 rows
        // are excluded by the WHERE clause before DisplayGrade's 'Adult' case is reached.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(s.StudentID AS CHAR) AS StudentID , " +
                                                        " s.StuRefNum , " +
                                                        " s.LastName , " +
                                                        " s.FirstName , " +
                                                        " s.MiddleName , " +
                                                        " (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , " +
                                                        " (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , " +
                                                        " s.IsMember , " +
                                                        " s.Grade , " +
                                                        " s.TagNumber , " +
                                                        " ls.LunchStatus ," +
                                                        " CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                                        " FROM " + student_table_name + " s " +
                                                        " LEFT JOIN " + lunch_table_name + " t ON s.StuRefNum = t.StuRefNum " +
                                                        " LEFT JOIN " + lunch_status_table + " ls ON s.StuRefNum = ls.StuRefNum " +
                                                        " WHERE s.Grade <> 98 " + cb_free_reduced_only + cb_active_only + building_num +
                                                        " GROUP BY s.LastName, s.FirstName " +
                                                        " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        this.lbox_student_names.DataSource = dt;
        this.lbox_student_names.DataBind();
    }

    /// <summary>
    /// Re-running LoadSelect makes the matching panel appear and its list load as soon as the radio
    /// choice changes.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        this.LoadSelect();
    }

    /// <summary>
    /// Reloads candidates for the new active/all choice; students already in lbox_student_sub stay
    /// there.
    /// </summary>
    protected void cb_active_CheckedChanged(object sender, EventArgs e)
    {
        this.LoadStudents();
    }

    /// <summary>
    /// The date boxes matter only to the free/reduced filter, so ph_dates is shown just while that
    /// box is checked.
    /// </summary>
    protected void cb_free_reduced_only_CheckedChanged(object sender, EventArgs e)
    {
        this.LoadStudents();
        this.ph_dates.Visible = this.cb_free_reduced_only.Checked;
    }

    /// <summary>
    /// A new start date changes the list only when cb_free_reduced_only is checked, but the reload
    /// runs either way.
    /// </summary>
    protected void txt_from_date_TextChanged(object sender, EventArgs e)
    {
        this.LoadStudents();
    }

    /// <summary>
    /// Same as the start-date handler: the list is rebuilt with the new end date.
    /// </summary>
    protected void txt_to_date_TextChanged(object sender, EventArgs e)
    {
        this.LoadStudents();
    }

    /// <summary>
    /// Appends the clicked student to the picked list with the same value and text. There is no
    /// duplicate check, so picking a student twice adds two entries, and the export's IN list then
    /// repeats the ID, which SQL IN tolerates.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem sub_item = new ListItem();
        sub_item.Value = this.lbox_student_names.SelectedItem.Value;
        sub_item.Text = this.lbox_student_names.SelectedItem.Text;

        this.lbox_student_sub.Items.Add(sub_item);

        this.lbox_student_sub.DataBind();
    }

    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new ListItem with the selected value and text is built, and ListItemCollection.Remove
        // finds the entry by ListItem equality, which compares value and text, so the clicked
        // entry is removed.
        ListItem sub_item = new ListItem();
        sub_item.Value = this.lbox_student_sub.SelectedItem.Value;
        sub_item.Text = this.lbox_student_sub.SelectedItem.Text;

        this.lbox_student_sub.Items.Remove(sub_item);
    }

    /// <summary>
    /// Returns to the filter controls by swapping which placeholder is visible.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        this.ph_controls.Visible = true;
        this.ph_summary.Visible = false;
    }

    // Returns the MARSS grade type for a grade descriptor (e.g. the kindergarten groups).
    protected string GetGradeZeroGroupNumber(string grade)
    {
        // The whole static table is reloaded on every call, once for each checked non-numeric
        // grade in an export.
        string the_table = "static_marssgradelevels";

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + the_table + ";");

        string return_value = "";

        // Single quotes are doubled so that a descriptor containing one cannot end the string
        // literal in the DataTable.Select expression. A null grade is treated as empty, and an
        // unmatched descriptor yields "".
        string search_criteria = "MarssGradeDescriptor = '" + (grade ?? "").Replace("'", "''") + "'";

        DataRow[] foundRows = dt.Select(search_criteria);

        if (foundRows.Length != 0)
        {
            return_value = foundRows[0]["MarssGradeType"].ToString();
        }

        return return_value;
    }

    /// <summary>
    /// Accepts only text that parses as a 64-bit integer under invariant culture;
    /// NumberStyles.Integer also allows surrounding whitespace and a leading sign. "12" and " 7 "
    /// pass, while "1.5" and "KA" fail. It keeps non-numeric values out of the SQL IN lists.
    /// </summary>
    private static bool IsWholeNumber(string value)
    {
        long number;
        return long.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number);
    }

    /// <summary>
    /// The empty cases fall through to one shared assignment, so only the exact strings "1" through
    /// "12" return true. "01", " 3" and "PK" return false, and btn_export_Click then routes them to
    /// the kindergarten-group branch.
    /// </summary>
    protected bool GradeIsNumeric(string grade)
    {
        bool return_value = false;

        switch (grade)
        {
            case "10":
                
            case "11":
                
            case "12":
                
            case "1":
                
            case "2":
                
            case "3":
                
            case "4":
                
            case "5":
                
            case "6":
                
            case "7":
                
            case "8":
                
            case "9":
                
                return_value = true;
                break;        
        }

        return return_value;
    }

    /// <summary>
    /// Builds the submitter IDs and file name from the building settings, requires a first day of
    /// school, assembles filters from the same controls as LoadStudents plus the radio-specific
    /// filter, runs one UNION query, post-processes each row and streams the result as a CSV
    /// download. A missing first day, or an empty grade or tag selection, shows an alert instead of
    /// a file.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Two-digit school year followed by two-digit next year: 2020 gives "2021", and 2099 gives
        // "9900".
        string SchoolYearXXYY = string.Format("{0:00}{1:00}", SchoolYear % 100, (SchoolYear + 1) % 100);

        // MARSS header information. 
        string client_dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        // Each part is left-padded with zeros, so district number "742", building "5" and type "1"
        // become "0742", "005" and "01".
        string client_building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string client_dist_type = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        string code_year_as_of_fall = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');


        bool district_level_report = (client_dist_type != "31"); // District type 31 reports at the building level.
        string mn_system_id = "";

        // With the sample values above, a district-level report gives "010742000000", and type 31
        // gives "310742005000", which embeds the building.
        if (district_level_report == true)
        {
            mn_system_id = client_dist_type + client_dist_num + "000000";
        }
        else
        {
            mn_system_id = client_dist_type + client_dist_num + client_building_num + "000";
        }

        string date_from = this.txt_date_from.Text;
        string date_to = this.txt_date_to.Text;

        // Same null handling and escaping as in LoadStudents, because these dates also go into
        // quoted literals.
        date_from = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_from) ?? "");
        date_to = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_to) ?? "");

        // With the sample values above and a code year of "21", the name begins
        // "EBT_074201005_21_" and is followed by todays_date and ".csv".
        string fileName = "EBT_" + client_dist_num + client_dist_type + client_building_num + "_" + code_year_as_of_fall + "_" + todays_date + ".csv";

        // Write to a temporary file

        string tempFileName = System.IO.Path.GetTempFileName();
        StreamWriter sw = new StreamWriter(new FileStream(tempFileName, FileMode.Create));

        // Table Names

        // Student and Contact Table Names
        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        // The contact tables use fixed names, while the student and lunch tables come from
        // GetAYearTablename for the current year.
        string marss_other_table_name = "StuContactRefOther";
        string marss_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string lunch_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string contacts_table_name = "Contacts";
        string stu_contacts_table_name = "StuContactRef";
        string contacts_phones_table_name = "ContactsPhones";

        // MARSS grade levels for the grade lines.
        DataTable dt_gradeLines = LoadMarssGrades();

        // Get the first day of school defined for the year.

        string SchoolFirstDay = "";

        // When the call succeeds, the out value becomes the default entry date for every exported
        // row. When it fails, no query runs and the else branch shows an alert.
        bool firstClassDefined = PrireTia.Common.GetFirstDayOfSchool_DateAsString(SchoolYearXXYY, out SchoolFirstDay);

        if (firstClassDefined == true)
        {
           string studentFilters = "";

           // Same inverted sense as in LoadStudents: unchecked exports current members only.
           if (!cb_active.Checked)
           {
               // Active only. Exclude former and applicant.
               studentFilters = "AND s.IsMember = 1 ";
           }

           string building_num = "";
           if (!Lic_Specs.LoggedIntoDistrict())
           {
               building_num = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
           }
 
            string cb_free_reduced_only = "";
            if (this.cb_free_reduced_only.Checked == true)
            {
                // Free/reduced lunch transactions within the date range only.
                cb_free_reduced_only = " AND t.TransactionType IN (4, 5, 10, 13)  AND t.IsBeenDeleted = 0  AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
            }

            // Each case leaves secondaryFilters empty or sets it to one clause starting with AND.
            // A and A_FR add nothing, and unknown values fall to default with no extra filter.
            string rb_selection = this.rbl_select.SelectedValue;

            string secondaryFilters = "";

            switch (rb_selection)
            {
                case "A":
                    secondaryFilters = "";
                    break;

                case "A_FR":
                    secondaryFilters = "";
                    break;

                case "G":
                    #region "case - Grade"
                    // Numeric grades and kindergarten groups are counted separately because they
                    // become two different SQL conditions.
                    int counter = 0;
                    int counter_grade_zero = 0;

                    string inClauseGrade = "";
                    string inClauseGradeZero = "";

                    foreach (RadComboBoxItem item in this.rcb_grades.Items)
                    {
                        if (item.Checked == true)
                        {
                            // A descriptor such as "3" goes into the s.Grade list. Anything else
                            // is translated through GetGradeZeroGroupNumber into a kindergarten
                            // group number.
                            if (GradeIsNumeric(item.Value))
                            {
                                inClauseGrade = inClauseGrade + item.Value + ",";
                                counter++;
                            }
                            else // For PK, KA, KB, KC, etc. 
                            {
                                inClauseGradeZero = inClauseGradeZero + GetGradeZeroGroupNumber(item.Value) + ",";
                                counter_grade_zero++;
                            }
                        }
                    }

                    // With nothing checked, the method alerts and returns before any query, so no
                    // file is sent.
                    if ((counter == 0) && (counter_grade_zero == 0))
                    {
                        secondaryFilters = "";

                        System.Web.UI.ScriptManager.RegisterStartupScript(this.update_panel_main, this.GetType(), "newStuRefNum", "<script language='javascript'>alert('You need to choose at least one grade level.'); </script>", false);
                        return;
                    }
                    else
                    {
                        string filter = "";
                        string filter_grade_zero = "";

                        if (inClauseGrade.Length > 0)
                        {
                            // Trims the trailing comma: "3,4," becomes "3,4", giving " s.Grade IN
                            // (3,4) ".
                            inClauseGrade = inClauseGrade.Remove(inClauseGrade.Length - 1, 1);
                            filter = " s.Grade IN (" + inClauseGrade + ") ";
                        }

                        if (inClauseGradeZero.Length > 0)
                        {
                            inClauseGradeZero = inClauseGradeZero.Remove(inClauseGradeZero.Length - 1, 1);
                            filter_grade_zero = " (s.Grade = 0 AND s.KindergartenGroup IN (" + inClauseGradeZero + ")) ";
                        }

                        // When both kinds are checked, the two conditions are ORed inside one set
                        // of parentheses so they form a single AND term, e.g. " AND ( s.Grade IN
                        // (3,4) OR (s.Grade = 0 AND s.KindergartenGroup IN (n)) ) ".
                        if ((inClauseGrade.Length > 0) && (inClauseGradeZero.Length > 0))
                        {
                            secondaryFilters = " AND ( " + filter + " OR " + filter_grade_zero + " ) ";
                        }
                        else
                        {
                            if (inClauseGrade.Length > 0)
                            {
                                secondaryFilters = " AND " + filter;
                            }
                            else if (inClauseGradeZero.Length > 0)
                            {
                                secondaryFilters = " AND " + filter_grade_zero;
                            }
                        }
                    }

                    #endregion

                    break;

                case "T":
                    #region "C/S - Tag"

                    string filterTag = "";
                    int counter_tag = 0;
                    foreach (RadComboBoxItem item in this.rcb_tags.Items)
                    {
                        // Only checked tags with whole-number values are collected, and
                        // counter_tag counts just those, so a selection with no numeric values
                        // triggers the alert.
                        if (item.Checked == true && IsWholeNumber(item.Value))
                        {
                            filterTag = filterTag + item.Value + ",";
                            counter_tag++;
                        }
                    }

                    if (counter_tag == 0)
                    {
                        secondaryFilters = "";

                        System.Web.UI.ScriptManager.RegisterStartupScript(this.update_panel_main, this.GetType(), "newStuRefNum", "<script language='javascript'>alert('You need to choose at least one tag.'); </script>", false);
                        return;
                    }
                    else
                    {
                        filterTag = filterTag.Remove(filterTag.Length - 1, 1);
                        // Checking tags 2 and 5 gives " AND s.TagNumber IN (2,5) ".
                        secondaryFilters = " AND s.TagNumber IN (" + filterTag + ") ";
                    }

                    #endregion

                    break;

                case "R":
                    #region "case - Random"

                    string lbox_sub_value = "";
                    string filterRandom = "";

                    // Unlike G and T, an empty picked list, or one with no numeric IDs, shows no
                    // alert. secondaryFilters stays empty and the export covers every student the
                    // other filters allow.
                    if (this.lbox_student_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < this.lbox_student_sub.Items.Count; i++)
                        {
                            lbox_sub_value = this.lbox_student_sub.Items[i].Value;
                            if (IsWholeNumber(lbox_sub_value))
                            {
                                filterRandom = filterRandom + lbox_sub_value + ",";
                            }
                        }

                        if (filterRandom.Length > 0)
                        {
                            filterRandom = filterRandom.Remove(filterRandom.Length - 1, 1);
                            secondaryFilters = " AND s.StudentID IN (" + filterRandom + ") ";
                        }
                    }

                    #endregion

                    break;

                default:

                    break;
            }

            // The first SELECT takes students linked to a contact with RecordType 7. The second
            // takes students with no RecordType 7 link at all and uses their RecordType 1 link
            // with the lowest FamilyNumber, so each student's parent comes from only one branch.
            // Both contact joins are inner, so students with neither link are absent. Rank 1
            // phones are LEFT JOINed and blanks are filled later. StudentEnrollmentGradeLevel
            // starts as '' for the loop to fill, and a null language becomes '11'.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.StuRefNum " +
                                                                       ", " + mn_system_id + " AS SubmitterOrganizationID " +
                                                                       ", scro.MarssAlternateID AS StateStudentID " +
                                                                       ", s.FirstName AS StudentFirstName" +
                                                                       ", IFNULL(s.MiddleName, '') AS StudentMiddleName " +
                                                                       ", s.LastName AS StudentLastName " +
                                                                       ", s.SuffixName AS StudentNameSuffix " +
                                                                       ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS StudentBirthdate " +
                                                                       ", s.Gender as StudentGender " +
                                                                       ", '" + client_dist_type + client_dist_num + client_building_num + "000' AS StudentEnrollmentSchoolOrganizationID " +
                                                                       ", '' AS StudentEnrollmentGradeLevel " +                                                                                                                                      
                                                                       ", s.Grade AS Student_Grade " +
                                                                       ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                                                       ", '" + SchoolFirstDay + "' AS StudentEnrollmentEntryDate " + 
                                                                       ", '' AS StudentEnrollmentExitDate " +
                                                                       ", c.FamRefNum " +
                                                                       ", c.FirstName AS ParentFirstName" +
                                                                       ", '' AS ParentMiddleName " +
                                                                       ", c.LastName ParentLastName " +
                                                                       ", p.Number AS ParentPhoneNumber " +
                                                                       ", c.Email AS ParentEmail " +
                                                                       ", c.Address AS MailingAddress " +
                                                                       ", c.Address2 AS MailingAddress2 " +
                                                                       ", c.City AS MailingCity " +
                                                                       ", c.State AS MailingState " +
                                                                       ", c.Zip AS MailingZipCode " +
                                                                       ", CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) AS StudentHomePrimaryLanguageCode " +
                                                                       ", 'Parent' AS EBTCardDistributionPreference " +
                                                                       ", '' AS FRPApplicationDate " +
                                                                       ", '' AS StudentElectedDistanceLearnerBeginDate " +
                                                                       ", '' AS StudentElectedDistanceLearnerEndDate " +
                                                                       "From " + student_table_name + " s" +
                                                                       " LEFT JOIN " + marss_other_table_name + " scro" +
                                                                       " ON s.StuRefNum = scro.StuRefNum" +
                                                                       " LEFT JOIN " + marss_table_name + " sl" +
                                                                       " ON sl.StuRefNum = s.StuRefNum" +
                                                                       " LEFT JOIN " + lunch_table_name + " t" +
                                                                       " ON t.StuRefNum = s.StuRefNum" +
                                                                       " JOIN " + stu_contacts_table_name + " scr" +
                                                                       " ON s.StuRefNum = scr.StuRefNum " +
                                                                       " AND scr.RecordType = 7 " +
                                                                       " JOIN " + contacts_table_name + " c" +
                                                                       " ON scr.FamRefNum = c.FamRefNum " +
                                                                       " LEFT JOIN " + contacts_phones_table_name + " p" +
                                                                       " ON p.FamRefNum = c.FamRefNum" +
                                                                       " AND p.`Rank` = 1" +
                                                                       " WHERE s.Grade!=98 " +
                                                                       cb_free_reduced_only +
                                                                       building_num +
                                                                       studentFilters +
                                                                       secondaryFilters +
                                                                       " GROUP BY s.LastName, s.FirstName, p.`Rank` " +

                                                                       " UNION " +

                                                                       "Select s.StuRefNum " +
                                                                       ", " + mn_system_id + " AS SubmitterOrganizationID " +
                                                                       ", scro.MarssAlternateID AS StateStudentID " +
                                                                       ", s.FirstName AS StudentFirstName" +
                                                                       ", IFNULL(s.MiddleName, '') AS StudentMiddleName " +
                                                                       ", s.LastName AS StudentLastName " +
                                                                       ", s.SuffixName AS StudentNameSuffix " +
                                                                       ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS StudentBirthdate " +
                                                                       ", s.Gender as StudentGender " +
                                                                       ", '" + client_dist_type + client_dist_num + client_building_num + "000' AS StudentEnrollmentSchoolOrganizationID " +
                                                                       ", '' AS StudentEnrollmentGradeLevel " +                                                                                                                                      
                                                                       ", s.Grade AS Student_Grade " +
                                                                       ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " + // ADDED FOR GRADE CALCULATIONS
                                                                       ", '" + SchoolFirstDay + "' AS StudentEnrollmentEntryDate " +                             
                                                                       ", '' AS StudentEnrollmentExitDate " +
                                                                       ", c.FamRefNum " +
                                                                       ", c.FirstName AS ParentFirstName" +
                                                                       ", '' AS ParentMiddleName " +
                                                                       ", c.LastName ParentLastName " +
                                                                       ", p.Number AS ParentPhoneNumber " +
                                                                       ", c.Email AS ParentEmail " +
                                                                       ", c.Address AS MailingAddress " +
                                                                       ", c.Address2 AS MailingAddress2 " +
                                                                       ", c.City AS MailingCity " +
                                                                       ", c.State AS MailingState " +
                                                                       ", c.Zip AS MailingZipCode " +
                                                                       ", CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) AS StudentHomePrimaryLanguageCode " +
                                                                       ", 'Parent' AS EBTCardDistributionPreference " +
                                                                       ", '' AS FRPApplicationDate " +
                                                                       ", '' AS StudentElectedDistanceLearnerBeginDate " +
                                                                       ", '' AS StudentElectedDistanceLearnerEndDate " +
                                                                       "From " + student_table_name + " s" +
                                                                       " LEFT JOIN " + marss_other_table_name + " scro" +
                                                                       " ON s.StuRefNum = scro.StuRefNum" +
                                                                       " LEFT JOIN " + marss_table_name + " sl" +
                                                                       " ON sl.StuRefNum = s.StuRefNum" +
                                                                       " LEFT JOIN " + lunch_table_name + " t" +
                                                                       " ON t.StuRefNum = s.StuRefNum" +
                                                                       " JOIN " + stu_contacts_table_name + " scr" +
                                                                       " ON s.StuRefNum = scr.StuRefNum " +
                                                                       " AND scr.RecordType = 1 " +
                                                                       " AND scr.FamilyNumber = (SELECT FamilyNumber FROM " + stu_contacts_table_name + " WHERE sturefnum = s.sturefnum AND RecordType = 1 ORDER BY FamilyNumber LIMIT 1) " +
                                                                       " JOIN " + contacts_table_name + " c" +
                                                                       " ON scr.FamRefNum = c.FamRefNum " +
                                                                       " LEFT JOIN " + contacts_phones_table_name + " p" +
                                                                       " ON p.FamRefNum = c.FamRefNum" +
                                                                       " AND p.`Rank` = 1 " +
                                                                       " WHERE s.Grade!=98" +
                                                                       " AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stu_contacts_table_name + " WHERE RecordType = 7) " +  // remove the 'parent' (record type 7) that we already processed above
                                                                        cb_free_reduced_only +
                                                                        building_num +
                                                                        studentFilters +
                                                                        secondaryFilters +
                                                                        " GROUP BY s.LastName, s.FirstName, p.`Rank` " +
                                                                       "ORDER BY StudentLastName, StudentFirstName ;");

            // Replaces the placeholder grade with the MARSS grade. When GetMARSSGrade returns ""
            // because the student has no Marss lines, the raw grade is used, so Student_Grade 5
            // with no lines exports "5".
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string student_grade = dt.Rows[i]["Student_Grade"].ToString();
                // The SQL CASE makes KindergartenGroup 0 for every non-zero grade. Convert.ToInt32
                // needs a non-null value here.
                int kindergarten_group = Convert.ToInt32(dt.Rows[i]["KindergartenGroup"]);
                string student_refnum = dt.Rows[i]["StuRefNum"].ToString();

                student_grade = GetMARSSGrade(student_refnum, student_grade, kindergarten_group, ref dt_gradeLines);
                student_grade = (student_grade != "") ? student_grade : Convert.ToString(dt.Rows[i]["Student_Grade"]);
                dt.Rows[i]["StudentEnrollmentGradeLevel"] = student_grade;

                string family_refnum = dt.Rows[i]["FamRefNum"].ToString();
                string contact_phone = dt.Rows[i]["ParentPhoneNumber"].ToString();

                // When no rank 1 phone joined, GetContactPhoneNumber falls back to the family's
                // lowest-ranked number of any rank, or "" if the family has none.
                if (contact_phone == "")
                {
                    contact_phone = GetContactPhoneNumber(myConnection, family_refnum, SchoolYearXXYY);
                    dt.Rows[i]["ParentPhoneNumber"] = contact_phone;
                }
            }

            // AcceptChanges only marks the edited rows as unchanged; the table is never written
            // back to the database.
            dt.AcceptChanges();

            // Only district type 31 reports replace the default first-day entry date and blank
            // exit date with dates from the student's Marss lines. A student without lines gets
            // empty strings.
            if (!district_level_report)
            {
                // STU01 - Start Date
                // Pull from the beginning of the marss Status Line
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string student_refnum = dt.Rows[i]["StuRefNum"].ToString();
                    string stu01 = GetEntryDateFromMarssStatusLine(myConnection, student_refnum, SchoolYearXXYY);
                    dt.Rows[i]["StudentEnrollmentEntryDate"] = stu01;

                    // STU02 - End Date
                    // Pull from the end of the marss Status Line
                    string stu02 = GetExitDateFromMarssStatusLine(myConnection, student_refnum, SchoolYearXXYY);
                    dt.Rows[i]["StudentEnrollmentExitDate"] = stu02;
                } // End For
            }

            // remove columns that are not part of final file. 
            dt.Columns.Remove("StuRefNum");
            // The helper columns are dropped only after the loops that read them. The remaining
            // columns keep the SELECT order, which becomes the CSV column order.
            dt.Columns.Remove("Student_Grade");
            dt.Columns.Remove("KindergartenGroup");
            dt.Columns.Remove("FamRefNum");

            if (SchoolYear < 2021)
            {
                dt.Columns.Remove("COVIDImpactBeginDate");
                dt.Columns.Remove("COVIDImpactEndDate");
            }
            else
            {
                // For 2021 and later, the two distance-learner placeholder columns are left out of
                // the file.
                dt.Columns.Remove("StudentElectedDistanceLearnerBeginDate");
                dt.Columns.Remove("StudentElectedDistanceLearnerEndDate");
            }

            dt.AcceptChanges();
            // end. csv export 

            ExportUtilities_thread_safe.SpillDataTableToWriter(dt, sw, ",");
            // Closing the writer flushes its buffer to disk before the file is read back for the
            // response.
            sw.Close();

            // csv file 
            FileInfo toDownload = new FileInfo(tempFileName);
            // Clear discards any page output so the body holds only the CSV. The attachment header
            // makes the browser download it under fileName. The temp file is deleted after Flush,
            // and Response.End stops the page, which ASP.NET does by throwing
            // ThreadAbortException.
            Response.Clear();
            Response.AppendHeader("content-disposition",
                                    "attachment;filename=" + fileName);
            Response.ContentType = "application/octet-stream";
            Response.WriteFile(toDownload.FullName);
            Response.Flush();
            toDownload.Delete();
            Response.End();

        } // End first day of school is defined. 
        else
        {
            // Shown when no first day of school is defined for the year; nothing is downloaded.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.update_panel_main, this.GetType(), "firstDayNotDefined", "<script language='javascript'>alert('You need to define the First Day of School at Attendance > Calendar > Days (district) before exporting this file.'); </script>", false);
        }

    }

    /// <summary>
    /// Returns the Number of the family's lowest-Rank phone row, or "" when there is none.
    /// famRefNum is placed into the SQL without quotes, so it must be numeric text.
    /// </summary>
    protected string GetContactPhoneNumber(MySqlConnection myConnection, string famRefNum, string yearXXYY)
    {
        string phoneNumber = "";

        string contacts_phone_table = "ContactsPhones";

        DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT `Rank` , ID , Number " +
                                                                  " FROM " + contacts_phone_table +
                                                                  " WHERE FamRefNum = " + famRefNum + " ORDER BY `Rank` ASC;");

        if (dt1.Rows.Count > 0)
        {
            phoneNumber = dt1.Rows[0]["Number"].ToString(); ;
        }

        return phoneNumber;
    }

    /// <summary>
    /// Joins the student's Marss lines to DayNames twice to turn status day numbers into mm/dd/yyyy
    /// dates. Rows are sorted by ascending SequenceID, so row 0 is the earliest line. A day number
    /// with no DayNames match gives "", and so does a student with no lines.
    /// </summary>
    protected string GetEntryDateFromMarssStatusLine(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        string entryDate = "";

        string marss_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string daynames_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
       
        DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum " +
                                                                    ", DbBuildingNumber " +
                                                                    ", SequenceID " +
                                                                    ", StatusStartDate " +
                                                                    ", StatusEndDate " +
                                                                    ", DATE_FORMAT(d1.DayDate, '%m/%d/%Y') AS StartDayDate " +
                                                                    ", DATE_FORMAT(d2.DayDate, '%m/%d/%Y') AS EndDayDate " +
                                                                    ", Grade " +
                                                                    " FROM " + marss_table + " m" +
                                                                    " LEFT JOIN " + daynames_table + " d1" +
                                                                    " ON m.StatusStartDate = d1.DayNumber" +
                                                                    " LEFT JOIN " + daynames_table + " d2" +
                                                                    " ON m.StatusEndDate = d2.DayNumber" +
                                                                    " WHERE StuRefNum = " + stuRefNum + " ORDER BY SequenceID ASC;");

        if (dt1.Rows.Count > 0)
        {
            entryDate = dt1.Rows[0]["StartDayDate"].ToString();
        }

        return entryDate;
    }

    /// <summary>
    /// Runs the same query as GetEntryDateFromMarssStatusLine and returns EndDayDate from the row
    /// with the lowest SequenceID, or "" when the student has no lines or the day has no DayNames
    /// match.
    /// </summary>
    protected string GetExitDateFromMarssStatusLine(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        string exitDate = "";

        string marss_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string daynames_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum " +
                                                                    ", DbBuildingNumber " +
                                                                    ", SequenceID " +
                                                                    ", StatusStartDate " +
                                                                    ", StatusEndDate " +
                                                                    ", DATE_FORMAT(d1.DayDate, '%m/%d/%Y') AS StartDayDate " +
                                                                    ", DATE_FORMAT(d2.DayDate, '%m/%d/%Y') AS EndDayDate " +
                                                                    ", Grade " +
                                                                    " FROM " + marss_table + " m" +
                                                                    " LEFT JOIN " + daynames_table + " d1" +
                                                                    " ON m.StatusStartDate = d1.DayNumber" +
                                                                    " LEFT JOIN " + daynames_table + " d2" +
                                                                    " ON m.StatusEndDate = d2.DayNumber" +
                                                                    " WHERE StuRefNum = " + stuRefNum + " ORDER BY SequenceID ASC;");

        if (dt1.Rows.Count > 0)
        {
            exitDate = dt1.Rows[0]["EndDayDate"].ToString();
        }

        return exitDate;
    }

    /// <summary>
    /// Returns true for "1" through "12", "HK", "KK", "KA" to "KG", "KI" and "KJ"; every other
    /// string, including "KH", "PK" and "", returns false.
    /// </summary>
    protected bool GradeLevelIsAppropriate(string the_grade_level)
    {
        bool return_value = false;

        switch (the_grade_level)
        {
            case "10":
                return_value = true;
                break;

            case "11":
                return_value = true;
                break;

            case "12":
                return_value = true;
                break;

            case "HK":
                return_value = true;
                break;

            case "KK":
                return_value = true;
                break;

            case "KA":
                return_value = true;
                break;

            case "KB":
                return_value = true;
                break;

            case "KC":
                return_value = true;
                break;

            case "KD":
                return_value = true;
                break;

            case "KE":
                return_value = true;
                break;

            case "KF":
                return_value = true;
                break;

            case "KG":
                return_value = true;
                break;

            case "KI":
                return_value = true;
                break;

            case "KJ":
                return_value = true;
                break;

            case "1":
                return_value = true;
                break;

            case "2":
                return_value = true;
                break;

            case "3":
                return_value = true;
                break;

            case "4":
                return_value = true;
                break;

            case "5":
                return_value = true;
                break;

            case "6":
                return_value = true;
                break;

            case "7":
                return_value = true;
                break;

            case "8":
                return_value = true;
                break;

            case "9":
                return_value = true;
                break;

            default:

                return_value = false;
                break;
        }

        return return_value;
    }

    /// <summary>
    /// Looks up the student's newest Marss line and maps its numeric MARSS grade to a label through
    /// varGradeLevel. Labels in the first seven positions then become "PS" for state aid categories
    /// 42 to 45, or a PK group from the school data. It returns "" when the student has no Marss
    /// lines, and the caller falls back to the raw grade.
    /// </summary>
    protected string GetMARSSGrade(string stuRefNum, string student_grade, int kindergarten_group, ref DataTable dt_marss_grade_levels)
    {
        int client_number = Lic_Specs.GetClientNumAsLong();

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Same year code as in btn_export_Click: 2020 gives "2021".
        string SchoolYearXXYY = string.Format("{0:00}{1:00}", SchoolYear % 100, (SchoolYear + 1) % 100);
       
        //  Set up array to hold grades 
        string[] varGradeLevel = {"KG","KA","KB","KC","KD","EC","HK","1","2","3","4","5","6","7","8","9","10","11","12","21"};

        string marss_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", SchoolYearXXYY);

        // Sorting by descending SequenceID puts the newest status line in row 0, and only that row
        // is used below.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT m.DbBuildingNumber , m.SequenceID , m.Grade AS MARSS_Grade , m.StatusStartDate AS EntryDate , m.StatusEndDate AS ExitDate , m.StatusEndCode AS ExitWithdrawType , m.PercentEnrolled , m.StateAidCategory" +
                                                                        " FROM " + marss_table + " m " +
                                                                        " WHERE m.StuRefNum = " + stuRefNum + " ORDER BY m.SequenceID DESC;",
                                                                        myConnection);

        string the_grade1 = "";

        if (dt.Rows.Count > 0)
        {
            // school number to get the right school data
            string db_building_num = dt.Rows[0]["DbBuildingNumber"].ToString();
            // School data is loaded for the building on the newest line, not the logged-in
            // building.
            DataTable dt_sch_nums = LoadSchoolData(myConnection, db_building_num, SchoolYearXXYY);

            // grade level to convert to MARSS
            string the_marss_grade = dt.Rows[0]["MARSS_Grade"].ToString();
            // These conversions need non-null numeric values in the Marss row and student_grade.
            short marss_grade_int = Convert.ToInt16(dt.Rows[0]["MARSS_Grade"]);
            short grade_int = Convert.ToInt16(student_grade);
            int state_aid_category_code = Convert.ToInt32(dt.Rows[0]["StateAidCategory"]);
            short percentEnrolled = Convert.ToInt16(dt.Rows[0]["PercentEnrolled"]);

            if (NorleTro.Student.StateAidCategoryIntercept(state_aid_category_code))
            {
                GetSchoolNumForPS(dt_sch_nums, client_number);
            }
            else
            {
                GetSchoolNum(dt_sch_nums, marss_grade_int);
            }

            // MARSS grade 9 indexes varGradeLevel[9] and gives "3", while grade 2 gives "KB".
            marss_grade_int = Convert.ToInt16(the_marss_grade);

            the_grade1 = varGradeLevel[marss_grade_int].ToString();

            // enrolled full time at PS
            if (the_grade1 != "" && (marss_grade_int < 7) && (state_aid_category_code > 40 && state_aid_category_code < 46))
            {
                the_grade1 = "PS";
            }

            // Early-grade labels that did not become "PS" may be replaced by the building's PK
            // group for that line.
            if (marss_grade_int < 7 && the_grade1 != "PS")
            {
                the_grade1 = GetGradeZeroLevelIfAppropriate(myConnection, SchoolYearXXYY, db_building_num, marss_grade_int, the_grade1);
            }

        } // End dt rows > 0
        

        return the_grade1;
    }

    /// <summary>
    /// Finds the building's school data line whose LineNumber equals grade_int through the static
    /// table's MarssGradeType. The WHERE on m makes the LEFT JOIN behave like an inner join. If
    /// that line's GradeZeroLevel is "PK" and PkGroup is not empty, PkGroup replaces grade; in
    /// every other case, including no matching line, grade is returned unchanged.
    /// </summary>
    public static string GetGradeZeroLevelIfAppropriate(MySqlConnection myConnection, string yearXXYY, string dbBuildingNum, int grade_int, string grade)
    {
        string schoolgradelevel_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt32(dbBuildingNum)); // Return the proper sysinfo.schools file. 
        string schoolgradelevels_table = "static_marssgradelevels";

        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, " +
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
                                                                                " s.YearCapture" +
                                                                                " FROM " + schoolgradelevel_table + " s " +
                                                                                " LEFT JOIN " + schoolgradelevels_table + " m" +
                                                                                " ON m.MarssGradeType = s.LineNumber" +
                                                                                " WHERE m.MarssGradeType = " + grade_int.ToString() + ";",
                                                                                myConnection);


        if (dt.Rows.Count > 0)
        {
            if (dt.Rows[0]["GradeZeroLevel"].ToString() == "PK")
            {
                string pkGroup = dt.Rows[0]["PkGroup"].ToString();

                if (pkGroup != "")
                {
                    grade = pkGroup;
                }
            }
        }

        return grade;
    }

    /// <summary>
    /// Client number 1490 reads SCH_NUM from the sixth row (index 5), and every other client reads
    /// the first row. The table must have enough rows, or the indexer throws.
    /// </summary>
    public static string GetSchoolNumForPS(DataTable dt_sch_nums, int client_number)
    {
        if (client_number == 1490)
        {
            return Convert.ToString(dt_sch_nums.Rows[5]["SCH_NUM"]);
        }
        else
        {
            return Convert.ToString(dt_sch_nums.Rows[0]["SCH_NUM"]);
        }
    }

    /// <summary>
    /// Reads SCH_NUM from the row at index gradeGroup, so the value must lie within 0 and the row
    /// count minus one.
    /// </summary>
    public static string GetSchoolNum(DataTable dt_sch_nums, int gradeGroup)
    {        
        return Convert.ToString(dt_sch_nums.Rows[gradeGroup]["SCH_NUM"]);        
    }

}
