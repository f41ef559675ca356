/*
 * Lets a user pick students by ID range, a hand-picked list, grade range or homeroom range, warns
 * about picked students who have no birth date, and downloads a fixed-width text file with one
 * line per student who has one. Page_Load sets defaults and calls LoadSelect, then Check_Errors;
 * changing the mode repeats that pair. Check_Errors and the export click each build the same WHERE
 * and ORDER BY from rbl_select, so a change to one selection rule must be made in both. Every user
 * value placed in the SQL goes through SqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Ionic.Zip;
using MySql.Data.MySqlClient;
using ZENRETIX.WhoIsIn.SchoolBusses;
using ZENRETIX.WhoIsIn.Transcripts;
using ZENRETIX.WhoIsIn.AcceleratedReader;
using ZENRETIX.WhoIsIn.Alerts;
using ZENRETIX.WhoIsIn.FeeManager;
using ZENRETIX.WhoIsIn.Immunizations;
using ZENRETIX.WhoIsIn.InsuredStudents;
using ZENRETIX.WhoIsIn.Licensing;
using ZENRETIX.WhoIsIn.ParentAccess;
using ZENRETIX.WhoIsIn.Security;
using ZENRETIX.WhoIsIn.StudentAccess;
using ZENRETIX.WhoIsIn.StudentLunch;
using ZENRETIX.WhoIsIn.Nutrikids;
using ZENRETIX.WhoIsIn.GradeBook;

public partial class immunization_export_iris_query_file : System.Web.UI.Page
{

    private const Int16 NARRATIVE_LENGTH_TO_DISPLAY = 120;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button makes its click a full postback rather than an
        // asynchronous update-panel postback, so the file written to Response in
        // ExportImmunizationsDemographicFile reaches the browser as a download.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_immunization_list_export);

        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.Security.Immunization);

            string textBoxValue = txt_find.ClientID.ToString();
            string list_box = lbox_student_names.ClientID.ToString();

            // Rendered ClientIDs are passed because the client-side ids differ from the server
            // ids; each key press in the search box calls ListBoxFind with both elements.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + textBoxValue + "' , '" + list_box + "');");

            // Grade range is the default mode, so the first LoadSelect shows the grade panel and
            // fills both grade lists.
            rbl_select.SelectedValue = "G";
            // The upload placeholder is shown only when the current building's license state is
            // "IA".
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                ph_upload_patient_file_ia.Visible = true;
            }

            // LoadSelect must run first: in grade mode Check_Errors reads the grade dropdowns,
            // which are empty until LoadGrades binds them.
            LoadSelect();
            Check_Errors();
        }
    }


    /// <summary>
    /// Fills the source list box with student names sorted by last name; the StudentID value of
    /// each item is what later goes into the picked list and the query.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        Boolean sort_by_lname = true;
        DataTable dt = new DataTable();

        // A district login lists students from all buildings; otherwise only the current
        // building's students are listed.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadStudentNamesDistrict(sort_by_lname, true, true);
        }
        else
        {
            dt = NorleTro.Student.LoadStudentNamesBuilding(sort_by_lname, true, true);
        }
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Binds one grade table to both dropdowns and selects the first and last entries, so the
    /// default range covers every listed grade.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadGradesDistrict();
        }
        else
        {
            dt = NorleTro.Student.LoadGradesBuilding();
        }
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Re-running Check_Errors after the panels change keeps the birth-date warnings in step with
    /// the newly chosen mode.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadSelect();
        Check_Errors();
    }

    /// <summary>
    /// Copies the clicked student into the picked list; clicking the same student again adds a
    /// second entry with the same ID.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem lb_item = new ListItem();
        lb_item.Value = lbox_student_names.SelectedItem.Value;
        lb_item.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(lb_item);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// ListItem equality compares Value and Text, so this freshly built item removes the first
    /// picked entry matching the clicked one.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem lb_item = new ListItem();
        lb_item.Value = lbox_student_sub.SelectedItem.Value;
        lb_item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(lb_item);
    }

    /// <summary>
    /// Check_Errors runs first only to refresh the warnings on screen; its result does not stop the
    /// export, which rebuilds the same filter and sends every returned row to
    /// ExportImmunizationsDemographicFile.
    /// </summary>
    protected void btn_export_immunization_list_Click(Object sender, EventArgs e)
    {
        string year_range = SqlTableDefinitions.GetAYearTablename("Students");

        Check_Errors();
        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        string student_from = txt_student_from.Text;
        string student_to = txt_student_to.Text;
        string empl_lname_from = txt_advisor_from.Text;
        string empl_lname_to = txt_advisor_to.Text;
        string sub_id = "";
        string student_id_list = "";
        string student_id_in_list = "";
        // Two joined forms of the picked IDs are built: a raw one for FIND_IN_SET and a quoted one
        // for IN. Picks 1001 and A7 give "1001,A7" and "1001,'A7'".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int n = 0; n < lbox_student_sub.Items.Count; n++)
            {
                sub_id = lbox_student_sub.Items[n].Value;
                student_id_list = student_id_list + sub_id + ",";
                student_id_in_list = student_id_in_list + SqlLiteral(sub_id) + ",";
            }
            // The trailing comma is removed; the Count check above guarantees each string is
            // non-empty here.
            student_id_list = student_id_list.Remove(student_id_list.Length - 1, 1);
            student_id_in_list = student_id_in_list.Remove(student_id_in_list.Length - 1, 1);
        }

        //error checks in Check_Errors().....


        string select = rbl_select.SelectedValue;
        string where = "";
        string order_by = "";
        // S is an ID range, R the picked list, G a grade range, A a homeroom range. All except R
        // also require s.IsMember. The REPLACE call strips apostrophes (the SQL '''' is one quote)
        // so last names sort without them.
        switch (select)
        {
            case "S":
                where = "AND s.StudentID BETWEEN " + SqlLiteral(student_from) + " AND " + SqlLiteral(student_to) + " ";
                where = where + "AND s.IsMember ";
                order_by = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                where = "AND s.StudentID IN (" + student_id_in_list + ") ";
                // FIND_IN_SET returns the 1-based position of the ID in the raw list, so rows come
                // back in the order the students were picked.
                order_by = "ORDER BY FIND_IN_SET(s.StudentID, '" + MySqlHelper.EscapeString(student_id_list) + "');";
                break;
            case "G":
                where = "AND s.Grade BETWEEN " + SqlLiteral(grade_from) + " AND " + SqlLiteral(grade_to) + "  ";
                where = where + "AND s.IsMember ";
                order_by = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                where = "AND s.Homeroom BETWEEN " + SqlLiteral(empl_lname_from) + " AND " + SqlLiteral(empl_lname_to) + " ";
                where = where + "AND s.IsMember ";
                order_by = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                break;
        }

        string bldg_string = "";
        // A district login adds no building filter, so students from all buildings are queried.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // All
            bldg_string = "";
        }
        else
        {
            bldg_string = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // DateOfBirth is formatted as MMDDYYYY, eight characters; a NULL date comes back as
        // DBNull, whose ToString is "", and that empty string is how both Check_Errors and the
        // export detect a missing birth date.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , Date_Format(s.DateOfBirth, '%m%d%Y') AS BirthDate, s.FirstName , s.LastName , s.MiddleName , s.SuffixName , s.Gender " +
                " FROM " + year_range + " s " +

                " WHERE s.LastName <> ''  " +
                "   AND s.FirstName <> '' " +
                bldg_string +

                where + order_by);

        ExportImmunizationsDemographicFile(dt);
    }

    protected void btn_check_errors_Click(Object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Runs the same student query as the export, collects one message per student name with a
    /// blank birth date, always adds the summary row, binds both repeaters and refreshes the update
    /// panel.
    /// </summary>
    protected void Check_Errors()
    {
        int errorCount = 0;

        // Both tables have only the ERROR string column; Clone copies the schema without rows, so
        // the detail table starts empty.
        DataTable[] dtArray = loadDT_summary();
        DataTable dt_summary = dtArray[0];
        DataTable dt_birth_as_problem_detail = dtArray[1].Clone(); ;

        lbl_birth_date_errors.Visible = false;
        rpt_birth_date_errors.Visible = false;

        string year_range = SqlTableDefinitions.GetAYearTablename("Students");

        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        string student_from = txt_student_from.Text;
        string student_to = txt_student_to.Text;
        string empl_lname_from = txt_advisor_from.Text;
        string empl_lname_to = txt_advisor_to.Text;
        string sub_id = "";
        string student_id_list = "";
        string student_id_in_list = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int n = 0; n < lbox_student_sub.Items.Count; n++)
            {
                sub_id = lbox_student_sub.Items[n].Value;
                student_id_list = student_id_list + sub_id + ",";
                student_id_in_list = student_id_in_list + SqlLiteral(sub_id) + ",";
            }
            student_id_list = student_id_list.Remove(student_id_list.Length - 1, 1);
            student_id_in_list = student_id_in_list.Remove(student_id_in_list.Length - 1, 1);
        }


        string select = rbl_select.SelectedValue;
        string where = "";
        string order_by = "";
        switch (select)
        {
            case "S":
                where = "AND s.StudentID BETWEEN " + SqlLiteral(student_from) + " AND " + SqlLiteral(student_to) + " ";
                where = where + "AND s.IsMember ";
                order_by = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                where = "AND s.StudentID IN (" + student_id_in_list + ") ";
                order_by = "ORDER BY FIND_IN_SET(s.StudentID, '" + MySqlHelper.EscapeString(student_id_list) + "');";
                break;
            case "G":
                where = "AND s.Grade BETWEEN " + SqlLiteral(grade_from) + " AND " + SqlLiteral(grade_to) + "  ";
                where = where + "AND s.IsMember ";
                order_by = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                where = "AND s.Homeroom BETWEEN " + SqlLiteral(empl_lname_from) + " AND " + SqlLiteral(empl_lname_to) + " ";
                where = where + "AND s.IsMember ";
                order_by = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                break;
        }

        string bldg_string = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // All
            bldg_string = "";
        }
        else
        {
            bldg_string = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // The query is skipped in picked-list mode while nothing is picked, since
        // student_id_in_list would be empty and yield "IN ()".
        if (select != "R" || student_id_list != "")
        {
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , Date_Format(s.DateOfBirth, '%m%d%Y') AS BirthDate, s.FirstName , s.LastName , s.MiddleName , s.SuffixName , s.Gender " +
                "   FROM " + year_range + " s " +
                "  WHERE s.LastName <> '' " +
                "    AND s.FirstName <> '' " + bldg_string + where + order_by);

            Boolean found = false;
            //   loop through and look for students with blank birthdates (invalid for immun exchange)

            for (int n = 0; n < dt.Rows.Count; n++)
            {
                string lname = dt.Rows[n]["LastName"].ToString();
                string fname = dt.Rows[n]["FirstName"].ToString();

                // Before adding, existing messages are scanned for the text "Last, First", so
                // students whose names match an earlier message are listed once; errorCount counts
                // only messages actually added.
                if (dt.Rows[n]["BirthDate"].ToString() == "")
                {
                    found = false;
                    foreach (DataRow row in dt_birth_as_problem_detail.Rows)
                    {
                        found = false;
                        if (row["ERROR"].ToString().Contains(lname + ", " + fname))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        lbl_birth_date_errors.Text = "Birth Date Errors";
                        DataRow dr1 = dt_birth_as_problem_detail.NewRow();
                        dr1["ERROR"] = lname + ", " + fname + " - no birth date specified in student data - student will not be included in IRIS Query file ";
                        dt_birth_as_problem_detail.Rows.Add(dr1);

                        errorCount++;
                    }
                }
            }
        }

        pnl_summary.Visible = true;
        DataRow drd = dt_summary.NewRow();
        drd["ERROR"] = "IRIS Patient File - export";
        dt_summary.Rows.Add(drd);

        lbl_summary.Visible = true;
        rpt_summary.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // Visibility set here overrides the Text assigned in the loop: with no added messages both
        // the label and the repeater stay hidden.
        lbl_birth_date_errors.Visible = errorCount > 0;
        rpt_birth_date_errors.Visible = errorCount > 0;

        if (errorCount > 0)
        {
            rpt_birth_date_errors.DataSource = (DataTable)dt_birth_as_problem_detail;
            rpt_birth_date_errors.DataBind();
        }

        // Asks the update panel to re-render so the refreshed summary and warnings appear after an
        // asynchronous postback.
        update_panel_search.Update();
    }

    /// <summary>
    /// Each row with a birth date becomes one line: C, the 32-character padded StuRefNum, three
    /// 50-character name fields and the 8-character date, 191 characters plus CRLF. Rows without a
    /// birth date are left out, matching the warning from Check_Errors.
    /// </summary>
    protected void ExportImmunizationsDemographicFile(DataTable dt)
    {
        // Name parts are zero-padded: district "57", type "1" and building "9" give "0057", "01"
        // and "009", so the file is named IRIS_Inbound_Query_File_005701009.txt.
        string building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string district_number = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string district_type = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        string district_sch_year = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        string building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;

        string fileName = "";
        fileName = "IRIS_Inbound_Query_File_" + district_number + district_type + building_number + ".txt";

        StringBuilder sb = new StringBuilder();
        for (int n = 0; n < dt.Rows.Count; n++)
        {
            string birth_date = dt.Rows[n]["BirthDate"].ToString();
            if (birth_date != "")
            {
                string student_record = "C";                                                                //  record type
                string pad32zero = dt.Rows[n]["StuRefNum"].ToString();
                // PadLeft and PadRight never truncate, so each field keeps its fixed width only
                // while the value fits: StuRefNum 4521 becomes 28 zeros followed by 4521.
                pad32zero = pad32zero.PadLeft(32, '0');                                                     // patient identifier
                string first_name = dt.Rows[n]["FirstName"].ToString();
                first_name = GalmeNia.Common_thread_safe.StringCleaner(first_name).PadRight(50, ' ');    // first name
                string middle_name = dt.Rows[n]["MiddleName"].ToString();
                middle_name = GalmeNia.Common_thread_safe.StringCleaner(middle_name).PadRight(50, ' ');  // middle name
                string last_name = dt.Rows[n]["LastName"].ToString();  //  Last name and family name
                last_name = GalmeNia.Common_thread_safe.StringCleaner(last_name).PadRight(50, ' ');

                // final output fields we are sending
                sb.Append(student_record);  //        1 C  record type                 field data type: The character valueC
                sb.Append(pad32zero);       //       32 A  patient identifier          question CP1: Patient identifier (i.e., unique identifier in the school health data management system)           xml:textbox
                sb.Append(first_name);      //       50 A  Patient first name          question QRY11: Patient first name  xml:textbox
                sb.Append(middle_name);     //       50 A  Patient middle name         question QRY14: Patient middle name xml:textbox
                sb.Append(last_name);       //       50 A  Patient last name           question QRY12: Patient last name   xml:textbox
                sb.Append(birth_date);      //        8 D  date of birth               question  QRY3: Patient birth date  xml:datepicker
                sb.Append("\r\n");
            }
        }
        string data_string = sb.ToString();

        // The text is written to a temporary file, streamed as an attachment and then deleted once
        // flushed; Response.End stops the page so no page markup follows the file.
        string newFileName = System.IO.Path.GetTempFileName();
        System.IO.StreamWriter newFile = new System.IO.StreamWriter(new FileStream(newFileName, FileMode.Create));
        newFile.Write(data_string);
        newFile.Close();

        FileInfo exp_file = new FileInfo(newFileName);

        Response.Clear();
        string strFile = "attachment;filename=" + fileName;
        Response.AppendHeader("content-disposition", strFile);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(exp_file.FullName);
        Response.Flush();
        exp_file.Delete();
        Response.End();
    }

    /// <summary>
    /// Shows only the placeholder for the chosen mode. R clears earlier picks and reloads the full
    /// student list, and G rebinds the grades, resetting the range to all grades; S and A load
    /// nothing.
    /// </summary>
    protected void LoadSelect()
    {
        string select = rbl_select.SelectedValue.ToString();
        switch (select)
        {
            case "S":
                ph_sequential.Visible = true;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Builds two empty tables, each with a single string column ERROR: index 0 holds the summary,
    /// index 1 the per-student birth-date messages.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt_error = new DataTable();
        DataTable dt_guidance_problem = new DataTable();

        DataColumn MyDataColumn;

        DataTable[] myDataTables = new DataTable[2];


        MyDataColumn = new DataColumn();
        MyDataColumn.DataType = System.Type.GetType("System.String");
        MyDataColumn.ColumnName = "ERROR";
        dt_error.Columns.Add(MyDataColumn);

        dt_guidance_problem = dt_error.Clone();

        myDataTables[0] = dt_guidance_problem;
        myDataTables[1] = dt_error;

        return myDataTables;
    }

    //  numbers go in as they are, anything else as an escaped string literal
    protected static string SqlLiteral(string value)
    {
        // NumberStyles.Number with the invariant culture accepts surrounding spaces, a sign,
        // thousands separators and a decimal point, and the value is re-emitted normalized: "
        // 1,000 " becomes 1000 and "007" becomes 7.
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        // Anything that is not a number is quoted after MySqlHelper.EscapeString escapes its
        // quotes and backslashes; null is treated as an empty string and becomes ''.
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }



}
