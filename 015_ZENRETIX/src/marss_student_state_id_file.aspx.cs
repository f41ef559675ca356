/*
 * Runs a Web Forms page that checks a building's students for missing birth dates and downloads
 * their identity data as a fixed-width text file. check_errors and LoadStudentData send the same
 * two-branch UNION query, filtered by the grade chosen in ddl_grade. check_errors turns the rows
 * into a summary and a birth-date error list bound to repeaters. LoadStudentData reshapes the rows
 * into nine padded string columns, which run_export joins into undelimited CRLF lines and streams
 * to the browser through a temporary file. The grade list must be bound before either query runs,
 * because both read ddl_grade.SelectedValue.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using NorleTro;


public partial class marss_student_state_id_file : System.Web.UI.Page
{
    private readonly string todays_date = System.DateTime.Now.ToString();
    /// <summary>
    /// Hold the text and line count of the last export; run_export sets them.
    /// </summary>
    private System.Text.StringBuilder string_builder;
    private int builder_cnt;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes these controls do full postbacks rather than partial UpdatePanel ones, so
        // run_export can replace the whole response with a file download.
        ScriptManager scriptMgr = ScriptManager.GetCurrent(Page);
        scriptMgr.RegisterPostBackControl(btn_capture);
        scriptMgr.RegisterPostBackControl(btn_check_errors);
        scriptMgr.RegisterPostBackControl(ddl_grade);
        // Runs only on the first request; later postbacks keep the dropdown items and repeater
        // bindings from view state.
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // When logged into the district, only the in-district panel is shown and the
                // method returns here, so the privilege check, LoadGrades and check_errors below
                // run only outside the district.
                return;
            }
            // Privilege 7 gates the rest of the page; Redirect ends the request, so a user without
            // it never reaches LoadGrades.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // The grades must be bound before check_errors, because check_errors reads
            // ddl_grade.SelectedValue to build its grade filter.
            LoadGrades();
            check_errors();
        }
    }

    /// <summary>
    /// Binds ddl_grade to the grades from Student.LoadGradesBuilding and returns the same table.
    /// </summary>
    protected DataTable LoadGrades()
    {
        DataTable dtResult = Student.LoadGradesBuilding();
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "Grade";
        ddl_grade.DataSource = dtResult;
        ddl_grade.DataBind();
        // "All" goes after the bound grades, not before them.
        ListItem liGrade = new ListItem("All", "All");
        ddl_grade.Items.Insert(ddl_grade.Items.Count, liGrade);
        // Index 0 selects the first grade from the data, not "All". For example, grades 1, 2 and 3
        // give the items 1, 2, 3, All with "1" selected.
        ddl_grade.SelectedIndex = 0;
        return dtResult;
    }

    /// <summary>
    /// Rebuilds the summary and error list whenever a different grade is chosen.
    /// </summary>
    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        check_errors();
    }

    /// <summary>
    /// Handler for the capture button; it leads to run_export through export.
    /// </summary>
    protected void Export_SSID_File(object sender, EventArgs e)
    {
        export();
    }

    protected void export()
    {
        run_export();
    }

    /// <summary>
    /// Button handler that reruns the birth-date check for the grade now selected.
    /// </summary>
    protected void Check_Errors(object sender, EventArgs e)
    {
        check_errors();
    }

    /// <summary>
    /// Queries the building's students for the current grade filter, lists those without a birth
    /// date, and binds a five-line summary plus the error list to the repeaters.
    /// </summary>
    protected void check_errors()
    {
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var scroTable = "StuContactRefOther";
        var attTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        var marssTable = SqlTableDefinitions.GetAYearTablename("Marss");
        var earlyEdTable = "earlyeducation_mn";
        var lic_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // A missing session value converts to 0, because Convert.ToInt16 returns 0 for a null
        // object.
        var year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        var nextyear = year + 1;

        // Both tables from loadDT_summary have a single string column named ERROR; the errors
        // table is one more empty copy of that schema.
        DataTable[] dt = loadDT_summary();
        DataTable dt_summary = dt[0];
        DataTable dt_errors_stu = dt[1].Clone();

        lbl_birth_date_errors.Visible = false;
        rpt_birth_date_errors.Visible = false;

        // Counts only the error lines actually added, so a repeated name is counted once.
        int intRecordsWithErrors = 0;
        string extraOrder = "";
        // The sort drops apostrophes from last names, so a name like O'Brien sorts as OBrien; it
        // applies to the whole UNION result.
        extraOrder = " ORDER BY REPLACE(LastName, '''', ''), FirstName";

        //Filter max grade(s)
        string max_grade_filter = "";
        // Only "All" or an integer adds no filter or an exact-grade filter. Any other text gives
        // no filter, so every grade is included.
        string max_grade = ddl_grade.SelectedValue;
        if (max_grade != "All")
        {
            int grade_value;
            if (int.TryParse(max_grade, out grade_value))
            {
                max_grade_filter = " AND s.Grade = " + grade_value;
            }
        }

        // The first branch takes state-reported students outside grade 98. The second adds
        // students with an early-education row for the session year, with neither restriction.
        // UNION drops rows that are identical in both branches, so such a student appears once.
        var dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                 ", s.LastName " +
                                 ", s.FirstName " +
                                 ", s.MiddleName " +
                                 ", s.SuffixName " +
                                 ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                 ", s.Gender " +
                                 ", s.LegalLastName " +
                                 ", s.LegalFirstName " +
                                 ", s.LegalMiddleName " +
                                 ", s.LegalSuffixName " +
                                 ", Date_Format(s.DateOfBirth, '%Y%m%d') AS BirthDate " +
                                 ", s.Grade AS SGRADE " +
                                 ", scro.MarssAlternateID " +
                                 " FROM " + studentTable + " s" +
                                 " JOIN " + scroTable + " scro" +
                                 " ON s.StuRefNum = scro.StuRefNum " +
                                 " WHERE s.DbBuildingNumber = " + lic_num +
                                 " AND s.Grade <> 98 " +
                                 " AND s.IsIncludeInStateReporting = 1 " +
                                 max_grade_filter +
                                 " UNION SELECT s.StuRefNum " +
                                 ", s.LastName " +
                                 ", s.FirstName " +
                                 ", s.MiddleName " +
                                 ", s.SuffixName " +
                                 ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                 ", s.Gender " +
                                 ", s.LegalLastName " +
                                 ", s.LegalFirstName " +
                                 ", s.LegalMiddleName " +
                                 ", s.LegalSuffixName " +
                                 ", Date_Format(s.DateOfBirth, '%Y%m%d') AS BirthDate " +
                                 ", s.Grade AS SGRADE " +
                                 ", scro.MarssAlternateID " +
                                 " FROM " + studentTable + " s" +
                                 " JOIN " + scroTable + " scro" +
                                 " ON s.StuRefNum = scro.StuRefNum " +
                                 " JOIN " + earlyEdTable + " ees" +
                                 " ON s.sturefnum = ees.sturefnum " +
                                 " AND ees.year = " + year +
                                 " WHERE s.DbBuildingNumber = " + lic_num +
                                 max_grade_filter +
                                 extraOrder + ";");

        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            //Missing birth date
            if (dt_students.Rows[i]["BirthDate"].ToString().Trim().Length == 0)
            {
                // A null date comes back as DBNull, whose ToString is empty, so it counts as
                // missing.
                bool foundError = false;
                var lastName = dt_students.Rows[i]["LastName"].ToString().Trim();
                var firstName = dt_students.Rows[i]["FirstName"].ToString().Trim();
                //Make sure only 1 problem listed per student
                foreach (DataRow drError in dt_errors_stu.Rows)
                {
                    foundError = false;
                    // Matching is by the "Last, First" text. Two students with the same trimmed
                    // last and first names therefore give one line and one count.
                    if (drError["ERROR"].ToString().Contains(lastName + ", " + firstName))
                    {
                        foundError = true;
                        break;
                    }
                }

                // The label text is set only when an error is found; its visibility is still
                // decided after the loop.
                if (!foundError)
                {
                    lbl_birth_date_errors.Text = "Birth Date Errors";
                    var drError = dt_errors_stu.NewRow();
                    drError["ERROR"] = lastName + ", " + firstName + " - no birth date specified in student data ";
                    dt_errors_stu.Rows.Add(drError);
                    intRecordsWithErrors++;
                }
            }
        }

        // The summary rows are added in display order: title, grade, record count, school year,
        // error count.
        var row_summary = dt_summary.NewRow();
        row_summary["ERROR"] = "Early Education Student - file export";
        dt_summary.Rows.Add(row_summary);

        var row_summary_2 = dt_summary.NewRow();
        row_summary_2["ERROR"] = "Grade Level(s) Specified: " + ddl_grade.SelectedValue;
        dt_summary.Rows.Add(row_summary_2);

        var row_summary_3 = dt_summary.NewRow();
        row_summary_3["ERROR"] = "Number of Records: " + dt_students.Rows.Count;
        dt_summary.Rows.Add(row_summary_3);

        var row_summary_4 = dt_summary.NewRow();
        // Shows the school year as a span, for example 2024 as "2024-2025".
        row_summary_4["ERROR"] = "Records for School Year " + year + "-" + nextyear;
        dt_summary.Rows.Add(row_summary_4);

        var row_summary_8 = dt_summary.NewRow();
        row_summary_8["ERROR"] = "Student Birth Date Errors: " + intRecordsWithErrors;
        dt_summary.Rows.Add(row_summary_8);

        lbl_summary.Visible = true;
        rpt_summary.Visible = true;

        // The summary is always shown, even when the query returns no students.
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // The error repeater is bound only when errors exist; otherwise it stays hidden from the
        // reset at the top.
        if (intRecordsWithErrors > 0)
        {
            lbl_birth_date_errors.Visible = true;
            rpt_birth_date_errors.Visible = true;

            rpt_birth_date_errors.DataSource = dt_errors_stu;
            rpt_birth_date_errors.DataBind();
        }


        // Re-renders the errors update panel so the newly bound repeaters reach the browser.
        update_panel_errors.Update();

    }

    /// <summary>
    /// Replaces every character other than ASCII letters, apostrophe, hyphen and space with a
    /// space, keeping the length. For example, "José Jr." becomes "Jos  Jr " (the é and the dot
    /// become spaces). A null argument throws when ToCharArray is called.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        char[] str_return = TempStr_str.ToCharArray();
        string Allowed_bad = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";

        for (int i = 0; i < str_return.Length; i++)
        {
            if (!Allowed_bad.Contains(str_return[i].ToString()))
            {
                str_return[i] = ' ';
            }
        }

        return new string(str_return);
    }

    /// <summary>
    /// Runs the same query as check_errors and maps each row into a nine-column string table whose
    /// column order sets the field order of the export lines.
    /// </summary>
    protected DataTable LoadStudentData()
    {
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var scroTable = "StuContactRefOther";
        var attTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        var marssTable = SqlTableDefinitions.GetAYearTablename("Marss");
        var earlyEdTable = "earlyeducation_mn";
        var lic_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        var year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string extraOrder = "";
        extraOrder = " ORDER BY REPLACE(LastName, '''', ''), FirstName";

        //Filter max grade(s)
        string max_grade_filter = "";
        string max_grade = ddl_grade.SelectedValue;
        if (max_grade != "All")
        {
            int grade_value;
            if (int.TryParse(max_grade, out grade_value))
            {
                max_grade_filter = " AND s.Grade = " + grade_value;
            }
        }

        var dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                 ", s.LastName " +
                                 ", s.FirstName " +
                                 ", s.MiddleName " +
                                 ", s.SuffixName " +
                                 ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                 ", s.Gender " +
                                 ", s.LegalLastName " +
                                 ", s.LegalFirstName " +
                                 ", s.LegalMiddleName " +
                                 ", s.LegalSuffixName " +
                                 ", Date_Format(s.DateOfBirth, '%Y%m%d') AS BirthDate " +
                                 ", s.Grade AS SGRADE " +
                                 ", scro.MarssAlternateID " +
                                 " FROM " + studentTable + " s" +
                                 " JOIN " + scroTable + " scro" +
                                 " ON s.StuRefNum = scro.StuRefNum " +
                                 " WHERE s.DbBuildingNumber = " + lic_num +
                                 " AND s.Grade <> 98 " +
                                 " AND s.IsIncludeInStateReporting = 1 " +
                                 max_grade_filter +
                                 " UNION SELECT s.StuRefNum " +
                                 ", s.LastName " +
                                 ", s.FirstName " +
                                 ", s.MiddleName " +
                                 ", s.SuffixName " +
                                 ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                 ", s.Gender " +
                                 ", s.LegalLastName " +
                                 ", s.LegalFirstName " +
                                 ", s.LegalMiddleName " +
                                 ", s.LegalSuffixName " +
                                 ", Date_Format(s.DateOfBirth, '%Y%m%d') AS BirthDate " +
                                 ", s.Grade AS SGRADE " +
                                 ", scro.MarssAlternateID " +
                                 " FROM " + studentTable + " s" +
                                 " JOIN " + scroTable + " scro" +
                                 " ON s.StuRefNum = scro.StuRefNum " +
                                 " JOIN " + earlyEdTable + " ees" +
                                 " ON s.sturefnum = ees.sturefnum " +
                                 " AND ees.year = " + year +
                                 " WHERE s.DbBuildingNumber = " + lic_num +
                                 max_grade_filter +
                                 extraOrder + ";");

        // All nine columns are strings, so padding added in LoadActiveStudents is kept exactly as
        // written.
        DataTable dt_student = new DataTable();
        //string MARSS_ALT_ID
        var dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MARSS_ALT_ID";
        dt_student.Columns.Add(dc);

        //string GENDER
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GENDER";
        dt_student.Columns.Add(dc);

        //string BIRTH_DATE
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BIRTH_DATE";
        dt_student.Columns.Add(dc);

        //string LAST_NAME
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LAST_NAME";
        dt_student.Columns.Add(dc);

        //string FIRST_NAME
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FIRST_NAME";
        dt_student.Columns.Add(dc);

        //string MIDDLE_NAME
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MIDDLE_NAME";
        dt_student.Columns.Add(dc);
                
        //string SUFFIX_NAME     
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SUFFIX_NAME";
        dt_student.Columns.Add(dc);

        //string DISTRICT_NUMBER
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DISTRICT_NUMBER";
        dt_student.Columns.Add(dc);

        //string DISTRICT_TYPE
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DISTRICT_TYPE";
        dt_student.Columns.Add(dc);
                
        // Fills dt_student in the query's sort order, one output row per query row.
        LoadActiveStudents(dt_temp, dt_student);
        return dt_student;
    }

    /// <summary>
    /// Converts each query row into padded fixed-width fields and appends it to dt_student, which
    /// must already have the nine columns from LoadStudentData.
    /// </summary>
    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student)
    {
        for (int i = 0; i < dt_temp.Rows.Count; ++i)
        {
            var row3 = dt_student.NewRow();

            // PadLeft only lengthens. For example, "12345" becomes "0000000012345", while an ID
            // longer than 13 characters stays as it is.
            string MARSS_ALT_ID_str = dt_temp.Rows[i]["MarssAlternateID"].ToString().PadLeft(13, '0');
            // The district number and type are the same for every row; they come from the current
            // building settings.
            string DISTRICT_NUMBER_str = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
            string DISTRICT_TYPE_str = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

            string GENDER_str = dt_temp.Rows[i]["Gender"].ToString();
            string BIRTH_DATE_str = dt_temp.Rows[i]["BirthDate"].ToString();
            string LAST_NAME_str = dt_temp.Rows[i]["LastName"].ToString().Trim();
            string FIRST_NAME_str = dt_temp.Rows[i]["FirstName"].ToString().Trim();
            string MIDDLE_NAME_str = dt_temp.Rows[i]["MiddleName"].ToString().Trim();
            string SUFFIX_NAME_str = dt_temp.Rows[i]["SuffixName"].ToString().Trim();

            string LegalLastName_str = dt_temp.Rows[i]["LegalLastName"].ToString().Trim();
            string LegalFirstName_str = dt_temp.Rows[i]["LegalFirstName"].ToString().Trim();
            string LegalMiddleName_str = dt_temp.Rows[i]["LegalMiddleName"].ToString().Trim();
            string LegalSuffixName_str = dt_temp.Rows[i]["LegalSuffixName"].ToString().Trim();

            string workingLast = "";
            string workingFirst = "";
            string workingMiddle = "";
            string workingSuffix = "";

            // Legal first and last names are used only as a pair: both must be non-empty, or else
            // both regular names are used.
            if (LegalLastName_str != "" && LegalFirstName_str != "")
            {

                workingFirst = LegalFirstName_str;
                workingLast = LegalLastName_str;

            }
            else
            {
                workingFirst = FIRST_NAME_str;
                workingLast = LAST_NAME_str;

            }


            // The middle name and the suffix are chosen on their own, legal value first, then the
            // regular one, else empty.
            if (LegalMiddleName_str != "")
            {
                workingMiddle = LegalMiddleName_str;

            }
            else if (MIDDLE_NAME_str != "")
            {
                workingMiddle = MIDDLE_NAME_str;
            }



            if (LegalSuffixName_str != "")
            {
                workingSuffix = LegalSuffixName_str;

            }
            else if (SUFFIX_NAME_str != "")
            {
                workingSuffix = SUFFIX_NAME_str;
            }


            // Filtering happens before padding, so a removed character becomes a space inside the
            // field and does not shorten it.
            workingLast = MassageStringForPermittedCharactersOnly(workingLast);
            workingFirst = MassageStringForPermittedCharactersOnly(workingFirst);
            workingMiddle = MassageStringForPermittedCharactersOnly(workingMiddle);
            workingSuffix = MassageStringForPermittedCharactersOnly(workingSuffix);

            // Pads the last, first and middle names to 40 characters and the suffix to 5. A longer
            // value keeps its full length, because PadRight never truncates.
            workingLast = workingLast.PadRight(40, ' ');
            workingFirst = workingFirst.PadRight(40, ' ');
            workingMiddle = workingMiddle.PadRight(40, ' ');
            workingSuffix = workingSuffix.PadRight(5, ' ');

            row3["MARSS_ALT_ID"] = MARSS_ALT_ID_str;
            row3["DISTRICT_NUMBER"] = DISTRICT_NUMBER_str;
            row3["DISTRICT_TYPE"] = DISTRICT_TYPE_str;
            row3["GENDER"] = GENDER_str;
            row3["BIRTH_DATE"] =BIRTH_DATE_str;
            row3["LAST_NAME"] = workingLast;
            row3["FIRST_NAME"] = workingFirst;
            row3["MIDDLE_NAME"] = workingMiddle;
            row3["SUFFIX_NAME"] = workingSuffix;

            dt_student.Rows.Add(row3);
        }

    }


    /// <summary>
    /// Writes one CRLF-terminated line per student to a temporary file and sends it as a download.
    /// It ends the response, so no page markup follows the file.
    /// </summary>
    protected void run_export()
    {
        DataTable dt_file = new DataTable();
        
        // Pads the building, district number and district type to 3, 4 and 2 digits for the file
        // name.
        var lic_num = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        var lic_dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        var lic_dist_type = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
       
        // For example, a fall year of 24 gives "25", while 5 gives "06".
        var short_year = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        string actualFileName = "";
        
        string actualFilePath = "";
        StreamWriter file = null;

        string file_head = "SSID" + short_year;
        // Gives a name such as SSID_ followed by the 4-digit district number, 2-digit type,
        // 3-digit building and the short year, then .txt.
        actualFileName = "SSID_" + lic_dist_num + lic_dist_type + lic_num + short_year + ".txt";

        // GetTempFileName creates an empty file with a unique name; FileMode.Create then reopens
        // it for writing.
        actualFilePath = Path.GetTempFileName();
        file = new StreamWriter(new FileStream(actualFilePath, FileMode.Create));

        // LoadStudentData reads ddl_grade, so the export uses the grade selected at the time of
        // the postback.
        var dt_result = LoadStudentData();

        StringBuilder builder = new StringBuilder();

        // Fields are joined with no delimiter, so each field's position on the line depends on the
        // padded widths of the fields before it.
        int intColumnCount = dt_result.Columns.Count;
        int intLineCount = 0;
        for (int i = 0; i < dt_result.Rows.Count; i++)
        {
            for (int k = 0; k < intColumnCount; k++)
            {
                // A DataRow returns DBNull rather than null for empty database values, and
                // Convert.ToString turns DBNull into an empty string.
                if (dt_result.Rows[i][k] != null)
                    builder.Append(Convert.ToString(dt_result.Rows[i][k]));
            }
            // Every line, including the last, ends with CRLF, so intLineCount equals the number of
            // students.
            builder.Append("\r\n");
            intLineCount++;
        }

        string_builder = builder;
        builder_cnt = intLineCount;

        // The whole text is built in memory first and written in one call; closing the writer
        // flushes it before the file is read back.
        file.Write(builder.ToString());
        file.Close();
        FileInfo fileInfo = new FileInfo(actualFilePath);
        
        // Clear removes any page output buffered so far, so the response holds only the file.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + actualFileName);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fileInfo.FullName);
        // Adds the line count as a custom "count" response header.
        Response.AddHeader("count", intLineCount.ToString());
        Response.Flush();
        // The temporary file is deleted only after Flush has sent its contents.
        fileInfo.Delete();

        // Response.End stops the rest of the page lifecycle, so no page markup is rendered after
        // the file.
        Response.End();

    }

/// <summary>
/// Event handler that starts the same export as the capture button.
/// </summary>
protected void test_init(object sender, EventArgs e)
{
  run_export();
}


#region DataTable for binding to controls
/// <summary>
/// Returns two empty tables with the same single string column, ERROR. check_errors uses index 0
/// for the summary and a clone of index 1 for the error list.
/// </summary>
protected DataTable[] loadDT_summary()
{
    //Create DataTable for Summary 
    DataTable summary = new DataTable();

    DataTable dt = new DataTable();
        var dc = new DataColumn();
        //Column 1
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ERROR";
        summary.Columns.Add(dc);

        // Clone copies only the schema, so the summary starts empty.
        dt = summary.Clone();
        DataTable[] returned_dt = new DataTable[2];
    returned_dt[0] = dt;
    returned_dt[1] = summary;
    return returned_dt;
}
#endregion
}
