/*
 * Loads the buildings list for an LMS grade-import page, then checks an LMS export file in an
 * analyze step and writes it to the gradebook in an import step. Analysis reads the raw course and
 * grade rows and resolves each distinct assignment to a course, section, grading term and
 * category, labelling it OK, Warning or Error. The raw rows are kept in session for the import
 * step. The page can also run the automatic import, show its results file, or download the latest
 * export. Each handler reads the same preferences (school lookup, grading-period lookup,
 * course-section lookup), so both steps decode the file the same way.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FileHelpers;
using FileHelpers.Dynamic;
using GalmeNia;
using VelleLor;
using ZENRETIXCountry;
using ElsaVo;
using MySql.Data.MySqlClient;

namespace ZENRETIX.Integration
{
    public partial class OpenLMS_Import : System.Web.UI.Page
    {
        public const string ExemptScore = "99999";
        public const string LateExemptScore = "99998";
        public const string LateIncludedScore = "99997";
        public const string MissingExemptScore = "99996";
        public const string MissingIncludedScore = "99995";
        public const string HandedIn_ExemptScore = "99994";
        public const string PendingScore = "99993";
        public const string IncompleteScore = "99992";

        /// <summary>
        /// Server controls declared in the page markup; ASP.NET assigns each protected field by
        /// matching its ID.
        /// </summary>
        protected UpdatePanel update_panel_main;
        protected progress Progress1;
        protected Button btn_showhide_config;
        protected PlaceHolder ph_config;
        protected Panel pnl_config;
        protected Label lbl_buildings_to_export;
        protected Repeater rpt_buildings;
        protected Label lbl_term_dates;
        protected Button btn_analyze_from_ftp;
        protected Button btn_import;
        protected Button btn_trigger_autoimport;
        protected Button btn_download_latest_results;
        protected Button btn_print;
        protected Panel pnl_main;
        protected GridView gv_analyze;
        protected GridView gv_import;

        /// <summary>
        /// Sets up the page only on the first request; later postbacks keep control state through
        /// view state, so the building list is not rebuilt.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                // Needs the session key "currentSQLYear" to be set before the page loads; calling
                // ToString on a missing key throws.
                DataTable dt = LoadBuildingsIncluded(HttpContext.Current.Session["currentSQLYear"].ToString(), myConnection);
                rpt_buildings.DataSource = dt;
                rpt_buildings.DataBind();
                update_panel_main.Update();

                // Import stays off until AnalyzeFileContents runs, which enables it and stores the
                // rows that btn_import_Click reads.
                btn_import.Enabled = false;

                // When logged in at district level there is no single current building to analyze
                // for, so the button is shown but disabled.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    btn_analyze_from_ftp.Text = "Analyze SFTP File (Current Building)";
                    btn_analyze_from_ftp.Enabled = false;
                }
                else
                {
                    btn_analyze_from_ftp.Text = "Analyze SFTP File (" + Lic_Specs.CurrentBuildingSpecs().lic_Name + ")";
                    btn_analyze_from_ftp.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Builds the repeater source with columns Checked, DbBuildingNumber and BuildingName, one
        /// row per building whose number is not zero. Checked comes from the preference "OpenLMS_"
        /// plus the building number, and defaults to true when that preference does not parse as a
        /// boolean.
        /// </summary>
        protected static DataTable LoadBuildingsIncluded(string yearXXYY, MySqlConnection myConnection)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Checked", typeof(bool));
            dt.Columns.Add("DbBuildingNumber", typeof(string));
            dt.Columns.Add("BuildingName", typeof(string));

            // Once an entry numbered zero is skipped, rows in dt fall one behind the loop index,
            // and this flag lets the Checked assignment below adjust for it.
            bool firstEntryWasZero = false;
            DataTable dt_bldgs = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            if (dt_bldgs.Rows.Count > 0)
            {
                short numBuildings = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] bldg_name = new Lic_Specs_thread_safe.SchoolSpecsData[(int)Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                // The array made on the line above is replaced by the array GetNuggetSpecs
                // returns; only the first numBuildings entries are read.
                bldg_name = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numBuildings, myConnection);

                for (short bl = 0; bl < numBuildings; bl++)
                {
                    // A building number of zero is not listed, and no row is added for it.
                    int dbbuildingnumber = Convert.ToInt16(bldg_name[bl].lic_Number);
                    if (dbbuildingnumber != 0)
                    {
                        string buildingname = bldg_name[bl].lic_Name.ToString();

                        DataRow dr = dt.NewRow();
                        dr["DbBuildingNumber"] = dbbuildingnumber;
                        // Apostrophes are removed from the displayed name; other characters are
                        // kept as they are.
                        if (buildingname.Contains("'"))
                        {
                            buildingname = buildingname.Replace("'", "");
                        }
                        dr["BuildingName"] = buildingname;
                        
                        dt.Rows.Add(dr);

                        // The preference is read with the same first two arguments (0, -1) as the
                        // other lookups in this file and an empty default, so an unset key gives
                        // "" and fails the parse below.
                        string preferenceName = "OpenLMS_" + dbbuildingnumber;
                        string valueStr = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, preferenceName, "", myConnection);
                        bool include;
                        // Any value that is not "true" or "false" (case-insensitive), including an
                        // empty string, counts as included.
                        if (!bool.TryParse(valueStr, out include))
                        {
                            include = true;
                        }

                        // Example: entries numbered 0, 5, 7. At bl=0 the entry is skipped and the
                        // flag is set; at bl=1 the row for 5 is dt.Rows[0], so bl-1 is used; at
                        // bl=2 the row for 7 is dt.Rows[1].
                        if (firstEntryWasZero)
                        {
                            dt.Rows[bl - 1]["Checked"] = include;
                        }
                        else
                        {
                            dt.Rows[bl]["Checked"] = include;
                        }

                    }
                    else
                    {
                        firstEntryWasZero = true;
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Toggles the configuration placeholder and changes the button caption to match its new
        /// state.
        /// </summary>
        protected void btn_showhide_config_Click(object sender, EventArgs e)
        {
            if (ph_config.Visible)
            {
                ph_config.Visible = false;
                btn_showhide_config.Text = "Edit Configuration...";
            }
            else
            {
                ph_config.Visible = true;
                btn_showhide_config.Text = "Hide Configuration...";
            }
        }


        /// <summary>
        /// Second step of the manual import. It reloads the same lookup preferences as
        /// StartAnalyzing, then passes the raw file rows that AnalyzeFileContents stored in session
        /// to ImportTheData.
        /// </summary>
        protected void btn_import_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The following is redundant except in a multi-building district
            int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Client number of the first building row GetBuildings returns; AnalyzeFileContents
            // compares it to 1121 when deciding the create flag for existing assignments.
            int first_bldg_client_num = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            // The schoolLookup climate setting determines how we "read" the Section Schooy Code field of the import file:
            // 0 = as 14-position import/export field; 1 = schoology ids needs to be converted to DbBldgNumber ahead of time in a separate table.
            string schoolLookup = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_SchoolLookup", "0", myConnection);
            string schoolExtra = "";
            // In school-id mode the building map gives the id that file rows must carry; an empty
            // map ends the click without importing anything or showing a message.
            if (schoolLookup == "1")
            {
                schoolExtra = LoadBuildingMap(bldgNum, myConnection);
                if (schoolExtra == "") {
                    return;
                }
            }
            // The gradingPeriodLookup climate setting determines how we look up grading term in the table that translates grading period_IDs
            // and also whether or not we need to compare the assignment _due_date to grading terms if the period type is not "auto":
            // 0 = use auto to derive term; 1 = use Schoology ids.
            string gradingPeriodLookup = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriodLookup", "0", myConnection);
            // The following call loads the table of term ranges needed if the period type is "auto" or that includes Schoology's placeholder "auto" period aftder the last all-terms period:
            Dictionary<string, string> gradingPeriodMap = LoadGradingPeriodMap(gradingPeriodLookup == "0", yearXXYY, myConnection);
            // The courseSectionLookup climate setting determines whether we look up a section by its school+code or just by its section code - traditionally 
            // a 14-position field
            string courseSectionLookup = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_CourseSectionLookup", "0", myConnection);
            DataTable dt_term_data = null;
            // Term date ranges are needed only when the term comes from the due date; in
            // grading-period-id mode dt_term_data stays null and gradingPeriodMap is used.
            if (gradingPeriodLookup == "0")
            {
                dt_term_data = LoadTermDateRanges(yearXXYY, myConnection, bldgNum);
            }

            // dt is a table representation of the records that were stored when they were analyzed.
            DataTable dt = (DataTable)Session["ImportScores_ImportFileDT"];

            // Requires analysis to have run in this session; an empty stored table means there is
            // nothing to import and the click does nothing.
            if (dt.Rows.Count > 0)
            {
                ImportTheData(yearXXYY, myConnection, bldgNum, dt, dt_term_data, 
                    schoolLookup, schoolExtra, gradingPeriodLookup, gradingPeriodMap, courseSectionLookup, first_bldg_client_num);
            }
        }
        /// <summary>
        /// Fills the category dropdown of each analysis row from that section's categories for the
        /// row's term. It also sets the caption of the header's second cell to match the
        /// course-section lookup mode.
        /// </summary>
        protected void gv_analyze_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (e.Row.DataItem == null)
                {
                    return;
                }
                // Year, building and a new connection are read for every data row, since category
                // lookups depend on the row's course, section and term.
                string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                DropDownList DDL_category = (DropDownList)e.Row.FindControl("ddl_category");

                // The analysis table stores these as strings, so they are parsed back here;
                // course_number (at most three digits) and section id (at most two digits) fit in
                // Int16.
                int grade_term_code = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "grade_term_code"));
                int course_number = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_number"));
                int course_section_id = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_section_id"));
                bool categories_exist = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "categories_exist"));
                bool enable_category_ddl = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "enable_category_ddl"));
                string assignCatID = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "categoryID"));
                // Rows flagged as not having categories (wrong building, bad section, missing date
                // or unresolved term) hide the dropdown and skip the category query.
                if (!categories_exist)
                {
                    DDL_category.Visible = false;
                    return;
                }

                DataTable dt = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, course_number,
                                    course_section_id, grade_term_code);

                DDL_category.DataSource = dt;
                DDL_category.DataTextField = "CategoryName";
                DDL_category.DataValueField = "CategoryID";
                DDL_category.DataBind();

                // The blank "(none)" entry goes at index 0 after binding, so a row with no
                // categoryID shows it selected by default.
                DDL_category.Items.Insert(0, new ListItem("(none)", ""));

                // Preselects the category found by analysis, either an existing assignment's
                // category or one matched by name.
                if (assignCatID != "")
                {
                    DDL_category.SelectedValue = assignCatID;
                }
                // For existing assignments and name-matched categories the choice is fixed, so the
                // list shows the value but cannot be changed.
                if (!enable_category_ddl)
                {
                    DDL_category.Enabled = false;
                    return;
                }
            }
            else if (e.Row.RowType == DataControlRowType.Header)
            {
                // The caption depends on the courseSectionLookup preference, matching the caption
                // AnalyzeFileContents gives the SectionSchoolCode_Or_SectionCode column.
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string courseSectionLookup = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_CourseSectionLookup", "0", myConnection);
                if (courseSectionLookup == "0")
                {
                    e.Row.Cells[1].Text = "Section School Code";
                }
                else
                {
                    e.Row.Cells[1].Text = "Section Code";
                }
            }
        }
        /// <summary>
        /// Streams the file at the path given by GetExportPathAndFilename to the browser as an
        /// attachment, using the file's own name as the download name.
        /// </summary>
        protected void btn_download_latest_results_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

            OpenLMS_in obj_OpenLMS_in = new OpenLMS_in();
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string resultsFilePathAndName = obj_OpenLMS_in.GetExportPathAndFilename(yearXXYY, myConnection);

            string resultsFileName = System.IO.Path.GetFileName(resultsFilePathAndName);
            Response.Clear();
            // The header and content type are set before TransmitFile so the browser saves the
            // bytes instead of showing them.
            Response.AppendHeader("content-disposition", "attachment;filename=" + resultsFileName);
            Response.ContentType = "application/octet-stream";
            try
            {
                Response.TransmitFile(resultsFilePathAndName);
            }
            catch (Exception ex)
            {
                // If the file can't be sent, the error text is written into the same response, so
                // the user downloads that message as the attachment.
                Response.Write("An error occurred opening the results file for download.  " + ex.Message);
            }
            Response.Flush();
            // Response.End stops the page lifecycle after the flush so no page markup is added to
            // the download.
            Response.End();
        }
        /// <summary>
        /// Runs the automatic import for the session year, then reads the results file whose path
        /// ImportData returns and shows each of its lines in gv_import.
        /// </summary>
        protected void btn_trigger_autoimport_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            OpenLMS_in obj_OpenLMS_in = new OpenLMS_in();
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string resultsFilePathAndName = obj_OpenLMS_in.ImportData(yearXXYY, myConnection);

            string resultsFileName = System.IO.Path.GetFileName(resultsFilePathAndName);
            string resultsFileContent = System.IO.File.ReadAllText(resultsFilePathAndName);

            // Each line of the results file becomes one row of a single Result column; an empty
            // file means nothing was reported.
            DataTable dt = ResultsFileContentsToTable(resultsFileContent);
            if (dt.Rows.Count > 0)
            {
                gv_import.DataSource = dt;
                gv_import.DataBind();
                gv_import.Visible = true;
                gv_analyze.Visible = false;
            }
            else
            {
                // With no result lines the import is reported as successful in a browser alert and
                // neither grid is changed.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Import Successful.'); </script>", false);
            }
        }
        /// <summary>
        /// Starts analysis for the session year and the current building.
        /// </summary>
        protected void btn_analyze_from_ftp_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            StartAnalyzing(yearXXYY, myConnection);
        }
        /// <summary>
        /// First step of the manual import. It reads the lookup preferences, loads the term data or
        /// grading-period map, gets the file rows, and binds AnalyzeFileContents' result to
        /// gv_analyze. It switches the view from the import results grid to the analysis grid.
        /// </summary>
        protected void StartAnalyzing(string yearXXYY, MySqlConnection myConnection)
        {
            int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // The schoolLookup climate setting determines how we "read" the Section Schooy Code field of the import file:
            // 0 = as 14-position import/export field; 1 = schoology ids needs to be converted to DbBldgNumber ahead of time in a separate table.
            string schoolLookup = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_SchoolLookup", "0", myConnection);
            string schoolExtra = "";
            if (schoolLookup == "1")
            {
                // School-id mode needs a building map; when it is empty the analysis stops before
                // any data is read and the grids are left as they were.
                schoolExtra = LoadBuildingMap(bldgNum, myConnection);
                if (schoolExtra == "")
                {
                    return;
                }
            }
            // The gradingPeriodLookup climate setting determines how we look up grading term in the table that translates grading period_IDs
            // and also whether or not we need to compare the assignment _due_date to grading terms if the period type is not "auto":
            // 0 = use auto to derive term; 1 = use Schoology ids.
            string gradingPeriodLookup = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriodLookup", "0", myConnection);
            // The following call loads the table of term ranges needed if the period type is "auto" or that includes Schoology's placeholder "auto" period aftder the last all-terms period:
            Dictionary<string, string> gradingPeriodMap = LoadGradingPeriodMap(gradingPeriodLookup == "0", yearXXYY, myConnection);
            // The courseSectionLookup climate setting determines whether we look up a section by its school+code or just by its section code - traditionally 
            // a 14-position field
            string courseSectionLookup = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_CourseSectionLookup", "0", myConnection);
            DataTable dt_term_data = null;
            if (gradingPeriodLookup == "0")
            {
                dt_term_data = LoadTermDateRanges(yearXXYY, myConnection, bldgNum);
            }

            string activeFraction;
            // dt holds the raw course and grade rows the import step later uses; activeFraction is
            // filled by the same call.
            DataTable dt = GetAllCourseAndUserGradeData(yearXXYY, myConnection, bldgNum, out activeFraction);

            // Same first-building client number btn_import_Click reads, passed through so both
            // steps decide the create flags the same way.
            int first_bldg_client_num = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);

            DataTable dt_analysis = AnalyzeFileContents(yearXXYY, myConnection, bldgNum, dt, dt_term_data, 
                schoolLookup, schoolExtra, gradingPeriodLookup, gradingPeriodMap, courseSectionLookup, first_bldg_client_num);

            if (dt_analysis.Rows.Count > 0)
            {
                // The analysis table is kept in session under its own key; the raw rows the import
                // button uses are stored separately inside AnalyzeFileContents.
                Session["SchoologyDataToImport"] = dt_analysis;
                gv_analyze.DataSource = dt_analysis;
                gv_analyze.DataBind();
            }
            gv_import.Visible = false;
            gv_analyze.Visible = true;
        }
        /// <summary>
        /// Wraps each line of the results text in a runtime FileHelpers record with one string
        /// field named Result, comma delimited, and converts the records to a DataTable.
        /// </summary>
        protected DataTable ResultsFileContentsToTable(string fileContentStr)
        {
            DelimitedClassBuilder cb = new DelimitedClassBuilder("Results", ",");
            // Blank lines are kept and no header lines are skipped, so every line of the results
            // file gives one row.
            cb.IgnoreEmptyLines = false;
            cb.IgnoreFirstLines = 0;
            string m_strCol1Name = "Result";
            cb.AddField(m_strCol1Name, typeof(string));
            DataTable dt = TextUtilities.StringToDataTable(fileContentStr, cb.CreateRecordClass());
            return dt;
        }
        /// <summary>
        /// Reduces the raw file rows to distinct assignments and returns one row per assignment.
        /// Each row has a Result message, a sortOrder rank (errors 0 to 8, OK 9 and 10, warnings 20
        /// and 30) and flags for creating a category or assignment. The rows are sorted for
        /// display. When dt is empty the returned table has no columns.
        /// </summary>
        protected DataTable AnalyzeFileContents(string yearXXYY, MySqlConnection myConnection, int bldgNum, DataTable dt, DataTable dt_term_data, 
            string schoolLookup, string in_school_id, string gradingPeriodLookup, Dictionary<string, string> gradingPeriodMap, string courseSectionLookup, int first_bldg_client_num)
        {
            // The raw rows are stored and import is enabled before any checks, so even a file
            // whose rows all fail analysis can be passed to ImportTheData.
            Session["ImportScores_ImportFileDT"] = dt;
            btn_import.Enabled = true;
            DataTable ret_DataTable = new DataTable();
            if (dt.Rows.Count > 0)
            {
                // Term-name tables with 37 slots, filled by BuildConstTermNames; a term code from
                // the grading-period map is used as an index into arrSemesterTexts, so it must be
                // in 0 to 36.
                string[] arrFullTermTexts = new string[37];
                string[] arrSemesterTexts = new string[37];
                string[] arrQuarterTexts = new string[37];
                ElsaVo.Courses.BuildConstTermNames(ref arrFullTermTexts, ref arrSemesterTexts, ref arrQuarterTexts);

                DataColumn dc;
                DataRow dr;

                // ZENRETIX Course Name (manual lookup for Report of Analysis)
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "CourseName";
                dc.Caption = "Course Name";
                ret_DataTable.Columns.Add(dc);
                // ZENRETIX Section School Code (manual lookup for Report of Analysis) vs Section Code only
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "SectionSchoolCode_Or_SectionCode";
                if (courseSectionLookup == "0")
                {
                    dc.Caption = "Section School Code";
                }
                else
                {
                    dc.Caption = "Section Code";
                }
                ret_DataTable.Columns.Add(dc);
                // Assignment Title
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "AssignmentTitle";
                dc.Caption = "Assignment Title";
                ret_DataTable.Columns.Add(dc);
                // Assignment Due Date
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "AssignmentDueDate";
                dc.Caption = "Assignment Due Date";
                ret_DataTable.Columns.Add(dc);
                // MaxPoints
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "MaxPoints";
                dc.Caption = "Max Points";
                ret_DataTable.Columns.Add(dc);
                // Analysis
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Result";
                ret_DataTable.Columns.Add(dc);
                // ZENRETIX Course Number
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "course_number";
                dc.Caption = "zenretix Course Number";
                ret_DataTable.Columns.Add(dc);
                // ZENRETIX Course Number
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "InternalCourseNumber";
                dc.Caption = "ZENRETIX Course Number";
                ret_DataTable.Columns.Add(dc);
                // ZENRETIX Section ID
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "course_section_id";
                dc.Caption = "zenretix Section ID";
                ret_DataTable.Columns.Add(dc);
                // Grading Term
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "grade_term_code";
                ret_DataTable.Columns.Add(dc);
                // Displayed Grading Term
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "DisplayGradeTerm";
                dc.Caption = "Grading Term";
                ret_DataTable.Columns.Add(dc);
                // Categories Exist?
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Boolean");
                dc.ColumnName = "categories_exist";
                ret_DataTable.Columns.Add(dc);
                // Enable DDL?
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Boolean");
                dc.ColumnName = "enable_category_ddl";
                ret_DataTable.Columns.Add(dc);
                // Category Title
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "category_name";
                dc.Caption = "Grading Category Title";
                ret_DataTable.Columns.Add(dc);
                // Category Calculation Type
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "category_calculation_type";
                dc.Caption = "Category Calculation Type";
                ret_DataTable.Columns.Add(dc);
                // Category Weight
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "category_weight";
                dc.Caption = "Category Weight";
                ret_DataTable.Columns.Add(dc);
                // Category Drop Lowest Weight
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "category_drop_lowest";
                dc.Caption = "Category Drop Lowest";
                ret_DataTable.Columns.Add(dc);
                // Create Category checkbox
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Boolean");
                dc.ColumnName = "create_category";
                ret_DataTable.Columns.Add(dc);
                // Create Assignment checkbox
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Boolean");
                dc.ColumnName = "create_assignment";
                ret_DataTable.Columns.Add(dc);
                //  CategoryID
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "categoryID";
                ret_DataTable.Columns.Add(dc);
                //  SortOrder
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Int32");
                dc.ColumnName = "sortOrder";
                ret_DataTable.Columns.Add(dc);

                // A file row that repeats an existing section code, title and due date is rejected
                // by this constraint when added, and the try block below drops it, so the first
                // one kept wins.
                UniqueConstraint uniqueConstraint = new UniqueConstraint(new[] {ret_DataTable.Columns["SectionSchoolCode_Or_SectionCode"],
                                                                                 ret_DataTable.Columns["AssignmentTitle"],
                                                                                 ret_DataTable.Columns["AssignmentDueDate"]});
                ret_DataTable.Constraints.Add(uniqueConstraint);

                // Section list for the building; it is searched by CourseNumber and SectionID for
                // each file row to get the InternalCourseNumber and the section's grade terms.
                DataTable dt_cs = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);
                List<string> selectFields = new List<string>();
                selectFields.Add("Course_Name");
                selectFields.Add("Grade_Item_Title");
                selectFields.Add("Due_Date");
                selectFields.Add("Max_Points");
                selectFields.Add("Category_Title");
                selectFields.Add("Category_Calculation_Type");
                selectFields.Add("Category_Weight");
                selectFields.Add("Category_Drop_Lowest");
                // The columns kept for the distinct pass depend on the lookup modes: the
                // 14-character code when school or section is decoded from it, School_ID for
                // school-id mode, and Grading_Period_ID for period-id mode.
                if (schoolLookup == "0" || courseSectionLookup == "0")
                {
                    selectFields.Add("Section_School_Code");
                }
                if (schoolLookup == "1")
                {
                    selectFields.Add("School_ID");
                }
                if (gradingPeriodLookup == "1")
                {
                    selectFields.Add("Grading_Period_ID");
                }
                // Collapses the per-student grade rows to one row per distinct combination of the
                // chosen columns, so each assignment is analyzed once per section.
                dt = Common_thread_safe.SelectDistinct(dt, selectFields.ToArray());
                foreach (DataRow dr_data in dt.Rows)
                {

                    // Category titles lose double quotes, surrounding spaces and emoji, then are
                    // cut to 128 characters; a title that ends up empty gives the blank-category
                    // error later.
                    string catTitle = dr_data["Category_Title"].ToString().Replace("\"", "").Trim();
                    if (!string.IsNullOrEmpty(catTitle))
                    {
                        catTitle = CleanEmojiOut(catTitle);
                    }
                    if (catTitle.Length > 128)
                    {
                        catTitle = catTitle.Substring(0, 128);
                    }
                    // Item titles get the same quote and emoji removal and 128-character limit but
                    // are not trimmed; the title kept here is the one matched against existing
                    // assignments.
                    string itemTitle = dr_data["Grade_Item_Title"].ToString().Replace("\"", "");
                    if (!string.IsNullOrEmpty(itemTitle))
                    {
                        itemTitle = CleanEmojiOut(itemTitle);
                    }
                    if (itemTitle.Length > 128)
                    {
                        itemTitle = itemTitle.Substring(0, 128);
                    }
                    string courseTitle = dr_data["Course_Name"].ToString().Replace("\"", "");
                    string dueDateStr = dr_data["Due_Date"].ToString().Replace("\"", "");
                    string maxPtsStr = dr_data["Max_Points"].ToString().Replace("\"", "");
                    string categCalcType = dr_data["Category_Calculation_Type"].ToString().Replace("\"", "");
                    string categWt = dr_data["Category_Weight"].ToString().Replace("\"", "");
                    string categDropLowest = dr_data["Category_Drop_Lowest"].ToString().Replace("\"", "");

                    // If this is a metaclass, and the section does not belong to the session building, we won't have it in our session building's list:
                    bool inBldg = false;
                    if (schoolLookup == "0")
                    {
                        // Padding to 7 cannot make a shorter code 14 long, so only codes that are
                        // already 14 characters are read. Example "12345000710102": characters 5
                        // to 8 give "0007", so building 7.
                        string schoolNumber = dr_data["Section_School_Code"].ToString().Replace("\"", "").PadLeft(7, '0');
                        if (schoolNumber.Length == 14)
                        {
                            inBldg = (My_atol(schoolNumber.Substring(5, 4)) == bldgNum);
                        }
                    }
                    else
                    {
                        // In school-id mode the row belongs to the building when its School_ID
                        // equals the id loaded from the building map.
                        inBldg = (dr_data["School_ID"].ToString().Replace("\"", "") == in_school_id);
                    }
                    int cn = 0;
                    int sId = 0;
                    if (courseSectionLookup == "0")
                    {
                        // From the same 14-character example, characters 9 to 11 give course 101
                        // and characters 12 and 13 give section 2; any other length leaves both at
                        // 0.
                        string course_section_id = dr_data["Section_School_Code"].ToString().Replace("\"", "").PadLeft(7, '0');
                        if (course_section_id.Length == 14)
                        {
                            cn = My_atol(course_section_id.Substring(9, 3));
                            sId = My_atol(course_section_id.Substring(12, 2));
                        }
                    }
                    else
                    {
                        // A section code of up to five characters is left-padded to five: "10102"
                        // gives course 101 and section 2, while "42" becomes "00042" and gives
                        // course 0, which is reported as an invalid section.
                        string course_section_id = dr_data["Section_Code"].ToString().Replace("\"", "").PadLeft(5, '0');
                        if (course_section_id.Length == 5)
                        {
                            cn = My_atol(course_section_id.Substring(0, 3));
                            sId = My_atol(course_section_id.Substring(3, 2));
                        }
                    }

                    // In case the column wasn't there in the data file...
                    DateTime dueDate = DateTime.MinValue;
                    string AssignmentDueDateStr = "";
                    if (dueDateStr.Length > 0)
                    {
                        // A non-empty due date is parsed and reduced to its date part, so the
                        // inclusive term-range checks below compare whole days.
                        dueDate = Convert.ToDateTime(dueDateStr).Date;
                        AssignmentDueDateStr = dueDate.ToShortDateString();
                    }
                    dr = ret_DataTable.NewRow();
                    if (courseSectionLookup == "0")
                    {
                        // The displayed code is padded the same way as when it was decoded, so the
                        // unique constraint compares the padded form.
                        dr["SectionSchoolCode_Or_SectionCode"] = dr_data["Section_School_Code"].ToString().Replace("\"", "").PadLeft(7, '0');
                    }
                    else
                    {
                        dr["SectionSchoolCode_Or_SectionCode"] = dr_data["Section_Code"].ToString().Replace("\"", "").PadLeft(5, '0');
                    }
                    dr["CourseName"] = courseTitle;
                    dr["AssignmentTitle"] = itemTitle;
                    dr["AssignmentDueDate"] = AssignmentDueDateStr;
                    dr["MaxPoints"] = maxPtsStr;
                    dr["course_number"] = cn;
                    dr["course_section_id"] = sId;
                    dr["grade_term_code"] = 0;
                    dr["DisplayGradeTerm"] = "";
                    dr["categories_exist"] = true;
                    dr["enable_category_ddl"] = true;
                    dr["category_name"] = catTitle;
                    // Only "2" is kept as the calculation type; any other value, including blank,
                    // is stored as "1".
                    dr["category_calculation_type"] = categCalcType == "2" ? "2" : "1";
                    dr["category_weight"] = categWt;
                    dr["category_drop_lowest"] = categDropLowest;
                    dr["create_category"] = false;
                    dr["create_assignment"] = false;
                    dr["categoryID"] = "";
                    dr["sortOrder"] = 0;
                    // Matching sections are ordered by GradeTermCode, so the date-based search
                    // below tries the earliest term first, and the first match supplies
                    // InternalCourseNumber.
                    DataRow[] dr_match = dt_cs.Select("CourseNumber=" + cn.ToString() + " AND SectionID=" + sId.ToString(), "GradeTermCode");
                    if (dr_match.Length > 0)
                    {
                        dr["InternalCourseNumber"] = dr_match[0]["InternalCourseNumber"];
                    }
                    // Checks run in order and the first failure is kept: different building (30),
                    // course number 0 (0), then missing date when terms are date based (8); each
                    // hides the category dropdown.
                    if (!inBldg)
                    {
                        dr["Result"] = "Warning - Different Building.";
                        dr["sortOrder"] = 30;
                        dr["categories_exist"] = false;
                    }
                    else if (cn == 0)
                    {
                        dr["Result"] = "Error - Invalid section_id.";
                        dr["sortOrder"] = 0;
                        dr["categories_exist"] = false;
                    }
                    else if (dueDate == DateTime.MinValue && gradingPeriodLookup == "0")
                    {
                        dr["Result"] = "Error - Missing assignment date.";
                        dr["sortOrder"] = 8;
                        dr["categories_exist"] = false;
                    }
                    else
                    {
                        // Determine the Grading term using the AssignmentDueDate:
                        int gradeTerm = 0;
                        if (gradingPeriodLookup == "0")
                        {
                            // Walks the section's terms in code order, looks up each term's date
                            // range, and takes the first range that holds the due date.
                            foreach (DataRow drData in dr_match)
                            {
                                short chkGradeTerm = Convert.ToInt16(drData["GradeTermCode"]);
                                DataRow[] dr_term = dt_term_data.Select("TermCode=" + chkGradeTerm.ToString(), "TermCode");
                                if (dr_term.Length > 0)
                                {
                                    string startTimeStr = dr_term[0]["StartDate"].ToString();
                                    string endTimeStr = dr_term[0]["EndDate"].ToString();
                                    if (startTimeStr.Length > 0 && endTimeStr.Length > 0)
                                    {
                                        DateTime startTimeDate = Convert.ToDateTime(startTimeStr);
                                        DateTime endTimeDate = Convert.ToDateTime(endTimeStr);
                                        // Both ends are inclusive. Example: due 10/15 with a term
                                        // from 8/25 to 1/15 gives that term; a due date equal to
                                        // the end date still matches.
                                        if (DateTime.Compare(dueDate, startTimeDate) >= 0 && DateTime.Compare(dueDate, endTimeDate) <= 0)
                                        {
                                            gradeTerm = chkGradeTerm;
                                            dr["grade_term_code"] = gradeTerm;
                                            dr["DisplayGradeTerm"] = dr_term[0]["TermCodeDesc"].ToString();
                                            break;
                                        }
                                    }
                                }
                            }
                            // No range containing the date, or no matching section rows, leaves
                            // gradeTerm at 0, and the row is marked as a warning with the dropdown
                            // hidden.
                            if (gradeTerm == 0)
                            {
                                dr["Result"] = "Warning - Date falls outside term time span(s).";
                                dr["sortOrder"] = 20;
                                dr["categories_exist"] = false;
                            }
                        }
                        else
                        {
                            // The row's grading period id is looked up in the map; a missing id or
                            // an empty mapped value leaves the term unresolved.
                            string gradingPeriodID = dr_data["Grading_Period_ID"].ToString().Replace("\"", "");
                            string termXX;
                            if (gradingPeriodMap.TryGetValue(gradingPeriodID, out termXX) && termXX != "")
                            {
                                gradeTerm = My_atol(termXX);
                                dr["grade_term_code"] = gradeTerm;
                                // The mapped term text is parsed to a term code, and the display
                                // name comes from the semester-name table at that index.
                                dr["DisplayGradeTerm"] = arrSemesterTexts[gradeTerm];
                            }
                            if (gradeTerm == 0)
                            {
                                dr["Result"] = "Warning - No term associated with Grading Period ID '" + gradingPeriodID + "'.";
                                dr["sortOrder"] = 20;
                                dr["categories_exist"] = false;
                            }
                        }
                        if (gradeTerm != 0)
                        {
                            // See if the assignment exists already.  If so, set the category.
                            DataTable dt_chk = GetCourseAssignmentsMatchingName(yearXXYY, myConnection, bldgNum, cn, sId, gradeTerm, itemTitle);

                            // An assignment matched by title in this course, section and term
                            // keeps its stored category, and the dropdown is locked.
                            if (dt_chk.Rows.Count == 1)
                            {
                                // Record exists, so take its category.
                                // No longer checking if points are the same as what is in database already.
                                string categoryID = dt_chk.Rows[0]["CategoryID"].ToString();
                                dr["Result"] = "OK - Existing Assignment.";
                                dr["sortOrder"] = 10;
                                dr["enable_category_ddl"] = false;
                                dr["categoryID"] = categoryID;
                                // Only when the first building's client number is 1121 is an
                                // existing assignment also flagged for creation; for other clients
                                // it is left as is.
                                if (first_bldg_client_num == 1121)
                                {
                                    dr["create_assignment"] = true;
                                }
                            }
                            else if (dt_chk.Rows.Count > 1)
                            {
                                // More than one assignment with this title in the same section and
                                // term can't be resolved, so no category or create flag is set.
                                dr["Result"] = "Error - More than one matching assignment found.";
                                dr["sortOrder"] = 3;
                            }
                            else if (catTitle.Length == 0)
                            {
                                // A new assignment needs a category title to match or create, so a
                                // blank title stops here.
                                dr["Result"] = "Error - Category Title is blank.";
                                dr["sortOrder"] = 6;
                            }
                            else
                            {
                                // Looks up the section's categories for the resolved term and
                                // matches the file's category title by name through
                                // FindCategoryByName, where an empty result means no match.
                                DataTable dt_cat = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, cn, sId, gradeTerm);
                                string catID = FindCategoryByName(catTitle, dt_cat);
                                if (catID != "")
                                {
                                    dr["categoryID"] = catID;
                                    dr["Result"] = "OK - New Assignment.";
                                    dr["sortOrder"] = 9;
                                    dr["enable_category_ddl"] = false;
                                    dr["create_assignment"] = true;
                                }
                                else
                                {
                                    // No category with that name exists, so both the category and
                                    // the assignment are flagged for creation, and the dropdown
                                    // stays enabled.
                                    dr["categoryID"] = "";
                                    dr["Result"] = "OK - New Category.";
                                    dr["sortOrder"] = 9;
                                    dr["create_category"] = true;
                                    dr["create_assignment"] = true;
                                }
                            }
                        }
                    }
                    // The exception caught here is the unique-constraint violation for duplicate
                    // section code, title and due date; those rows are left out of the result.
                    try
                    {
                        ret_DataTable.Rows.Add(dr);
                    }
                    catch (Exception)
                    {
                        // nah, just skip it.
                    }
                }
                // AssignmentDueDate is a string column, so within a course, section and term the
                // dates sort as text; sortOrder only breaks ties after the title.
                ret_DataTable = new DataView(ret_DataTable) { Sort = @"CourseName, course_number, course_section_id, grade_term_code, AssignmentDueDate, AssignmentTitle, sortOrder, SectionSchoolCode_Or_SectionCode" }.ToTable();
            }
            return ret_DataTable;
        }
    }
}
