/*
 * Fills empty or default course and course-section fields in one school year's tables for the
 * licensed state (MN, WI, NE or IA). The values come either from another year's tables or, on the
 * upload path, from a tab- or comma-delimited course file. Page_Load and the radio and cancel
 * handlers only switch placeholders on and off. importInternal pulls four DataTables from the Load
 * methods and pairs each destination row with exactly one source row by course name and number
 * (plus section id for sections). It then builds a SET clause from the state's copy rules and runs
 * one UPDATE per row. All results go into one-column "ERROR" tables bound to repeaters in a
 * summary panel.
 */
#pragma warning disable 1591

namespace NorleTroStaff
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Text;
    using System.Web;
    using System.Web.UI.WebControls;
    using MySql.Data.MySqlClient;
    using GalmeNia;
    using TelmeLio;

    public partial class Import_Course_Data_Any_Year : System.Web.UI.Page
    {
        #region page load
        /// <summary>
        /// Does all of its work on the first request only. On postbacks this method does nothing,
        /// so the year lists and panel visibility are left to the event handlers below.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything that follows, including the privilege check, sits inside this
            // first-request test, so a postback skips it entirely.
            if (!Page.IsPostBack)
            {

                // Privilege 2 gates the page. Redirect with a single argument ends the response,
                // so a user without the privilege never reaches the panel setup below.
                if (!CurrentUserSettings.GetCurrentUserPriv(2))
                {
                    // user does not have permission to view this web page
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
                
                // The update panel holding the import controls is always shown; what appears
                // inside it is decided by the placeholders set below.
                update_panel_import_info.Visible = true;

                // Every placeholder starts hidden and is then switched on per licensed state. A
                // state outside the branches below therefore ends up seeing only the general
                // directions.
                ph_import_method_radio.Visible = false;
                ph_import_method_mn_external.Visible = false;
                ph_other_directions.Visible = false;
                ph_import_directions.Visible = false;
                ph_import_external.Visible = false;
                ph_import_internal.Visible = false;
                ph_summary.Visible = false;

                // The year pickers follow the radio's current value, with "I" showing them. On the
                // first request that value is whatever the markup preselects.
                ph_internal_years.Visible = (rbl_import_method.SelectedValue == "I");

                // The licensed state is read once here and decides which import methods are
                // offered. The import handlers read it again for themselves.
                string sLic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;

                // MN is the only state offered both methods. "E" shows the upload directions, the
                // MN notes and the file picker, while "I" shows the internal import button.
                if (sLic_State == "MN")
                {
                    ph_import_method_radio.Visible = true;
                    // The MN-only notes follow the same "E" test as the upload panel, so they
                    // appear and disappear together with it.
                    ph_import_method_mn_external.Visible = (rbl_import_method.SelectedValue == "E");

                    ph_import_directions.Visible = (rbl_import_method.SelectedValue == "E");
                    ph_import_external.Visible = (rbl_import_method.SelectedValue == "E");
                    ph_import_internal.Visible = (rbl_import_method.SelectedValue == "I");
                }
                else
                {
                    // IA, NE and WI get the radio and the internal import button but never the
                    // external panels. Only the MN branch above switches those on.
                    if (sLic_State == "IA" || sLic_State == "NE" || sLic_State == "WI")
                    {
                        ph_import_method_radio.Visible = true;

                        // For these three states choosing "E" on first load shows nothing beneath
                        // the radio, because no external placeholder is enabled for them here.
                        ph_import_internal.Visible = (rbl_import_method.SelectedValue == "I");
                    }
                    else
                    {
                        // Any other state gets only the general directions. Neither import button
                        // is made visible, so no import can be started from this page.
                        ph_other_directions.Visible = true;
                    }
                }

                // The any-year note shows for every state except MN, including states that cannot
                // import at all.
                ph_import_any_year_note.Visible = sLic_State != "MN";

                // The session year and the activities start year are passed to LoadSchoolYears,
                // which decides the range of years listed. The session value is converted to a
                // short before the call.
                DataTable school_years = Common_thread_safe.LoadSchoolYears(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]), RalraTo.Attendance_thread_safe.FIRST_YEAR_FOR_ACTIVITIES);
          
                // The year lists read their text and values from the "text" and "value" columns,
                // so the table from LoadSchoolYears must carry both names.
                ddl_source_year.DataTextField = "text";
                ddl_source_year.DataValueField = "value";
                ddl_source_year.DataSource = school_years;
                ddl_source_year.DataBind();
                // Setting SelectedValue to a value that is not among the bound items throws. The
                // session year must therefore fall inside the range LoadSchoolYears returns.
                ddl_source_year.SelectedValue = HttpContext.Current.Session["schoolSpecsYear"].ToString();

                ddl_destination_year.DataTextField = "text";
                ddl_destination_year.DataValueField = "value";
                ddl_destination_year.DataSource = school_years;
                ddl_destination_year.DataBind();
                // Source and destination both start on the session year. A run started without
                // changing either list compares a year with itself, so the fill rules find nothing
                // to copy, apart from the always-copied MN section fields.
                ddl_destination_year.SelectedValue = HttpContext.Current.Session["schoolSpecsYear"].ToString();
            }
        }
        #endregion

        #region helper methods
        /// <summary>
        /// Builds an empty table with a single string column named ERROR and no rows. Every report
        /// table on this page uses this same one-column shape.
        /// </summary>
        protected DataTable createOutputDT()
        {
            DataTable dt = new DataTable();
            DataColumn dtC;

            dtC = new DataColumn();
            dtC.DataType = System.Type.GetType("System.String");
            dtC.ColumnName = "ERROR";
            dt.Columns.Add(dtC);

            return dt;
        }

        /// <summary>
        /// Returns two empty tables with the same single ERROR string column. Slot 0 is a Clone of
        /// slot 1, so it shares the schema but holds no rows. The import handlers take slot 1 as
        /// the summary and clone it again for each report list, which keeps every repeater bound to
        /// the same column name.
        /// </summary>
        protected DataTable[] loadDT_summary()
        {
            DataTable dt = new DataTable();
            DataTable dt_clone = new DataTable();
            DataColumn dtC;
            DataTable[] r = new DataTable[2];

            dtC = new DataColumn();
            dtC.DataType = System.Type.GetType("System.String");
            dtC.ColumnName = "ERROR";
            dt.Columns.Add(dtC);

            // Clone copies only the column definitions. The two returned tables are therefore
            // independent, and rows added to one never appear in the other.
            dt_clone = dt.Clone();

            r[0] = dt_clone;
            r[1] = dt;

            return r;
        }

        // double check that the building and table needed for this process are in place before allowing it to run
        protected bool DataReadyForImport(ref Label errorMessage)
        {
            // Both names come from GetLastYearAndBuildingNumTablename and do not depend on the
            // year lists. This check therefore looks at fixed tables rather than at whatever
            // source year is selected.
            string sTableName = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Courses");
            string sCourseSectionTableName = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("CourseSections");

            // The courses table is checked first. The first missing table sets the label text and
            // returns false, so the sections check runs only when the courses table exists. When
            // both exist the method returns true and leaves the label untouched.
            if (!SqlGenericFunctions.TableExists(sTableName))
            {
                errorMessage.Text = "Unable to import MCCC data because there is no course data for last year.";
                return false;
            }

            // The course-section table must exist as well. Its message differs slightly from the
            // courses message so the user can tell which table is missing.
            if (!SqlGenericFunctions.TableExists(sCourseSectionTableName))
            {
                errorMessage.Text = "Unable to import MCCC because there is no course section data for last year.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Recomputes visibility from the radio on each change. "I" shows the year pickers and the
        /// internal button, and "E" shows the upload directions, MN notes and file picker. The
        /// licensed state is not consulted in this handler.
        /// </summary>
        protected void rbl_import_method_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ph_internal_years.Visible = (rbl_import_method.SelectedValue == "I");

            ph_import_method_mn_external.Visible = (rbl_import_method.SelectedValue == "E");

            ph_import_directions.Visible = (rbl_import_method.SelectedValue == "E");

            ph_import_internal.Visible = (rbl_import_method.SelectedValue == "I");
            ph_import_external.Visible = (rbl_import_method.SelectedValue == "E");
        }
        #endregion

        #region import from previous year
        /// <summary>
        /// Runs the year-to-year import for the licensed state. Each destination row is looked up
        /// among the source rows, and a SET clause is built from only the fields the state's rules
        /// allow. One UPDATE is sent per matched row, so a failure on one row leaves earlier rows
        /// changed and the loop goes on to the next.
        /// </summary>
        protected void importInternal(object sender, EventArgs e)
        {
            string source_year = ddl_source_year.SelectedValue;
            string dest_year = ddl_destination_year.SelectedValue;

            int year = Convert.ToInt32(source_year);
            // Turns a start year into the four-digit span used in table names and the summary.
            // Each half is taken modulo 100 and zero-padded, so 2023 gives "2324", 2009 gives
            // "0910" and 1999 gives "9900". A non-numeric list value would make Convert.ToInt32
            // throw.
            string two_digit_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

            year = Convert.ToInt32(dest_year);
            // The destination span is built the same way. Both the UPDATE targets and the
            // destination load queries use it, so it must match the span format GetAYearTablename
            // expects.
            string two_digit_dest_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

            // Start and completion entries go to the warning log. The completion entry at the end
            // is written only if nothing between the two throws.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Started importing course data into year " + dest_year + ".");

            #region setup
            // Both UPDATE targets are named for the destination year, so this method writes only
            // to destination tables. The source tables are only read.
            string sCoursesTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Courses", two_digit_dest_year));
            string sCourseSectionsTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("CourseSections", two_digit_dest_year));

            // Slot 1 becomes the summary table, and each report list below is a Clone of it that
            // shares the ERROR column.
            DataTable[] parameters = loadDT_summary();

            DataTable dt = parameters[0];
            DataTable dt_summary = parameters[1];

            // Each report's label and repeater start hidden, so output from an earlier run on this
            // page stays out of view unless this run binds new rows to it.
            DataTable dt_course_updates = dt_summary.Clone();
            lbl_updated_records.Visible = false;
            rpt_updated_records.Visible = false;

            DataTable dt_course_mismatches = dt_summary.Clone();
            lbl_course_mismatches.Visible = false;
            rpt_course_mismatches.Visible = false;

            DataTable dt_section_updates = dt_summary.Clone();
            lbl_updated_section_records.Visible = false;
            rpt_updated_section_records.Visible = false;

            DataTable dt_section_mismatches = dt_summary.Clone();
            lbl_course_section_mismatches.Visible = false;
            rpt_course_section_mismatches.Visible = false;

            DataTable dt_error_updates = dt_summary.Clone();
            lbl_update_errors.Visible = false;
            rpt_update_errors.Visible = false;

            // All four snapshots are taken before any UPDATE runs. The loops compare these
            // in-memory rows and never read the database again, so an UPDATE made for one row is
            // not seen by later comparisons.
            DataTable dt_current_courses = LoadDestinationYearCourses(dest_year);
            DataTable dt_prev_courses = LoadSourceYearCourses(source_year);
            DataTable dt_current_sections = LoadDestinationYearCourseSections(dest_year);
            DataTable dt_prev_sections = LoadSourceYearCourseSections(source_year);

            string course_name_string = "";
            string course_name = "";
            string course_name_final_string = "";
            string section_id = "";
            string ouput_string = "";
            // Update counters rise only after a successful UPDATE, while a failed row sets
            // error_updates instead. Mismatch counters rise once for each destination row that has
            // no unique source match.
            int num_updates = 0;
            bool error_updates = false;
            int num_course_mismatches = 0;
            int num_section_updates = 0;
            int num_section_mismatches = 0;
            #endregion

            #region strip unneeded characters for accurate comparisions and count previous year mismatches
            // strip the foreign characters and strange ones out of the course and section names
            foreach (DataRow drow in dt_prev_courses.Rows)
            {
                // Source course names are overwritten in the table with their StripForeignChars
                // form. The Select filters below compare them with destination names that go
                // through the same call.
                course_name_string = drow["CourseName"].ToString();
                course_name_string = GalmeNia.Common_thread_safe.StripForeignChars(course_name_string);
                drow["CourseName"] = course_name_string;
            }

            course_name = "";
            // Destination section names are rewritten the same way before the section pass.
            // Destination course names are instead converted row by row inside each state branch.
            foreach (DataRow drow in dt_current_sections.Rows)
            {
                course_name = drow["CourseName"].ToString();
                course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);
                drow["CourseName"] = course_name;
            }

            string course_num = "";
            // dr holds the Select result for the current row. A row counts as matched only when
            // exactly one source row comes back.
            DataRow[] dr; 

            // check for Ralsavio specific fields needing updating from the selected previous year
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                // The MN branch handles sixteen course fields. Each rule copies a source value
                // only when the destination still holds that field's empty or default marker, so a
                // value already entered in the destination year is never overwritten by the course
                // pass.
                string sc_code_String = "";
                string lc_code_String = "";
                string co_code_String = "";
                string f_code_String = "";
                string n_code_String = "";
                string o_code_String = "";
                string p_code_String = "";
                string q_code_String = "";
                string r_code_String = "";
                string s_code_String = "";
                string t_code_String = "";
                string u_code_String = "";
                string v_code_String = "";
                string w_code_String = "";
                string x_code_String = "";
                string y_code_String = "";

                // For the course table MN
                // check for nondestructive updates and build SQL table update values
                for (int i = 0; i < dt_current_courses.Rows.Count; i++)
                {
                    // The destination name is stripped here so the filter text matches the
                    // already-stripped source names. The stripped form is also what the report
                    // lines show.
                    course_name = dt_current_courses.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_courses.Rows[i]["CourseNum"].ToString();

                    // Only the state code is trimmed on the destination side. A code made only of
                    // spaces therefore counts as empty, while the other text fields must be
                    // exactly empty to count as unset.
                    sc_code_String = dt_current_courses.Rows[i]["StateCourseCode"].ToString().Trim();

                    lc_code_String = dt_current_courses.Rows[i]["LongCourseName"].ToString();

                    co_code_String = dt_current_courses.Rows[i]["CollegeCode"].ToString();

                    f_code_String = dt_current_courses.Rows[i]["CollegeCourseCode"].ToString();

                    n_code_String = dt_current_courses.Rows[i]["CollegeCreditEarned"].ToString();
                    // College credit is compared as a number. My_atof turns empty or unparsable
                    // text into 0, so "", "0", "0.0" and "abc" all count as no credit in the
                    // destination.
                    double cc = My_atof(n_code_String);

                    o_code_String = dt_current_courses.Rows[i]["CourseLevel"].ToString();

                    p_code_String = dt_current_courses.Rows[i]["StandardAddressed"].ToString();

                    q_code_String = dt_current_courses.Rows[i]["Calendar"].ToString();

                    r_code_String = dt_current_courses.Rows[i]["AcademicYear"].ToString();

                    s_code_String = dt_current_courses.Rows[i]["RecordType"].ToString();

                    t_code_String = dt_current_courses.Rows[i]["SequenceNumber"].ToString();

                    u_code_String = dt_current_courses.Rows[i]["SequenceLimit"].ToString();

                    v_code_String = dt_current_courses.Rows[i]["IsGradRequirement"].ToString();

                    w_code_String = dt_current_courses.Rows[i]["IsEndOfCourse"].ToString();

                    x_code_String = dt_current_courses.Rows[i]["PerkinsTSA"].ToString();

                    y_code_String = dt_current_courses.Rows[i]["RubricLevels"].ToString();

                    // The course number must match as well as the stripped name, so a course that
                    // was renamed or renumbered between the years is reported as a mismatch
                    // instead of being filled.
                    course_name_final_string = "CourseName='" + course_name + "' AND CourseNum = '" + course_num + "'";
                    dr = dt_prev_courses.Select(course_name_final_string);

                    // Exactly one source row is required. Both no match and several matches fall
                    // to the mismatch report, so a name and number pair that is duplicated in the
                    // source year is never used to fill.
                    if (dr.Length == 1)
                    {
                        // first check if previous course value has data and current one does not then upsdate the current year record
                        string ouput_string_value_holder = "";

                        // Each rule appends one "column=value" piece. The first piece gets a
                        // leading space and later ones a comma, giving for example "
                        // ScedCode='X',LongCourseName='Y'" ready to follow SET. The column written
                        // is ScedCode because the load query returns ScedCode under the alias
                        // StateCourseCode.
                        if (dr[0]["StateCourseCode"].ToString().Trim() != "" && sc_code_String.Trim() == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString().Trim()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString().Trim()) + "'";
                            }
                        }

                        // LongCourseName, CollegeCode and CollegeCourseCode use a plain
                        // fill-if-empty test. The source must be non-empty and the destination
                        // exactly empty, with no trimming on either side, and the value is escaped
                        // and quoted.
                        if (dr[0]["LongCourseName"].ToString() != "" && lc_code_String == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " LongCourseName='" + MySqlHelper.EscapeString(dr[0]["LongCourseName"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",LongCourseName='" + MySqlHelper.EscapeString(dr[0]["LongCourseName"].ToString()) + "'";
                            }
                        }

                        if (dr[0]["CollegeCode"].ToString() != "" && co_code_String == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " CollegeCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCode"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",CollegeCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCode"].ToString()) + "'";
                            }
                        }

                        if (dr[0]["CollegeCourseCode"].ToString() != "" && f_code_String == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " CollegeCourseCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCourseCode"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",CollegeCourseCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCourseCode"].ToString()) + "'";
                            }
                        }

                        // Credit is copied when the source parses to a nonzero value and the
                        // destination parsed to zero. The source text goes in unquoted as written:
                        // source "3" over destination "" gives CollegeCreditEarned=3, while source
                        // "x" parses to 0 and is skipped.
                        if (My_atof(dr[0]["CollegeCreditEarned"].ToString()) != 0.0 && cc == 0)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " CollegeCreditEarned=" + dr[0]["CollegeCreditEarned"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",CollegeCreditEarned=" + dr[0]["CollegeCreditEarned"].ToString();
                            }
                        }

                        // For CourseLevel and StandardAddressed, "0" marks an unset destination.
                        // Any other source value is copied unquoted, so source "2" over
                        // destination "0" gives CourseLevel=2.
                        if (dr[0]["CourseLevel"].ToString() != "0" && o_code_String == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " CourseLevel=" + dr[0]["CourseLevel"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",CourseLevel=" + dr[0]["CourseLevel"].ToString();
                            }
                        }

                        if (dr[0]["StandardAddressed"].ToString() != "0" && p_code_String == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " StandardAddressed=" + dr[0]["StandardAddressed"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",StandardAddressed=" + dr[0]["StandardAddressed"].ToString();
                            }
                        }
                        // might need to do a check if 1 in both to keep 1
                        if (dr[0]["Calendar"].ToString() != "0" && dr[0]["Calendar"].ToString() != "1" && q_code_String == "0")
                        {
                            // Calendar is copied only when the destination is "0" and the source
                            // is neither "0" nor "1". Source 2 over 0 gives Calendar=2, but source
                            // 1 over 0 leaves the destination at 0.
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " Calendar=" + dr[0]["Calendar"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",Calendar=" + dr[0]["Calendar"].ToString();
                            }
                        }

                        // AcademicYear follows the same two-value exclusion as Calendar, so a
                        // source value of 1 is never carried into a destination that holds 0.
                        if (dr[0]["AcademicYear"].ToString() != "0" && dr[0]["AcademicYear"].ToString() != "1" && r_code_String == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " AcademicYear=" + dr[0]["AcademicYear"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",AcademicYear=" + dr[0]["AcademicYear"].ToString();
                            }
                        }

                        // For RecordType, SequenceNumber and SequenceLimit the default is "1", not
                        // "0". A destination still at 1 takes any other source value, so source 3
                        // gives RecordType=3, and a destination already moved away from 1 is left
                        // alone.
                        if (dr[0]["RecordType"].ToString() != "1" && s_code_String == "1")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " RecordType=" + dr[0]["RecordType"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",RecordType=" + dr[0]["RecordType"].ToString();
                            }
                        }

                        if (dr[0]["SequenceNumber"].ToString() != "1" && t_code_String == "1")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " SequenceNumber=" + dr[0]["SequenceNumber"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",SequenceNumber=" + dr[0]["SequenceNumber"].ToString();
                            }
                        }

                        if (dr[0]["SequenceLimit"].ToString() != "1" && u_code_String == "1")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " SequenceLimit=" + dr[0]["SequenceLimit"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",SequenceLimit=" + dr[0]["SequenceLimit"].ToString();
                            }
                        }

                        // The flags are compared as text, so the test expects the .NET forms
                        // "True" and "False". A destination at "False" takes a source "True",
                        // written unquoted as IsGradRequirement=True. A destination that is
                        // already True is never set back to False.
                        if (dr[0]["IsGradRequirement"].ToString() != "False" && v_code_String == "False")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " IsGradRequirement=" + dr[0]["IsGradRequirement"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",IsGradRequirement=" + dr[0]["IsGradRequirement"].ToString();
                            }
                        }

                        // IsEndOfCourse uses the same one-way rule as IsGradRequirement: only a
                        // False destination can change, and only to the source's non-False text.
                        if (dr[0]["IsEndOfCourse"].ToString() != "False" && w_code_String == "False")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " IsEndOfCourse=" + dr[0]["IsEndOfCourse"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",IsEndOfCourse=" + dr[0]["IsEndOfCourse"].ToString();
                            }
                        }

                        // PerkinsTSA and RubricLevels return to the rule where "0" means unset,
                        // the same one used for CourseLevel, with the source value written
                        // unquoted.
                        if (dr[0]["PerkinsTSA"].ToString() != "0" && x_code_String == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " PerkinsTSA=" + dr[0]["PerkinsTSA"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",PerkinsTSA=" + dr[0]["PerkinsTSA"].ToString();
                            }
                        }

                        if (dr[0]["RubricLevels"].ToString() != "0" && y_code_String == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " RubricLevels=" + dr[0]["RubricLevels"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",RubricLevels=" + dr[0]["RubricLevels"].ToString();
                            }
                        }

                        // No UPDATE is sent when no rule fired, so an unchanged course adds
                        // nothing to the counters or to any report.
                        if (ouput_string_value_holder != "")
                        {
                            // if found, update the current year courses table if there is data to do this for
                            ouput_string = "UPDATE " + sCoursesTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "';";

                            // The WHERE clause filters on CourseNum alone. Every destination row
                            // that shares that number receives the same SET, even though matching
                            // used both name and number.
                            try
                            {
                                // Any exception from this call is caught below. One failing
                                // statement is therefore reported and the loop moves on to the
                                // next course.
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                num_updates += 1;
                                // The label text is set on each success but is only made visible
                                // in the summary step, when num_updates is above zero.
                                lbl_updated_records.Text = "Course Records Updated. ";

                                // prepare report with the records that had updates
                                DataRow drow2 = dt_course_updates.NewRow();

                                // Only the report text is renamed, after the statement has run, so
                                // the list uses the same field name as the loaded tables instead
                                // of the database column name.
                                if (ouput_string_value_holder.Contains("ScedCode"))
                                {
                                    ouput_string_value_holder = ouput_string_value_holder.Replace("ScedCode", "StateCourseCode");
                                }

                                // Report lines pad the course number to at least three characters
                                // with zeros, so "7" becomes "#007" and "1234" stays "#1234".
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "     Update: " + ouput_string_value_holder;

                                dt_course_updates.Rows.Add(drow2);
                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                // The error line carries the attempted SET text, still spelled
                                // with ScedCode because the rename runs only on success. The
                                // exception itself is not recorded anywhere.
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "  Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        // A destination course with no unique source match is only listed and left
                        // untouched. Its sections are still processed in step 2, which matches on
                        // its own.
                        lbl_course_mismatches.Text = "Courses with no matching name/number from source year:";
                        DataRow drow2 = dt_course_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name;
                        dt_course_mismatches.Rows.Add(drow2);
                        num_course_mismatches += 1;
                    }
                }

                // step 2 - check the course-section table

                string instruction_method = "";
                string instruction_minutes = "";
                string instruction_language = "";

                // Walks every destination section and matches on course name, course number and
                // section id. All three must agree for the single source row to be found.
                for (int i = 0; i < dt_current_sections.Rows.Count; i++)
                {
                    course_name = dt_current_sections.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_sections.Rows[i]["CourseNum"].ToString();

                    section_id = dt_current_sections.Rows[i]["SectionID"].ToString();

                    instruction_method = dt_current_sections.Rows[i]["InstructionMethod"].ToString();

                    instruction_minutes = dt_current_sections.Rows[i]["InstructionMinutesPerTerm"].ToString();

                    instruction_language = dt_current_sections.Rows[i]["InstructionLanguage"].ToString();

                    course_name_final_string = "CourseName='" + course_name + "'" +
                                            " AND CourseNum = '" + course_num + "'" +
                                            " AND SectionID='" + section_id + "'";
                    dr = dt_prev_sections.Select(course_name_final_string);

                    if (dr.Length == 1)
                    {
                        string ouput_string_value_holder = "";

                        // InstructionMethod uses "CR" as its unset marker. A destination at CR
                        // takes any other source method, escaped and quoted.
                        if (dr[0]["InstructionMethod"].ToString() != "CR" && instruction_method == "CR")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " InstructionMethod='" + MySqlHelper.EscapeString(dr[0]["InstructionMethod"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",InstructionMethod='" + MySqlHelper.EscapeString(dr[0]["InstructionMethod"].ToString()) + "'";
                            }
                        }

                        // the marking indicator always carries over from the source year
                        if (ouput_string_value_holder == "")
                        {
                            ouput_string_value_holder = ouput_string_value_holder + " IsMarkingIndicator=" + dr[0]["IsMarkingIndicator"].ToString();
                        }
                        else
                        {
                            ouput_string_value_holder = ouput_string_value_holder + ",IsMarkingIndicator=" + dr[0]["IsMarkingIndicator"].ToString();
                        }

                        // InstructionMinutesPerTerm treats "1" as unset and copies any other
                        // source value unquoted. InstructionLanguage below does the same with
                        // "11".
                        if (dr[0]["InstructionMinutesPerTerm"].ToString() != "1" && instruction_minutes == "1")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " InstructionMinutesPerTerm=" + dr[0]["InstructionMinutesPerTerm"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",InstructionMinutesPerTerm=" + dr[0]["InstructionMinutesPerTerm"].ToString();
                            }
                        }

                        // The language rule copies only when the destination holds 11 and the
                        // source holds something else. A destination with any other language code
                        // keeps it.
                        if (dr[0]["InstructionLanguage"].ToString() != "11" && instruction_language == "11")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " InstructionLanguage=" + dr[0]["InstructionLanguage"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",InstructionLanguage=" + dr[0]["InstructionLanguage"].ToString();
                            }
                        }

                        // the primary teacher of record always carries over from the source year
                        if (ouput_string_value_holder == "")
                        {
                            ouput_string_value_holder = ouput_string_value_holder + " IsTeacherOfRecord_Primary=" + dr[0]["IsTeacherOfRecord_Primary"].ToString();
                        }
                        else
                        {
                            ouput_string_value_holder = ouput_string_value_holder + ",IsTeacherOfRecord_Primary=" + dr[0]["IsTeacherOfRecord_Primary"].ToString();
                        }

                        // For MN this test always passes, because IsMarkingIndicator and
                        // IsTeacherOfRecord_Primary are appended unconditionally above. Every
                        // matched MN section is therefore rewritten and counted, including
                        // sections whose values already equal the source.
                        if (ouput_string_value_holder != "")
                        {
                            // Section updates filter on both CourseNum and SectionID, which
                            // matches how the row was found except for the course name.
                            ouput_string = "UPDATE " + sCourseSectionsTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "'" +
                                " AND SectionID='" + MySqlHelper.EscapeString(section_id) + "';";

                            try
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                // This count includes sections where only the two always-copied
                                // fields were written, so in MN it usually equals the number of
                                // matched sections that did not fail.
                                num_section_updates += 1;
                                lbl_updated_section_records.Text = "Course Section Records Updated. ";

                                // prepare report with the records that had updates
                                DataRow drow2 = dt_section_updates.NewRow();
                                // Section report lines show the padded number, the course name and
                                // the section id, followed by the SET text exactly as it was sent.
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "     Update: " + ouput_string_value_holder;
                                dt_section_updates.Rows.Add(drow2);
                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "    Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        // An unmatched section is only listed. Its course may still have been
                        // updated in step 1, because the course and section passes match
                        // independently.
                        lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from source year:";
                        DataRow drow2 = dt_section_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + ";";
                        dt_section_mismatches.Rows.Add(drow2);
                        num_section_mismatches += 1;
                    }
                }
            }
            //-----------begin wisconsin--------------
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                // WI keeps the MN structure with its own field list. It queries the destination
                // courses again and works from that result instead of the table loaded at the
                // start of the method.
                string sc_code_String = "";
                string ed_code_String = "";
                string lc_code_String = "";
                string ce_code_String = "";
                string e_code_String = "";
                string fe_code_String = "";
                string alt_code_String = "";

                dt_current_courses = LoadDestinationYearCourses(dest_year);

                for (int i = 0; i < dt_current_courses.Rows.Count; i++)
                {
                    course_name = dt_current_courses.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_courses.Rows[i]["CourseNum"].ToString();

                    sc_code_String = dt_current_courses.Rows[i]["StateCourseCode"].ToString().Trim();

                    lc_code_String = dt_current_courses.Rows[i]["LongCourseName"].ToString();

                    // College credit again goes through My_atof, so unparsable destination text
                    // counts as zero credit and can be filled.
                    ce_code_String = dt_current_courses.Rows[i]["CollegeCreditEarned"].ToString();
                    double ce = My_atof(ce_code_String);

                    e_code_String = dt_current_courses.Rows[i]["Equivalency"].ToString();
                    fe_code_String = dt_current_courses.Rows[i]["WorldLanguage"].ToString();

                    alt_code_String = dt_current_courses.Rows[i]["AlternativeEducationProgram"].ToString();
                    ed_code_String = dt_current_courses.Rows[i]["RalvoBexCourseCode"].ToString();


                    course_name_final_string = "CourseName='" + course_name + "' AND CourseNum = '" + course_num + "'";
                    dr = dt_prev_courses.Select(course_name_final_string);

                    if (dr.Length == 1)
                    {
                        // first check if previous course value has data and current one does not then upsdate the current year record
                        string ouput_string_value_holder = "";

                        // WI uses the same fill-if-empty rule for the state code, long name and
                        // text fields as MN, plus RalvoBexCourseCode. For RalvoBexCourseCode, "0" is the
                        // unset value.
                        if (dr[0]["StateCourseCode"].ToString().Trim() != "" && sc_code_String.Trim() == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString().Trim()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString().Trim()) + "'";
                            }
                        }

                        // The source RalvoBexCourseCode is trimmed before comparison, but the
                        // destination value is not. A destination "0" with surrounding spaces is
                        // therefore not seen as unset.
                        if (dr[0]["RalvoBexCourseCode"].ToString().Trim() != "0" && ed_code_String == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " RalvoBexCourseCode='" + MySqlHelper.EscapeString(dr[0]["RalvoBexCourseCode"].ToString().Trim()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",RalvoBexCourseCode='" + MySqlHelper.EscapeString(dr[0]["RalvoBexCourseCode"].ToString().Trim()) + "'";
                            }
                        }

                        // LongCourseName, Equivalency, WorldLanguage and
                        // AlternativeEducationProgram use the exact-empty test: a non-empty source
                        // and an exactly empty destination, copied escaped and quoted.
                        if (dr[0]["LongCourseName"].ToString() != "" && lc_code_String == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " LongCourseName='" + MySqlHelper.EscapeString(dr[0]["LongCourseName"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",LongCourseName='" + MySqlHelper.EscapeString(dr[0]["LongCourseName"].ToString()) + "'";
                            }
                        }

                        if (dr[0]["Equivalency"].ToString() != "" && e_code_String == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " Equivalency='" + MySqlHelper.EscapeString(dr[0]["Equivalency"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",Equivalency='" + MySqlHelper.EscapeString(dr[0]["Equivalency"].ToString()) + "'";
                            }

                        }

                        if (dr[0]["WorldLanguage"].ToString() != "" && fe_code_String == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " WorldLanguage='" + MySqlHelper.EscapeString(dr[0]["WorldLanguage"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",WorldLanguage='" + MySqlHelper.EscapeString(dr[0]["WorldLanguage"].ToString()) + "'";
                            }

                        }

                        if (dr[0]["AlternativeEducationProgram"].ToString() != "" && alt_code_String == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " AlternativeEducationProgram='" + MySqlHelper.EscapeString(dr[0]["AlternativeEducationProgram"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",AlternativeEducationProgram='" + MySqlHelper.EscapeString(dr[0]["AlternativeEducationProgram"].ToString()) + "'";
                            }
                        }

                        // Same numeric rule as MN: the source must be nonzero and the destination
                        // zero, and the source text is inserted unquoted as written.
                        if (My_atof(dr[0]["CollegeCreditEarned"].ToString()) != 0.0 && ce == 0)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " CollegeCreditEarned=" + dr[0]["CollegeCreditEarned"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",CollegeCreditEarned=" + dr[0]["CollegeCreditEarned"].ToString();
                            }

                        }

                        if (ouput_string_value_holder != "")
                        {
                            // if found, update the current year courses table if there is data to do this for
                            ouput_string = "UPDATE " + sCoursesTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "';";

                            // As in MN, the UPDATE keys on CourseNum only, and a failure goes to
                            // the error report without stopping the loop.
                            try
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                num_updates += 1;
                                lbl_updated_records.Text = "Course Records Updated. ";

                                // prepare report with the records that had updates
                                DataRow drow2 = dt_course_updates.NewRow();

                                // ScedCode is renamed only in the report text here as well. The WI
                                // statement itself used the database names ScedCode and
                                // RalvoBexCourseCode.
                                if (ouput_string_value_holder.Contains("ScedCode"))
                                {
                                    ouput_string_value_holder = ouput_string_value_holder.Replace("ScedCode", "StateCourseCode");
                                }
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "     Update: " + ouput_string_value_holder;

                                dt_course_updates.Rows.Add(drow2);
                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "  Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        lbl_course_mismatches.Text = "Courses with no matching name/number from source year:";
                        DataRow drow2 = dt_course_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name;
                        dt_course_mismatches.Rows.Add(drow2);
                        num_course_mismatches += 1;
                    }
                }

                // step 2 - check the course-section table

                string classroom_type = "";
                string dual_enroll_credit = "";
                string bilingual_esl = "";
                string is_distance_ed = "";
                string is_virtual_online_ed = "";
                string is_project_based = "";
                string part_time = "";


                // The WI section pass uses two kinds of rule. ClassroomType ("S"),
                // DualEnrollCredit and BilingualEsl ("NA") are filled only from a default. The
                // three flags and PartTimeOpenEnrollmentDistrict are copied on any difference,
                // which can overwrite values already set in the destination.
                for (int i = 0; i < dt_current_sections.Rows.Count; i++)
                {
                    course_name = dt_current_sections.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_sections.Rows[i]["CourseNum"].ToString();

                    section_id = dt_current_sections.Rows[i]["SectionID"].ToString();

                    classroom_type = dt_current_sections.Rows[i]["ClassroomType"].ToString();

                    dual_enroll_credit = dt_current_sections.Rows[i]["DualEnrollCredit"].ToString();

                    bilingual_esl = dt_current_sections.Rows[i]["BilingualEsl"].ToString();

                    is_distance_ed = dt_current_sections.Rows[i]["IsDistanceEducation"].ToString();

                    is_virtual_online_ed = dt_current_sections.Rows[i]["IsVirtualOnlineEducation"].ToString();

                    is_project_based = dt_current_sections.Rows[i]["IsProjectBased"].ToString();

                    part_time = dt_current_sections.Rows[i]["PartTimeOpenEnrollmentDistrict"].ToString();

                    course_name_final_string = "CourseName='" + course_name + "'" +
                                            " AND CourseNum = '" + course_num + "'" +
                                            " AND SectionID='" + section_id + "'";
                    dr = dt_prev_sections.Select(course_name_final_string);

                    if (dr.Length == 1)
                    {
                        // first check if previous course value has data and current one does not then upsdate the current year record
                        string ouput_string_value_holder = "";

                        // ClassroomType is copied only when the destination is still "S" and the
                        // source holds something else, escaped and quoted.
                        if (dr[0]["ClassroomType"].ToString() != "S" && classroom_type == "S")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " ClassroomType='" + MySqlHelper.EscapeString(dr[0]["ClassroomType"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",ClassroomType='" + MySqlHelper.EscapeString(dr[0]["ClassroomType"].ToString()) + "'";
                            }
                        }

                        // DualEnrollCredit is copied only when the destination is "NA" and the
                        // source is not. BilingualEsl below follows the same rule.
                        if (dr[0]["DualEnrollCredit"].ToString() != "NA" && dual_enroll_credit == "NA")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " DualEnrollCredit='" + MySqlHelper.EscapeString(dr[0]["DualEnrollCredit"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",DualEnrollCredit='" + MySqlHelper.EscapeString(dr[0]["DualEnrollCredit"].ToString()) + "'";
                            }
                        }

                        // The distance, virtual and project-based flags are copied whenever the
                        // source and destination text differ, in either direction. A source
                        // "False" therefore clears a destination "True", and the values go in
                        // unquoted.
                        if (dr[0]["IsDistanceEducation"].ToString() != is_distance_ed)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " IsDistanceEducation=" + dr[0]["IsDistanceEducation"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",IsDistanceEducation=" + dr[0]["IsDistanceEducation"].ToString();
                            }
                        }

                        if (dr[0]["IsVirtualOnlineEducation"].ToString() != is_virtual_online_ed)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " IsVirtualOnlineEducation=" + dr[0]["IsVirtualOnlineEducation"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",IsVirtualOnlineEducation=" + dr[0]["IsVirtualOnlineEducation"].ToString();
                            }
                        }

                        if (dr[0]["BilingualEsl"].ToString() != "NA" && bilingual_esl == "NA")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " BilingualEsl='" + MySqlHelper.EscapeString(dr[0]["BilingualEsl"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",BilingualEsl='" + MySqlHelper.EscapeString(dr[0]["BilingualEsl"].ToString()) + "'";
                            }
                        }

                        // IsProjectBased uses the same copy-on-difference rule as the other two
                        // flags, so after a successful update it always equals the source text.
                        if (dr[0]["IsProjectBased"].ToString() != is_project_based)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " IsProjectBased=" + dr[0]["IsProjectBased"].ToString();
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",IsProjectBased=" + dr[0]["IsProjectBased"].ToString();
                            }
                        }

                        // A field value becomes text even when it is DBNull, which gives an empty
                        // string, so the null test here always holds and only the inequality
                        // decides. An empty source value therefore overwrites a filled destination
                        // district with ''.
                        if (dr[0]["PartTimeOpenEnrollmentDistrict"].ToString() != part_time && dr[0]["PartTimeOpenEnrollmentDistrict"].ToString() != null)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " PartTimeOpenEnrollmentDistrict='" + MySqlHelper.EscapeString(dr[0]["PartTimeOpenEnrollmentDistrict"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",PartTimeOpenEnrollmentDistrict='" + MySqlHelper.EscapeString(dr[0]["PartTimeOpenEnrollmentDistrict"].ToString()) + "'";
                            }
                        }


                        // Unlike MN, WI sections have no unconditional fields, so a section whose
                        // values already agree sends no statement and is not counted.
                        if (ouput_string_value_holder != "")
                        {
                            // if found, update the current year courses table if there is data to do this for
                            ouput_string = "UPDATE " + sCourseSectionsTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "'" +
                                " AND SectionID='" + MySqlHelper.EscapeString(section_id) + "';";

                            try
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                num_section_updates += 1;
                                lbl_updated_section_records.Text = "Course Section Records Updated. ";

                                // prepare report with the records that had updates
                                DataRow drow2 = dt_section_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "     Update: " + ouput_string_value_holder;
                                dt_section_updates.Rows.Add(drow2);
                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "    Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from source year:";
                        DataRow drow2 = dt_section_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + ";";
                        dt_section_mismatches.Rows.Add(drow2);
                        num_section_mismatches += 1;
                    }
                }
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                // NE carries only the state course code at course level, using the trimmed
                // fill-if-empty test. It also queries the destination courses again before
                // looping.
                string sc_code_String = "";

                dt_current_courses = LoadDestinationYearCourses(dest_year);

                // For the course table NE
                // check for nondestructive updates and build SQL table update values
                for (int i = 0; i < dt_current_courses.Rows.Count; i++)
                {
                    course_name = dt_current_courses.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_courses.Rows[i]["CourseNum"].ToString();

                    sc_code_String = dt_current_courses.Rows[i]["StateCourseCode"].ToString().Trim();

                    course_name_final_string = "CourseName='" + course_name + "' AND CourseNum = '" + course_num + "'";
                    dr = dt_prev_courses.Select(course_name_final_string);

                    if (dr.Length == 1)
                    {
                        // first check if previous course value has data and current one does not then upsdate the current year record
                        string ouput_string_value_holder = "";
                        // Both sides are trimmed here. A source of spaces counts as empty and is
                        // not copied, and a destination of spaces counts as empty and is filled.
                        if (dr[0]["StateCourseCode"].ToString().Trim() != "" && sc_code_String.Trim() == "")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString().Trim()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString().Trim()) + "'";
                            }
                        }

                        if (ouput_string_value_holder != "")
                        {
                            // if found, update the current year courses table if there is data to do this for
                            ouput_string = "UPDATE " + sCoursesTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "';";

                            try
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                num_updates += 1;
                                lbl_updated_records.Text = "Course Records Updated. ";

                                // prepare report with the records that had updates
                                DataRow drow2 = dt_course_updates.NewRow();

                                if (ouput_string_value_holder.Contains("ScedCode"))
                                {
                                    ouput_string_value_holder = ouput_string_value_holder.Replace("ScedCode", "StateCourseCode");
                                }
                                // The report shows StateCourseCode in place of ScedCode, as in the
                                // MN and WI branches, since the NE load queries use the same
                                // alias.
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "     Update: " + ouput_string_value_holder;

                                dt_course_updates.Rows.Add(drow2);
                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "  Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        lbl_course_mismatches.Text = "Courses with no matching name/number from source year:";
                        DataRow drow2 = dt_course_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name;
                        dt_course_mismatches.Rows.Add(drow2);
                        num_course_mismatches += 1;
                    }
                }

                // step 2 - check the course-section table

                string controlling_district;
                string delivery_model;
                string dual_credit;

                // In the NE section pass, ControllingDistrict is copied on any difference, while
                // DeliveryModel and DualCredit fill only a destination still at "0". All three are
                // written quoted.
                for (int i = 0; i < dt_current_sections.Rows.Count; i++)
                {
                    course_name = dt_current_sections.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_sections.Rows[i]["CourseNum"].ToString();

                    section_id = dt_current_sections.Rows[i]["SectionID"].ToString();

                    controlling_district = dt_current_sections.Rows[i]["ControllingDistrict"].ToString();
                    delivery_model = dt_current_sections.Rows[i]["DeliveryModel"].ToString();
                    dual_credit = dt_current_sections.Rows[i]["DualCredit"].ToString();

                    course_name_final_string = "CourseName='" + course_name + "'" +
                                            " AND CourseNum = '" + course_num + "'" +
                                            " AND SectionID='" + section_id + "'";

                    dr = dt_prev_sections.Select(course_name_final_string);

                    if (dr.Length == 1)
                    {
                        // first check if previous course value has data and current one does not then upsdate the current year record
                        string ouput_string_value_holder = "";

                        // As with the WI district field, the null test cannot fail once the value
                        // is text. Any differing source value, an empty one included, replaces the
                        // destination district.
                        if (dr[0]["ControllingDistrict"].ToString() != controlling_district && dr[0]["ControllingDistrict"].ToString() != null)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " ControllingDistrict='" + MySqlHelper.EscapeString(dr[0]["ControllingDistrict"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",ControllingDistrict='" + MySqlHelper.EscapeString(dr[0]["ControllingDistrict"].ToString()) + "'";
                            }
                        }

                        // DeliveryModel and DualCredit are copied when the destination holds "0"
                        // and the source does not, so source "2" over "0" gives DeliveryModel='2'.
                        if (dr[0]["DeliveryModel"].ToString() != "0" && delivery_model == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " DeliveryModel='" + MySqlHelper.EscapeString(dr[0]["DeliveryModel"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",DeliveryModel='" + MySqlHelper.EscapeString(dr[0]["DeliveryModel"].ToString()) + "'";
                            }
                        }

                        if (dr[0]["DualCredit"].ToString() != "0" && dual_credit == "0")
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " DualCredit='" + MySqlHelper.EscapeString(dr[0]["DualCredit"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",DualCredit='" + MySqlHelper.EscapeString(dr[0]["DualCredit"].ToString()) + "'";
                            }
                        }

                        // it is important to hold this until the end to add to the update command
                        if (ouput_string_value_holder != "")
                        {
                            // if found, update the current year courses table if there is data to do this for
                            ouput_string = "UPDATE " + sCourseSectionsTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "'" +
                                " AND SectionID='" + MySqlHelper.EscapeString(section_id) + "';";

                            try
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                num_section_updates += 1;
                                lbl_updated_section_records.Text = "Course Section Records Updated. ";

                                // prepare report with the records that had updates
                                DataRow drow2 = dt_section_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "     Update: " + ouput_string_value_holder;
                                dt_section_updates.Rows.Add(drow2);

                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "    Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from source year:";
                        DataRow drow2 = dt_section_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + ";";
                        dt_section_mismatches.Rows.Add(drow2);
                        num_section_mismatches += 1;
                    }
                }
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                // For the course table IA
                // check for nondestructive updates and build SQL table update values
                string crit_recov_code_str;
                string c_com_no_code_str;
                string a_prov_area_code_str;
                string s_code_str;

                // IA uses the column names straight from the table, ScedCode included, because its
                // load queries add no alias. The report below therefore keeps ScedCode and does
                // not rename it.
                dt_current_courses = LoadDestinationYearCourses(dest_year);

                for (int i = 0; i < dt_current_courses.Rows.Count; i++)
                {
                    course_name = dt_current_courses.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_courses.Rows[i]["CourseNum"].ToString();

                    crit_recov_code_str = dt_current_courses.Rows[i]["CreditRecoveryCourse"].ToString().Trim();


                    c_com_no_code_str = dt_current_courses.Rows[i]["CommonCourseNumber"].ToString().Trim();

                    a_prov_area_code_str = dt_current_courses.Rows[i]["AccredProgramArea"].ToString().Trim();

                    s_code_str = dt_current_courses.Rows[i]["ScedCode"].ToString().Trim();

                    course_name_final_string = "CourseName='" + course_name + "' AND CourseNum = '" + course_num + "'";
                    dr = dt_prev_courses.Select(course_name_final_string);

                    if (dr.Length == 1)
                    {
                        // first check if previous course value has data and current one does not then upsdate the current year record
                        string ouput_string_value_holder = "";

                        // IA course rules mostly overwrite rather than fill. CreditRecoveryCourse
                        // and AccredProgramArea are copied whenever the trimmed values differ,
                        // even when the source is empty. CommonCourseNumber and ScedCode are
                        // copied only from a non-empty source that differs.
                        if (dr[0]["CreditRecoveryCourse"].ToString().Trim() != crit_recov_code_str)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                // CreditRecoveryCourse is written unquoted with a trailing space,
                                // so the source text must already be a valid SQL value as it
                                // stands.
                                ouput_string_value_holder = ouput_string_value_holder + " CreditRecoveryCourse=" + dr[0]["CreditRecoveryCourse"].ToString().Trim() + " ";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",CreditRecoveryCourse=" + dr[0]["CreditRecoveryCourse"].ToString().Trim() + " ";
                            }
                        }

                        // A non-empty source CommonCourseNumber replaces any differing destination
                        // value, not only an empty one. An empty source leaves the destination
                        // alone.
                        if (dr[0]["CommonCourseNumber"].ToString().Trim() != "" && c_com_no_code_str != dr[0]["CommonCourseNumber"].ToString().Trim())
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " CommonCourseNumber='" + MySqlHelper.EscapeString(dr[0]["CommonCourseNumber"].ToString().Trim()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",CommonCourseNumber='" + MySqlHelper.EscapeString(dr[0]["CommonCourseNumber"].ToString().Trim()) + "'";
                            }
                        }

                        // AccredProgramArea is compared after trimming both sides and is written
                        // trimmed, escaped and quoted. A source of "" therefore clears a filled
                        // destination.
                        if (dr[0]["AccredProgramArea"].ToString().Trim() != a_prov_area_code_str)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " AccredProgramArea='" + MySqlHelper.EscapeString(dr[0]["AccredProgramArea"].ToString().Trim()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",AccredProgramArea='" + MySqlHelper.EscapeString(dr[0]["AccredProgramArea"].ToString().Trim()) + "'";
                            }
                        }

                        // ScedCode follows the same non-empty-and-different rule as
                        // CommonCourseNumber, so a source code of "" never clears the destination.
                        if (dr[0]["ScedCode"].ToString().Trim() != "" && dr[0]["ScedCode"].ToString().Trim() != s_code_str)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " ScedCode='" + MySqlHelper.EscapeString(dr[0]["ScedCode"].ToString().Trim()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",ScedCode='" + MySqlHelper.EscapeString(dr[0]["ScedCode"].ToString().Trim()) + "'";
                            }

                        }

                        if (ouput_string_value_holder != "")
                        {
                            // if found, update the current year courses table if there is data to do this for
                            ouput_string = "UPDATE " + sCoursesTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "';";

                            try
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                num_updates += 1;
                                lbl_updated_records.Text = "Course Records Updated. ";

                                DataRow drow2 = dt_course_updates.NewRow();
                                // No ScedCode rename happens here, because the IA tables loaded by
                                // this page already carry that column name.
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "     Update: " + ouput_string_value_holder;
                                dt_course_updates.Rows.Add(drow2);
                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "  Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        lbl_course_mismatches.Text = "Courses with no matching name/number from source year:";
                        DataRow drow2 = dt_course_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name;
                        dt_course_mismatches.Rows.Add(drow2);
                        num_course_mismatches += 1;
                    }
                }

                // step 2 - check the course-section table

                string inst_prov;
                string del_meth;
                string origin;
                string fte;

                // IA sections copy each of their four fields whenever the source and destination
                // text differ. The null tests always pass once the value is text, so an empty
                // source value overwrites a filled one. All four are written escaped and quoted.
                for (int i = 0; i < dt_current_sections.Rows.Count; i++)
                {
                    course_name = dt_current_sections.Rows[i]["CourseName"].ToString();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                    course_num = dt_current_sections.Rows[i]["CourseNum"].ToString();

                    section_id = dt_current_sections.Rows[i]["SectionID"].ToString();

                    inst_prov = dt_current_sections.Rows[i]["InstitutionProviding"].ToString();

                    del_meth = dt_current_sections.Rows[i]["DeliveryMethod"].ToString();

                    origin = dt_current_sections.Rows[i]["Origination"].ToString();

                    fte = dt_current_sections.Rows[i]["FteForSupplementalWeighting"].ToString();

                    course_name_final_string = "CourseName='" + course_name + "'" +
                                            " AND CourseNum = '" + course_num + "'" +
                                            " AND SectionID='" + section_id + "'";
                    dr = dt_prev_sections.Select(course_name_final_string);

                    if (dr.Length == 1)
                    {
                        // first check if previous course value has data and current one does not then upsdate the current year record
                        string ouput_string_value_holder = "";

                        if (dr[0]["InstitutionProviding"].ToString() != inst_prov && dr[0]["InstitutionProviding"].ToString() != null)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " InstitutionProviding='" + MySqlHelper.EscapeString(dr[0]["InstitutionProviding"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",InstitutionProviding='" + MySqlHelper.EscapeString(dr[0]["InstitutionProviding"].ToString()) + "'";
                            }
                        }

                        if (dr[0]["DeliveryMethod"].ToString() != del_meth && dr[0]["DeliveryMethod"].ToString() != null)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " DeliveryMethod='" + MySqlHelper.EscapeString(dr[0]["DeliveryMethod"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",DeliveryMethod='" + MySqlHelper.EscapeString(dr[0]["DeliveryMethod"].ToString()) + "'";
                            }
                        }

                        if (dr[0]["Origination"].ToString() != origin && dr[0]["Origination"].ToString() != null)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " Origination='" + MySqlHelper.EscapeString(dr[0]["Origination"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",Origination='" + MySqlHelper.EscapeString(dr[0]["Origination"].ToString()) + "'";
                            }
                        }

                        if (dr[0]["FteForSupplementalWeighting"].ToString() != fte && dr[0]["FteForSupplementalWeighting"].ToString() != null)
                        {
                            if (ouput_string_value_holder == "")
                            {
                                ouput_string_value_holder = ouput_string_value_holder + " FteForSupplementalWeighting='" + MySqlHelper.EscapeString(dr[0]["FteForSupplementalWeighting"].ToString()) + "'";
                            }
                            else
                            {
                                ouput_string_value_holder = ouput_string_value_holder + ",FteForSupplementalWeighting='" + MySqlHelper.EscapeString(dr[0]["FteForSupplementalWeighting"].ToString()) + "'";
                            }
                        }

                        if (ouput_string_value_holder != "")
                        {
                            // if found, update the current year courses table if there is data to do this for
                            ouput_string = "UPDATE " + sCourseSectionsTableName +
                                " SET " + ouput_string_value_holder +
                                " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "'" +
                                " AND SectionID='" + MySqlHelper.EscapeString(section_id) + "';";

                            try
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(ouput_string);
                                num_section_updates += 1;
                                lbl_updated_section_records.Text = "Course Section Records Updated. ";

                                // prepare report with the records that had updates
                                DataRow drow2 = dt_section_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "     Update: " + ouput_string_value_holder;
                                dt_section_updates.Rows.Add(drow2);

                            }
                            catch (Exception ex)
                            {
                                // log the error
                                lbl_update_errors.Text = "Error updating for record. ";

                                // add error to log report
                                DataRow drow2 = dt_error_updates.NewRow();
                                drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + "    Update: " + ouput_string_value_holder;
                                dt_error_updates.Rows.Add(drow2);

                                error_updates = true;
                            }
                        }
                    }
                    else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                    {
                        lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from source year:";
                        DataRow drow2 = dt_section_mismatches.NewRow();
                        drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " Crs: " + course_name + "  Sec: " + section_id + ";";
                        dt_section_mismatches.Rows.Add(drow2);
                        num_section_mismatches += 1;
                    }
                }
            }
            #endregion

            // The full summary is shown when at least one course or section UPDATE succeeded. For
            // MN this holds once any section matches without error, because matched MN sections
            // are always updated.
            if (num_updates > 0 || num_section_updates > 0)
            {
                DataRow drow = dt_summary.NewRow();
                // The year lines show the four-digit span from the top of the method, such as
                // "2324", not the list value 2023.
                drow["ERROR"] = "Course data imported from year: " + two_digit_year;
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course data imported to year: " + two_digit_dest_year;
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Records Updated: " + num_updates.ToString();
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Records from current year with no matching course in source year: " + num_course_mismatches.ToString();
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Section Records Updated: " + num_section_updates.ToString();
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Section Records from current year with no matching course section in source year: " + num_section_mismatches.ToString();
                dt_summary.Rows.Add(drow);

                // Each detail list appears only when it has rows, so the mismatch and error lists
                // can show alongside the update lists.
                if (num_updates > 0)
                {
                    lbl_updated_records.Visible = true;
                    rpt_updated_records.Visible = true;
                    rpt_updated_records.DataSource = dt_course_updates;
                    rpt_updated_records.DataBind();
                }

                if (num_section_updates > 0)
                {
                    lbl_updated_section_records.Visible = true;
                    rpt_updated_section_records.Visible = true;
                    rpt_updated_section_records.DataSource = dt_section_updates;
                    rpt_updated_section_records.DataBind();
                }

                if (num_course_mismatches > 0)
                {
                    lbl_course_mismatches.Visible = true;
                    rpt_course_mismatches.Visible = true;
                    rpt_course_mismatches.DataSource = dt_course_mismatches;
                    rpt_course_mismatches.DataBind();
                }

                if (num_section_mismatches > 0)
                {
                    lbl_course_section_mismatches.Visible = true;
                    rpt_course_section_mismatches.Visible = true;
                    rpt_course_section_mismatches.DataSource = dt_section_mismatches;
                    rpt_course_section_mismatches.DataBind();
                }

                if (error_updates)
                {
                    lbl_update_errors.Visible = true;
                    rpt_update_errors.Visible = true;
                    rpt_update_errors.DataSource = dt_error_updates;
                    rpt_update_errors.DataBind();
                }

                ph_summary.Visible = true;

                // The radio, directions and internal button are hidden so the summary takes the
                // place of the import controls. btn_cancel_summary_Click brings them back.
                ph_import_method_radio.Visible = false;

                ph_import_directions.Visible = false;

                ph_import_internal.Visible = false;

                rpt_summary.DataSource = dt_summary;
                rpt_summary.DataBind();
            }
            else // if there were no valid updates
            {
                // Reached when no statement succeeded, which includes a run where every attempted
                // UPDATE failed. The error list is still bound below, so those failures stay
                // visible.
                DataRow drow = dt_summary.NewRow();
                drow["ERROR"] = "Course data imported from year: " + two_digit_year;
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "No Course Records Required Updating";
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Records from current year with no matching course in source year: " + num_course_mismatches.ToString();
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "No Course Section Records Required Updating";
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Section Records from current year with no matching course section in source year: " + num_section_mismatches.ToString();
                dt_summary.Rows.Add(drow);

                if (num_course_mismatches > 0)
                {
                    lbl_course_mismatches.Visible = true;
                    rpt_course_mismatches.Visible = true;
                    rpt_course_mismatches.DataSource = dt_course_mismatches;
                    rpt_course_mismatches.DataBind();
                }

                if (num_section_mismatches > 0)
                {
                    lbl_course_section_mismatches.Visible = true;
                    rpt_course_section_mismatches.Visible = true;
                    rpt_course_section_mismatches.DataSource = dt_section_mismatches;
                    rpt_course_section_mismatches.DataBind();
                }

                if (error_updates)
                {
                    lbl_update_errors.Visible = true;
                    rpt_update_errors.Visible = true;
                    rpt_update_errors.DataSource = dt_error_updates;
                    rpt_update_errors.DataBind();
                }

                ph_summary.Visible = true;

                // Only the internal button is hidden here. The radio and directions keep the
                // visibility they already had.
                ph_import_internal.Visible = false;

                rpt_summary.DataSource = dt_summary;
                rpt_summary.DataBind();
            }

            // The completion entry names the destination list value, such as 2023, while the
            // summary shows the span form.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Completed importing course data for year " + dest_year + ".");
        }

        // get a list of all courses in the destination year
        protected DataTable LoadDestinationYearCourses(string destination_year)
        {
            // Builds the destination courses table name from the year the same way importInternal
            // does and returns one row per course with a non-empty name, ordered by name. The
            // column list depends on the licensed state and must match LoadSourceYearCourses,
            // because the import loops read both tables by the same column names.
            int year = Convert.ToInt32(destination_year);
            string two_digit_dest_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
            string sCoursesTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Courses", two_digit_dest_year));

            string SqlStatement = "";

            DataTable dtCourseInfo = new DataTable();

            // MN, WI and NE return ScedCode under the alias StateCourseCode, while IA returns it
            // as ScedCode. For a state outside these four, SqlStatement stays empty and that empty
            // text is what gets passed to RunSqlQuerywithDataTable.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                SqlStatement = "SELECT c.CourseNum, c.CourseName, c.ScedCode as StateCourseCode, c.LongCourseName, c.CollegeCode, c.CollegeCourseCode, c.CollegeCreditEarned, c.CourseLevel, c.StandardAddressed, c.Calendar, c.AcademicYear, c.RecordType, c.SequenceNumber, c.SequenceLimit, c.IsGradRequirement, c.IsEndOfCourse, c.PerkinsTSA, c.RubricLevels FROM " + sCoursesTableName + " c " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName;";
            }
            //------------begin wisconsin--------
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                SqlStatement = "SELECT c.CourseNum, c.CourseName, c.ScedCode as StateCourseCode, c.RalvoBexCourseCode, c.LongCourseName, c.CollegeCreditEarned, c.Equivalency, c.WorldLanguage, c.AlternativeEducationProgram FROM " + sCoursesTableName + " c " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                SqlStatement = "SELECT c.CourseNum, c.CourseName, c.ScedCode as StateCourseCode FROM " + sCoursesTableName + " c " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlStatement = "SELECT c.CourseNum, c.CourseName, c.CommonCourseNumber , c.AccredProgramArea , c.CreditRecoveryCourse , c.ScedCode  FROM " + sCoursesTableName + " c " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName;";
            }

            dtCourseInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SqlStatement);

            return dtCourseInfo;
        }

        protected DataTable LoadSourceYearCourses(string source_year)
        {   // get a list of all courses in the source year
            // The source-year counterpart of LoadDestinationYearCourses. The column lists for each
            // state are identical, so each Select result row has the same fields as the
            // destination row it is compared with.
            int year = Convert.ToInt32(source_year);
            string two_digit_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
            string sCoursesTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Courses", two_digit_year));

            string SqlStatement = "";

            DataTable dtCourseInfo= new DataTable();

           // The WHERE clause drops courses with an empty or null name. Such source courses can
           // never match, and destination courses with no name never appear in the loops.
           if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
           {
               SqlStatement = "SELECT c.CourseNum, c.CourseName, c.ScedCode as StateCourseCode, c.LongCourseName, c.CollegeCode, c.CollegeCourseCode, c.CollegeCreditEarned, c.CourseLevel, c.StandardAddressed, c.Calendar, c.AcademicYear, c.RecordType, c.SequenceNumber, c.SequenceLimit, c.IsGradRequirement, c.IsEndOfCourse, c.PerkinsTSA, c.RubricLevels FROM " + sCoursesTableName + " c "
                   + " WHERE c.CourseName != '' and c.CourseName is not null  ORDER BY c.CourseName;";
           }
            //------begin wisconsin--------
           else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                SqlStatement = "SELECT c.CourseNum, c.CourseName, c.ScedCode as StateCourseCode, c.RalvoBexCourseCode, c.LongCourseName, c.CollegeCreditEarned, c.Equivalency, c.WorldLanguage, c.AlternativeEducationProgram FROM " + sCoursesTableName + " c " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                SqlStatement = "SELECT c.CourseNum, c.CourseName, c.ScedCode as StateCourseCode FROM " + sCoursesTableName + " c " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlStatement = "SELECT c.CourseNum, c.CourseName, c.CommonCourseNumber , c.AccredProgramArea , c.CreditRecoveryCourse , c.ScedCode  FROM " + sCoursesTableName + " c " +
                    " WHERE c.CourseName != '' and c.CourseName is not null  ORDER BY c.CourseName;";
            }

            dtCourseInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SqlStatement);
        
            return dtCourseInfo;
        }

        /// <summary>
        /// Sends any uploaded file to the MN parser, whatever the licensed state. The returned
        /// table has the MN course columns, without PerkinsTSA or RubricLevels.
        /// </summary>
        protected DataTable ParsesourceYearCourses(Byte[] fileContent, DataTable dtUnknownTests)
        {
            return updateFrom_MN_File(fileContent, dtUnknownTests);
        }

        // get a list of all course sections in the destination year
        protected DataTable LoadDestinationYearCourseSections(string destination_year)
        {
            // Loads the destination sections joined to their course to get the name. The WHERE on
            // c.CourseName drops sections whose CourseNum has no course row, since the left join
            // gives them a null name, so only sections of named courses are compared.
            int year = Convert.ToInt32(destination_year);
            string two_digit_dest_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
            string sCoursesTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Courses", two_digit_dest_year));
            string sCourseSectionsTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("CourseSections", two_digit_dest_year));

            string SqlStatement = "";

            DataTable dtCourseInfo = new DataTable();

            // The column lists for each state must match LoadSourceYearCourseSections. A course
            // number that appears on more than one course row repeats its sections here, and on
            // the source side that makes the match ambiguous, so those sections end up listed as
            // mismatches.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.InstructionMethod, cs.IsMarkingIndicator, cs.InstructionMinutesPerTerm, cs.InstructionLanguage, cs.IsTeacherOfRecord_Primary " +
                    "FROM " + sCourseSectionsTableName + " cs " +
                    " LEFT JOIN " + sCoursesTableName + " c " +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }
            //---------------begin wisconsin-------------------
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.ClassroomType, cs.DualEnrollCredit, cs.IsDistanceEducation, cs.IsVirtualOnlineEducation, cs.BilingualEsl, cs.IsProjectBased, cs.PartTimeOpenEnrollmentDistrict " +
                    " FROM " + sCourseSectionsTableName + " cs LEFT JOIN " + sCoursesTableName + " c" +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.ControllingDistrict, cs.DeliveryModel, cs.DualCredit " +
                    " FROM " + sCourseSectionsTableName + " cs LEFT JOIN " + sCoursesTableName + " c" +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.InstitutionProviding, cs.DeliveryMethod, cs.Origination, cs.FteForSupplementalWeighting " +
                    " FROM " + sCourseSectionsTableName + " cs LEFT JOIN " + sCoursesTableName + " c" +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }

            dtCourseInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SqlStatement);

            return dtCourseInfo;
        }

        protected DataTable LoadSourceYearCourseSections(string source_year)
        {
            // get a list of all course sections in the source year
            int year = Convert.ToInt32(source_year);
            // Same query shape as the destination version, built on the source year's tables. Rows
            // come back ordered by name, number and section id.
            string two_digit_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
            string sCoursesTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Courses", two_digit_year));
            string sCourseSectionsTableName = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.GetAYearTablename("CourseSections", two_digit_year));

            string SqlStatement = "";

            DataTable dtCourseInfo = new DataTable();

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.InstructionMethod, cs.IsMarkingIndicator, cs.InstructionMinutesPerTerm, cs.InstructionLanguage, cs.IsTeacherOfRecord_Primary " +
                    "FROM " + sCourseSectionsTableName + " cs " +
                    " LEFT JOIN " + sCoursesTableName + " c " +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }
            //-------beginning wisconsin----------
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.ClassroomType, cs.DualEnrollCredit, cs.IsDistanceEducation, cs.IsVirtualOnlineEducation, cs.BilingualEsl, cs.IsProjectBased, cs.PartTimeOpenEnrollmentDistrict" +
                    " FROM " + sCourseSectionsTableName + " cs LEFT JOIN " + sCoursesTableName + " c" +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.ControllingDistrict, cs.DeliveryModel, cs.DualCredit " +
                    " FROM " + sCourseSectionsTableName + " cs LEFT JOIN " + sCoursesTableName + " c" +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlStatement = "SELECT cs.CourseNum, c.CourseName, cs.SectionID, cs.InstitutionProviding, cs.DeliveryMethod, cs.Origination, cs.FteForSupplementalWeighting " +
                    " FROM " + sCourseSectionsTableName + " cs LEFT JOIN " + sCoursesTableName + " c" +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE c.CourseName != '' and c.CourseName is not null " +
                    " ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }
            dtCourseInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SqlStatement);
            return dtCourseInfo;
        }
        #endregion

        #region import from external file
        /// <summary>
        /// Handles the file upload. It parses the file into a course table and runs a fixed
        /// normalization on three columns for each course number in the file. It then reloads the
        /// destination year and fills empty fields from the course rows that were loaded before
        /// that normalization. Only courses are touched; no section pass runs, so the section
        /// counters stay at zero.
        /// </summary>
        protected void importExternal(object sender, EventArgs e)
        {
            int num_updates = 0;
            bool error_updates = false;
            int num_mismatches = 0;
            int num_section_updates = 0;
            int num_section_mismatches = 0;

            string source_year = ddl_source_year.SelectedValue;
            string dest_year = ddl_destination_year.SelectedValue;

            // The source span appears only in the summary lines; the parsed file, not the source
            // year's tables, supplies the first pass.
            int year = Convert.ToInt32(source_year);
            string two_digit_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

            year = Convert.ToInt32(dest_year);
            string two_digit_dest_year = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

            #region setup
            DataTable[] parameters = loadDT_summary();

            DataTable dt = parameters[0];
            DataTable dt_summary = parameters[1];

            DataTable dt_course_updates = dt_summary.Clone();
            lbl_updated_records.Visible = false;
            rpt_updated_records.Visible = false;

            DataTable dt_course_mismatches = dt_summary.Clone();
            lbl_course_mismatches.Visible = false;
            rpt_course_mismatches.Visible = false;

            // The section update controls are hidden, but no section table is created, because
            // this path never updates sections.
            lbl_updated_section_records.Visible = false;
            rpt_updated_section_records.Visible = false;

            DataTable dt_section_mismatches = dt_summary.Clone();
            lbl_course_section_mismatches.Visible = false;
            rpt_course_section_mismatches.Visible = false;

            DataTable dt_error_updates = dt_summary.Clone();
            lbl_update_errors.Visible = false;
            rpt_update_errors.Visible = false;

            // dt_unknown_tests is passed into the parser, which fills it with unknown headings or
            // the incomplete-file line and binds it to its repeater itself.
            DataTable dt_unknown_tests = dt_summary.Clone();
            lbl_unknown_tests.Visible = false;
            rpt_unknown_tests.Visible = false;
            #endregion

            // Without a posted file the whole import is skipped, and the summary below reports
            // zero updates and zero mismatches.
            if (FileUpload1.HasFile)
            {
                int year2 = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
                int end_year2 = year2 + 1;
                // The log lines use the session year as a two-digit span with a dash, so 2023
                // gives "23-24". This does not depend on either year list.
                string end_two_year = string.Format("{0:00}-{1:00}", year2 % 100, end_year2 % 100);

                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Started importing course data for year " + end_two_year + " from file '" + FileUpload1.FileName + "'.");

                // The whole upload is read into a byte array sized by ContentLength and passed to
                // the parser.
                int intFileLength = FileUpload1.PostedFile.ContentLength;
                Byte[] content = new Byte[intFileLength];
                FileUpload1.FileContent.Read(content, 0, intFileLength);

                // Updates in this method target the table named by GetYearAndBuildingNumTablename,
                // not a table built from dest_year as in importInternal.
                string sCoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

                // dt_current_courses is loaded before any statement in this method runs, so it
                // holds the destination rows as they were before the normalization pass.
                DataTable dt_current_courses = LoadDestinationYearCourses(dest_year);
                DataTable dt_prev_courses = ParsesourceYearCourses(content, dt_unknown_tests);

                string course_name = "";
                string course_num = "";
                string course_name_final_string = "";
                string sc_code = "";
                string lc_code = "";
                string co_code = "";
                string f_code = "";
                string n_code = "";
                string o_code = "";
                string p_code = "";
                string q_code = "";
                string r_code = "";
                string s_code = "";
                string t_code = "";
                string u_code = "";
                string v_code = "";
                string w_code = "";
                string output_string = "";
                DataRow[] dr;

                // check to see if all fields are present for all records
                for (int i = 0; i < dt_prev_courses.Rows.Count; i++)
                {
                    // First pass, one iteration per parsed file row. AcademicYear "1" and Calendar
                    // "1" become '0', and SequenceLimit "0" becomes '1', in the database row with
                    // that course number. These statements are not counted in num_updates and do
                    // not appear in the updated-records list.
                    course_num = dt_prev_courses.Rows[i]["CourseNum"].ToString();

                    r_code = dt_prev_courses.Rows[i]["AcademicYear"].ToString();

                    q_code = dt_prev_courses.Rows[i]["Calendar"].ToString();

                    u_code = dt_prev_courses.Rows[i]["SequenceLimit"].ToString();

                    string course_updates = "";

                    // A file row with AcademicYear 1, Calendar 2 and SequenceLimit 0 gives "
                    // AcademicYear='0',SequenceLimit='1'", while Calendar is left out because only
                    // the value 1 triggers it.
                    if (r_code == "1")
                    {
                        if (course_updates == "")
                        {
                            course_updates = course_updates + " AcademicYear='0'";
                        }
                        else
                        {
                            course_updates = course_updates + ",AcademicYear='0'";
                        }
                    }

                    if (q_code == "1")
                    {
                        if (course_updates == "")
                        {
                            course_updates = course_updates + " Calendar='0'";
                        }
                        else
                        {
                            course_updates = course_updates + ",Calendar='0'";
                        }
                    }

                    if (u_code == "0")
                    {
                        if (course_updates == "")
                        {
                            course_updates = course_updates + " SequenceLimit='1'";
                        }
                        else
                        {
                            course_updates = course_updates + ",SequenceLimit='1'";
                        }
                    }

                    if (course_updates != "")
                    {
                        output_string = "UPDATE " + sCoursesTableName +
                            " SET " + course_updates +
                            " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "';";

                        try
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(output_string);
                        }
                        catch (Exception ex)
                        {
                            // log the error
                            lbl_update_errors.Text = "Error updating for record. ";

                            // add error to log report
                            DataRow drow2 = dt_error_updates.NewRow();
                            // course_name is still empty during this pass, so failure lines here
                            // read "#007 - " followed by the SET text.
                            drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "  Update: " + course_updates;
                            dt_error_updates.Rows.Add(drow2);

                            error_updates = true;
                        }
                    }
                }

                // dt_prev_courses is replaced here by a fresh read of the destination year, so the
                // parsed file rows are not used after this point. The loop below pairs these
                // reloaded rows with the dt_current_courses snapshot taken before the first pass.
                dt_prev_courses = LoadDestinationYearCourses(dest_year);

                // check for nondestructive updates and build SQL table update values
                if (dt_current_courses.Rows.Count > 0)
                {
                    // This pass runs only when the snapshot had courses. Each reloaded row is
                    // looked up by stripped name and number in the snapshot. Its fields are filled
                    // from the snapshot under the MN course rules, except that PerkinsTSA and
                    // RubricLevels are not compared and the state code is not trimmed.
                    for (int i = 0; i < dt_prev_courses.Rows.Count; i++)
                    {
                        course_name = dt_prev_courses.Rows[i]["CourseName"].ToString();
                        course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);

                        course_num = dt_prev_courses.Rows[i]["CourseNum"].ToString();

                        // The state code is not trimmed here, so a code made only of spaces counts
                        // as present and is not filled.
                        sc_code = dt_prev_courses.Rows[i]["StateCourseCode"].ToString();

                        lc_code = dt_prev_courses.Rows[i]["LongCourseName"].ToString();

                        co_code = dt_prev_courses.Rows[i]["CollegeCode"].ToString();

                        f_code = dt_prev_courses.Rows[i]["CollegeCourseCode"].ToString();

                        n_code = dt_prev_courses.Rows[i]["CollegeCreditEarned"].ToString();
                        double cc = My_atof(n_code);

                        o_code = dt_prev_courses.Rows[i]["CourseLevel"].ToString();

                        p_code = dt_prev_courses.Rows[i]["StandardAddressed"].ToString();

                        q_code = dt_prev_courses.Rows[i]["Calendar"].ToString();

                        r_code = dt_prev_courses.Rows[i]["AcademicYear"].ToString();

                        s_code = dt_prev_courses.Rows[i]["RecordType"].ToString();

                        t_code = dt_prev_courses.Rows[i]["SequenceNumber"].ToString();

                        u_code = dt_prev_courses.Rows[i]["SequenceLimit"].ToString();

                        v_code = dt_prev_courses.Rows[i]["IsGradRequirement"].ToString();

                        w_code = dt_prev_courses.Rows[i]["IsEndOfCourse"].ToString();

                        course_name_final_string = "CourseName='" + course_name + "' AND CourseNum = '" + course_num + "'";
                        // The roles are reversed compared with importInternal: dr[0] comes from
                        // the snapshot and supplies the values that are written, and the reloaded
                        // row supplies the current values.
                        dr = dt_current_courses.Select(course_name_final_string);

                        if (dr.Length == 1)
                        {
                            // first check if previous course value has data and current one does not then upsdate the current year record
                            string ouput_string_value_holder = "";
                            if (dr[0]["StateCourseCode"].ToString() != "" && sc_code == "")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString()) + "'";
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",ScedCode='" + MySqlHelper.EscapeString(dr[0]["StateCourseCode"].ToString()) + "'";
                                }
                            }

                            if (dr[0]["LongCourseName"].ToString() != "" && lc_code == "")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " LongCourseName='" + MySqlHelper.EscapeString(dr[0]["LongCourseName"].ToString()) + "'";
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",LongCourseName='" + MySqlHelper.EscapeString(dr[0]["LongCourseName"].ToString()) + "'";
                                }
                            }

                            if (dr[0]["CollegeCode"].ToString() != "" && co_code == "")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " CollegeCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCode"].ToString()) + "'";
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",CollegeCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCode"].ToString()) + "'";
                                }
                            }

                            if (dr[0]["CollegeCourseCode"].ToString() != "" && f_code == "")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " CollegeCourseCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCourseCode"].ToString()) + "'";
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",CollegeCourseCode='" + MySqlHelper.EscapeString(dr[0]["CollegeCourseCode"].ToString()) + "'";
                                }
                            }

                            if (My_atof(dr[0]["CollegeCreditEarned"].ToString()) != 0.0 && cc == 0)
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " CollegeCreditEarned=" + dr[0]["CollegeCreditEarned"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",CollegeCreditEarned=" + dr[0]["CollegeCreditEarned"].ToString();
                                }
                            }

                            if (dr[0]["CourseLevel"].ToString() != "0" && o_code == "0")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " CourseLevel=" + dr[0]["CourseLevel"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",CourseLevel=" + dr[0]["CourseLevel"].ToString();
                                }
                            }

                            if (dr[0]["StandardAddressed"].ToString() != "0" && p_code == "0")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " StandardAddressed=" + dr[0]["StandardAddressed"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",StandardAddressed=" + dr[0]["StandardAddressed"].ToString();
                                }
                            }
                            // might need to do a check if 1 in both to keep 1
                            if (dr[0]["Calendar"].ToString() != "0" && dr[0]["Calendar"].ToString() != "1" && q_code == "0")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " Calendar=" + dr[0]["Calendar"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",Calendar=" + dr[0]["Calendar"].ToString();
                                }
                            }

                            // Because the first pass may have changed AcademicYear or Calendar
                            // from 1 to 0, the reloaded row can hold 0 where the snapshot holds 1.
                            // Excluding 1 here keeps that 1 from being written back.
                            if (dr[0]["AcademicYear"].ToString() != "0" && dr[0]["AcademicYear"].ToString() != "1" && r_code == "0")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " AcademicYear=" + dr[0]["AcademicYear"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",AcademicYear=" + dr[0]["AcademicYear"].ToString();
                                }
                            }

                            if (dr[0]["RecordType"].ToString() != "1" && s_code == "1")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " RecordType=" + dr[0]["RecordType"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",RecordType=" + dr[0]["RecordType"].ToString();
                                }
                            }

                            if (dr[0]["SequenceNumber"].ToString() != "1" && t_code == "1")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " SequenceNumber=" + dr[0]["SequenceNumber"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",SequenceNumber=" + dr[0]["SequenceNumber"].ToString();
                                }
                            }

                            if (dr[0]["SequenceLimit"].ToString() != "1" && u_code == "1")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " SequenceLimit=" + dr[0]["SequenceLimit"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",SequenceLimit=" + dr[0]["SequenceLimit"].ToString();
                                }
                            }

                            if (dr[0]["IsGradRequirement"].ToString() != "False" && v_code == "False")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " IsGradRequirement=" + dr[0]["IsGradRequirement"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",IsGradRequirement=" + dr[0]["IsGradRequirement"].ToString();
                                }

                            }

                            if (dr[0]["IsEndOfCourse"].ToString() != "False" && w_code == "False")
                            {
                                if (ouput_string_value_holder == "")
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + " IsEndOfCourse=" + dr[0]["IsEndOfCourse"].ToString();
                                }
                                else
                                {
                                    ouput_string_value_holder = ouput_string_value_holder + ",IsEndOfCourse=" + dr[0]["IsEndOfCourse"].ToString();
                                }
                            }

                            if (ouput_string_value_holder != "")
                            {
                                // if found, update the current year courses table if there is data to do this for
                                output_string = "UPDATE " + sCoursesTableName +
                                    " SET " + ouput_string_value_holder +
                                    " WHERE CourseNum='" + MySqlHelper.EscapeString(course_num) + "';";

                                try
                                {
                                    TelmeLio.DataAccess.RunNonQueryTransaction(output_string);
                                    // Counted once per successful statement, so a course with
                                    // several filled fields adds only one to the total.
                                    num_updates += 1;
                                    lbl_updated_records.Text = "Course Records Updated. ";

                                    // prepare report with the records that had updates
                                    DataRow drow2 = dt_course_updates.NewRow();

                                    if (ouput_string_value_holder.Contains("ScedCode"))
                                    {
                                        ouput_string_value_holder = ouput_string_value_holder.Replace("ScedCode", "StateCourseCode");
                                    }
                                    drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "     Update: " + ouput_string_value_holder;

                                    dt_course_updates.Rows.Add(drow2);
                                }
                                catch (Exception ex)
                                {
                                    // log the error
                                    lbl_update_errors.Text = "Error updating for record. ";

                                    // add error to log report
                                    DataRow drow2 = dt_error_updates.NewRow();
                                    drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name + "  Update: " + ouput_string_value_holder;
                                    dt_error_updates.Rows.Add(drow2);

                                    error_updates = true;
                                }
                            }
                        }
                        else // if not found in previous year, add to the log as a potential issue to be manually adjusted.
                        {
                            lbl_course_mismatches.Text = "Courses with no matching name/number from source year:";
                            DataRow drow2 = dt_course_mismatches.NewRow();
                            // The mismatches here are reloaded courses whose name and number pair
                            // is missing from, or repeated in, the snapshot.
                            drow2["ERROR"] = "#" + course_num.PadLeft(3, '0') + " - " + course_name;
                            dt_course_mismatches.Rows.Add(drow2);
                            num_mismatches += 1;
                        }
                    }
                }
                // The completion entry is written only on the file path, inside the upload test,
                // using the same session span as the start entry.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Completed importing course data for year " + end_two_year + " from file '" + FileUpload1.FileName + "'.");
            }

            // With at least one fill, the summary lists the source span, the file name and the
            // counts. The section count line always reads 0 on this path.
            if (num_updates > 0)
            {
                DataRow drow = dt_summary.NewRow();
                drow["ERROR"] = "Course data imported from year: " + two_digit_year;
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "File used for import: " + FileUpload1.FileName;
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Records Updated: " + num_updates.ToString();
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Records from current year with no matching course in source year: " + num_mismatches.ToString();
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Section Records Updated: " + num_section_updates.ToString();
                dt_summary.Rows.Add(drow);

                if (num_updates > 0)
                {
                    lbl_updated_records.Visible = true;
                    rpt_updated_records.Visible = true;
                    rpt_updated_records.DataSource = dt_course_updates;
                    rpt_updated_records.DataBind();
                }

                if (num_mismatches > 0)
                {
                    lbl_course_mismatches.Visible = true;
                    rpt_course_mismatches.Visible = true;
                    rpt_course_mismatches.DataSource = dt_course_mismatches;
                    rpt_course_mismatches.DataBind();
                }
                if (error_updates)
                {
                    lbl_update_errors.Visible = true;
                    rpt_update_errors.Visible = true;
                    rpt_update_errors.DataSource = dt_error_updates;
                    rpt_update_errors.DataBind();
                }

                ph_summary.Visible = true;

                // Hides the upload panel and directions so the summary takes their place. The
                // radio keeps whatever visibility it had.
                ph_import_external.Visible = false;

                ph_import_directions.Visible = false;

                rpt_summary.DataSource = dt_summary;
                rpt_summary.DataBind();
            }
            else // if there were no valid updates
            {
                // With no fills, the summary keeps only the source span and the mismatch count.
                // dt_error_updates is not bound in this branch, so first-pass failures are listed
                // only when some fill also succeeded.
                DataRow drow = dt_summary.NewRow();
                drow["ERROR"] = "Course data imported from year: " + two_digit_year;
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "No Course Records Required Updating";
                dt_summary.Rows.Add(drow);

                drow = dt_summary.NewRow();
                drow["ERROR"] = "Course Records from current year with no matching course in source year: " + num_mismatches.ToString();
                dt_summary.Rows.Add(drow);

                if (num_mismatches > 0)
                {
                    lbl_course_mismatches.Visible = true;
                    rpt_course_mismatches.Visible = true;
                    rpt_course_mismatches.DataSource = dt_course_mismatches;
                    rpt_course_mismatches.DataBind();
                }

                // num_section_mismatches is never raised on this path, so this list stays hidden.
                if (num_section_mismatches > 0)
                {
                    lbl_course_section_mismatches.Visible = true;
                    rpt_course_section_mismatches.Visible = true;
                    rpt_course_section_mismatches.DataSource = dt_section_mismatches;
                    rpt_course_section_mismatches.DataBind();
                }

                ph_summary.Visible = true;

                ph_import_external.Visible = false;
                ph_import_method_mn_external.Visible = false;
                ph_import_external.Visible = false;

                rpt_summary.DataSource = dt_summary;
                rpt_summary.DataBind();
            }
        }

        /// <summary>
        /// Parses the uploaded course file into a table of sixteen string columns. The first line
        /// must be a header, and its names, in any of the accepted spellings, set the column
        /// positions. Every later line becomes one row when its course name is not empty. Unknown
        /// headings and an incomplete header are reported through dt_unknown_tests, and an
        /// incomplete header leaves the returned table empty.
        /// </summary>
        protected DataTable updateFrom_MN_File(Byte[] fileContentArr, DataTable dt_unknown_tests)
        {
            // The bytes are decoded as ASCII, so any byte above 127 becomes '?' before parsing.
            string fileContent = System.Text.ASCIIEncoding.ASCII.GetString(fileContentArr);

            // Splitting on both CR and LF with RemoveEmptyEntries handles Windows, Unix and old
            // Mac line ends alike and drops blank lines. An empty file gives no lines, and
            // lines[0] below then throws.
            string[] lines = fileContent.Split(new char[2] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            int field_errors = 0;

            // Holds up to 100 distinct unknown headings, with field_errors counting how many slots
            // are in use.
            string[] field_errors_name = new string[100];

            DataTable dt = new DataTable();
            DataColumn dtc = new DataColumn();

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "CourseNum";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "CourseName";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "StateCourseCode";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "LongCourseName";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "CollegeCode";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "CollegeCourseCode";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "CollegeCreditEarned";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "CourseLevel";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "StandardAddressed";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "Calendar";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "AcademicYear";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "RecordType";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "SequenceNumber";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "SequenceLimit";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "IsGradRequirement";
            dt.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "IsEndOfCourse";
            dt.Columns.Add(dtc);

            DataRow dr;
            char[] tabarray = { '\t' };
            char[] commarray = { ',' };
            bool tab_delimited = true;

            // The delimiter comes from the last three characters of the file name. "csv" or "CSV"
            // selects commas, and anything else, "Csv" included, selects tabs. A file name shorter
            // than three characters makes Substring throw.
            string allocated_string = FileUpload1.FileName.Substring(FileUpload1.FileName.Length - 3, 3);

            if (allocated_string == "CSV" || allocated_string == "csv")
            {
                tab_delimited = false;
            }

            string[] fields;

            // course record fields
            string course_num = "";
            string course_name = "";
            string sc_code = "";
            string lc_code = "";
            string co_code = "";
            string f_code = "";
            string n_code = "";
            string o_code = "";
            string p_code = "";
            string q_code = "";
            string r_code = "";
            string s_code = "";
            string t_code = "";
            string u_code = "";
            string v_code = "";
            string w_code = "";

            int course_num_index = -1;
            int course_name_index = -1;
            int sc_code_index = -1;
            int lc_code_index = -1;
            int co_code_index = -1;
            int f_code_index = -1;
            int n_code_index = -1;
            int o_code_index = -1;
            int p_code_index = -1;
            int q_code_index = -1;
            int r_code_index = -1;
            int s_code_index = -1;
            int t_code_index = -1;
            int u_code_index = -1;
            int v_code_index = -1;
            int w_code_index = -1;

            if (tab_delimited)
            {
                // The header line is split with the same delimiter on every occurrence. Quote
                // marks get no special handling, so a quoted heading keeps its quotes and will not
                // match any case below.
                fields = lines[0].Split(tabarray);
            }
            else
            {
                fields = lines[0].Split(commarray);
            }

            // col is the number of header fields. Data lines are read only at the recorded header
            // positions, so extra trailing fields in a data line are ignored.
            int col = fields.Length;

            //load header row to find variable positions;
            int validation_test = 1; // not checking just that this is the header info for now

            // validation_test is always 1, so the header is always scanned.
            if (validation_test != 0)
            {
                for (int i = 0; i < col; i++)
                {
                    string heading_string = fields[i].ToString();
                    bool found_it = false;

                    // Each recognized spelling records its column index, and when a heading
                    // appears twice the later column wins. Matching is exact and case-sensitive,
                    // so "course num" or a heading with trailing spaces counts as unknown.
                    switch (heading_string)
                    {
                        case "CourseNum":
                        case "Course Num":
                            course_num_index = i;
                            found_it = true;
                            break;
                        case "CourseName":
                        case "Course Name":
                            course_name_index = i;
                            found_it = true;
                            break;
                        case "State Course Code":
                        case "StateCourseCode":
                            sc_code_index = i;
                            found_it = true;
                            break;
                        case "LongCourseName":
                        case "Long Course Name":
                            lc_code_index = i;
                            found_it = true;
                            break;
                        case "CollegeCode":
                        case "College Code":
                            co_code_index = i;
                            found_it = true;
                            break;
                        case "CollegeCourseCode":
                        case "College Course Code":
                            f_code_index = i;
                            found_it = true;
                            break;
                        case "CollegeCourseCredits":
                        case "CollegeCreditEarned":
                        case "College Credit Earned":
                        case "College Course Credits":
                            n_code_index = i;
                            found_it = true;
                            break;
                        case "CourseLevel":
                        case "Course Level":
                            o_code_index = i;
                            found_it = true;
                            break;
                        case "StandardAddressed":
                        case "Standard Addressed":
                        case "StandardsAddressed":
                        case "Standards Addressed":
                            p_code_index = i;
                            found_it = true;
                            break;
                        case "Calendar":
                            q_code_index = i;
                            found_it = true;
                            break;
                        case "AcademicYear":
                        case "Academic Year":
                            r_code_index = i;
                            found_it = true;
                            break;
                        case "RecordType":
                        case "Record Type":
                            s_code_index = i;
                            found_it = true;
                            break;
                        case "SequenceNumber":
                        case "Sequence Number":
                            t_code_index = i;
                            found_it = true;
                            break;
                        case "SequenceLimit":
                        case "Sequence Limit":
                            u_code_index = i;
                            found_it = true;
                            break;
                        case "Grad Requirement Indicator":
                        case "IsGradRequirement":
                            v_code_index = i;
                            found_it = true;
                            break;
                        case "IsEndOfCourse":
                        case "End of Course Indicator":
                            w_code_index = i;
                            found_it = true;
                            break;
                        // known fields that are not imported
                        case "PerkinsTSA":
                        case "Perkins TSA":
                        case "AP Indicator":
                        case "IB indicator":
                        case "IB Indicator":
                        case "Alternate Course ID":
                        case "Credit":
                        case "Weight":
                        case "Term Type":
                        case "Subject Area":
                            // These headings are accepted but their columns are never read, so
                            // they produce no unknown-field entry.
                            found_it = true;
                            break;
                    }

                    // An unknown heading is stored only once, even if it repeats across columns.
                    // The inner loop checks the names already stored before adding it.
                    if (!found_it) // if contents do not match an expected field name
                    {
                        bool already_listed = false;
                        for (int ii = 0; ii < field_errors; ii++)
                        {

                            if (field_errors_name[ii] == heading_string)
                            {
                                already_listed = true;
                            }
                        }
                        if (!already_listed)
                        {
                            // A 101st distinct unknown heading would write past the 100-slot array
                            // and throw.
                            field_errors_name[field_errors] = heading_string;
                            field_errors++;
                        }
                    }
                }
            }

            // Unknown headings are reported but do not stop parsing. Only missing required
            // headings do.
            if (field_errors > 0)
            {
                for (int i = 0; i < field_errors; i++)
                {
                    // add error to log report
                    DataRow drow2 = dt_unknown_tests.NewRow();
                    drow2["ERROR"] = "Unknown field: " + field_errors_name[i];
                    dt_unknown_tests.Rows.Add(drow2);
                }
                lbl_unknown_tests.Visible = true;
                rpt_unknown_tests.Visible = true;
                rpt_unknown_tests.DataSource = dt_unknown_tests;
                rpt_unknown_tests.DataBind();
            }

            // All sixteen required indexes must have been found. A single missing heading sends
            // the whole file to the incomplete-file branch, and no rows are parsed.
            if (course_num_index != -1 && course_name_index != -1 && sc_code_index != -1 && lc_code_index != -1 && co_code_index != -1 && f_code_index != -1 && n_code_index != -1 && o_code_index != -1 && p_code_index != -1 && q_code_index != -1 && r_code_index != -1 && s_code_index != -1 && t_code_index != -1 && u_code_index != -1 && v_code_index != -1 && w_code_index != -1)
            {
                // Data lines start at index 1. Each line is split again and read by header
                // position, so a line with fewer fields than the highest required index throws.
                for (int i = 1; i < lines.Length; i++)
                {
                    string line = System.Convert.ToString(lines[i]);

                    if (tab_delimited)
                    {
                        fields = line.Split(tabarray);
                    }
                    else
                    {
                        fields = line.Split(commarray);
                    }
                    course_num = fields[course_num_index].ToString();
                    // Only the course name is trimmed before stripping. The other fields are
                    // stored exactly as split, surrounding spaces included.
                    course_name = fields[course_name_index].ToString().Trim();
                    course_name = GalmeNia.Common_thread_safe.StripForeignChars(course_name);
                    sc_code = fields[sc_code_index].ToString();
                    lc_code = fields[lc_code_index].ToString();
                    co_code = fields[co_code_index].ToString();
                    f_code = fields[f_code_index].ToString();
                    n_code = fields[n_code_index].ToString();
                    o_code = fields[o_code_index].ToString();
                    p_code = fields[p_code_index].ToString();
                    q_code = fields[q_code_index].ToString();
                    r_code = fields[r_code_index].ToString();
                    string s_code_number_string = fields[s_code_index].ToString();

                    // RecordType is raised by one after parsing, so "0" becomes "1" and "2"
                    // becomes "3". Empty or non-numeric text parses to 0 and becomes "1".
                    int s_code_number_int = My_atol(s_code_number_string) + 1;
                    s_code = s_code_number_int.ToString();

                    t_code = fields[t_code_index].ToString();
                    u_code = fields[u_code_index].ToString();
                    v_code = fields[v_code_index].ToString();
                    w_code = fields[w_code_index].ToString();

                    // Course level and standards text are replaced by codes looked up in static
                    // tables, one query each per line. A description with no single match becomes
                    // "".
                    o_code = GetCourseLevelCode(o_code);
                    p_code = GetStandardAddressedCode(p_code);

                    // Lines whose name is empty after trimming and stripping are dropped without
                    // any report entry.
                    if (course_name != "")
                    {
                        dr = dt.NewRow();
                        dr["CourseNum"] = course_num;
                        dr["CourseName"] = course_name;
                        dr["StateCourseCode"] = sc_code;
                        dr["LongCourseName"] = lc_code;
                        dr["CollegeCode"] = co_code;
                        dr["CollegeCourseCode"] = f_code;
                        dr["CollegeCreditEarned"] = n_code;
                        dr["CourseLevel"] = o_code;
                        dr["StandardAddressed"] = p_code;
                        dr["Calendar"] = q_code;
                        dr["AcademicYear"] = r_code;
                        dr["RecordType"] = s_code;
                        dr["SequenceNumber"] = t_code;
                        dr["SequenceLimit"] = u_code;
                        // Only an exact "Y" becomes "True". "y", "Yes" or an empty field all
                        // become "False", the text form the import comparisons expect.
                        dr["IsGradRequirement"] = (v_code == "Y") ? "True" : "False";
                        dr["IsEndOfCourse"] = (w_code == "Y") ? "True" : "False";

                        dt.Rows.Add(dr);
                    }
                }
            }
            else // if not all fields are present in the course table file then report error
            {
                // The incomplete-file message is added after any unknown-field lines, and the
                // repeater is bound again so it shows both.
                DataRow drow2 = dt_unknown_tests.NewRow();
                drow2["ERROR"] = "Incomplete Course Data File";
                dt_unknown_tests.Rows.Add(drow2);

                lbl_unknown_tests.Visible = true;
                rpt_unknown_tests.Visible = true;
                rpt_unknown_tests.DataSource = dt_unknown_tests;
                rpt_unknown_tests.DataBind();
            }
            // When the header check fails, the table comes back with its columns but no rows, so
            // importExternal's first pass has nothing to normalize.
            return dt;
        }

        /// <summary>
        /// Looks up the code number for a course level description in static_CourseLevelCodes_MN,
        /// escaping the description before placing it in the query. Exactly one matching row
        /// returns its CodeNumber as text. No match, or several matches, returns "".
        /// </summary>
        protected string GetCourseLevelCode(string in_string)
        {
            string sTableName = "static_CourseLevelCodes_MN";

            string return_string = "";

            DataTable dt = new DataTable();
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CodeNumber FROM " + sTableName + " WHERE CourseLevelDescription='" + MySqlHelper.EscapeString(in_string) + "';");

            if (dt.Rows.Count == 1)
            {
                return_string = dt.Rows[0]["CodeNumber"].ToString();
            }

            return return_string;
        }

        /// <summary>
        /// Same lookup against static_StandardAddressedCodes_MN by StandardAddressedDescription,
        /// with the same rule that only a single matching row yields a code.
        /// </summary>
        protected string GetStandardAddressedCode(string in_string)
        {
            string sTableName = "static_StandardAddressedCodes_MN";

            string return_string = "";

            DataTable dt = new DataTable();
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CodeNumber FROM " + sTableName + " WHERE StandardAddressedDescription='" + MySqlHelper.EscapeString(in_string) + "';");

            if (dt.Rows.Count == 1)
            {
                return_string = dt.Rows[0]["CodeNumber"].ToString();
            }

            return return_string;
        }
        #endregion

        /// <summary>
        /// Leaves the summary and restores the import controls for the licensed state. For MN it
        /// follows the radio as Page_Load does. Only the updated-records and error report controls
        /// are hidden again here; the other report lists keep their visibility until the next
        /// import resets them.
        /// </summary>
        protected void btn_cancel_summary_Click(object sender, EventArgs e)
        {
            lbl_updated_records.Visible = false;
            rpt_updated_records.Visible = false;

            lbl_update_errors.Visible = false;
            rpt_update_errors.Visible = false;

            ph_import_method_radio.Visible = false;
            ph_import_method_mn_external.Visible = false;
            ph_other_directions.Visible = false;
            ph_import_directions.Visible = false;
            ph_import_external.Visible = false;
            ph_import_internal.Visible = false;
            ph_summary.Visible = false;

            // The state is read again here, so the controls shown match what Page_Load would show
            // for the same radio value, except for the IA, NE and WI case below.
            string sLic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;

            if (sLic_State == "MN")
            {
                ph_import_method_radio.Visible = true;
                ph_import_method_mn_external.Visible = (rbl_import_method.SelectedValue == "E");
                ph_import_directions.Visible = (rbl_import_method.SelectedValue == "E");
                ph_import_external.Visible = (rbl_import_method.SelectedValue == "E");
                ph_import_internal.Visible = (rbl_import_method.SelectedValue == "I");
            }
            else
            {
                // For IA, NE and WI the internal import button is shown directly. The radio stays
                // hidden, unlike on first load, and the year pickers keep whatever visibility they
                // had.
                if (sLic_State == "IA" || sLic_State == "NE" || sLic_State == "WI")
                {
                    ph_import_internal.Visible = true;
                }
                else
                {
                    ph_other_directions.Visible = true;
                }
            }
        }

        #region small utility methods  

        /// <summary>
        /// Parses a whole number and returns 0 for empty, null, non-numeric or out-of-range text.
        /// "2.5" also gives 0, because Int32.TryParse accepts no decimal point by default.
        /// </summary>
        protected int My_atol(string in_str)
        {
            int r = 0;

            if (!Int32.TryParse(in_str, out r))
            {
                r = 0;
            }

            return r;
        }

        /// <summary>
        /// Parses a decimal using the current culture's number format and returns 0.0 when parsing
        /// fails. Callers rely on that 0 to treat unparsable credit text as no credit.
        /// </summary>
        protected double My_atof(string in_str)
        {
            double r = 0.0;

            if (!Double.TryParse(in_str, out r))
            {
                r = 0.0;
            }

            return r;
        }
        #endregion
    }

}
