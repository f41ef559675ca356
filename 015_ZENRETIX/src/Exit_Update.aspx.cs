/*
 * Lets a user choose students by ID range, a hand-picked list, a grade range or a homeroom range,
 * then sends them back as a quoted comma-separated download. The mode in rbl_select decides which
 * input group LoadSelect shows. It also decides the SQL filter that buildQuery splices into the
 * queries of createStuTable and CheckErrors. On first load the page fills its lists and runs
 * CheckErrors, which reports students failing two ethnicity checks. bnt_create has createStuTable
 * build "01" header, "02" building, "03" student and "04" trailer rows, and run_print streams them
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using System.IO;
using GalmeNia;
using TelmeLio;

/// <summary>
/// ASP.NET assigns each protected control field below the page control with the same ID, so
/// renaming a field without its control leaves it null. Apart from these control references the
/// class holds no fields, so state between requests lives in the controls, the database and the
/// sequence table.
/// </summary>
public class WI_WSLS_EUT_exit_update : System.Web.UI.Page
{
    /// <summary>
    /// Re-rendered by LoadSelect after it switches which input group is visible, so the change
    /// shows after a partial postback.
    /// </summary>
    protected UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.Label lbl_select;
    /// <summary>
    /// Its SelectedValue picks the selection mode: "S" student ID range, "R" hand-picked students,
    /// "G" grade range, "A" homeroom range. LoadSelect and buildQuery switch on the same four
    /// strings; any other value changes no visibility and adds no filter.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    /// <summary>
    /// Visible only in mode "S"; txt_student_from and txt_student_to give inclusive StudentID
    /// bounds for SQL BETWEEN.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected System.Web.UI.WebControls.Label lbl_student;
    protected System.Web.UI.WebControls.Label lbl_student_from;
    protected System.Web.UI.WebControls.TextBox txt_student_from;
    protected System.Web.UI.WebControls.Label lbl_student_to;
    protected System.Web.UI.WebControls.TextBox txt_student_to;
    /// <summary>
    /// Visible only in mode "G"; the two drop-downs give inclusive Grade bounds.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    /// <summary>
    /// Visible only in mode "A"; the advisor text boxes are compared against s.Homeroom.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor_from;
    protected System.Web.UI.WebControls.TextBox txt_advisor_from;
    protected System.Web.UI.WebControls.Label lbl_advisor_to;
    protected System.Web.UI.WebControls.TextBox txt_advisor_to;
    /// <summary>
    /// Visible only in mode "R"; holds the search box and the two student list boxes.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    /// <summary>
    /// Page_Load attaches a keyup handler that calls the client script ListBoxFind with this box's
    /// rendered ID and that of lbox_student_names.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected UpdatePanel update_panel_students;
    /// <summary>
    /// Every student returned by LoadStudents, with FullName as text and StudentID as value;
    /// picking one appends a copy to lbox_student_sub.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    /// <summary>
    /// Hand-picked students for mode "R"; each item's value goes through SqlNumber into
    /// buildQuery's IN list, so a non-numeric value becomes NULL there.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    /// <summary>
    /// When unchecked, LoadActiveStudents blanks the stateID field of every student record.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_include_stu_id;
    /// <summary>
    /// Registered in Page_Load as a full-postback control.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_search;
    /// <summary>
    /// CheckEthnicity sets Enabled to true when it finds errors and never sets it to false.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_print;
    /// <summary>
    /// Day lookup table: each item's value is a DayNumber and its text that day's date; getDayName
    /// searches it to turn an attendance day number into a date.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_days;
    /// <summary>
    /// Shown only when CheckEthnicity finds errors, hidden otherwise.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_errors;

    protected UpdatePanel update_panel_errors;
    protected System.Web.UI.WebControls.PlaceHolder ph_gv_stu_errors;
    protected System.Web.UI.WebControls.Label lbl_val_check;
    /// <summary>
    /// Bound by CheckEthnicity to a table with the single column ERROR, one row per problem found.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_stu_errors;
    
    protected progress ucProgress;
    
    /// <summary>
    /// Runs on every request; only the postback registration repeats, the rest happens once, on the
    /// initial non-postback request.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Registered on every request so that a click on btn_search posts the whole page instead
        // of sending an UpdatePanel partial request. A response carrying a file download, as
        // run_print writes, only reaches the browser from a full postback.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_search);

        // Setup runs only on the initial request; re-running LoadSelect on postbacks would clear
        // the range text boxes and the hand-picked list each time.
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(7);
            // ClientID is the rendered element ID, which can differ from the server ID inside
            // naming containers, so the script gets IDs it can find in the rendered page.
            string ddl_f_id = (txt_find.ClientID).ToString();
            string lbox_names_id = (lbox_student_names.ClientID).ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + ddl_f_id + "' , '" + lbox_names_id + "');");
            
            // LoadSelect runs before CheckErrors because buildQuery, inside CheckErrors, reads
            // rbl_select and the controls LoadSelect resets. In mode "G", for example, these are
            // the grade drop-downs set to their first and last items.
            LoadSelect();
            // lbox_days is filled only here; getExitDate, called on later postbacks, relies on
            // these items still being present.
            LoadDays();

            //Check for issues
            CheckErrors();
        }
    }

    /// <summary>
    /// Fills the full student picker from NorleTro.Student.LoadStudentNamesBuilding; the returned
    /// table must have FullName and StudentID columns, since those names are bound as text and
    /// value.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        DataTable dt_temp = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt_temp;
        lbox_student_names.DataBind();
        // Forces the students panel to re-render so the new list reaches the browser during a
        // partial postback.
        update_panel_students.Update();
    }

    /// <summary>
    /// Binds one grade table to both range drop-downs, then selects the first item as the lower
    /// bound and the last item as the upper bound, so the initial range spans every grade returned.
    /// If the table lists 0 through 12 in that order, buildQuery then filters Grade BETWEEN 0 AND
    /// 12.
    /// </summary>
    protected void LoadGradesSelect()
    {
        DataTable dt_temp = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_temp;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;
        
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_temp;
        ddl_grade_to.DataBind();
        // Count - 1 is the index of the last item; the table's row order, not numeric order,
        // decides which grade that is.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }

    /// <summary>
    /// Returns the same grade table as LoadGradesSelect without binding it to any control.
    /// </summary>
    protected DataTable LoadGrades()
    {   
        return NorleTro.Student.LoadGradesBuilding();
    }

    /// <summary>
    /// Re-runs LoadSelect on each mode change so the matching input group becomes visible and its
    /// inputs start empty or freshly loaded.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Adds a new ListItem with the picked value and text instead of moving the item, so the full
    /// list stays intact. Picking the same student twice adds two entries; buildQuery then lists
    /// that ID twice inside IN, which matches the same rows as listing it once.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ListItem item_selected = new ListItem();
        item_selected.Value = lbox_student_names.SelectedItem.Value;
        item_selected.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(item_selected);
        lbox_student_sub.DataBind();
        // Re-renders the students panel so the added entry shows after the partial postback.
        update_panel_students.Update();
    }
    
    /// <summary>
    /// Builds the export table for the current selection and hands it to run_print, which replaces
    /// the page response with the file and ends the request.
    /// </summary>
    protected void bnt_create(object sender, System.EventArgs e)
    {

        DataTable dt_students_found = this.createStuTable();
        
        this.run_print(dt_students_found);

        
    }

    /// <summary>
    /// Removes the picked entry from the hand-picked list. ListItemCollection.Remove matches by
    /// Equals, which for ListItem compares Value and Text, so the fresh ListItem built here finds
    /// the entry; when a student was added twice, only the first copy is removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ListItem item_selected = new ListItem();
        item_selected.Value = lbox_student_sub.SelectedItem.Value;
        item_selected.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item_selected);
        update_panel_students.Update();
    }

    /// <summary>
    /// Shows exactly one of the four input groups for the current mode and resets that group's
    /// inputs. "S" and "A" clear their bound text boxes, "R" empties the hand-picked list and
    /// reloads every student, and "G" rebinds both grade drop-downs to the full range.
    /// </summary>
    protected void LoadSelect()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "S":
                ph_sequential.Visible = true;
                // With both bounds cleared, buildQuery turns them into NULL until the user types
                // numbers.
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Clearing before LoadStudents means that switching to "R" starts with no
                // hand-picked students.
                lbox_student_sub.Items.Clear();
                this.LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                this.LoadGradesSelect();
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                // Same as mode "S": empty bounds become NULL in buildQuery.
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;
        }
        // Runs for every mode, including an unmatched value, so the search panel re-renders after
        // each call.
        update_panel_search.Update();
    }



    /// <summary>
    /// Loads every day from the year table named by GetAYearTablename("DayNames") into lbox_days.
    /// Date_Format with '%m/%d/%Y' gives a two-digit month, a two-digit day and a four-digit year
    /// joined by slashes, and getDayName returns that text as an exit date. It returns false in
    /// every case.
    /// </summary>
    protected bool LoadDays()
    {
        string tempTable1 = SqlTableDefinitions.GetAYearTablename("DayNames");

        DataTable dt_days = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, Date_Format(DayDate, '%m/%d/%Y') AS DayDate FROM "+ tempTable1);
        
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataTextField = "DayDate";
        lbox_days.DataSource = dt_days;
        lbox_days.DataBind();

        return false;
    }

    /// <summary>
    /// Reads the counter in column ISES_EUT from the first row of SequenceNumbers. With
    /// increment_num true, it writes that value plus one back and returns the new value. With 41
    /// stored, false returns 41 and leaves 41, while true stores 42 and returns 42. The table must
    /// hold at least one row, since Rows[0] is read directly.
    /// </summary>
    protected int LoadSaveSequence(Boolean increment_num)
    {
        int current_id = 0;

        string tempTablename = "SequenceNumbers";

        
        current_id = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM "+ tempTablename + ";").Rows[0]["ISES_EUT"]);

        //save current sequence
        if (increment_num == true)
        {
            // The new value is computed in C# from the value read above and written as a literal
            // in the UPDATE.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tempTablename + " SET ISES_EUT = " + (current_id + 1).ToString() + ";");
            current_id = current_id + 1;
        }

        return current_id;
    }

    /// <summary>
    /// Turns user text into something that can be placed in SQL as a number: the input is trimmed
    /// and parsed as a 64-bit integer, and the parsed value is written back out. Otherwise the
    /// literal NULL is returned. " 0042 " gives "42" and "-7" gives "-7", while "12a", an empty
    /// string, null or a number beyond the long range give "NULL".
    /// </summary>
    protected string SqlNumber(string str_value)
    {
        long num_value;
        if (str_value != null && long.TryParse(str_value.Trim(), out num_value))
        {
            return num_value.ToString();
        }
        return "NULL";
    }

    /// <summary>
    /// Returns the selection filter as a SQL fragment that begins with "AND " and ends with a
    /// space, so it fits straight after the fixed WHERE conditions in createStuTable and
    /// CheckErrors. Every bound and ID passes through SqlNumber first. An unmatched mode returns an
    /// empty string, leaving only the fixed conditions.
    /// </summary>
    protected string buildQuery()
    {
        System.Web.UI.WebControls.TextBox txt_stu_from = this.txt_student_from;
        System.Web.UI.WebControls.TextBox txt_stu_to = this.txt_student_to;

        System.Web.UI.WebControls.TextBox txt_adv_from = this.txt_advisor_from;
        System.Web.UI.WebControls.TextBox txt_adv_to = this.txt_advisor_to;

        bool bln_incl_stu_id = this.cb_include_stu_id.Checked;

        String str_stu_from = txt_stu_from.Text;
        String str_stu_to = txt_stu_to.Text;
        

        String type_of_select = rbl_select.SelectedValue;
        String sqlQuery_where = "";


        switch (type_of_select)
        {
            case "S":
                // Both bounds are inclusive: from 100 and to 150 gives "AND s.StudentID BETWEEN
                // 100 AND 150 ". A blank bound becomes NULL, and BETWEEN with a NULL bound is
                // never true, so no student matches; a lower bound above the upper one also
                // matches none.
                sqlQuery_where = "AND s.StudentID BETWEEN " + SqlNumber(str_stu_from) + " AND " + SqlNumber(str_stu_to) + " ";
                break;
            case "R":
                String str_idString = "";
                String id_list = "";

                if (this.lbox_student_sub.Items.Count > 0)
                {
                    // Values 12 and 7 in the list build "12,7,", and the trailing comma is cut
                    // below, giving "AND s.StudentID IN (12,7) ".
                    for (int i = 0; i < this.lbox_student_sub.Items.Count; i++)
                    {
                        str_idString = SqlNumber(this.lbox_student_sub.Items[i].Value);
                        id_list = id_list + str_idString + ",";
                    }
                    // Runs only when at least one item exists; with an empty list id_list stays
                    // empty and the fragment reads "IN () ".
                    id_list = id_list.Remove(id_list.Length - 1, 1);
                }
                sqlQuery_where = "AND s.StudentID IN (" + id_list + ") ";
                break;
            case "G":
                String grade_from_str = this.ddl_grade_from.SelectedValue;
                String grade_to_str = this.ddl_grade_to.SelectedValue;

                // Grade values pass through SqlNumber too, so a drop-down value that is not a
                // whole number, or no selection at all (an empty SelectedValue), turns that bound
                // into NULL.
                sqlQuery_where = "AND s.Grade BETWEEN " + SqlNumber(grade_from_str) + " AND " + SqlNumber(grade_to_str) + "  ";
                break;
            case "A":

                string adv_from_str = txt_adv_from.Text;
                string adv_to_str = txt_adv_to.Text;
                // The advisor text boxes bound s.Homeroom inclusively, with the same NULL rule for
                // blank or non-numeric input as mode "S".
                sqlQuery_where = "AND s.Homeroom BETWEEN " + SqlNumber(adv_from_str) + " AND " + SqlNumber(adv_to_str) + " ";

                break;
        }

        return sqlQuery_where;
    }



    /// <summary>
    /// Builds the export table: a 30-column all-string schema, then three queries whose results
    /// LoadActiveStudents turns into rows. dt_temp holds student and contact details for the
    /// selection, dt_family one row per selected student to walk, and dt_buildings the buildings
    /// that each get an "02" section.
    /// </summary>
    protected DataTable createStuTable()
    {
        DataTable str_error_report = new DataTable();
        DataColumn column_err = new DataColumn();
        column_err = new DataColumn();
        column_err.DataType = System.Type.GetType("System.String");
        column_err.ColumnName = "ERROR_HEADER";
        str_error_report.Columns.Add(column_err);
        column_err = new DataColumn();
        column_err.DataType = System.Type.GetType("System.String");
        column_err.ColumnName = "ERROR_COL";
        str_error_report.Columns.Add(column_err);
        column_err = new DataColumn();
        column_err.DataType = System.Type.GetType("System.String");
        column_err.ColumnName = "ERROR";
        str_error_report.Columns.Add(column_err);


        // The column order here is the field order in the file, because run_print writes cells by
        // index; the "01" header row also writes its values at indexes 0 to 3, whatever those
        // columns are named.
        DataTable dt_student = new DataTable();
        DataColumn column_dt_stu;

        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "RecordType";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "stateID";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "FirstName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "MiddleName";
        dt_student.Columns.Add(column_dt_stu);

        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "LastName";
        dt_student.Columns.Add(column_dt_stu);

        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Suffix";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Birthdate";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Gender";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Race";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "NoRelease";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "studentID";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler0";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "EntryDateSchool";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "ExitDate";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "County";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "City";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "State";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler2";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler3";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler4";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler5";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "ZERO_1";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_1_FirstName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_1_MiddleName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_1_LastName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "ZERO_2";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_2_FirstName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_2_MiddleName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_2_LastName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "RaceComboCode";
        dt_student.Columns.Add(column_dt_stu);

        // The student table name comes from GetAYearTablename; the contact, contact-link and
        // county tables have fixed names.
        String tempTable1 = SqlTableDefinitions.GetAYearTablename("Students");
        String tempTable2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        String tempTable3 = "StuContactRefOther";
        String tempTable4 = "StuContactRef";
        String tempTable5 = "Contacts";
        String tempTable6 = "static_state_county_fips_codes";

        // One row per student and contact link: the LEFT JOINs to StuContactRef and Contacts
        // repeat a student once per link, and LoadActiveStudents reads the first two as parent 1
        // and parent 2. The ORDER BY does not fix which contact comes first within one student.
        // Because scr.RecordType=1 is tested in WHERE, a student without such a link is dropped,
        // as with an inner join.
        DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable("Select  scr.FamRefNum, scr.FamilyNumber , s.IsMember" +
                                                            " , s.StuRefNum" +
                                                            " , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                                                            " , s.BuildingNumber AS Building" +
                                                            " , s.Grade" +
                                                            " , s.LastName" +
                                                            " , s.FirstName" +
                                                            " , IFNULL(s.MiddleName, '') AS MiddleName " +
                                                            " , IFNULL(s.SuffixName, '') AS SuffixName " +
                                                            " , s.MarssAlternateID AS ID" +
                                                            " , s.StudentID" +
                                                            " , s.ResidentStatus" +
                                                            " , s.Gender" +
                                                            " , s.SocialSecurityNumber AS SSN" +
                                                            " , s.GeneralStateID AS StateID " +
                                                            " , s.Race" +
                                                            " , s.ResidentDistrict AS ResidentDist " +
                                                            " , c.FamRefNum as FamRef" +
                                                            " , c.FirstName AS ParentFirstName " +
                                                            " , c.LastName AS ParentLastName" +
                                                            " , c.City" +
                                                            " , c.State " +
                                                            " , scro.BirthState AS BirthState" +
                                                            " , scro.Birthplace " +
                                                            " , scro.Birthplace AS Birthplace" +
                                                            " , Date_Format(scro.GraduationDate, '%m/%d/%Y') AS GraduationDate" +
                                                            " , Date_Format(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDateDistrict" +
                                                            " , Date_Format(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDateSchool" +
                                                            " , scro.LastSchoolAttended AS LastSchAttend " +
                                                            " , scro.EthnicityIndian " +
                                                            " , scro.EthnicityAsian " +
                                                            " , scro.EthnicityBlack " +
                                                            " , scro.EthnicityPacificIslander " +
                                                            " , scro.EthnicityHispanic " +
                                                            " , scro.EthnicityWhite " +
                                                            " , county.CountyName AS BirthCounty " +
                                                            " FROM " + tempTable1 + " s" +
                                                            " LEFT JOIN " + tempTable3 + " scro" +
                                                            " ON s.StuRefNum = scro.StuRefNum " +
                                                            " LEFT JOIN " + tempTable4 + " scr" +
                                                            " ON s.StuRefNum = scr.StuRefNum " +
                                                            " LEFT JOIN " + tempTable5 + " c" +
                                                            " ON scr.FamRefNum  = c.FamRefNum " +
                                                            " LEFT JOIN " + tempTable6 + " county" +
                                                            " ON county.StateCountyCode=scro.BirthCounty" +
                                                            " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                            " AND s.IsIncludeInStateReporting = 1 " +
                                                             buildQuery() +
                                                            " AND scr.RecordType=1" +
                                                            " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");




        // One row per selected student (GROUP BY s.StuRefNum), in the same building, grade and
        // name order; LoadActiveStudents walks these rows to decide which students get a "03"
        // record. Unlike dt_temp it has no IsIncludeInStateReporting test, so a student found here
        // but missing from dt_temp yields no record.
        DataTable dt_family = DataAccess.RunSqlQuerywithDataTable("Select scr.FamRefNum, scr.FamilyNumber , s.StuRefNum, s.Grade, CONCAT(s.LastName, ', ', s.FirstName) AS LFName " +
                                                            ", s.BuildingNumber " +
                                                            " FROM " + tempTable4 + " scr " +
                                                            " LEFT JOIN " + tempTable3 + " scro " +
                                                            " ON scr.StuRefNum = scro.StuRefNum " +
                                                            " LEFT JOIN " + tempTable1 + " s " +
                                                            " ON s.StuRefNum = scro.StuRefNum " +
                                                            " AND scr.RecordType=1 " +
                                                            " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                            " " + buildQuery() +
                                                            " AND scr.RecordType=1 " +
                                                            " GROUP BY s.StuRefNum " +
                                                            " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        //Buildings

        DataTable dt_buildings = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                                        ", s.Grade " +
                                                                        ", CASE " +
                                                                        "   WHEN s.Grade=0 " +
                                                                        "   THEN s.KindergartenGroup " +
                                                                        "   ELSE 0 " +
                                                                        "   END AS KindergartenGroup " +
                                                                        ", s.DbBuildingNumber " +
                                                                        ", s.BuildingNumber" +
                                                                        " FROM " + tempTable1 + " s" +
                                                                        " WHERE s.LastName <> ''" +
                                                                        " AND s.FirstName <> ''" +
                                                                        " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                                        " AND s.IncludeInAttendance = 1" +
                                                                        " GROUP BY BuildingNumber ;");

        // dt_buildings, queried just above, has one row per BuildingNumber among named students of
        // this license with IncludeInAttendance = 1, without the selection filter, so a building
        // gets its "02" row even when no selected student is in it. LoadActiveStudents fills
        // dt_student in place.
        LoadActiveStudents(dt_temp, dt_student, dt_family, dt_buildings);

        // Holds the "01" header, then per building an "02" row followed by its "03" rows, then the
        // "04" trailer.
        return dt_student;
    }
    
    /// <summary>
    /// Repeats the schema setup and the three queries of createStuTable for the selection the
    /// controls hold now, but sends dt_temp through LoadActiveStudents_CheckErrors to
    /// CheckEthnicity instead of building records. The table it returns has the 30 columns and no
    /// rows; the visible result is the error grid that CheckEthnicity fills.
    /// </summary>
    protected DataTable CheckErrors()
    {
        DataTable str_error_report = new DataTable();
        DataColumn column_err = new DataColumn();
        column_err = new DataColumn();
        column_err.DataType = System.Type.GetType("System.String");
        column_err.ColumnName = "ERROR_HEADER";
        str_error_report.Columns.Add(column_err);
        column_err = new DataColumn();
        column_err.DataType = System.Type.GetType("System.String");
        column_err.ColumnName = "ERROR_COL";
        str_error_report.Columns.Add(column_err);
        column_err = new DataColumn();
        column_err.DataType = System.Type.GetType("System.String");
        column_err.ColumnName = "ERROR";
        str_error_report.Columns.Add(column_err);


        DataTable dt_student = new DataTable();
        DataColumn column_dt_stu;

        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "RecordType";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "stateID";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "FirstName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "MiddleName";
        dt_student.Columns.Add(column_dt_stu);

        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "LastName";
        dt_student.Columns.Add(column_dt_stu);

        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Suffix";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Birthdate";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Gender";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Race";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "NoRelease";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "studentID";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler0";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "EntryDateSchool";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "ExitDate";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "County";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "City";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "State";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler2";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler3";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler4";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "filler5";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "ZERO_1";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_1_FirstName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_1_MiddleName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_1_LastName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "ZERO_2";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_2_FirstName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_2_MiddleName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "Parent_2_LastName";
        dt_student.Columns.Add(column_dt_stu);
        column_dt_stu = new DataColumn();
        column_dt_stu.DataType = System.Type.GetType("System.String");
        column_dt_stu.ColumnName = "RaceComboCode";
        dt_student.Columns.Add(column_dt_stu);

        String tempTable1 = SqlTableDefinitions.GetAYearTablename("Students");
        String tempTable2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        String tempTable3 = "StuContactRefOther";
        String tempTable4 = "StuContactRef";
        String tempTable5 = "Contacts";
        String tempTable6 = "static_state_county_fips_codes";

        // Identical to the student query in createStuTable, so the check sees the same rows that
        // the export reads.
        DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable("Select  scr.FamRefNum, scr.FamilyNumber , s.IsMember" +
                                                            " , s.StuRefNum" +
                                                            " , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                                                            " , s.BuildingNumber AS Building" +
                                                            " , s.Grade" +
                                                            " , s.LastName" +
                                                            " , s.FirstName" +
                                                            " , IFNULL(s.MiddleName, '') AS MiddleName " +
                                                            " , IFNULL(s.SuffixName, '') AS SuffixName " +
                                                            " , s.MarssAlternateID AS ID" +
                                                            " , s.StudentID" +
                                                            " , s.ResidentStatus" +
                                                            " , s.Gender" +
                                                            " , s.SocialSecurityNumber AS SSN" +
                                                            " , s.GeneralStateID AS StateID " +
                                                            " , s.Race" +
                                                            " , s.ResidentDistrict AS ResidentDist " +
                                                            " , c.FamRefNum as FamRef" +
                                                            " , c.FirstName AS ParentFirstName " +
                                                            " , c.LastName AS ParentLastName" +
                                                            " , c.City" +
                                                            " , c.State " +
                                                            " , scro.BirthState AS BirthState" +
                                                            " , scro.Birthplace " +
                                                            " , scro.Birthplace AS Birthplace" +
                                                            " , Date_Format(scro.GraduationDate, '%m/%d/%Y') AS GraduationDate" +
                                                            " , Date_Format(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDateDistrict" +
                                                            " , Date_Format(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDateSchool" +
                                                            " , scro.LastSchoolAttended AS LastSchAttend " +
                                                            " , scro.EthnicityIndian " +
                                                            " , scro.EthnicityAsian " +
                                                            " , scro.EthnicityBlack " +
                                                            " , scro.EthnicityPacificIslander " +
                                                            " , scro.EthnicityHispanic " +
                                                            " , scro.EthnicityWhite " +
                                                            " , county.CountyName AS BirthCounty " +
                                                            " FROM " + tempTable1 + " s" +
                                                            " LEFT JOIN " + tempTable3 + " scro" +
                                                            " ON s.StuRefNum = scro.StuRefNum " +
                                                            " LEFT JOIN " + tempTable4 + " scr" +
                                                            " ON s.StuRefNum = scr.StuRefNum " +
                                                            " LEFT JOIN " + tempTable5 + " c" +
                                                            " ON scr.FamRefNum  = c.FamRefNum " +
                                                            " LEFT JOIN " + tempTable6 + " county" +
                                                            " ON county.StateCountyCode=scro.BirthCounty" +
                                                            " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                            " AND s.IsIncludeInStateReporting = 1 " +
                                                             buildQuery() +
                                                            " AND scr.RecordType=1" +
                                                            " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");




        DataTable dt_family = DataAccess.RunSqlQuerywithDataTable("Select scr.FamRefNum, scr.FamilyNumber , s.StuRefNum, s.Grade, CONCAT(s.LastName, ', ', s.FirstName) AS LFName " +
                                                            ", s.BuildingNumber " +
                                                            " FROM " + tempTable4 + " scr " +
                                                            " LEFT JOIN " + tempTable3 + " scro " +
                                                            " ON scr.StuRefNum = scro.StuRefNum " +
                                                            " LEFT JOIN " + tempTable1 + " s " +
                                                            " ON s.StuRefNum = scro.StuRefNum " +
                                                            " AND scr.RecordType=1 " +
                                                            " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                            " " + buildQuery() +
                                                            " AND scr.RecordType=1 " +
                                                            " GROUP BY s.StuRefNum " +
                                                            " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        //Buildings

        DataTable dt_buildings = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                                        ", s.Grade " +
                                                                        ", CASE " +
                                                                        "   WHEN s.Grade=0 " +
                                                                        "   THEN s.KindergartenGroup " +
                                                                        "   ELSE 0 " +
                                                                        "   END AS KindergartenGroup " +
                                                                        ", s.DbBuildingNumber " +
                                                                        ", s.BuildingNumber" +
                                                                        " FROM " + tempTable1 + " s" +
                                                                        " WHERE s.LastName <> ''" +
                                                                        " AND s.FirstName <> ''" +
                                                                        " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                                        " AND s.IncludeInAttendance = 1" +
                                                                        " GROUP BY BuildingNumber ;");

        // Only dt_temp is read downstream. With one row per student and contact link, a student
        // with several links is checked, and reported, once per row.
        LoadActiveStudents_CheckErrors(dt_temp, dt_student, dt_family, dt_buildings);

        return dt_student;
    }

    /// <summary>
    /// Checks every row of dt_stu and collects one message per failed test, so one row can yield
    /// two. A row fails the first test when EthnicityHispanic is "0", and the second when none of
    /// the five race columns is "2". A null column reads as an empty string, so it fails the race
    /// test but not the Hispanic one. Returns false if any row failed.
    /// </summary>
    protected bool CheckEthnicity(DataTable dt_stu)
    {
        bool bReturn = true;
        DataTable dt_errors = new DataTable();
        DataColumn column_error = new DataColumn();
        column_error = new DataColumn();
        column_error.DataType = System.Type.GetType("System.String");
        column_error.ColumnName = "ERROR";
        dt_errors.Columns.Add(column_error);

        int num_of_errors = 0;

        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {
            String HispanicEthnicity = dt_stu.Rows[i]["EthnicityHispanic"].ToString();
            String EthnicityIndian = dt_stu.Rows[i]["EthnicityIndian"].ToString();
            String EthnicityAsian = dt_stu.Rows[i]["EthnicityAsian"].ToString();
            String EthnicityBlack = dt_stu.Rows[i]["EthnicityBlack"].ToString();
            String EthnicityPacificIslander = dt_stu.Rows[i]["EthnicityPacificIslander"].ToString();
            String EthnicityWhite = dt_stu.Rows[i]["EthnicityWhite"].ToString();
            String lastName = dt_stu.Rows[i]["LastName"].ToString();
            String firstName = dt_stu.Rows[i]["FirstName"].ToString();
            String middleName = dt_stu.Rows[i]["MiddleName"].ToString();
            String suffixName = dt_stu.Rows[i]["SuffixName"].ToString();
            // Messages name the student as "Last,First Middle", with no space after the comma and
            // the suffix left out.
            String studentName = lastName + "," + firstName + " " + middleName;

            if (HispanicEthnicity == "0")
            {
                DataRow dr_error = dt_errors.NewRow();
                dr_error["ERROR"] = studentName + ": Hispanic-Latino not specified.";
                dt_errors.Rows.Add(dr_error);
                num_of_errors = num_of_errors + 1;
                bReturn = false;
            }
            if ((EthnicityIndian != "2") && (EthnicityAsian != "2") && (EthnicityBlack != "2") && (EthnicityPacificIslander != "2") && (EthnicityWhite != "2"))
            {
                DataRow dr_error = dt_errors.NewRow();
                dr_error["ERROR"] = studentName + ": Race not specified. Specify at least one: AmericanIndian, Asian, Black, PacificIslander, White.";
                dt_errors.Rows.Add(dr_error);
                num_of_errors = num_of_errors + 1;
                bReturn = false;
            }
        }

        // With errors, the grid and its panel are shown and btn_print is enabled; with none, the
        // panel and placeholder are hidden and the grid's own Visible flag is left as it was.
        if (dt_errors.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            ph_gv_stu_errors.Visible = true;
            pnl_errors.Visible = true;

            gv_stu_errors.DataSource = dt_errors;

            this.gv_stu_errors.DataBind();
            this.gv_stu_errors.Visible = true;
        }
        else
        {
            pnl_errors.Visible = false;
            ph_gv_stu_errors.Visible = false;
        }


        return bReturn;
    }

    /// <summary>
    /// Fills dt_student in file order: one "01" header, then for each building in dt_buildings an
    /// "02" row followed by a "03" row for each dt_family student found in dt_temp under that
    /// building, then one "04" trailer. Each "03" row takes student fields and parent 1 from the
    /// first matching dt_temp row and parent 2 from the second.
    /// </summary>
    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student, DataTable dt_FamRefS, DataTable dt_buildings)
    {
        DateTime currentDateTime = DateTime.Now;
        int iCount = 0;
        String tcurrentAMPM = currentDateTime.ToString("tt").ToLower();

        // Timestamp layout is MM-dd-yyyy, two spaces, HH:mm:ss on the 24-hour clock, two spaces,
        // then the literal text CST, which is copied as is whatever the server's time zone.
        String currentDateStr = String.Format("{0:MM'-'dd'-'yyyy  HH':'mm':'ss'  CST'}", currentDateTime);
        Boolean bIncludeStudentID = this.cb_include_stu_id.Checked;

        // Reads the counter without changing it; run_print increments it afterwards and puts the
        // incremented value in the file name, so with 41 stored the header carries "00041" and the
        // file name "00042".
        int sequenceNum = this.LoadSaveSequence(false);
        // PadLeft fills to five digits: 41 becomes "00041"; a value of six or more digits is left
        // as is.
        string str_sequenceNum = sequenceNum.ToString().PadLeft(5, '0');

        // Header values go in by column index, not by name: record type, timestamp, sequence and
        // district number land in the RecordType, stateID, FirstName and MiddleName columns.
        DataRow dr_first = dt_student.NewRow();

        dr_first[0] = "01";
        dr_first[1] = currentDateStr;
        dr_first[2] = str_sequenceNum;
        dr_first[3] = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        // run_print writes an empty cell and a DBNull cell the same way and skips both on non-"03"
        // rows, so these blanks add no fields to the header line.
        dr_first["NoRelease"] = "";
        dr_first["ZERO_1"] = "";
        dr_first["ZERO_2"] = "";

        dt_student.Rows.Add(dr_first);

        // Holds the StuRefNum handled last, so consecutive dt_family rows for the same student
        // produce one record; it is not reset between buildings.
        long stuRefCheck = 0;

        // Each dt_buildings row opens one section; its BuildingNumber text serves both for the
        // "02" row and for matching dt_temp's Building column.
        for (int x = 0; x < dt_buildings.Rows.Count; x++)
        {
            String current_blding = dt_buildings.Rows[x]["BuildingNumber"].ToString();
            String build_num = "BuildingNumber = " + current_blding;
            DataRow[] dr_studcur_buildingnow = dt_FamRefS.Select(build_num);

            DataRow drSecond = dt_student.NewRow();
            drSecond[0] = "02";
            // Building numbers are padded to four digits: 7 becomes "0007".
            drSecond[1] = current_blding.PadLeft(4, '0');
            drSecond["NoRelease"] = "";
            drSecond["ZERO_1"] = "";
            drSecond["ZERO_2"] = "";

            dt_student.Rows.Add(drSecond);

            // Every dt_family row is visited for every building; the Building test in the filter
            // below keeps each student under their own building's section.
            for (int family_count = 0; family_count < dt_FamRefS.Rows.Count; family_count++)
            {
                
                DataRow newRow = dt_student.NewRow();

                long stuRefID = Convert.ToInt64(dt_FamRefS.Rows[family_count]["StuRefNum"]);//only one family per StuRefNum

                if (stuRefID != stuRefCheck) 
                {
                    stuRefCheck = stuRefID;

                    DataRow[] dr_temp_temp;
                    string expression;
                    //only one family per StuRefNum
                    expression = "StuRefNum = " + stuRefID + " AND Building = " + current_blding;
                    dr_temp_temp = dt_temp.Select(expression);

                    // No match means the student has no dt_temp row for this building, for
                    // instance because IsIncludeInStateReporting is not 1 or no contact link with
                    // RecordType 1 exists; no "03" record is written then.
                    if (dr_temp_temp.Length != 0)
                    {
                        iCount++;
                        
                        int EthnicityHispanic = 0;
                        int EthnicityAmericanIndianorAlaskaNative = 0;
                        int EthnicityAsian = 0;
                        int EthnicityBlackorAfricanAmerican = 0;
                        int EthnicityNativeHawaiianorOtherPacificIslander = 0;
                        int EthnicityWhite = 0;

                        // Each flag becomes 1 only when its column holds "2"; any other value,
                        // empty included, leaves 0. With only EthnicityAsian equal to "2",
                        // GetRaceComboCode gets 0,0,1,0,0,0.
                        if (System.Convert.ToString(dr_temp_temp[0]["EthnicityHispanic"])=="2") { EthnicityHispanic = 1; }
                        if (System.Convert.ToString(dr_temp_temp[0]["EthnicityIndian"])=="2") { EthnicityAmericanIndianorAlaskaNative = 1; }
                        if (System.Convert.ToString(dr_temp_temp[0]["EthnicityAsian"]) == "2") { EthnicityAsian = 1; }
                        if (System.Convert.ToString(dr_temp_temp[0]["EthnicityBlack"]) == "2") { EthnicityBlackorAfricanAmerican = 1; }
                        if (System.Convert.ToString(dr_temp_temp[0]["EthnicityPacificIslander"]) == "2") { EthnicityNativeHawaiianorOtherPacificIslander = 1; }
                        if (System.Convert.ToString(dr_temp_temp[0]["EthnicityWhite"]) == "2") { EthnicityWhite = 1; }

                        string IsMember = dr_temp_temp[0]["IsMember"].ToString();
                        string StuRefNum = dr_temp_temp[0]["StuRefNum"].ToString();
                        string StateID = dr_temp_temp[0]["StateID"].ToString();
                        // Unless cb_include_stu_id is checked, the stateID field of the record
                        // stays empty.
                        if (!bIncludeStudentID) {StateID = "";}
                        
                        string FirstName = dr_temp_temp[0]["FirstName"].ToString();
                        string MiddleName = dr_temp_temp[0]["MiddleName"].ToString();
                        string LastName = dr_temp_temp[0]["LastName"].ToString();
                        string SuffixName = dr_temp_temp[0]["SuffixName"].ToString();
                        string BirthDate = dr_temp_temp[0]["BirthDate"].ToString();
                        String Gender = dr_temp_temp[0]["Gender"].ToString();
                        String studentID = dr_temp_temp[0]["studentID"].ToString();
                        String EntryDateSchool = dr_temp_temp[0]["EntryDateSchool"].ToString();
                        // getExitDate runs one database query per exported student and gives an
                        // empty string when no drop is recorded.
                        String ExitDate = getExitDate(dr_temp_temp[0]);
                        // County, City and State in the record come from the birth columns (county
                        // name from the code lookup table, birthplace, birth state), not from the
                        // contact's City and State that dt_temp also selects.
                        String County = dr_temp_temp[0]["BirthCounty"].ToString(); 
                        String City = dr_temp_temp[0]["Birthplace"].ToString();
                        String State = dr_temp_temp[0]["BirthState"].ToString();
                        String filler2 = "";
                        String filler3 = "";
                        String filler4 = "";
                        String filler5 = "";

                        String ParentFirstName = dr_temp_temp[0]["ParentFirstName"].ToString();
                        // Parent names are reduced to the permitted character set and XML-escaped;
                        // student names are written as read.
                        ParentFirstName = MassageStringForPermittedCharactersOnly(ParentFirstName);
                        String ParentMiddleName = "";
                        String ParentLastName = dr_temp_temp[0]["ParentLastName"].ToString();
                        ParentLastName = MassageStringForPermittedCharactersOnly(ParentLastName);
                        String ParentFirstName2 = "";
                        String ParentMiddleName2 = "";
                        String ParentLastName2 = "";
                        String ZERO_2 = "";

                        String RaceComboCode = NorleTro.Student.GetRaceComboCode(EthnicityHispanic, EthnicityAmericanIndianorAlaskaNative, EthnicityAsian, EthnicityBlackorAfricanAmerican, EthnicityNativeHawaiianorOtherPacificIslander, EthnicityWhite);

                        // A second dt_temp row for the same student and building supplies parent 2
                        // and sets ZERO_2 to "O"; a third or later row is not read.
                        if (dr_temp_temp.Length > 1)
                        {
                            ParentFirstName2 = dr_temp_temp[1]["ParentFirstName"].ToString();
                            ParentFirstName2 = MassageStringForPermittedCharactersOnly(ParentFirstName2);
                            ParentMiddleName2 = "";
                            ParentLastName2 = dr_temp_temp[1]["ParentLastName"].ToString();
                            ParentLastName2 = MassageStringForPermittedCharactersOnly(ParentLastName2);
                            ZERO_2 = "O";
                        }
                        String race = dr_temp_temp[0]["Race"].ToString();

                        newRow["RecordType"] = "03";
                        newRow["stateID"] = StateID;
                        newRow["FirstName"] = FirstName;
                        newRow["MiddleName"] = MiddleName;
                        newRow["LastName"] = LastName;
                        newRow["Suffix"] = SuffixName;
                        newRow["Birthdate"] = BirthDate;

                        newRow["Gender"] = Gender;
                        // Race is written empty on every record; race information reaches the file
                        // only through RaceComboCode.
                        newRow["Race"] = "";
                        // Each student record gets "N" here and "O" in ZERO_1, while header,
                        // building and trailer rows leave these fields empty.
                        newRow["NoRelease"] = "N";
                        newRow["studentID"] = studentID;
                        newRow["EntryDateSchool"] = EntryDateSchool;
                        newRow["ExitDate"] = ExitDate;
                        newRow["County"] = County;
                        // An empty birthplace is written as "Unspecified"; County and State stay
                        // empty when missing.
                        if (City.Length < 1)
                        {
                            City = "Unspecified";
                        }
                        newRow["City"] = City;

                        newRow["State"] = State;
                        newRow["filler2"] = filler2;
                        newRow["filler3"] = filler3;
                        newRow["filler4"] = filler4;
                        newRow["filler5"] = filler5;
                        newRow["ZERO_1"] = "O";
                        newRow["Parent_1_FirstName"] = ParentFirstName;
                        newRow["Parent_1_MiddleName"] = ParentMiddleName;
                        newRow["Parent_1_LastName"] = ParentLastName;
                        newRow["ZERO_2"] = ZERO_2;
                        newRow["Parent_2_FirstName"] = ParentFirstName2;
                        newRow["Parent_2_MiddleName"] = ParentMiddleName2;
                        newRow["Parent_2_LastName"] = ParentLastName2;
                        
                        // The combo code is normalised to four digits: "12" gives "0012". A null
                        // string converts to 0 and gives "0000"; text that is not an integer
                        // throws and is replaced by an empty field.
                        try { newRow["RaceComboCode"] = Convert.ToInt32(RaceComboCode).ToString().PadLeft(4, '0'); }
                        catch { newRow["RaceComboCode"] = ""; }


                        dt_student.Rows.Add(newRow);
                    }
                }
            }
        }

        // The trailer carries "04" and "EOF" in its first two columns; run_print writes it as
        // "04","EOF".
        DataRow dr_last = dt_student.NewRow();

        dr_last["RecordType"] = "04";
        dr_last["stateID"] = "EOF";
        dr_last["NoRelease"] = "";
        dr_last["ZERO_1"] = "";
        dr_last["ZERO_2"] = "";

        dt_student.Rows.Add(dr_last);
    }

    /// <summary>
    /// Only dt_temp is used: it goes to CheckEthnicity, whose return value is dropped, so the error
    /// grid it fills is the only outcome.
    /// </summary>
    protected void LoadActiveStudents_CheckErrors(DataTable dt_temp, DataTable dt_student, DataTable dt_FamRefS, DataTable dt_buildings)
    {
        CheckEthnicity(dt_temp);
    }

    /// <summary>
    /// Trims the input, turns every character outside the permitted set into a space, then writes
    /// the five markup-sensitive characters as XML entities. Trimming comes first, so a replaced
    /// character at either end stays as a space: "José" comes out as "Jos ". Accented letters, tabs
    /// and every other non-ASCII character are replaced the same way.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        TempStr_str = TempStr_str.Trim();
        char[] charArray = TempStr_str.ToCharArray();
        // Only ASCII letters, digits, the space and the punctuation listed here survive.
        string permittedChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";
        for (int i = 0; i < charArray.Length; i++)
        {
            if (permittedChars.Contains(charArray[i].ToString()) == false)
            {
                charArray[i] = ' ';
            }
        }
        String str_temp = "";
        // Every character left is ASCII, so GetBytes yields exactly one byte per character and
        // bytes[i] lines up with charArray[i].
        Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(charArray);
        for (int i = 0; i < charArray.Length; i++)
        {
            // Quote, ampersand, apostrophe, less-than and greater-than are written as XML
            // entities. For example, O'Brien becomes O&apos;Brien, and A&B becomes A&amp;B.
            if (bytes[i] == 34) { str_temp = str_temp + "&quot;"; }
            else if (bytes[i] == 38) { str_temp = str_temp + "&amp;"; }
            else if (bytes[i] == 39) { str_temp = str_temp + "&apos;"; }
            else if (bytes[i] == 60) { str_temp = str_temp + "&lt;"; }
            else if (bytes[i] == 62) { str_temp = str_temp + "&gt;"; }
            else
            {
                // All other characters are copied unchanged, including spaces substituted above.
                str_temp = str_temp + charArray[i].ToString();
            }
        }

        return str_temp;
    }

    /// <summary>
    /// Rewrites a date string as eight digits in yyyyMMdd order, returning "00000000" when any step
    /// throws, such as for a null or too-short input. A string with no dash after its first
    /// character keeps characters 0-3, 5-6 and 8 onward, so yyyy/MM/dd becomes yyyyMMdd. Otherwise
    /// the 11 characters after the first dash go through Common_thread_safe.ReformatDateForMySQL,
    /// and that result loses the characters at positions 4 and 7.
    /// </summary>
    protected string ConvertString(string str_date)
    {
        string converted_date = "00000000";


        try
        {
            int i_date_dash = str_date.IndexOf('-');
            // IndexOf gives -1 for no dash and 0 for a leading dash, and both take this branch; a
            // yyyy-MM-dd string has its first dash at index 4 and goes to the other branch.
            if (i_date_dash < 1)
            {
                converted_date = str_date.Substring(0, 4) + str_date.Substring(5, 2) + str_date.Substring(8);
            }
            else
            {
                // Needs at least 11 characters after the first dash; otherwise Substring throws
                // and the default is returned.
                str_date = str_date.Substring(i_date_dash + 1, 11);
                converted_date = Common_thread_safe.ReformatDateForMySQL(str_date);
                converted_date = converted_date.Substring(0, 4) + converted_date.Substring(5, 2) + converted_date.Substring(8);
            }
        }
        catch
        {
        }
        return converted_date;
    }

    /// <summary>
    /// Linear search of lbox_days by value; returns the text of the first item whose value equals
    /// str_date exactly, or an empty string. The comparison is plain string equality, so "7" and
    /// "07" differ.
    /// </summary>
    protected string getDayName(string str_date)
    {
        string Day_Name = "";

        for (int i = 0; i < this.lbox_days.Items.Count; i++)
        {
            if (str_date == this.lbox_days.Items[i].Value )
            {
                Day_Name = this.lbox_days.Items[i].Text;
                break;
            }
        }
        return Day_Name;
    }

    /// <summary>
    /// Finds the student's latest attendance day with a DropCode in the year's Attendance_View, by
    /// ordering DayNumber descending and taking the first row, and returns that day's date text
    /// from lbox_days. With no such row, or a day number missing from lbox_days, it returns an
    /// empty string.
    /// </summary>
    protected string getExitDate(DataRow dr_student)
    {
        String TBL_ATTENDANCE_VIEW = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        string stuRef = dr_student["StuRefNum"].ToString();
        string Expression = "StuRefNum = " + stuRef;

        DataTable dt_exit = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , DayNumber , AmCode , PmCode , DropCode " +
                                                                    " FROM "+ TBL_ATTENDANCE_VIEW +
                                                                    " WHERE StuRefNum = " + stuRef + 
                                                                    " AND DropCode IS NOT null " +
                                                                    " ORDER BY DayNumber DESC;");
                
        string sExitDateStr = "";
        string sDayNumber = "";


        if (dt_exit.Rows.Count > 0)
        {

            sDayNumber = dt_exit.Rows[0]["DayNumber"].ToString();
            // DayNumber is parsed as an integer and written back in plain form so it matches
            // lbox_days values; "012" would become "12".
            sExitDateStr = getDayName(Convert.ToInt32(sDayNumber).ToString());
        }

        return sExitDateStr;
        
    }

    /// <summary>
    /// Writes dt_students_found as quoted, comma-separated lines to a temporary file and sends that
    /// file as the whole response. The file is named from the district number, a building code,
    /// today's date and the next sequence number. Each call increments the stored counter before
    /// writing, and the request ends here.
    /// </summary>
    protected void run_print(DataTable dt_students_found) 
    {

        String tempTable4 = SqlTableDefinitions.GetAYearTablename("Students");
        // lic_Number must fit a 16-bit integer, or Convert.ToInt16 throws before anything is
        // written.
        int iBuildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        String sMasterNumber = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');


        string tempBuildingRestriction = "";
        DataTable tempBuildingDT = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.BuildingNumber FROM " + tempTable4 + " s WHERE s.DbBuildingNumber=" + iBuildingNum +" AND s.IsIncludeInStateReporting=1");
        // Exactly one distinct BuildingNumber among reportable students of this license puts the
        // license number, padded to four digits, in the file name (12 gives "0012"); zero or
        // several give "0000".
        if (tempBuildingDT.Rows.Count == 1)
        {
            tempBuildingRestriction = iBuildingNum.ToString().PadLeft(4, '0');
        }
        else
        {
            tempBuildingRestriction = "0000";
        }

        string sIDateNow = "";
        // Today's server date as MMddyyyy: month 3, day 7 gives "0307" followed by the four-digit
        // year.
        sIDateNow = DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();

        // Incremented and saved before the file is written: with 41 stored, the counter becomes 42
        // and the name gets "00042".
        int sequenceNum = this.LoadSaveSequence(true);
        // With district number 5, license 12 as the only building and counter 42, the name is
        // S_0005_0012_, then the date, then _EUT_00042.csv.
        string filename_demographics = "S_" + sMasterNumber + "_" + tempBuildingRestriction + "_" + sIDateNow + "_EUT_" + sequenceNum.ToString().PadLeft(5, '0') + ".csv";

        // GetTempFileName creates an empty, uniquely named file and returns its path;
        // FileMode.Create then truncates and reuses it.
        string tempFilenamePath = Path.GetTempFileName();
        // A StreamWriter built on a stream writes UTF-8 without a byte-order mark, so non-ASCII
        // characters in student fields take more than one byte.
        StreamWriter sw = new StreamWriter(new FileStream(tempFilenamePath, FileMode.Create));

        DataTable dtFinalReport = new DataTable();
        DataColumn dfRow = new DataColumn();

        StringBuilder sb = new StringBuilder();

        int totalCol = dt_students_found.Columns.Count;
        int totalRows = dt_students_found.Rows.Count;

        int columnCount = dt_students_found.Columns.Count;
        int rowCounter = 0;

        // A comma followed by an empty quoted field, written for each empty cell of a "03" row.
        String str_comma = ",\"\"";
        // Each row becomes one line: the first column is written without a leading comma and each
        // later non-empty cell with one, all quoted. Empty cells are written as "" only on "03"
        // rows and skipped otherwise, so a student line has one field per column while header,
        // building and trailer lines hold only their filled fields, for example "02","0007".
        for (int i = 0; i < dt_students_found.Rows.Count; i++)
        {
            for (int y = 0; y < columnCount; y++)
            {
                string cellValue = dt_students_found.Rows[i][y].ToString();

                if (cellValue != null && cellValue.Length > 0)
                {
                    // sb.Length < 1 only applies to the very first cell of the file; y == 0 starts
                    // every later line without a comma.
                    if (sb.Length < 1 || y == 0)
                    {
                        sb.Append("\"" + Convert.ToString(dt_students_found.Rows[i][y]) + "\"");
                    }
                    else
                    {
                        sb.Append(",\"" + Convert.ToString(dt_students_found.Rows[i][y]) + "\"");
                    }
                }
                else { 
                    if (dt_students_found.Rows[i][0].ToString() == "03")
                    {
                        sb.Append(str_comma);
                    }              
                }
            }
            // Lines end with CR LF, the last line included.
            sb.Append("\r\n");
            rowCounter = rowCounter + 1;
        }

        // Closing the writer flushes all text to disk before the file is served.
        sw.Write(sb.ToString());
        sw.Close();


        FileInfo file = new FileInfo(tempFilenamePath);
        // Clear discards any page output buffered so far, so the body is the file alone; the
        // content-disposition header makes the browser save it under the built name.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename_demographics);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(file.FullName);
        // The custom count header carries the number of lines written, header, building and
        // trailer lines included.
        Response.AddHeader("count", rowCounter.ToString());
        Response.Flush();
        // The temporary file is deleted only after Flush has sent the response.
        file.Delete();
        // Response.End stops page processing by throwing ThreadAbortException, so nothing renders
        // after the file.
        Response.End();
    }
}
