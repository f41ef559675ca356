/*
 * Builds a fixed-width text file of student name and birth-date records for an immunization client
 * query and sends it to the browser as a download. The user picks students by grade range, student
 * ID range, homeroom range or a hand-built list. LoadSelect shows the input panel for that choice
 * and loads its data, and the two list boxes move students into and out of the hand-built list.
 * Check_Errors and the export click each build the same kind of query from these inputs: one lists
 * students who lack a birth date, the other passes the rows to ExportImmunizationsClientQueryFile.
 * Every typed or selected value goes through ToSqlNumber before it is joined into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class immunization_export_miic_client_query_file : System.Web.UI.Page
{
    private const short NARRATIVE_LENGTH_TO_DISPLAY = 120;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Required to make the Progress Control to work
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_immunization_list_export);

        // Setup runs on the first load only, so later postbacks keep the selections the user has
        // made.
        if (!Page.IsPostBack)
        {
            // Set user privilege levels
            CurrentUserSettings.GetCurrentUserPriv((int)Priv_Student.PrivType.REPORTS);

            string findClientId = txt_find.ClientID.ToString();
            string lboxClientId = lbox_student_names.ClientID.ToString();

            // Each key-up in the search box calls the page script with both client IDs, so the
            // script can search the student list box for the typed text.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + findClientId + "' , '" + lboxClientId + "');");

            // Grade range is the default choice, so LoadSelect below shows the grade panel and
            // fills both grade lists.
            rbl_select.SelectedValue = "G";

            LoadSelect();

            // If Ralsavio, load the Ralsavio directions
            ph_ralsavio_directions.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN";

            // If not Ralsavio, load other directions
            ph_other_directions.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State != "MN";

            // The birth-date check runs once on first load, so errors for the default grade range
            // show at once.
            Check_Errors();
        }
    }

    /// <summary>
    /// Fills the student picker from a district-wide query or a building-only query, depending on
    /// the login. Each item shows FullName and posts StudentID.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        // Get this list of current students for popup later on
        bool isMember = true;
        DataTable dt;

        // District login
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadStudentNamesDistrict(isMember, true, true);
        }
        else
        {
            dt = NorleTro.Student.LoadStudentNamesBuilding(isMember, true, true);
        }

        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Binds the same grade table to both lists. From selects the first grade and To selects the
    /// last one, so the default range covers every grade the query returns.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt;

        // District login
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
    /// Switching the selection type shows the matching panels again and reruns the error check for
    /// the new choice.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
        Check_Errors();
    }

    /// <summary>
    /// Adds the clicked student to the hand-built list. Picking the same student again adds a
    /// second entry with the same ID.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
        Check_Errors();
    }

    /// <summary>
    /// Removes the clicked student from the hand-built list by passing a new item with the same
    /// value and text.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item);
        Check_Errors();
    }

    /// <summary>
    /// Reads every range input whatever type is chosen and turns each into a number. Only the
    /// clause for the chosen type is added to the query.
    /// </summary>
    protected void btn_export_immunization_list_Click(object sender, EventArgs e)
    {
        String tableName = SqlTableDefinitions.GetAYearTablename("Students");

        string gradeFrom = ToSqlNumber(ddl_grade_from.SelectedValue);
        string gradeTo = ToSqlNumber(ddl_grade_to.SelectedValue);

        string studentFrom = ToSqlNumber(txt_student_from.Text);
        string studentTo = ToSqlNumber(txt_student_to.Text);

        string advisorFrom = ToSqlNumber(txt_advisor_from.Text);
        string advisorTo = ToSqlNumber(txt_advisor_to.Text);

        string studentId = "";
        string studentList = "";
        // Joins the chosen IDs with commas and drops the trailing comma. For example, items 5 and
        // 9 give "5,9," and then "5,9".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                studentId = ToSqlNumber(lbox_student_sub.Items[i].Value);
                studentList = studentList + studentId + ",";
            }
            studentList = studentList.Remove(studentList.Length - 1, 1);
        }


        string selectType = rbl_select.SelectedValue;
        string sqlClause = "";
        string orderBy = "";

        switch (selectType)
        {
            case "S":
                // The sequential ID range is limited to members and sorted by last name with
                // apostrophes removed, so a name with an apostrophe sorts as if it had none.
                sqlClause = "AND s.StudentID BETWEEN " + studentFrom + " AND " + studentTo + " ";
                sqlClause += "AND s.IsMember ";
                orderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                // An empty hand-built list becomes IN (0) with no ordering.
                if (studentList.Length > 0)
                {
                    sqlClause = "AND s.StudentID IN (" + studentList + ") ";
                    // FIND_IN_SET returns each ID's position in the comma list, so rows come back
                    // in the order the students were added.
                    orderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + studentList + "');";
                }
                else
                {
                    sqlClause = "AND s.StudentID IN (0) ";
                    orderBy = "";
                }
                break;
            case "G":
                // The grade range also requires membership and sorts by grade first, then by name.
                sqlClause = "AND s.Grade BETWEEN " + gradeFrom + " AND " + gradeTo + "  ";
                sqlClause += "AND s.IsMember ";
                orderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                sqlClause = "AND s.Homeroom BETWEEN " + advisorFrom + " AND " + advisorTo + " ";
                sqlClause += "AND s.IsMember ";
                orderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        //Build where clause
        string sqlWhere;
        // A district login queries every building. A building login adds a filter on its own
        // building number.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sqlWhere = "";
        }
        else
        {
            sqlWhere = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + " ";
        }

        // Only students with both a last name and a first name are read. The birth date comes back
        // as eight digits in MMDDYYYY form, and a null date of birth comes back as empty text.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID " +
                                                                                   ", Date_Format(s.DateOfBirth, '%m%d%Y') AS BirthDate" +
                                                                                   ", s.FirstName , s.LastName , s.MiddleName , s.SuffixName " +
                                                                                   " FROM " + tableName + " s " +
                                                                                   " WHERE s.LastName <> '' " +
                                                                                   "  AND s.FirstName <> '' " +
                                                                                   sqlWhere + sqlClause + orderBy);
        ExportImmunizationsClientQueryFile(dt);
    }

    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Lists the students in the current selection who have no birth date, because the export
    /// leaves them out. It also shows a one-line summary.
    /// </summary>
    protected void Check_Errors()
    {
        int i_birth_date_error = 0;

        DataTable[] dr = loadDT_summary();
        DataTable dt_summary = dr[0];
        // Cloning gives an empty table with the single ERROR column, ready to collect messages.
        DataTable dtDateErrors = dr[1].Clone();

        lbl_birth_date_errors.Visible = false;
        rpt_birth_date_errors.Visible = false;

        String tablename = SqlTableDefinitions.GetAYearTablename("Students");

        string gradeFrom = ToSqlNumber(ddl_grade_from.SelectedValue);
        string gradeTo = ToSqlNumber(ddl_grade_to.SelectedValue);

        string studentId = "";
        string studentList = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                studentId = ToSqlNumber(lbox_student_sub.Items[i].Value);
                studentList = studentList + studentId + ",";
            }
            studentList = studentList.Remove(studentList.Length - 1, 1);
        }

        string selectType = rbl_select.SelectedValue;
        string sqlClause_Students = "";
        string orderBy = "";

        // Only the hand-built list and the grade range add a filter here. With the ID or homeroom
        // choice no clause is added, so every named student in the login's scope is checked.
        switch (selectType)
        {
            case "R":
                if (studentList.Length > 0)
                {
                    sqlClause_Students = "AND s.StudentID IN (" + studentList + ") ";
                    orderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + studentList + "');";
                }
                else
                {
                    sqlClause_Students = "AND s.StudentID IN (0) ";
                    orderBy = "";
                }
                break;
            case "G":
                sqlClause_Students = "AND s.Grade BETWEEN " + gradeFrom + " AND " + gradeTo + "  ";
                sqlClause_Students += "AND s.IsMember ";
                orderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        //Build where clause
        string sqlWhere = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sqlWhere = "";
        }
        else
        {
            sqlWhere = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + " ";
        }

        DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID " +
                                                                               ", Date_Format(s.DateOfBirth, '%m%d%Y') AS BirthDate" +
                                                                               ", s.FirstName , s.LastName , s.MiddleName , s.SuffixName " +
                                                                               " FROM " + tablename + " s " +
                                                                               " WHERE s.LastName <> '' " +
                                                                               "  AND s.FirstName <> '' " +
                                                                               sqlWhere + sqlClause_Students + orderBy);

        bool dataFound = false;

        for (int icount_students = 0; icount_students < dtStudents.Rows.Count; icount_students++)
        {
            string studentLast = dtStudents.Rows[icount_students]["LastName"].ToString();
            string studentFirst = dtStudents.Rows[icount_students]["FirstName"].ToString();
            string studentBirth = dtStudents.Rows[icount_students]["BirthDate"].ToString();
            // An empty BirthDate is the same test the export uses to skip a row.
            if (studentBirth == "")
            {
                dataFound = false;
                foreach (DataRow row in dtDateErrors.Rows)
                {
                    dataFound = false;
                    // Matching is on the "Last, First" text, so two students with the same name
                    // produce only one message.
                    if (row["ERROR"].ToString().Contains(studentLast + ", " + studentFirst))
                    {
                        dataFound = true;
                        break;
                    }
                }

                if (!dataFound)
                {
                    lbl_birth_date_errors.Text = "Birth Date Errors";

                    DataRow newRow = dtDateErrors.NewRow();
                    newRow["ERROR"] = studentLast + ", " + studentFirst + " - no birth date specified in student data - student will not be included in MIIC Client Query file ";
                    dtDateErrors.Rows.Add(newRow);
                    i_birth_date_error++;
                }
            }
        }

        pnl_summary.Visible = true;

        // The summary always has exactly this one row, whatever the check finds.
        DataRow dr_summ = dt_summary.NewRow();
        dr_summ["ERROR"] = "MIIC Client Query File - export";
        dt_summary.Rows.Add(dr_summ);

        lbl_summary.Visible = true;

        rpt_summary.Visible = true;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // The birth-date label and list are shown only when at least one message was added.
        lbl_birth_date_errors.Visible = i_birth_date_error > 0;
        rpt_birth_date_errors.Visible = i_birth_date_error > 0;
        if (i_birth_date_error > 0)
        {
            rpt_birth_date_errors.DataSource = dtDateErrors;
            rpt_birth_date_errors.DataBind();
        }

        // Sends the changed panel contents back to the browser after a partial postback.
        update_panel_search.Update();
    }

    // Exports Immunization records to MIIC Client Query upload txt file
    protected void ExportImmunizationsClientQueryFile(DataTable dt)
    {
        //Get Ralsavio District numbers
        //* N1   4   District Number of sender
        //* N2   2   Type number for sender
        //* N3   3   Building number for sender
        string districtNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        // The district number, building number and type number are padded with zeros to 3, 4 and 2
        // characters. PadLeft only widens, so longer values stay as they are. For example,
        // lic_DistNum 12, lic_DistType 1 and lic_Number 5 give MIIC_ClientQuery_001201005.txt.
        string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string typeNumber = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

        // Create File name so we only make one pass at file.           
        String fileName = "";

        // setup the file name
        fileName = "MIIC_ClientQuery_" + buildingNumber + typeNumber + districtNumber + ".txt";

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Each row becomes one line. Because the rows come straight from the query, the file
        // follows the query's ORDER BY.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string birthDate = dt.Rows[i]["BirthDate"].ToString();

            // Rows without a birth date are skipped, which matches the messages Check_Errors
            // shows.
            if (birthDate != "")
            {
                // MIIC Registry Search File Layout
                string licenseNum = "";
                // The license field is twenty spaces, since no license or SS number is read.
                licenseNum = licenseNum.PadLeft(20, ' ');

                // Start of data record
                // Record
                // Position     Length      Description
                // --------     ------      ----- 
                // * A1   20  License or SS #
                //* A2   35  Last Name
                //* A3   25  First Name
                //* A4   25  Mi Name
                //* A5   35  Last name for directory*
                //* A6   10  Suffix name
                //* A7   8  DOB
                //* A8   25  Mother's first name
                //* A9   35  Mother's maiden name
                string last = dt.Rows[i]["LastName"].ToString();
                // PadLeft right-aligns each name in its field, so "Lee" becomes 32 spaces followed
                // by Lee. Names longer than the width are not cut.
                last = last.PadLeft(35, ' ');
                string first = dt.Rows[i]["FirstName"].ToString();
                first = first.PadLeft(25, ' ');
                string middle = dt.Rows[i]["MiddleName"].ToString();
                middle = middle.PadLeft(25, ' ');

                string suffix = dt.Rows[i]["SuffixName"].ToString();
                suffix = suffix.PadLeft(10, ' ');
                // Only the suffix is cut back to its width, keeping its first ten characters.
                if (suffix.Length > 10)
                {
                    suffix = suffix.Substring(0, 10);
                }

                string motherFirst = "";
                motherFirst = motherFirst.PadLeft(25, ' ');

                string motherMaiden = "";
                motherMaiden = motherMaiden.PadLeft(35, ' ');

                // Fields are written in this order: license, first, middle, last, suffix, birth
                // date, mother's first, mother's maiden. With every field at its width, a line is
                // 183 characters plus CRLF.
                sb.Append(licenseNum);
                sb.Append(first);
                sb.Append(middle);
                sb.Append(last);
                sb.Append(suffix);
                sb.Append(birthDate);
                sb.Append(motherFirst);
                sb.Append(motherMaiden);
                sb.Append("\r\n");
            }
        }

        // Write the StringBuilder object to a text file and serve it to the
        // client as an attachment
        string tempFile = Path.GetTempFileName();
        StreamWriter sw = new StreamWriter(new FileStream(tempFile, FileMode.Create));
        sw.Write(sb.ToString());
        sw.Close();
        FileInfo fi = new FileInfo(tempFile);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fi.FullName);
        Response.Flush();
        fi.Delete();
        // Response.End stops the page, so no page markup is added after the file content.
        Response.End();
    }

    /// <summary>
    /// Shows only the panel for the selected type. The list choice clears the hand-built list and
    /// reloads names, the grade choice reloads the grade lists, and the ID and homeroom choices
    /// blank their text boxes. Any other value changes nothing.
    /// </summary>
    protected void LoadSelect()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                break;

            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                break;

            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;

            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Returns two empty tables with one string column, ERROR. Index 0 is used for the summary, and
    /// index 1 is the template that Check_Errors clones for birth-date messages.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt = new DataTable();
        DataTable dtReturn = new DataTable();
        DataColumn dtColumn = new DataColumn();

        DataTable[] dtArray = new DataTable[2];

        dtColumn = new DataColumn();
        dtColumn.DataType = System.Type.GetType("System.String");
        dtColumn.ColumnName = "ERROR";
        dt.Columns.Add(dtColumn);

        dtReturn = dt.Clone();

        dtArray[0] = dtReturn;
        dtArray[1] = dt;

        return dtArray;
    }

    // Returns the entered value as a plain number for the query, or 0 when it is not a number
    private static string ToSqlNumber(string value)
    {
        // Parses with the invariant culture and NumberStyles.Number, which allows a sign,
        // thousands separators and surrounding spaces. So "1,000" gives "1000", " 12 " gives "12",
        // and anything else, including empty text, gives "0". Only digits, a sign and a decimal
        // point reach the SQL text.
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "0";
    }
}
