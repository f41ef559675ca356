/*
 * Lets a district user overwrite one chosen field on every course, or on every course section, of
 * the current year and building in a single action, and then shows a summary. On first load,
 * Page_Load checks the district login and the privilege, and fills the field list based on the
 * session's school year. Choosing a field swaps the input between a text box and an
 * instructional-method list, and sets a hint. btn_DoIt_Click checks the value with ValueIsInRange
 * and uses IsCourseField and IsCourseSectionField to pick the courses table or the sections table.
 * It then issues one UPDATE per loaded row and binds the counts and per-row errors to repeaters.
 * Several methods read the chosen field from ddl_change_field, so that selection must stay set
 * across postbacks.
 */
using ZENRETIXClasses;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Telerik.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using MySql.Data;
using DormeRel.Sdk;
using ZENRETIXTest;
using NorleTro;
using TelmeLio;
using System.Data.Odbc;


public partial class MCCC_Mass_Assign_Course_Data : System.Web.UI.Page
{
    protected progress Progress1;
    /// <summary>
    /// Page_Load shows only one of pnl_indistrict and pnl_notindistrict, depending on whether a
    /// district is logged into.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_import_info;
    protected System.Web.UI.WebControls.Label lbl_change_field_note;
    protected System.Web.UI.WebControls.DropDownList ddl_change_field;
    /// <summary>
    /// ph_normal_stuff holds the free-text value input and ph_instructional_method holds the method
    /// list; ddl_change_field_SelectedIndexChanged makes exactly one of them visible.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_normal_stuff;
    protected System.Web.UI.WebControls.TextBox txt_new_value;
    protected System.Web.UI.WebControls.PlaceHolder ph_instructional_method;
    protected System.Web.UI.WebControls.DropDownList ddl_instructional_method;
    protected System.Web.UI.WebControls.Label lbl_value_prompt;
    protected System.Web.UI.WebControls.Button btn_DoIt;
    protected System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected System.Web.UI.WebControls.Button bn_summary_print;
    protected System.Web.UI.WebControls.Button bn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    /// <summary>
    /// Each repeater below is bound to a table with one string column named ERROR, even where it
    /// lists summary lines rather than errors.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_summary_explanation_courses_and_sections;
    protected System.Web.UI.WebControls.Label lbl_unknown_tests;
    protected System.Web.UI.WebControls.Repeater rpt_unknown_tests;
    protected System.Web.UI.WebControls.Label lbl_updated_records;
    protected System.Web.UI.WebControls.Repeater rpt_updated_records;
    protected System.Web.UI.WebControls.Label lbl_course_mismatches;
    protected System.Web.UI.WebControls.Repeater rpt_course_mismatches;
    protected System.Web.UI.WebControls.Label lbl_updated_section_records;
    protected System.Web.UI.WebControls.Repeater rpt_updated_section_records;
    protected System.Web.UI.WebControls.Label lbl_course_section_mismatches;
    protected System.Web.UI.WebControls.Repeater rpt_course_section_mismatches;
    protected System.Web.UI.WebControls.Label lbl_update_errors;
    protected System.Web.UI.WebControls.Repeater rpt_update_errors;

    /// <summary>
    /// All setup runs only on the first request, and postbacks keep the controls' state. A user not
    /// logged into a district sees the notice panel, and the method returns before the field list
    /// is loaded or the privilege check runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            // The session year decides which note is shown here and which fields LoadFieldList
            // offers. Before 2022 no note text is set, and a missing session value converts to 0.
            short sch_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            if (sch_year == 2022) { lbl_change_field_note.Text = @"Some options have moved to Schedules > Course > Mass Assign Course / Section Data"; }
            else if (sch_year > 2022) { lbl_change_field_note.Text = @"All options have moved to Schedules > Course > Mass Assign Course / Section Data"; }

            LoadFieldList();

            // Users without privilege 7 are sent to NotAuth.aspx. This check comes after the field
            // list has been filled.
            if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
        }
    }

    /// <summary>
    /// Builds an empty table with one string column named ERROR, the same shape as the report
    /// tables filled in btn_DoIt_Click.
    /// </summary>
    protected DataTable createOutputDT()
    {
        System.Data.DataTable AddedDT = new DataTable();
        System.Data.DataColumn AddedDC = new DataColumn();

        AddedDC = new System.Data.DataColumn();
        AddedDC.DataType = System.Type.GetType("System.String");
        AddedDC.ColumnName = "ERROR";
        AddedDT.Columns.Add(AddedDC);

        return AddedDT;
    }

    /// <summary>
    /// Returns two empty tables that each have one string column named ERROR. Index 0 is a Clone of
    /// index 1, and Clone copies columns but no rows, so both start empty and have the same shape.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        System.Data.DataTable DT_report_summary = new DataTable();
        System.Data.DataColumn DC_report_summary = new DataColumn();
        System.Data.DataTable dt_updated_records_report = new DataTable();

        System.Data.DataTable[] DT = new DataTable[2];

        DC_report_summary = new System.Data.DataColumn();
        DC_report_summary.DataType = System.Type.GetType("System.String");
        DC_report_summary.ColumnName = "ERROR";
        DT_report_summary.Columns.Add(DC_report_summary);

        dt_updated_records_report = DT_report_summary.Clone();
        DT[0] = dt_updated_records_report;
        DT[1] = DT_report_summary;

        return DT;
    }

    /// <summary>
    /// Checks the entered value against the rule for the field currently selected in
    /// ddl_change_field, not a field passed in. Any field outside the listed cases returns false.
    /// </summary>
    protected bool ValueIsInRange(string theValue)
    {
        string fieldToChange = ddl_change_field.SelectedValue;

        bool returnVal = false;
        int valAsInt = 0;

        switch (fieldToChange)
        {
            case "AcadYr":
            case "SeqNum":
            case "SeqLim":
            case "Cal":
            case "InstrMinutes":
            case "InstrLanguage":
                // My_atol yields 0 for text that is not an integer, so such text fails this check.
                // For example, "12" passes, while "0", "-3" and "abc" do not.
                valAsInt = My_atol(theValue);
                returnVal = (valAsInt >= 1);
                break;
            case "FixedPeriod":
            case "MarkInd":
            case "TchrOfRec":
                valAsInt = My_atol(theValue);
                // Indicator fields accept only 0 or 1, so "2" is rejected.
                returnVal = (valAsInt == 0 || valAsInt == 1);
                break;
            case "InstrMethod":
                DataTable instrMethods = Student.LoadInstructionMethod();
                // Single quotes are doubled because DataTable.Select parses the filter as an
                // expression with quoted string literals. A null value is tested as an empty code.
                string strFilter1 = "MethodCode='" + (theValue ?? "").Replace("'", "''") + "'";
                returnVal = (instrMethods.Select(strFilter1).Length > 0);
                break;
        }

        return returnVal;
    }

    /// <summary>
    /// Runs when the selection in ddl_change_field changes and prepares the input area for the new
    /// choice: it clears the prompt, toggles the two input placeholders and sets the hint text for
    /// that field.
    /// </summary>
    protected void ddl_change_field_SelectedIndexChanged(object sender, EventArgs e)
    {
        lbl_value_prompt.Text = "";
        string fieldToChange = ddl_change_field.SelectedValue;

        ph_normal_stuff.Visible = !(fieldToChange == "InstrMethod");
        ph_instructional_method.Visible = (fieldToChange == "InstrMethod");

        switch (fieldToChange)
        {
            case "FixedPeriod":
            case "MarkInd":
            case "TchrOfRec":
                lbl_value_prompt.Text = "Enter 0 for false, 1 for true";
                break;
            case "AcadYr":
            case "Cal":
                lbl_value_prompt.Text = "Enter number greater than 0 as listed in the MDE Calendar Export.";
                break;
            case "SeqNum":
            case "SeqLim":
            case "InstrMinutes":
                lbl_value_prompt.Text = "Enter number greater than 0.";
                break;
            case "InstrMethod":
                DataTable instr = Student.LoadInstructionMethod();
                // When methods exist, the list is rebound from the lookup table with MethodCode as
                // the submitted value. Otherwise a single item with an empty value is added, so
                // the list is never blank.
                if (instr.Rows.Count > 0)
                {
                    this.ddl_instructional_method.Items.Clear();
                    this.ddl_instructional_method.DataValueField = "MethodCode";
                    this.ddl_instructional_method.DataTextField = "MethodDescription";
                    this.ddl_instructional_method.DataSource = instr;
                    this.ddl_instructional_method.DataBind();
                }
                else
                {
                    ListItem item = new ListItem();
                    item.Value = "";
                    item.Text = "No Instructional Method Options Exists";
                    this.ddl_instructional_method.Items.Clear();
                    this.ddl_instructional_method.Items.Add(item);
                    this.ddl_instructional_method.SelectedIndex = 0;
                }
                lbl_value_prompt.Text = "Select a valid Instructional Method Code.";
                break;
            case "InstrLanguage":
                lbl_value_prompt.Text = "Enter a valid MARSS Language Code.";
                break;
        }
    }

    /// <summary>
    /// Applies the entered value to every current-year row of the table that owns the selected
    /// field. It builds the report tables, hides earlier results, validates, runs one UPDATE per
    /// loaded row and binds a summary. A failing row does not stop the loop: it is logged in
    /// dt_errors and the next row is tried.
    /// </summary>
    protected void btn_DoIt_Click(object sender, EventArgs e)
    {
        // Table names are resolved through the helper for the current year and building, the same
        // way the load methods resolve them.
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        System.Data.DataTable[] DT_dt_report_summary_tables = loadDT_summary();
        System.Data.DataTable DT_report_summary = DT_dt_report_summary_tables[0];
        System.Data.DataTable dt_updated_records_report = DT_dt_report_summary_tables[1];
        System.Data.DataTable dt_mismatch_course_report = dt_updated_records_report.Clone();
        System.Data.DataTable dt_updated_section_records_report = dt_updated_records_report.Clone();
        System.Data.DataTable dt_mismatch_course_section_report = dt_updated_records_report.Clone();

        lbl_updated_records.Visible = false;
        rpt_updated_records.Visible = false;

        lbl_course_mismatches.Visible = false;
        rpt_course_mismatches.Visible = false;

        lbl_updated_section_records.Visible = false;
        rpt_updated_section_records.Visible = false;

        lbl_course_section_mismatches.Visible = false;
        rpt_course_section_mismatches.Visible = false;

        // dt_errors shares the single ERROR column, so error rows bind to their repeater the same
        // way summary rows do.
        DataTable dt_errors = dt_mismatch_course_section_report.Clone();

        lbl_update_errors.Visible = false;
        rpt_update_errors.Visible = false;
        bool anyErrors = false;

        string fieldToChange = ddl_change_field.SelectedValue;
        string newValue = txt_new_value.Text;

        string fieldNameText = "";
        string newValText = "";
        string txtValInstrMethod = "";
        
        int newValAsInt = My_atol(newValue);

        string courseName = "";
        string courseNum = "";
        int totalRecordsUpdated = 0;

        // When validation fails, nothing is written and only the invalid-value message is shown.
        if (ValueIsInRange(newValue))
        {
            if (IsCourseField(fieldToChange))
            {
                DataTable dtCourses = LoadCurrentYearCourses();
                string updCmd_course = "";
                // Each course row gets its own UPDATE keyed on CourseNum. If no branch sets
                // setVals, no statement is issued for that row.
                for (int i=0; i < dtCourses.Rows.Count; i++)
                {
                    courseNum = dtCourses.Rows[i]["CourseNum"].ToString();
                    string setVals = "";

                    if (fieldToChange == "AcadYr")
                    {
                        setVals += " AcademicYear='" + newValue + "'";
                    }
                    else if (fieldToChange == "Cal")
                    {
                        setVals += " Calendar='" + newValue + "'";
                    }
                    else if (fieldToChange == "SeqNum")
                    {
                        setVals += " SequenceNumber='" + newValue + "'";
                    }
                    else if (fieldToChange == "SeqLim")
                    {
                        setVals += " SequenceLimit='" + newValue + "'";
                    }

                    if (setVals != "")
                    {
                        updCmd_course = "UPDATE " + courses_table + " SET " + setVals + " WHERE CourseNum='" + MySqlHelper.EscapeString(courseNum) + "';";
                        try
                        {
                            DataAccess.RunNonQueryTransaction(updCmd_course);
                            // The counter rises only when the call returns without throwing, so it
                            // counts statements that ran rather than rows the database changed.
                            totalRecordsUpdated += 1;
                        }
                        catch
                        {
                            lbl_update_errors.Text = "Error updating for course record. ";
                            System.Data.DataRow DR_error = dt_errors.NewRow();
                            // The error text pads the course number to three digits, so course 7
                            // appears as #007.
                            DR_error["ERROR"] = "#" + courseNum.PadLeft(3, '0') + " - " + courseName + "  Update: " + setVals;
                            dt_errors.Rows.Add(DR_error);
                            anyErrors = true;
                        }

                    }
                }
            }
            else if (IsCourseSectionField(fieldToChange))
            {
                DataTable courseSections = LoadCurrentYearCourseSections();
                string updCmd_course = "";

                for (int i=0; i < courseSections.Rows.Count; i++)
                {
                    courseNum = courseSections.Rows[i]["CourseNum"].ToString();
                    // Sections are loaded together with their course name, so an error row can
                    // show it next to the number.
                    courseName = courseSections.Rows[i]["CourseName"].ToString();
                    string setVals = "";


                    if (fieldToChange == "MarkInd")
                    {
                        setVals += " IsMarkingIndicator='" + newValue + "'";
                    }

                    else if (fieldToChange == "TchrOfRec")
                    {
                        setVals += " IsTeacherOfRecord_Primary='" + newValue + "'";
                    }

                    else if (fieldToChange == "FixedPeriod")
                    {
                        setVals += " IsFixedPeriod='" + newValue + "'";
                    }

                    else if (fieldToChange == "InstrMethod") {
                        // For the method field, the value comes from the method list rather than
                        // the text box and is escaped before use. The list label and the method
                        // description are kept for the summary's New Value line.
                        newValue = ddl_instructional_method.SelectedValue;
                        fieldNameText = ddl_change_field.SelectedItem.Text;
                        txtValInstrMethod = ddl_instructional_method.SelectedItem.Text;
                        setVals += " InstructionMethod='" + MySqlHelper.EscapeString(newValue) + "'";
                    }

                    else if (fieldToChange == "InstrMinutes")
                    {
                        setVals += " InstructionMinutesPerTerm='" + newValue + "'";
                    }

                    else if (fieldToChange == "InstrLanguage")
                    {
                        setVals += " InstructionLanguage='" + newValue + "'";
                    }

                    if (setVals != "")
                    {
                        // The statement targets the course sections table and matches on
                        // CourseNum, as the course branch does.
                        updCmd_course = "UPDATE " + course_sections_table + " SET " + setVals + " WHERE CourseNum='" + MySqlHelper.EscapeString(courseNum) + "';";
                        try {
                            DataAccess.RunNonQueryTransaction(updCmd_course);
                            totalRecordsUpdated += 1;
                        }
                        catch {
                            lbl_update_errors.Text = "Error updating for course section record. ";
                            System.Data.DataRow DR_error = dt_errors.NewRow();
                            DR_error["ERROR"] = "#" + courseNum.PadLeft(3, '0') + " - " + courseName + "  Update: " + setVals;
                            dt_errors.Rows.Add(DR_error);
                            anyErrors = true;
                        }
                        

                    }
                }
            }


            // show udpated courses
            if (totalRecordsUpdated > 0)
            {
                // The summary gets three rows: the field label, the success count and the new
                // value. fieldNameText and txtValInstrMethod are filled only for the method field,
                // so for other fields that row shows just the value.
                System.Data.DataRow DR = DT_report_summary.NewRow();
                DR["ERROR"] = "Course data assigned for data element: " + ddl_change_field.SelectedItem?.ToString();
                DT_report_summary.Rows.Add(DR);
                System.Data.DataRow DR1 = DT_report_summary.NewRow();
                DR1["ERROR"] = "Course or Course Section Records Updated: " + totalRecordsUpdated.ToString();
                DT_report_summary.Rows.Add(DR1);
                System.Data.DataRow DR2 = DT_report_summary.NewRow();
                DR2["ERROR"] = "New Value: " + fieldNameText + " " + newValue + " " + txtValInstrMethod;
                DT_report_summary.Rows.Add(DR2);

                if (totalRecordsUpdated > 0)
                {
                    lbl_updated_records.Visible = true;
                    rpt_updated_records.Visible = true;
                    this.rpt_updated_records.DataSource = dt_updated_records_report;
                    this.rpt_updated_records.DataBind();
                }
                // Errors are listed alongside the summary only when at least one UPDATE threw.
                if (anyErrors == true)
                {
                    lbl_update_errors.Visible = true;
                    rpt_update_errors.Visible = true;
                    this.rpt_update_errors.DataSource = dt_errors;
                    this.rpt_update_errors.DataBind();
                }

                ph_summary.Visible = true;
                this.rpt_summary.DataSource = DT_report_summary;
                this.rpt_summary.DataBind();

            }
            else
            {
                // Reached when no row was loaded or every statement threw; any errors are still
                // listed under the message.
                System.Data.DataRow DR1 = DT_report_summary.NewRow();
                DR1["ERROR"] = "No Course or Course Section Records Required Updating";
                DT_report_summary.Rows.Add(DR1);

                if (anyErrors == true)
                {
                    lbl_update_errors.Visible = true;
                    rpt_update_errors.Visible = true;
                    this.rpt_update_errors.DataSource = dt_errors;
                    this.rpt_update_errors.DataBind();
                }

                ph_summary.Visible = true;
                this.rpt_summary.DataSource = DT_report_summary;
                this.rpt_summary.DataBind();
            }
        }
        else
        {

            System.Data.DataRow DR1 = DT_report_summary.NewRow();
            DR1["ERROR"] = "Invalid Value Specified for Mass Assignment";
            DT_report_summary.Rows.Add(DR1);

            if (anyErrors == true)
            {
                lbl_update_errors.Visible = true;
                rpt_update_errors.Visible = true;
                this.rpt_update_errors.DataSource = dt_errors;
                this.rpt_update_errors.DataBind();
            }

            ph_summary.Visible = true;
            this.rpt_summary.DataSource = DT_report_summary;
            this.rpt_summary.DataBind();
        }
    }

    /// <summary>
    /// Adds fields based on the session year. Up to and including 2022 it adds the course fields
    /// Academic Year and Calendar; before 2022 it also adds the other eight. From 2023 on the list
    /// stays empty. Items are appended, so this depends on running once, on first load.
    /// </summary>
    protected void LoadFieldList()
    {
        short sch_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (sch_year <= 2022)
        {
            ddl_change_field.Items.Add(new ListItem("Academic Year", "AcadYr"));
            ddl_change_field.Items.Add(new ListItem("Calendar", "Cal"));
        }
        if (sch_year < 2022)
        {
            ddl_change_field.Items.Add(new ListItem("Fixed Period Indicator", "FixedPeriod"));
            ddl_change_field.Items.Add(new ListItem("Instructional Language", "InstrLanguage"));
            ddl_change_field.Items.Add(new ListItem("Instructional Method", "InstrMethod"));
            ddl_change_field.Items.Add(new ListItem("Instructional Minutes Per Term", "InstrMinutes"));
            ddl_change_field.Items.Add(new ListItem("Marking Indicator", "MarkInd"));
            ddl_change_field.Items.Add(new ListItem("Sequence Number", "SeqNum"));
            ddl_change_field.Items.Add(new ListItem("Sequence Limit", "SeqLim"));
            ddl_change_field.Items.Add(new ListItem("Teacher of Record", "TchrOfRec"));
        }
    }

    /// <summary>
    /// Fields stored per course section. Together with IsCourseField, this covers every field
    /// ValueIsInRange accepts, and no field appears in both.
    /// </summary>
    protected bool IsCourseSectionField(string field)
    {
        bool result = false;
        if (field == "FixedPeriod" || field == "InstrMethod" || field == "InstrLanguage" || field == "InstrMinutes"
            || field == "MarkInd" || field == "TchrOfRec") { 
            result = true; 
        }
        return result;
    }

    /// <summary>
    /// Fields stored on the course record itself; btn_DoIt_Click checks this set first.
    /// </summary>
    protected bool IsCourseField(string field)
    {
        bool result = false;
        if (field == "AcadYr" || field == "Cal" || field == "SeqNum" || field == "SeqLim") {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Loads every course in the current year and building table that has a non-empty name, ordered
    /// by name. btn_DoIt_Click reads only CourseNum from these rows.
    /// </summary>
    protected DataTable LoadCurrentYearCourses()
    {
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        DataTable courses = new DataTable();

        string thisCMD = "SELECT c.CourseNum, c.CourseName, c.ScedCode as StateCourseCode, c.LongCourseName, c.Calendar, c.AcademicYear, " +
        "c.RecordType, c.SequenceNumber, c.SequenceLimit" +
        " FROM " + courses_table + " c " +
        " WHERE c.CourseName != '' and c.CourseName is not null " +
        " ORDER BY c.CourseName;";

        courses = DataAccess.RunSqlQuerywithDataTable(thisCMD);
        return courses;
    }

    /// <summary>
    /// Unmatched LEFT JOIN columns are NULL, so the WHERE test on c.CourseName drops sections whose
    /// course is missing from the courses table. Only sections of named courses come back, ordered
    /// by course name, number and section.
    /// </summary>
    protected DataTable LoadCurrentYearCourseSections()
    {
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        DataTable courses = new DataTable();

        string thisCMD = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.InstructionMethod, cs.IsMarkingIndicator, cs.InstructionMinutesPerTerm, cs.InstructionLanguage, cs.IsTeacherOfRecord_Primary" +
        " FROM " + course_sections_table + " cs " +
        " LEFT JOIN " + courses_table + " c " +
        " ON cs.CourseNum = c.CourseNum" +
        " WHERE c.CourseName != '' and c.CourseName is not null " +
        " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";

        courses = DataAccess.RunSqlQuerywithDataTable(thisCMD);
        return courses;
    }

    /// <summary>
    /// Hides the summary placeholder and the updated-records and error lists. The other result
    /// lists are hidden again at the start of the next btn_DoIt_Click.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_summary.Visible = false;
        lbl_updated_records.Visible = false;
        rpt_updated_records.Visible = false;
        lbl_update_errors.Visible = false;
        rpt_update_errors.Visible = false;
    }

    /// <summary>
    /// Parses a whole number with int.TryParse and returns 0 on any failure, including null, empty
    /// text, non-digit text and values beyond the int range such as "3000000000". Callers cannot
    /// tell a real 0 from bad input.
    /// </summary>
    protected int My_atol(string in_str)
    {
        int return_int;
        if (!int.TryParse(in_str, out return_int)) { return_int = 0; }
        return return_int;
    }

    /// <summary>
    /// Works like My_atol for doubles: text that cannot be parsed gives 0, and parsing follows the
    /// current culture's number format.
    /// </summary>
    protected double My_atof(string in_str)
    {
        double return_double;
        if (!double.TryParse(in_str, out return_double)) { return_double = 0; }
        return return_double;
    }
}
