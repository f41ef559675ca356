/*
 * Builds a printable and exportable health report for a chosen set of students, which are picked
 * sequentially by student ID, from a hand-built list, by grade range or by homeroom range. Each
 * search and export handler rebuilds the same WHERE and ORDER BY fragments from the page controls,
 * then runs MySQL queries through RunSqlQuerywithDataTable. The print path puts seven result
 * tables into a DataSet related on StuRefNum and binds them to nested repeaters. The export paths
 * reshape rows into a DataTable and hand it to ExportFile_To_Text through session keys. Section
 * checkboxes and the visit log sort order persist as user preferences.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class print_health_records : System.Web.UI.Page
{
    /// <summary>
    /// Maximum number of narrative characters shown in the notes column that search() returns.
    /// Longer narratives are cut to this length and given a trailing "...", so a 200-character
    /// narrative comes back as 120 characters plus three dots, 123 in all.
    /// </summary>
    private const short NARRATIVE_LENGTH_TO_DISPLAY = 120;

    /// <summary>
    /// District time zone value read from SysInfo_AdminInfo on first load. It is kept in ViewState,
    /// so it is still there on later postbacks without another query, and an unset value reads as
    /// an empty string rather than null. btn_search_Click uses it as the target zone of every
    /// CONVERT_TZ call.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string value = (string)ViewState["pDistrictTimeZoneValue"];
            if (value != null)
                return value;
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Display text paired with pDistrictTimeZoneValue, filled from the TimeZoneText column in the
    /// same first-load query. It is kept in ViewState the same way and reads as an empty string
    /// when unset.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string value = (string)ViewState["pDistrictTimeZoneText"];
            if (value != null)
                return value;
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    #region Event Handlers

    /// <summary>
    /// Sets up the page. The ScriptManager registration runs on every request, while the time zone
    /// lookup, the find-as-you-type hookup, the default selection mode and the saved preferences
    /// are loaded only on the first, non-postback request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the three export buttons as postback controls makes them cause a full page
        // postback instead of an asynchronous UpdatePanel postback, which a file download response
        // needs. ScriptManager.GetCurrent must find a ScriptManager on the page, or the next line
        // dereferences null.
        ScriptManager manager = ScriptManager.GetCurrent(Page);
        manager.RegisterPostBackControl(btn_history_export);
        manager.RegisterPostBackControl(btn_immunization_grid_export);
        manager.RegisterPostBackControl(btn_immunization_list_export);

        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(5);

            int panelID = 0;
            string sqlString = "";

            // get the Time Zone the district's schools are set to
            string sTheTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", panelID);
            // Only the first row of the admin table is read, so the table must have at least one
            // row; an empty result makes Rows[0] throw before the page finishes loading.
            sqlString = "SELECT TimeZoneValue, TimeZoneText " +
                        "FROM " + sTheTable + ";";
            DataTable dt_admin = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);
            pDistrictTimeZoneValue = dt_admin.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt_admin.Rows[0]["TimeZoneText"].ToString();

            // The client IDs are passed to the ListBoxFind script so that typing in the find box
            // can search the student list box on the browser side without a postback.
            string txtboxClientID = txt_find.ClientID.ToString();
            string lboxClientID = lbox_student_names.ClientID.ToString();

            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txtboxClientID + "' , '" + lboxClientID + "');");

            // prime the pump so the procedures for a button click do not have to do the same each time.
            // basically, if the user presses a button, this is what will happen.
            rbl_select.SelectedValue = "G";     // radio button selection
            // Setting the radio list to G before LoadSelect makes the first page show the grade
            // panel and fill both grade drop-downs. This means a search or export run straight
            // away already has a valid grade range.
            LoadSelect();

            // Restores the visit log sort order and the six section checkboxes from saved
            // preferences. Every later change to these controls writes all seven values back
            // through SavePrintHealthRecordPrefs.
            LoadPrintHealthRecordPrefs();
        }
    }

    /// <summary>
    /// Fills the left-hand list box with every student name, showing FullName and carrying
    /// StudentID as the value. These values later become the comma list used by the R selection
    /// mode.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        bool isLoad = true;
        DataTable dt = new DataTable();

        // A district login loads students from all buildings, and any other login loads only the
        // current building. The grade and building filters elsewhere in the page follow the same
        // rule.
        if (Lic_Specs.LoggedIntoDistrict())
            dt = NorleTro.Student.LoadStudentNamesDistrict(isLoad, true, true);
        else
            dt = NorleTro.Student.LoadStudentNamesBuilding(isLoad, true, true);

        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();

    }// LoadStudents();

    /// <summary>
    /// Fills both grade drop-downs from the same grade table. Values are GradeNumber, which may
    /// begin with K for kindergarten groups, as the G branches of the query builders expect.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
            dt = NorleTro.Student.LoadGradesAllDistrict(false);
        else
            dt = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        // The from list starts at its first entry and the to list at its last, so the default
        // range covers every grade. If the table had no rows, setting SelectedIndex to Count - 1,
        // which is -1, would leave the to list with no selection.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }// LoadGrades();

    /// <summary>
    /// Switching the selection mode only changes which input panel is visible and resets that
    /// panel's inputs. No query runs until a search or export button is pressed.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }// rbl_select_OnSelectedIndexChanged()


    /// <summary>
    /// Copies the clicked student into the selection list box. Nothing checks for duplicates, so
    /// clicking the same name twice adds it twice. In the SQL this only repeats the same ID inside
    /// IN and FIND_IN_SET.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem itmTheItem = new ListItem();
        itmTheItem.Value = lbox_student_names.SelectedItem.Value;
        itmTheItem.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(itmTheItem);
        lbox_student_sub.DataBind();

    }// lbox_student_names_SelectedIndexChanged()

    /// <summary>
    /// Clicking a student in the selection list removes it. A new ListItem with the same value and
    /// text is built for Remove, which finds the item through ListItem equality on value and text.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem itmTheItem = new ListItem();
        itmTheItem.Value = lbox_student_sub.SelectedItem.Value;
        itmTheItem.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(itmTheItem);
    }// lbox_student_sub_SelectedIndexChanged()

    /// <summary>
    /// Exports one row per selected student, with demographics and then date and exemption columns
    /// for each tracked vaccine dose, as a comma-separated file. The student rows are chosen with
    /// the same selection rules as the on-screen search.
    /// </summary>
    protected void btn_export_immunization_grid_Click(object sender, EventArgs e)
    {
        // initializations ///////////////////////////////////////////
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");

        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;

        // Typed ID and homeroom bounds go through SqlNumber, so each bound is either a plain
        // number or the word NULL. A NULL bound makes BETWEEN match no rows.
        string student_selection_from = SqlNumber(txt_student_from.Text);
        string student_selection_to = SqlNumber(txt_student_to.Text);

        string advisor_selection_from = SqlNumber(txt_advisor_from.Text);
        string advisor_selection_to = SqlNumber(txt_advisor_to.Text);

        string random_string = "";
        string student_selection_string = "";
        int iLoop;
        // Builds a comma list of the chosen student IDs in list box order. For example, items 101
        // and 205 produce "101,205," and the trailing comma is then removed. When the list is
        // empty the string stays empty.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (iLoop = 0; iLoop < lbox_student_sub.Items.Count; iLoop++)
            {
                random_string = lbox_student_sub.Items[iLoop].Value;
                student_selection_string += random_string + ",";
            }
            student_selection_string = student_selection_string.Remove(student_selection_string.Length - 1, 1);
        }

        string selection = rbl_select.SelectedValue;

        string select_string = "";
        string order_by_string = "";
        // Each mode sets the extra WHERE conditions and the ORDER BY clause. S is an ID range, R
        // the hand-picked list, G a grade range and A a homeroom range. Any other value leaves
        // both strings empty, which means no extra filter and no ordering.
        switch (selection)
        {
            case "S":
                // The bare "AND s.IsMember" tests the column for truth, so only students whose
                // IsMember is non-zero are kept in the sequential range.
                select_string = "AND s.StudentID BETWEEN " + student_selection_from + " AND " + student_selection_to + " ";
                select_string += "AND s.IsMember ";
                order_by_string = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                // The hand-picked list is not limited to members. FIND_IN_SET returns each ID's
                // position in the comma list, so rows come out in the order the user picked them:
                // with "205,101", student 205 comes first.
                select_string = "AND s.StudentID IN (" + student_selection_string + ") ";
                order_by_string = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_selection_string + "');";
                break;
            case "G":
                select_string = "AND s.IsMember = 1 ";

                // Kindergarten grade values look like a K followed by one digit, and Substring(1,
                // 1) takes that digit as the kindergarten group. All kindergarten rows also need
                // Grade = 0. For example, from K2 to K4 becomes KindergartenGroup BETWEEN 2 AND 4
                // AND Grade = 0.
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    string gf = grade_from.Substring(1, 1);
                    string gt = grade_to.Substring(1, 1);

                    // A to value of K0 with a non-zero from value is read as open-ended. For
                    // example, from K2 to K0 keeps group 0 and groups 2 to 6, while a plain
                    // BETWEEN 2 AND 0 would match nothing.
                    if (gf != "0" && gt == "0")
                    {
                        select_string = select_string + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " +
                                        gf + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        select_string = select_string + "AND s.KindergartenGroup BETWEEN " + gf + " AND " + gt +
                                        " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !(grade_to.Contains("K")))
                {
                    string gf = grade_from.Substring(1, 1);

                    if (gf != "0")
                    {
                        select_string = select_string + "AND (((s.KindergartenGroup BETWEEN " + gf + " AND 6 AND s.Grade = 0) " +
                                                      "OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) " ;
                    }
                    else
                    {
                        // When the from value is K0, only kindergarten group 0 is added to grades
                        // 1 through the to value. In this branch gf is always "0", so it is
                        // concatenated as that literal group number.
                        select_string = select_string + "AND ((s.KindergartenGroup = " + gf + " AND s.Grade = 0) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) " ;
                    }

                }
                else
                {
                    // Numeric ranges go straight into BETWEEN. A from value with K and a numeric
                    // to value is handled above, but a numeric from value with a K to value
                    // reaches this branch with the K text unchanged.
                    select_string = select_string + "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                }

                // Grade mode sorts by grade first and then by last name, with apostrophes
                // stripped, so a name with an apostrophe sorts as if it had none.
                order_by_string = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                select_string = "AND s.Homeroom BETWEEN " + advisor_selection_from + " AND " + advisor_selection_to + " ";
                select_string += "AND s.IsMember ";
                order_by_string = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        // A district login sees every building. A building login adds a DbBuildingNumber filter
        // using the current license number, and this filter comes before the mode-specific
        // conditions.
        string whereBuilding = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            whereBuilding = "";
        }
        else
        {
            whereBuilding = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }


        // DISTINCT returns one row per student. Age is whole years: DATEDIFF gives days, dividing
        // by 365.25 and truncating turns 3653 days into 10.
        string sqlString = "SELECT DISTINCT " +
                                "s.StuRefNum , " +
                                "s.StudentID , " +
                                "s.FirstName , " +
                                "s.LastName , " +
                                "s.IsMember , " +
                                "s.LockerNumber , " +
                                "s.Gender , " +
                                "s.Homeroom , " +
                                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                                "DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , " +
                                "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS Age, " +
                                "s.Grade  " +
                            "FROM " + studentTablename + " s  " +
                            "WHERE s.LastName <> ''   " +
                            "AND s.FirstName <> '' " +
                            whereBuilding +
                            select_string +
                            order_by_string;

        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // Turns the student rows into the wide immunization grid. StuRefNum is the first grid
        // column because LoadRowWithImmunizationsForAStudent matches immunization rows on it.
        DataTable dt = LoadImmunizationsGrid(dt_stu);

        // StuRefNum is dropped only after the grid is built, because the per-student dose lookup
        // needs it. It is an internal key and does not belong in the exported file.
        dt.Columns.Remove("StuRefNum");


        // Export the completed report
        Session["ExportFileName"] = "Health_Immunization_Grid_Export.csv";
        // ExportFile_To_Text takes no arguments, so the file name, delimiter, header row count and
        // table go to it through these session keys. They must all be set before it is called.
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        PrireTia.Common.ExportFile_To_Text();
    }// btn_export_immunization_grid_Click();

    /// <summary>
    /// Exports one row per immunization record, not one row per student, for the selected students.
    /// It uses the same selection rules as the grid export but orders each student's rows by
    /// vaccine description and date.
    /// </summary>
    protected void btn_export_immunization_list_Click(object sender, EventArgs e)
    {
        // initializations ///////////////////////////////////////////
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");

        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;

        string student_selection_from = SqlNumber(txt_student_from.Text);
        string student_selection_to = SqlNumber(txt_student_to.Text);

        string advisor_selection_from = SqlNumber(txt_advisor_from.Text);
        string advisor_selection_to = SqlNumber(txt_advisor_to.Text);

        string random_string = "";
        string student_selection_string = "";
        int iLoop;
        if (lbox_student_sub.Items.Count > 0)
        {
            for (iLoop = 0; iLoop < lbox_student_sub.Items.Count; iLoop++)
            {
                random_string = lbox_student_sub.Items[iLoop].Value;
                student_selection_string += random_string + ",";
            }
            student_selection_string = student_selection_string.Remove(student_selection_string.Length - 1, 1);
        }

        string selection = rbl_select.SelectedValue;

        string select_string = "";
        string order_by_string = "";
        switch (selection)
        {
            case "S":
                select_string = "AND s.StudentID BETWEEN " + student_selection_from + " AND " + student_selection_to + " ";
                select_string += "AND s.IsMember ";
                // Each ORDER BY here adds si.Description and i.Date after the student ordering, so
                // one student's doses of the same vaccine come out together in date order.
                order_by_string = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, si.Description, i.Date;";
                break;
            case "R":
                select_string = "AND s.StudentID IN (" + student_selection_string + ") ";
                order_by_string = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_selection_string + "'), si.Description, i.Date;";
                break;
            case "G":
                select_string = "AND s.IsMember = 1 ";

                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    string gf = grade_from.Substring(1, 1);
                    string gt = grade_to.Substring(1, 1);

                    if (gf != "0" && gt == "0")
                    {
                        select_string = select_string + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " +
                                        gf + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        select_string = select_string + "AND s.KindergartenGroup BETWEEN " + gf + " AND " + gt +
                                        " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !(grade_to.Contains("K")))
                {
                    string gf = grade_from.Substring(1, 1);

                    if (gf != "0")
                    {
                        select_string = select_string + "AND (((s.KindergartenGroup BETWEEN " + gf + " AND 6 AND s.Grade = 0) " +
                                                      "OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) " ;
                    }
                    else
                    {
                        select_string = select_string + "AND ((s.KindergartenGroup = " + gf + " AND s.Grade = 0) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) " ;
                    }

                }
                else
                {
                    select_string = select_string + "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                }

                order_by_string = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, si.Description, i.Date;";
                break;
            case "A":
                select_string = "AND s.Homeroom BETWEEN " + advisor_selection_from + " AND " + advisor_selection_to + " ";
                select_string += "AND s.IsMember ";
                order_by_string = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, si.Description, i.Date;";
                break;
        }

        string whereBuilding = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            whereBuilding = "";
        }
        else
        {
            whereBuilding = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // get immunization records

        string immunTablename = "Immunizations";
        string static_immunizations = "static_immunizations";
        string static_immunizationexemptioncodes = "static_immunizationexemptioncodes";
        string static_immunizationdosagecodes = "static_immunizationdosagecodes";

        // The inner joins keep only immunization records whose type, exemption code and dose code
        // all have matching lookup rows, and only students who have at least one such record.
        // immDate is computed but not copied out; the export uses the raw i.Date column.
        string sqlString = "SELECT " +
                                    "s.StuRefNum , " +
                                    "s.StudentID , " +
                                    "s.FirstName , " +
                                    "s.LastName , " +
                                    "s.Grade , " +
                                    "si.Abbreviation, " +
                                    "si.Description, " +
                                    "i.DateType, " +
                                    "If(i.DateType=0,DATE_FORMAT(i.Date, '%c/%e/%Y'),If(DateType=1,DATE_FORMAT(i.Date, '%c/%Y'),DATE_FORMAT(i.Date, '%Y'))) AS immDate , " +
                                    "i.Date, " +
                                    "sx.Abbreviation AS Exemption, " +
                                    "if(i.IsAdministeredAtSchool=0,'N','Y') AS AtSchool, " +
                                    "if(i.IsValid=0,'N','Y') AS Valid, " +
                                    "sd.Abbreviation AS DoseType, " +
                                    "i.Source, " +
                                    "i.Comment " +
                            "FROM " + immunTablename + " i  " +
                            "INNER JOIN " + static_immunizations + " si  ON i.Type=si.ImmunizationCode  " +
                            "INNER JOIN " + static_immunizationexemptioncodes + " sx  ON i.Exemption=sx.ExemptionID  " +
                            "INNER JOIN " + static_immunizationdosagecodes + " sd  ON i.Dose=sd.DoseID  " +
                            "INNER JOIN " + studentTablename + " s  ON i.StuRefNum=s.StuRefNum  " +
                            "WHERE s.LastName <> ''   " +
                            "AND s.FirstName <> '' " +
                            whereBuilding +
                            select_string +
                            order_by_string;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // create the outgoing table and structure
        DataTable dt_immun = new DataTable();

        // add columns
        DataColumn col;

        col = new DataColumn("LastName");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("FirstName");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("StudentID");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Grade");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Date");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Abbrev");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Description");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("AtSchool");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Valid");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Dose");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Exemption");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Source");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        col = new DataColumn("Comment");
        col.DataType = Type.GetType("System.String");
        dt_immun.Columns.Add(col);

        // move on data to outgoing dataTable
        for (int r = 0; r < dt.Rows.Count; r++)
        {
            DataRow dr = dt_immun.NewRow();

            dr[0] = dt.Rows[r]["LastName"].ToString();
            dr[1] = dt.Rows[r]["FirstName"].ToString();
            dr[2] = dt.Rows[r]["StudentID"].ToString();
            dr[3] = dt.Rows[r]["Grade"].ToString();
            dr[4] = dt.Rows[r]["Date"].ToString();
            dr[5] = dt.Rows[r]["Abbreviation"].ToString();
            dr[6] = dt.Rows[r]["Description"].ToString();
            dr[7] = dt.Rows[r]["AtSchool"].ToString();
            dr[8] = dt.Rows[r]["Valid"].ToString();
            dr[9] = dt.Rows[r]["DoseType"].ToString();
            dr[10] = dt.Rows[r]["Exemption"].ToString();
            dr[11] = dt.Rows[r]["Source"].ToString();
            dr[12] = dt.Rows[r]["Comment"].ToString();

            dt_immun.Rows.Add(dr);
        }

        // Export the completed report
        Session["ExportFileName"] = "Health_Immunization_List_Export.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_immun;
        PrireTia.Common.ExportFile_To_Text();

    }// btn_export_immunization_list_Click();

    /// <summary>
    /// Exports the health history query from search() as a CSV. The three key columns are removed
    /// first because they are internal identifiers.
    /// </summary>
    protected void btn_export_health_history_Click(object sender, EventArgs e)
    {
        // search() returns three tables: index 0 is immunizations, 1 is health history and 2 is
        // students with notes. All three queries run even though only the history table is used
        // here.
        DataTable dt = search()[1];        // 0 is immunizations, 1 is history, 2 is students with notes.

        DataColumn[] k = new DataColumn[1];
        dt.PrimaryKey = k;

        // remove any constraints that might be there so we can delete columns
        for (int loop = 1; loop <= dt.Constraints.Count; loop++)
        {
            string constraintNum = "Constraint" + loop.ToString();
            dt.Constraints.Remove(constraintNum);
        }

        // StuRefNum, StuNum and AutoSequenceID come from the history query's select list and are
        // dropped so the export shows only readable student and history fields.
        dt.Columns.Remove("StuRefNum");
        dt.Columns.Remove("StuNum");
        dt.Columns.Remove("AutoSequenceID");

        // Export the completed report
        Session["ExportFileName"] = "Health_History_Text_Report.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        PrireTia.Common.ExportFile_To_Text();

    }// btn_export_health_history_Click();


    #endregion  // Event Handlers

    #region Normal Methods

    // only a plain number may go into the SQL text
    protected static string SqlNumber(string value)
    {
        // Returns the value as a culture-invariant decimal string, or the SQL word NULL if it does
        // not parse. For example, "12" gives "12", "12.50" keeps its scale and gives "12.50",
        // "1e3" gives "1000" because NumberStyles.Float allows an exponent, and an empty or
        // non-numeric box gives NULL.
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            return number.ToString(CultureInfo.InvariantCulture);
        return "NULL";
    }

    /// <summary>
    /// Fills the dose columns of one grid row from the student's immunization rows. For each
    /// vaccine group it filters dt_immune by StuRefNum and a flag column, then writes the 1st, 2nd
    /// and later matching rows into dose slots 1, 2 and so on. Rows beyond the last slot are
    /// ignored, and slots with no matching row keep their defaults.
    /// </summary>
    protected DataRow LoadRowWithImmunizationsForAStudent(DataRow dr, DataTable dt_immune)
    {
        string stu = dr["StuRefNum"].ToString();

        // pick out just those rows with this stuRef
        string strRow = "StuRefNum = " + stu;
        DataRow[] foundRows = dt_immune.Select(strRow);


        // MMR - 3 doses
        string required_date = "";
        string required_exempt = "";
        string exemptionID = "";

        // MMR 1 & 2 & 3
        exemptionID = "StuRefNum = " + stu + " AND IsMMR = 1";
        // DataTable.Select with no sort argument returns rows in the table's own order, which is
        // the StudentName order of the immunization query, not date order. The dose numbering
        // therefore follows that row order.
        DataRow[] dr_imm = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_imm.Length; rows++)
        {
            required_exempt = dr_imm[rows]["Exemption"].ToString();
            // Only the MMR group turns an empty exemption into "0". The other groups copy the
            // value as it is, so an empty exemption there overwrites the column default of "0"
            // with an empty string.
            if (required_exempt.Length < 1)
                required_exempt = "0";
            required_date = dr_imm[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["MMR 1"] = required_date;
                dr["MMR 1 Exempt"] = required_exempt;
            }
            if (rows == 1)
            {
                dr["MMR 2"] = required_date;
                dr["MMR 2 Exempt"] = required_exempt;
            }
            if (rows == 2)
            {
                dr["MMR 3"] = required_date;
                dr["MMR 3 Exempt"] = required_exempt;
            }
        }


        // DTP 1 to 6 - 6 doses

        exemptionID = "StuRefNum = " + stu + " AND IsDTP = 1";
        // DTP uses the IsDTP flag and fills up to six dose slots. A student with seven DTP rows
        // has the seventh ignored, because no branch matches row index 6.
        DataRow[] dr_immDTP = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_immDTP.Length; rows++)
        {
            required_exempt = dr_immDTP[rows]["Exemption"].ToString();
            required_date = dr_immDTP[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["DTP 1"] = required_date;
                dr["DTP 1 Exempt"] = required_exempt;
            }
            if (rows == 1)
            {
                dr["DTP 2"] = required_date;
                dr["DTP 2 Exempt"] = required_exempt;
            }
            if (rows == 2)
            {
                dr["DTP 3"] = required_date;
                dr["DTP 3 Exempt"] = required_exempt;
            }
            if (rows == 3)
            {
                dr["DTP 4"] = required_date;
                dr["DTP 4 Exempt"] = required_exempt;
            }
            if (rows == 4)
            {
                dr["DTP 5"] = required_date;
                dr["DTP 5 Exempt"] = required_exempt;
            }
            if (rows == 5)
            {
                dr["DTP 6"] = required_date;
                dr["DTP 6 Exempt"] = required_exempt;
            }
        }


        // Tetanus - 3 doses

        exemptionID = "StuRefNum = " + stu + " AND IsTd = 1";
        // Tetanus doses are the rows flagged IsTd, not IsDTPTd, and up to three are kept.
        DataRow[] dr_immTet = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_immTet.Length; rows++)
        {
            required_exempt = dr_immTet[rows]["Exemption"].ToString();
            required_date = dr_immTet[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["Tetanus 1"] = required_date;
                dr["Tetanus 1 Exempt"] = required_exempt;
            }
            if (rows == 1)
            {
                dr["Tetanus 2"] = required_date;
                dr["Tetanus 2 Exempt"] = required_exempt;
            }
            if (rows == 2)
            {
                dr["Tetanus 3"] = required_date;
                dr["Tetanus 3 Exempt"] = required_exempt;
            }
        }

        // Polio - 6 doses
        exemptionID = "StuRefNum = " + stu + " AND IsPolio = 1";
        // Polio takes up to six doses from rows flagged IsPolio.
        DataRow[] dr_imm6 = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_imm6.Length; rows++)
        {
            required_exempt = dr_imm6[rows]["Exemption"].ToString();
            required_date = dr_imm6[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["Polio 1"] = required_date;
                dr["Polio 1 Exempt"] = required_exempt;
            }
            if (rows == 1)
            {
                dr["Polio 2"] = required_date;
                dr["Polio 2 Exempt"] = required_exempt;
            }
            if (rows == 2)
            {
                dr["Polio 3"] = required_date;
                dr["Polio 3 Exempt"] = required_exempt;
            }
            if (rows == 3)
            {
                dr["Polio 4"] = required_date;
                dr["Polio 4 Exempt"] = required_exempt;
            }
            if (rows == 4)
            {
                dr["Polio 5"] = required_date;
                dr["Polio 5 Exempt"] = required_exempt;
            }
            if (rows == 5)
            {
                dr["Polio 6"] = required_date;
                dr["Polio 6 Exempt"] = required_exempt;
            }
        }

        //HepB (hepatitis B) - 4 doses
        exemptionID = "StuRefNum = " + stu + " AND IsHepB = 1";
        // Hep B takes up to four doses from rows flagged IsHepB.
        DataRow[] dr_imm7 = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_imm7.Length; rows++)
        {
            required_exempt = dr_imm7[rows]["Exemption"].ToString();
            required_date = dr_imm7[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["Hep B 1"] = required_date;
                dr["Hep B 1 Exempt"] = required_exempt;
            }
            if (rows == 1)
            {
                dr["Hep B 2"] = required_date;
                dr["Hep B 2 Exempt"] = required_exempt;
            }
            if (rows == 2)
            {
                dr["Hep B 3"] = required_date;
                dr["Hep B 3 Exempt"] = required_exempt;
            }
            if (rows == 3)
            {
                dr["Hep B 4"] = required_date;
                dr["Hep B 4 Exempt"] = required_exempt;
            }
        }

        // HIB (haemophilus influenzae type b) - 4 doses
        exemptionID = "StuRefNum = " + stu + " AND IsHib = 1";
        // HIB takes up to four doses from rows flagged IsHib.
        DataRow[] dr_imm8 = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_imm8.Length; rows++)
        {
            required_exempt = dr_imm8[rows]["Exemption"].ToString();
            required_date = dr_imm8[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["HIB 1"] = required_date;
                dr["HIB 1 Exempt"] = required_exempt;
            }
            if (rows == 1)
            {
                dr["HIB 2"] = required_date;
                dr["HIB 2 Exempt"] = required_exempt;
            }
            if (rows == 2)
            {
                dr["HIB 3"] = required_date;
                dr["HIB 3 Exempt"] = required_exempt;
            }
            if (rows == 3)
            {
                dr["HIB 4"] = required_date;
                dr["HIB 4 Exempt"] = required_exempt;
            }
        }


        // varicella ID=9 OR ID=10 - 2 doses
        exemptionID = "StuRefNum = " + stu + " AND (ImmuneType = 9 OR ImmuneType = 10)";
        // Varicella is chosen by immunization type code rather than by a flag column, and rows of
        // type 9 and type 10 share the same two slots in row order.
        DataRow[] dr_imm9 = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_imm9.Length; rows++)
        {
            required_exempt = dr_imm9[rows]["Exemption"].ToString();
            required_date = dr_imm9[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["Varicella 1"] = required_date;
                dr["Varicella 1 Exempt"] = required_exempt;
            }
            if (rows == 1)
            {
                dr["Varicella 2"] = required_date;
                dr["Varicella 2 Exempt"] = required_exempt;
            }
        }

        // Chicken pox ID=11 = 1 dose
        exemptionID = "StuRefNum = " + stu + " AND ImmuneType = 11";
        // Chicken pox uses type code 11 and has a single slot, so only the first matching row is
        // kept.
        DataRow[] dr_imm10 = dt_immune.Select(exemptionID);
        for (int rows = 0; rows < dr_imm10.Length; rows++)
        {
            required_exempt = dr_imm10[rows]["Exemption"].ToString();
            required_date = dr_imm10[rows]["Date"].ToString();
            if (rows == 0)
            {
                dr["Chicken Pox 1"] = required_date;
                dr["Chicken Pox 1 Exempt"] = required_exempt;
            }
        }

        // The same row object that was passed in is returned after filling. The caller still has
        // to add it to its table.
        return dr;

    }
    /// <summary>
    /// Builds the wide immunization grid: one string column per name in coltext, one row per
    /// student in dt_stu, with dose dates and exemptions filled by
    /// LoadRowWithImmunizationsForAStudent. The immunization query is run once and then filtered in
    /// memory for each student, instead of running a query per student.
    /// </summary>
    protected DataTable LoadImmunizationsGrid(DataTable dt_stu)
    {
        // prepare to build the outgoing dataTable
        // strings are to match varable names here as well
        string[] coltext = new string[] { "StuRefNum",
                "Last Name",
                "First Name",
                "Stu ID#",
                "Birthdate",
                "Age",
                "Grade",
                "Gender",
                "Homeroom",
                "Locker Number",
                "Contact Name",
                "Address",
                "Address2",
                "City",
                "State",
                "Zip",
                "County",
                "Home Phone", "Work Phone",
                "Doctor", "Doc Phone",
                "MMR 1", "MMR 1 Exempt",
                "MMR 2", "MMR 2 Exempt",
                "MMR 3", "MMR 3 Exempt",
                "DTP 1", "DTP 1 Exempt",
                "DTP 2", "DTP 2 Exempt",
                "DTP 3", "DTP 3 Exempt",
                "DTP 4", "DTP 4 Exempt",
                "DTP 5", "DTP 5 Exempt",
                "DTP 6", "DTP 6 Exempt",
                "Tetanus 1", "Tetanus 1 Exempt",
                "Tetanus 2", "Tetanus 2 Exempt",
                "Tetanus 3", "Tetanus 3 Exempt",
                "Polio 1", "Polio 1 Exempt",
                "Polio 2", "Polio 2 Exempt",
                "Polio 3", "Polio 3 Exempt",
                "Polio 4", "Polio 4 Exempt",
                "Polio 5", "Polio 5 Exempt",
                "Polio 6", "Polio 6 Exempt",
                "Hep B 1", "Hep B 1 Exempt",
                "Hep B 2", "Hep B 2 Exempt",
                "Hep B 3", "Hep B 3 Exempt",
                "Hep B 4", "Hep B 4 Exempt" ,
                "HIB 1", "HIB 1 Exempt",
                "HIB 2", "HIB 2 Exempt",
                "HIB 3", "HIB 3 Exempt",
                "HIB 4", "HIB 4 Exempt",
                "Varicella 1", "Varicella 1 Exempt",
                "Varicella 2", "Varicella 2 Exempt",
                "Chicken Pox 1", "Chicken Pox 1 Exempt"};

        DataTable dt = new DataTable();
        DataColumn col = new DataColumn();

        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTablename = "Contacts";
        string stuContactsTablename = "StuContactRef";
        string static_immunizations = "static_immunizations";
        string contactsPhones = "ContactsPhones";

        DataTable dt_exempt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + static_immunizations + ";");

        // set up info about parents
        // query 3
        string sqlString = "SELECT " +
                                "s.StuRefNum , " +
                                "s.LastName AS StuLast , " +
                                "s.FirstName AS StuFirst , " +
                                "c.FamRefNum , " +
                                "c.LastName AS 'Fam Last Name' , " +
                                "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS 'Contact Name' , " +

                                "c.FirstName AS 'Fam First Name' , " +
                                "p1.`Rank`, " +
                                "p1.Type, " +
                                "p1.Number AS 'Home Phone', " +
                                "p1.Description , " +

                                "p2.`Rank`, " +
                                "p2.Type, " +
                                "p2.Number AS 'Work Phone', " +
                                "p2.Description , " +

                                "c.Address , " +
                                "c.Address2 , " +
                                "c.City , " +
                                "c.State , " +
                                "c.Zip , " +
                                "s.County , " +
                                "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ " +
                            "FROM " + contactsTablename + " c " +
                            "JOIN " + stuContactsTablename + " sc ON c.FamRefNum = sc.FamRefNum " +
                            "JOIN " + studentTablename + " s ON sc.StuRefNum = s.StuRefNum " +
                            " LEFT JOIN " + contactsPhones + " p1 ON p1.famrefnum=c.famrefnum AND p1.Type = 10 " +
                            " LEFT JOIN " + contactsPhones + " p2 ON p2.famrefnum=c.famrefnum AND p2.Type = 30 " +
                            "WHERE " +
                                " sc.IsIncludeInReports = 1 AND sc.RecordType = 1 " +
                            " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName ;";
        TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // query immunization list
        // query 2
        string immunization = "Immunizations";

        string static_immunizationexemptioncodes = "static_immunizationexemptioncodes";


        // The constant stu_index column and the per-vaccine flag columns come back with every
        // immunization row. The flags IsMMR, IsDTP, IsTd, IsPolio, IsHepB and IsHib are what the
        // per-student Select filters test.
        string sqlString2 = "SELECT 000000 AS stu_index, " +
                                    "s.StuRefNum , " +
                                    "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                    "i.StuRefNum AS immunStuRef , " +
                                    "i.Date , " +
                                    "i.Type As ImmuneType , " +
                                    "i.DateType , " +
                                    "i.IsValid , " +
                                    "i.Exemption , " +
                                    "ic.Abbreviation AS ABBV , " +
                                    "ic.DTP AS IsDTP , " +
                                    "ic.DTPTd AS IsDTPTd , " +
                                    "ic.Td AS IsTd , " +
                                    "ic.Pol AS IsPolio , " +
                                    "ic.MMR AS IsMMR , " +
                                    "ic.HepB AS IsHepB , " +
                                    "ic.Hib AS IsHib , " +
                                    "ic.Var AS IsVar , " +
                                    "ic.Men AS IsMen , " +
                                    "ic.Pneum AS IsPneum , " +
                                    "ic.H1N1 AS IsH1N1 , " +
                                    "ie.ExemptionID , " +
                                    "ie.Abbreviation AS IEAbrev " +

                              "FROM " + studentTablename + " s " +
                              "LEFT JOIN " + immunization + " i " +
                              "ON s.StuRefNum = i.StuRefNum " +
                              "LEFT JOIN " + static_immunizations + " ic " +
                              "ON ic.ImmunizationCode = i.Type " +
                              "LEFT JOIN " + static_immunizationexemptioncodes + " ie " +
                              "ON i.Exemption = ie.ExemptionID " +
                              "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                              "AND i.IsValid = 1 " +
                              "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        // This query has no selection filter, so it returns rows for students of the whole year
        // table, and the grid keeps only those whose StuRefNum matches a student row.
        DataTable dt_immune = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString2);

        // Column names are trimmed and used exactly as written in coltext, because the dose loader
        // writes to them by these names. Every Exempt column defaults to "0", so a dose slot with
        // no record shows exemption 0 in the export.
        for (int p = 0; p < coltext.Length; p++)
        {
            col = new DataColumn();
            string colname = coltext[p].ToString().Trim();
            if (colname.EndsWith("Exempt"))
            {
                col.DataType = System.Type.GetType("System.String");
                col.DefaultValue = "0";
            }
            else
            {
                col.DataType = System.Type.GetType("System.String");
            }
            col.ColumnName = colname;
            dt.Columns.Add(col);
        }

        // Copies the student's identity and demographics by column name from the student query.
        // Contact, address, phone and doctor columns are not assigned here, so they stay empty in
        // the export.
        for (int r = 0; r < dt_stu.Rows.Count; r++)
        {
            DataRow dr = dt.NewRow();

            dr["StuRefNum"] = dt_stu.Rows[r]["StuRefNum"];
            dr["Last Name"] = dt_stu.Rows[r]["LastName"];           // 000-LastName
            dr["First Name"] = dt_stu.Rows[r]["FirstName"];         // 001-First Name
            dr["Stu ID#"] = dt_stu.Rows[r]["StudentID"];            // 002-StudentID
            dr["Birthdate"] = dt_stu.Rows[r]["DateOfBirth"];
            dr["Age"] = dt_stu.Rows[r]["Age"];

            string gender = dt_stu.Rows[r]["Gender"].ToString();

            // Gender is written out in full. Any stored value other than F, including an empty
            // one, is written as Male.
            if (gender == "F")
                gender = "Female";
            else
                gender = "Male";

            dr["Gender"] = gender;
            dr["Grade"] = dt_stu.Rows[r]["Grade"];                  // 007-Grade
            dr["Homeroom"] = dt_stu.Rows[r]["Homeroom"];            // 008-Homeroom    
            dr["Locker Number"] = dt_stu.Rows[r]["LockerNumber"];

            dr = LoadRowWithImmunizationsForAStudent(dr, dt_immune);

            dt.Rows.Add(dr);

        }

        return dt;

    }
    /// <summary>
    /// Shows the input panel for the selected mode and hides the other three. It also sets the data
    /// panel height so the layout keeps a steady size between modes.
    /// </summary>
    protected void LoadSelect()
    {
        string selection = rbl_select.SelectedValue.ToString();
        switch (selection)
        {
            case "S":
                ph_sequential.Visible = true;
                // clear out the numbers in the text boxes
                txt_student_from.Text = "";
                txt_student_to.Text = "";

                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 390;     // this number is to match the grades panel so the screen doesn't jump
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;

                // Entering list mode clears earlier picks and reloads the full student list, so
                // each switch to R starts with an empty selection.
                lbox_student_sub.Items.Clear();

                LoadStudents();

                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 300;      // this number is to match the list box so the screen doesn't jump
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;

                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                pnl_data.Height = 390;     // this number is to match the grades panel so the screen doesn't jump
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;

                ph_grade.Visible = false;
                ph_advisor.Visible = true;

                // clear out the numbers in the text boxes
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_data.Height = 390;     // this number is to match the grades panel so the screen doesn't jump
                break;
        }


    }// LoadSelect();
    /// <summary>
    /// Runs three queries that share the selection and building filters: students with shortened
    /// notes (index 2), immunization records (index 0) and health history rows (index 1). The
    /// tables are returned in that array order.
    /// </summary>
    protected DataTable[] search()
    {
        DataTable[] list = new DataTable[3];

        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string immunTablename = "Immunizations";
        string hhistory = "HealthHistory";
        string hnote = "HealthNotes";
        string hhh = "static_healthhistorycodes";
        string hhc = "static_healthhistorycodes";
        string hhs = "static_healthhistorysubselections";
        string static_immunizations = "static_immunizations";
        string static_immunizationexemptioncodes = "static_immunizationexemptioncodes";
        string static_immunizationdosagecodes = "static_immunizationdosagecodes";

        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;

        string student_selection_from = SqlNumber(txt_student_from.Text);
        string student_selection_to = SqlNumber(txt_student_to.Text);

        string advisor_selection_from = SqlNumber(txt_advisor_from.Text);
        string advisor_selection_to = SqlNumber(txt_advisor_to.Text);

        // handles random search criteria using the listBox
        string random_string = "";
        string student_selection_string = "";
        int iLoop;
        if (lbox_student_sub.Items.Count > 0)
        {
            for (iLoop = 0; iLoop < lbox_student_sub.Items.Count; iLoop++)
            {
                random_string = lbox_student_sub.Items[iLoop].Value;
                student_selection_string += random_string + ",";
            }
            student_selection_string = student_selection_string.Remove(student_selection_string.Length - 1, 1);
        }

        // handles which radio button was selected, and what the choices were (first to last) for
        // students, grades and advisors
        string selection = rbl_select.SelectedValue;

        string select_string = "";
        string order_by_string = "";
        switch (selection)
        {
            case "S":
                select_string = "AND s.StudentID BETWEEN " + student_selection_from + " AND " + student_selection_to + " ";
                select_string += "AND s.IsMember ";
                order_by_string = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                select_string = "AND s.StudentID IN (" + student_selection_string + ") ";
                order_by_string = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_selection_string + "');";
                break;
            case "G":
                select_string = "AND s.IsMember = 1 ";

                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    string gf = grade_from.Substring(1, 1);
                    string gt = grade_to.Substring(1, 1);

                    if (gf != "0" && gt == "0")
                    {
                        select_string = select_string + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " +
                                        gf + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        select_string = select_string + "AND s.KindergartenGroup BETWEEN " + gf + " AND " + gt +
                                        " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !(grade_to.Contains("K")))
                {
                    string gf = grade_from.Substring(1, 1);                  

                    if (gf != "0")
                    {
                        select_string = select_string + "AND (((s.KindergartenGroup BETWEEN " + gf + " AND 6 AND s.Grade = 0) " +
                                                      "OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) " ;
                    }
                    else
                    {
                        select_string = select_string + "AND ((s.KindergartenGroup = " + gf + " AND s.Grade = 0) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) " ;
                    }
                        
                }
                else
                {
                    select_string = select_string + "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                }                
                
                order_by_string = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                select_string = "AND s.Homeroom BETWEEN " + advisor_selection_from + " AND " + advisor_selection_to + " ";
                select_string += "AND s.IsMember ";
                order_by_string = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        string whereBuilding = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            whereBuilding = "";
        }
        else
        {
            whereBuilding = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // narrative is a long string, display a shorter version
        string sqlString = "SELECT DISTINCT " +
                                "s.StuRefNum , " +
                                "s.StudentID , " +
                                "s.FirstName , " +
                                "s.LastName , " +
                                "s.IsMember , " +
                                "s.LockerNumber , " +
                                "s.Gender , " +
                                "s.Homeroom , " +
                                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                                "DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , " +
                                "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS Age, " +
                                "s.Grade , " +
                                "CASE WHEN (LENGTH(hn.Narrative)>" +
                                        NARRATIVE_LENGTH_TO_DISPLAY.ToString() +
                                        ") THEN CONCAT(LEFT(hn.Narrative," +
                                        NARRATIVE_LENGTH_TO_DISPLAY.ToString() + "),'...') ELSE hn.Narrative END AS Narrative " +
                            " FROM " + studentTablename + " s " +
                            " LEFT JOIN " + hnote + " hn " +
                            "  ON s.StuRefNum=hn.StuRefNum " +
                            " WHERE s.LastName <> ''   " +
                            " AND s.FirstName <> '' " +
                            whereBuilding +
                            select_string +
                            order_by_string;

        // The notes query LEFT JOINs HealthNotes, so students without a note still appear, with a
        // null Narrative. A student with several note rows appears once per distinct note.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        list[2] = dt;


        // Query to pull Immunization Records       /////////////////////////////////////////////

        sqlString = "SELECT " +
                            "s.LastName, " +
                            "s.FirstName, " +
                            "s.StudentID AS 'Stu ID#', " +
                            "s.DateOfBirth , " +
                            "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS Age, " +
                            "s.Grade , " +
                            "i.StuRefNum, " +
                            "si.Abbreviation, " +
                            "si.Description, " +
                            "i.DateType, " +
                            "If(i.DateType=0,DATE_FORMAT(i.Date, '%c/%e/%Y'),If(DateType=1,DATE_FORMAT(i.Date, '%c/%Y'),DATE_FORMAT(i.Date, '%Y'))) AS immDate , " +
                            "i.Date, " +
                            "sx.Abbreviation AS Exemption, " +
                            "if(i.IsAdministeredAtSchool=0,'N','Y') AS AtSchool, " +
                            "if(i.IsValid=0,'N','Y') AS Valid, " +
                            "sd.Abbreviation AS DoseType, " +
                            "i.Source, " +
                            "i.Comment, " +
                            "i.Type As ImmuneType " +
                    "FROM " + immunTablename + " i " +
                    "INNER JOIN " + static_immunizations + " si " +
                    "ON i.Type=si.ImmunizationCode " +
                    "INNER JOIN " + static_immunizationexemptioncodes + " sx " +
                    "ON i.Exemption=sx.ExemptionID " +
                    "INNER JOIN " + static_immunizationdosagecodes + " sd " +
                    "ON i.Dose=sd.DoseID " +
                    "INNER JOIN " + studentTablename + " s " +
                    "ON i.StuRefNum=s.StuRefNum " +
                    "WHERE s.LastName <> '' " +
                    "AND s.FirstName <> '' " +
                    whereBuilding +
                    select_string;

        // The immunization query here has no ORDER BY, unlike the other two queries, so its row
        // order is whatever the database returns.
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);
        list[0] = dt2;

        // Query to pull health history records to export        /////////////////////////////////////////////
        sqlString = "SELECT DISTINCT " +
                                    "s.LastName AS 'Last Name', " +
                                    "s.FirstName AS 'First Name', " +
                                    "s.StudentID AS 'Stu Num', " +
                                    "s.DateOfBirth AS Birthdate, " +
                                    "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS Age, " +
                                    "s.Grade AS 'Current Grade', " +
                                    "hhc.HealthCodeDescription AS Category, " +
                                    "h.Date, " +
                                    "h.Grade AS Grade, " +
                                    "h.FieldA, " +
                                    "h.FieldB, " +
                                    "h.Flag, " +
                                    "h.Comment, " +        // may have html line breaks in it.
                                    "h.StuRefNum, " +
                                    "s.StuRefNum AS StuNum,  " +
                                    "h.AutoSequenceID " +
                            "FROM " + hhistory + " h " +
                            "INNER JOIN " + hhc + " hc   " +
                            "ON h.RecordType=hc.RecordType " +
                            "LEFT JOIN " + hhs + " hhs1   " +
                            "ON h.RecordType=hhs1.RecordType " +
                            "   AND h.FieldA=hhs1.FieldCode " +
                            "LEFT JOIN " + hhs + " hhs2   " +
                            "ON h.RecordType=hhs2.RecordType " +
                            "   AND h.FieldA=hhs2.HealthSubcategory " +
                            "   AND h.FieldB=hhs2.FieldCode " +
                            "LEFT JOIN " + studentTablename + " s  " +
                            "ON h.StuRefNum=s.StuRefNum  " +
                            "LEFT JOIN " + hnote + " hn   " +
                            "ON s.StuRefNum=hn.StuRefNum  " +
                            "LEFT JOIN " + hhh + " hhc  " +
                            "ON hhc.RecordType = h.RecordType  " +
                            "WHERE s.LastName <> ''   " +
                            "AND s.FirstName <> '' " +
                            whereBuilding +
                            select_string +
                            order_by_string;

        // The health history query joins the history code table twice under two aliases. Its
        // Category column comes from the hhc alias, and the INNER JOIN on hc limits rows to record
        // types that exist in the code table.
        DataTable dt3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);
        list[1] = dt3;

        return (list);

    }// search ();
    /// <summary>
    /// Builds the on-screen printable report. It runs seven queries with the same selection and
    /// building filters, turns narrative line breaks into HTML, numbers emergency plans, fills the
    /// visit log action and reason text, links everything to the student table by StuRefNum, and
    /// binds the outer repeater.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string immunTablename = "Immunizations";
        string hhistory = "HealthHistory";
        string hnote = "HealthNotes";
        string hhh = "static_healthhistorycodes";
        string hhs = "static_healthhistorysubselections";
        string static_immunizations = "static_immunizations";
        string static_immunizationexemptioncodes = "static_immunizationexemptioncodes";
        string static_immunizationdosagecodes = "static_immunizationdosagecodes";
        // Year-dependent table names come from GetAYearTablename, while the lookup and history
        // tables use fixed names.
        string visitLogTablename = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");
        string health_visit_log_reasons = "static_healthvisitlogreasons";
        string health_visit_log_reasons_user_defined = "HealthVisitLogReasons_UserDefined";
        string all_visit_log_reasons = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");
        string health_visit_log_actions = "static_healthvisitlogactions";
        string health_visit_log_actions_user_defined = "HealthVisitLogActions_UserDefined";
        string all_visit_log_actions = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
        string emergencyPlanTablename = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string medicationTablename = SqlTableDefinitions.GetAYearTablename("student_medications");
        string medications = "static_medications";

        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;

        string student_selection_from = SqlNumber(txt_student_from.Text);
        string student_selection_to = SqlNumber(txt_student_to.Text);

        string advisor_selection_from = SqlNumber(txt_advisor_from.Text);
        string advisor_selection_to = SqlNumber(txt_advisor_to.Text);

        // handles random search criteria using the listBox
        string random_string = "";
        string student_selection_string = "";
        int iLoop;
        if (lbox_student_sub.Items.Count > 0)
        {
            for (iLoop = 0; iLoop < lbox_student_sub.Items.Count; iLoop++)
            {
                random_string = lbox_student_sub.Items[iLoop].Value;
                student_selection_string += random_string + ",";
            }
            student_selection_string = student_selection_string.Remove(student_selection_string.Length - 1, 1);
        }

        // handles which radio button was selected, and what the choices were (first to last) for
        // students, grades and advisors
        string selection = rbl_select.SelectedValue;

        string select_string = "";
        string order_by_string = "";
        switch (selection)
        {
            case "S":
                select_string = "AND s.StudentID BETWEEN " + student_selection_from + " AND " + student_selection_to + " ";
                select_string += "AND s.IsMember ";
                order_by_string = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                select_string = "AND s.StudentID IN (" + student_selection_string + ") ";
                order_by_string = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_selection_string + "');";
                break;
            case "G":
                select_string = "AND s.IsMember = 1 ";

                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    string gf = grade_from.Substring(1, 1);
                    string gt = grade_to.Substring(1, 1);

                    if (gf != "0" && gt == "0")
                    {
                        select_string = select_string + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " +
                                        gf + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        select_string = select_string + "AND s.KindergartenGroup BETWEEN " + gf + " AND " + gt +
                                        " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !(grade_to.Contains("K")))
                {
                    string gf = grade_from.Substring(1, 1);

                    if (gf != "0")
                    {
                        select_string = select_string + "AND (((s.KindergartenGroup BETWEEN " + gf + " AND 6 AND s.Grade = 0) " +
                                                      "OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    else
                    {
                        select_string = select_string + "AND ((s.KindergartenGroup = " + gf + " AND s.Grade = 0) " +
                                                      "OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }

                }
                else
                {
                    select_string = select_string + "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                }

                order_by_string = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                select_string = "AND s.Homeroom BETWEEN " + advisor_selection_from + " AND " + advisor_selection_to + " ";
                select_string += "AND s.IsMember ";
                order_by_string = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }


        string whereBuilding = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            whereBuilding = "";
        }
        else
        {
            // Unlike the other builders, this building filter has no leading space. It still
            // follows "s.FirstName <> '' " directly, which ends in a space.
            whereBuilding = "AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }


        // This student table is the parent of every relation below. Each student must appear once,
        // which DISTINCT over the student columns provides when StuRefNum is unique in the year
        // table.
        string sqlString = "SELECT DISTINCT " + 
                                "s.StuRefNum , " +
                                "s.StudentID , " +
                                "s.FirstName , " +
                                "s.LastName , " +
                                "s.IsMember , " +
                                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                                "DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , " +
                                "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge, " +
                                "s.Grade " +
                           "FROM " + studentTablename + " s " +
                           "WHERE s.LastName <> '' " +
                           "AND s.FirstName <> '' " +
                            whereBuilding +
                            select_string +
                            order_by_string;


        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // The notes query returns the full narrative, not the shortened one that search() uses, so
        // the printed report shows whole notes.
        sqlString = "SELECT DISTINCT " +
                        "s.StuRefNum , " +
                        "s.StudentID , " +
                        "s.FirstName , " +
                        "s.LastName , " +
                        "s.IsMember , " +
                        "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                        "DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , " +
                        "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge, " +
                        "s.Grade , " +
                        "hn.Narrative " +
                  "FROM " + studentTablename + " s " +
                  "LEFT JOIN " + hnote + " hn " +
                  "ON s.StuRefNum=hn.StuRefNum " +
                  "WHERE s.LastName <> '' " +
                  "AND s.FirstName <> '' " +
                  whereBuilding +
                  select_string +
                  order_by_string;


        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // turn the line breaks of the narratives into html line breaks
        foreach (DataRow dr in dt2.Rows)
        {
            // Narratives are shown as HTML, so each newline becomes a <br> tag. A null narrative
            // becomes an empty string through ToString.
            string tempStr = dr["Narrative"].ToString();

            tempStr = tempStr.Replace("\n", "<br>");

            dr["Narrative"] = tempStr;
        }

        // The immunization child table is sorted by vaccine description and then date. Because it
        // is filtered with the same whereBuilding and select_string as the student table, each of
        // its StuRefNum values has a parent row.
        DataTable dt3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.StuRefNum, si.Abbreviation, si.Description, i.DateType, " +
                          "If(i.DateType=0,DATE_FORMAT(i.Date, '%c/%e/%Y'),If(DateType=1,DATE_FORMAT(i.Date, '%c/%Y'),DATE_FORMAT(i.Date, '%Y'))) AS immDate , " +
                          "i.Date, sx.Abbreviation AS Exemption, if(i.IsAdministeredAtSchool=0,'N','Y') AS AtSchool, " +
                          "if(i.IsValid=0,'N','Y') AS Valid, sd.Abbreviation AS DoseType, i.Source, i.Comment " +
                          "FROM " + immunTablename + " i " +
                          "JOIN " + static_immunizations + " si ON i.Type = si.ImmunizationCode " +
                          "JOIN " + static_immunizationexemptioncodes + " sx ON i.Exemption = sx.ExemptionID " +
                          "JOIN " + static_immunizationdosagecodes + " sd ON i.Dose = sd.DoseID " +
                          "JOIN " + studentTablename + " s ON i.StuRefNum = s.StuRefNum " +
                          "WHERE s.LastName <> '' " +
                          "AND s.FirstName <> '' " +
                          whereBuilding +
                          select_string +
                          "ORDER BY si.Description,i.Date;");

        // Every history row is tagged RecType 1 with normal weight and right alignment. The
        // repeater binding later adds bold left-aligned category heading rows with RecType 0.
        // FieldADesc and FieldBDesc show the stored field value when the category has no picklist,
        // and the sub-selection name when it does.
        DataTable dt4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT h.StuRefNum, 1 AS RecType , CAST(h.Date AS CHAR(45)) AS DescrDate, " +
                          "'font-weight: normal' AS style, 'right' AS align, hc.HealthCodeDescription, hc.HealthLabel1Description, hc.HealthLabel2Description, " +
                          "hc.HealthLabel1List, hc.HealthLabel2List, h.Flag, h.FieldA, h.FieldB, h.Date, h.Grade, h.Comment, " +
                          "if(hc.HealthLabel1List=0, h.FieldA, hhs1.SelectionName) AS FieldADesc , " +
                          "if(hc.HealthLabel2List=0, h.FieldB, hhs2.SelectionName) AS FieldBDesc " +
                          "FROM " + hhistory + " h " +
                          "JOIN " + hhh + " hc ON h.RecordType = hc.RecordType " +
                          "LEFT JOIN " + hhs + " hhs1 ON h.RecordType = hhs1.RecordType AND h.FieldA = hhs1.FieldCode " +
                          "LEFT JOIN " + hhs + " hhs2 ON h.RecordType = hhs2.RecordType AND h.FieldA = hhs2.HealthSubcategory " +
                          "AND h.FieldB = hhs2.FieldCode " +
                          "JOIN " + studentTablename + " s ON h.StuRefNum = s.StuRefNum " +
                          "WHERE s.LastName <> '' " +
                          "AND s.FirstName <> '' " +
                          whereBuilding +
                          select_string);

        // Stored timestamps are converted from the configured system default zone to the district
        // zone. The SystemTimeZoneDefault app setting must exist, or ToString is called on null.
        String timeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Only emergency plans that are not deleted and have a non-empty narrative are kept,
        // ordered by StuRefNum. That ordering lets the numbering loop below treat each student's
        // plans as one consecutive run.
        DataTable dt5 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.AutoSequenceID , m.StuRefNum , m.EnteredBy , " +
                            "DATE_FORMAT(m.DateEntered, '%m/%d/%Y') AS DateEntered , " +
                            "m.IsSharedWithTeachers , m.Narrative , m.OriginalEntryDate , " +
                            "DATE_FORMAT(CONVERT_TZ(m.UpdateDate, '" + timeZone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                            "FROM " + emergencyPlanTablename + " m " +
                            "JOIN " + studentTablename + " s ON m.StuRefNum = s.StuRefNum " +
                            "WHERE s.LastName <> '' " +
                            "AND s.FirstName <> '' " +
                            "AND m.IsBeenDeleted = 0 " +
                            whereBuilding +
                            select_string +
                            "AND m.Narrative <> '' AND m.Narrative IS NOT NULL " +
                            "ORDER BY m.StuRefNum;");

        // Numbers each student's plans from 1 and adds two HTML line breaks after each one. For
        // example, a student with two plans gets "1) text<br><br>" and "2) text<br><br>". The
        // counter restarts whenever StuRefNum differs from the previous row.
        string hold_stu2 = "";
        int count = 1;
        int LastRowIndex = dt5.Rows.Count;
        for (int loop = 0; loop < LastRowIndex; loop++)
        {
            string Narrative = dt5.Rows[loop]["Narrative"].ToString();

            Narrative = Narrative.Replace("\n", "<br>");

            string tempStu = dt5.Rows[loop]["StuRefNum"].ToString();
            if (tempStu == hold_stu2)
            {
                count++;
            }
            else
            {
                count = 1;
            }


            Narrative = count.ToString() + ") " + Narrative + "<br><br>";

            // Only the last row of the whole table loses its trailing "<br><br>", which is exactly
            // 8 characters.
            if (loop == LastRowIndex - 1)
                Narrative = Narrative.Remove(Narrative.Length - 8, 8);

            dt5.Rows[loop]["Narrative"] = Narrative;


            hold_stu2 = tempStu;
        }

        // add med page     medications

        DataTable dt6 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sm.AutoSequenceID , sm.StuRefNum , sm.ProductNdc , " +
                "meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , " +
                "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix) AS ProprietaryName , " +
                "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', " +
                "meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , " +
                "sm.EnteredBy , sm.DeletedBy , DATE_FORMAT(sm.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate , " +
                "sm.IsBeenDeleted , " +
                "DATE_FORMAT(sm.DateSubmitted, '%c/%e/%Y') AS DateSubmitted , sm.NotificationThreshold , " +
                "sm.PharmacyName , sm.PharmacyPhone , sm.PrescribingDoctorName , sm.PrescribingDoctorPhone , " +
                "sm.PrescribingDoctorFax , sm.Form , sm.AsNeeded , DATE_FORMAT(sm.RxDate, '%c/%e/%Y') AS RxDate , " +
                "sm.RxNumber , sm.Discontinued , sm.Directions , sm.Comment , " +
                "DATE_FORMAT(CONVERT_TZ(sm.UpdateDate, '" + timeZone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                "FROM " + medicationTablename + " sm " +
                "LEFT JOIN " + medications + " meds ON meds.ProductNdc = sm.ProductNdc " +
                "JOIN " + studentTablename + " s ON sm.StuRefNum = s.StuRefNum " +
                "WHERE s.LastName <> '' " +
                "AND s.FirstName <> '' " +
                "AND sm.IsBeenDeleted = 0 " +
                whereBuilding +
                select_string +
                ";");

        // ActionString and ReasonString start as four spaces and are filled below. DateInSort is
        // year/month/day and TimeIn is zero-padded 24-hour time, so sorting the strings gives
        // chronological order.
        DataTable dt7 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT v.StuRefNum , " +
            "v.RecordNumber , " +
                        "DATE_FORMAT(v.DateIn, '%Y/%m/%d') AS DateInSort , " +
                        "DATE_FORMAT(v.DateIn, '%m/%d/%Y') AS DateIn , " +
                        "DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + timeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') AS TimeIn , " +
                        "DATE_FORMAT(CONVERT_TZ(v.DateOut, '" + timeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') AS TimeOut , " +
                        "SPACE(4) AS ActionString , " +
                        "SPACE(4) AS ReasonString , " +
                        "v.ReasonComment , " +
                        "v.ActionComment , " +
                        "v.ReferredBy , " +
                        "v.SeenBy , " +
                        "v.Narrative , " +
                        "v.UpdateDate " +
            "FROM " + visitLogTablename + " v " +
            "JOIN " + studentTablename + " s ON v.StuRefNum = s.StuRefNum " +
            "WHERE s.LastName <> '' " +
                        "AND s.FirstName <> '' " +
                        whereBuilding +
                        select_string +
            "ORDER BY DateIn DESC, TimeIn DESC;");

        //Cycle through the visit log table and load the action detail and reason detail for each visit log record
        string ActionString = "";
        string ReasonString = "";
        string ActionString2 = "";
        string ReasonString2 = "";
        string StuRefNum = "";
        int RecordNo = 0;
        // For each visit it runs two extra queries, one for actions and one for reasons, so a
        // report with N visits runs 2N more queries.
        foreach (DataRow dr in dt7.Rows)
        {
            RecordNo = Convert.ToInt32(dr["RecordNumber"].ToString());
            StuRefNum = dr["StuRefNum"].ToString();
            ActionString = "";
            ActionString2 = "";
            //Action
            DataTable dtAction = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ActionID , ActionDescription " +
                "FROM " + health_visit_log_actions + " v " +
                "JOIN " + all_visit_log_actions + " s ON v.ActionID = s.`Action` " +
                "WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNo.ToString() + " " +
                "UNION " +
                "SELECT ActionID , ActionDescription " +
                "FROM " + health_visit_log_actions_user_defined + " v " +
                "JOIN " + all_visit_log_actions + " s ON v.ActionID = s.`Action` " +
                "WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNo.ToString() + " " +
                "ORDER BY ActionDescription;");

            // UNION merges the built-in and user-defined descriptions and drops exact duplicates,
            // sorted by description. The loop joins them with ", ", for example "A, B". A visit
            // with no actions gets an empty string.
            foreach (DataRow drAction in dtAction.Rows)
            {
                ActionString2 = drAction["ActionDescription"].ToString();
                if (ActionString == "")
                {
                    ActionString = ActionString2;
                }
                else
                {
                    ActionString = ActionString + ", " + ActionString2;
                }
            }

            dr["ActionString"] = ActionString;

            //Reason
            ReasonString = "";
            ReasonString2 = "";

            // Reasons are gathered the same way as actions, from the built-in and user-defined
            // reason tables joined to the year's reason rows for this student and record number.
            DataTable dtReason = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonID , ReasonDescription " +
                "FROM " + health_visit_log_reasons + " v " +
                "JOIN " + all_visit_log_reasons + " s ON v.ReasonID = s.Reason " +
                "WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNo.ToString() + " " +
                "UNION " +
                "SELECT ReasonID , ReasonDescription " +
                "FROM " + health_visit_log_reasons_user_defined + " v " +
                "JOIN " + all_visit_log_reasons + " s ON v.ReasonID = s.Reason " +
                "WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNo.ToString() + " " +
                "ORDER BY ReasonDescription;");

            foreach (DataRow drReason in dtReason.Rows)
            {
                ReasonString2 = drReason["ReasonDescription"].ToString();
                if (ReasonString == "")
                {
                    ReasonString = ReasonString2;
                }
                else
                {
                    ReasonString = ReasonString + ", " + ReasonString2;
                }
            }

            dr["ReasonString"] = ReasonString;

        }

        // put the tables together with the students as the parent of each
        DataSet dsMain = new DataSet();
        // Table positions matter. Relations below refer to Tables[0] through Tables[6], and the
        // child repeaters find each table by the relation name StuRefNum1 to StuRefNum6.
        dsMain.Tables.Add(dt);
        dsMain.Tables[0].TableName = "Student";
        dsMain.Tables.Add(dt3);
        dsMain.Tables[1].TableName = "Immunizations";
        dsMain.Tables.Add(dt4);
        dsMain.Tables[2].TableName = "Health_History";
        dsMain.Tables.Add(dt2);
        dsMain.Tables[3].TableName = "Health_Note";
        dsMain.Tables.Add(dt5);
        dsMain.Tables[4].TableName = "Medical_Emergency_Plan";
        dsMain.Tables.Add(dt6);
        dsMain.Tables[5].TableName = "Medications";
        dsMain.Tables.Add(dt7);
        dsMain.Tables[6].TableName = "Visit_Log";

        // Each relation links the student StuRefNum to a child table. By default, DataRelation
        // also adds a unique constraint on the parent column and a foreign key on the child, so
        // adding a relation fails if the parent has a repeated StuRefNum or a child row has no
        // parent.
        DataRelation drImmunizations = new DataRelation("StuRefNum1", dsMain.Tables[0].Columns["StuRefNum"], dsMain.Tables[1].Columns["StuRefNum"]);
        DataRelation drHistory = new DataRelation("StuRefNum2", dsMain.Tables[0].Columns["StuRefNum"], dsMain.Tables[2].Columns["StuRefNum"]);
        DataRelation drNotes = new DataRelation("StuRefNum3", dsMain.Tables[0].Columns["StuRefNum"], dsMain.Tables[3].Columns["StuRefNum"]);
        DataRelation drEmergencyPlan = new DataRelation("StuRefNum4", dsMain.Tables[0].Columns["StuRefNum"], dsMain.Tables[4].Columns["StuRefNum"]);
        DataRelation drMedications = new DataRelation("StuRefNum5", dsMain.Tables[0].Columns["StuRefNum"], dsMain.Tables[5].Columns["StuRefNum"]);
        DataRelation drVisitLog = new DataRelation("StuRefNum6", dsMain.Tables[0].Columns["StuRefNum"], dsMain.Tables[6].Columns["StuRefNum"]);
        dsMain.Relations.Add(drImmunizations);
        dsMain.Relations.Add(drHistory);
        dsMain.Relations.Add(drNotes);
        dsMain.Relations.Add(drEmergencyPlan);
        dsMain.Relations.Add(drMedications);
        dsMain.Relations.Add(drVisitLog);

        // Binding the outer repeater raises rpt_students_ItemDataBound for each student, which
        // binds that student's child repeaters.
        rpt_students.DataSource = dsMain.Tables[0].DefaultView;
        rpt_students.DataBind();

        // Print is enabled only when at least one student matched, so an empty search leaves
        // nothing to print.
        if (dt.Rows.Count > 0)
            btn_print.Enabled = true;
        else
            btn_print.Enabled = false;

        // Both update panels are refreshed explicitly, which implies they are set to conditional
        // updates and would not redraw without these calls.
        update_panel_data.Update();
        update_panel_search.Update();
    }// btn_search_Click()

    /// <summary>
    /// For each student item, creates child views through the six relations and binds them to the
    /// nested repeaters. The history rows are regrouped with category headings and the visit log is
    /// sorted by the chosen order. Afterwards, it hides the sections whose checkboxes are cleared.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender,
                                         RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) ||
            (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            // Find the child Repeater control in current
            // Item of Parent Repeater.

            // bind immunizations
            DataView dv1 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            ((Repeater)e.Item.FindControl("rpt_immunizations")).DataSource = dv1;
            ((Repeater)e.Item.FindControl("rpt_immunizations")).DataBind();

            // bind notes
            DataView dv3 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
            ((Repeater)e.Item.FindControl("rpt_health_note")).DataSource = dv3;
            ((Repeater)e.Item.FindControl("rpt_health_note")).DataBind();

            // bind medical emergency plan
            DataView dv4 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4");
            ((Repeater)e.Item.FindControl("rpt_medical_emergency_plan")).DataSource = dv4;
            ((Repeater)e.Item.FindControl("rpt_medical_emergency_plan")).DataBind();

            // bind history
            DataView dv2 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            // History rows are sorted by category and then newest date, so rows of the same
            // category come together before the heading rows are inserted.
            dv2.Sort = "healthcodedescription, Date DESC";

            // ToTable copies the view's rows in sorted order into a new standalone table, so
            // heading rows can be added without changing the shared Health_History table.
            DataTable dt1 = dv2.ToTable();

            string hold_healthcode = "";
            // Rows.Count is read on every pass, so heading rows appended during the loop are also
            // visited. The RecType check skips them, which stops a heading from creating another
            // heading.
            for (int r = 0; r < dt1.Rows.Count; r++)
            {
                DataRow dr = dt1.Rows[r];

                // A heading is added the first time each category appears. For example, data rows
                // for categories A, A and B produce two heading rows, one for A and one for B.
                if (!(hold_healthcode.Equals(dr["healthcodedescription"].ToString())) && 
                    !(Convert.ToInt16(dr["RecType"].ToString()) == 0))
                {
                    // create a new row
                    DataRow dr2 = dt1.NewRow();

                    dr2["HealthCodeDescription"] = dr["HealthCodeDescription"];
                    // The heading shows the category name in the date column and the two field
                    // labels in the field columns, so it reads as a caption over its data rows.
                    dr2["DescrDate"] = dr["HealthCodeDescription"];
                    dr2["FieldADesc"] = dr["HealthLabel1Description"];
                    dr2["FieldBDesc"] = dr["HealthLabel2Description"];
                    dr2["RecType"] = 0;
                    // StuRefNum is set to 0 because this is a standalone copy with no relation,
                    // and the repeater does not filter on it.
                    dr2["StuRefNum"] = 0;
                    dr2["style"] = "font-weight: bold";
                    dr2["align"] = "left";

                    dt1.Rows.Add(dr2);

                    hold_healthcode = dr["healthcodedescription"].ToString();
                }
            }

            DataView dvH = dt1.DefaultView;
            // Sorting by category and then RecType puts each heading (RecType 0) just before its
            // data rows (RecType 1), which stay newest first.
            dvH.Sort = "healthcodedescription, RecType, Date DESC";

            ((Repeater)e.Item.FindControl("rpt_history")).DataSource = dvH;
            ((Repeater)e.Item.FindControl("rpt_history")).DataBind();

            // bind medications
            DataView dv5 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum5");
            ((Repeater)e.Item.FindControl("rpt_medications")).DataSource = dv5;
            ((Repeater)e.Item.FindControl("rpt_medications")).DataBind();

            //bind visit log
            String sortOrder = GetVisitLogSortOrderString();

            // The visit log child view is sorted with the chosen expression. An empty expression,
            // from an unknown sort value, leaves the rows in the query's order.
            DataView dv6 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum6");
            dv6.Sort = sortOrder;

            DataTable dt2 = dv6.ToTable();

            // The same sort is set again on the copied table's default view, because the repeater
            // binds to that view and not to the copied rows.
            DataView dvTemp = dt2.DefaultView;
            dvTemp.Sort = sortOrder;

            ((Repeater)e.Item.FindControl("rpt_visit_log")).DataSource = dvTemp;
            ((Repeater)e.Item.FindControl("rpt_visit_log")).DataBind();
        }


        // These checks run for every repeater item type, not only data items. Each cleared
        // checkbox hides the matching placeholder found in the item.
        if (!chk_immunization.Checked)
        {
            ((PlaceHolder)e.Item.FindControl("ph_immunizations")).Visible = false;
        }

        if (!chk_health_note.Checked)
        {
            ((PlaceHolder)e.Item.FindControl("ph_health_note")).Visible = false;
        }

        if (!chk_history.Checked)
        {
            ((PlaceHolder)e.Item.FindControl("ph_history")).Visible = false;
        }

        if (!chk_medical_emergency_plan.Checked)
        {
            ((PlaceHolder)e.Item.FindControl("ph_medical_emergency_plan")).Visible = false;
        }

        if(!chk_medications.Checked)
        {
            ((PlaceHolder)e.Item.FindControl("ph_medications")).Visible = false;
        }

        if(!chk_visit_log.Checked)
        {
            ((PlaceHolder)e.Item.FindControl("ph_visit_log")).Visible = false;
        }
    }
    /// <summary>
    /// Maps the sort drop-down value to a DataView sort expression: RDT sorts by reason and then
    /// date ascending, DT_D by newest first, and DT_A by oldest first. Any other value returns an
    /// empty expression.
    /// </summary>
    protected string GetVisitLogSortOrderString()
    {
        string sortOrderExpression = "";

        switch (ddl_visit_log_sort_order.SelectedValue)
        {
            case "RDT":
                sortOrderExpression = "ReasonString, DateInSort, TimeIn";
                break;
            case "DT_D":
                sortOrderExpression = "DateInSort DESC, TimeIn DESC";
                break;
            case "DT_A":
                sortOrderExpression = "DateInSort ASC, TimeIn ASC";
                break;
        }

        return sortOrderExpression;
    }

    /// <summary>
    /// When the footer is bound, every data item is already in Items, so a count of zero means this
    /// student had no rows. In that case the footer's no-data label is shown.
    /// </summary>
    protected void rpt_immunizations_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)(sender)).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }
    /// <summary>
    /// Same empty check for the history repeater. Heading rows count as items, so a student with
    /// history always has at least one item.
    /// </summary>
    protected void rpt_history_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)(sender)).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }

    }

    /// <summary>
    /// Same footer no-data check for the visit log repeater.
    /// </summary>
    protected void rpt_visit_log_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)(sender)).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }

    /// <summary>
    /// Same footer no-data check for the medications repeater.
    /// </summary>
    protected void rpt_medications_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)(sender)).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }

    /// <summary>
    /// Same footer no-data check for the emergency plan repeater.
    /// </summary>
    protected void rpt_medical_emergency_plan_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)(sender)).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }

    /// <summary>
    /// Same footer no-data check for the health note repeater.
    /// </summary>
    protected void rpt_health_note_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)(sender)).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }

    /// <summary>
    /// Changing the sort order saves it at once. It takes effect on the next search, because
    /// nothing is rebound here.
    /// </summary>
    protected void ddl_visit_log_sort_order_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePrintHealthRecordPrefs();
    }

    /// <summary>
    /// Each section checkbox handler saves all seven preferences, not just its own, so the stored
    /// set always matches the current controls.
    /// </summary>
    protected void chk_immunization_checkChanged(object sender, EventArgs e)
    {
        SavePrintHealthRecordPrefs();
    }
    protected void chk_history_checkChanged(object sender, EventArgs e)
    {
        SavePrintHealthRecordPrefs();
    }
    protected void chk_health_note_checkChanged(object sender, EventArgs e)
    {
        SavePrintHealthRecordPrefs();
    }
    protected void chk_medical_emergency_checkChanged(object sender, EventArgs e)
    {
        SavePrintHealthRecordPrefs();
    }
    protected void chk_medications_checkChanged(object sender, EventArgs e)
    {
        SavePrintHealthRecordPrefs();
    }
    protected void chk_visit_log_checkChanged(object sender, EventArgs e)
    {
        SavePrintHealthRecordPrefs();
    }

    /// <summary>
    /// Reads saved preferences, falling back to RDT for the sort order and "true" for every
    /// section. A stored value other than true or false makes Convert.ToBoolean throw. A sort value
    /// that is not in the drop-down makes setting SelectedValue throw.
    /// </summary>
    protected void LoadPrintHealthRecordPrefs()
    {
        ddl_visit_log_sort_order.SelectedValue = PrireTia.Common.LoadPreference("VisitLogSortOrder", "RDT");
        chk_immunization.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("PrintHealthRecords_ImmunizationsCheck", "true"));
        chk_health_note.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("PrintHealthRecords_HealthNoteCheck", "true"));
        chk_history.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("PrintHealthRecords_HealthHistoryCheck", "true"));
        chk_medical_emergency_plan.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("PrintHealthRecords_MedEmergencyPlanCheck", "true"));
        chk_medications.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("PrintHealthRecords_MedicationsCheck", "true"));
        chk_visit_log.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("PrintHealthRecords_VisitLogCheck", "true"));

    }

    /// <summary>
    /// Writes the sort order and all six checkbox states. Checked.ToString() stores "True" or
    /// "False", which Convert.ToBoolean reads back ignoring case.
    /// </summary>
    protected void SavePrintHealthRecordPrefs()
    {
        PrireTia.Common.SavePreference("VisitLogSortOrder", ddl_visit_log_sort_order.SelectedValue);
        PrireTia.Common.SavePreference("PrintHealthRecords_ImmunizationsCheck", chk_immunization.Checked.ToString());
        PrireTia.Common.SavePreference("PrintHealthRecords_HealthNoteCheck", chk_health_note.Checked.ToString());
        PrireTia.Common.SavePreference("PrintHealthRecords_HealthHistoryCheck", chk_history.Checked.ToString());
        PrireTia.Common.SavePreference("PrintHealthRecords_MedEmergencyPlanCheck", chk_medical_emergency_plan.Checked.ToString());
        PrireTia.Common.SavePreference("PrintHealthRecords_MedicationsCheck", chk_medications.Checked.ToString());
        PrireTia.Common.SavePreference("PrintHealthRecords_VisitLogCheck", chk_visit_log.Checked.ToString());
    }


    #endregion Normal Methods
}// Page : System.Web.UI.Page
