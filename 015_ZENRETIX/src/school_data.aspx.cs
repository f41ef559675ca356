/*
 * Shows and edits per-grade school settings and a school-wide grade scale for the current building
 * and school year. Editing is only offered when the session is not logged into the district.
 * Page_Load checks the user's edit privilege and keeps it in ViewState for later postbacks.
 * LoadGradeScale and LoadSchoolData fill the dropdown and grid, and every save, edit or cancel
 * ends by calling LoadSchoolData again. The row editing handler fills the edit row's dropdowns and
 * client-side checks, and the row updating handler writes one grade line back and logs what
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Data.SqlClient;
using Telerik.Web.UI;
using TelmeLio;
using PrireTia;
using MySql.Data.MySqlClient;

public partial class marss_edit_school_data : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the privilege read on the first load still applies on postbacks; it
    /// reads false until it is set.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
       
        // Convert.ToInt16 reads the session year; for example, 2023 shows the grade-scale section,
        // and only 2015 shows the 2015 note.
        int schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                //We're logged into the school, Not the district
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                //We're logged into the school's district
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // When logged into the district, the page returns here, so no privilege, grade
                // scale or grid data is loaded.
                return;
            }
            // Privilege 7 decides whether the grid's first column is shown (LoadSchoolData) and
            // whether the read-only label appears.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            LoadGradeScale();
            LoadSchoolData();

            string school_name = (Lic_Specs.CurrentBuildingSpecs().lic_Name);
            lbl_school_name.Text = school_name;

            lbl_dist_info.Text = Lic_Specs.CurrentBuildingSpecs().lic_DistNum + "/" + Lic_Specs.CurrentBuildingSpecs().lic_DistType;

            int year = Convert.ToInt32(Session["schoolSpecsYear"]);
            // Shows the year as a span, for example 2023 becomes "2023-2024".
            lbl_school_year.Text = year.ToString() + "-" + (year + 1).ToString();

            update_panel_top.Update();
            ph_note_2015.Visible = schoolYear == 2015;
            ph_dam_grade_scale.Visible = schoolYear >= 2023;

        }

    }

    /// <summary>
    /// Saves the dropdown's selected index, not its value, so the stored number depends on item
    /// order. The UPDATE has no WHERE clause, so it sets GradeScale on every row of the table.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        string gradeScaleIndex = ddl_grade_scale.SelectedIndex.ToString();

        // The index comes from the dropdown itself, so it is always an integer string.
        string update_str = "UPDATE " + tablename + " SET GradeScale = " + gradeScaleIndex + ";";
        if (update_str != "")
        {
            DataAccess.RunNonQueryTransaction(update_str);
        }

        // Reloading reads the saved index back, so the page shows what was stored.
        LoadGradeScale();
        LoadSchoolData();
    }

    /// <summary>
    /// Reads GradeScale from the first row returned, or 0 when the table is empty, and uses it as
    /// the dropdown's SelectedIndex. The stored value must fall within the dropdown's item range.
    /// </summary>
    protected void LoadGradeScale()
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string sql_statement = "SELECT GradeScale FROM " + tablename + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql_statement);
        int gradeScaleIndex = 0; 
        if(dt.Rows.Count > 0)
        {
            gradeScaleIndex = Convert.ToInt32(dt.Rows[0]["GradeScale"]);
        }
        ddl_grade_scale.SelectedIndex = gradeScaleIndex;
    }

    /// <summary>
    /// Loads grade lines below 19 with their grade descriptions and binds them to the grid. It then
    /// shows the end-of-year day. SPACE(2) only creates a Grade column that the loop fills in.
    /// </summary>
    protected void LoadSchoolData()
    {
        string schoolDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string marssGradeTableName = "static_marssgradelevels";
        string selectString = "SELECT "
        + "LineNumber "
        + ", SPACE(2) AS Grade "
        + ", GradeLevel "
        + ", GradeZeroLevel "
        + ", PkGroup "
        + ", SchoolGradeData01 "
        + ", SchoolGradeData02 "
        + ", SchoolGradeData03 AS DaysInSession "
        + ", SchoolGradeData04 AS NonInstructionalDays "
        + ", SchoolGradeData05 AS DayLengthInMinutes "
        + ", BuildingNumber AS SchoolNumber "
        + ", KindergartenIndicator "
        + ", TitleOne "
        + ", YearCapture "
        + ", m.MarssGradeDescription "
        + " FROM " + schoolDataTableName + " s "
        + " JOIN " + marssGradeTableName + " m "
        + " ON s.LineNumber = m.MarssGradeType "
        + " WHERE LineNumber < 19;";

        DataTable marssGradeTypeTable = DataAccess.RunSqlQuerywithDataTable(selectString);

        for (int i = 0; i < marssGradeTypeTable.Rows.Count; i++)
        {
            int gradeLevel = Convert.ToInt32(marssGradeTypeTable.Rows[i]["GradeLevel"]);
            // Grade level 0 shows the description from the grade table; any other level shows its
            // number, for example 7 becomes "7".
            if (gradeLevel == 0)
            {
                marssGradeTypeTable.Rows[i]["Grade"] = marssGradeTypeTable.Rows[i]["MarssGradeDescription"];
            }
            else
            {
                marssGradeTypeTable.Rows[i]["Grade"] = gradeLevel.ToString();
            }
        }
        gv_school.Columns[0].Visible = edit_allowed;
        gv_school.DataSource = marssGradeTypeTable;
        gv_school.DataBind();

        // YearCapture is read from the first row only, so the query must return at least one row.
        // A value above 0 is treated as a day number.
        int yearCapture = Convert.ToInt32(marssGradeTypeTable.Rows[0]["YearCapture"]);
        if(yearCapture > 0)
        {
            // DataTable.Select finds the day with that number; indexing [0] requires such a day to
            // exist.
            string dayDate = Common.LoadDaysAll().Select("DayNumber = " + yearCapture.ToString())[0]["DayDate"].ToString();
            lbl_end_of_year_day.Text = "End of Year Day: " + dayDate;
        }
        else
        {
            lbl_end_of_year_day.Text = "End of Year Day is not specified.";
        }

        update_panel_top.Update();
        update_panel_school.Update();

    }
    /// <summary>
    /// Sets the edit index and rebinds first, so the row at EditIndex holds its edit-template
    /// controls. The hidden text boxes keep each row's stored values. They set the dropdown
    /// selections, which must match an item in the loaded lists.
    /// </summary>
    protected void gv_school_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_school.EditIndex = e.NewEditIndex;

        LoadSchoolData();

        GridViewRow row = gv_school.Rows[gv_school.EditIndex];
        Label lbl_grade_level = (Label)row.FindControl("lbl_grade_level");
        DropDownList ddl_grade_zero_level = (DropDownList)row.FindControl("ddl_grade_zero_level");
        TextBox txt_grade_zero_level = (TextBox)row.FindControl("txt_grade_zero_level");
        string grade_zero_level = txt_grade_zero_level.Text;
        DataTable gradeZeroLevelGroups = NorleTro.Student.LoadGradeZeroGroups();
        ddl_grade_zero_level.DataTextField = "text";
        ddl_grade_zero_level.DataValueField = "value";
        ddl_grade_zero_level.DataSource = gradeZeroLevelGroups;
        ddl_grade_zero_level.DataBind();
        ddl_grade_zero_level.SelectedValue = grade_zero_level;

        DropDownList ddl_preschool_group = (DropDownList)row.FindControl("ddl_preschool_group");
        TextBox txt_preschool_group = (TextBox)row.FindControl("txt_preschool_group");
        string preschool_group = txt_preschool_group.Text;
        short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        DataTable preschoolGroups = NorleTro.Student.LoadPreschoolGroups(schoolYear);
        ddl_preschool_group.DataTextField = "text";
        ddl_preschool_group.DataValueField = "value";
        ddl_preschool_group.DataSource = preschoolGroups;
        ddl_preschool_group.DataBind();
        ddl_preschool_group.SelectedValue = preschool_group;

        // Each editable box gets a client-side onblur check tied to its rendered ClientID. This is
        // the only check on the text before the update handler converts it with Convert.ToInt32.
        TextBox txt_non_inst = (TextBox)row.FindControl("txt_non_inst");
        string txt_non_inst_id = txt_non_inst.ClientID.ToString();
        txt_non_inst.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_non_inst_id + "');");

        TextBox txt_day_len = (TextBox)row.FindControl("txt_day_len");
        string txt_day_len_id = txt_day_len.ClientID.ToString();
        txt_day_len.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_day_len_id + "');");

        TextBox txt_sch_num = (TextBox)row.FindControl("txt_sch_num");
        string txt_sch_num_id = txt_sch_num.ClientID.ToString();
        txt_sch_num.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_sch_num_id + "');");

        TextBox txt_title_one = (TextBox)row.FindControl("txt_title_one");
        string txt_title_one_id = txt_title_one.ClientID.ToString();
        txt_title_one.Attributes.Add("onblur", "return ValidateTitleOne('" + txt_title_one_id + "');");


        TextBox txt_kg_ind = (TextBox)row.FindControl("txt_kg_ind");
        string kg_ind_id = txt_kg_ind.ClientID.ToString();
        // Only grade level 0 gets the kindergarten-indicator check. For other grades, the box is
        // made editable and its border is removed.
        if (Convert.ToInt32(lbl_grade_level.Text) == 0) //Kindergarten
        {
            txt_kg_ind.Attributes.Add("onblur", "return ValidateKindergartenIndicator('" + kg_ind_id + "');");
        }
        else
        {
            txt_kg_ind.ReadOnly = false;
            txt_kg_ind.BorderStyle = BorderStyle.None;
        }


    }
    /// <summary>
    /// Runs for every bound row, so the column visibility is set again each time: column 4 shows
    /// only for years before 2015.
    /// </summary>
    protected void gv_school_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        int schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        gv_school.Columns[4].Visible = schoolYear < 2015;

    }

    /// <summary>
    /// An EditIndex of -1 leaves edit mode; the reload rebinds the grid in read-only form.
    /// </summary>
    protected void gv_school_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_school.EditIndex = -1;
        LoadSchoolData();
    }

    /// <summary>
    /// Compares each edited value with its hidden original to build a change log, then updates the
    /// grade line matching the row's LineNumber. Text values are escaped with
    /// MySqlHelper.EscapeString and quoted, and an empty value is stored as NULL. Numeric boxes go
    /// through Convert.ToInt32, which throws on text that is not a whole number.
    /// </summary>
    protected void gv_school_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        GridViewRow row = gv_school.Rows[e.RowIndex];
        gv_school.EditIndex = e.RowIndex;
        string change_log = "";

        int grade_line_number = System.Convert.ToInt32(((Label)row.FindControl("lbl_line_number")).Text);

        DropDownList ddl_grade_zero = (DropDownList)row.FindControl("ddl_grade_zero_level");
        TextBox txt_grade_zero = (TextBox)row.FindControl("txt_grade_zero_level");
        if (ddl_grade_zero.SelectedValue != txt_grade_zero.Text)
        {
            change_log = change_log + "PK/KG changed from: '" + txt_grade_zero.Text + "' to: '" + ddl_grade_zero.SelectedValue + "', ";
        }
        string group_value = ddl_grade_zero.SelectedValue;
        if (group_value != "")
        {
            group_value = "'" + MySqlHelper.EscapeString(group_value) + "'";
        }
        else
        {
            group_value = "NULL";
        }

        TextBox txt = (TextBox)row.FindControl("txt_non_inst");
        TextBox txt_non_inst_std = (TextBox)row.FindControl("txt_non_inst_original");
        int non_instructional_days = 0;
        // Non-instructional days are read only for years before 2015. From 2015 on, the value
        // stays 0 and is written to SchoolGradeData04 on every update.
        if (schoolYear < 2015)
        {
            non_instructional_days = System.Convert.ToInt32(txt.Text);
            if (txt.Text != txt_non_inst_std.Text)
            {
                change_log = change_log + "Non Instructional changed from: '" + txt_non_inst_std.Text + "' to: '" + txt.Text + "', ";
            }
        }
        
        TextBox txt_day = (TextBox)row.FindControl("txt_day_len");
        TextBox txt_day_std = (TextBox)row.FindControl("txt_day_len_original");
        int day_len_minutes = System.Convert.ToInt32(txt_day.Text);
        if (txt_day.Text != txt_day_std.Text)
        {
            change_log = change_log + "Day Length (Minutes) changed from: '" + txt_day_std.Text + "' to: '" + txt_day.Text + "', ";
        }

        TextBox txt_sc = (TextBox)row.FindControl("txt_sch_num");
        TextBox txt_sc_std = (TextBox)row.FindControl("txt_sch_num_original");
        int sc_num = System.Convert.ToInt32(txt_sc.Text);
        if (txt_sc.Text != txt_sc_std.Text)
        {
            change_log = change_log + "School Number changed from: '" + txt_sc_std.Text + "' to: '" + txt_sc.Text + "', ";
        }

        TextBox txt_title_one = (TextBox)row.FindControl("txt_title_one");
        TextBox txt_title_one_original = (TextBox)row.FindControl("txt_title_one_original");
        if (txt_title_one.Text != txt_title_one_original.Text)
        {
            change_log = change_log + "Title 1 changed from: '" + txt_title_one_original.Text + "' to: '" + txt_title_one.Text + "', ";
        }
        string title_one_str = System.Convert.ToString(txt_title_one.Text);
        if (title_one_str != "")
        {
            title_one_str = "'" + MySqlHelper.EscapeString(title_one_str) + "'";
        }
        else
        {
            title_one_str = "NULL";
        }

        TextBox txt_kg_ind = (TextBox)row.FindControl("txt_kg_ind");
        TextBox txt_kg_ind_original = (TextBox)row.FindControl("txt_kg_ind_original");
        if (txt_kg_ind.Text != txt_kg_ind_original.Text)
        {
            change_log = change_log + "Kindergarten Indicator changed from: '" + txt_kg_ind_original.Text + "' to: '" + txt_kg_ind.Text + "', ";
        }
        string kg_str = System.Convert.ToString(txt_kg_ind.Text);
        if (kg_str != "")
        {
            kg_str = "'" + MySqlHelper.EscapeString(kg_str) + "'";
        }
        else
        {
            kg_str = "NULL";
        }


        DropDownList ddl_pk_group = (DropDownList)row.FindControl("ddl_preschool_group");
        TextBox txt_pk_group = (TextBox)row.FindControl("txt_preschool_group");
        if (ddl_pk_group.SelectedValue != txt_pk_group.Text)
        {
            change_log = change_log + "Preschool Groups changed from: '" + txt_pk_group.Text + "' to: '" + ddl_pk_group.SelectedValue + "', ";
        }
        string pk_group_value = ddl_pk_group.SelectedValue;
        if (pk_group_value != "")
        {
            pk_group_value = "'" + MySqlHelper.EscapeString(pk_group_value) + "'";
        }
        else
        {
            pk_group_value = "NULL";
        }

        // ToUpper runs after quoting, so "'y'" is stored as "Y" and NULL stays NULL.
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET "
              + "SchoolGradeData04 = " + non_instructional_days.ToString() + " , "
              + "SchoolGradeData05 = " + day_len_minutes.ToString() + " , "
              + "BuildingNumber = " + sc_num.ToString() + " , "

              + "GradeZeroLevel = " + group_value + " , "
              + "PkGroup = " + pk_group_value + " , "

              + "TitleOne = " + title_one_str.ToUpper() + " , "
              + "KindergartenIndicator = " + kg_str.ToUpper() + " "
              + "WHERE LineNumber = " + grade_line_number.ToString() + ";");



        // The log is written only when at least one field changed; every entry ends with ", ", so
        // the last two characters are removed.
        if (change_log != "")
        {
            // Remove the last comma and blank space inserted, as this will be the last of the change log
            change_log = change_log.Remove(change_log.Length - 2, 2);
            string user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            string school_name = (Lic_Specs.CurrentBuildingSpecs().lic_Name);
            string school_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            int school_year1 = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            int school_year2 = school_year1 + 1;


            // Two-digit year span, for example 2023 gives "23-24".
            string school_years = string.Format(("{0:00}-{1:00}"), school_year1 % 100, school_year2 % 100);
            // now log to website error log..
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
              school_years + " " + school_name + "(" + school_num + ") " + "MARSS Edit School Data: " + change_log + " by user: " + user_name + ".");

        }
        // Edit mode is left only after a successful save; an exception above leaves the row in
        // edit mode.
        gv_school.EditIndex = -1;
        LoadSchoolData();
    }
}
