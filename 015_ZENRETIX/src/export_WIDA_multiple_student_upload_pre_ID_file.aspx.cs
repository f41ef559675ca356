/*
 * Builds a WIDA pre-ID upload CSV of member students and sends it to the browser as a download. On
 * first load, Page_Load fills the left advisor list box from the teacher tables, scoped to the
 * current building unless the user is logged into the district, and clears its selection. Clicks
 * on the left list rebuild the right list from the left list's selected items. Clicks on the right
 * list remove that item and unselect its match on the left. The right list is the only state
 * btn_export_Click reads: unless it holds "All", its numeric values become a Homeroom IN filter.
 * The export button is enabled only while the right list has at least one item.
 */
using System;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI;
using System.Web;
using System.IO;
using System.Collections.Generic;

using PrireTia;
using TelmeLio;
using GalmeNia;
using UserPrivLibrary;
using DalmeVia;

public partial class export_WIDA_multiple_student_upload_pre_ID_file : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Must call this or else the control button will be disabled when inside an UpdatePanel
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        // Setup runs only on the first request; on postbacks the list boxes keep their items and
        // selections, and the handlers below work from them.
        if (!this.Page.IsPostBack)
        {
            pnl_notindistrict.Visible = true;

            // The message wording follows the same district-versus-building test that LoadAdvisors
            // uses to scope the list.
            if (Lic_Specs.LoggedIntoDistrict() == true)
            {
                lbl_message_at_top.Text = "You may select All for all students in the district, otherwise you may use Ctrl-click to select multiple advisors (file will include students assigned to selected advisors).";
            }
            else
            {
                lbl_message_at_top.Text = "You may select All for all students in the current building, otherwise you may use Ctrl-click to select multiple advisors (file will include students assigned to selected advisors).";
            }

            CurrentUserSettings.GetCurrentUserPriv((int)Priv_Object.Privs.state_test_rpts);

            LoadAdvisors();
            // Clearing the selection before RefreshSelectedAdvisorsList leaves the right list
            // empty, which is why the export button can start disabled.
            lbox_advisors.SelectedIndex = -1;

            RefreshSelectedAdvisorsList();

            btn_export.Enabled = false;

            // The partial refresh is what pushes the list and button changes to the browser inside
            // the UpdatePanel.
            update_panel_settings.Update();
        }
    }

    /// <summary>
    /// Every change to the left list rebuilds the whole right list, so the right list always
    /// mirrors the left list's selection. For example, picking "All" alone gives one right-hand
    /// item and enables export.
    /// </summary>
    protected void lbox_advisors_list_clicked(object sender, EventArgs e)
    {
        RefreshSelectedAdvisorsList();

        btn_export.Enabled = (lbox_selected_advisors.Items.Count > 0);

        update_panel_settings.Update();
    }

    /// <summary>
    /// Removing from the right list alone is not enough: the next left-list click would re-add the
    /// item from the left selection, so the matching left item is unselected first.
    /// </summary>
    protected void lbox_selected_advisors_clicked(object sender, EventArgs e)
    {
        // Get the number (value) of the selected item from the right list to unselect the matching item in the left list
        string selected_advisor_number = lbox_selected_advisors.SelectedValue;

        foreach (ListItem li in lbox_advisors.Items)
        {
            if (li.Value == selected_advisor_number)
            {
                li.Selected = false;
                // Only the first left item with that value is unselected.
                break;
            }
        }

        // Remove the selected item
        lbox_selected_advisors.Items.Remove(lbox_selected_advisors.SelectedItem);

        btn_export.Enabled = (lbox_selected_advisors.Items.Count > 0);

        update_panel_settings.Update();
    }
    
    /// <summary>
    /// Rebuilds the right list from scratch: it clears it and rebinds a two-column table built from
    /// the left list's selected items, in the left list's order.
    /// </summary>
    protected void RefreshSelectedAdvisorsList()
    {
        // Create a new datatable that we can bind to the selected students list
        DataTable dt = new DataTable();
        DataColumn col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int64");
        col.ColumnName = "TeacherNumber";
        dt.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Teacher";
        dt.Columns.Add(col);

        // Clearing before binding replaces the old contents instead of leaving stale advisors
        // behind.
        lbox_selected_advisors.Items.Clear();

        foreach (ListItem li in lbox_advisors.Items)
        {
            if (li.Selected)
            {
                DataRow dr = dt.NewRow();
                // The list value is a string stored into the Int64 column, so the "All" item
                // carries -1 here.
                dr["TeacherNumber"] = li.Value;
                dr["Teacher"] = li.Text;
                dt.Rows.Add(dr);
            }
        }

        lbox_selected_advisors.DataTextField = "Teacher";
        lbox_selected_advisors.DataValueField = "TeacherNumber";

        lbox_selected_advisors.DataSource = dt;
        lbox_selected_advisors.DataBind();

        // Focus goes back to the left list so the user can keep Ctrl-clicking there.
        lbox_advisors.Focus();
    }
    
    /// <summary>
    /// Fills the left list with teachers that have a non-empty name, then adds an "All" entry at
    /// the top.
    /// </summary>
    protected void LoadAdvisors()
    {
        int thebuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string theSchoolId = thebuilding.ToString();

        string building_clause = "";

        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            // In building mode this filters on the joined building row. In district mode no clause
            // is added, so teachers in every building, or in none, are listed.
            building_clause = " AND tb.BuildingNumber = " + theSchoolId + " ";
        }

        string teacherstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string teachers_buildingstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // BuildingNumber is part of the DISTINCT row, so in district mode a teacher linked to two
        // buildings comes back as two rows. Sorting falls back to the trimmed Teacher name when
        // LastName is empty or null, then uses FirstName and TeacherNumber.
        DataTable dt_advisors = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " + 
            "t.TeacherNumber " + 
            ", TRIM(t.Teacher) AS Teacher"  +
            ", CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS TeacherAndNumber " +
            ", t.SortOrder " +
            ", tb.BuildingNumber " +
            ", (CASE WHEN t.LastName='' THEN TRIM(t.Teacher) WHEN t.LastName IS NULL THEN TRIM(t.Teacher) ELSE TRIM(t.LastName) END) AS LastName " + 
            ", t.FirstName " +
            "FROM " + teacherstablename + " t " +
            "LEFT JOIN " + teachers_buildingstablename + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher != '' AND t.Teacher IS NOT NULL " + building_clause + "ORDER BY SortOrder, LastName, FirstName, TeacherNumber;");
        
        // Rows whose trimmed name is exactly "-" are dropped. Walking backward keeps the remaining
        // indexes valid if a delete takes effect at once.
        for (int i = dt_advisors.Rows.Count - 1; i >= 0; i--)
        {
            if (dt_advisors.Rows[i]["Teacher"].ToString() == "-")
            {
                dt_advisors.Rows[i].BeginEdit();
                dt_advisors.Rows[i].Delete();
            }
        }

        // AcceptChanges commits the deletes, so the deleted rows are gone from the table before it
        // is bound.
        dt_advisors.AcceptChanges();

        lbox_advisors.DataTextField = "Teacher";
        lbox_advisors.DataValueField = "TeacherNumber";

        lbox_advisors.DataSource = dt_advisors;
        lbox_advisors.DataBind();

        // "All" is inserted after DataBind because binding would replace any items added earlier.
        // Its value, -1, is never a teacher number; the export detects it by its text.
        lbox_advisors.Items.Insert(0, new ListItem("All", "-1"));
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv((int)Priv_Object.Privs.state_test_rpts);

        // The session must hold "currentSQLYear", otherwise ToString on the missing value throws.
        // The year picks which yearly student and teacher tables are read.
        string sqlyear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        string thestudentstablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", sqlyear);
        // Unlike the other two tables, the contact table name is not resolved per year.
        string scrotablename = "StuContactRefOther";
        string teachertablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", sqlyear);

        string theState = Lic_Specs.CurrentBuildingSpecs().lic_State;

        string theDistrictNumber = Common.GetDistrictNumber(sqlyear);
        string theDistrictName = Common.GetDistrictName(sqlyear);
        theDistrictName = Common_thread_safe.StripForeignChars(theDistrictName);

        // Names longer than 50 characters keep their first 50. A 62-character district name loses
        // its last 12.
        if (theDistrictName.Length > 50)
        {
            theDistrictName = theDistrictName.Substring(0, 50); // WIDA limits to 50
        }


        int thebuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        int intSchoolNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        int theSchoolNumber = Common.GetSchoolNumber(intSchoolNumber.ToString());
        string theSchoolName = Common.GetSchoolName(intSchoolNumber.ToString());
        theSchoolName = Common_thread_safe.StripForeignChars(theSchoolName);

        if (theSchoolName.Length > 50)
        {
            theSchoolName = theSchoolName.Substring(0, 50); // WIDA limits to 50
        }

        // For state "XX" and district "123", the download is named
        // XX_123_WIDA_MultipleStudentsUploadPreID.CSV.
        string theFileName = theState + "_" + theDistrictNumber + "_WIDA_MultipleStudentsUploadPreID.CSV";
        // GetTempFileName creates an empty temp file. FileMode.Create then opens it for writing
        // and truncates it.
        string theTmpFile = System.IO.Path.GetTempFileName();
        StreamWriter sr_outfile = new StreamWriter(new FileStream(theTmpFile, FileMode.Create));

        string sql = "SELECT s.StuRefNum,s.StudentID AS StudentID,";
        // The row loop later reads a column named StateID, so this expression must produce that
        // alias.
        sql = sql + DalmeVia.Utilities.getStateIDColumn(theState) + ",";
        sql += "s.LastName,s.FirstName,IFNULL(s.MiddleName, '') AS MiddleName,DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS BirthDate,s.Grade,s.Gender,s.Race,s.BuildingNumber,(CASE WHEN s.IsGifted > 0 THEN 'Yes' ELSE 'No' END) AS GiftedTalented, (CASE WHEN s.IsHas504Plan > 0 THEN 'Yes' ELSE 'No' END) AS Has504Plan, (CASE WHEN s.LepPart > 0 THEN 'Yes' ELSE 'No' END) AS LepParticipation, (CASE WHEN s.IepValue > 0 THEN 'Yes' ELSE 'No' END) AS HasIEP, ";

        string advisor_criteria = "";

        // An empty right list adds no advisor filter at all.
        if (lbox_selected_advisors.Items.Count > 0)
        {
            bool all_advisors_selected = false;

            foreach (ListItem li in lbox_selected_advisors.Items)
            {
                // "All" is detected by its text. If it is present, every other selection is
                // ignored and all students in scope are exported.
                if (li.Text == "All")
                {
                    all_advisors_selected = true;
                    break;
                }
            }

            if (all_advisors_selected == false)
            {
                advisor_criteria = " AND s.Homeroom IN (";

                for (int i = 0; i < lbox_selected_advisors.Items.Count; i++)
                {
                    long this_advisor_number;
                    // Values that do not parse as a long are skipped, so only numeric teacher
                    // numbers reach the SQL text.
                    if (long.TryParse(lbox_selected_advisors.Items[i].Value, out this_advisor_number))
                    {
                        advisor_criteria += this_advisor_number.ToString() + ", ";
                    }
                }

                if (advisor_criteria.Length > 2)
                {
                    // Trims the trailing ", " left by the loop. Values 12 and 40 yield " AND
                    // s.Homeroom IN (12, 40)".
                    advisor_criteria = advisor_criteria.Substring(0, advisor_criteria.Length - 2);
                }

                advisor_criteria += ")";
            }
        }

        string building_criteria = "";
        if (PrireTia.Lic_Specs.LoggedIntoDistrict() == false)
        {
            // In district mode no building filter is added, so students from every building are
            // exported.
            building_criteria = " AND s.DbBuildingNumber = " + thebuilding.ToString() + " ";
        }

        // The inner join drops students with no contact-reference row. The left join keeps
        // students whose Homeroom matches no teacher, with empty teacher columns. Each ethnicity
        // flag is "Y" only when its code is '2', otherwise empty. Grade 98 and non-member students
        // are excluded.
        sql = sql + "t.LastName AS tchrLastName, t.FirstName AS tchrFirstName, t.Username AS TeacherUserName, t.Email AS TeacherEmailAddress, (CASE WHEN scro.EthnicityHispanic = '2' THEN 'Y' ELSE '' END) AS Hispanic, (CASE WHEN scro.EthnicityIndian = '2' THEN 'Y' ELSE '' END) AS Indian, (CASE WHEN scro.EthnicityAsian = '2' THEN 'Y' ELSE '' END) AS Asian, (CASE WHEN scro.EthnicityBlack = '2' THEN 'Y' ELSE '' END) AS Black, (CASE WHEN scro.EthnicityPacificIslander = '2' THEN 'Y' ELSE '' END) AS PacIsl, (CASE WHEN scro.EthnicityWhite = '2' THEN 'Y' ELSE '' END) AS White FROM " + thestudentstablename + " s " +
            "JOIN " + scrotablename + " scro ON s.StuRefNum = scro.StuRefNum " +
            "LEFT JOIN " + teachertablename + " t ON t.TeacherNumber = s.Homeroom " +
            "WHERE s.IsMember = 1 " + advisor_criteria + " " + building_criteria + " AND s.Grade != 98 " +
            "ORDER BY s.LastName,s.FirstName;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // The header is written once, even when the query returns no rows, in which case the
        // download holds only this line.
        sr_outfile.Write("State Name Abbreviation,District Name,District Number,School Name,School Number,Student Last Name,Student First Name,Student Middle Name,Birth Date,Gender,State Student ID,District Student ID,Grade,Ethnicity - Hispanic/Latino, Race - American Indian/Alaskan Native, Race - Asian, Race - Black/African American, Race - Pacific Islander/Hawaiian, Race - White, Native Language, Date First Enrolled US School, Length of Time in LEP/ELL Program, Title III Status, Migrant, IEP Status, 504 Plan, Primary Disability, Secondary Disability, LIEP Classification, LIEP - Parental Refusal, LIEP - Optional Data, MC - Accommodation, RA - Accommodation, ES - Accommodation, LP - Accommodation, BR - Accommodation, SD - Accommodation, HR - Accommodation, RR - Accommodation, HI - Accommodation, RI - Accommodation, SR - Accommodation, WD - Accommodation, RD - Accommodation, NS - Accommodation, ET - Accommodation, EM - Accommodation, State Defined Optional Data, District Defined Optional Data, Mode of Administration, Paper Tier, Alternate ACCESS for ELLs Tester, Student Type, Additional field to be used by a state if needed, Future Use 1, Future Use 2, Future Use 3, Future Use 4\r\n");

        // Each field is written quoted and followed by a comma. Only the school and district
        // values, the student name, birth date, gender, IDs, grade and the six race/ethnicity
        // flags are filled; every later field is written empty.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // State
            sr_outfile.Write("\"" + theState + "\",");

            // District Name
            sr_outfile.Write("\"" + theDistrictName + "\",");

            // District number
            sr_outfile.Write("\"" + theDistrictNumber + "\",");

            // School Name
            sr_outfile.Write("\"" + theSchoolName + "\",");

            // School Number
            sr_outfile.Write("\"" + theSchoolNumber.ToString() + "\",");

            // LastName
            sr_outfile.Write("\"" + dt.Rows[i]["LastName"].ToString() + "\",");

            // First Name
            sr_outfile.Write("\"" + dt.Rows[i]["FirstName"].ToString() + "\",");

            // MiddleName
            string theMiddleName = Common_thread_safe.StripForeignChars(dt.Rows[i]["MiddleName"].ToString()).Trim();
            // Only the middle name is stripped of foreign characters and trimmed; first and last
            // names are written as returned.
            sr_outfile.Write("\"" + theMiddleName + "\",");

            // Birth Date
            sr_outfile.Write("\"" + dt.Rows[i]["BirthDate"].ToString() + "\",");

            // Gender
            sr_outfile.Write("\"" + dt.Rows[i]["Gender"].ToString() + "\",");
                        
            // State ID Number
            sr_outfile.Write("\"" + dt.Rows[i]["StudentID"].ToString() + "\",");

            // District Student ID Number
            sr_outfile.Write("\"" + dt.Rows[i]["StateID"].ToString() + "\",");

            // Grade
            string theGrade = dt.Rows[i]["Grade"].ToString();
            // Grades are left-padded to two characters, so "5" becomes "05", while "12" is
            // unchanged.
            sr_outfile.Write("\"" + theGrade.PadLeft(2, '0') + "\",");

            // Race/Ethnicity
            sr_outfile.Write("\"" + dt.Rows[i]["Hispanic"].ToString() + "\",");
            // Race flags follow the header order: Hispanic, Indian, Asian, Black, Pacific
            // Islander, White.
            sr_outfile.Write("\"" + dt.Rows[i]["Indian"].ToString() + "\",");
            sr_outfile.Write("\"" + dt.Rows[i]["Asian"].ToString() + "\",");
            sr_outfile.Write("\"" + dt.Rows[i]["Black"].ToString() + "\",");
            sr_outfile.Write("\"" + dt.Rows[i]["PacIsl"].ToString() + "\",");
            sr_outfile.Write("\"" + dt.Rows[i]["White"].ToString() + "\",");

            // Native Language
            sr_outfile.Write("\"\","); // 744
            // Date First Enrolled USS
            sr_outfile.Write("\"\","); // 3236
            // Length of Time
            sr_outfile.Write("\"\","); // 3237
            // WIDA Title III
            sr_outfile.Write("\"\","); // 3239
            // Migrant Status
            sr_outfile.Write("\"\","); // 746
            // IEP Status
            sr_outfile.Write("\"\","); // 3240
            // Has504 Plan
            sr_outfile.Write("\"\","); // 3102
            // Disability Code 1
            sr_outfile.Write("\"\","); // 3103
            // Disability Code 2
            sr_outfile.Write("\"\","); // 3104
            // Lep Classification 2
            sr_outfile.Write("\"\","); // 3097
            // Lep Classification 2
            sr_outfile.Write("\"\","); // 3098
            // Lep Classification 2
            sr_outfile.Write("\"\","); // 3099
            // MC
            sr_outfile.Write("\"\","); // 3241
            // RA
            sr_outfile.Write("\"\","); // 3243
            // ES
            sr_outfile.Write("\"\","); // 3385
            // LP
            sr_outfile.Write("\"\","); // 3385
            // BR
            sr_outfile.Write("\"\","); // 3201
            // SD
            sr_outfile.Write("\"\","); // 3202
            // HR
            sr_outfile.Write("\"\","); // 3203
            // RR
            sr_outfile.Write("\"\","); // 3204
            // HI
            sr_outfile.Write("\"\","); // 3200
            // RI
            sr_outfile.Write("\"\","); // 3205
            // SR
            sr_outfile.Write("\"\","); // 3206
            // WD
            sr_outfile.Write("\"\","); // 3207
            // RD
            sr_outfile.Write("\"\","); // 3208
            // NS
            sr_outfile.Write("\"\","); // 3386
            // ET
            sr_outfile.Write("\"\","); // 3387
            // EM
            sr_outfile.Write("\"\","); // 3388
            // State fields 1-3
            sr_outfile.Write("\"\",");
            // These three writes complete the empty fields labelled State fields 1-3.
            sr_outfile.Write("\"\",");
            sr_outfile.Write("\"\",");

            // Mode of Administration
            sr_outfile.Write("\"\","); // 747
            // Tier
            sr_outfile.Write("\"\","); // 3242
            // Alternate ACCESS for ELLs Tester
            sr_outfile.Write("\"\","); // 3098
            // Student Type
            sr_outfile.Write("\"\","); // 3099

            // Future Use fields 1-4
            sr_outfile.Write("\"\",");
            // Each Future Use write adds one more empty quoted field.
            sr_outfile.Write("\"\",");
            sr_outfile.Write("\"\",");

            // Each row is terminated with CRLF like the header. Because every field carries a
            // trailing comma, each line ends with ",\r\n".
            sr_outfile.Write("\r\n");

        }

        // Closing flushes the buffered text and releases the temp file before the response reads
        // it.
        sr_outfile.Close();

        // Copy file information to a variable to avoid an issue with the file name changing when file is deleted
        System.IO.FileInfo fiTemp = new System.IO.FileInfo(theTmpFile);

        // Spit this file out - clear the screen first!
        Response.Clear();
        // The attachment disposition makes the browser save the CSV under theFileName instead of
        // showing it.
        Response.AppendHeader("content-disposition", "attachment;filename=" + theFileName);
        Response.ContentType = "application/octet-stream";
        // The temp file is written out by path. This page gets a full postback because btn_export
        // was registered as a postback control.
        Response.WriteFile(fiTemp.FullName);

        // Flushing sends the file content before the temp file is deleted on the next line.
        Response.Flush();

        // Then delete the tmp file since we're done with it
        fiTemp.Delete();

        // Ending the response stops the page from rendering its own markup after the CSV content.
        Response.End();
    }
}
