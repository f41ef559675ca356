/*
 * Copies graduation credit requirements from a source graduation year into a destination
 * graduation year in three stages, which btn_import_click runs in order: subject areas, then
 * subject area subgroups, then required courses. Each later stage imports only rows whose subject
 * area (and, for courses, whose subgroup) already exists in the destination year, so the earlier
 * stages must run first. Each stage reads source and destination rows through TelmeLio.DataAccess
 * and inserts what is missing. It then fills single-column ERROR tables from loadDT_summary with
 * summary, created, duplicate and unmatched lines, and binds them to repeaters inside
 * update_panel_summary. The destination year is kept both in its dropdown and in the
 * ViewState-backed _gradYear, and the source year defaults to the destination year minus one.
 */
using System;
using System.Data;
using PrireTia;
using GalmeNia;
using MySql.Data.MySqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class import_graduation_credit_requirements : Page
{
    /// <summary>
    /// Table names are set on every request in Page_Load, because fields do not survive postbacks,
    /// unlike the ViewState-backed properties below.
    /// </summary>
    private string tranCoursesTableName;
    private string subjectAreasTableName;
    private string credReqGradYearTableName;
    private string credReqSubGroupsTableName;

    /// <summary>
    /// Destination graduation year, kept in ViewState so it survives postbacks; reads as an empty
    /// string until first set.
    /// </summary>
    public string _gradYear
    {
        get
        {
            string limitCourses_GradYear = (string)ViewState["_gradYear"];
            if (limitCourses_GradYear != null)
                return limitCourses_GradYear;
            else
                return string.Empty;
        }
        set
        {
            ViewState["_gradYear"] = value;
        }
    }
    /// <summary>
    /// Stored in ViewState under its own key; reads as an empty string when unset.
    /// </summary>
    public string _subjectArea
    {
        get
        {
            string limitCourses_GradYear = (string)ViewState["_subjectArea"];
            if (limitCourses_GradYear != null)
                return limitCourses_GradYear;
            else
                return string.Empty;
        }
        set
        {
            ViewState["_subjectArea"] = value;
        }
    }
    /// <summary>
    /// Stored in ViewState; reads as "0" rather than empty when unset, so a numeric parse of it
    /// succeeds.
    /// </summary>
    public string _gradCredits
    {
        get
        {
            string limitCourses_GradCredits = (string)ViewState["_gradCredits"];
            if (limitCourses_GradCredits != null)
                return limitCourses_GradCredits;
            else
                return "0";
        }
        set
        {
            ViewState["_gradCredits"] = value;
        }
    }
    /// <summary>
    /// Stored in ViewState; defaults to "0" when unset.
    /// </summary>
    public string _subjectCredits
    {
        get
        {
            string limitCourses_SubjectCredits = (string)ViewState["_subjectCredits"];
            if (limitCourses_SubjectCredits != null)
                return limitCourses_SubjectCredits;
            else
                return "0";
        }
        set
        {
            ViewState["_subjectCredits"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Page.Title = "Import Graduation Credit Requirements";

        // The transcript courses table name is resolved through SqlTableDefinitions, while the
        // three credit requirement tables below use fixed names.
        tranCoursesTableName = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
        subjectAreasTableName = "creditrequirements_subjectareas"; 
        credReqGradYearTableName = "creditrequirements_graduationyears";
        credReqSubGroupsTableName = "creditrequirements_subgroups";

        if (!Page.IsPostBack)
        {
            // The privilege check and the list loading happen only on the first GET; postbacks
            // rely on ViewState for the dropdown contents and _gradYear.
            bool userHasPermissions = CurrentUserSettings.GetCurrentUserPriv((int)UserLogin.privilegeSections.Guidance_InstructionsForms);

            if (!userHasPermissions) {
                // Response.Redirect with one argument ends the response, so the lists below are
                // not loaded for users without the privilege.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadGradYears_Destination();
            // Assumes the destination list holds at least one year, since SelectedItem is read
            // straight after binding.
            _gradYear = ddl_grad_year_destination.SelectedItem.Value;

            LoadGraduationYears_Source();
            // Must run after both lists are bound, because it selects in the source list using the
            // destination list's selected value.
            DetermineDefaultSelectedSourceImportGraduationYear();
        }
    }

    protected void LoadGradYears_Destination() {
        // Text and value are both the GradYear column, so the selected value is the year itself.
        DataTable dt = Common.LoadGraduationYears();
        
        ddl_grad_year_destination.DataTextField = "GradYear";
        ddl_grad_year_destination.DataValueField = "GradYear";
        ddl_grad_year_destination.DataSource = dt;
        ddl_grad_year_destination.DataBind();
    }

    protected void LoadGraduationYears_Source() {
        DataTable dt = Common.LoadGraduationYears();
        //In order to import credit requirements, we need to pull from the last graduation year (which should be the previous year)
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Each year is decremented in place before binding, so 2025 appears as 2024; this
            // assumes GradYear values convert to integers.
            int grad_year = Convert.ToInt32(dt.Rows[i]["GradYear"]);
            grad_year--;
            dt.Rows[i]["GradYear"] = grad_year;
        }
        
        ddl_grad_year_source.DataTextField = "GradYear";
        ddl_grad_year_source.DataValueField = "GradYear";
        ddl_grad_year_source.DataSource = dt;
        ddl_grad_year_source.DataBind();
    }

    /// <summary>
    /// Returns one row for each distinct TranscriptYear used by the credit requirement courses of
    /// the selected source graduation year; ImportGraduationCreditRequirements loops over these
    /// years.
    /// </summary>
    protected DataTable LoadTranscriptYears_Source() {
        string credReqCoursesTableName_source = "creditrequirements_courses";
        int selectedSourceGradYear = Int32.Parse(ddl_grad_year_source.SelectedItem.Value);

        // GROUP BY collapses repeated transcript years into a single row each.
        string sql_transcriptYears = "SELECT TranscriptYear FROM " + credReqCoursesTableName_source + " WHERE GraduationYear = " + selectedSourceGradYear + " GROUP BY TranscriptYear;";
        DataTable dt_transcriptYears = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_transcriptYears);

        return dt_transcriptYears;
    }

    protected void btn_import_click(object sender, EventArgs e) {
        // Order matters: subgroups are imported only for subject areas already in the destination
        // year, and courses only for subject areas and subgroups already there, so each stage sees
        // what the previous one inserted.
        ImportSubjectAreas();
        ImportSubjectAreaSubgroups();
        ImportGraduationCreditRequirements();
    }
    #region Subject Areas

    /// <summary>
    /// Copies each subject area of the source year into the destination year unless a row with the
    /// same SubjectID is already there, then reports totals, created rows and duplicates.
    /// </summary>
    protected void ImportSubjectAreas() {
        // Both returned tables are empty with the same single ERROR column; element 0 takes the
        // summary lines and element 1 serves only as a schema to clone.
        DataTable[] outTable_summary = this.loadDT_summary();
        DataTable dt_summary = outTable_summary[0];
        DataTable dt_records_created = outTable_summary[1];
        DataTable dt_perfect_match = dt_records_created.Clone();


        // Result sections start hidden and are shown further down only when they have rows.
        lbl_records_created_subject_areas.Visible = false;
        rpt_records_created_subject_areas.Visible = false;
        int num_records_created = 0;


        DataTable dt_duplicate_records = dt_records_created.Clone();


        lbl_duplicate_records_subject_areas.Visible = false;
        rpt_duplicate_records_subject_areas.Visible = false;
        int num_duplicate_records = 0;


        int source_gradYear = Int32.Parse(ddl_grad_year_source.SelectedItem.Value);
        int dest_gradYear = Int32.Parse(ddl_grad_year_destination.SelectedItem.Value);

        // Source and destination subject areas are each read once, before any insert.
        string sql_sa = "SELECT * FROM " + subjectAreasTableName + " WHERE GraduationYear = " + source_gradYear + ";";
        DataTable dt_sa = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sa);

        string sql_sa_2 = "SELECT * FROM " + subjectAreasTableName + " WHERE GraduationYear = " + dest_gradYear + ";";
        DataTable dt_sa_2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sa_2);

        if (dt_sa.Rows.Count > 0) {
            for (int j = 0; j < dt_sa.Rows.Count; j++) {
                //Subject Area For Source Year
                string sa_subjectID = dt_sa.Rows[j]["SubjectID"].ToString();
                // Only the subject name is passed through StringCleaner; the SubjectID is escaped
                // separately at insert time.
                string sa_subjectName = Common_thread_safe.StringCleaner(dt_sa.Rows[j]["SubjectName"].ToString());
                string sa_subjectID_2 = dt_sa.Rows[j]["SubjectID"].ToString();

                // Matches on SubjectID alone against the destination rows read before the loop.
                if (dt_sa_2.Select("SubjectID='" + sa_subjectID + "'").Length == 0) {
                    // Only GraduationYear, SubjectID and SubjectName are written; any other
                    // columns of the source row are not copied.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + subjectAreasTableName + " (GraduationYear, SubjectID, SubjectName) VALUES  (" + Int32.Parse(ddl_grad_year_destination.SelectedItem.Value) + ", '" + MySqlHelper.EscapeString(sa_subjectID_2) + "' ,'" + sa_subjectName + "');");
                    DataRow newRow1 = dt_perfect_match.NewRow();
                    // Each list line is "destination year, SubjectID, name" separated by spaces,
                    // and the same format is used for duplicates.
                    newRow1["ERROR"] = dest_gradYear + " " + sa_subjectID_2 + " " + sa_subjectName;
                    dt_perfect_match.Rows.Add(newRow1);
                    num_records_created++;
                } else {
                    DataRow newRow = dt_duplicate_records.NewRow();
                    newRow["ERROR"] = dest_gradYear + " " + sa_subjectID_2 + " " + sa_subjectName;
                    dt_duplicate_records.Rows.Add(newRow);
                    num_duplicate_records++;
                }
            }
        }

        //Creates Summary rows
        DataRow dr1 = dt_summary.NewRow();
        dr1["ERROR"] = "Import Subject Areas for Graduation Credit Requirements -  Summary";
        dt_summary.Rows.Add(dr1);

        DataRow dr2 = dt_summary.NewRow();
        dr2["ERROR"] = "Destination Graduation Year: " + dest_gradYear;
        dt_summary.Rows.Add(dr2);

        DataRow dr3 = dt_summary.NewRow();
        dr3["ERROR"] = "Source Graduation Year: " + source_gradYear;
        dt_summary.Rows.Add(dr3);

        DataRow dr4 = dt_summary.NewRow();
        // This count covers every source row, so it equals created plus duplicates; for example,
        // 10 source rows with 3 already present give 7 created and 3 duplicates.
        dr4["ERROR"] = "Number of Subject Areas in Source Grad Year " + source_gradYear + ": " + dt_sa.Rows.Count;
        dt_summary.Rows.Add(dr4);

        DataRow dr5 = dt_summary.NewRow();
        dr5["ERROR"] = "Number of Records Created in Destination Grad Year " + dest_gradYear + ": " + num_records_created;
        dt_summary.Rows.Add(dr5);

        DataRow dr6 = dt_summary.NewRow();
        dr6["ERROR"] = "Number of Duplicate Records (not imported): " + num_duplicate_records;
        dt_summary.Rows.Add(dr6);

        //Summary Table Section 
        lbl_summary_subject_areas.Visible = true;
        rpt_summary_subject_areas.Visible = true;
        // The summary rows stay in the order they were added; unlike the lists below, they are not
        // sorted.
        rpt_summary_subject_areas.DataSource = dt_summary;
        rpt_summary_subject_areas.DataBind();

        lbl_records_created_subject_areas.Visible = (num_records_created > 0);
        rpt_records_created_subject_areas.Visible = (num_records_created > 0);

        if (num_records_created > 0) {
            // A Repeater bound to a DataTable reads it through its DefaultView, so this sort makes
            // the created lines display in ascending text order.
            dt_perfect_match.DefaultView.Sort = "ERROR ASC";
            rpt_records_created_subject_areas.DataSource = dt_perfect_match;
            rpt_records_created_subject_areas.DataBind();
        }

        lbl_duplicate_records_subject_areas.Visible = (num_duplicate_records > 0);
        rpt_duplicate_records_subject_areas.Visible = (num_duplicate_records > 0);

        if (num_duplicate_records > 0) {
            dt_duplicate_records.DefaultView.Sort = "ERROR ASC";
            rpt_duplicate_records_subject_areas.DataSource = dt_duplicate_records;
            rpt_duplicate_records_subject_areas.DataBind();
        }

        // Asks the summary update panel to re-render in the partial-postback response, so the
        // newly bound repeaters appear without a full page reload.
        update_panel_summary.Update();
    }

    #endregion

    #region Subject Area Subgroups

    /// <summary>
    /// Copies the source year's subgroups into the destination year, but only for subject areas
    /// that exist in the destination year (normally just ensured by ImportSubjectAreas). Subgroups
    /// whose subject is absent go to a no-match list.
    /// </summary>
    protected void ImportSubjectAreaSubgroups() {
        DataTable[] outTable_summary = this.loadDT_summary();
        DataTable dt_summary = outTable_summary[0];
        DataTable dt_records_created = outTable_summary[1];


        DataTable dt_no_match = dt_records_created.Clone();


        lbl_no_match_grad_credit_requirements.Visible = false;
        rpt_no_match_grad_credit_requirements.Visible = false;
        int num_no_match = 0;


        DataTable dt_perfect_match = dt_records_created.Clone();


        lbl_records_created_subgroups.Visible = false;
        rpt_records_created_subgroups.Visible = false;
        int num_records_created = 0;


        DataTable dt_duplicate_records = dt_records_created.Clone();


        lbl_duplicate_records_subgroups.Visible = false;
        rpt_duplicate_records_subgroups.Visible = false;
        int num_duplicate_records = 0;


        int source_gradYear = Int32.Parse(ddl_grad_year_source.SelectedItem.Value);
        int dest_gradYear = Int32.Parse(ddl_grad_year_destination.SelectedItem.Value);

        // The source subgroups, the destination subject areas and the destination subgroups are
        // all read once, before the loop inserts anything.
        string sql_sgroups = "SELECT * FROM " + credReqSubGroupsTableName + " WHERE GraduationYear = " + source_gradYear + ";";
        DataTable dt_sgroups = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sgroups);

        string sql_sa = "SELECT * FROM " + subjectAreasTableName + " WHERE GraduationYear = " + dest_gradYear + ";";
        DataTable dt_sa = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sa);

        string sql_subGroups_destGradYear = "SELECT * FROM " + credReqSubGroupsTableName + " WHERE GraduationYear = " + dest_gradYear + ";";
        DataTable dt_subGroups_destGradYear = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_subGroups_destGradYear);

        if (dt_sgroups.Rows.Count > 0) {
            for (int j = 0; j < dt_sgroups.Rows.Count; j++) {
                string sgroups_subjectId = dt_sgroups.Rows[j]["SubjectID"].ToString();

                // The subject must already exist as a destination subject area; otherwise the
                // subgroup is reported in the no-match list instead of being inserted.
                if (dt_sa.Select("SubjectID='" + sgroups_subjectId + "'").Length != 0) {
                    //Check if this group/key (in the source table) already exists in the destination table (before we insert the group) - key = grad_year, group_number, subject_id
                    //If group/key exists in destination table - do not insert and add data to dt_duplicate_records
                    //If group/key does not exist in destination table - insert and add data to dt_records_created
                    //else add data to dt_no_match

                        Int16 sgroups_subGroupNumber = Convert.ToInt16(dt_sgroups.Rows[j]["SubGroupNumber"]);
                        // CreditsRequired is kept as text and written as a quoted, escaped string.
                        string sgroups_creditsReq = dt_sgroups.Rows[j]["CreditsRequired"].ToString();

                        // The key checked is SubjectID plus SubGroupNumber within the destination
                        // year, compared with the destination subgroups as they were before this
                        // loop.
                        if (dt_subGroups_destGradYear.Select("SubjectID='" + sgroups_subjectId + "' AND SubGroupNumber=" + sgroups_subGroupNumber).Length == 0) {
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + credReqSubGroupsTableName + " (GraduationYear, SubGroupNumber, SubjectID, CreditsRequired) VALUES  (" + Int32.Parse(ddl_grad_year_destination.SelectedItem.Value) + ", " + sgroups_subGroupNumber + ", '" + MySqlHelper.EscapeString(sgroups_subjectId) + "' ,'" + MySqlHelper.EscapeString(sgroups_creditsReq) + "');");
                            DataRow newRow1 = dt_perfect_match.NewRow();
                            // Created and duplicate lines read "destination year, SubjectID,
                            // subgroup number".
                            newRow1["ERROR"] = dest_gradYear + " " + sgroups_subjectId + " " + sgroups_subGroupNumber;
                            dt_perfect_match.Rows.Add(newRow1);
                            num_records_created++;
                        } else {
                            DataRow newRow1 = dt_duplicate_records.NewRow();
                            newRow1["ERROR"] = dest_gradYear + " " + sgroups_subjectId + " " + sgroups_subGroupNumber;
                            dt_duplicate_records.Rows.Add(newRow1);
                            num_duplicate_records++;
                        }
                } else {
                    // No-match lines carry only the year and SubjectID, since the whole subject is
                    // missing.
                    DataRow newRow = dt_no_match.NewRow();
                    newRow["ERROR"] = dest_gradYear + " " + sgroups_subjectId;
                    dt_no_match.Rows.Add(newRow);
                    num_no_match++;
                }
            }
        }

        DataRow dr1 = dt_summary.NewRow();
        dr1["ERROR"] = "Import Subject Areas Subgroups for Graduation Credit Requirements -  Summary";
        dt_summary.Rows.Add(dr1);

        DataRow dr2 = dt_summary.NewRow();
        dr2["ERROR"] = "Destination Graduation Year: " + dest_gradYear;
        dt_summary.Rows.Add(dr2);

        DataRow dr3 = dt_summary.NewRow();
        dr3["ERROR"] = "Source Graduation Year: " + source_gradYear;
        dt_summary.Rows.Add(dr3);

        DataRow dr4 = dt_summary.NewRow();
        // Counts every source subgroup, so it equals created plus duplicates plus no-match rows;
        // the no-match count has no summary line of its own and shows only through its list.
        dr4["ERROR"] = "Number of Subject Areas Subgroups in Source Grad Year " + source_gradYear + ": " + dt_sgroups.Rows.Count;
        dt_summary.Rows.Add(dr4);

        DataRow dr5 = dt_summary.NewRow();
        dr5["ERROR"] = "Number of Records Created in Destination Grad Year " + dest_gradYear + ": " + num_records_created;
        dt_summary.Rows.Add(dr5);

        DataRow dr6 = dt_summary.NewRow();
        dr6["ERROR"] = "Number of Duplicate Records (not imported): " + num_duplicate_records;
        dt_summary.Rows.Add(dr6);

        //Summary Table Section 
        lbl_summary_subgroups.Visible = true;
        rpt_summary_subgroups.Visible = true;
        rpt_summary_subgroups.DataSource = dt_summary;
        rpt_summary_subgroups.DataBind();

        lbl_no_match_subgroups.Visible = (num_no_match > 0);
        rpt_no_match_subgroups.Visible = (num_no_match > 0);

        if (num_no_match > 0) {
            dt_no_match.DefaultView.Sort = "ERROR ASC";
            rpt_no_match_subgroups.DataSource = dt_no_match;
            rpt_no_match_subgroups.DataBind();
        }

        lbl_records_created_subgroups.Visible = (num_records_created > 0);
        rpt_records_created_subgroups.Visible = (num_records_created > 0);

        if (num_records_created > 0) {
            dt_perfect_match.DefaultView.Sort = "ERROR ASC";
            rpt_records_created_subgroups.DataSource = dt_perfect_match;
            rpt_records_created_subgroups.DataBind();
        }

        lbl_duplicate_records_subgroups.Visible = (num_duplicate_records > 0);
        rpt_duplicate_records_subgroups.Visible = (num_duplicate_records > 0);

        if (num_duplicate_records > 0) {
            dt_duplicate_records.DefaultView.Sort = "ERROR ASC";
            rpt_duplicate_records_subgroups.DataSource = dt_duplicate_records;
            rpt_duplicate_records_subgroups.DataBind();
        }

        update_panel_summary.Update();
    }

    #endregion

    #region Graduation Credit Requirements

    /// <summary>
    /// Copies required courses from the source graduation year to the destination year. For each
    /// transcript year used by the source, it moves every course forward by one transcript year and
    /// matches it to a destination transcript course by number and cleaned name. Rows whose subject
    /// area, subgroup or course match is missing are reported and dropped, and the remaining rows
    /// are inserted unless the destination already has them.
    /// </summary>
    protected void ImportGraduationCreditRequirements() {
        DataTable[] outTable_summary = this.loadDT_summary();
        DataTable dt_summary = outTable_summary[0];
        DataTable dt_records_created = outTable_summary[1];


        DataTable dt_no_match = dt_records_created.Clone();


        lbl_no_match_grad_credit_requirements.Visible = false;
        rpt_no_match_grad_credit_requirements.Visible = false;
        int num_no_match = 0;

        
        DataTable dt_no_matching_subject_area_or_subgroup = dt_records_created.Clone();


        lbl_no_matching_subject_area_or_subgroup.Visible = false;
        rpt_no_matching_subject_area_or_subgroup.Visible = false;
        int num_no_matching_subject_area_or_subgroup = 0;


        DataTable dt_perfect_match = dt_records_created.Clone();


        lbl_records_created_grad_credit_requirements.Visible = false;
        rpt_records_created_grad_credit_requirements.Visible = false;
        int num_records_created = 0;


        DataTable dt_duplicate_records = dt_records_created.Clone();


        lbl_duplicate_records_grad_credit_requirements.Visible = false;
        rpt_duplicate_records_grad_credit_requirements.Visible = false;
        int num_duplicate_records = 0;

        // Counts rows reaching the insert loop with an empty CourseName, which are skipped; this
        // count does not feed the summary.
        int num_courses_had_space = 0;


        int source_gradYear = Int32.Parse(ddl_grad_year_source.SelectedItem.Value);
        // Here the destination year comes from ViewState, while the two earlier stages read the
        // dropdown; both are set together on first load and on every selection change.
        int dest_gradYear = Int32.Parse(_gradYear);

        int source_TranscriptYear = 0;
        int transcriptYear = 0;

        //Credit Requirements Courses Section for Comparison
        string credReqCoursesTableName_source = "creditrequirements_courses";

        // Destination subject areas and subgroups are read once, after the earlier stages have
        // inserted theirs, and are used as the existence checks for every course.
        string sql_sa = "SELECT * FROM " + subjectAreasTableName + " WHERE GraduationYear = " + dest_gradYear + ";";
        DataTable dt_sa = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sa);

        string sql_sg = "SELECT * FROM " + credReqSubGroupsTableName + " WHERE GraduationYear = " + dest_gradYear + ";";
        DataTable dt_sg = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_sg);

        DataTable dt_transcriptYears = LoadTranscriptYears_Source();

        for (int j = 0; j < dt_transcriptYears.Rows.Count; j++) {
            // Example: source transcript year 2023 maps to destination transcript year 2024.
            source_TranscriptYear = Convert.ToInt16(dt_transcriptYears.Rows[j]["TranscriptYear"]);
            transcriptYear = source_TranscriptYear + 1;
            // Source transcript courses for the source year are used to look up each requirement's
            // course name by number.
            string sql_transcript_courses = "SELECT CourseName, CourseNum, UserCourseID, CourseWeight FROM " + tranCoursesTableName + " WHERE Year = " + source_TranscriptYear + " AND CourseName != '';";
            DataTable dt_transcript_courses_source = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_transcript_courses);//Check not empty course name

            // Destination transcript courses for the following year are the targets a copied
            // course must match exactly once.
            string sql_transcript_courses_dest = "SELECT CourseName, CourseNum, UserCourseID, CourseWeight FROM " + tranCoursesTableName + " WHERE Year = " + transcriptYear + " AND CourseName != '';";
            DataTable dt_transcript_courses_dest = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_transcript_courses_dest);

            for (int i = 0; i < dt_transcript_courses_dest.Rows.Count; i++) {
                // Destination names are trimmed and passed through StripForeignChars, the same
                // cleaning applied to source names below, so the two compare equally.
                string course_name = GalmeNia.Common_thread_safe.StripForeignChars(dt_transcript_courses_dest.Rows[i]["CourseName"].ToString().Trim());
                dt_transcript_courses_dest.Rows[i]["CourseName"] = course_name;
            }

            //Making a safe copy of the required Credit Requirements Courses
            string qCRC = "SELECT DISTINCT crc.GraduationYear , crc.SubjectID , crc.SubGroupNumber , crc.CourseNumber , crc.TranscriptYear , '' AS CourseName , tc.UserCourseID " +
                            "FROM " + credReqCoursesTableName_source + " crc JOIN " + tranCoursesTableName + " tc ON crc.CourseNumber = tc.CourseNum AND crc.TranscriptYear = tc.Year " +
                            "WHERE crc.GraduationYear = " + source_gradYear + " AND crc.TranscriptYear = " + source_TranscriptYear + ";";

            // The join supplies UserCourseID from the source transcript year, and CourseName
            // starts as an empty placeholder that is filled only when the source course number has
            // exactly one transcript match.
            DataTable dt_credit_requirement_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qCRC);

            for (int k = 0; k < dt_credit_requirement_courses.Rows.Count; k++) {
                string subject_id = dt_credit_requirement_courses.Rows[k]["SubjectID"].ToString();

                // A missing destination subject area drops the row, and a missing subgroup under
                // an existing subject drops it too; each case adds a line to its own list.
                if (dt_sa.Select("SubjectID='" + subject_id + "'").Length != 0) {
                    if (dt_sg.Select("SubjectID='" + subject_id + "' AND SubGroupNumber=" + dt_credit_requirement_courses.Rows[k]["SubGroupNumber"].ToString()).Length != 0) {
                        string course_number = dt_credit_requirement_courses.Rows[k]["CourseNumber"].ToString();
                        string userCourseId = dt_credit_requirement_courses.Rows[k]["UserCourseID"].ToString();

                        // Looks the course up by number in the source transcript year; if there
                        // are zero or several matches, nothing is set or deleted here, so the row
                        // keeps its empty CourseName and is later skipped and counted in
                        // num_courses_had_space.
                        DataRow[] matchingsSourceTranscriptCor = dt_transcript_courses_source.Select("CourseNum=" + course_number);
                        if (matchingsSourceTranscriptCor.Length == 1) {
                            string course_name = matchingsSourceTranscriptCor[0]["CourseName"].ToString().Trim();
                            // The stored name is trimmed but not stripped; the insert loop uses
                            // this stored form for messages, while the stripped form below is used
                            // only for matching.
                            dt_credit_requirement_courses.Rows[k]["CourseName"] = course_name;
                            course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                            // A name that becomes empty after stripping drops the row without any
                            // report.
                            if (course_name.Length > 0) {
                                // Course numbers up to 599 are renumbered when copying from a
                                // transcript year before 2022 into 2022 or later, which with the
                                // +1 step happens only from 2021 to 2022; for example, 45 becomes
                                // 1044.
                                if (source_TranscriptYear < 2022 && transcriptYear >= 2022 && Convert.ToInt32(course_number) <= 599) {
                                    course_number = (Convert.ToInt32(course_number) + 999).ToString();
                                }

                                // The destination course must match both the (possibly renumbered)
                                // number and the cleaned name.
                                string strFilter = "CourseNum = " + course_number + " AND CourseName = '" + course_name + "'";
                                DataRow[] matchingsDestTranscriptCourses = dt_transcript_courses_dest.Select(strFilter);
                                //If cannot find a match, exclude from import
                                string errorMsg_temp = "";
                                // Zero matches, or more than one, both count as no exact match,
                                // and the row is dropped.
                                if (matchingsDestTranscriptCourses.Length != 1) {
                                    if (transcriptYear < 2022) {
                                        // Before 2022 the line shows the number padded to three
                                        // digits (45 gives "045"); from 2022 on it shows
                                        // UserCourseID instead.
                                        errorMsg_temp = transcriptYear + " " + course_number.PadLeft(3, '0') + " " + course_name;
                                    }  else {
                                        errorMsg_temp = transcriptYear + " " + userCourseId + " " + course_name;
                                    }
                                    // Identical messages are listed once, so a course required
                                    // under several subjects or subgroups adds one no-match line,
                                    // and num_no_match counts distinct lines.
                                    bool duplicate_check = false;
                                    for (int u = 0; u < dt_no_match.Rows.Count; u++) {
                                        if (errorMsg_temp == dt_no_match.Rows[u]["ERROR"].ToString()) {
                                            duplicate_check = true;
                                        }
                                    }
                                    if (!duplicate_check) {
                                        DataRow newRow1 = dt_no_match.NewRow();
                                        newRow1["ERROR"] = errorMsg_temp;
                                        dt_no_match.Rows.Add(newRow1);
                                        num_no_match++;
                                    }
                                    
                                    //Removes out matching bad data matching record - else it will fail foreign key constrains on import
                                    dt_credit_requirement_courses.Rows[k].Delete();
                                }
                            }
                            else {
                                // Source name was empty after stripping, so the row is removed
                                // without a message.
                                dt_credit_requirement_courses.Rows[k].Delete();
                            }
                        }
                    } else {
                        // Line reads "destination year, SubjectID, subgroup number" for a subgroup
                        // absent from the destination.
                        DataRow newRow1 = dt_no_matching_subject_area_or_subgroup.NewRow();
                        newRow1["ERROR"] = dest_gradYear + " " + subject_id + " " + dt_credit_requirement_courses.Rows[k]["SubGroupNumber"].ToString();
                        dt_no_matching_subject_area_or_subgroup.Rows.Add(newRow1);
                        num_no_matching_subject_area_or_subgroup++;

                        dt_credit_requirement_courses.Rows[k].Delete();
                    }
                } else {
                    DataRow newRow1 = dt_no_matching_subject_area_or_subgroup.NewRow();
                    // Line reads "destination year, SubjectID" for a subject area absent from the
                    // destination.
                    newRow1["ERROR"] = dest_gradYear + " " + subject_id;
                    dt_no_matching_subject_area_or_subgroup.Rows.Add(newRow1);
                    num_no_matching_subject_area_or_subgroup++;

                    dt_credit_requirement_courses.Rows[k].Delete();
                }
            }
            // Commits the deletions made above, so the insert loop below sees only rows that
            // passed the checks, plus rows left with an empty CourseName.
            dt_credit_requirement_courses.AcceptChanges();

            dt_credit_requirement_courses.DefaultView.Sort = "CourseNumber, TranscriptYear";

            for (int j2 = 0; j2 < dt_credit_requirement_courses.Rows.Count; j2++) {
                //This creates a different result from above as the transcriptyear has been incremented
                string qCRC2 = "SELECT crc.GraduationYear , crc.SubjectID , crc.SubGroupNumber , crc.CourseNumber , crc.TranscriptYear , tc.UserCourseID " +
                            "FROM " + credReqCoursesTableName_source + " crc JOIN " + tranCoursesTableName + " tc ON crc.CourseNumber = tc.CourseNum AND crc.TranscriptYear = tc.Year " +
                            "WHERE crc.GraduationYear = " + dest_gradYear + " AND crc.TranscriptYear = " + transcriptYear + ";";
                // Re-queried on every iteration, so a row inserted earlier in this loop is found
                // here and a repeated key in the batch is listed as a duplicate rather than
                // inserted twice.
                DataTable dt_credit_requirement_courses_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qCRC2);

                string subjectId = dt_credit_requirement_courses.Rows[j2]["SubjectID"].ToString();
                string subGroupNumber = dt_credit_requirement_courses.Rows[j2]["SubGroupNumber"].ToString();
                string courseNumber = dt_credit_requirement_courses.Rows[j2]["CourseNumber"].ToString();
                // Holds the name stored at the lookup step; it is empty when the source course
                // number did not have exactly one match.
                string course_name = dt_credit_requirement_courses.Rows[j2]["CourseName"].ToString().Trim();
                string userCourseId = dt_credit_requirement_courses.Rows[j2]["UserCourseID"].ToString();

                if (course_name.Length > 0) {
                    // The row still holds the source course number, so the same pre-2022 to 2022+
                    // renumbering is applied again here to produce the destination number.
                    if (source_TranscriptYear < 2022 && transcriptYear >= 2022 && Convert.ToInt32(courseNumber) <= 599) {
                        //Was able to make a match on course name but not on Course Number, add userCourseId
                        if (userCourseId == "") {
                            // A blank UserCourseID falls back to the original number before
                            // renumbering, so the message still names the course; for example, 45
                            // is shown while 1044 is inserted.
                            userCourseId = courseNumber;
                        }
                        courseNumber = (Convert.ToInt32(courseNumber) + 999).ToString();
                    }

                    // The duplicate key is course number, subject, subgroup and destination
                    // transcript year, checked within the destination graduation year's courses.
                    string strFilter = "CourseNumber = " + courseNumber + " AND SubjectID = '" + subjectId + "' AND SubGroupNumber = " + subGroupNumber + " AND TranscriptYear = " + transcriptYear;
                    if (dt_credit_requirement_courses_destination.Select(strFilter).Length != 0) {

                        DataRow newRow1 = dt_duplicate_records.NewRow();
                        // Same message format as the no-match list: a padded number before 2022,
                        // otherwise UserCourseID.
                        if (transcriptYear < 2022) {
                            newRow1["ERROR"] = transcriptYear + " " + courseNumber.PadLeft(3, '0') + " " + course_name;
                        } else {
                            newRow1["ERROR"] = transcriptYear + " " + userCourseId + " " + course_name;
                        }
                        dt_duplicate_records.Rows.Add(newRow1);
                        num_duplicate_records++;
                    } else {
                        // Inserts with the destination graduation year, the incremented transcript
                        // year and the possibly renumbered course number.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + credReqCoursesTableName_source + " (GraduationYear, SubjectID, SubGroupNumber, CourseNumber, TranscriptYear) VALUES " +
                        "(" + dest_gradYear + ", '" + MySqlHelper.EscapeString(subjectId) + "', " + subGroupNumber + ", " + courseNumber + ", " + transcriptYear + ");");
                        DataRow newRow1 = dt_perfect_match.NewRow();
                        if (transcriptYear < 2022) {
                            newRow1["ERROR"] = transcriptYear + " " + courseNumber.PadLeft(3, '0') + " " + course_name;
                        } else {
                            newRow1["ERROR"] = transcriptYear + " " + userCourseId + " " + course_name;
                        }
                        dt_perfect_match.Rows.Add(newRow1);
                        num_records_created++;
                    }
                } else {
                    num_courses_had_space++;
                }
            }
        }

        DataRow dr1 = dt_summary.NewRow();
        dr1["ERROR"] = "Import Graduation Credit Requirements -  Summary";
        dt_summary.Rows.Add(dr1);

        DataRow dr2 = dt_summary.NewRow();
        dr2["ERROR"] = "Destination Graduation Year: " + dest_gradYear;
        dt_summary.Rows.Add(dr2);

        DataRow dr3 = dt_summary.NewRow();
        dr3["ERROR"] = "Source Graduation Year: " + source_gradYear;
        dt_summary.Rows.Add(dr3);

        DataRow dr5 = dt_summary.NewRow();
        dr5["ERROR"] = "Number of Records Created: " + num_records_created;
        dt_summary.Rows.Add(dr5);

        DataRow dr6 = dt_summary.NewRow();
        dr6["ERROR"] = "Number of Duplicate Records (not imported): " + num_duplicate_records;
        dt_summary.Rows.Add(dr6);

        // This counts distinct no-match messages, not every dropped row.
        DataRow dr7 = dt_summary.NewRow();
        dr7["ERROR"] = "Number of courses attempted to import with no exact match: " + num_no_match;
        dt_summary.Rows.Add(dr7);

        DataRow dr8 = dt_summary.NewRow();
        // A row containing a single space acts as a visual spacer at the end of the summary.
        dr8["ERROR"] = " ";
        dt_summary.Rows.Add(dr8);

        //Summary Table Section 
        lbl_summary_grad_credit_requirements.Visible = true;
        rpt_summary_grad_credit_requirements.Visible = true;
        rpt_summary_grad_credit_requirements.DataSource = dt_summary;
        rpt_summary_grad_credit_requirements.DataBind();

        lbl_no_match_grad_credit_requirements.Visible = (num_no_match > 0);
        rpt_no_match_grad_credit_requirements.Visible = (num_no_match > 0);

        if (num_no_match > 0) {
            dt_no_match.DefaultView.Sort = "ERROR ASC";
            rpt_no_match_grad_credit_requirements.DataSource = dt_no_match;
            rpt_no_match_grad_credit_requirements.DataBind();
        }

        lbl_records_created_grad_credit_requirements.Visible = (num_records_created > 0);
        rpt_records_created_grad_credit_requirements.Visible = (num_records_created > 0);

        if (num_records_created > 0) {
            dt_perfect_match.DefaultView.Sort = "ERROR ASC";
            rpt_records_created_grad_credit_requirements.DataSource = dt_perfect_match;
            rpt_records_created_grad_credit_requirements.DataBind();
        }

        lbl_duplicate_records_grad_credit_requirements.Visible = (num_duplicate_records > 0);
        rpt_duplicate_records_grad_credit_requirements.Visible = (num_duplicate_records > 0);

        if (num_duplicate_records > 0) {
            dt_duplicate_records.DefaultView.Sort = "ERROR ASC";
            rpt_duplicate_records_grad_credit_requirements.DataSource = dt_duplicate_records;
            rpt_duplicate_records_grad_credit_requirements.DataBind();
        }

        update_panel_summary.Update();
    }

    #endregion

    protected void DetermineDefaultSelectedSourceImportGraduationYear() {
        //By default, we import from previous year
        int source_grad_year = Convert.ToInt32(ddl_grad_year_destination.SelectedValue) - 1;
        // Example: destination 2025 selects source 2024. The source list holds each year minus
        // one, so the value is present when both lists come from the same years; setting
        // SelectedValue to a value not in a DropDownList throws.
        ddl_grad_year_source.SelectedValue = source_grad_year.ToString();
    }

    /// <summary>
    /// Keeps _gradYear in step with the dropdown, because the course import reads the year from
    /// ViewState.
    /// </summary>
    protected void ddl_grad_year_destination_SelectedIndexChanged(object sender, EventArgs e) {
        _gradYear = ddl_grad_year_destination.SelectedItem.Value;
        DetermineDefaultSelectedSourceImportGraduationYear();
    }

    /// <summary>
    /// Reports whether the graduation years table has any row for the selected destination year.
    /// </summary>
    protected bool IsExistingCredReqGradYear() {
        int grad_year = Int32.Parse(ddl_grad_year_destination.SelectedItem.Value);

        string check_sql = "SELECT * FROM " + credReqGradYearTableName + " WHERE GraduationYear = " + grad_year + ";";
        DataTable dt_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(check_sql);
        if (dt_check.Rows.Count > 0) {
            return true;
        } else {
            return false; ;
        }
    }

    /// <summary>
    /// Builds two empty tables that share a single string column named ERROR, used for the summary
    /// and result lists of each import stage.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt_summary = new DataTable();
        DataTable dt_records_created = new DataTable();

        DataColumn dataColumn = new DataColumn();

        DataTable[] outTable = new DataTable[2];

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ERROR";
        dt_summary.Columns.Add(dataColumn);
        // Clone copies only the schema, so both tables start empty with the identical ERROR
        // column.
        dt_records_created = dt_summary.Clone();

        // Element 0 is the clone and element 1 is the original; callers write summary lines to
        // element 0 and clone element 1, which works because the two are interchangeable.
        outTable[0] = dt_records_created;
        outTable[1] = dt_summary;

        return outTable;
    }
}
