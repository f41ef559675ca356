/*
 * Lets a user choose English-learner students, check their race and ethnicity entries, and
 * download them as a comma-separated extract. Page_Load checks privilege 7 and, on first load
 * only, fills the picker through LoadSelect and LoadStudents. In "R" mode the user moves students
 * from lbox_student_names into lbox_student_sub. In "A" mode a LepPart filter is used instead.
 * buildQuery turns either choice into one WHERE fragment, which both Check_Errors and the export
 * handler append to their queries, so the error check and the file cover the same rows.
 * Check_Errors passes its rows to ValidateStudents and swaps ph_controls for ph_summary, while the
 * export handler writes a temp file, replaces kindergarten grades through GetGradeZeroTranslation,
 * and streams the file back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using System.IO;
using TelmeLio;
using DataType_Utilities;
using GalmeNia;
using CalroLin;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

public partial class Iowa_ELL_Extract : System.Web.UI.Page
{
    string todays_date = DateTime.Now.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {


        // The export button must cause a full postback rather than an async UpdatePanel one,
        // because the download is written straight to Response, and a partial postback cannot
        // carry that.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(btn_export);

        // Users without privilege 7 are redirected. The default Redirect ends the request, so
        // nothing below runs for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack) //first time page load
        {
            // Lets async postbacks run for up to 900 seconds (15 minutes) before the client gives
            // up.
            sm.AsyncPostBackTimeout = 900;
            String txt_boxID = txt_find.ClientID.ToString();
            String lbox_boxID = lbox_student_names.ClientID.ToString();
            // On each key release the find box calls the client-side ListBoxFind, passing the
            // client IDs of the box and of the student list.
            this.txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_boxID + "' , '" + lbox_boxID + "');");
            // Only the first load builds the lists. Later postbacks keep their items through view
            // state.
            LoadSelect();
            ph_controls.Visible = true;
            ph_summary.Visible = false;
        }
    }


    /// <summary>
    /// Picks the picker mode from rbl_select. "R" shows ph_random, empties the chosen list and
    /// reloads the candidates. "A" hides ph_random and leaves both lists as they are. Any other
    /// value changes nothing.
    /// </summary>
    protected void LoadSelect()
    {
        //load list based on drop down selection
        switch (rbl_select.SelectedValue.ToString())
        {
            case "R":
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                break;
            default:
                break;
            case "A":
                ph_random.Visible = false;
                break;

        }
    }

    /// <summary>
    /// Binds lbox_student_names to students whose grade is not 98, whose LepPart is 1, 2 or 8, and
    /// whose first and last names are non-empty. Each entry shows FullName and posts StudentID.
    /// </summary>
    protected void LoadStudents()
    {
        //-- Bind to the Listbox
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt_temp = new DataTable();

        string str_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        string str_active = "";
        // While cb_active is unchecked the query keeps only IsMember = 1 rows. While it is
        // checked, no membership filter is added.
        if (!cb_active.Checked)
        {
            str_active = "AND IsMember = 1 "; // uncheck active box to get both active and non-active students
        }

        string str_lic_where = "";
        // Outside a district login the list is limited to the current building's license number. A
        // district login lists every building.
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            str_lic_where = "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // Non-members get a trailing '*' on FullName, e.g. "Last, First *" when there is no middle
        // name. The sort strips apostrophes from last names, so such names sort by their letters
        // alone.
        dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT "
                        + " CAST(StudentID AS CHAR) AS StudentID "
                        + " , StuRefNum "
                        + " , LastName "
                        + " , FirstName "
                        + " , MiddleName "
                        + " , (CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName "
                        + " , (CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID "
                        + " , IsMember "
                        + " , Grade "
                        + " , CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade "
                        + " FROM " + str_table_name + " WHERE LastName <> '' AND FirstName <> '' "
                        + " AND Grade <> 98 AND LepPart IN (1,2,8) " + str_active + str_lic_where + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");
        
        lbox_student_names.DataSource = dt_temp;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Re-applies the mode whenever the radio choice changes.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Reloads the candidate list so the active filter takes effect. The chosen list is left
    /// untouched.
    /// </summary>
    protected void cb_active_CheckedChanged(object sender, EventArgs e)
    {
        LoadStudents();
    }

    /// <summary>
    /// Copies the clicked candidate into lbox_student_sub. Picking the same student twice adds a
    /// second entry, which the IN clause in buildQuery tolerates.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        //-- Grab the selected student and add it to the subs - need to make them smaller so that the layout is easier to read
        ListItem item = new ListItem();

        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// Builds a ListItem with the clicked entry's value and text and passes it to Remove, which
    /// takes out the entry that matches them.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        //-- Grab the selected student and remove it from the subs
        ListItem item = new ListItem();


        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(item);
    }

    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Selects the same students as the export, using the same building filter and buildQuery
    /// fragment, but returns the raw ethnicity flags so ValidateStudents can test them.
    /// </summary>
    protected void Check_Errors()
    {

        // We need to use the strong typing for students when we are dealing with county software
        string str_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string str_table_name_other_contact_info = "StuContactRefOther";

        // Unlike LoadStudents, this always restricts to the current building, even after a
        // district login.
        string str_lic_where = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";

        string str_select = "Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber AS Building , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS Suffix , s.StudentID as LocalPersonID , s.Gender as GenderID , s.GeneralStateID AS StateID , scro.EntryDateSchool , s.Race AS Ethnicity , s.ResidentDistrict AS ResidentDist , scro.EthnicityIndian , scro.EthnicityAsian , scro.EthnicityBlack , scro.EthnicityPacificIslander , scro.EthnicityHispanic , scro.EthnicityWhite ";
        string str_from = " From " + str_table_name + " s " +
                            " LEFT JOIN " + str_table_name_other_contact_info + " scro " +
                            " On s.StuRefNum = scro.StuRefNum " +
                            " WHERE s.Grade!=98 " +
                            " AND s.IsIncludeInStateReporting = 1 " +
                            str_lic_where +
                            buildQuery() +
                            " ORDER BY s.LastName, s.FirstName ;";

        // get the records from the county software
        DataTable dt_temp = new DataTable();
        // The LEFT JOIN keeps students that have no StuContactRefOther row. Their ethnicity
        // columns come back null.
        dt_temp = DataAccess.RunSqlQuerywithDataTable(str_select + str_from);

        ValidateStudents(dt_temp);

        // Hides the picker and shows the summary. btn_cancel_summary_Click reverses this.
        ph_controls.Visible = false;
        ph_summary.Visible = true;
    }

    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_controls.Visible = true;
        ph_summary.Visible = false;
    }

    /// <summary>
    /// Builds the extract file name, runs the export query with year-dependent columns, adjusts
    /// grades and district numbers row by row, writes the table to a temp file and sends it as an
    /// attachment.
    /// </summary>
    protected void btn_export_ell_extract_Click(object sender, EventArgs e)
    {
        //-----------------------------------------
        // build the district number
        //
        string str_dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;

        // A number shorter than four characters is left-padded first, e.g. "57" becomes "0057".
        if (str_dist_num.Length < 4)
        {
            str_dist_num = str_dist_num.PadLeft(4, '0');
        }

        // Then it is right-padded to eight, so "0057" becomes "00570000". A five-character "12345"
        // becomes "12345000".
        str_dist_num = str_dist_num.PadRight(8, '0');

        //-----------------------------------------
        //
        string str_date = DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();
        // The name is EL_, the eight-character district number, and today's date as MMDDYYYY with
        // two-digit month and day.
        string filename = "EL_" + str_dist_num + "_" + str_date + ".csv";

        //-- Need to create the temp file
        string newFile = System.IO.Path.GetTempFileName();
        // The extract is written to a server temp file first, then streamed back and deleted at
        // the end.
        StreamWriter sw = new StreamWriter(new FileStream(newFile, FileMode.Create));

        //-----------------------------------------
        // Export the ELL Extract
        //

        // We need to use the strong typing for students when we are dealing with county software
        string str_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string str_table_name_other_contact_info = "StuContactRefOther";
        string str_table_name_enrollment = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string str_table_name_lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        // The school-year start stored in session decides which trailing columns the extract gets.
        short external_system_start_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string str_dist_number = "";

        // For a nonpublic school, the district number from the Iowa helper replaces DistrictID in
        // every row. The file name still uses the padded license number.
        bool ia_nonpublic = Iowa.IsIowaNonpublicSchool(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        if (ia_nonpublic)
        {
            Iowa.GetIowaNonpublicSchoolDistrictNumber(ref str_dist_number, external_system_start_year);
        }

        string str_lic_where = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";

        // An ethnicity flag of 2 becomes 'Y'. Any other value, including null from a missing
        // StuContactRefOther row, becomes 'N'. LepPart 1 or 2 gives 'Y' and 8 gives 'P'. Grade is
        // left-padded to two characters, so kindergarten reads "00". Birthdate has no separators.
        string str_select = "Select s.StuRefNum , '" + str_dist_num + "' AS DistrictID , LPAD(CAST(s.BuildingNumber AS CHAR),4,'0') AS SchoolID , s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, IFNULL(s.MiddleName, '') AS StudentMiddleName , Date_Format(s.DateOfBirth, '%m%d%Y') AS Birthdate , s.GeneralStateID AS SSID , LPAD(CAST(s.Grade AS CHAR),2,'0') AS Grade , s.Gender as Gender , (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS HispanicOrLatinoEthnicity , (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' ELSE 'N' END) AS AmericanIndianOrAlaskanNative , (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' ELSE 'N' END) AS Asian , (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' ELSE 'N' END) AS BlackOrAfricanAmerican , (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' ELSE 'N' END) AS White , (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' ELSE 'N' END) AS NativeHawaiianOrOtherPacificIslander , (CASE WHEN e.IepLevel IN (0,1,2,3) THEN 'Y' ELSE 'N' END) AS IDEAIndicator , (CASE WHEN s.LepPart IN (1,2) THEN 'Y' WHEN s.LepPart = 8 THEN 'P' ELSE 'N' END) AS LimitedEnglishProficiencyStatus ";

        // Before 2018 the extract adds lunch, homeless and migrant columns.
        if (external_system_start_year < 2018)
        {
            str_select += ", (CASE WHEN sl.LunchStatus = 'F' THEN 'Y' ELSE 'N' END) AS FreeLunchStatus , (CASE WHEN sl.LunchStatus = 'R' THEN 'Y' ELSE 'N' END) AS ReducedLunchStatus , (CASE WHEN s.Homeless IN (1,2,3,6) THEN 'Y' ELSE 'N' END) AS HomelessStatus , NULL AS MigrantStatus ";
        }
        else // 2018 and later
        {
            // From 2018 on, PaperTester and 504_Status replace them. For example, 2020 gets just
            // these two.
            str_select += ", '' AS PaperTester , (CASE WHEN s.IsHas504Plan = 1 THEN 'Y' ELSE 'N' END) AS 504_Status ";
        }

        // From 2022 on, AlternateELP is appended after the 2018 columns.
        if (external_system_start_year >= 2022)
        {
            str_select += ", NULL AS AlternateELP ";
        }

        // Enrollment and lunch are LEFT JOINed, so a student without those rows still appears,
        // with 'N' in the flags that depend on them.
        string str_from = " From " + str_table_name + " s " +
                            " LEFT JOIN " + str_table_name_other_contact_info + " scro " +
                            " ON s.StuRefNum = scro.StuRefNum "+
                            " LEFT JOIN " + str_table_name_enrollment + " e " +
                            " ON s.StuRefNum = e.StuRefNum " +
                            " LEFT JOIN " + str_table_name_lunch + " sl " +
                            " ON sl.StuRefNum = s.StuRefNum " +
                            " WHERE s.Grade!=98 " +
                            " AND s.IsIncludeInStateReporting = 1 " +
                            str_lic_where +
                            buildQuery() +
                            " ORDER BY s.LastName, s.FirstName ;";
        
        //----------------------------------------------------------
        // OK, lets run our query and see what students we get
        //

        DataTable dt_temp = new DataTable();
        // The StuRefNum column in the result is used only by the loop below.
        dt_temp = DataAccess.RunSqlQuerywithDataTable(str_select + str_from);

        //-----------------------------------------------------------
        // Run through and convert the KG grade levels and to remove
        // unnecessary columns
        //
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            string str_grade = dt_temp.Rows[i]["Grade"].ToString();
            string str_stu_ref_num = dt_temp.Rows[i]["StuRefNum"].ToString();

            // Kindergarten rows ("00") get a per-student translation, which costs one extra query
            // each.
            if (str_grade == "00")
            {
                str_grade = GetGradeZeroTranslation(str_stu_ref_num);
                dt_temp.Rows[i]["Grade"] = str_grade;
            }

            // The per-row overwrite happens only for nonpublic schools. Otherwise DistrictID keeps
            // the padded license number from the query.
            if (ia_nonpublic)
            {
                dt_temp.Rows[i]["DistrictID"] = str_dist_number;
            }
        }

        // StuRefNum is dropped so it is not written to the file.
        dt_temp.Columns.Remove("StuRefNum");
        dt_temp.AcceptChanges();

        // Writes the table to the temp file with comma separators, then closes the writer so the
        // file is complete before it is sent.
        ExportUtilities_thread_safe.SpillDataTableToWriter(dt_temp, sw, ",");
        sw.Close();

        System.IO.FileInfo outFile = new System.IO.FileInfo(newFile);

        // Clears any buffered page output so the response holds only the file. The header then
        // makes the browser save it under the built name.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(outFile.FullName);
        Response.Flush();
        // The temp file is deleted only after Flush has sent its contents. Response.End then stops
        // the page so no markup follows the file.
        outFile.Delete();
        Response.End();

    }




    /// <summary>
    /// Returns the extra WHERE fragment shared by Check_Errors and the export. In "R" mode it is an
    /// IN list of the chosen StudentIDs, so values 101 and 205 give "AND s.StudentID IN
    /// ('101','205') ". In "A" mode it is the LepPart 1, 2, 8 filter. For any other value it is an
    /// empty string.
    /// </summary>
    protected string buildQuery()
    {
        string str_sql = "";
        //-- This builds a sql statement based on the users selections.
        switch (rbl_select.SelectedValue)
        {
            case "R":
                string str_temp = "";
                string str_in_clause = "";

                //-- Build a string for the sql statement
                if (lbox_student_sub.Items.Count > 0)
                {
                    for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                    {
                        str_temp = lbox_student_sub.Items[i].Value;
                        // Each value is escaped and wrapped in quotes. Every item is followed by a
                        // comma, and the trailing one is removed after the loop.
                        str_in_clause = str_in_clause + "'" + MySqlHelper.EscapeString(str_temp ?? "") + "',";
                    }
                }

                //-- Remove the trailing comma
                str_in_clause = str_in_clause.Remove(str_in_clause.Length - 1, 1);

                str_sql = "AND s.StudentID IN (" + str_in_clause + ") ";
                break;
            // "A" takes every student matching the outer query's building and reporting filters
            // whose LepPart is 1, 2 or 8.
            case "A":
                //-- All students in grades K to 12 that are ELL
                str_sql = "AND s.LepPart IN (1,2,8) ";
                break;
        }
        return str_sql;
    }

    /// <summary>
    /// Resolves a kindergarten grade through a chain of lookups. The student's KindergartenGroup
    /// matches a SysInfo_SchoolData line, and that line's SchoolGradeData01 code looks up a GradeID
    /// in Static_GradeLevelPlacementCodes_IA.
    /// </summary>
    protected string GetGradeZeroTranslation(string stuRefNum)
    {
        string str_grade = "00";

        string str_students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string str_sys_info_schooldata_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        
        string str_SchoolData01GradeCodeDescription_table = "Static_GradeLevelPlacementCodes_IA";

        // stuRefNum is inserted unquoted. It comes from the StuRefNum column of the export query.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT  DISTINCT " +
                                            "s.BuildingNumber, s.Grade, " +
                                            "glp.GradeID AS GradeZeroDesignation, " +
                                            "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                            "FROM " + str_students_table + " s " +
                                            "LEFT JOIN " + str_sys_info_schooldata_table + " sd " +
                                            "ON s.KindergartenGroup = sd.LineNumber " +
                                            "LEFT JOIN " + str_SchoolData01GradeCodeDescription_table + " glp " +
                                            "ON glp.GradeCode = sd.SchoolGradeData01 " +
                                            "WHERE s.StuRefNum = " + stuRefNum + ";");

        // Only the first row is read. With no rows the grade stays "00". A null GradeID from the
        // LEFT JOINs reads as an empty string.
        if (dt.Rows.Count > 0)
        {
            str_grade = dt.Rows[0]["GradeZeroDesignation"].ToString();

            // A GradeID of "00" is written as "KG". Any other GradeID is used as it is.
            if (str_grade == "00")
            {
                str_grade = "KG";
            }

        }

        return str_grade;
    }

    /// <summary>
    /// Adds one ERROR row per problem found: a Hispanic flag of exactly "0", or none of the five
    /// race flags equal to "2". It then shows the errors in rpt_race_key_errors.
    /// </summary>
    protected void ValidateStudents(DataTable dt_temp)
    {

        //-- Create a new datatable and add the new errors to it
        DataTable dt_result = new DataTable();

        //-- Add a column to Datatable
        DataColumn col = new DataColumn();
        col.DataType = Type.GetType("System.String");
        col.ColumnName = "ERROR";
        dt_result.Columns.Add(col);


        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            Int64 int_stu_ref_num = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
            string str_last_name = Convert.ToString(dt_temp.Rows[i]["LastName"]);
            string str_first_name = Convert.ToString(dt_temp.Rows[i]["FirstName"]);

            // Null flags from the LEFT JOIN convert to an empty string. Such a student gets the
            // race message but not the Hispanic one.
            string str_1 = Convert.ToString(dt_temp.Rows[i]["EthnicityHispanic"]);
            string str_2 = Convert.ToString(dt_temp.Rows[i]["EthnicityIndian"]);
            string str_3 = Convert.ToString(dt_temp.Rows[i]["EthnicityAsian"]);
            string str_4 = Convert.ToString(dt_temp.Rows[i]["EthnicityBlack"]);
            string str_5 = Convert.ToString(dt_temp.Rows[i]["EthnicityPacificIslander"]);
            string str_6 = Convert.ToString(dt_temp.Rows[i]["EthnicityWhite"]);

            if (str_1 == "0")
            {
                //-- Hispanic not filled in
                DataRow x = dt_result.NewRow();
                x["ERROR"] = str_last_name + ", " + str_first_name + ":  Hispanic not specified.";
                dt_result.Rows.Add(x);
            }

            // A student counts as having a race only if at least one of the five flags is "2", the
            // same value the export turns into 'Y'.
            if (str_2 != "2" && str_3 != "2" && str_4 != "2" && str_5 != "2" && str_6 != "2")
            {
                //-- Race not specified
                DataRow x = dt_result.NewRow();
                x["ERROR"] = str_last_name + ", " + str_first_name + ":  Race not specified.";
                dt_result.Rows.Add(x);
            }
        }
        //-- Final Notification - Either no errors or number of errors.


        if (dt_temp.Rows.Count > 0)
        {
            //----------------
            //
            string str_final = dt_temp.Rows.Count.ToString() + " students selected.";

            if (dt_result.Rows.Count == 0)
            {
                str_final = str_final + " No Errors were found in the student selection.";
            }

            // The label and repeater are shown only when at least one problem was found. This
            // block runs only when some students were selected.
            lbl_race_key_errors.Visible = dt_result.Rows.Count > 0 ? (true) : (false);
            rpt_race_key_errors.Visible = dt_result.Rows.Count > 0 ? (true) : (false);

            //-- Show errors in repeater if there are any
            if (dt_result.Rows.Count > 0)
            {
                rpt_race_key_errors.DataSource = dt_result;
                rpt_race_key_errors.DataBind();
            }
        }
    }
}
