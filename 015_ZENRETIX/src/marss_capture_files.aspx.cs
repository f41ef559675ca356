/*
 * Produces fixed-width state reporting capture files for the current building and streams them to
 * the browser as downloads, after school and student checks whose problems are listed in grids.
 * The check flow (test_init) runs MARSS setup and TestSchoolEOYData(true); run_print_init then
 * loads students through the _init loaders and validates them with CheckState_init. The print flow
 * (Page_Print, test, TestSchoolEOYData(false)) ends in run_print, which writes a school file of
 * grade lines or a student file of student lines. Both flows take grades from GradesInSchool,
 * where 50 marks the early childhood group. Both build string tables whose column order is the
 * field order of each output line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

public partial class marss_capture_files : System.Web.UI.Page
{
    /// <summary>
    /// Set once when the page object is created, in the server culture's format. TestSchoolEOYData
    /// uses it as the default ERROR_DATE of every error row, so all rows from one request carry the
    /// same stamp.
    /// </summary>
    private string todays_date = System.DateTime.Now.ToString(); // will be a string like 4/26/2006 9:03:30 PM

    // this is the string that will be dumped to a file at the end.
    // I'm also storing how many lines have been appended in building the string.
    // It is used to send a header with the number of records being output.
    private System.Text.StringBuilder string_builder;
    /// <summary>
    /// Row count of the last run_print output, sent back in the count response header;
    /// string_builder keeps the matching text of that output.
    /// </summary>
    private int builder_cnt;

    /// <summary>
    /// Runs on every request, postbacks included. The query-string step comes first so that the
    /// hidden selection is already set when a button handler later reads rbl_select.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // If this page is referred to using a QueryString, assume the user wants File "E" or "F".
        if (ClientQueryString.Length > 0)
        {
            // Reads the single character right after file=. A lower-case e selects index 1 and
            // anything else, including an upper-case E, selects index 0. For ?file=e the index
            // becomes 1; for ?file=f it becomes 0.
            if (ClientQueryString.Substring(ClientQueryString.IndexOf("file=") + 5, 1) == "e") 
            {
                rbl_select.SelectedIndex = 1;
            }
            else
            {
                rbl_select.SelectedIndex = 0;
            }

            // Don't show the RadioButtonList
            rbl_select.Visible = false;
        }

        // The district panels and the RalvoBex message and button state are set only on the first
        // load; postbacks keep them through view state.
        if (!Page.IsPostBack)
        {
            // When the user is logged into a district, the in-district panel is shown and the
            // method returns at once. The integration lookup, the capture button state and the
            // privilege call below therefore run only on the not-in-district branch.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // Get the current year
            string StrStuYear = Session["currentSQLYear"].ToString();
            // Builds the year-specific Integrations table name from the session year string; the
            // query then reads only the row whose VendorID equals the RALVOBEX enum value.
            string StrIntegTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", StrStuYear);

            // Show the RALVOBEX only message based on the SchoolYear
            DataTable dt_ids = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, ImplementationStatus FROM " + StrIntegTableName + " WHERE VendorID=" + ((int)IntegrationVendors.RALVOBEX).ToString() + ";");


            // Stays empty when the vendor has no row, which hides the message and leaves the
            // capture button enabled.
            string RalvoBexOnly = "";
            if (dt_ids.Rows.Count > 0)
            {
                // Only the first returned row is read; the comparison below is exact and
                // case-sensitive against RalvoBex_Only.
                RalvoBexOnly = dt_ids.Rows[0]["ImplementationStatus"].ToString();
            }

            // Visible if the Implementation Status is "RalvoBex_Only"
            ph_ralvobex_only_message.Visible = (RalvoBexOnly == "RalvoBex_Only");

            // Disable the capture button if RalvoBex Only is set
            btn_capture.Enabled = (RalvoBexOnly != "RalvoBex_Only");

            // don't allow user access to this page if they do not have state reporting privileges
            CurrentUserSettings.GetCurrentUserPriv(7);
        }
    }
 
    /// <summary>
    /// Print handler. It goes through test and TestSchoolEOYData(false), and that method calls
    /// run_print only when the capture-day check passes.
    /// </summary>
    protected void Page_Print(object sender, EventArgs e)
    {
        test();
    }

   // This method will run the student errors
    protected void test()
    {
       
        // Passes false so that errors bind to the non-init grids, and a clean check continues to
        // run_print, which ends the response with the file download.
        TestSchoolEOYData(false);
       
    }

    /// <summary>
    /// Looks up by row position, not by key: gradeGroup indexes the table from LoadSchoolData,
    /// whose rows follow the school data table order. A gradeGroup of 7 returns SCH_NUM from the
    /// eighth row, and an index past the last row throws.
    /// </summary>
    protected string GetSchoolNum(DataTable dt_sch_nums, int gradeGroup)
    {
        string str_school_num = "";

        str_school_num = Convert.ToString(dt_sch_nums.Rows[gradeGroup]["SCH_NUM"]);

        return str_school_num;
    }

    /// <summary>
    /// Used for students whose state aid category is intercepted. Client 1490 takes the school
    /// number from the sixth school row; every other client takes it from the first row.
    /// </summary>
    protected string GetSchoolNumForPS(DataTable dt_sch_nums)
    {
        if (Lic_Specs.GetClientNumAsLong() == 1490)
            return Convert.ToString(dt_sch_nums.Rows[5]["SCH_NUM"]);
        else
            return Convert.ToString(dt_sch_nums.Rows[0]["SCH_NUM"]);
    }

    /// <summary>
    /// Trims the name, then replaces each character outside the plain letters A–Z and a–z,
    /// apostrophe, hyphen and space with a space, so inner lengths stay the same. O'Neil-Ray Jr.
    /// becomes O'Neil-Ray Jr followed by a space. Accented letters are replaced too, because only
    /// unaccented letters are listed.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        TempStr_str = TempStr_str.Trim();

        char[] chars = TempStr_str.ToCharArray();

        string strValidCharacters = @"abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";

        for (int counter = 0; counter < chars.Length; counter++)
        {
            // Each character is tested by turning it into a one-character string and searching the
            // allowed list.
            if (!strValidCharacters.Contains(chars[counter].ToString()))
            {

                chars[counter] = ' ';

            }
        }

        return new string(chars);
    }

    /// <summary>
    /// Returns one row per distinct MARSS grade in the current building, plus at most one extra row
    /// that stands for the early childhood group. Both queries keep only students in state
    /// reporting, drop student grade 98 and require IncludeInMARSS whatever rbl_AB holds.
    /// </summary>
    protected DataTable GradesInSchool()
    {
        //This method returns a table with all the grade levels in a given school.
        //It's used to loop through the earlier code that had a grade level hardcoded.

        string tmp_str_sytd_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tmp_str_sytd_marss = SqlTableDefinitions.GetAYearTablename("Marss");
        string tmp_str_mgt = "static_marssgradelevels";
        // Building number comes from the current license and is inserted into both queries as
        // text.
        string str_bldg = (Lic_Specs.CurrentBuildingSpecs()).lic_Number;

        string str_file_type = rbl_AB.SelectedValue;
        string qas_include_in_MARSS = "";
        qas_include_in_MARSS = "AND m.IncludeInMARSS = 1 ";

        // First query: grades outside the early childhood set, with the description joined from
        // static_marssgradelevels. The NOT clause drops rows whose grade is below 7 and whose
        // state aid category is 41 to 45.
        DataTable dt_eatemp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +

            "SELECT m.Grade " +
            ", mg.MarssGradeDescription " +
            "FROM " + tmp_str_sytd_marss + " m " +
            "LEFT JOIN " + tmp_str_sytd_students + " s " +
            "ON s.StuRefNum = m.StuRefNum " +

            "LEFT JOIN " + tmp_str_mgt + " mg " +
            "ON mg.MarssGradeType = m.Grade " +



            " WHERE m.DbBuildingNumber = " + str_bldg +

            " AND s.IsIncludeInStateReporting = 1 " +

          " AND NOT (m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46) " +

            " AND s.Grade <> 98 " +

            qas_include_in_MARSS +

            "GROUP BY m.Grade " +
            "ORDER BY m.Grade" + ";"
            );



        // Second query: the complementary early childhood set, using the same grade and
        // aid-category test without NOT. Only whether it returns any row matters below.
        DataTable dt_esatemp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +

            "SELECT m.Grade " +            
            "FROM " + tmp_str_sytd_marss + " m " +
            "LEFT JOIN " + tmp_str_sytd_students + " s " +
            "ON s.StuRefNum = m.StuRefNum " +

            " WHERE m.DbBuildingNumber = " + str_bldg +

            " AND s.IsIncludeInStateReporting = 1 " +

            " AND (m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46) " +

            " AND s.Grade <> 98 " +

            qas_include_in_MARSS +

            "GROUP BY m.Grade " +
            "ORDER BY m.Grade" + ";"
            );

        // If any early childhood row exists, the first one is relabelled 50 and appended.
        // LoadStudentData and run_print treat 50 as the early childhood group. The imported row
        // has no MarssGradeDescription value, because the second query does not select it.
        if(dt_esatemp.Rows.Count > 0)
        {
            DataRow drtemp = dt_esatemp.Rows[0];
            // This changes the row inside dt_esatemp; ImportRow then copies it by column name into
            // the first table.
            drtemp["Grade"] = "50"; // preschool grade

            dt_eatemp.ImportRow(drtemp);
        }
        // Rows come back ordered by grade from the first query, with the 50 row last when present.
        return dt_eatemp;

    }

    /// <summary>
    /// Checks each school grade line that the building uses for minimum annual hours, kindergarten
    /// indicator and day length. Errors go to gv_school_errors_init or gv_school_errors, depending
    /// on using_init_pass. Returns false when any check fails; run_print and run_print_init call it
    /// for its grid output and do not read the result.
    /// </summary>
    protected bool TestSchoolData(bool using_init_pass)
    {
        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        bool no_errors = true;

        // LINE_NUMB from the school data is compared as text with the Grade values from
        // GradesInSchool to pick the lines to check.
        DataTable dt_sch = LoadSchoolData();

        // This is going to dynamically generate errors.  This DataTable is the source for the GridView.
        DataTable dt_errors = new DataTable();

        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_HEADER";
        dt_errors.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_COL";
        dt_errors.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR";
        dt_errors.Columns.Add(c);

        DataTable dt_esa = GradesInSchool();

        // Nested loop: for every grade in use, scan every school line and check only those whose
        // LINE_NUMB text equals the grade. The early childhood marker 50 matches only a school
        // line numbered 50.
        for (int i = 0; i < dt_esa.Rows.Count; i++)
        {
            //Since the number of grading levels will change depending upon the school, 
            //we had to break it out: now along with the grade we get the school level.

            string grade_lvl = dt_esa.Rows[i]["Grade"].ToString();
            // Empty for the early childhood row, since that row is imported without a description.
            string mgt = dt_esa.Rows[i]["MarssGradeDescription"].ToString();
            for (int j = 0; j < dt_sch.Rows.Count; j++)
            {
                string temp_str = dt_sch.Rows[j]["LINE_NUMB"].ToString();
                // Convert.ToInt32 throws on an empty or non-numeric LINE_NUMB, which stops the
                // whole check for every grade.
                int temp_line_num = Convert.ToInt32(dt_sch.Rows[j]["LINE_NUMB"]);
                System.Object templ_passthru = dt_sch.Rows[j]["GRADE"].ToString();

                string grl_tmp = dt_sch.Rows[j]["GRADE"].ToString();
                // Display label only: KE appears in the error header as HK (KE), and PK slots are
                // relabelled further on.
                if (grl_tmp == "KE")
                    grl_tmp = "HK (KE)";

                if (temp_str == grade_lvl)
                {
                    // DAYS_SESS and DAY_LEN are stored as strings and must hold integers for the
                    // matched line; otherwise the conversion throws.
                    int days_session = Convert.ToInt32(dt_sch.Rows[j]["DAYS_SESS"]);
                    int day_len = Convert.ToInt32(dt_sch.Rows[j]["DAY_LEN"]);
                    string kg_ind = dt_sch.Rows[j]["KG_IND"].ToString().Trim();
                    string pk_group = dt_sch.Rows[j]["PK_GROUP"].ToString().Trim();

                    // Only the ten codes PA through PJ count as a PK slot; any other PK_GROUP, an
                    // empty one included, leaves isPKslot false.
                    bool isPKslot = false;
                    switch (pk_group)
                    {
                        case "PA": { isPKslot = true; }; break;
                        case "PB": { isPKslot = true; }; break;
                        case "PC": { isPKslot = true; }; break;
                        case "PD": { isPKslot = true; }; break;
                        case "PE": { isPKslot = true; }; break;
                        case "PF": { isPKslot = true; }; break;
                        case "PG": { isPKslot = true; }; break;
                        case "PH": { isPKslot = true; }; break;
                        case "PI": { isPKslot = true; }; break;
                        case "PJ": { isPKslot = true; }; break;
                        default: break;
                    }
                   

                    if (isPKslot)
                    {
                        // For a PK slot the header joins the grade description with the group; a
                        // description of KD with group PB gives Grade KD (PB).
                        grl_tmp = mgt + " (" + pk_group + ")";
                    }

                    // Check and make sure the KG, PK Indicator is an A, B, E or blank
                    if (temp_line_num < 7 && kg_ind != "" && kg_ind != "A" && kg_ind != "B" && kg_ind != "E")
                    {
                        // Applies to zero-grade lines (LINE_NUMB below 7) whose indicator is set
                        // to something other than A, B or E. Lowercase a is reported, because the
                        // test is case-sensitive.
                        DataRow dr2 = dt_errors.NewRow();
                        dr2["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr2["ERROR_COL"] = "Kindergarten Indicator";
                        dr2["ERROR"] = "Kindergarten indicator must be A, B, E (for kindergarten) or blank (for early education).";
                        dt_errors.Rows.Add(dr2);
                        no_errors = false;
                    }
                   
   
                    //Calculate instructional hours annually
                    double instructional_hours_annually = ((day_len/60.0) * days_session);
                    // Annual hours are day length in minutes divided by 60, times days in session,
                    // rounded to two places with halves away from zero. 390 minutes and 170 days
                    // give 6.5 × 170 = 1105. 150 minutes and 165 days give 2.5 × 165 = 412.5,
                    // which fails the half-day minimum.
                    instructional_hours_annually = Math.Round(instructional_hours_annually, 2, MidpointRounding.AwayFromZero);

                    // Minimum instructional hours: VPK = 350, half day kindergarten = 425,
                    // full day kindergarten = 850
                    if (temp_line_num < 7 && kg_ind == "" && isPKslot && instructional_hours_annually < 350)
                    {
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr["ERROR_COL"] = "Instructional Hours Annually";
                        dr["ERROR"] = "For voluntary preschool (VPK), instructional hours annually calculates as " + instructional_hours_annually.ToString() +
                            " (based on Day Length and Instructional Days in Session from MARSS Edit School Data) but must be a minimum of 350.";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }
                    // Indicator A is held only to this half-day minimum, even when its hours are
                    // below the full-day minimum.
                    if (temp_line_num < 7 && kg_ind == "A" && instructional_hours_annually < 425)
                    {
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr["ERROR_COL"] = "Instructional Hours Annually";
                        dr["ERROR"] = "For half day kindergarten (KG Indicator A), instructional hours annually calculates as " + instructional_hours_annually.ToString() +
                            " (based on Day Length and Instructional Days in Session from MARSS Edit School Data) but must be a minimum of 425.";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }

                    // B and E share the full-day minimum, so a B line with 800 hours is reported
                    // here.
                    if (temp_line_num < 7 && (kg_ind == "B" || kg_ind == "E"))
                        {
                            if (instructional_hours_annually < 850)
                            {
                                DataRow dr = dt_errors.NewRow();
                                dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                                dr["ERROR_COL"] = "Instructional Hours Annually";
                                dr["ERROR"] = "For full day kindergarten (KG Indicator B or E), instructional hours annually calculates as " + instructional_hours_annually.ToString() +
                                    " (based on Day Length and Instructional Days in Session from MARSS Edit School Data) but must be a minimum of 850.";
                                dt_errors.Rows.Add(dr);
                                no_errors = false;
                            }
                        }
                    

                    // LINE_NUMB 7 to 12 are labelled grades 1-6 and 13 to 18 grades 7-12, so the
                    // grade is LINE_NUMB minus 6; each range has its own hour minimum.
                    if ((temp_line_num >= 7) && (temp_line_num <= 12) && (instructional_hours_annually < 935))
                    {
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr["ERROR_COL"] = "Instructional Hours Annually";
                        dr["ERROR"] = "For grades 1-6, instructional hours annually calculates as " + instructional_hours_annually.ToString() +
                            " (based on Day Length and Instructional Days in Session from MARSS Edit School Data) but must be a minimum of 935.";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }

                    // For grades 7-12 a day of 360 minutes over 170 days gives 6 × 170 = 1020
                    // hours, exactly the minimum, so it passes.
                    if ((temp_line_num >= 13) && (temp_line_num <= 18) && (instructional_hours_annually < 1020))
                    {
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr["ERROR_COL"] = "Instructional Hours Annually";
                        dr["ERROR"] = "For grades 7-12, instructional hours annually calculates as " + instructional_hours_annually.ToString() +
                            " (based on Day Length and Instructional Days in Session from MARSS Edit School Data) but must be a minimum of 1020.";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }

                    //Check and see if grades 1 - 3 has a minumum number of day len
                    if ((temp_line_num >= 7) && (temp_line_num <= 9) && (day_len < 300))
                    {
                        // Adds a separate Day Length row, so one grade line can fail both an hours
                        // check and this check. For grade 1 (LINE_NUMB 7) with 290 minutes over
                        // 200 days, 966.67 hours passes the 935 minimum, but this row is still
                        // added.
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr["ERROR_COL"] = "Day Length";
                        dr["ERROR"] = "For grades 1-3, Day Length should be a minimum of 300 minutes.";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }

                    //Check and see if grades 4 has a minumum number of day len
                    if ((temp_line_num == 10) && (day_len < 330))
                    {
                        // Only LINE_NUMB 10 uses the 330-minute floor.
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr["ERROR_COL"] = "Day Length";
                        dr["ERROR"] = "For grade 4, Day Length should be a minimum of 330 minutes.";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }

                    //Check and see if grades 5 to 12 has a minumum number of day len
                    if ((temp_line_num >= 11) && (temp_line_num <= 18) && (day_len < 360))
                    {
                        // LINE_NUMB 11 to 18 share the 360-minute floor, so grade 5 and grade 12
                        // follow the same day-length rule.
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + grl_tmp;
                        dr["ERROR_COL"] = "Day Length";
                        dr["ERROR"] = "For grades 5-12, Day Length should be a minimum of 360 minutes.";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }
                }
            }
        }

        // On any error the panel is shown and the print button is enabled, so output can still be
        // produced. The grid used depends on which flow called.
        if (!no_errors)
        {
            pnl_errors.Visible = true;
            // Allow the button to print if there are still errors
            btn_print.Enabled = true;

            if (using_init_pass)
            {
                gv_school_errors_init.Visible = true;
                gv_school_errors_init.DataSource = dt_errors;
                gv_school_errors_init.DataBind();
            }
            else
            {
                gv_school_errors.Visible = true;
                gv_school_errors.DataSource = dt_errors;
                gv_school_errors.DataBind();
            }
        }
        else
        {
            // With no errors, only the grid for the current flow is hidden; pnl_errors and
            // btn_print keep their earlier state.
            if (using_init_pass)
            {
                gv_school_errors_init.Visible = false;
            }
            else
            {
                gv_school_errors.Visible = false;
            }
        }

        return no_errors;
    }

    /// <summary>
    /// Gatekeeper for both flows. It checks each used grade's capture day against the day range of
    /// the loaded days table, then either shows errors and stops or hands over to run_print_init
    /// (init pass) or run_print.
    /// </summary>
    protected void TestSchoolEOYData(bool using_init_pass)
    {
        //Need to fill out the property here or it bombs when trying to access it directly.
        string logonUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The init pass first runs the MARSS end-of-year setup for the logged-on user, before any
        // data is read, so the loads below see its results.
        if (using_init_pass)
        {
            NorleTro.Student.Marss_Setup((Int16)IntegrationVendors.MARSS_EOY, "", true, logonUsername);
        }

        // This is going to dynamically generate errors.  This DataTable is the source for the GridView.
        bool no_errors = true;

        // The school lines are loaded once and scanned again for every used grade.
        DataTable dt_sch = LoadSchoolData();
        // The first and last rows of this days table give the allowed DayNumber range for
        // YR_CAPTURE.
        DataTable dt_days = PrireTia.Common.LoadDays();
        DataTable dt_errors = new DataTable();

        DataColumn c = new DataColumn();

        c = new DataColumn();
        c.DataType = Type.GetType("System.String");
        c.ColumnName = "ERROR_DATE";
        dt_errors.Columns.Add(c);
        // The default is set after the column is added. It still applies to rows made later with
        // NewRow, so every error row gets the page's time stamp without assigning ERROR_DATE.
        c.DefaultValue = todays_date;

        c = new DataColumn();
        c.DataType = Type.GetType("System.String");
        c.ColumnName = "ERROR_HEADER";
        dt_errors.Columns.Add(c);

        c = new DataColumn();
        c.DataType = Type.GetType("System.String");
        c.ColumnName = "ERROR_COL";
        dt_errors.Columns.Add(c);

        c = new DataColumn();
        c.DataType = Type.GetType("System.String");
        c.ColumnName = "ERROR";
        dt_errors.Columns.Add(c);

        DataTable dt_esa = GradesInSchool();

        // Declared outside the loops, so a failed read keeps the values from the previous read, or
        // 0 before any read succeeds.
        int first_day = 0;
        int last_day = 0;

        for (int i = 0; i < dt_esa.Rows.Count; i++)
        {
            //Since the number of grading levels can change for different schools, we had to break it out: now along with
            //the grade we get the school level.

            string grade_lvl = dt_esa.Rows[i]["Grade"].ToString();

            for (int j = 0; j < dt_sch.Rows.Count; j++)
            {
                string temp_gra = dt_sch.Rows[j]["GRADE"].ToString();
                if (dt_sch.Rows[j]["LINE_NUMB"].ToString() == grade_lvl) // This is basic grade levels
                {
                    // YR_CAPTURE is a string column; an empty value makes Convert.ToInt32 throw
                    // and ends the request.
                    int yr_capture = Convert.ToInt32(dt_sch.Rows[j]["YR_CAPTURE"]);
                    //Check and make sure the capture date isn't greater than the last day in the period
                    try
                    {
                        // An empty days table makes this access throw. The empty catch then leaves
                        // first_day and last_day at 0, so any positive capture day fails the range
                        // test below.
                        first_day = Convert.ToInt32(dt_days.Rows[0]["DayNumber"]);
                        last_day = Convert.ToInt32(dt_days.Rows[dt_days.Rows.Count - 1]["DayNumber"]);
                    }
                    catch
                    {
                    }

                    //Check and make sure the capture grading period to send is between
                    if (first_day > yr_capture || last_day < yr_capture)
                    {
                        // The range is inclusive: with day numbers 1 to 175, a capture day of 175
                        // passes, and 176 or 0 is reported.
                        DataRow dr = dt_errors.NewRow();
                        dr["ERROR_HEADER"] = "Grade " + temp_gra;
                        dr["ERROR_COL"] = "End of Year value";
                        dr["ERROR"] = " Capture date is invalid";
                        dt_errors.Rows.Add(dr);
                        no_errors = false;
                    }
                } // end of gradeLVLs
            }// end of dt_sch.Rows.Count
        }// end of dt_esa

        // Any error stops the flow here: the grid for this pass is filled, and the return skips
        // both the student load and the export.
        if (!no_errors)
        {
            //start of !no_errors
            pnl_errors.Visible = true;
            // The button is enabled so the page still offers printing while errors are listed.
            btn_print.Enabled = true;

            if (using_init_pass)
            {
                gv_errors_init.Visible = true;
                gv_errors_init.DataSource = dt_errors;
                gv_errors_init.DataBind();
            }
            else
            {

                gv_errors.Visible = true;
                gv_errors.DataSource = dt_errors;
                gv_errors.DataBind();
            }


            return;
        }// end of !no_errors
        else
        {
            // start of else !no_errors
            btn_print.Enabled = false;

            // A clean check disables btn_print before moving on; CheckEthnicity,
            // CheckEthnicity_init or CheckState_init may enable it again.
            if (using_init_pass)
            {
                gv_errors_init.Visible = false;
                run_print_init();
            }
            else
            {
                gv_errors.Visible = false;
                // run_print ends the response with the download, so nothing runs after this call
                // on a clean print pass.
                run_print();
            }
        }// end of else !no_errors
    }// end of test_EOY_Data

    /// <summary>
    /// Reads every line of the current year and building's school data and returns it as string
    /// columns, one output row per input row in the same order. Callers rely on that order:
    /// GetSchoolNum and LoadActiveStudents index rows by position, and CheckState_init reads
    /// DAYS_SESS as column 2.
    /// </summary>
    protected DataTable LoadSchoolData()
    {
        string tmp_str_sytd_school = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tmp_str_mgt = "static_marssgradelevels";

        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Table name comes from the year and building helper; no WHERE clause, so every school
        // line of that table is returned.
        DataTable dt_sch_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
                + "LineNumber, "
                + " GradeLevel, "
                + " GradeZeroLevel, "
                + " PkGroup, "
                + "SchoolGradeData01,"
                + " SchoolGradeData02,"
                + " SchoolGradeData03,"
                + " SchoolGradeData04,"
                + " SchoolGradeData05,"
                + " BuildingNumber,"
                + " KindergartenIndicator, "
                + "TitleOne, "
                + " YearCapture "
                + " FROM " + tmp_str_sytd_school + ";");

        // The whole static grade table. Its rows are matched to the first seven school rows by
        // position, not by key.
        DataTable dt_sch_mds = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tmp_str_mgt + ";");

        DataTable dt_temp = new DataTable();
        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LINE_NUMB";
        dt_temp.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GRADE";
        dt_temp.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAYS_SESS";
        dt_temp.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "NON_INST";
        dt_temp.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAY_LEN";
        dt_temp.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SCH_NUM";
        dt_temp.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TITLE_1";
        dt_temp.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "KG_IND";
        dt_temp.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "YR_CAPTURE";
        dt_temp.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PK_GROUP";
        dt_temp.Columns.Add(c);
        
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GRADE_ZERO_LEVEL";
        dt_temp.Columns.Add(c);

        // Clone copies only the column schema, giving an empty table with the same columns to
        // fill.
        DataTable dt_student = dt_temp.Clone();

        for (int i = 0; i < dt_sch_data.Rows.Count; i++)
        {
            // Adding a blank row first makes Rows[i] the row for input i; this holds because rows
            // are added only in this loop, in order.
            dt_student.Rows.Add(dt_student.NewRow());

            dt_student.Rows[i]["LINE_NUMB"] =
                Convert.ToString(dt_sch_data.Rows[i]["LineNumber"]);

            // The first 7 lines are the zero grade (kindergarten / early childhood) lines.
            if (i < 7)
            {
                // Only these first seven rows carry PK_GROUP; later rows leave it DBNull.
                string temp_gzl = Convert.ToString(dt_sch_data.Rows[i]["GradeZeroLevel"]);
                string temp_pkg = Convert.ToString(dt_sch_data.Rows[i]["PkGroup"]);

                dt_student.Rows[i]["PK_GROUP"] = temp_pkg;

                // if the grade descriptor is set to PK, then we honor that and
                // just look at the PK group.
                if (temp_gzl == "PK")
                {
                    // A PK zero-grade line reports its PK group as the grade, so a group of PB
                    // gives GRADE PB.
                    dt_student.Rows[i]["GRADE"] = temp_pkg;
                }
                else
                {

                    // Takes the second column of the static grade row at the same position. From
                    // school year 2023 an HK value is reported as KE.
                    string temp_gra = Convert.ToString(dt_sch_mds.Rows[i][1]);

                    if ((stu_year >= 2023) && (temp_gra == "HK"))
                        dt_student.Rows[i]["GRADE"] = "KE";
                    else
                        dt_student.Rows[i]["GRADE"] = temp_gra;
                }
               
              }
            else
                dt_student.Rows[i]["GRADE"] =
                    Convert.ToString(dt_sch_data.Rows[i]["GradeLevel"]);

            // SchoolGradeData03 holds days in session and SchoolGradeData05 the day length in
            // minutes, as TestSchoolData and CheckState_init read them.
            dt_student.Rows[i]["DAYS_SESS"] =
                Convert.ToString(dt_sch_data.Rows[i]["SchoolGradeData03"]);

            // Before 2015 non-instructional days are copied; from 2015 NON_INST stays DBNull here.
            if (stu_year < 2015)
            {
                dt_student.Rows[i]["NON_INST"] =
                    Convert.ToString(dt_sch_data.Rows[i]["SchoolGradeData04"]);
            }

            dt_student.Rows[i]["DAY_LEN"] =
                Convert.ToString(dt_sch_data.Rows[i]["SchoolGradeData05"]);

            dt_student.Rows[i]["SCH_NUM"] =
                Convert.ToString(dt_sch_data.Rows[i]["BuildingNumber"]);

            dt_student.Rows[i]["TITLE_1"] =
                Convert.ToString(dt_sch_data.Rows[i]["TitleOne"]);

            dt_student.Rows[i]["KG_IND"] =
                Convert.ToString(dt_sch_data.Rows[i]["KindergartenIndicator"]);

            dt_student.Rows[i]["YR_CAPTURE"] =
                Convert.ToString(dt_sch_data.Rows[i]["YearCapture"]);

            // Kept so that LoadActiveStudents can test the fifth row's zero-grade level for the KD
            // to EC switch.
            dt_student.Rows[i]["GRADE_ZERO_LEVEL"] =
              Convert.ToString(dt_sch_data.Rows[i]["GradeZeroLevel"]);
        }
        return dt_student;
    }

    /// <summary>
    /// Flags every student whose six ethnicity fields are all N, lists them in gv_stu_errors and
    /// shows the count in lbl_number_no_eth_val. Any value other than N counts as set. Only the
    /// ERROR column is filled; the header and column fields stay empty.
    /// </summary>
    protected void CheckEthnicity(DataTable dt_stu)
    {
        DataTable dt = new DataTable();
        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_HEADER";
        dt.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_COL";
        dt.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR";
        dt.Columns.Add(c);

        // Loop through every student checking to see if they have at least one eth group set to y - otherwise generate an error


        Int32 temp_cnt = 0;

        // Scans the merged table once; a student who appears in two grade groups is counted twice.
        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {
            string temp_hisp = dt_stu.Rows[i]["HISPANIC_LATINO"].ToString();
            // Column is EthnicityIndian but is actually American Indian (Native or Alaskan)
            string temp_amer = dt_stu.Rows[i]["AMERICAN_IND"].ToString();
            string temp_asia = dt_stu.Rows[i]["ASIAN"].ToString();
            string temp_afro = dt_stu.Rows[i]["AFROAMERICAN"].ToString();
            string temp_hawi = dt_stu.Rows[i]["HAWAII_PI"].ToString();
            string temp_whte = dt_stu.Rows[i]["WHITE"].ToString();

            // if they have an 'N' in all of the above fields - generate an error
            if ((temp_hisp == "N") && (temp_amer == "N") && (temp_asia == "N") &&
                (temp_afro == "N") && (temp_hawi == "N") && (temp_whte == "N"))
            {
                // no values - generate an applicable error.
                DataRow dr = dt.NewRow();
                string temp_ln_ck = dt_stu.Rows[i]["LAST_NAME"].ToString();
                string temp_fn_ck = dt_stu.Rows[i]["FIRST_NAME"].ToString();
                string temp_mn_ck = dt_stu.Rows[i]["MIDDLE_NAME"].ToString();
                // Names are still unpadded here because run_print calls this before CheckState, so
                // the label reads like Lee,Ann M.
                string temp_col_tog = temp_ln_ck + "," + temp_fn_ck + " " + temp_mn_ck;
                dr["ERROR"] = temp_col_tog;
                dt.Rows.Add(dr);
                // increment the value of # of students errors. for the field above the error
                temp_cnt = temp_cnt + 1;
            }
        }
        // When errors exist, the general EOY grid is hidden so that only the ethnicity list shows;
        // with none, the whole error panel is hidden.
        if (dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            ph_gv_stu_errors.Visible = true;
            pnl_errors.Visible = true;
            lbl_number_no_eth_val.Text = temp_cnt.ToString();
            gv_stu_errors.DataSource = dt;
            gv_stu_errors.DataBind();
            gv_stu_errors.Visible = true;
            gv_errors.Visible = false;
        }
        else
        {
            pnl_errors.Visible = false;
            ph_gv_stu_errors.Visible = false;
        }
    }

    /// <summary>
    /// Builds school-file rows for one MARSS grade type. It joins the building's school data with
    /// static_marssgradelevels on LineNumber and keeps rows whose MarssGradeType equals str_grade,
    /// inserted into the SQL as text. Columns follow the school-file field order, and values are
    /// padded to their fixed widths.
    /// </summary>
    protected DataTable LoadSchoolData(string str_grade)
    {
        string tmp_str_sytd_school = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tmp_str_mgt = "static_marssgradelevels";
        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The client number selects the KD to EC rule further down.
        int tmp_client_num = Lic_Specs.GetClientNumAsLong();


        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
                    + "s.LineNumber, "
                    + " m.MarssGradeDescription, "
                    + "  s.GradeLevel, "
                    + "  s.GradeZeroLevel, "
                    + "  s.PkGroup, "
                    + " s.SchoolGradeData01, "
                    + " s.SchoolGradeData02, "
                    + " s.SchoolGradeData03, "
                    + " s.SchoolGradeData04, "
                    + " s.SchoolGradeData05, "
                    + " s.BuildingNumber, "
                    + " s.KindergartenIndicator, "
                    + " s.TitleOne, "
                    + " s.YearCapture "
                    + " FROM " + tmp_str_sytd_school + " s "
                    + " LEFT JOIN " + tmp_str_mgt + " m "
                    + " ON m.MarssGradeType = s.LineNumber "
                    + " WHERE m.MarssGradeType = " + str_grade + ";");


        // Column order here is the order of fields in each school line: SCH_NUM, GRADE, TITLE_1,
        // FILLER1, KG_IND, DAYS_SESS, NON_INST, DAY_LEN, then PK_GROUP, which run_print removes.
        DataTable dt_temp2 = new DataTable();
        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SCH_NUM";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GRADE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TITLE_1";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "FILLER1";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "KG_IND";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAYS_SESS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "NON_INST";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAY_LEN";
        dt_temp2.Columns.Add(c);


        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PK_GROUP";
        dt_temp2.Columns.Add(c);

        // Clone gives an empty table with the same columns; rows are then added one per query row.
        DataTable dt_school = dt_temp2.Clone();


        // we need to check the number of rows returned
        int row_max = dt_temp.Rows.Count;


        for (int i = 0; i < row_max; i++)
        {
            dt_school.Rows.Add(dt_school.NewRow());

            // A single space unless the description fails integer conversion, in which case it
            // takes the kindergarten indicator; it feeds the EC test below.
            string pad_pk_group = " ";


            string tmp_mgt_string = System.Convert.ToString(dt_temp.Rows[i]["MarssGradeDescription"]);


            // The conversion exception serves as the test. A description that converts to an
            // integer leaves KG_IND blank; a text description throws, and the catch copies the
            // kindergarten indicator. PadLeft(1) turns an empty indicator into one space.
            try
            {
                int test_is_int = System.Convert.ToInt32(dt_temp.Rows[i]["MarssGradeDescription"]);

                dt_school.Rows[i]["KG_IND"] = (char)' ';

            }
            catch
            {
                // This is not a number so the KG Indicator should have pass through data.
                dt_school.Rows[i]["KG_IND"] =
                    Convert.ToString(dt_temp.Rows[i]["KindergartenIndicator"]).PadLeft(1, (char)' ');

                pad_pk_group = Convert.ToString(dt_temp.Rows[i]["KindergartenIndicator"]).PadLeft(1, (char)' ');
            }


            // The zero-grade level decides whether the grade comes from the PK group or from the
            // description.
            string tmp_str_nz_gra = Convert.ToString(dt_temp.Rows[i]["GradeZeroLevel"]);

            string tmp_str_temp = Convert.ToString(dt_temp.Rows[i]["PkGroup"]);
            // PadLeft(2, '0') gives 00 for an empty group and 0A for A; a two-letter group such as
            // PB stays PB.
            dt_school.Rows[i]["PK_GROUP"] = tmp_str_temp.PadLeft(2, (char)'0');


            // if the grade descriptor is set to PK, then we honor that and
            // just look at the PK group.
            if (tmp_str_nz_gra == "PK")
            {
                // For clients 1362 and 1732 only, a PK line whose description is KD, with a blank
                // indicator and an empty PK group, is reported as EC. Every other PK line reports
                // its padded PK group as the grade.
                if ( (tmp_client_num == 1362) || (tmp_client_num == 1732) )
                {
                    if ((tmp_mgt_string == "KD") && (pad_pk_group == " ") && (tmp_str_temp == ""))
                        dt_school.Rows[i]["GRADE"] = "EC";
                    else
                        dt_school.Rows[i]["GRADE"] =  tmp_str_temp.PadLeft(2, (char)'0');
                }
                else
                    dt_school.Rows[i]["GRADE"] =  tmp_str_temp.PadLeft(2, (char)'0');

            }
            else
            {

                // Other lines report the description padded to two characters, so 5 becomes 05;
                // from 2023 HK becomes KE.
                string tmp_no_hk_50 = Convert.ToString(dt_temp.Rows[i]["MarssGradeDescription"]).PadLeft(2, (char)'0');

                if ( (stu_year >= 2023) && (tmp_no_hk_50 == "HK"))
                    dt_school.Rows[i]["GRADE"] = "KE";
                else
                   dt_school.Rows[i]["GRADE"] = tmp_no_hk_50;

            }




            // Numeric fields are left-padded with zeros to three digits: 90 days become 090, and a
            // 6 becomes 006. Longer values keep their length.
            dt_school.Rows[i]["DAYS_SESS"] =
                Convert.ToString(dt_temp.Rows[i]["SchoolGradeData03"]).PadLeft(3, (char)'0');



            // From 2015 the non-instructional field is written as 000 and the stored value is not
            // read.
            if (stu_year < 2015)
            {
                dt_school.Rows[i]["NON_INST"] =
                    Convert.ToString(dt_temp.Rows[i]["SchoolGradeData04"]).PadLeft(3, (char)'0');
            }
            else
            {
                dt_school.Rows[i]["NON_INST"] = "000";
            }


            dt_school.Rows[i]["DAY_LEN"] =
                Convert.ToString(dt_temp.Rows[i]["SchoolGradeData05"]).PadLeft(3, (char)'0');

            // Building number padded to three digits, so 5 becomes 005; it starts each school line
            // after the record id.
            dt_school.Rows[i]["SCH_NUM"] =
                Convert.ToString(dt_temp.Rows[i]["BuildingNumber"]).PadLeft(3, (char)'0');

            dt_school.Rows[i]["TITLE_1"] =
                Convert.ToString(dt_temp.Rows[i]["TitleOne"]).PadLeft(1, (char)' ');

            // Fixed seven-zero filler between TITLE_1 and KG_IND in the output line.
            dt_school.Rows[i]["FILLER1"] = "0000000";
        }
        return dt_school;
    }

    /// <summary>
    /// Loads MARSS students of the current building for one grade, or the early childhood group
    /// when in_grade is 50. LoadActiveStudents converts them into a table whose columns follow the
    /// student-file field order. in_grade is inserted into the SQL as text.
    /// </summary>
    protected DataTable LoadStudentData(string in_grade)
    {
        string tmp_str_sytd_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tmp_str_scr = "StuContactRefOther";
        string tmp_str_sytd_marss = SqlTableDefinitions.GetAYearTablename("Marss");

        // Only MARSS rows whose DbBuildingNumber equals this license number are read.
        string str_bldg = (Lic_Specs.CurrentBuildingSpecs()).lic_Number;


        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // need to have a specific order to the fields.  For simplicity, we're
        // specifically selecting them in order out of the DB.
        string tmp_list2 = "";
        // Sorts by last name with apostrophes removed, then first name, then MARSS sequence, so
        // O'Neil sorts as ONeil.
        tmp_list2 = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, m.SequenceID;";

        string sel_grd_lvl = "";


        // The early childhood test is the same as in GradesInSchool, so every MARSS row falls into
        // either the 50 group or its own grade, never both.
        if (in_grade == "50") // indicator of early childhood (preschool).  
        {
            sel_grd_lvl = "(m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46) ";
        }
        else
        {
            sel_grd_lvl = "m.Grade=" + in_grade + " AND NOT (m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46) ";
        }

        string str_file_type = rbl_AB.SelectedValue;

        string qas_include_in_MARSS = "";
        // Only the student file B limits rows to IncludeInMARSS; for A this filter is left out,
        // unlike GradesInSchool.
        if (str_file_type == "B")
            qas_include_in_MARSS = "AND m.IncludeInMARSS = 1 ";

        // The inner join to StuContactRefOther drops MARSS rows with no contact row. The WHERE
        // clause tests s columns, so rows with no matching students row are dropped as well.
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(""
            + "SELECT "
            + "s.StuRefNum "
            + ", s.BuildingNumber "
            + ", m.DbBuildingNumber "
            + ", s.LastName "
            + ", s.FirstName "
            + ", s.MiddleName "

            + ", s.SuffixName "
            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " 


            + ", s.LegalLastName "
            + ", s.LegalFirstName "
            + ", s.LegalMiddleName "
            + ", s.LegalSuffixName "
            + ", s.Gender "
            + ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate "
            + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
            + ", s.StudentID "
            + ", s.Grade AS SGRADE "
            + ", m.Grade "
            + ", s.Homeroom "
            + ", s.IsTitle1Math "
            + ", s.Homeless "
            + ", scr.MarssAlternateID "
            + ", s.IsGifted "
            + ", s.LepPart "
            + ", s.Race "
            + ", s.LanguageMn AS HomeLanguage "
            + ", s.AccountableBuilding "
            + ", s.MN_WardOfState "
            + ", s.MN_TitleOneParticipation "
            + ", s.IsPseoConcurrent "
            + ", s.EllPlacementDate "
            + ", s.MN_EconomicIndicator "
            + ", s.SupplementalEducationServices "
            + ", s.HomeRoom "
            + ", IFNULL(s.OptOutRalsavioCare,0) AS OptOutRalsavioCare "
            + ", IFNULL(s.OptOutGeneralAssistMedicalCare,0) AS OptOutGeneralAssistMedicalCare "
            + ", scr.EthnicityHispanic "
            + ", scr.EthnicityIndian "
            + ", scr.EthnicityAsian "
            + ", scr.EthnicityBlack "
            + ", scr.EthnicityPacificIslander "
            + ", scr.EthnicityWhite "
            + ", scr.EthnicityNorthAmericanIndian "
            + ", s.MN_MigrantIndicator AS Migrant "
            + ", s.GeneralStateID "

            + ", m.SequenceID "
            + ", m.ResidentDistrictNumber "
            + ", m.PercentEnrolled "
            + ", m.MembershipDays "
             + ", m.DaysAttended "
            + ", m.PSEOHours "
            + ", m.StatusStartDate "
            + ", m.StatusEndDate "
            + ", m.DistrictType "
            + ", m.StateAidCategory "
            + ", m.LastLocationOfAttendance "
            + ", m.StatusEndCode "
            + ", m.SpecialEdEvalStatus "
            + ", m.IsHomeBound "
            + ", m.IsIndependentStudy "
            + ", m.IsSpecialPupilForCareAndTreatment "
            + ", m.SpecialEdInstrSetting "
            + ", m.IsPSEOParticipation "
            + ", m.SpecialEdServHours "
            + ", m.TransportingDistNum "
            + ", m.TransportingDistType "
            + ", m.TransportationCode "
            + ", m.PrimaryDisability "
            + ", m.Homeless as Homeless_MSL "

            + "FROM " + tmp_str_sytd_marss + " m "
            + "JOIN " + tmp_str_scr + " scr ON m.StuRefNum = scr.StuRefNum "
            + "LEFT JOIN " + tmp_str_sytd_students + " s "
            + "ON s.StuRefNum = m.StuRefNum "
            + "WHERE " + sel_grd_lvl
            + "AND m.DbBuildingNumber = " + str_bldg
            + " AND s.Grade <> 98 " // no jk kids
            + " AND s.IsIncludeInStateReporting = 1 " 
            + qas_include_in_MARSS
            + tmp_list2);
        
        // Column order here is the field order of each student line in the output file; adding,
        // removing or moving a column changes the layout. Columns with a DefaultValue (FILLER_9,
        // MIGRANT, FILLER2) are filled when LoadActiveStudents calls NewRow.
        DataTable dt_temp2 = new DataTable();
        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MARSS_ALT_ID";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "FILLER_9";
        c.DefaultValue = "000000000";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DISTRICT_NUMBER";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DISTRICT_TYPE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SCHOOL_BUILDING_NUMBER";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GRADE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "RES_DIST";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "RES_DIST_TYPE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STU_RES_SCH_NUM";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATE_AID_CATEGORY";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATUS_START_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LAST_LOCATION_OF_ATT";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATUS_END_CODE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATUS_END_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PERCENTENROLLED";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAYS_ATTENDED";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MEMBERSHIP_DAYS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "IS_PSEO_PARTICIPANT";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PSEO_HOURS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "IS_HOME_BOUND";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SPECIAL_ED_EVAL_STAUS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SPECIAL_ED_INSTR_SETTING";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LEP_PART";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ELL_PLACEMENT_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GIFTED";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GENDER";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "RACE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "BIRTH_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HOME_LANG";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PRIMARY_DISAB";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TRANSPORTATION_CODE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ECONOMIC_IND";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MIGRANT";
        c.DefaultValue = " ";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TITLE_I";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HOMELESS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TRANSPORTATION_DIST";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TRANS_DIST_TYPE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        // Before 2015 this column is WARD_OF_STATE, later SPECIAL_PUPILS_CARE_AND_TREATMENT, at
        // the same position. LoadActiveStudents and CheckState branch on the same year, so they
        // write the column that exists.
        if (stu_year < 2015)
        {
            c.ColumnName = "WARD_OF_STATE";
        }
        else
        {
            c.ColumnName = "SPECIAL_PUPILS_CARE_AND_TREATMENT";
        }
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "INDEPENDENT_STUDY";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SUPPLEMENT_EDUCATION_SERVICES";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SPECIAL_ED_SRV_HOURS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "OPT_OUT_MNCR";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "OPT_OUT_GAMC";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "FILLER2";
        // Eleven spaces of filler, placed after OPT_OUT_GAMC and before the six ethnicity flags.
        c.DefaultValue = "           ";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HISPANIC_LATINO";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "AMERICAN_IND";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ASIAN";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "AFROAMERICAN";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HAWAII_PI";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "WHITE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "IS_PSEO_CONCURRENT";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LOCAL_ID";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LAST_NAME";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "FIRST_NAME";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MIDDLE_NAME";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SUFFIX_NAME";
        dt_temp2.Columns.Add(c);

        // Appends one converted row per query row to dt_temp2, keeping the query's sort order.
        LoadActiveStudents(dt_temp, dt_temp2);

        return dt_temp2;
    }

    /// <summary>
    /// Returns all rows of static_marssgradelevels; LoadActiveStudents indexes them by the numeric
    /// MARSS grade, and CheckState_init reads columns 0 and 1.
    /// </summary>
    protected DataTable LoadMarssGrades()
    {

        string tmp_str_mgt = "static_marssgradelevels";

        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tmp_str_mgt + ";");

        return dt_temp;
    }

    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student)
    {
        DataTable dt_mgt = LoadMarssGrades();
        //need school table
        DataTable dt_school = LoadSchoolData();

        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        int tmp_client_num = Lic_Specs.GetClientNumAsLong();

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            // NewRow fills the default-valued filler and MIGRANT columns; every other column is
            // set below or stays DBNull.
            DataRow dr = dt_student.NewRow();
            string tmp_str = dt_temp.Rows[i]["MarssAlternateID"].ToString();
            // District number and type come from the current building's license on each row, not
            // from the student; the number must parse as an integer.
            string tmp_dn = (Lic_Specs.CurrentBuildingSpecs()).lic_DistNum;
            int tmp_dn_int = System.Convert.ToInt32(tmp_dn);

            string tmp_dt = (Lic_Specs.CurrentBuildingSpecs()).lic_DistType;
            string tmp_bn = dt_temp.Rows[i]["DbBuildingNumber"].ToString();
            int tmp_sac = System.Convert.ToInt32(dt_temp.Rows[i]["StateAidCategory"]);
            // The MARSS grade number is used directly as a row index into the static grade table,
            // so grade 9 reads the tenth row's MarssGradeDescription.
            string tmp_gra = dt_mgt.Rows[System.Convert.ToInt32(dt_temp.Rows[i]["Grade"])]["MarssGradeDescription"].ToString();
            int tmp_gra_int = System.Convert.ToInt32(dt_temp.Rows[i]["SGRADE"]);
            int tmp_kg_int = System.Convert.ToInt32(dt_temp.Rows[i]["KindergartenGroup"]);

            int tmp_gra_lvl = 0;

            // With an empty description the grade level stays 0, which makes GetSchoolNum use the
            // first school row and sends the student through the zero-grade lookup.
            if (tmp_gra != "")
            {
                tmp_gra_lvl = Convert.ToInt32(dt_temp.Rows[i]["Grade"]);

            }

            string tmp_sch_bnum = "";

            // Students whose aid category is intercepted get the school number from
            // GetSchoolNumForPS; all others get it from the school row whose position equals their
            // grade level.
            if (NorleTro.Student.StateAidCategoryIntercept(tmp_sac))
                tmp_sch_bnum = GetSchoolNumForPS(dt_school);
            else
                tmp_sch_bnum = GetSchoolNum(dt_school, tmp_gra_lvl);

            if (tmp_gra != "") // So we don't modify the empty string
            {
                // A grade below 7 with aid category 41 to 45 is reported as PS, the same split the
                // queries use.
                if ((tmp_gra_lvl < 7) && (tmp_sac > 40) && (tmp_sac < 46)) // early childhood validation
                {
                    tmp_gra = "PS";
                }
            }

           // Other grade levels below 7, including level 0 from an empty description, go to
           // GetGradeZeroLevelIfAppropriate, which may replace the grade with the school's PK
           // group.
           if ((tmp_gra_lvl < 7) && (tmp_gra != "PS"))
            {
                tmp_gra = GetGradeZeroLevelIfAppropriate(tmp_gra_lvl, tmp_gra);
            }

            // Applied after the zero-grade lookup, so an HK from either path becomes KE from 2023.
            if ( (stu_year >= 2023) && (tmp_gra == "HK"))
                tmp_gra = "KE";

            // Switch KD to EC where the school's zero grade line is PK with no KG indicator and no PK group
            if ((tmp_client_num == 1362) || (tmp_client_num == 1732))
            {
                if (tmp_gra == "KD")
                {
                    // These checks read the fifth school row by position. The KD to EC switch
                    // needs that row's zero-grade level to be PK, with an empty KG_IND and an
                    // empty PK_GROUP.
                    string temp_str_gzl = System.Convert.ToString(dt_school.Rows[4]["KG_IND"]);
                    string temp_str_pkg = System.Convert.ToString(dt_school.Rows[4]["PK_GROUP"]);

                    if ((System.Convert.ToString(dt_school.Rows[4]["GRADE_ZERO_LEVEL"]) == "PK") && (temp_str_gzl == "") && (temp_str_pkg == ""))
                    {
                        tmp_gra = "EC";
                    }

                } 
            }

            // Resident district padded to four digits, so 15 becomes 0015, before it is compared
            // as a number with the license district.
            string tmp_res_dist = dt_temp.Rows[i]["ResidentDistrictNumber"]
                .ToString().PadLeft(4, '0');

            string tmp_res_dist_type = dt_temp.Rows[i]["DistrictType"]
                .ToString();

            string tmp_sch_num = "";
            // Non-resident students use their accountable building, and residents use the building
            // number chosen above. The value is written to the row only before 2015.
            if (System.Convert.ToInt32(tmp_res_dist) != tmp_dn_int)
            {
                tmp_sch_num = dt_temp.Rows[i]["AccountableBuilding"]
                    .ToString();
            }
            else
            {
                tmp_sch_num = tmp_sch_bnum; // this is from up top - StateAidCategoryIntercept
            }

            string tmp_start_date = dt_temp.Rows[i]["StatusStartDate"].ToString();

            string tmp_last_atnd = dt_temp.Rows[i]["LastLocationOfAttendance"].ToString();

            string tmp_end_code = dt_temp.Rows[i]["StatusEndCode"].ToString();
            string tmp_end_date = dt_temp.Rows[i]["StatusEndDate"].ToString();

            // Percent enrolled, days attended and membership days are padded to 3, 5 and 4 digits;
            // CheckState_init later reads days attended in that five-digit form.
            string tmp_perc_enrl = dt_temp.Rows[i]["PercentEnrolled"].ToString()
                .PadLeft(3, '0');
            string tmp_att_days = dt_temp.Rows[i]["DaysAttended"].ToString()
                .PadLeft(5, '0');
            string tmp_mem_days = dt_temp.Rows[i]["MembershipDays"].ToString()
                .PadLeft(4, '0');
            // The flag is Y unless the value's text is exactly False, so an empty value also reads
            // as Y; IS_HOME_BOUND below follows the same rule.
            string tmp_is_PSEO_part = "Y";
            if (dt_temp.Rows[i]["IsPSEOParticipation"].ToString() == "False")
            {
                tmp_is_PSEO_part = "N";
            }
            string tmp_PSEO_hours = dt_temp.Rows[i]["PSEOHours"].ToString();
            string tmp_is_HB = "Y";
            if (dt_temp.Rows[i]["IsHomeBound"].ToString() == "False")
            {
                tmp_is_HB = "N";
            }
            string tmp_special_ed_evalstatus = dt_temp.Rows[i]["SpecialEdEvalStatus"].ToString();

            string tmp_sp_ed_inst_set = dt_temp.Rows[i]["SpecialEdInstrSetting"].ToString();
            string tmp_LEP = dt_temp.Rows[i]["LepPart"].ToString();
            string tmp_lep_date = dt_temp.Rows[i]["EllPlacementDate"].ToString();
            string tmp_gifted =
                 dt_temp.Rows[i]["IsGifted"].ToString();
            string tmp_gender = dt_temp.Rows[i]["Gender"].ToString();
            string tmp_race = dt_temp.Rows[i]["Race"].ToString();
            string tmp_dob = dt_temp.Rows[i]["BirthDate"].ToString();
            string tmp_lang =
                dt_temp.Rows[i]["HomeLanguage"].ToString();
            // An empty home language becomes 11; CheckState later pads it to 011.
            if (tmp_lang.Length < 1)
            {
                tmp_lang = "11";
            }
            string tmp_prim_disab = dt_temp.Rows[i]["PrimaryDisability"].ToString();
            string tmp_trans_code = dt_temp.Rows[i]["TransportationCode"].ToString();
            string tmp_econ_exc =
                dt_temp.Rows[i]["MN_EconomicIndicator"].ToString();
            string tmp_migrant =
                dt_temp.Rows[i]["Migrant"].ToString();
            string tmp_Title_I = dt_temp.Rows[i]["MN_TitleOneParticipation"].ToString();
            // Title I: intercepted aid categories always send 0. Otherwise the building's
            // indicator decides: A forces 0, C forces 1, and any other result keeps the student's
            // own participation value.
            if (NorleTro.Student.StateAidCategoryIntercept(tmp_sac))
                tmp_Title_I = "0"; /* Tmp fix until report analysis can be separated */
            else
            {
                switch (NorleTro.Student.GetSchoolTitleOneIndicator(tmp_gra_int, tmp_kg_int, tmp_bn))
                {
                    case "A":
                        tmp_Title_I = "0";
                        break;
                    case "C":
                        tmp_Title_I = "1";
                        break;
                }
            }
            string tmp_homeless = "N";

            // Before 2016 the homeless value comes from the students table, later from the MARSS
            // row; any value above 0 becomes Y, and the rest stay N.
            if (stu_year < 2016)
            {
                if (Convert.ToInt32(dt_temp.Rows[i]["Homeless"]) > 0)
                {
                    tmp_homeless = "Y";
                }
            }
            else
            {
                if (Convert.ToInt32(dt_temp.Rows[i]["Homeless_MSL"]) > 0)
                {
                    tmp_homeless = "Y";
                }
            }

            // Transporting district padded to four digits like the resident district; its type is
            // copied as is and padded to two in CheckState.
            string tmp_trans_dist =
                dt_temp.Rows[i]["TransportingDistNum"].ToString()
                .PadLeft(4, '0');
            string tmp_trans_dist_type =
                dt_temp.Rows[i]["TransportingDistType"].ToString();

            string tmp_ward_state = dt_temp.Rows[i]["MN_WardOfState"].ToString();
            string tmp_ind_study = dt_temp.Rows[i]["IsIndependentStudy"].ToString();

            string tmp_sp_pup_care_and_treatmt = dt_temp.Rows[i]["IsSpecialPupilForCareAndTreatment"].ToString();
            string tmp_supp_ed_serv = dt_temp.Rows[i]["SupplementalEducationServices"].ToString();
            // Special education service hours padded to five digits; CheckState pads again to
            // five, which changes nothing.
            string tmp_sp_serv_hours = dt_temp.Rows[i]["SpecialEdServHours"].ToString().PadLeft(5, '0');
            string tmp_opt_out_mncare = dt_temp.Rows[i]["OptOutRalsavioCare"].ToString();
            string tmp_opt_out_gen = dt_temp.Rows[i]["OptOutGeneralAssistMedicalCare"].ToString();

            // Each ethnicity flag is Y only when the stored value is the text 2; any other value,
            // empty included, gives N.
            string tmp_his_lat = "N";
            if (System.Convert.ToString(dt_temp.Rows[i]["EthnicityHispanic"]) == "2") tmp_his_lat = "Y";
            string tmp_americ_ind = "N";
            if (System.Convert.ToString(dt_temp.Rows[i]["EthnicityIndian"]) == "2") tmp_americ_ind = "Y";
            string tmp_asian = "N";
            if (System.Convert.ToString(dt_temp.Rows[i]["EthnicityAsian"]) == "2") tmp_asian = "Y";
            string tmp_afasian = "N";
            if (System.Convert.ToString(dt_temp.Rows[i]["EthnicityBlack"]) == "2") tmp_afasian = "Y";
            string tmp_haw = "N";
            if (System.Convert.ToString(dt_temp.Rows[i]["EthnicityPacificIslander"]) == "2") tmp_haw = "Y";
            string tmp_white = "N";
            if (System.Convert.ToString(dt_temp.Rows[i]["EthnicityWhite"]) == "2") tmp_white = "Y";
            
            // Converted with Convert.ToInt16; from 2018 this number is what goes into RACE.
            Int16 tmp_american_indian = Convert.ToInt16(dt_temp.Rows[i]["EthnicityNorthAmericanIndian"]);

            // Kept raw here; CheckState reduces it to Y when its first character is T, and to N
            // otherwise.
            string tmp_pseo_concurrent = dt_temp.Rows[i]["IsPseoConcurrent"].ToString();

            // Local ID is the StudentID
            string tmp_local_id = dt_temp.Rows[i]["StudentID"].ToString();

            // Convert names to Last, First, Middle, Suffix
            string tmp_last_name = dt_temp.Rows[i]["LastName"].ToString();
            string tmp_first_name = dt_temp.Rows[i]["FirstName"].ToString();
            string tmp_middle_name = dt_temp.Rows[i]["MiddleName"].ToString();
            string tmp_suffix_name = dt_temp.Rows[i]["SuffixName"].ToString();

            string tmp_legal_last_name = (dt_temp.Rows[i]["LegalLastName"].ToString()).Trim();
            string tmp_legal_first_name = (dt_temp.Rows[i]["LegalFirstName"].ToString()).Trim();
            string tmp_legal_middle_name = (dt_temp.Rows[i]["LegalMiddleName"].ToString()).Trim();
            string tmp_legal_suffix_name = (dt_temp.Rows[i]["LegalSuffixName"].ToString()).Trim();

            // Legal first and last names replace the school names only as a pair: if either legal
            // name is blank, both school names are used.
            string temp_final_first_name = "";
            string temp_final_last_name = "";
            string temp_final_middle_name = "";
            string temp_final_suffix_name = "";

            // If Legal names are set and not empty, use those over the school names
            if ((tmp_legal_last_name != "") && (tmp_legal_first_name != ""))
            {
                temp_final_first_name = tmp_legal_first_name;
                temp_final_last_name = tmp_legal_last_name;
            }
            else
            {
                temp_final_first_name = tmp_first_name;
                temp_final_last_name = tmp_last_name;
            }

            // Middle and suffix names each fall back on their own, so legal middle Ann over school
            // middle A gives Ann, and an empty legal middle with school middle A gives A.
            if (tmp_legal_middle_name != "")
            {
                temp_final_middle_name = tmp_legal_middle_name;
            }
            else if (tmp_middle_name != "")
            {
                temp_final_middle_name = tmp_middle_name;
            }

            if (tmp_legal_suffix_name != "")
            {
                temp_final_suffix_name = tmp_legal_suffix_name;
            }
            else if (tmp_suffix_name != "")
            {
                temp_final_suffix_name = tmp_suffix_name;
            }

            // Filtering runs after the names are chosen, so legal and school names are cleaned
            // alike; apart from the trim, lengths are unchanged.
            temp_final_last_name = MassageStringForPermittedCharactersOnly(temp_final_last_name);
            temp_final_first_name = MassageStringForPermittedCharactersOnly(temp_final_first_name);
            temp_final_middle_name = MassageStringForPermittedCharactersOnly(temp_final_middle_name);
            temp_final_suffix_name = MassageStringForPermittedCharactersOnly(temp_final_suffix_name);


            // Values are stored unpadded except where padded above; CheckState applies the fixed
            // widths before output.
            dr["MARSS_ALT_ID"] = tmp_str;
            dr["DISTRICT_NUMBER"] = tmp_dn;
            dr["DISTRICT_TYPE"] = tmp_dt;
            dr["SCHOOL_BUILDING_NUMBER"] = tmp_sch_bnum;
            // An int stored into a string column becomes its decimal text, such as 3; padding to
            // 03 happens in CheckState.
            dr["STATE_AID_CATEGORY"] = tmp_sac;
            dr["GRADE"] = tmp_gra;
            dr["RES_DIST"] = tmp_res_dist;
            dr["RES_DIST_TYPE"] = tmp_res_dist_type;

            // Before 2015 the resident school number is filled; later the column stays DBNull, and
            // CheckState pads its empty text to 000.
            if (stu_year < 2015)
            {
                dr["STU_RES_SCH_NUM"] = tmp_sch_num;
            }

            dr["STATUS_START_DATE"] = tmp_start_date;
            dr["LAST_LOCATION_OF_ATT"] = tmp_last_atnd;
            dr["STATUS_END_CODE"] = tmp_end_code;
            dr["STATUS_END_DATE"] = tmp_end_date;
            dr["PERCENTENROLLED"] = tmp_perc_enrl;
            dr["DAYS_ATTENDED"] = tmp_att_days;
            dr["MEMBERSHIP_DAYS"] = tmp_mem_days;
            dr["IS_PSEO_PARTICIPANT"] = tmp_is_PSEO_part;
            dr["PSEO_HOURS"] = tmp_PSEO_hours;
            dr["IS_HOME_BOUND"] = tmp_is_HB;
            dr["SPECIAL_ED_EVAL_STAUS"] = tmp_special_ed_evalstatus;
            dr["SPECIAL_ED_INSTR_SETTING"] = tmp_sp_ed_inst_set;
            dr["LEP_PART"] = tmp_LEP;
            dr["ELL_PLACEMENT_DATE"] = tmp_lep_date;
            dr["GIFTED"] = tmp_gifted;
            dr["GENDER"] = tmp_gender;

            // Before 2018 the student's Race value is sent; later the EthnicityNorthAmericanIndian
            // number goes in its place.
            if (stu_year < 2018)
            {
                dr["RACE"] = tmp_race;
            }
            else
            {
                dr["RACE"] = tmp_american_indian;
            }

           
            dr["BIRTH_DATE"] = tmp_dob;
            dr["HOME_LANG"] = tmp_lang;
            dr["PRIMARY_DISAB"] = tmp_prim_disab;
            dr["TRANSPORTATION_CODE"] = tmp_trans_code;
            dr["ECONOMIC_IND"] = tmp_econ_exc;

            // MIGRANT is filled only before 2014; later it keeps its single-space default.
            if (stu_year < 2014)
            {
                dr["MIGRANT"] = tmp_migrant;
            }

            dr["TITLE_I"] = tmp_Title_I;
            dr["HOMELESS"] = tmp_homeless;
            dr["TRANSPORTATION_DIST"] = tmp_trans_dist;
            dr["TRANS_DIST_TYPE"] = tmp_trans_dist_type;

            // Writes only to the column that LoadStudentData created for the same year range.
            if (stu_year < 2015)
            {
                dr["WARD_OF_STATE"] = tmp_ward_state;
            }
            else
            {
                dr["SPECIAL_PUPILS_CARE_AND_TREATMENT"] = tmp_sp_pup_care_and_treatmt;
            }
            dr["INDEPENDENT_STUDY"] = tmp_ind_study;
            dr["SUPPLEMENT_EDUCATION_SERVICES"] = tmp_supp_ed_serv;
            dr["SPECIAL_ED_SRV_HOURS"] = tmp_sp_serv_hours;
            dr["OPT_OUT_MNCR"] = tmp_opt_out_mncare;
            dr["OPT_OUT_GAMC"] = tmp_opt_out_gen;

            dr["HISPANIC_LATINO"] = tmp_his_lat;
            dr["AMERICAN_IND"] = tmp_americ_ind;
            dr["ASIAN"] = tmp_asian;
            dr["AFROAMERICAN"] = tmp_afasian;
            dr["HAWAII_PI"] = tmp_haw;
            dr["WHITE"] = tmp_white;
            dr["IS_PSEO_CONCURRENT"] = tmp_pseo_concurrent;
            dr["LOCAL_ID"] = tmp_local_id;
           
            dr["LAST_NAME"] = temp_final_last_name;
            dr["FIRST_NAME"] = temp_final_first_name;
            dr["MIDDLE_NAME"] = temp_final_middle_name;
            dr["SUFFIX_NAME"] = temp_final_suffix_name;

            // Rows are added in query order, which keeps the name sort of the query in the output
            // file.
            dt_student.Rows.Add(dr);
        }
    }

    // Convert YYYY-MM-DD to YYYYMMDD
    protected string ConvertString(string str_date)
    {
        // Returned whenever slicing fails: every exception is swallowed and leaves eight zeros.
        string str_converted = "00000000";

        try
        {
            int f_loc = str_date.IndexOf('-');

            // A dash at index 0, or no dash at all, selects direct slicing: characters 0–3, then
            // 5–6, then from 8 to the end.
            if (f_loc < 1)
            {
                str_converted = str_date.Substring(0, 4) +
                                str_date.Substring(5, 2) + str_date.Substring(8);
            }
            else
            {
                // Otherwise the 11 characters after the first dash go to ReformatDateForMySQL, and
                // the result is sliced the same way. If fewer than 11 characters follow the dash,
                // Substring throws and the caller gets 00000000.
                str_date = str_date.Substring(f_loc + 1, 11);
                str_converted = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_date);
                str_converted = str_converted.Substring(0, 4) +
                                str_converted.Substring(5, 2) +
                                str_converted.Substring(8);
            }
        }
        catch
        {
        }

        return str_converted;
    }

    /// <summary>
    /// Formats the merged student table in place for the file. It pads codes to fixed widths, turns
    /// flags into Y or N, and converts day numbers and dates to eight-character dates. It reports
    /// no errors and returns an empty string.
    /// </summary>
    protected string CheckState(DataTable dt_stu)
    {

        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // a full load of the day table for looking up the day numbers
        DataTable dt_days = PrireTia.Common.LoadDaysAll();

        string str_ret_val = "";

        // This is going to dynamically generate errors.  This DataTable is the source for the GridView.
        DataTable dt_err = new DataTable();

        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_HEADER";
        dt_err.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_COL";
        dt_err.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR";
        dt_err.Columns.Add(c);

        //Test upper (and lower) limits on lengths - truncating over-long strings and padding underlengthed strings
        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {
            string st_ln1 = dt_stu.Rows[i]["LAST_NAME"].ToString();
            string st_fn1 = dt_stu.Rows[i]["FIRST_NAME"].ToString();
            string st_mn1 = dt_stu.Rows[i]["MIDDLE_NAME"].ToString();
            string st_suf = dt_stu.Rows[i]["SUFFIX_NAME"].ToString();


            // PadRight only lengthens: Lee becomes Lee followed by 37 spaces, and the suffix is
            // padded to 5.
            dt_stu.Rows[i]["LAST_NAME"] = st_ln1.PadRight(40, ' ');
            dt_stu.Rows[i]["FIRST_NAME"] = st_fn1.PadRight(40, ' ');
            dt_stu.Rows[i]["MIDDLE_NAME"] = st_mn1.PadRight(40, ' ');

            dt_stu.Rows[i]["SUFFIX_NAME"] = st_suf.PadRight(5, ' ');

            string tmp_str = dt_stu.Rows[i]["MARSS_ALT_ID"].ToString();
            // The MARSS ID must be 13 characters. Longer values keep their first 13; shorter ones,
            // empty included, are replaced with thirteen zeros, so 12345 becomes 0000000000000.
            if (tmp_str.Length > 13)
            {
                dt_stu.Rows[i]["MARSS_ALT_ID"] = tmp_str.Substring(0, 13);
            }
            else if (tmp_str.Length < 13)
            {
                dt_stu.Rows[i]["MARSS_ALT_ID"] = "0000000000000";
            }
            // District fields are padded again here, even though LoadActiveStudents padded some of
            // them already; padding an already full value changes nothing.
            string tmp_str_dn = dt_stu.Rows[i]["DISTRICT_NUMBER"].ToString();
            dt_stu.Rows[i]["DISTRICT_NUMBER"] = tmp_str_dn.PadLeft(4, '0');
            string tmp_str_dt = dt_stu.Rows[i]["DISTRICT_TYPE"].ToString();
            dt_stu.Rows[i]["DISTRICT_TYPE"] = tmp_str_dt.PadLeft(2, '0');
            string tmp_str_sn = dt_stu.Rows[i]["SCHOOL_BUILDING_NUMBER"].ToString();
            dt_stu.Rows[i]["SCHOOL_BUILDING_NUMBER"] = tmp_str_sn.PadLeft(3, '0');
            // Grade is trimmed before padding, so a grade with a leading space and a plain 5 both
            // become 05.
            string tmp_str_g = dt_stu.Rows[i]["GRADE"].ToString().Trim();
            dt_stu.Rows[i]["GRADE"] = tmp_str_g.PadLeft(2, '0');

            string tmp_str_rd = dt_stu.Rows[i]["RES_DIST"].ToString();
            dt_stu.Rows[i]["RES_DIST"] = tmp_str_rd.PadLeft(4, '0');
            string tmp_str_rddt = dt_stu.Rows[i]["RES_DIST_TYPE"].ToString();
            dt_stu.Rows[i]["RES_DIST_TYPE"] = tmp_str_rddt.PadLeft(2, '0');
            // STU_RES_SCH_NUM is DBNull from 2015; its empty text pads to 000, which keeps the
            // field width.
            string tmp_str_rs = dt_stu.Rows[i]["STU_RES_SCH_NUM"].ToString();
            dt_stu.Rows[i]["STU_RES_SCH_NUM"] = tmp_str_rs.PadLeft(3, '0');
            string tmp_str_sa = dt_stu.Rows[i]["STATE_AID_CATEGORY"].ToString();
            dt_stu.Rows[i]["STATE_AID_CATEGORY"] = tmp_str_sa.PadLeft(2, '0');
            // Start and end values are day numbers, read now and converted after the other fields.
            string tmp_str_ss = dt_stu.Rows[i]["STATUS_START_DATE"].ToString();
            string tmp_str_la = dt_stu.Rows[i]["LAST_LOCATION_OF_ATT"].ToString();
            dt_stu.Rows[i]["LAST_LOCATION_OF_ATT"] = tmp_str_la.PadLeft(2, '0');
            string tmp_str_sc = dt_stu.Rows[i]["STATUS_END_CODE"].ToString();
            dt_stu.Rows[i]["STATUS_END_CODE"] = tmp_str_sc.PadLeft(2, '0');
            string tmp_str_se = dt_stu.Rows[i]["STATUS_END_DATE"].ToString();
            string tmp_str_pe = dt_stu.Rows[i]["PERCENTENROLLED"].ToString();
            dt_stu.Rows[i]["PERCENTENROLLED"] = tmp_str_pe.PadLeft(3, '0');
            string tmp_str_da = dt_stu.Rows[i]["DAYS_ATTENDED"].ToString();
            dt_stu.Rows[i]["DAYS_ATTENDED"] = tmp_str_da.PadLeft(5, '0');
            string tmp_str_md = dt_stu.Rows[i]["MEMBERSHIP_DAYS"].ToString();
            dt_stu.Rows[i]["MEMBERSHIP_DAYS"] = tmp_str_md.PadLeft(4, '0');
            string tmp_str_ph = dt_stu.Rows[i]["PSEO_HOURS"].ToString();
            dt_stu.Rows[i]["PSEO_HOURS"] = tmp_str_ph.PadLeft(4, '0');
            string tmp_str_ss1 = dt_stu.Rows[i]["SPECIAL_ED_INSTR_SETTING"].ToString();
            dt_stu.Rows[i]["SPECIAL_ED_INSTR_SETTING"] = tmp_str_ss1.PadLeft(2, '0');
            string tmp_str_lep = dt_stu.Rows[i]["LEP_PART"].ToString();
            // Any LEP value other than 0, empty included, becomes Y.
            if (tmp_str_lep == "0")
            {
                tmp_str_lep = "N";
            }
            else
            {
                tmp_str_lep = "Y";
            }
            dt_stu.Rows[i]["LEP_PART"] = tmp_str_lep;
            string tmp_str_lepd = dt_stu.Rows[i]["ELL_PLACEMENT_DATE"].ToString();
            string tmp_str_gif = dt_stu.Rows[i]["GIFTED"].ToString();
            // Only the exact text True gives Y; 1, empty or False give N.
            if (tmp_str_gif == "True")
            { tmp_str_gif = "Y"; }
            else
            { tmp_str_gif = "N"; }
            dt_stu.Rows[i]["GIFTED"] = tmp_str_gif;

            if (stu_year < 2018)
            {
                string tmp_str_ra = dt_stu.Rows[i]["RACE"].ToString();
                // Before 2018 a missing or 0 race is sent as 5.
                if (tmp_str_ra == "0" || tmp_str_ra == "")
                {
                    tmp_str_ra = "5";
                    dt_stu.Rows[i]["RACE"] = tmp_str_ra;
                }
            }

            string tmp_str_bd = dt_stu.Rows[i]["BIRTH_DATE"].ToString();
            string tmp_str_ha = dt_stu.Rows[i]["HOME_LANG"].ToString();
            // Home language is padded to three digits, so the default 11 becomes 011.
            dt_stu.Rows[i]["HOME_LANG"] = tmp_str_ha.PadLeft(3, '0');
            string tmp_str_pd = dt_stu.Rows[i]["PRIMARY_DISAB"].ToString();
            dt_stu.Rows[i]["PRIMARY_DISAB"] = tmp_str_pd.PadLeft(2, '0');
            string tmp_str_tc = dt_stu.Rows[i]["TRANSPORTATION_CODE"].ToString();
            dt_stu.Rows[i]["TRANSPORTATION_CODE"] = tmp_str_tc.PadLeft(2, '0');

            if (stu_year < 2014)
            {
                string tmp_str_mi = dt_stu.Rows[i]["MIGRANT"].ToString();
                if (tmp_str_mi == "0")
                {
                    tmp_str_mi = "N";
                }
                else
                {
                    tmp_str_mi = "Y";
                }
                dt_stu.Rows[i]["MIGRANT"] = tmp_str_mi;
            }

            // Title I: 0 becomes N and any other value becomes Y, so the forced 1 from
            // LoadActiveStudents gives Y.
            string tmp_str_ti = dt_stu.Rows[i]["TITLE_I"].ToString();
            if (tmp_str_ti == "0")
            {
                tmp_str_ti = "N";
            }
            else
            {
                tmp_str_ti = "Y";
            }
            dt_stu.Rows[i]["TITLE_I"] = tmp_str_ti;

            // Homeless is already set to Y or N when the students are loaded.
            string tmp_str_hm = dt_stu.Rows[i]["HOMELESS"].ToString();
            dt_stu.Rows[i]["HOMELESS"] = tmp_str_hm;

            string tmp_str_td = dt_stu.Rows[i]["TRANSPORTATION_DIST"].ToString();
            dt_stu.Rows[i]["TRANSPORTATION_DIST"] = tmp_str_td.PadLeft(4, '0');
            string tmp_str_ttd = dt_stu.Rows[i]["TRANS_DIST_TYPE"].ToString();
            dt_stu.Rows[i]["TRANS_DIST_TYPE"] = tmp_str_ttd.PadLeft(2, '0');


            // Uses the same year split as the column names, so it reads and writes only the column
            // that exists.
            if (stu_year < 2015)
            {
                string tmp_str_wos = dt_stu.Rows[i]["WARD_OF_STATE"].ToString();
                if (tmp_str_wos == "0")
                {
                    tmp_str_wos = "N";
                }
                else
                {
                    tmp_str_wos = "Y";
                }
                dt_stu.Rows[i]["WARD_OF_STATE"] = tmp_str_wos;
            }
            else
            {
                string tmp_str_sp = dt_stu.Rows[i]["SPECIAL_PUPILS_CARE_AND_TREATMENT"].ToString();
                // Accepts both 0 and False as no, since the value may arrive as a number or a
                // boolean's text.
                if (tmp_str_sp == "0" || tmp_str_sp == "False")
                {
                    tmp_str_sp = "N";
                }
                else
                {
                    tmp_str_sp = "Y";
                }


                dt_stu.Rows[i]["SPECIAL_PUPILS_CARE_AND_TREATMENT"] = tmp_str_sp;
            }

            string tmp_str_is = dt_stu.Rows[i]["INDEPENDENT_STUDY"].ToString();
            // Any value other than the exact text False becomes Y.
            if (tmp_str_is == "False")
            {
                tmp_str_is = "N";
            }
            else
            {
                tmp_str_is = "Y";
            }
            dt_stu.Rows[i]["INDEPENDENT_STUDY"] = tmp_str_is;

            string tmp_str_se1 = dt_stu.Rows[i]["SUPPLEMENT_EDUCATION_SERVICES"].ToString();
            // Supplemental services and the GAMC opt-out are sent only before 2012; later years
            // write four spaces and one space, which keeps the widths.
            if (stu_year < 2012)
            {
                dt_stu.Rows[i]["SUPPLEMENT_EDUCATION_SERVICES"] = tmp_str_se1.PadLeft(4, '0');
            }
            else
            {
                dt_stu.Rows[i]["SUPPLEMENT_EDUCATION_SERVICES"] = "    ";
            }
            string tmp_str_st = dt_stu.Rows[i]["SPECIAL_ED_SRV_HOURS"].ToString();
            dt_stu.Rows[i]["SPECIAL_ED_SRV_HOURS"] = tmp_str_st.PadLeft(5, '0');
            string tmp_str_um = dt_stu.Rows[i]["OPT_OUT_MNCR"].ToString();
            // Opt-out 1 becomes Y; the query turns a null into 0, so missing values give N.
            if (tmp_str_um == "1")
            {
                tmp_str_um = "Y";
            }
            else
            {
                tmp_str_um = "N";
            }

            dt_stu.Rows[i]["OPT_OUT_MNCR"] = tmp_str_um;
            string tmp_str_mg = dt_stu.Rows[i]["OPT_OUT_GAMC"].ToString();
            if (stu_year < 2012)
            {
                if (tmp_str_mg == "1")
                {
                    tmp_str_mg = "Y";
                }
                else
                {
                    tmp_str_mg = "N";
                }
            }
            else
            {
                tmp_str_mg = " ";
            }

            dt_stu.Rows[i]["OPT_OUT_GAMC"] = tmp_str_mg;

            // Only the first character is tested, so True becomes Y and False, 0 or 1 become N.
            string tmp_str_pc = dt_stu.Rows[i]["IS_PSEO_CONCURRENT"].ToString().Substring(0, 1);
            if (tmp_str_pc == "T")
            {
                tmp_str_pc = "Y";
            }
            else
            {
                tmp_str_pc = "N";
            }
            dt_stu.Rows[i]["IS_PSEO_CONCURRENT"] = tmp_str_pc;

            string tmp_str_li = dt_stu.Rows[i]["LOCAL_ID"].ToString();
            // Local ID is right-aligned in ten characters with leading spaces, so 4821 becomes six
            // spaces followed by 4821.
            dt_stu.Rows[i]["LOCAL_ID"] = tmp_str_li.PadLeft(10, ' ');

            // Status dates are stored as day numbers; look up their MARSS formatted dates.
            string tmp_date = "";
            string tmp_end_date = "";

            // Day numbers are looked up in the full days table; a day number not in that table
            // gives an empty date string and a shorter line.
            tmp_date = GetMARSSDateFormatFromDayNumber(tmp_str_ss, ref dt_days);

            dt_stu.Rows[i]["STATUS_START_DATE"] = tmp_date;

            // An end day of 0 means no end date and is written as 00000000; the value must parse
            // as an integer.
            if (Convert.ToInt32(tmp_str_se) == 0)
            {
                dt_stu.Rows[i]["STATUS_END_DATE"] = "00000000";
            }
            else
            {
                tmp_end_date = GetMARSSDateFormatFromDayNumber(tmp_str_se, ref dt_days);

                dt_stu.Rows[i]["STATUS_END_DATE"] = tmp_end_date;
            }

            string temp_asdf = "";

            // Birth dates arrive as MM/DD/YYYY from the query. ReformatDateForMySQL's result is
            // sliced at characters 0–3, 5–6 and from 8 on, so a result of 2010-04-15 gives
            // 20100415.
            if (tmp_str_bd == "")
            {
                temp_asdf = "00000000";
            }
            else
            {
                temp_asdf = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tmp_str_bd);
                temp_asdf = temp_asdf.Substring(0, 4) + temp_asdf.Substring(5, 2) + temp_asdf.Substring(8);
            }

            dt_stu.Rows[i]["BIRTH_DATE"] = temp_asdf;


            if (tmp_str_lepd.Length < 1)
            {
                dt_stu.Rows[i]["ELL_PLACEMENT_DATE"] = "00000000";
            }
            else
            {
                string tmp_q1 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tmp_str_lepd);
                // ELL placement dates go through ReformatDateForMySQL and then ConvertString,
                // whose failures give 00000000.
                string reformatted_qdate = ConvertString(tmp_q1);
                dt_stu.Rows[i]["ELL_PLACEMENT_DATE"] = reformatted_qdate;
            }
        }
        return str_ret_val;
    }

    /// <summary>
    /// For a zero grade, returns the school's PK group when the matching school line has
    /// GradeZeroLevel PK and a non-empty PkGroup; otherwise returns grade unchanged. Only the first
    /// returned row is consulted, and an empty result also returns grade unchanged.
    /// </summary>
    protected string GetGradeZeroLevelIfAppropriate(int grade_int, string grade)
    {

        // This code only applies to the ZeroGrades in the school datatable.
        // It is meant to look up the Special Kindergarten level and pass that back.
        // If no data is returned for the specific pk0 type, it will pass back the 
        // usual grade format.

        string tmp_str_sytd_school = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tmp_str_mgt = "static_marssgradelevels";

        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The grade level goes into the WHERE clause as an integer's text, and the school table
        // name follows the current year and building.
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.LineNumber, "
                    + " m.MarssGradeDescription, "
                    + "  s.GradeLevel, "
                    + "  s.GradeZeroLevel, "
                    + "  s.PkGroup, "
                    + " s.SchoolGradeData01, "
                    + " s.SchoolGradeData02, "
                    + " s.SchoolGradeData03, "
                    + " s.SchoolGradeData04, "
                    + " s.SchoolGradeData05, "
                    + " s.BuildingNumber, "
                    + " s.KindergartenIndicator, "
                    + " s.TitleOne, "
                    + " s.YearCapture "
                    + " FROM " + tmp_str_sytd_school + " s "
                    + " LEFT JOIN " + tmp_str_mgt + " m "
                    + " ON m.MarssGradeType = s.LineNumber "
                    + " WHERE m.MarssGradeType = " + grade_int.ToString() + ";");



        // assuming there is one (and only one) returned record, we can pass back the proper
        // standard (school data) pk0 indicator if appropriate.
        if (dt_temp.Rows.Count > 0)
        {
            if (dt_temp.Rows[0]["GradeZeroLevel"].ToString() == "PK")
            {
                string tmp_pk_level = dt_temp.Rows[0]["PkGroup"].ToString();

                // if the PkGroup is set, it overrides the grade passed in.
                if (tmp_pk_level != "")
                {
                    grade = tmp_pk_level;
                }
            }
        }

        return grade;
    }

    /// <summary>
    /// Builds the capture file and sends it as a download. It picks the record id and file name
    /// from rbl_select (E or F) and rbl_AB (A or B), fills dt_all with school or student rows,
    /// writes one line per row to a temporary file, streams it and ends the response.
    /// </summary>
    protected void run_print()
    {
        // we should recall a lot of the validation id think
        TestSchoolData(false);

        // the file id written at the start of each line
        string temp_data_file_id = "";


        DataTable dt_all = new DataTable();


        // Any rbl_select value other than E produces the F variants, and any rbl_AB value other
        // than A produces the B id and name.
        string str_which_type = rbl_select.SelectedValue;
        string str_file_type = rbl_AB.SelectedValue;
        // left pad vendor #s and district nums w/ 0s to size.
        string str_bldg_num = (Lic_Specs.CurrentBuildingSpecs()).lic_Number;
        // Building is padded to 3, district to 4 and type to 2, so building 5, district 15 and
        // type 1 give 005, 0015 and 01.
        str_bldg_num = str_bldg_num.PadLeft(3, '0');
        string str_dist_num = (Lic_Specs.CurrentBuildingSpecs()).lic_DistNum;
        str_dist_num = str_dist_num.PadLeft(4, '0');
        string str_dist_type = (Lic_Specs.CurrentBuildingSpecs()).lic_DistType;
        str_dist_type = str_dist_type.PadLeft(2, '0');

        // Year is the license's fall year plus one, padded to at least two digits.
        string str_year = ((Lic_Specs.CurrentBuildingSpecs()).lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');

        // Client number decides the EC handling in the school-file merge below.
        Int32 Client_num = Lic_Specs.GetClientNumAsLong();

        // Here's the name we give the file

        string str_file_name = "";
        string print_file_name = "";

        StreamWriter filevid = null;


        // A-file ids include district and type; B-file ids carry only the year. With year 24,
        // district 0015, type 01 and building 005, an E/A capture gives id AE24001501 and name
        // A001501005.E24.txt, while E/B gives BE24 and B001501005.E24.txt.
        if (str_which_type == "E")
        {
            if (str_file_type == "A")
            {
                temp_data_file_id = "AE" + str_year + str_dist_num + str_dist_type;
                str_file_name = "A" + str_dist_num + str_dist_type + str_bldg_num + ".E" + str_year + ".txt";
            }
            else
            {
                temp_data_file_id = "BE" + str_year;
                str_file_name = "B" + str_dist_num + str_dist_type + str_bldg_num + ".E" + str_year + ".txt";
            }
        }
        else
        {
            if (str_file_type == "A")
            {
                temp_data_file_id = "AF" + str_year + str_dist_num + str_dist_type;
                str_file_name = "A" + str_dist_num + str_dist_type + str_bldg_num + ".F" + str_year + ".txt";
            }
            else
            {
                temp_data_file_id = "BF" + str_year;
                str_file_name = "B" + str_dist_num + str_dist_type + str_bldg_num + ".F" + str_year + ".txt";
            }
        }

        // Write the file to a temporary file
        string path2 = System.IO.Path.GetTempFileName();

        // Get the filename and path
        print_file_name = path2;

        // Is this a school file (TYPE A) or a student file (TYPE B)?
        if (str_file_type == "A")
        {
            // The school file starts from the rows of grade type 20, then merges one
            // LoadSchoolData result per grade in use; the tables have no primary key, so Merge
            // appends rows.
            filevid = new StreamWriter(new FileStream(path2, FileMode.Create));

            DataTable dt_esa = GradesInSchool();


            //PRODUCING A DATATABLE CAPTURING EACH GRADE'S SCHOOL DATATABLE.
            dt_all = LoadSchoolData("20");
            for (int i = 0; i < dt_esa.Rows.Count; i++)
            {
                string grade_lvl = dt_esa.Rows[i]["Grade"].ToString();

                // The early childhood marker 50 reuses grade type 0's first row with grade PS and
                // zeroed day fields; if grade type 0 has no row, this access throws.
                if (grade_lvl == "50")
                {
                    //preschool is in grade level 0 in the sql table, switch the grade to PS
                    DataTable dt_all_prek = LoadSchoolData("0");
                    dt_all_prek.Rows[0]["GRADE"] = "PS";
                    dt_all_prek.Rows[0]["KG_IND"] = " ";
                    dt_all_prek.Rows[0]["DAYS_SESS"] = "000";
                    dt_all_prek.Rows[0]["NON_INST"] = "000";
                    dt_all_prek.Rows[0]["DAY_LEN"] = "000";

                    dt_all.Merge(dt_all_prek);
                }
                else
                {
                    DataTable dt_all_grade = LoadSchoolData(grade_lvl);

                    string test_only_ECEE = "";

                    // An empty result leaves test_only_ECEE empty, which merges nothing and passes
                    // the EE test.
                    if (dt_all_grade.Rows.Count > 0)
                    {
                        test_only_ECEE = dt_all_grade.Rows[0]["Grade"].ToString();
                    }

                    // Results whose first grade is EE are left out. For clients 1362 and 1732, an
                    // EC result is merged only if dt_all has no EC row yet, so EC appears once;
                    // other clients merge every result.
                    if (test_only_ECEE != "EE") // EC/EE is SpecEd and not wanted
                    {
                        if ((Client_num == 1362) || (Client_num == 1732) )
                        {
                            if (test_only_ECEE == "EC")
                            {
                                string expr_ec = "Grade = 'EC'";

                                if (dt_all.Select(expr_ec).Length == 0)
                                    dt_all.Merge(dt_all_grade);
                            
                            }
                            else
                                dt_all.Merge(dt_all_grade);


                        }
                        else
                            dt_all.Merge(dt_all_grade);

                    }
                }
            }
        }

        // B file: it starts from grade type 20 students and merges each grade's students. The
        // ethnicity check then runs before CheckState so its list shows unpadded names, and
        // CheckState pads and converts dt_all in place.
        if (str_file_type == "B")
        {
            filevid = new StreamWriter(new FileStream(path2, FileMode.Create));
            DataTable dt_esa = GradesInSchool();
            dt_all = LoadStudentData("20");    // preprimary - with PK field label.

            for (int i = 0; i < dt_esa.Rows.Count; i++)
            {
                string grade_lvl = dt_esa.Rows[i]["Grade"].ToString();
                DataTable dt_stu = LoadStudentData(grade_lvl);
                dt_all.Merge(dt_stu);
            }

            // Final validation step of all the data
            CheckEthnicity(dt_all);
            CheckState(dt_all);
        }
        else
        {
            // The A file drops PK_GROUP, so each school line ends at DAY_LEN.
            if (str_file_type == "A")
            {
                // The PK group column is not part of the school file.
                dt_all.Columns.Remove("PK_GROUP");
            }
        }

        // Write out the data.
        StringBuilder SB = new StringBuilder();


        // Each line is the record id followed by every column's text in column order, with no
        // separators. DBNull values are skipped and shorten that line.
        System.Int32 num_cols = dt_all.Columns.Count;


        System.Int32 num_rows = 0;
        for (int i = 0; i < dt_all.Rows.Count; i++)
        {
            SB.Append(temp_data_file_id);
            // Each line is the file id followed by all the fixed width columns.
            for (int j = 0; j < num_cols; j++)
            {
                if (dt_all.Rows[i][j] != System.DBNull.Value)
                {
                    SB.Append(Convert.ToString(dt_all.Rows[i][j]));
                }
            }

            // Lines end with CR LF; the row count sent later equals the number of lines written.
            SB.Append("\r\n");

            // increment the number of rows
            num_rows += 1;
        }


        // Kept so that the row count can be sent in the count header after the file.
        string_builder = SB;
        builder_cnt = num_rows;

        // Close flushes and releases the file before Response.WriteFile reads it by path.
        filevid.Write(SB.ToString());

        filevid.Close();

        FileInfo file = new System.IO.FileInfo(print_file_name);

        // Clears buffered page output so that only the file is sent, as an attachment named after
        // str_file_name.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + str_file_name);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(file.FullName);
        
        // add the number of records to the (response) header
        Response.AddHeader("count", builder_cnt.ToString());

        // Flush sends the content before the temporary file is deleted; Response.End then stops
        // the request, so nothing after this method runs.
        Response.Flush();
        
        file.Delete();

        Response.End();
    }

    // this is the initializing wrapper to TestSchoolEOYData.
    // It uses the "using_init_pass=true" flag, which sets up the students
    // for export and runs the validation of the students.
    protected void test_init(object sender, EventArgs e)
    {
        // Passes true so that setup runs first and a clean capture-day check goes on to
        // run_print_init, not to the download.
        TestSchoolEOYData(true);
    }

    /// <summary>
    /// Same check as CheckEthnicity, bound to the init-pass controls gv_stu_errors_init and
    /// lbl_number_no_eth_val_init; it hides gv_errors_init when errors are found.
    /// </summary>
    protected void CheckEthnicity_init(DataTable dt_stu)
    {
        DataTable dt = new DataTable();
        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_HEADER";
        dt.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_COL";
        dt.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR";
        dt.Columns.Add(c);

        // Loop through every student checking to see if they have at least one eth group set to y - otherwise generate an error


        Int32 temp_cnt = 0;

        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {
            string temp_hisp = dt_stu.Rows[i]["HISPANIC_LATINO"].ToString();
            // Column is EthnicityIndian but is actually American Indian (Native or Alaskan)
            string temp_amer = dt_stu.Rows[i]["AMERICAN_IND"].ToString();
            string temp_asia = dt_stu.Rows[i]["ASIAN"].ToString();
            string temp_afro = dt_stu.Rows[i]["AFROAMERICAN"].ToString();
            string temp_hawi = dt_stu.Rows[i]["HAWAII_PI"].ToString();
            string temp_whte = dt_stu.Rows[i]["WHITE"].ToString();

            // if they have an 'N' in all of the above fields - generate an error
            if ((temp_hisp == "N") && (temp_amer == "N") && (temp_asia == "N") &&
                (temp_afro == "N") && (temp_hawi == "N") && (temp_whte == "N"))
            {
                // no values - generate an applicable error.
                DataRow dr = dt.NewRow();
                string temp_ln_ck = dt_stu.Rows[i]["LAST_NAME"].ToString();
                string temp_fn_ck = dt_stu.Rows[i]["FIRST_NAME"].ToString();
                string temp_mn_ck = dt_stu.Rows[i]["MIDDLE_NAME"].ToString();
                string temp_col_tog = temp_ln_ck + "," + temp_fn_ck + " " + temp_mn_ck;
                dr["ERROR"] = temp_col_tog;
                dt.Rows.Add(dr);
                // increment the value of # of students errors. for the field above the error
                temp_cnt = temp_cnt + 1;
            }
        }
        if (dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            ph_gv_stu_errors_init.Visible = true;
            pnl_errors.Visible = true;
            lbl_number_no_eth_val_init.Text = temp_cnt.ToString();
            gv_stu_errors_init.DataSource = dt;
            gv_stu_errors_init.DataBind();
            gv_stu_errors_init.Visible = true;
            gv_errors_init.Visible = false;
        }
        else
        {
            pnl_errors.Visible = false;
            ph_gv_stu_errors_init.Visible = false;
        }
    }

    /// <summary>
    /// Student loader for the check flow. It differs from LoadStudentData by SELECT DISTINCT with
    /// GROUP BY StuRefNum, giving one row per student for each grade query, and by IFNULL on the
    /// legal middle and suffix names.
    /// </summary>
    protected DataTable LoadStudentData_init(string in_grade)
    {
        string tmp_str_sytd_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tmp_str_scr = "StuContactRefOther";
        string tmp_str_sytd_marss = SqlTableDefinitions.GetAYearTablename("Marss");
        string str_bldg = (Lic_Specs.CurrentBuildingSpecs()).lic_Number;

        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string tmp_list2 = "";

        tmp_list2 = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, m.SequenceID;";        


        string sel_grd_lvl = "";


        if (in_grade == "50") // indicator of early childhood (preschool).  
        {
            sel_grd_lvl = "(m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46) ";
        }
        else
        {
            sel_grd_lvl = "m.Grade=" + in_grade + " AND NOT (m.Grade < 7 AND m.StateAidCategory > 40 AND m.StateAidCategory < 46) ";
        }

        string str_file_type = rbl_AB.SelectedValue;

        string qas_include_in_MARSS = "";

        // As in LoadStudentData, only the B file adds the IncludeInMARSS filter.
        if (str_file_type == "B")
            qas_include_in_MARSS = "AND m.IncludeInMARSS = 1 ";

        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(""

           + "SELECT DISTINCT s.StuRefNum "
           + ", s.BuildingNumber "
           + ", m.DbBuildingNumber "
           + ", s.LastName "
           + ", s.FirstName "
           + ", s.MiddleName "

           + ", s.SuffixName "
           + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF "


           + ", s.LegalLastName "
           + ", s.LegalFirstName "
           + ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName "
           + ", IFNULL(s.LegalSuffixName, '') AS LegalSuffixName "
           + ", s.Gender "
           + ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate "
           + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
           + ", s.StudentID "
           + ", s.Grade AS SGRADE "
           + ", m.Grade "
           + ", s.Homeroom "
           + ", s.IsTitle1Math "
           + ", s.Homeless "
           + ", scr.MarssAlternateID "
           + ", s.IsGifted "
           + ", s.LepPart "
           + ", s.Race "
           + ", s.LanguageMn AS HomeLanguage "
           + ", s.AccountableBuilding "
           + ", s.MN_WardOfState "
           + ", s.MN_TitleOneParticipation "
           + ", s.IsPseoConcurrent "
           + ", s.EllPlacementDate "
           + ", s.MN_EconomicIndicator "
           + ", s.SupplementalEducationServices "
           + ", s.HomeRoom "
           + ", IFNULL(s.OptOutRalsavioCare,0) AS OptOutRalsavioCare "
           + ", IFNULL(s.OptOutGeneralAssistMedicalCare,0) AS OptOutGeneralAssistMedicalCare "
           + ", scr.EthnicityHispanic "
           + ", scr.EthnicityIndian "
           + ", scr.EthnicityAsian "
           + ", scr.EthnicityBlack "
           + ", scr.EthnicityPacificIslander "
           + ", scr.EthnicityWhite "
           + ", scr.EthnicityNorthAmericanIndian "
           + ", s.MN_MigrantIndicator AS Migrant "
           + ", s.GeneralStateID "

           + ", m.SequenceID "
           + ", m.ResidentDistrictNumber "
           + ", m.PercentEnrolled "
           + ", m.MembershipDays "
            + ", m.DaysAttended "
           + ", m.PSEOHours "
           + ", m.StatusStartDate "
           + ", m.StatusEndDate "
           + ", m.DistrictType "
           + ", m.StateAidCategory "
           + ", m.LastLocationOfAttendance "
           + ", m.StatusEndCode "
           + ", m.SpecialEdEvalStatus "
           + ", m.IsHomeBound "
           + ", m.IsIndependentStudy "
           + ", m.IsSpecialPupilForCareAndTreatment "
           + ", m.SpecialEdInstrSetting "
           + ", m.IsPSEOParticipation "
           + ", m.SpecialEdServHours "
           + ", m.TransportingDistNum "
           + ", m.TransportingDistType "
           + ", m.TransportationCode "
           + ", m.PrimaryDisability "
           + ", m.Homeless as Homeless_MSL "

           + "FROM " + tmp_str_sytd_marss + " m "
           + "JOIN " + tmp_str_scr + " scr ON m.StuRefNum = scr.StuRefNum "
           + "LEFT JOIN " + tmp_str_sytd_students + " s "
           + "ON s.StuRefNum = m.StuRefNum "
           + "WHERE " + sel_grd_lvl
           + "AND m.DbBuildingNumber = " + str_bldg
           + " AND s.IsIncludeInStateReporting = 1 "
           + " AND s.Grade <> 98 " // no jk kids
           + qas_include_in_MARSS
           + "GROUP BY StuRefNum "
           + tmp_list2);

        // Same columns and order as LoadStudentData, so LoadActiveStudents and CheckState_init see
        // the same layout.
        DataTable dt_temp2 = new DataTable();
        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MARSS_ALT_ID";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "FILLER_9";
        c.DefaultValue = "000000000";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DISTRICT_NUMBER";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DISTRICT_TYPE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SCHOOL_BUILDING_NUMBER";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GRADE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "RES_DIST";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "RES_DIST_TYPE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STU_RES_SCH_NUM";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATE_AID_CATEGORY";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATUS_START_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LAST_LOCATION_OF_ATT";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATUS_END_CODE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "STATUS_END_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PERCENTENROLLED";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAYS_ATTENDED";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MEMBERSHIP_DAYS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "IS_PSEO_PARTICIPANT";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PSEO_HOURS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "IS_HOME_BOUND";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SPECIAL_ED_EVAL_STAUS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SPECIAL_ED_INSTR_SETTING";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LEP_PART";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ELL_PLACEMENT_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GIFTED";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GENDER";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "RACE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "BIRTH_DATE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HOME_LANG";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "PRIMARY_DISAB";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TRANSPORTATION_CODE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ECONOMIC_IND";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MIGRANT";
        c.DefaultValue = " ";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TITLE_I";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HOMELESS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TRANSPORTATION_DIST";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TRANS_DIST_TYPE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        if (stu_year < 2015)
        {
            c.ColumnName = "WARD_OF_STATE";
        }
        else
        {
            c.ColumnName = "SPECIAL_PUPILS_CARE_AND_TREATMENT";
        }

        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "INDEPENDENT_STUDY";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SUPPLEMENT_EDUCATION_SERVICES";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SPECIAL_ED_SRV_HOURS";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "OPT_OUT_MNCR";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "OPT_OUT_GAMC";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "FILLER2";
        c.DefaultValue = "           ";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HISPANIC_LATINO";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "AMERICAN_IND";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ASIAN";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "AFROAMERICAN";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "HAWAII_PI";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "WHITE";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "IS_PSEO_CONCURRENT";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LOCAL_ID";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LAST_NAME";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "FIRST_NAME";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "MIDDLE_NAME";
        dt_temp2.Columns.Add(c);
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SUFFIX_NAME";
        dt_temp2.Columns.Add(c);

        LoadActiveStudents(dt_temp, dt_temp2);

        return dt_temp2;

    }

    /// <summary>
    /// Formats the student table in place like CheckState, and also validates each student,
    /// collecting errors labelled Last,First Middle in gv_stu_errors2_init. Checks cover MARSS ID
    /// length and duplicates, resident district type, start date, state aid category against
    /// residency and grade, last location, attendance and membership days, homebound and PSEO.
    /// </summary>
    protected string CheckState_init(DataTable dt_stu)
    {
        Int16 stu_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Unlike CheckState, which loads all days, this uses LoadDays, so only day numbers present
        // in that table convert to dates.
        DataTable dt_days = PrireTia.Common.LoadDays();

        // Reporting district padded to four digits; the residency checks compare it as text with
        // the resident district, which LoadActiveStudents already padded to four.
        string tmp_all = (Lic_Specs.CurrentBuildingSpecs()).lic_DistNum.PadLeft(4, '0');

        // A new table is needed in Marss to check grade levels or the tables are out of sync

        string tmp_str_mgt = "static_marssgradelevels";

        // Static grade table used to map the padded grade text back to its level number in column
        // 0.
        DataTable dt_mgt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tmp_str_mgt + ";");

        //need school table
        DataTable dt_schools = LoadSchoolData();


        string str_ret_val = "";

        // Used to track grade_level for the grade checks


        int tmp_grad_lvl = 0;

        // This is going to dynamically generate errors.  This DataTable is the source for the GridView.
        DataTable dt_err = new DataTable();

        DataColumn c = new DataColumn();
        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_HEADER";
        dt_err.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR_COL";
        dt_err.Columns.Add(c);

        c = new DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "ERROR";
        dt_err.Columns.Add(c);


        // Set by any error; at the end it decides whether the error grid shows and whether
        // btn_print is enabled.
        bool temp_bit = false;

        //Test upper (and lower) limits on lengths - truncating over-long strings and padding underlengthed strings
        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {
            string st_ln1 = dt_stu.Rows[i]["LAST_NAME"].ToString();
            string st_fn1 = dt_stu.Rows[i]["FIRST_NAME"].ToString();
            string st_mn1 = dt_stu.Rows[i]["MIDDLE_NAME"].ToString();
            string st_suf = dt_stu.Rows[i]["SUFFIX_NAME"].ToString();
            // Name label for the error rows, built from the unpadded values before padding.
            string tmp_all_n = st_ln1 + "," + st_fn1 + " " + st_mn1;
            dt_stu.Rows[i]["LAST_NAME"] = st_ln1.PadRight(40, ' ');
            dt_stu.Rows[i]["FIRST_NAME"] = st_fn1.PadRight(40, ' ');
            dt_stu.Rows[i]["MIDDLE_NAME"] = st_mn1.PadRight(40, ' ');

            dt_stu.Rows[i]["SUFFIX_NAME"] = st_suf.PadRight(5, ' ');



            string tmp_str = dt_stu.Rows[i]["MARSS_ALT_ID"].ToString();

            // IDs that are not exactly 13 characters are reported before the value is cut or
            // zeroed below.
            if (tmp_str.Length != 13)
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "MARSS ID";
                dr_err[2] = "Length must be 13 digits.";
                dt_err.Rows.Add(dr_err);
                temp_bit = true;
            }

            // Compares this student's ID with every other row. Rows before i are already padded,
            // hence the Trim on their names. A pair is reported only when both the last and the
            // first names differ, so two rows with the same ID and the same last name raise
            // nothing.
            for (int dt_cnt = 0; dt_cnt < dt_stu.Rows.Count; dt_cnt++)
            {
                string temp_cont = dt_stu.Rows[dt_cnt]["MARSS_ALT_ID"].ToString();
                // Check to see if this isn't the current student (i) - and if the ids are the same
                // while the names are different.

                string temp_cont_tog_ln = dt_stu.Rows[dt_cnt]["LAST_NAME"].ToString();
                string temp_cont_tog_fn = dt_stu.Rows[dt_cnt]["FIRST_NAME"].ToString();

                if (dt_cnt != i && temp_cont == tmp_str && temp_cont_tog_ln.Trim() != st_ln1 && temp_cont_tog_fn.Trim() != st_fn1)
                {
                    DataRow dr_err = dt_err.NewRow();
                    dr_err[0] = tmp_all_n;
                    dr_err[1] = "MARSS ID";
                    dr_err[2] = "Duplicate ID numbers " + temp_cont + ".";
                    dt_err.Rows.Add(dr_err);
                    temp_bit = true;
                }
            }
            // Cutting or zeroing comes after the duplicate scan, so later rows compare against
            // this row's adjusted ID.
            if (tmp_str.Length > 13)
            {
                dt_stu.Rows[i]["MARSS_ALT_ID"] = tmp_str.Substring(0, 13);
            }
            else if (tmp_str.Length < 13)
            {
                dt_stu.Rows[i]["MARSS_ALT_ID"] = "0000000000000";
            }
            string tmp_str_dn = dt_stu.Rows[i]["DISTRICT_NUMBER"].ToString();
            dt_stu.Rows[i]["DISTRICT_NUMBER"] = tmp_str_dn.PadLeft(4, '0');
            string tmp_str_dt = dt_stu.Rows[i]["DISTRICT_TYPE"].ToString();
            dt_stu.Rows[i]["DISTRICT_TYPE"] = tmp_str_dt.PadLeft(2, '0');
            string tmp_str_sn = dt_stu.Rows[i]["SCHOOL_BUILDING_NUMBER"].ToString();
            dt_stu.Rows[i]["SCHOOL_BUILDING_NUMBER"] = tmp_str_sn.PadLeft(3, '0');
            string tmp_str_g = dt_stu.Rows[i]["GRADE"].ToString().Trim();
            dt_stu.Rows[i]["GRADE"] = tmp_str_g.PadLeft(2, '0');

            // Finds the level whose column 1 equals the padded grade; 05 maps to that row's column
            // 0. When nothing matches, tmp_grad_lvl keeps the previous student's level, or 0 for
            // the first.
            for (int j = 0; j < dt_mgt.Rows.Count; j++)
            {
                if (tmp_str_g.PadLeft(2, '0') == dt_mgt.Rows[j][1].ToString())
                {
                    tmp_grad_lvl = Convert.ToInt32(dt_mgt.Rows[j][0]);
                }
            }

            string tmp_str_rd = dt_stu.Rows[i]["RES_DIST"].ToString();
            dt_stu.Rows[i]["RES_DIST"] = tmp_str_rd.PadLeft(4, '0');
            string tmp_str_rddt = dt_stu.Rows[i]["RES_DIST_TYPE"].ToString();
            // District types longer than two characters are reported; they are still padded, not
            // cut.
            if (tmp_str_rddt.Length > 2)
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "Resident District Type";
                dr_err[2] = "Length must be 1 or 2 digits.";
                dt_err.Rows.Add(dr_err);
                temp_bit = true;
            }
            dt_stu.Rows[i]["RES_DIST_TYPE"] = tmp_str_rddt.PadLeft(2, '0');
            string tmp_str_rs = dt_stu.Rows[i]["STU_RES_SCH_NUM"].ToString();
            dt_stu.Rows[i]["STU_RES_SCH_NUM"] = tmp_str_rs.PadLeft(3, '0');
            string tmp_str_sa = dt_stu.Rows[i]["STATE_AID_CATEGORY"].ToString();
            dt_stu.Rows[i]["STATE_AID_CATEGORY"] = tmp_str_sa.PadLeft(2, '0');
            string tmp_str_ss = dt_stu.Rows[i]["STATUS_START_DATE"].ToString();
            string tmp_str_la = dt_stu.Rows[i]["LAST_LOCATION_OF_ATT"].ToString();
            dt_stu.Rows[i]["LAST_LOCATION_OF_ATT"] = tmp_str_la.PadLeft(2, '0');
            string tmp_str_sc = dt_stu.Rows[i]["STATUS_END_CODE"].ToString();
            dt_stu.Rows[i]["STATUS_END_CODE"] = tmp_str_sc.PadLeft(2, '0');
            string tmp_str_se = dt_stu.Rows[i]["STATUS_END_DATE"].ToString();
            string tmp_str_pe = dt_stu.Rows[i]["PERCENTENROLLED"].ToString();
            dt_stu.Rows[i]["PERCENTENROLLED"] = tmp_str_pe.PadLeft(3, '0');
            string tmp_str_da = dt_stu.Rows[i]["DAYS_ATTENDED"].ToString();
            dt_stu.Rows[i]["DAYS_ATTENDED"] = tmp_str_da.PadLeft(5, '0');
            string tmp_str_md = dt_stu.Rows[i]["MEMBERSHIP_DAYS"].ToString();
            dt_stu.Rows[i]["MEMBERSHIP_DAYS"] = tmp_str_md.PadLeft(4, '0');
            // PSEO and homebound flags are already Y or N from LoadActiveStudents and are read
            // here for the checks below.
            string tmp_str_pp = dt_stu.Rows[i]["IS_PSEO_PARTICIPANT"].ToString();
            string tmp_str_ph = dt_stu.Rows[i]["PSEO_HOURS"].ToString();
            dt_stu.Rows[i]["PSEO_HOURS"] = tmp_str_ph.PadLeft(4, '0');
            string tmp_str_hb = dt_stu.Rows[i]["IS_HOME_BOUND"].ToString();
            string tmp_str_ss1 = dt_stu.Rows[i]["SPECIAL_ED_INSTR_SETTING"].ToString();
            dt_stu.Rows[i]["SPECIAL_ED_INSTR_SETTING"] = tmp_str_ss1.PadLeft(2, '0');
            string tmp_str_lep = dt_stu.Rows[i]["LEP_PART"].ToString();
            if (tmp_str_lep == "0")
            {
                tmp_str_lep = "N";
            }
            else
            {
                tmp_str_lep = "Y";
            }
            dt_stu.Rows[i]["LEP_PART"] = tmp_str_lep;
            string tmp_str_lepd = dt_stu.Rows[i]["ELL_PLACEMENT_DATE"].ToString();
            string tmp_str_gif = dt_stu.Rows[i]["GIFTED"].ToString();
            if (tmp_str_gif == "True")
            { tmp_str_gif = "Y"; }
            else
            { tmp_str_gif = "N"; }
            dt_stu.Rows[i]["GIFTED"] = tmp_str_gif;

            if (stu_year < 2018)
            {
                string tmp_str_ra = dt_stu.Rows[i]["RACE"].ToString();
                if (tmp_str_ra == "0" || tmp_str_ra == "")
                {
                    tmp_str_ra = "5";
                    dt_stu.Rows[i]["RACE"] = tmp_str_ra;
                }
            }
           

            string tmp_str_bd = dt_stu.Rows[i]["BIRTH_DATE"].ToString();
            string tmp_str_ha = dt_stu.Rows[i]["HOME_LANG"].ToString();
            dt_stu.Rows[i]["HOME_LANG"] = tmp_str_ha.PadLeft(3, '0');
            string tmp_str_pd = dt_stu.Rows[i]["PRIMARY_DISAB"].ToString();
            dt_stu.Rows[i]["PRIMARY_DISAB"] = tmp_str_pd.PadLeft(2, '0');
            string tmp_str_tc = dt_stu.Rows[i]["TRANSPORTATION_CODE"].ToString();
            dt_stu.Rows[i]["TRANSPORTATION_CODE"] = tmp_str_tc.PadLeft(2, '0');

            if (stu_year < 2014)
            {
                string tmp_str_mi = dt_stu.Rows[i]["MIGRANT"].ToString();
                if (tmp_str_mi == "0")
                {
                    tmp_str_mi = "N";
                }
                else
                {
                    tmp_str_mi = "Y";
                }
                dt_stu.Rows[i]["MIGRANT"] = tmp_str_mi;
            }

            string tmp_str_ti = dt_stu.Rows[i]["TITLE_I"].ToString();
            if (tmp_str_ti == "0")
            {
                tmp_str_ti = "N";
            }
            else
            {
                tmp_str_ti = "Y";
            }
            dt_stu.Rows[i]["TITLE_I"] = tmp_str_ti;

            string tmp_str_hm = dt_stu.Rows[i]["HOMELESS"].ToString();
            //Be sure the Homeless value is actually boolean ...may have to adjust if they specify specific types in the future.
            if (tmp_str_hm == "0")
            {
                tmp_str_hm = "N";
            }
            else
            {
                tmp_str_hm = "Y";
            }
            dt_stu.Rows[i]["HOMELESS"] = tmp_str_hm;

            string tmp_str_td = dt_stu.Rows[i]["TRANSPORTATION_DIST"].ToString();
            dt_stu.Rows[i]["TRANSPORTATION_DIST"] = tmp_str_td.PadLeft(4, '0');
            string tmp_str_ttd = dt_stu.Rows[i]["TRANS_DIST_TYPE"].ToString();
            dt_stu.Rows[i]["TRANS_DIST_TYPE"] = tmp_str_ttd.PadLeft(2, '0');


            if (stu_year < 2015)
            {
                string tmp_str_wos = dt_stu.Rows[i]["WARD_OF_STATE"].ToString();
                if (tmp_str_wos == "0")
                {
                    tmp_str_wos = "N";
                }
                else
                {
                    tmp_str_wos = "Y";
                }
                dt_stu.Rows[i]["WARD_OF_STATE"] = tmp_str_wos;
            }
            else
            {
                string tmp_str_sp = dt_stu.Rows[i]["SPECIAL_PUPILS_CARE_AND_TREATMENT"].ToString();
                if (tmp_str_sp == "0" || tmp_str_sp == "False")
                {
                    tmp_str_sp = "N";
                }
                else
                {
                    tmp_str_sp = "Y";
                }


                dt_stu.Rows[i]["SPECIAL_PUPILS_CARE_AND_TREATMENT"] = tmp_str_sp;
            }

            string tmp_str_is = dt_stu.Rows[i]["INDEPENDENT_STUDY"].ToString();
            if (tmp_str_is == "False")
            {
                tmp_str_is = "N";
            }
            else
            {
                tmp_str_is = "Y";
            }
            dt_stu.Rows[i]["INDEPENDENT_STUDY"] = tmp_str_is;

            string tmp_str_se1 = dt_stu.Rows[i]["SUPPLEMENT_EDUCATION_SERVICES"].ToString();
            if (stu_year < 2012)
            {
                dt_stu.Rows[i]["SUPPLEMENT_EDUCATION_SERVICES"] = tmp_str_se1.PadLeft(4, '0');
            }
            else
            {
                dt_stu.Rows[i]["SUPPLEMENT_EDUCATION_SERVICES"] = "    ";
            }
            string tmp_str_st = dt_stu.Rows[i]["SPECIAL_ED_SRV_HOURS"].ToString();
            dt_stu.Rows[i]["SPECIAL_ED_SRV_HOURS"] = tmp_str_st.PadLeft(5, '0');
            string tmp_str_um = dt_stu.Rows[i]["OPT_OUT_MNCR"].ToString();
            if (tmp_str_um == "1")
            {
                tmp_str_um = "Y";
            }
            else
            {
                tmp_str_um = "N";
            }

            dt_stu.Rows[i]["OPT_OUT_MNCR"] = tmp_str_um;
            string tmp_str_mg = dt_stu.Rows[i]["OPT_OUT_GAMC"].ToString();
            if (stu_year < 2012)
            {


                if (tmp_str_mg == "1")
                {
                    tmp_str_mg = "Y";
                }
                else
                {
                    tmp_str_mg = "N";
                }
            }
            else
            {
                tmp_str_mg = " ";
            }

            dt_stu.Rows[i]["OPT_OUT_GAMC"] = tmp_str_mg;

            string tmp_str_pc = dt_stu.Rows[i]["IS_PSEO_CONCURRENT"].ToString().Substring(0, 1);
            if (tmp_str_pc == "T")
            {
                tmp_str_pc = "Y";
            }
            else
            {
                tmp_str_pc = "N";
            }
            dt_stu.Rows[i]["IS_PSEO_CONCURRENT"] = tmp_str_pc;

            string tmp_str_li = dt_stu.Rows[i]["LOCAL_ID"].ToString();
            dt_stu.Rows[i]["LOCAL_ID"] = tmp_str_li.PadLeft(10, ' ');

            // Error checking.

            if (tmp_str_lep == "1" && tmp_str_se.Length < 1)
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "LIMITED ENGLISH PROFICIENT checked but no LEP BEGIN DATE";
                dr_err[2] = "If LIMITED ENGLISH PROFICIENT checked, there must be a LEP BEGIN DATE";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }
            if (tmp_str_lep == "0")
            {
                if (tmp_str_lepd != "0" || tmp_str_lepd.Length < 1)
                {
                    DataRow dr_err = dt_err.NewRow();
                    dr_err[0] = tmp_all_n;
                    dr_err[1] = "LEP BEGIN DATE but LIMITED ENGLISH PROFICIENT NOT checked ";
                    dr_err[2] = "If there is aLEP BEGIN DATE,  LIMITED ENGLISH PROFICIENT must be checked.";
                    temp_bit = true;
                    dt_err.Rows.Add(dr_err);
                }
            }

            // An empty start day number is reported; the conversion below still runs and gives an
            // empty date.
            if (tmp_str_ss.Length < 1)
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "StatusStartDate not set";
                dr_err[2] = "If included in state reporting, the StatusStartDate must be set.";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }

            // State aid category checks against the resident district and grade
            if (tmp_str_sa != null)
            {
                // The aid category is tested on its unpadded text. One-character codes and the
                // listed two-character codes have rules; other values pass. A code 3 student whose
                // resident district is 0015, in reporting district 0015, gets the
                // must-be-different error.
                switch (tmp_str_sa.Length)
                {
                    case 1:
                        {
                            switch (tmp_str_sa[0])
                            {
                                // Code 0 requires the resident district to equal the reporting
                                // district.
                                case '0':
                                    if (tmp_str_rd != tmp_all)
                                    {
                                        DataRow dr_err = dt_err.NewRow();
                                        dr_err[0] = tmp_all_n;
                                        dr_err[1] = "StateAidCategory";
                                        dr_err[2] = "Has aid code of 0, must be resident of reporting district";
                                        temp_bit = true;
                                        dt_err.Rows.Add(dr_err);
                                    }
                                    break;

                                case '1':
                                case '3':
                                case '5':
                                    {
                                        if (tmp_str_rd == tmp_all)
                                        {
                                            DataRow dr_err = dt_err.NewRow();
                                            dr_err[0] = tmp_all_n;
                                            dr_err[1] = "StateAidCategory";
                                            dr_err[2] = "resident district and reporting district must be different for aid type " + tmp_str_sa + ".";
                                            temp_bit = true;
                                            dt_err.Rows.Add(dr_err);
                                        }
                                    }
                                    break;
                                case '4':
                                    {
                                        // Code 4 requires level 17 or 18, which the messages
                                        // elsewhere label grades 11 and 12 (level minus 6).
                                        if (tmp_grad_lvl < 17 || tmp_grad_lvl > 18)
                                        {
                                            DataRow dr_err = dt_err.NewRow();
                                            dr_err[0] = tmp_all_n;
                                            dr_err[1] = "StateAidCategory";
                                            dr_err[2] = "Has aid code of 4, grade level must be 11 or 12.";
                                            temp_bit = true;
                                            dt_err.Rows.Add(dr_err);
                                        }
                                        if (tmp_str_rd == tmp_all)
                                        {
                                            DataRow dr_err = dt_err.NewRow();
                                            dr_err[0] = tmp_all_n;
                                            dr_err[1] = "StateAidCategory";
                                            dr_err[2] = "resident district and reporting district must be different for aid type " + tmp_str_sa + ".";
                                            temp_bit = true;
                                            dt_err.Rows.Add(dr_err);
                                        }
                                    }
                                    break;
                                case '7':
                                    // Code 7 requires level 13 or higher, that is grade 7 or
                                    // above.
                                    if (tmp_grad_lvl < 13)
                                    {
                                        DataRow dr_err = dt_err.NewRow();
                                        dr_err[0] = tmp_all_n;
                                        dr_err[1] = "StateAidCategory";
                                        dr_err[2] = "Has aid code of 7, must be in at least grade 7";
                                        temp_bit = true;
                                        dt_err.Rows.Add(dr_err);
                                    }
                                    break;
                            }
                            break;
                        }
                    case 2:
                       
                        // These two-character codes all require a resident district other than the
                        // reporting district.
                        switch (tmp_str_sa)
                        {
                            case "11":
                            case "21":
                            case "12":
                            case "13":
                            case "18":
                            case "19":
                            case "20":
                                {
                                    if (tmp_str_rd == tmp_all)
                                    {
                                        DataRow dr_err = dt_err.NewRow();
                                        dr_err[0] = tmp_all_n;
                                        dr_err[1] = "StateAidCategory";
                                        dr_err[2] = "resident district and reporting district must be different for aid type " + tmp_str_sa + ".";
                                        temp_bit = true;
                                        dt_err.Rows.Add(dr_err);
                                    }

                                }
                                break;

                        }
                       
                        break;
                  
                }
            }

            // Students with these last location codes must be in the lower grades.
            if (tmp_str_la == "5" && tmp_grad_lvl > 6 && tmp_grad_lvl != 18)
            {
                // Last location 5 is reported above level 6, except at level 18; the test compares
                // the unpadded text.
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "LastLocationOfAttendance";
                dr_err[2] = "must be in grade KA - KG, EC or HK for last location code of 05";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }

            // Last location 6 is reported above level 7, so level 7 (grade 1) still passes.
            if (tmp_str_la == "6" && tmp_grad_lvl > 7)
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "LastLocationOfAttendance";
                dr_err[2] = "must be in grade KA - KG, EC,HK  or 1 for last location code of 06";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }

            // Attendance days can't exceed membership days or instructional days.

            Int32 tmp_att = 0;
            Int32 tmp_membership = 0;

            // Attendance rounding: the padded five-digit DAYS_ATTENDED loses its last digit, and
            // one is added when that digit was 5. 01705 becomes 171, while 01704 and 01709 become
            // 170. One-character values are parsed as they are.
            var temp_cmp_date = tmp_str_da;

            try
            {
                if (temp_cmp_date.Length > 1)
                {
                    bool had_five = false;
                    if (temp_cmp_date.Substring(temp_cmp_date.Length - 1) == "5")
                        had_five = true;

                    temp_cmp_date = temp_cmp_date.Substring(0, temp_cmp_date.Length - 1);

                    if (had_five)
                    {
                        int temp_days_rounded = Convert.ToInt32(temp_cmp_date) + 1;
                        temp_cmp_date = Convert.ToString(temp_days_rounded);

                    }

                    tmp_str_da = temp_cmp_date.PadLeft(4, '0');

                }
                tmp_att = Convert.ToInt32(tmp_str_da);

                tmp_membership = Convert.ToInt32(tmp_str_md);

            }
            catch // Bad data leaves the counts at zero
            {
                
            }

            // Days in session come from the school line whose LINE_NUMB equals the level, read
            // from column 2 (DAYS_SESS); with no match they stay 0.
            string temp_dt = "LINE_NUMB = '" + tmp_grad_lvl.ToString() + "'";
            var fResults = dt_schools.Select(temp_dt);

            Int32 ct_instr_days = 0;

            if (fResults.Length != 0)
            {
                ct_instr_days = System.Convert.ToInt32(fResults[0][2]);
            }

            // Percent enrolled 999 or 998 skips the instructional-day limit, not the membership
            // limit. 171 attended with 170 membership is reported; 170 attended, 170 membership
            // and 172 days in session pass this check.
            if (tmp_att > tmp_membership || (tmp_att > ct_instr_days && tmp_str_pe != "999" && tmp_str_pe != "998"))
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "Attendance days";
                dr_err[2] = " cannot exceed membership days or instructional days";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }

            // Homebound Y needs attendance strictly below membership, so 150 of 150 is reported.
            if (tmp_att >= tmp_membership && tmp_str_hb == "Y")
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "IsHomeBound";
                dr_err[2] = "For homebound service 'Yes', attendance days must be less than membership days";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }

            // Membership above the days in session is reported unless percent enrolled is 999 or
            // 998.
            if (tmp_membership > ct_instr_days && tmp_str_pe != "999" && tmp_str_pe != "998")
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "Membership days";
                dr_err[2] = " cannot exceed membership days or instructional days";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }

            // PSEO participation Y is reported below level 16, that is below grade 10.
            if (tmp_str_pp == "Y" && tmp_grad_lvl < 16)
            {
                DataRow dr_err = dt_err.NewRow();
                dr_err[0] = tmp_all_n;
                dr_err[1] = "Post Secondary Indicator";
                dr_err[2] = " cannot be 'Yes' for a student in grade " + tmp_str_g + ".";
                temp_bit = true;
                dt_err.Rows.Add(dr_err);
            }

            // Status dates are stored as day numbers; look up their MARSS formatted dates.
            string tmp_date = "";
            string tmp_end_date = "";

            // Date conversion matches CheckState but uses the shorter days table loaded above.
            tmp_date = GetMARSSDateFormatFromDayNumber(tmp_str_ss, ref dt_days);

            dt_stu.Rows[i]["STATUS_START_DATE"] = tmp_date;

            if (Convert.ToInt32(tmp_str_se) == 0)
            {
                dt_stu.Rows[i]["STATUS_END_DATE"] = "00000000";
            }
            else
            {
                tmp_end_date = GetMARSSDateFormatFromDayNumber(tmp_str_se, ref dt_days);

                dt_stu.Rows[i]["STATUS_END_DATE"] = tmp_end_date;
            }

            string temp_asdf = "";

            if (tmp_str_bd == "")
            {
                temp_asdf = "00000000";
            }
            else
            {
                temp_asdf = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tmp_str_bd);
                temp_asdf = temp_asdf.Substring(0, 4) + temp_asdf.Substring(5, 2) + temp_asdf.Substring(8);
            }

            dt_stu.Rows[i]["BIRTH_DATE"] = temp_asdf;


            if (tmp_str_lepd.Length < 1)
            {
                dt_stu.Rows[i]["ELL_PLACEMENT_DATE"] = "00000000";
            }
            else
            {
                string tmp_q1 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tmp_str_lepd);
                string reformatted_qdate = ConvertString(tmp_q1);
                dt_stu.Rows[i]["ELL_PLACEMENT_DATE"] = reformatted_qdate;
            }
        }
        // btn_print ends up disabled when no student error is found, even if an earlier check had
        // enabled it.
        if (temp_bit)
        {
            pnl_errors.Visible = true;
            btn_print.Enabled = true;
            gv_stu_errors2_init.Visible = true;
            gv_stu_errors2_init.DataSource = dt_err;
            gv_stu_errors2_init.DataBind();
        }
        else
        {
            btn_print.Enabled = false;
            gv_stu_errors2_init.Visible = false;
        }

        return str_ret_val;

    }

    // This loads and validates all the students for the export.
    protected void run_print_init()
    {
        // in case they have any further changes
        TestSchoolData(true);

        // Runs the school check into the init grids, then loads and validates all students without
        // writing any file.
        DataTable dt_all = new DataTable();

        DataTable dt_esa = GradesInSchool();

        // Starts with grade type 20 students and appends each used grade's students; Merge appends
        // because the table has no primary key.
        dt_all = LoadStudentData_init("20");    // preprimary - w/ PK field label.

        for (int i = 0; i < dt_esa.Rows.Count; i++)
        {
            string grade_lvl = dt_esa.Rows[i]["Grade"].ToString();

            DataTable dt_stu = LoadStudentData_init(grade_lvl);

            dt_all.Merge(dt_stu);
        }

        // Final validation step of all the data
        CheckEthnicity_init(dt_all);

        // Runs after the ethnicity check, so that list uses unpadded names; it also pads dt_all,
        // which is discarded afterwards.
        CheckState_init(dt_all);

        // We only need to display the stuff down there if there are errors.
        if (gv_stu_errors2_init.Visible || gv_school_errors_init.Visible)
        {
            pnl_errors.Visible = true;
        }

        if (gv_stu_errors_init.Visible)
        {
            pnl_errors.Visible = true;
            ph_gv_stu_errors_init.Visible = true;
        }

        // Refreshes the UpdatePanel so the grids show after a partial postback; the error panel is
        // then made visible and focused in every case.
        update_panel_errors.Update();

        pnl_errors.Visible = true;
        pnl_errors.Focus();
    }

    // Looks up the DayNumber in the days table and returns its MARSS formatted date
    // to be used in the MARSS file formatting
    public static string GetMARSSDateFormatFromDayNumber(string day_num, ref DataTable dt_days)
    {
        // Linear scan of the days table comparing DayNumber text with day_num. Returns
        // DayDateMARSS of the first match, or an empty string when nothing matches; the text
        // comparison means 07 does not match 7.
        string return_date = "";

        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                return_date = dt_days.Rows[i]["DayDateMARSS"].ToString();
                break;
            }
        }

        return return_date;

    }
}
