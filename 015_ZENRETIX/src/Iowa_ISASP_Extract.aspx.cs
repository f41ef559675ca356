/*
 * Builds a headerless comma-separated student extract and sends it to the browser as a download.
 * Page_Load checks the user's privilege and wires the find box, and LoadSelect and LoadStudents
 * fill the student pick lists according to the radio selection. On export, btn_export_Click runs
 * one student query, narrowed by building, active status and buildQuery's hand-picked IDs. It then
 * fills each row from that student's latest enrollment-history record and the building table,
 * drops helper and year-specific columns, writes the table to a temp file and streams it. The
 * radio list, the active checkbox and the picked list carry state between the selection handlers
 * and the export.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using AppCode;
using TelmeLio;
using BririVio;

public partial class Iowa_ISASP_Extract : System.Web.UI.Page
{
    #region Variables

    /// <summary>
    /// Captured each time the page object is created, once per request, formatted with the server's
    /// current culture.
    /// </summary>
    private string todays_date = DateTime.Now.ToString();

    #endregion

    #region Page_Load

    /// <summary>
    /// Builds the reports on page load
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The export button is registered as a full postback control because a partial
        // update-panel postback cannot carry the file attachment written in btn_export_Click.
        var sm = System.Web.UI.ScriptManager.GetCurrent(Page);
        sm.RegisterPostBackControl(btn_export);

        // Runs on every request, postbacks included; Response.Redirect with one argument ends the
        // current response, so nothing below runs for an unprivileged user.
        if (!CurrentUserSettings.GetCurrentUserPriv(3))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            sm.AsyncPostBackTimeout = 900; //15 minutes to build and export 

            // Rendered client IDs are used because naming containers change them; ListBoxFind
            // receives the text box and names list IDs on every key release.
            string clientID = txt_find.ClientID.ToString();
            string clientIDx = lbox_student_names.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + clientID + "' , '" + clientIDx + "');");

            // Sets the pick-list panel to match the radio list's initial selection.
            LoadSelect();

            ph_controls.Visible = true;
            ph_summary.Visible = false;
        }
    }

    #endregion

    #region Page Actions

    /// <summary>
    /// Builds the radiobuttonlist used for selecting students
    /// </summary>
    protected void LoadSelect()
    {
        // An "R" selection shows the hand-pick panel, and "A" or "N" hide it. Any other value,
        // including no selection, leaves the panel as it was.
        string selectedValue = rbl_select.SelectedValue.ToString();
        switch (selectedValue)
        {
            case "R":
                ph_random.Visible = true;
                // Switching into "R" discards any students picked earlier, so the picked list
                // always starts empty for a new selection.
                this.lbox_student_sub.Items.Clear();
                LoadStudents();
                break;

            case "A":
            case "N":
                ph_random.Visible = false;
                break;
        }
    }

    /// <summary>
    /// Builds the Student List box
    /// </summary>
    protected void LoadStudents() {

        // The picked list copies these Value strings, and buildQuery later reads them back as
        // numeric student IDs.
        this.lbox_student_names.DataTextField = "FullName";
        this.lbox_student_names.DataValueField = "StudentID";
        DataTable dt_temp = new DataTable();
        string table = SqlTableDefinitions.GetAYearTablename("Students");
        string active = ""; 
        // LoadSelect only calls this while the mode is "R", so there the filter is skipped and
        // non-members appear with a trailing asterisk. The members-only filter takes effect only
        // when the checkbox handler reloads the list in another mode.
        if (!(this.cb_active.Checked) && (this.rbl_select.SelectedValue != "R"))
        {
            active = "AND IsMember = 1 ";
        }
        string building = "";
        // Outside district login, the list is limited to the building the user is logged into.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            building = "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        // Blank names and grade 98 are excluded. Sorting strips apostrophes from last names, so
        // O'Brien sorts as OBrien, next to names beginning "Ob".
        dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(StudentID AS CHAR) AS StudentID , StuRefNum , LastName , FirstName , MiddleName , (CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , (CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID , IsMember , Grade , CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade FROM " + table + " WHERE LastName <> '' AND FirstName <> '' AND Grade <> 98 " + active +  building + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");
        this.lbox_student_names.DataSource = dt_temp;
        this.lbox_student_names.DataBind();


    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Calls the function that checks which student selection was made
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilds the selection panel whenever the mode changes.
        LoadSelect();
    }

    /// <summary>
    /// Only shows active students if checkbox is checked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    protected void cb_active_CheckedChanged(object sender, EventArgs e)
    {
        // Reloads the names list so the members-only rule in LoadStudents is applied again.
        LoadStudents();
    }

    /// <summary>
    /// Adds the selected item into the selected value list
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A copy of the clicked entry is added with no duplicate check. Clicking a name twice
        // lists it twice, and the SQL IN filter still returns that student once.
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// Removes the selected item from the selected value list
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // ListItem equality compares Value and Text, so Remove drops the first picked entry
        // matching the clicked one, which is one copy of any duplicate.
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }

    /// <summary>
    /// Returns to the original main controls
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        // Restores the selection controls and hides the summary area.
        ph_controls.Visible = true;
        ph_summary.Visible = false;

    }

    /// <summary>
    /// Generates a file for the Iowa ISASP Extract.  The file is a simple CSV file with no headers.
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>    
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // District numbers shorter than four characters are zero-padded, so "657" becomes "0657".
        string temp_dist_number = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        if (temp_dist_number.Length < 4)
            temp_dist_number = temp_dist_number.PadLeft(4, '0');

        string todays_date;
        // Month and day are padded to two digits each, followed by the four-digit year; month 3
        // and day 5 give "0305" before the year.
        todays_date = (DateTime.Now.Month).ToString().PadLeft(2, '0') + (DateTime.Now.Day).ToString().PadLeft(2, '0') + (DateTime.Now.Year).ToString();

        // The name combines the padded district and the date, for example ISASP_0657_ followed by
        // the eight date digits and .csv.
        string output_filename = "ISASP_" + temp_dist_number + "_" + todays_date + ".csv";

        // GetTempFileName creates an empty file, FileMode.Create then opens it for writing from
        // the start, and the file is deleted after it has been streamed.
        string tempFileName = Path.GetTempFileName();
        StreamWriter sw = new StreamWriter(new FileStream(tempFileName, FileMode.Create));



        string table_s = SqlTableDefinitions.GetAYearTablename("Students");

        // Used without the year-table lookup, so every year reads the same contact table.
        string table_scro = "StuContactRefOther";

        string table_eh = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

        string table_sl  = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        string table_t = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string table_e = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

        // The school year comes from the session. A missing value converts to 0, which selects the
        // pre-2025 layout in every year check below.
        Int16 year_loc = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Restricts the extract to the current building unless the user is logged into the
        // district.
        string building_filter = "";
        if (!Lic_Specs.LoggedIntoDistrict())
            building_filter = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";

        // Unlike LoadStudents, this filter ignores the selection mode: an unchecked box always
        // limits the extract to members.
        string active = "";
        if(!cb_active.Checked)
            active = " AND s.IsMember = 1 ";

        // Before 2025 the MILITARY flag comes from a boolean column. From 2025 it comes from a
        // numeric status, where any value above 0 gives "1".
        string military_connected = ", (CASE WHEN s.IsMilitaryConnectedStatus THEN '1' ELSE '0' END) AS MILITARY ";
        if(year_loc >= 2025)
            military_connected = ", (CASE WHEN s.MilitaryConnectedStatus > 0 THEN '1' ELSE '0' END) AS MILITARY ";

        // Column order here is the order of fields in the file. LEFT JOINs keep students with no
        // contact, lunch or homeroom teacher rows, leaving those columns null. ATT_ORG, RES_DIST,
        // ENR_TYPE and PROG_SE are empty placeholders filled in the loop below, and the other
        // literal columns are written as constants. DISTINCT only merges rows that are identical
        // in every selected column.
        DataTable dt_export_layout = DataAccess.RunSqlQuerywithDataTable("Select DISTINCT " 
                                                                        + "s.StuRefNum , " 
                                                                        + "s.LastName AS LAST_NAME, " // Variable 1, Position 0
                                                                        + "s.FirstName AS FIRST_NAME, " // Variable 2, Position 1
                                                                        + "s.BuildingNumber , " // Variable 9, Position 2
                                                                        + "Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BIRTH_DATE , " // Variable 3, Position 3
                                                                        + "s.Gender as GENDER , " //new in 2025
                                                                        + "scro.BirthSex AS SEX , " // Variable 5, Position 4
                                                                        + "LPAD(CAST(s.Grade AS CHAR),2,'0') AS GRADE , " // Variable 4, Position 5
                                                                        + "'' AS ATT_ORG , " //used to be in 2024 - Variable 13, Position 76
                                                                        + "t.Teacher AS CLASS_NAME , " // Variable 11, Position 6
                                                                        + "s.GeneralStateID AS STATE_ID , " // Variable 10, Position 7
                                                                        + "(CASE WHEN scro.EthnicityIndian = 2 THEN '1' ELSE '0' END) AS AMERICAN_IND , " // Variable 15, Position 8
                                                                        + "(CASE WHEN scro.EthnicityAsian = 2 THEN '1' ELSE '0' END) AS ASIAN , " // Variable 16, Position 9
                                                                        + "(CASE WHEN scro.EthnicityBlack = 2 THEN '1' ELSE '0' END) AS AFROAMERICAN , " // Variable 17, Position 10
                                                                        + "(CASE WHEN scro.EthnicityHispanic = 2 THEN '1' ELSE '0' END) AS HISPANIC_LATINO , " // Variable 18, Position 11
                                                                        + "(CASE WHEN scro.EthnicityPacificIslander = 2 THEN '1' ELSE '0' END) AS HAWAII_PI , " // Variable 19, Position 12
                                                                        + "(CASE WHEN scro.EthnicityWhite = 2 THEN '1' ELSE '0' END) AS WHITE , " // Variable 20, Position 13
                                                                        + "'' AS FILLER , " // Variable 21, Position 14
                                                                        + "'' AS 'ONLINE' , " // Variable 13, Position 15
                                                                        + "s.StudentID AS LOCAL_ID " // Variable 14, Position 16
                                                                        + military_connected 
                                                                        + ", '' AS ESA_TRACKING " // variable, 17, Position 74
                                                                        + ", '' AS PROG_SE "
                                                                        + ", (CASE WHEN s.IsHas504Plan THEN '1' ELSE '0' END) AS PROG_504 " 
                                                                        + ", (CASE WHEN sl.LunchStatus = 'F' THEN '1' WHEN sl.LunchStatus = 'R' THEN '1' ELSE '0' END) AS PROG_FRL " 
                                                                        + ", (CASE WHEN s.IsGifted THEN '1' ELSE '0' END) AS PROG_GT "                 
                                                                        + ", (CASE WHEN s.LepPart IN (1,2,7) THEN '1' ELSE '0' END) AS PROG_ELL " 
                                                                        + ", '' AS FILLER "
                                                                        + ", S.MN_TitleOneParticipation AS PROG_T1LANG "
                                                                        + ", (CASE WHEN s.IsTitle1Math THEN '1' ELSE '0' END) AS PROG_T1MATH "
                                                                        + ", '' AS FILLER "
                                                                        + ", (CASE WHEN s.Homeless IN (1,2,3,6) THEN '1' ELSE '0' END) AS HOMELESS "
                                                                        + ", '' AS RES_DIST " 
                                                                        + ", '' AS TEST_CODE "
                                                                        + ", '' AS ENR_TYPE " // variable, 22, position 28? // added 2025
                                                                        + ", '' AS IF_LANG "
                                                                        + ", '' AS ALT_LANG " 
                                                                        + ", '0' AS STT " 
                                                                        + ", '0' AS TTS "
                                                                        + ", '0' AS LINE_RDR " 
                                                                        + ", '0' AS ANSWER_MASK " 
                                                                        + ", '' AS COLOR_CONT "
                                                                        + ", '' AS 'TEST UUID' "
                                                                        + ", '' AS DNR "
                                                                        + ", '' AS DNR_REASON "
                                                                        + ", '' AS SESSION_NAME "
                                                                        + " From " + table_s + " s " 
                                                                        + " LEFT JOIN " + table_scro + " scro " 
                                                                        + " ON s.StuRefNum = scro.StuRefNum " 
                                                                        + " LEFT JOIN " + table_sl + " sl " 
                                                                        + " ON sl.StuRefNum = s.StuRefNum " 
                                                                        + " LEFT JOIN " + table_t + " t " 
                                                                        + " ON s.HomeRoom = t.TeacherNumber " 
                                                                        + " WHERE s.Grade!=98 " 
                                                                        + " AND s.IsIncludeInStateReporting = 1 "
                                                                        + building_filter 
                                                                        + active 
                                                                        + buildQuery() 
                                                                        + " ORDER BY s.LastName, s.FirstName "
                                                                        + ";");

        #region Determine Student Information

        // Loads every enrollment-history row for the year, sorted by name and then by SequenceID
        // descending, so each student's highest SequenceID comes first. EntryDate is formatted as
        // yyyymmdd so it can be compared as a string.
        DataTable dt_enrollment_history = DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName , s.FirstName , s.Grade , e.StuRefNum , " + "e.SequenceID , e.ResidentDistrict , Date_Format(e.EntryDate, '%Y%m%d') AS EntryDate , e.EntryCode , e.IepLevel "
            + "FROM " + table_e + " e " 
            + " LEFT JOIN " + table_s + " s ON s.StuRefNum = e.StuRefNum "
            + " ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;");

        string table_sb = SqlTableDefinitions.GetAYearTablename("static_buildings");
        // Loaded once so each export row can look up its building's private-school flag and ITP
        // district without a query per row.
        DataTable dt_buildings = DataAccess.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , sb.BuildingName , "
            + "sb.SchoolId , sb.IsPrivateSchool , sb.ITP_District "
            + "FROM " + table_sb + " sb " 
            + " ORDER BY sb.BuildingNumber;");

        string last_student = "";
        // Clone copies only the schema, giving an empty table with the same columns to collect the
        // kept rows.
        DataTable dt_return = dt_enrollment_history.Clone();
       
        //Only keep the last sequenceID per person
        for (int i = 0; i < dt_enrollment_history.Rows.Count; i++)
        {
            // Keeps the first row of each run of consecutive rows sharing a StuRefNum, which the
            // descending sort makes the highest SequenceID.
            string current_student = Convert.ToString(dt_enrollment_history.Rows[i]["StuRefNum"]);
            if (current_student != last_student)
            {
                dt_return.ImportRow(dt_enrollment_history.Rows[i]);
                last_student = current_student;
            }
        }
        dt_enrollment_history = dt_return;

        // Iterates backwards so that RemoveAt in the new-enrollee branch does not shift rows that
        // have not yet been visited.
        for (int i = dt_export_layout.Rows.Count - 1; i >= 0; i--)
        {
            // Column lookup ignores case here, so "Grade" finds GRADE. The query pads grades to
            // two characters, which is why grade 0 arrives as "00".
            string grade_value = dt_export_layout.Rows[i]["Grade"].ToString();
            string stu_ref_num = dt_export_layout.Rows[i]["StuRefNum"].ToString();
            string current_building = dt_export_layout.Rows[i]["BuildingNumber"].ToString();
            string gender = dt_export_layout.Rows[i]["SEX"].ToString();

            //this works as long as a student that has a grade=0 does not have another grade in enrollmentHistory - 
            //we have adult students enrolled in kindergarten classes - no big deal, whatever
            if (grade_value == "00") // special case
            {
                // Replaces "00" with the student's kindergarten-group designation from
                // GetGradeZeroTranslation.
                grade_value = GetGradeZeroTranslation(stu_ref_num);
                dt_export_layout.Rows[i]["Grade"] = grade_value;
                //2024 - KG is 'KG'
            }

            DataRow[] drs;
            // The StuRefNum value is used unquoted, so the filter compares it as a number.
            string filter = "StuRefNum = " + stu_ref_num ;
            drs = dt_enrollment_history.Select(filter);

            // Students with no enrollment history skip this block. They keep empty RES_DIST,
            // ATT_ORG, ENR_TYPE and PROG_SE fields and are never removed by the "N" filter.
            if (drs.Length > 0)
            {
                // Built as yyyymmdd to match EntryDate's format; a year value of 2025 gives
                // "20251001".
                string cutoff_entry_date = year_loc.ToString() + "1001"; //Oct 1st
                string entry_date = Convert.ToString(drs[0]["EntryDate"]);
                // This grade comes from the students table joined to the history row, not from the
                // export row.
                Int16 grade_value_short = Convert.ToInt16(drs[0]["Grade"]);

                if (rbl_select.SelectedValue == "N") //new enrollee in state of Iowa
                {
                    // In "N" mode a student is dropped when the latest entry date is on or before
                    // the cutoff, or when the grade is outside 2 to 11. An entry of "20250915"
                    // against "20251001" is dropped, and grade 12 is always dropped.
                    if (string.Compare(entry_date, cutoff_entry_date) <= 0 || grade_value_short < 2 || grade_value_short > 11) //Oct 1st, go back a year to determine starting entry date 
                    {
                        dt_export_layout.Rows.RemoveAt(i);
                        // Commits the removal before the loop moves on to the next lower index.
                        dt_export_layout.AcceptChanges();
                        continue;
                    }
                }

                //Combine the ResidentDistrict with the ITP_District to determine who is public or private

                string district_code = Convert.ToString(drs[0]["ResidentDistrict"]).PadLeft(4, '0'); 
                // A three-digit district such as "657" becomes "0657", and a null district becomes
                // "0000".
                dt_export_layout.Rows[i]["RES_DIST"] = district_code;

                //2025 - entry code - this comes from the most recent enrollment history code
                string entry_code = drs[0]["EntryCode"].ToString();
                // ENR_TYPE stays a single space unless the latest entry code is above zero, in
                // which case the code is padded to two digits, so 5 becomes "05".
                string entry_reason = " ";
                if (Convert.ToInt16(entry_code) > 0)
                    entry_reason = entry_code.PadLeft(2, '0');
                dt_export_layout.Rows[i]["ENR_TYPE"] = entry_reason;

                // The default attending organization is the padded district plus the building
                // padded to four digits, for example "0657" and "0109" give "06570109".
                string att_org = temp_dist_number + current_building.PadLeft(4,'0');

                DataRow[] drs2;
                // Private schools with a non-empty ITP_District use that district as the first
                // four digits instead of the logged-in district.
                string filter2 = "BuildingNumber = " + current_building;
                drs2 = dt_buildings.Select(filter2);
                if (drs2.Length > 0 && Convert.ToBoolean(drs2[0]["IsPrivateSchool"]))
                {
                    string itp_district_number = drs2[0]["ITP_District"].ToString();
                    if (itp_district_number != "") 
                        att_org = itp_district_number.PadLeft(4, '0') + current_building.PadLeft(4, '0');
                }

                // Overwrites the empty ATT_ORG placeholder from the main query.
                dt_export_layout.Rows[i]["ATT_ORG"] = att_org; //Variable is new for 2024

                // Any level up to 3 sets PROG_SE to "1" and every higher level sets "0".
                if (Convert.ToInt16(drs[0]["IepLevel"].ToString()) <= 3) //If the iepLevel is 1, 2, or 3, then the student has an IEP
                    dt_export_layout.Rows[i]["PROG_SE"] = "1";
                else
                    dt_export_layout.Rows[i]["PROG_SE"] = "0";

                //each RES_DIST is variable 25, positions 63-66
                //each ATT_ORG is variable 13, positions 76-79

                //each ENR_TYPE is optional, but when used is Variable 30, positions 31-32 - BL (entered new school/district this year)
            }
        }

        // From 2025 the file keeps SEX and drops GENDER and the four trailing test columns.
        // Earlier years keep GENDER in SEX's place and keep the trailing columns, which changes
        // the field count and positions.
        if (year_loc >= 2025)
        {
            dt_export_layout.Columns.Remove("Gender");
            dt_export_layout.Columns.Remove("TEST UUID");
            dt_export_layout.Columns.Remove("DNR");
            dt_export_layout.Columns.Remove("DNR_REASON");
            dt_export_layout.Columns.Remove("SESSION_NAME");
        }
        else
        {
            dt_export_layout.Columns.Remove("SEX");
        }
        // StuRefNum and BuildingNumber were only needed for the lookups above and are removed so
        // they are not written to the file.
        dt_export_layout.Columns.Remove("StuRefNum");
        dt_export_layout.Columns.Remove("BuildingNumber");
        dt_export_layout.AcceptChanges();

        #endregion


        // Writes every remaining column of every row, comma-separated, into the temp file. The
        // writer is closed before the file is read back.
        ExportUtilities_thread_safe.SpillDataTableToWriter(dt_export_layout, sw, ",");
        sw.Close();

        FileInfo fi = new FileInfo(tempFileName);

        // Clearing the response first keeps any buffered page output out of the download.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + output_filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fi.FullName);
        // Flushing before deleting the temp file sends its contents first; Response.End then stops
        // page processing so no page markup is appended to the file.
        Response.Flush();
        
        fi.Delete();

        Response.End();
    }

    #endregion

    #region Functions

    /// <summary>
    /// Builds a query based on the selection used
    /// </summary>
    /// <returns></returns>
    protected string buildQuery()
    {
        // Stays empty unless the mode is "R", in which case the main query is limited to the
        // picked students.
        string buildStuRefNum = "";

        if (rbl_select.SelectedValue == "R")
        {
            string sLoopStuID;
            string selectedStuID = "";
            if (this.lbox_student_sub.Items.Count > 0)
            {
                for (int q = 0; q < this.lbox_student_sub.Items.Count; q++)
                {
                    sLoopStuID = this.lbox_student_sub.Items[q].Value;
                    long parsedStuID;
                    // Entries that do not parse as a long are skipped, so only numeric IDs reach
                    // the SQL text.
                    if (long.TryParse(sLoopStuID, out parsedStuID))
                        selectedStuID = selectedStuID + sLoopStuID + ",";
                }
            }
            // Removes the trailing comma: picked values 12 and 34 give "12,34," and then "AND
            // s.StudentID IN (12,34) ".
            selectedStuID = selectedStuID.Remove(selectedStuID.Length - 1, 1);
            buildStuRefNum = "AND s.StudentID IN (" + selectedStuID + ") ";
        }

        return buildStuRefNum;
    }

    /// <summary>
    /// Resolves a grade-zero student's designation through the kindergarten group, the school data
    /// line and the grade placement codes. It returns "00" when no row is found, "KG" when the code
    /// itself is "00", and an empty string when the code lookup finds no match.
    /// </summary>
    protected string GetGradeZeroTranslation(string stuRefNum)
    {
        string ret_val = "00";
                
        string table_s = SqlTableDefinitions.GetAYearTablename("Students");
        string table_sd = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string table_glp = "Static_GradeLevelPlacementCodes_IA"; //year doesn't matter here, its iowa specific

        // The kindergarten group is only carried through for grade-0 rows; other grades show 0 in
        // that column.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT  DISTINCT s.BuildingNumber, s.Grade, glp.GradeID AS GradeZeroDesignation, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
            "FROM " + table_s + " s " +
            "LEFT JOIN " + table_sd + " sd ON s.KindergartenGroup = sd.LineNumber " +
            "LEFT JOIN " + table_glp + " glp ON glp.GradeCode = sd.SchoolGradeData01 " +
            "WHERE s.StuRefNum = " + stuRefNum + ";");

        // Only the first row is used when several distinct rows come back.
        if(dt.Rows.Count > 0)
        {
            ret_val = dt.Rows[0]["GradeZeroDesignation"].ToString();
            if (ret_val == "00")
                ret_val = "KG";
        }

        return ret_val;
    }

    /// <summary>
    /// Checks for errors with ethnicity
    /// </summary>
    /// <param name="dt_temp">DataTable</param>
    protected void ValidateStudents(DataTable dt_temp)
    {
        // Gathers one message per problem into a single-column table bound to the error repeater.
        DataTable dt_error = new DataTable();

        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ERROR";
        dt_error.Columns.Add(dc);

        string sLastName;
        string sFirstName;
        long sStuRefNum;

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            // The input table must provide StuRefNum, LastName, FirstName and the six Ethnicity
            // columns, or these lookups throw.
            sStuRefNum = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
            sLastName = Convert.ToString(dt_temp.Rows[i]["LastName"]);
            sFirstName = Convert.ToString(dt_temp.Rows[i]["FirstName"]);

            string sEthnicityHispanic = Convert.ToString(dt_temp.Rows[i]["EthnicityHispanic"]);
            string sEthnicityIndian = Convert.ToString(dt_temp.Rows[i]["EthnicityIndian"]);
            string sEthnicityAsian = Convert.ToString(dt_temp.Rows[i]["EthnicityAsian"]);
            string sEthnicityBlack = Convert.ToString(dt_temp.Rows[i]["EthnicityBlack"]);
            string sEthnicityPacificIslander = Convert.ToString(dt_temp.Rows[i]["EthnicityPacificIslander"]);
            string sEthnicityWhite = Convert.ToString(dt_temp.Rows[i]["EthnicityWhite"]);

            // A Hispanic value of "0" is reported, while any other value, including an empty
            // string from a null, passes.
            if (sEthnicityHispanic == "0")
            {
                DataRow dr_error_hispanic = dt_error.NewRow();
                dr_error_hispanic["ERROR"] = sLastName + ", " + sFirstName + ":  Hispanic not specified.";
                dt_error.Rows.Add(dr_error_hispanic);
            }

            // A race error is raised only when none of the five race columns holds "2", the same
            // value the export query treats as "1".
            if (sEthnicityIndian != "2" &&
                sEthnicityAsian != "2" &&
                sEthnicityBlack != "2" &&
                sEthnicityPacificIslander != "2" &&
                sEthnicityWhite != "2")
            {
                DataRow dr_error_race = dt_error.NewRow();
                dr_error_race["ERROR"] = sLastName + ", " + sFirstName + ":  Race not specified.";
                dt_error.Rows.Add(dr_error_race);
            }

        }

        // With no students, the error label and repeater keep whatever visibility they already
        // had.
        if (dt_temp.Rows.Count != 0)
        {
            //Message for students
            string student_message = (dt_temp.Rows.Count).ToString() + " students selected.";

            if (dt_error.Rows.Count == 0)
            {
                student_message += " No Errors were found in the student selection.";
            }

            // The label and repeater are shown only when at least one error was found.
            lbl_race_key_errors.Visible = dt_error.Rows.Count > 0;
            rpt_race_key_errors.Visible = dt_error.Rows.Count > 0;

            if (dt_error.Rows.Count > 0)
            {
                this.rpt_race_key_errors.DataSource = dt_error;
                this.rpt_race_key_errors.DataBind();
            }

        }
    }
    #endregion


}
