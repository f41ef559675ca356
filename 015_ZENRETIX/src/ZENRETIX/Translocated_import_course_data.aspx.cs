/*
 * Copies course and course-section attributes from last school year's tables into this year's
 * tables for the current building. A preview mode runs every comparison and builds every report
 * but executes no write statements. Page_Load checks permission and that last year's course and
 * section tables exist, then shows the panel for the building's state. importInternal loads four
 * DataTables through the Load*Year* methods, matches rows by course name, course number and
 * section ID, and builds per-row UPDATE or INSERT statements under rules that differ for MN, WI,
 * NE and IA. Every outcome becomes a one-column ERROR row in a report table bound to a repeater. A
 * real run also stores a last-run preference, which SetLastCompletedLabel reads back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Timers;
using PrireTia;
using TelmeLio;
using ZENRETIXSharedCodeBehind;

using GalmeNia;
using SolviVex;

namespace ZENRETIX
{
    /// <summary>
    /// Code-behind for the import page; the protected fields are the markup's controls, bound by
    /// name. Nearly every method branches on Lic_Specs.CurrentBuildingSpecs().lic_State, so the
    /// same page shows different options and applies different copy rules per state code.
    /// </summary>
    public class import_course_data : System.Web.UI.Page
    {
        protected progress Progress1;
        protected UpdatePanel update_panel_import_info;
        protected Label lbl_last_completed;
        protected Label lbl_message_1;
        protected Label lbl_message_2;
        protected PlaceHolder ph_message_3;
        protected Label lbl_message_3;
        protected Label lbl_message_4;
        protected PlaceHolder ph_other_directions;
        protected Label lbl_other_info1;
        protected PlaceHolder ph_import_internal;
        protected Label lbl_error_message;
        protected PlaceHolder ph_overwrite;
        protected Label Label1;
        /// <summary>
        /// Only shown and read for MN. When its value is OVERWRITE, importInternal replaces
        /// current-year values with any differing non-default prior value. Any other value takes
        /// the fill-only path, which copies a prior value only into an unset current field and
        /// reports other differences.
        /// </summary>
        protected DropDownList ddl_overwrite;
        protected Button btn_import_internal_preview;
        protected Button btn_import_internal;
        protected PlaceHolder ph_summary;
        protected Button bn_summary_print;
        protected Button bn_summary_cancel;
        protected Panel pnl_summary;
        protected Label lbl_summary;
        /// <summary>
        /// Bound to the summary table built at the end of importInternal. Like every repeater here,
        /// it is bound to a table whose only column is the string column ERROR.
        /// </summary>
        protected Repeater rpt_summary;
        protected Label lbl_summary_explanation_courses_and_sections;
        protected Label lbl_updated_records;
        protected Repeater rpt_updated_records;
        protected PlaceHolder ph_updated_records;
        protected Label lbl_ee_curriculum;
        protected Repeater rpt_ee_curriculum;
        protected PlaceHolder ph_ee_curriculum;
        protected Label lbl_ee_assessment;
        protected Repeater rpt_ee_assessment;
        protected PlaceHolder ph_ee_assessment;
        protected Label lbl_ee_instructional_approach;
        protected Repeater rpt_ee_instructional_approach;
        protected PlaceHolder ph_ee_instructional_approach;
        protected Label lbl_ee_site_based_initiative;
        protected Repeater rpt_ee_site_based_initiative;
        protected PlaceHolder ph_ee_site_based_initiative;
        protected Label lbl_ee_programs;
        protected Repeater rpt_ee_programs;
        protected PlaceHolder ph_ee_programs;
        protected Label lbl_ee_standards;
        protected Repeater rpt_ee_standards;
        protected PlaceHolder ph_ee_standards;
        protected Label lbl_perkins_course_codes;
        protected Repeater rpt_perkins_course_codes;
        protected PlaceHolder ph_perkins_course_codes;
        protected Label lbl_multiple_programs_per_section;
        protected Repeater rpt_multiple_programs_per_section;
        protected PlaceHolder ph_multiple_programs_per_section;
        protected Label lbl_career_pathways_imported;
        protected Repeater rpt_career_pathways_imported;
        protected PlaceHolder ph_career_pathways_imported;
        protected Label lbl_course_section_programs_imported;
        protected Repeater rpt_course_section_programs_imported;
        protected PlaceHolder ph_course_section_programs_imported;
        protected Label lbl_course_mismatches;
        protected Repeater rpt_course_mismatches;
        protected PlaceHolder ph_course_mismatches;
        protected Label lbl_course_state_course_code_diffs;
        protected Repeater rpt_course_state_course_code_diffs;
        protected PlaceHolder ph_course_state_course_code_diffs;
        protected PlaceHolder ph_course_diffs;
        protected Label lbl_course_diffs;
        protected Repeater rpt_course_diffs;
        protected Label lbl_updated_section_records;
        protected Repeater rpt_updated_section_records;
        protected PlaceHolder ph_updated_section_records;
        protected Label lbl_course_section_mismatches;
        protected Repeater rpt_course_section_mismatches;
        protected PlaceHolder ph_course_section_mismatches;
        protected PlaceHolder ph_course_section_diffs;
        protected Label lb_course_section_diffs;
        protected Repeater rpt_course_section_diffs;
        /// <summary>
        /// Label text is set inside the catch blocks of importInternal whenever an UPDATE throws;
        /// its visibility follows error_found when the results are shown.
        /// </summary>
        protected Label lbl_update_errors;
        protected Repeater rpt_update_errors;

        /// <summary>
        /// Runs the entry checks and view setup only on the first request. Button postbacks skip
        /// this block and keep the control state saved in view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without this guard, every postback from the import buttons would reset the dropdown
            // and labels before the click handler ran.
            if (!this.Page.IsPostBack)
            {
                //check whether the current user has permission to view this page
                //if not they will be redirected to an error page
                if (!CurrentUserSettings.GetCurrentUserPriv(SqlMySqlEnums.PageID.import_course_data))
                {
                    // Response.Redirect with only a URL ends the response, so a user without the
                    // page privilege never reaches the data checks below.
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }

                // DataReadyForImport also writes the reason into lbl_error_message when it returns
                // false, so the else branch only has to disable the buttons.
                if (DataReadyForImport())
                {
                    // LoadInfo picks the visible panel, SetLastCompletedLabel reads the stored
                    // last-run record, and SetPageOptions sets the state-specific text. The order
                    // matters only in that all three run before the dropdown value is set.
                    LoadInfo();  //if both tables exist - load the page
                    SetLastCompletedLabel();
                    SetPageOptions();
                    // Restores the dropdown from the saved user preference. SaveOverwritePref
                    // writes that preference only after a non-preview import.
                    LoadOverwritePref(); //load the preview pref as well as the overwrite pref

                    // Runs after LoadOverwritePref, so for MN buildings the stored preference is
                    // replaced by OVERWRITE on every first load.
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    { //preset stuff for MN
                        ddl_overwrite.SelectedValue = "OVERWRITE";
                    }
                }
                else
                {  //if courses or courseSections don't exist for last year, just disable the buttons
                    // Both import buttons are turned off together so neither a preview nor a real
                    // import can run against a missing prior-year table.
                    btn_import_internal_preview.Enabled = false;
                    btn_import_internal.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets the extra explanatory message and the overwrite choice for the building's state. It
        /// is called from Page_Load and again when the summary is cancelled, so the view is rebuilt
        /// the same way both times.
        /// </summary>
        protected void SetPageOptions()
        {
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                lbl_message_3.Text = "This option will also import various early education and Perkins related tables.";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                lbl_message_3.Text = "This option will also import course CTE pathways and section programs tables.";
            }
            // The overwrite dropdown is only meaningful for MN because only the MN branch of
            // importInternal reads ddl_overwrite.
            ph_overwrite.Visible = (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN");
            // The message placeholder shows for MN or WI. For any other state, lbl_message_3 keeps
            // whatever text the markup gives it and stays hidden.
            ph_message_3.Visible = (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" || Lic_Specs.CurrentBuildingSpecs().lic_State == "WI");

        }

        /// <summary>
        /// Returns a new empty table with one string column named ERROR, the same shape as the
        /// report tables that importInternal fills and binds to repeaters.
        /// </summary>
        protected DataTable createOutputDT()
        {
            //create a table for reporting of issues
            DataTable ret_val = new DataTable();
            DataColumn cl = new DataColumn();
            cl = new DataColumn();
            cl.DataType = System.Type.GetType("System.String");
            cl.ColumnName = "ERROR";
            ret_val.Columns.Add(cl);

            return ret_val;

        }

        //loads two datatables - one for summary report of results, and one for reporting of issues
        protected DataTable[] loadDT_summary()
        {
            // Builds one ERROR-column table, then returns a schema-only copy at index 0 and the
            // original at index 1. importInternal uses index 0 for the summary and clones index 1
            // for every other report table, so all report tables share the column.
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            DataColumn cl = new DataColumn();
            DataTable[] to_ret = new DataTable[2];

            cl = new DataColumn();
            cl.DataType = System.Type.GetType("System.String");
            cl.ColumnName = "ERROR";
            dt.Columns.Add(cl);
            // DataTable.Clone copies columns but no rows, so both returned tables start empty and
            // can be filled independently.
            dt2 = dt.Clone();

            to_ret[0] = dt2;
            to_ret[1] = dt;

            return to_ret;
        }

        /// <summary>
        /// Resets the page to its start view: the import-info panel on, the summary off, and either
        /// the import controls or the other-directions text depending on the state.
        /// </summary>
        protected void LoadInfo()
        {
            update_panel_import_info.Visible = true;
            ph_import_internal.Visible = false;
            ph_summary.Visible = false;
            // Only these four state codes have branches in importInternal and in the Load methods.
            // Any other state gets the directions placeholder instead of the buttons.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" || Lic_Specs.CurrentBuildingSpecs().lic_State == "IA" || Lic_Specs.CurrentBuildingSpecs().lic_State == "NE" || Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                ph_import_internal.Visible = true;
            }
            else
            {
                ph_other_directions.Visible = true;
            }
        }

        /// <summary>
        /// Returns true only when last year's courses table and last year's course-sections table
        /// both exist for this building. Current-year tables are not checked here.
        /// </summary>
        protected bool DataReadyForImport()
        {
            // Both names come from the last-year helper, so the check is about the source of the
            // copy, not the target.
            string current_courses_name = SqlTableDefinitions.GetLastYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);
            string current_course_sections_name = SqlTableDefinitions.GetLastYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSE_SECTIONS);


            //check if the tables exist
            if (!SqlGenericFunctions.TableExists(current_courses_name))
            {
                lbl_error_message.Text = "Unable to import course data because there is no course data for last year.";
                return false;
            }

            // The courses check runs first, so when both tables are missing the message shown is
            // the courses one.
            if (!SqlGenericFunctions.TableExists(current_course_sections_name))
            {
                lbl_error_message.Text = "Unable to import course section info because there is no course section data for last year.";
                return false;
            }

            return true;

        }

        /// <summary>
        /// Handles both the preview and the real import: the run counts as a preview when the
        /// clicked button's Text is exactly Preview Import. Apart from skipping
        /// RunNonQueryTransaction calls and the final logging, a preview follows the same path and
        /// fills the same report tables, using Potentially or Would wording.
        /// </summary>
        protected void importInternal(object sender, EventArgs e)
        {
            //this control both the preview and the actual import of Internal Prior year Data
            Boolean preview = ((System.Web.UI.WebControls.Button)sender).Text == "Preview Import";


            // The school year stored in session is the fall year. For example 2024 gives next_year
            // 2025, and changeToYear formats both mod 100 with two digits, giving 24-25.
            int cur_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            int next_year = cur_year + 1;

            string changeToYear = String.Format("{0:00}-{1:00}", cur_year % 100, next_year % 100);
            // The logged-in user's name is saved with the last-run preference after a real import.
            string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            //log run
            if (!preview)
            {
                // The start entry is written only for real runs; the matching completion entry is
                // written at the end of the method under the same condition.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Started importing course data for year " + changeToYear + ".");
            }

            // Write targets are the current-year tables. Prior-year data is read only through the
            // DataTables loaded below.
            string courses_db_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);
            string course_sections_db_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSE_SECTIONS);


            //loads two datatables - one for summary report of results, and one for reporting of issues
            DataTable[] datatables = loadDT_summary(); //use for summary report of courses updated
            // Index 0 is the schema-only copy and index 1 the original. Both are empty and have
            // the ERROR column.
            DataTable dt_summary = datatables[0];
            DataTable dt_errors = datatables[1];

            // Each report table below is an empty clone of the error table, so every repeater
            // binds to the same one-column layout.
            DataTable dt_updated_records = dt_errors.Clone(); //create DT for updated records
            lbl_updated_records.Visible = false;
            rpt_updated_records.Visible = false;

            DataTable dt_course_mismatches = dt_errors.Clone(); //create DT for mismatched records
            lbl_course_mismatches.Visible = false;
            rpt_course_mismatches.Visible = false;

            DataTable dt_updated_section_records = dt_errors.Clone(); //create DT for updated course section records
            lbl_updated_section_records.Visible = false;
            rpt_updated_section_records.Visible = false;

            DataTable dt_course_section_mismatches = dt_errors.Clone(); //create DT for mismatched course section records
            lbl_course_section_mismatches.Visible = false;
            rpt_course_section_mismatches.Visible = false;

            DataTable dt_update_errors = dt_errors.Clone(); //create DT for errors with records
            lbl_update_errors.Visible = false;
            rpt_update_errors.Visible = false;

            DataTable dt_multiple_programs_per_section = dt_errors.Clone(); //create DT for multiple programs per section
            lbl_multiple_programs_per_section.Visible = false;
            rpt_multiple_programs_per_section.Visible = false;

            DataTable dt_career_pathways_imported = dt_errors.Clone(); //create DT for CareerPathways
            lbl_career_pathways_imported.Visible = false;
            rpt_career_pathways_imported.Visible = false;

            DataTable dt_course_section_programs_imported = dt_errors.Clone(); //create DT for courseSectionPrograms
            lbl_course_section_programs_imported.Visible = false;
            rpt_course_section_programs_imported.Visible = false;
            // Filled only by the MN fill-only course branch, when the prior state course code is
            // set and differs from a set current code.
            DataTable dt_course_state_course_code_diffs = dt_errors.Clone();//for default vs code mismatches


            //load current year and previous year tables into datatables to read them in as needed and compare for updates
            DataTable current_year_courses = LoadCurrentYearCourses();
            // The four tables are loaded once before the state branches. WI, NE and IA reload the
            // current-year courses inside their own branch, but the prior-year tables and both
            // section tables are these instances.
            DataTable prior_year_courses = LoadPriorYearCourses();
            DataTable current_year_course_sections = LoadCurrentYearCourseSections();
            DataTable prior_year_course_sections = LoadPriorYearCourseSections();

            //create variables to help keep track
            string in_out_course_name = "";
            // These strings are reused across loops. Each loop iteration resets the update string
            // before building it, so values from one row cannot leak into the next row's SET
            // clause.
            string in_out_course_num = "";
            string in_out_user_course_id = "";
            string in_out_course_defn = "";
            string in_out_course_update = "";
            string in_out_course_sec_update = "";
            string in_out_section_id = "";
            //counters
            int num_records_updated = 0;
            // Set by any catch block. It controls whether the update-errors label and repeater are
            // shown in either summary layout.
            bool error_found = false;
            int course_mismatches = 0;
            int course_section_records_updated = 0;
            int course_section_mismatches = 0;
            int multiple_program_records_found = 0;
            int career_pathway_records_updated = 0;
            int course_section_programs_imported = 0;
            int course_state_course_code_diffs = 0;
            int course_diffs = 0;

            //tables for Ralsavio EE related tables
            DataTable dt_ee_curriculum = dt_errors.Clone(); //create DT for EE Curriculum
            // Filled only by UpdateEarlyEducationDataForCourses_MN, which receives all six tables
            // by ref and adds one report row per prior-year code it examines.
            DataTable dt_ee_assessment = dt_errors.Clone(); //create DT for EE Assessment
            DataTable dt_ee_instructional_approach = dt_errors.Clone(); //create DT for EE Instructional Approach
            DataTable dt_ee_site_based_initiatives = dt_errors.Clone(); //create DT for EE Site Based Initiatives
            DataTable dt_ee_programs = dt_errors.Clone(); //create DT for EE Programs
            DataTable dt_ee_standards = dt_errors.Clone(); //create DT for EE Standards
            DataTable dt_perkins_course_codes = dt_errors.Clone(); //create DT for Peerkins Course Codes

            //account for course differences
            DataTable dt_course_diffs = dt_errors.Clone();

            //account for course section differences
            int course_section_diffs = 0;
            // Filled only by the MN fill-only section loop, where a differing value is reported
            // instead of copied.
            DataTable dt_course_section_diffs = dt_errors.Clone();

            //school year variables
            int nCurrentSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            // Inserted into report labels and summary rows so that preview output reads as
            // Potentially Updated rather than Updated.
            string sPreview = "";
            if(preview == true)
            {
                sPreview = "Potentially ";
                
            }

            //update the Ralsavio course changes - not including EE Curriculum, EE Assessment, EE Instructional, EE Programs, EE Site Based Initiatives
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                //not including EE Related Tables
                in_out_course_name = "";
                // Cleared before the MN branch chooses between the OVERWRITE loop and the
                // fill-only loop; each course iteration then rebuilds it.
                in_out_course_defn = ""; //course defn is the name of the field
                in_out_course_update = "";

                //update course data
                if (ddl_overwrite.SelectedValue == "OVERWRITE")
                {
                    //overwrite any data that was in the current year
                    for (int i = 0; i < current_year_courses.Rows.Count; i++)
                    {
                        // Note: ContEd or CE refers to developmental studies courses in MN
                        in_out_course_name = current_year_courses.Rows[i]["CourseName"].ToString();
                        // Course number and user course id are read as strings; the number is used
                        // in both the match filter and the UPDATE's WHERE clause.
                        in_out_course_num = current_year_courses.Rows[i]["CourseNum"].ToString();
                        in_out_user_course_id = current_year_courses.Rows[i]["UserCourseID"].ToString();
                        //map the following datatable rows to the new state course codes in the Ralsavio table static_stateCourseCodes_mn
                        string course_state_code = current_year_courses.Rows[i]["StateCourseCode"].ToString().Trim();
                        // Current-year values are read here only to compare with the prior row.
                        // Several, such as the college credit, are read but never compared in this
                        // branch.
                        string long_course_name = current_year_courses.Rows[i]["LongCourseName"].ToString();
                        string college_code = current_year_courses.Rows[i]["CollegeCode"].ToString();
                        string college_course_code = current_year_courses.Rows[i]["CollegeCourseCode"].ToString();
                        // My_atof turns unparsable or empty text into 0 instead of throwing.
                        double college_credit_earned = My_atof(current_year_courses.Rows[i]["CollegeCreditEarned"].ToString());
                        string course_level = current_year_courses.Rows[i]["CourseLevel"].ToString();
                        string standard_addressed = current_year_courses.Rows[i]["StandardAddressed"].ToString();
                        string record_type = current_year_courses.Rows[i]["RecordType"].ToString();
                        string sequence_number = current_year_courses.Rows[i]["SequenceNumber"].ToString();
                        string sequence_limit = current_year_courses.Rows[i]["SequenceLimit"].ToString();
                        string is_grad_requirement = current_year_courses.Rows[i]["IsGradRequirement"].ToString();
                        string is_end_of_course = current_year_courses.Rows[i]["IsEndOfCourse"].ToString();

                        // Builds a DataTable.Select filter on the exact course name and number.
                        // Single quotes in the name are doubled so a name such as O'Brien Lab
                        // becomes O''Brien Lab inside the filter literal.
                        in_out_course_defn = "CourseName='" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "'";
                        // Both tables had foreign characters stripped from CourseName when loaded,
                        // so the name comparison is between cleaned names from each year.
                        DataRow[] select_dr = prior_year_courses.Select(in_out_course_defn);
                        // Only an exact single match counts. Zero matches, or duplicate
                        // name/number rows in the prior year, both fall to the mismatch report in
                        // the else branch.
                        if (select_dr.Length == 1)
                        {
                            in_out_course_update = "";
                            //update course data here                        
                            string course_code_last = select_dr[0]["StateCourseCode"].ToString().Trim();
                            // Prior codes are formatted by LoadPriorYearCourses as five digits,
                            // with null becoming 00000. The value is copied only when it is
                            // neither empty nor all zeros and differs from the current code.
                            if (course_code_last != "" && course_code_last != "00000" && course_code_last != course_state_code)
                            {
                                // Parsing to int drops leading zeros, so a prior code of 01234 is
                                // written to ScedCode as 1234.
                                int course_code_last_int = Convert.ToInt32(course_code_last);
                                if (in_out_course_update == "")
                                {
                                    // Each SET fragment starts with a space when it is first and
                                    // with a comma otherwise. Concatenating the fragments yields a
                                    // valid comma-separated SET list, for example "
                                    // ScedCode='1234',CourseLevel=2".
                                    in_out_course_update += " ScedCode='" + Convert.ToString(course_code_last_int) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",ScedCode='" + Convert.ToString(course_code_last_int) + "'";
                                }
                            }
                            //Changed Course Data field
                            //Course Name may be changed it appears - a case was found where the LongCourseName was populated but the CourseName was not.  Let's address it here with override
                            string long_course_name_LY = select_dr[0]["LongCourseName"].ToString();
                            // In OVERWRITE mode a non-empty prior long name replaces any different
                            // current value. Prior text goes through StringCleaner before being
                            // quoted.
                            if (long_course_name_LY != "" && long_course_name_LY != long_course_name)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " LongCourseName='" + Common_thread_safe.StringCleaner(long_course_name_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",LongCourseName='" + Common_thread_safe.StringCleaner(long_course_name_LY) + "'";
                                }
                            }


                            string college_code_LY = select_dr[0]["CollegeCode"].ToString();
                            // The text columns in this branch are copied only when the prior value
                            // is non-empty, so an empty prior value never blanks out a current
                            // one.
                            if (college_code_LY != "" && college_code_LY != college_code)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " CollegeCode='" + MySqlHelper.EscapeString(college_code_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",CollegeCode='" + MySqlHelper.EscapeString(college_code_LY) + "'";
                                }
                            }
                            string college_course_code_LY = select_dr[0]["CollegeCourseCode"].ToString();
                            if (college_course_code_LY != "" && college_course_code_LY != college_course_code)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " CollegeCourseCode='" + MySqlHelper.EscapeString(college_course_code_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",CollegeCourseCode='" + MySqlHelper.EscapeString(college_course_code_LY) + "'";
                                }
                            }

                            string course_level_LY = select_dr[0]["CourseLevel"].ToString();
                            // For the numeric columns the code treats 0 or 1 as the unset value. A
                            // prior value equal to that sentinel is never copied, even when the
                            // current value differs.
                            if (course_level_LY != "0" && course_level_LY != course_level)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " CourseLevel=" + course_level_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",CourseLevel=" + course_level_LY;
                                }
                            }

                            string standard_addressed_LY = select_dr[0]["StandardAddressed"].ToString();
                            if (standard_addressed_LY != "0" && standard_addressed_LY != standard_addressed)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " StandardAddressed=" + standard_addressed_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",StandardAddressed=" + standard_addressed_LY;
                                }
                            }

                            string record_type_LY = select_dr[0]["RecordType"].ToString();
                            // The prior value is concatenated unquoted, so the SET clause relies
                            // on these columns holding numeric text.
                            if (record_type_LY != "1" && record_type_LY != record_type)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " RecordType=" + record_type_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",RecordType=" + record_type_LY;
                                }
                            }

                            string sequence_number_LY = select_dr[0]["SequenceNumber"].ToString();
                            if (sequence_number_LY != "1" && sequence_number_LY != sequence_number)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " SequenceNumber=" + sequence_number_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",SequenceNumber=" + sequence_number_LY;
                                }
                            }

                            string sequence_limit_LY = select_dr[0]["SequenceLimit"].ToString();
                            if (sequence_limit_LY != "1" && sequence_limit_LY != sequence_limit)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " SequenceLimit=" + sequence_limit_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",SequenceLimit=" + sequence_limit_LY;
                                }
                            }

                            string is_grad_requirement_LY = select_dr[0]["IsGradRequirement"].ToString();
                            // Booleans are compared by their string form. A prior value of False
                            // is not copied, so this path can only change a current flag to the
                            // prior non-False value.
                            if (is_grad_requirement_LY != "False" && is_grad_requirement_LY != is_grad_requirement)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsGradRequirement=" + is_grad_requirement_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsGradRequirement=" + is_grad_requirement_LY;
                                }
                            }

                            string is_end_of_course_LY = select_dr[0]["IsEndOfCourse"].ToString();
                            if (is_end_of_course_LY != "False" && is_end_of_course_LY != is_end_of_course)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsEndOfCourse=" + is_end_of_course_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsEndOfCourse=" + is_end_of_course_LY;
                                }
                            }

                            // No UPDATE is issued when no column differs, so unchanged courses do
                            // not appear in the updated-records report.
                            if (in_out_course_update != "")
                            {
                                // The row is targeted by CourseNum alone; the name used for
                                // matching is not part of the WHERE clause.
                                string update_qry = "UPDATE " + courses_db_name + " SET " + in_out_course_update + " WHERE CourseNum = '" + in_out_course_num + "';";
                                try
                                {
                                    // In preview the statement is built but not executed. The
                                    // counter and report row below still run, so the preview lists
                                    // every change a real run would attempt.
                                    if (!preview)
                                    {
                                        DataAccess.RunNonQueryTransaction(update_qry);
                                    }
                                    // Counts statements attempted or previewed; a row whose UPDATE
                                    // throws skips this because the exception jumps to the catch.
                                    num_records_updated++;
                                    lbl_updated_records.Text = "Course Records " + sPreview + "Updated. ";
                                    DataRow dr;
                                    dr = dt_updated_records.NewRow();
                                    // The SQL column is ScedCode, but the report shows it under
                                    // the name StateCourseCode used throughout the DataTables. The
                                    // renaming happens after the query was executed.
                                    if (in_out_course_update.Contains("ScedCode"))
                                    {
                                        in_out_course_update = in_out_course_update.Replace("ScedCode", "StateCourseCode");
                                    }
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                    dt_updated_records.Rows.Add(dr);
                                }
                                catch
                                {
                                    // Any exception from the UPDATE is turned into a report row
                                    // carrying the attempted SET list. The loop continues with the
                                    // next course instead of aborting the import.
                                    lbl_update_errors.Text = "Error updating for record. ";
                                    DataRow dr;
                                    dr = dt_update_errors.NewRow();
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                    dt_update_errors.Rows.Add(dr);
                                    error_found = true;
                                }
                            }
                        }
                        else
                        {
                            // Unmatched courses are listed and counted but never written. The
                            // count also appears in the summary whether or not anything else
                            // changed.
                            lbl_course_mismatches.Text = "Courses with no matching name/number from prior year (will not be updated):";
                            DataRow dr;
                            dr = dt_course_mismatches.NewRow();
                            dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name;
                            dt_course_mismatches.Rows.Add(dr);
                            // course_mismatches counts rows added to dt_course_mismatches and
                            // drives that repeater's visibility in both summary layouts.
                            course_mismatches++;
                        }
                    }


                    //course_sections update here
                    string instruction_method_imp = "";
                    // Paired current/prior holders for the six MN section attributes. They are
                    // declared once and overwritten on every iteration.
                    string instruction_method_LY = "";
                    string instructional_delivery_mode_imp = "";
                    string instructional_delivery_mode_LY = "";
                    string is_marking_indicator_imp = "";
                    string is_marking_indicator_LY = "";
                    string instruction_minutes_per_term_imp = "";
                    string instruction_minutes_per_term_LY = "";
                    string instruction_language_imp = "";
                    string instruction_language_LY = "";
                    string is_teacher_of_record_primary_imp = "";
                    string is_teacher_of_record_primary_LY = "";

                    // Sections come from LoadCurrentYearCourseSections, so only sections whose
                    // course has a non-empty name are iterated.
                    for (int i = 0; i < current_year_course_sections.Rows.Count; i++)
                    {
                        in_out_course_name = current_year_course_sections.Rows[i]["CourseName"].ToString();
                        in_out_course_num = current_year_course_sections.Rows[i]["CourseNum"].ToString();
                        in_out_user_course_id = current_year_course_sections.Rows[i]["UserCourseID"].ToString();
                        in_out_section_id = current_year_course_sections.Rows[i]["SectionID"].ToString();
                        instruction_method_imp = current_year_course_sections.Rows[i]["InstructionMethod"].ToString();
                        instructional_delivery_mode_imp = current_year_course_sections.Rows[i]["InstructionalDeliveryMode"].ToString();
                        is_marking_indicator_imp = current_year_course_sections.Rows[i]["IsMarkingIndicator"].ToString();
                        instruction_minutes_per_term_imp = current_year_course_sections.Rows[i]["InstructionMinutesPerTerm"].ToString();
                        instruction_language_imp = current_year_course_sections.Rows[i]["InstructionLanguage"].ToString();
                        is_teacher_of_record_primary_imp = current_year_course_sections.Rows[i]["IsTeacherOfRecord_Primary"].ToString();

                        // A section matches on course name, course number and section ID together.
                        // The variable named for the section update holds only this filter; the
                        // SET list is built in in_out_course_update.
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "'";
                        DataRow[] select_dr = prior_year_course_sections.Select(in_out_course_sec_update);

                        // As for courses, only a single prior section counts as a match; zero or
                        // several go to the section mismatch report.
                        if (select_dr.Length == 1)
                        {
                            // The course update string is reused for the section SET list, so it
                            // must be cleared here before the section comparisons.
                            in_out_course_update = "";
                            //update course section data here
                            instruction_method_LY = select_dr[0]["InstructionMethod"].ToString();
                            // InstructionMethod is text, so an empty prior value is the one that
                            // is never copied; any other differing prior value replaces the
                            // current one.
                            if (instruction_method_LY != "" && instruction_method_LY != instruction_method_imp)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionMethod='" + MySqlHelper.EscapeString(instruction_method_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionMethod='" + MySqlHelper.EscapeString(instruction_method_LY) + "'";
                                }
                            }


                            instructional_delivery_mode_LY = select_dr[0]["InstructionalDeliveryMode"].ToString();
                            // GD is the value the code treats as unset for delivery mode; a prior
                            // GD is never copied over a different current mode.
                            if (instructional_delivery_mode_LY != "GD" && instructional_delivery_mode_LY != instructional_delivery_mode_imp)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionalDeliveryMode='" + MySqlHelper.EscapeString(instructional_delivery_mode_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionalDeliveryMode='" + MySqlHelper.EscapeString(instructional_delivery_mode_LY) + "'";
                                }
                            }

                            is_marking_indicator_LY = select_dr[0]["IsMarkingIndicator"].ToString();
                            // The marking indicator, minutes per term and teacher-of-record flag
                            // use 1 as their unset sentinel, and the language uses 11, in both MN
                            // section branches.
                            if (is_marking_indicator_LY != "1" && is_marking_indicator_LY != is_marking_indicator_imp)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsMarkingIndicator=" + is_marking_indicator_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsMarkingIndicator=" + is_marking_indicator_LY;
                                }
                            }


                            instruction_minutes_per_term_LY = select_dr[0]["InstructionMinutesPerTerm"].ToString();
                            // Minutes are written unquoted, so a prior value of 3000 produces
                            // InstructionMinutesPerTerm=3000 in the SET list.
                            if (instruction_minutes_per_term_LY != "1" && instruction_minutes_per_term_LY != instruction_minutes_per_term_imp)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionMinutesPerTerm=" + instruction_minutes_per_term_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionMinutesPerTerm=" + instruction_minutes_per_term_LY;
                                }
                            }

                            instruction_language_LY = select_dr[0]["InstructionLanguage"].ToString();
                            // InstructionLanguage is compared and written as text from the prior
                            // row; the sentinel 11 is never copied.
                            if (instruction_language_LY != "11" && instruction_language_LY != instruction_language_imp)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionLanguage=" + instruction_language_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionLanguage=" + instruction_language_LY;
                                }
                            }

                            is_teacher_of_record_primary_LY = select_dr[0]["IsTeacherOfRecord_Primary"].ToString();
                            // Last comparison for the section. Whatever fragments were collected
                            // decide whether an UPDATE runs at all.
                            if (is_teacher_of_record_primary_LY != "1" && is_teacher_of_record_primary_LY != is_teacher_of_record_primary_imp)
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsTeacherOfRecord_Primary=" + is_teacher_of_record_primary_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsTeacherOfRecord_Primary=" + is_teacher_of_record_primary_LY;
                                }
                            }

                            if (in_out_course_update != "")
                            {
                                // The section row is targeted by course number and section ID,
                                // matching the key used by the section DataTables except for the
                                // course name.
                                string update_qry = "UPDATE " + course_sections_db_name + " SET " + in_out_course_update + " WHERE CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "';";
                                try
                                {
                                    if (!preview)
                                    {
                                        DataAccess.RunNonQueryTransaction(update_qry);
                                    }
                                    // Section counts are separate from course counts, so the
                                    // summary can report them on their own lines.
                                    course_section_records_updated++;
                                    lbl_updated_section_records.Text = "Course Section Records " + sPreview + "Updated. ";
                                    DataRow dr;
                                    dr = dt_updated_section_records.NewRow();
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_update;
                                    dt_updated_section_records.Rows.Add(dr);

                                }
                                catch
                                {
                                    // Section update failures go into the same error table as
                                    // course failures, distinguished by the Crs and Sec labels in
                                    // the text.
                                    lbl_update_errors.Text = "Error updating for record. ";
                                    DataRow dr;
                                    dr = dt_update_errors.NewRow();
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_update;
                                    dt_update_errors.Rows.Add(dr);
                                    error_found = true;
                                }
                            }

                        }
                        else
                        {
                            // Unmatched sections are only listed. Their data stays as it is in the
                            // current year.
                            lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from prior year (will not be updated):";
                            DataRow dr;
                            dr = dt_course_section_mismatches.NewRow();
                            dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                            dt_course_section_mismatches.Rows.Add(dr);
                            course_section_mismatches++;
                        }

                    }


                }
                else
                { //only update the data for the current year where it previous year data is present
                    // Fill-only mode: a prior value is copied only when the current value is the
                    // unset value, and any other difference is reported but left alone.
                    for (int i = 0; i < current_year_courses.Rows.Count; i++)
                    {
                        // Note: ContEd or CE refers to developmental studies courses in MN
                        in_out_course_name = current_year_courses.Rows[i]["CourseName"].ToString();
                        in_out_course_num = current_year_courses.Rows[i]["CourseNum"].ToString();
                        in_out_user_course_id = current_year_courses.Rows[i]["UserCourseID"].ToString();
                        //map the following datatable rows to the new state course codes in the Ralsavio table static_stateCourseCodes_mn
                        string course_state_code = current_year_courses.Rows[i]["StateCourseCode"].ToString().Trim();
                        string long_course_name = current_year_courses.Rows[i]["LongCourseName"].ToString();
                        string college_code = current_year_courses.Rows[i]["CollegeCode"].ToString();
                        string college_course_code = current_year_courses.Rows[i]["CollegeCourseCode"].ToString();
                        double college_credit_earned = My_atof(current_year_courses.Rows[i]["CollegeCreditEarned"].ToString());
                        string course_level = current_year_courses.Rows[i]["CourseLevel"].ToString();
                        string standard_addressed = current_year_courses.Rows[i]["StandardAddressed"].ToString();
                        string calendar_imp = current_year_courses.Rows[i]["Calendar"].ToString();
                        string academic_year_imp = current_year_courses.Rows[i]["AcademicYear"].ToString();
                        string record_type = current_year_courses.Rows[i]["RecordType"].ToString();
                        string sequence_number = current_year_courses.Rows[i]["SequenceNumber"].ToString();
                        string sequence_limit = current_year_courses.Rows[i]["SequenceLimit"].ToString();
                        string is_grad_requirement = current_year_courses.Rows[i]["IsGradRequirement"].ToString();
                        string is_end_of_course = current_year_courses.Rows[i]["IsEndOfCourse"].ToString();
                        string perkins_tsa_imp = current_year_courses.Rows[i]["PerkinsTSA"].ToString();
                        string rubric_levels_imp = current_year_courses.Rows[i]["RubricLevels"].ToString();

                        // Same exact name-and-number filter as the OVERWRITE branch, with quotes
                        // in the name doubled for the Select expression.
                        in_out_course_defn = "CourseName='" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "'";
                        DataRow[] select_dr = prior_year_courses.Select(in_out_course_defn);
                        if (select_dr.Length == 1)
                        {
                            in_out_course_update = "";
                            //update course data here
                            string course_code_last = select_dr[0]["StateCourseCode"].ToString().Trim();
                            // The prior code is copied only when the current code is empty or all
                            // zeros. Unlike the OVERWRITE branch, the five-digit prior text is
                            // written as is, after escaping.
                            if (course_code_last != "" && course_code_last != "00000" && (course_state_code == "" || course_state_code == "00000"))
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " ScedCode='" + MySqlHelper.EscapeString(course_code_last) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",ScedCode='" + MySqlHelper.EscapeString(course_code_last) + "'";
                                }
                            }
                            else if (course_code_last != course_state_code) //report it as a difference
                            {
                                // When both years have a set code and they differ, the course goes
                                // to the state-course-code difference report, and the current code
                                // is kept.
                                lbl_course_state_course_code_diffs.Text = "Courses with different state course code in prior year (will not be updated):";
                                DataRow dr;
                                dr = dt_course_state_course_code_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " prior code: " + course_code_last + " current code: " + course_state_code;
                                dt_course_state_course_code_diffs.Rows.Add(dr);
                                course_state_course_code_diffs++;
                            }
                            //Changed Course Data field
                            //Course Name may be changed it appears - a case was found where the LongCourseName was populated but the CourseName was not.  Let's address it here with override
                            string long_course_name_LY = select_dr[0]["LongCourseName"].ToString();
                            // Each field now has two outcomes. Fill an empty current field from a
                            // non-empty prior one; otherwise, if the values differ at all, add a
                            // row to dt_course_diffs.
                            if (long_course_name_LY != "" && long_course_name == "")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " LongCourseName='" + Common_thread_safe.StringCleaner(long_course_name_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",LongCourseName='" + Common_thread_safe.StringCleaner(long_course_name_LY) + "'";
                                }
                            }
                            else if (long_course_name_LY != long_course_name) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " Long Course Name prior code: " + long_course_name_LY + " current code: " + long_course_name;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }


                            string college_code_LY = select_dr[0]["CollegeCode"].ToString();
                            // The else-if also fires when the prior value is empty and the current
                            // one is set, so a field cleared last year still shows as a
                            // difference.
                            if (college_code_LY != "" && college_code == "")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " CollegeCode='" + MySqlHelper.EscapeString(college_code_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",CollegeCode='" + MySqlHelper.EscapeString(college_code_LY) + "'";
                                }
                            }
                            else if (college_code_LY != college_code) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " College Code prior code: " + college_code_LY + " current code: " + college_code;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }
                            string college_course_code_LY = select_dr[0]["CollegeCourseCode"].ToString();
                            if (college_course_code_LY != "" && college_course_code == "")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " CollegeCourseCode='" + MySqlHelper.EscapeString(college_course_code_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",CollegeCourseCode='" + MySqlHelper.EscapeString(college_course_code_LY) + "'";
                                }
                            }
                            else if (college_course_code_LY != college_course_code) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " College Course Code prior code: " + college_course_code_LY + " current code: " + college_course_code;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            string course_level_LY = select_dr[0]["CourseLevel"].ToString();
                            // Here the fill condition is that the current value equals the
                            // sentinel 0, not merely that it differs. A prior 2 with current 0 is
                            // copied, while a prior 2 with current 3 is reported.
                            if (course_level_LY != "0" && course_level == "0")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " CourseLevel=" + course_level_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",CourseLevel=" + course_level_LY;
                                }
                            }
                            else if (course_level_LY != course_level) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " Course Level prior code: " + course_level_LY + " current code: " + course_level;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            string standard_addressed_LY = select_dr[0]["StandardAddressed"].ToString();
                            if (standard_addressed_LY != "0" && standard_addressed == "0")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " StandardAddressed=" + standard_addressed_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",StandardAddressed=" + standard_addressed_LY;
                                }
                            }
                            else if (standard_addressed_LY != standard_addressed) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " Standard Addressed prior code: " + standard_addressed_LY + " current code: " + standard_addressed;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            string record_type_LY = select_dr[0]["RecordType"].ToString();
                            // RecordType, SequenceNumber and SequenceLimit use 1 as the sentinel,
                            // so a current value of 1 can be filled from any other prior value.
                            if (record_type_LY != "1" && record_type == "1")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " RecordType=" + record_type_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",RecordType=" + record_type_LY;
                                }
                            }
                            else if (record_type_LY != record_type) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " Record Type prior code: " + record_type_LY + " current code: " + record_type;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            string sequence_number_LY = select_dr[0]["SequenceNumber"].ToString();
                            if (sequence_number_LY != "1" && sequence_number == "1")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " SequenceNumber=" + sequence_number_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",SequenceNumber=" + sequence_number_LY;
                                }
                            }
                            else if (sequence_number_LY != sequence_number) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " Sequence Number prior code: " + sequence_number_LY + " current code: " + sequence_number;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            string sequence_limit_LY = select_dr[0]["SequenceLimit"].ToString();
                            if (sequence_limit_LY != "1" && sequence_limit == "1")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " SequenceLimit=" + sequence_limit_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",SequenceLimit=" + sequence_limit_LY;
                                }
                            }
                            else if (sequence_limit_LY != sequence_limit) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " Sequence Limit prior code: " + sequence_limit_LY + " current code: " + sequence_limit;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            string is_grad_requirement_LY = select_dr[0]["IsGradRequirement"].ToString();
                            // For the two boolean flags, a current False is filled from a prior
                            // non-False value; a current True with a prior False is only reported.
                            if (is_grad_requirement_LY != "False" && is_grad_requirement == "False")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsGradRequirement=" + is_grad_requirement_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsGradRequirement=" + is_grad_requirement_LY;
                                }
                            }
                            else if (is_grad_requirement_LY != is_grad_requirement) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " Graduation Requirement prior code: " + is_grad_requirement_LY + " current code: " + is_grad_requirement;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            string is_end_of_course_LY = select_dr[0]["IsEndOfCourse"].ToString();
                            if (is_end_of_course_LY != "False" && is_end_of_course == "False")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsEndOfCourse=" + is_end_of_course_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsEndOfCourse=" + is_end_of_course_LY;
                                }
                            }
                            else if (is_end_of_course_LY != is_end_of_course) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " End of Course prior code: " + is_end_of_course_LY + " current code: " + is_end_of_course;
                                dt_course_diffs.Rows.Add(dr);
                                course_diffs++;
                            }

                            // Execution, counting and error handling below match the OVERWRITE
                            // branch, so a course can appear in both the difference report and the
                            // updated list.
                            if (in_out_course_update != "")
                            {
                                string update_qry = "UPDATE " + courses_db_name + " SET " + in_out_course_update + " WHERE CourseNum = '" + in_out_course_num + "';";
                                try
                                {
                                    if (!preview)
                                    {
                                        DataAccess.RunNonQueryTransaction(update_qry);
                                    }
                                    num_records_updated++;
                                    lbl_updated_records.Text = "Course Records " + sPreview + "Updated. ";
                                    DataRow dr;
                                    dr = dt_updated_records.NewRow();
                                    if (in_out_course_update.Contains("ScedCode"))
                                    {
                                        in_out_course_update = in_out_course_update.Replace("ScedCode", "StateCourseCode");
                                    }
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                    dt_updated_records.Rows.Add(dr);
                                }
                                catch
                                {
                                    lbl_update_errors.Text = "Error updating for record. ";
                                    DataRow dr;
                                    dr = dt_update_errors.NewRow();
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                    dt_update_errors.Rows.Add(dr);
                                    error_found = true;
                                }
                            }
                        }
                        else
                        {
                            lbl_course_mismatches.Text = "Courses with no matching name/number from prior year (will not be updated):";
                            DataRow dr;
                            dr = dt_course_mismatches.NewRow();
                            // From the 2021 school year on, rows are labeled with the user course
                            // id. Before that they use the course number left-padded to three
                            // digits, so 7 is shown as #007.
                            if (nCurrentSchoolYear >= 2021)
                            {
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name;
                            }
                            else
                            {
                                // PadLeft only pads, so a course number already three or more
                                // digits long is shown unchanged.
                                dr["ERROR"] = "#" + in_out_course_num.PadLeft(3,'0') + " - " + in_out_course_name;
                            }
                            
                            dt_course_mismatches.Rows.Add(dr);
                            course_mismatches++;
                        }
                    }


                    //course_sections update here
                    string instruction_method_imp = "";
                    string instruction_method_LY = "";
                    string instructional_delivery_mode_imp = "";
                    string instructional_delivery_mode_LY = "";
                    string is_marking_indicator_imp = "";
                    string is_marking_indicator_LY = "";
                    string instruction_minutes_per_term_imp = "";
                    string instruction_minutes_per_term_LY = "";
                    string instruction_language_imp = "";
                    string instruction_language_LY = "";
                    string is_teacher_of_record_primary_imp = "";
                    string is_teacher_of_record_primary_LY = "";

                    // Fill-only section pass over the same current-year sections. It reuses the
                    // sentinel rules of the OVERWRITE section pass but reports differences instead
                    // of overwriting.
                    for (int i = 0; i < current_year_course_sections.Rows.Count; i++)
                    {
                        in_out_course_name = current_year_course_sections.Rows[i]["CourseName"].ToString();
                        in_out_course_num = current_year_course_sections.Rows[i]["CourseNum"].ToString();
                        in_out_user_course_id = current_year_course_sections.Rows[i]["UserCourseID"].ToString();
                        in_out_section_id = current_year_course_sections.Rows[i]["SectionID"].ToString();
                        instruction_method_imp = current_year_course_sections.Rows[i]["InstructionMethod"].ToString();
                        instructional_delivery_mode_imp = current_year_course_sections.Rows[i]["InstructionalDeliveryMode"].ToString();
                        is_marking_indicator_imp = current_year_course_sections.Rows[i]["IsMarkingIndicator"].ToString();
                        instruction_minutes_per_term_imp = current_year_course_sections.Rows[i]["InstructionMinutesPerTerm"].ToString();
                        instruction_language_imp = current_year_course_sections.Rows[i]["InstructionLanguage"].ToString();
                        is_teacher_of_record_primary_imp = current_year_course_sections.Rows[i]["IsTeacherOfRecord_Primary"].ToString();

                        // Quotes are doubled only in the course name; the course number and
                        // section ID are inserted as they are.
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "'";
                        DataRow[] select_dr = prior_year_course_sections.Select(in_out_course_sec_update);

                        if (select_dr.Length == 1)
                        {
                            in_out_course_update = "";
                            //update course section data here
                            instruction_method_LY = select_dr[0]["InstructionMethod"].ToString();
                            // InstructionMethod is filled only when the current value is empty and
                            // the prior one is not; other differences go to the section difference
                            // report.
                            if (instruction_method_LY != "" && instruction_method_imp == "")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionMethod='" + MySqlHelper.EscapeString(instruction_method_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionMethod='" + MySqlHelper.EscapeString(instruction_method_LY) + "'";
                                }
                            }
                            else if (instruction_method_LY != instruction_method_imp) //report it as a difference
                            {
                                // Section difference rows carry the user course id, course name
                                // and section ID so the repeater can show which section differs.
                                DataRow dr;
                                dr = dt_course_section_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " - " + in_out_section_id + " Instruction Method prior code: " + instruction_method_LY + " current code: " + instruction_method_imp;
                                dt_course_section_diffs.Rows.Add(dr);
                                course_section_diffs++;
                            }


                            instructional_delivery_mode_LY = select_dr[0]["InstructionalDeliveryMode"].ToString();
                            // Delivery mode is filled only when the current mode is the sentinel
                            // GD and the prior one is something else.
                            if (instructional_delivery_mode_LY != "GD" && instructional_delivery_mode_imp == "GD")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionalDeliveryMode='" + MySqlHelper.EscapeString(instructional_delivery_mode_LY) + "'";
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionalDeliveryMode='" + MySqlHelper.EscapeString(instructional_delivery_mode_LY) + "'";
                                }
                            }
                            else if (instructional_delivery_mode_LY != instructional_delivery_mode_imp) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_section_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " - " + in_out_section_id + " Instructional Delivery Mode prior code: " + instructional_delivery_mode_LY + " current code: " + instructional_delivery_mode_imp;
                                dt_course_section_diffs.Rows.Add(dr);
                                course_section_diffs++;
                            }

                            is_marking_indicator_LY = select_dr[0]["IsMarkingIndicator"].ToString();
                            // The same sentinel test applies to the marking indicator, minutes and
                            // teacher-of-record flag: fill a current 1 from a prior non-1, and
                            // report any other difference.
                            if (is_marking_indicator_LY != "1" && is_marking_indicator_imp == "1")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsMarkingIndicator=" + is_marking_indicator_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsMarkingIndicator=" + is_marking_indicator_LY;
                                }
                            }
                            else if (is_marking_indicator_LY != is_marking_indicator_imp) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_section_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " - " + in_out_section_id + " Marking Indicator prior code: " + is_marking_indicator_LY + " current code: " + is_marking_indicator_imp;
                                dt_course_section_diffs.Rows.Add(dr);
                                course_section_diffs++;
                            }


                            instruction_minutes_per_term_LY = select_dr[0]["InstructionMinutesPerTerm"].ToString();
                            if (instruction_minutes_per_term_LY != "1" && instruction_minutes_per_term_imp == "1")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionMinutesPerTerm=" + instruction_minutes_per_term_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionMinutesPerTerm=" + instruction_minutes_per_term_LY;
                                }
                            }
                            else if (instruction_minutes_per_term_LY != instruction_minutes_per_term_imp) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_section_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " - " + in_out_section_id + " Instructional Minutes per Term prior code: " + instruction_minutes_per_term_LY + " current code: " + instruction_minutes_per_term_imp;
                                dt_course_section_diffs.Rows.Add(dr);
                                course_section_diffs++;
                            }

                            instruction_language_LY = select_dr[0]["InstructionLanguage"].ToString();
                            // A current language of 11 is filled from a differing prior value; a
                            // current non-11 value that differs is only reported.
                            if (instruction_language_LY != "11" && instruction_language_imp == "11")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " InstructionLanguage=" + instruction_language_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",InstructionLanguage=" + instruction_language_LY;
                                }
                            }
                            else if (instruction_language_LY != instruction_language_imp) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_section_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " - " + in_out_section_id + " Instruction Language prior code: " + instruction_language_LY + " current code: " + instruction_language_imp;
                                dt_course_section_diffs.Rows.Add(dr);
                                course_section_diffs++;
                            }

                            is_teacher_of_record_primary_LY = select_dr[0]["IsTeacherOfRecord_Primary"].ToString();
                            // The section's last attribute; all fragments collected for the
                            // section decide whether its UPDATE runs.
                            if (is_teacher_of_record_primary_LY != "1" && is_teacher_of_record_primary_imp == "1")
                            {
                                if (in_out_course_update == "")
                                {
                                    in_out_course_update += " IsTeacherOfRecord_Primary=" + is_teacher_of_record_primary_LY;
                                }
                                else
                                {
                                    in_out_course_update += @",IsTeacherOfRecord_Primary=" + is_teacher_of_record_primary_LY;
                                }
                            }
                            else if (is_teacher_of_record_primary_LY != is_teacher_of_record_primary_imp) //report it as a difference
                            {
                                DataRow dr;
                                dr = dt_course_section_diffs.NewRow();
                                dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + " - " + in_out_section_id + " Teacher of Record prior code: " + is_teacher_of_record_primary_LY + " current code: " + is_teacher_of_record_primary_imp;
                                dt_course_section_diffs.Rows.Add(dr);
                                course_section_diffs++;
                            }

                            if (in_out_course_update != "")
                            {
                                // Same statement shape as the OVERWRITE section branch; the
                                // difference lies only in which fields were added to the SET list.
                                string update_qry = "UPDATE " + course_sections_db_name + " SET " + in_out_course_update + " WHERE CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "';";
                                try
                                {
                                    if (!preview)
                                    {
                                        DataAccess.RunNonQueryTransaction(update_qry);
                                    }
                                    course_section_records_updated++;
                                    lbl_updated_section_records.Text = "Course Section Records " + sPreview + "Updated. ";
                                    DataRow dr;
                                    dr = dt_updated_section_records.NewRow();
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_update;
                                    dt_updated_section_records.Rows.Add(dr);
                                }
                                catch
                                {
                                    lbl_update_errors.Text = "Error updating for record. ";
                                    DataRow dr;
                                    dr = dt_update_errors.NewRow();
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_update;
                                    dt_update_errors.Rows.Add(dr);
                                    error_found = true;
                                }
                            }
                        }
                        else
                        {
                            lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from prior year (will not be updated):";
                            DataRow dr;
                            dr = dt_course_section_mismatches.NewRow();
                            dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                            dt_course_section_mismatches.Rows.Add(dr);
                            course_section_mismatches++;
                        }

                    }

                }

                //update the EE Curriculum data first - changed to use State Course Codes
                if (nCurrentSchoolYear > 2019) // changed to use State Course Codes
                {
                    // The early-education copy runs only for school years after 2019 and in both
                    // MN modes. The current-year course table is passed so the method can look up
                    // user course ids for its report lines.
                    UpdateEarlyEducationDataForCourses_MN(preview, ref dt_ee_curriculum, ref dt_ee_assessment, ref dt_ee_instructional_approach, ref dt_ee_site_based_initiatives, ref dt_ee_programs, ref dt_ee_standards, ref current_year_courses);
                }


                //update PerkinsCodes as well - Allow changes that were blank in the current year
                string perkins_codes_db_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.PERKINS_COURSE_CODES);
                // The Perkins copy reads last year's Perkins table joined to last year's courses.
                // The variable ending in cur_year names last year's courses table despite its
                // name.
                string prior_year_perkins_codes_db_name = SqlTableDefinitions.GetLastYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.PERKINS_COURSE_CODES);
                string courses_db_name_cur_year = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);
                string prior_year_courses_db_name_cur_year = SqlTableDefinitions.GetLastYearAndBuildingNumTablename(SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);

                //do the update for PerkinsCodes after the course insert so that we can have the course name to match on
                DataTable dt_last_year_perkins_codes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT p.CourseNum, p.ProgramCode, p.CourseCode, p.UpdateDate, c.CourseName " +
                    " FROM " + prior_year_perkins_codes_db_name + " p " +
                    " JOIN " + prior_year_courses_db_name_cur_year + " c " +
                    " ON c.CourseNum = p.CourseNum " +
                    " WHERE p.ProgramCode != 0 AND p.CourseCode != 0 AND c.CourseName != '';");
                // The prior query keeps only rows where both codes are nonzero and the course name
                // is non-empty. The current query keeps all current rows and adds the user course
                // id for reporting.
                DataTable dt_cur_year_perkins_codes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT p.CourseNum, p.ProgramCode, p.CourseCode, p.UpdateDate, c.CourseName, c.UserCourseID " +
                    " FROM " + perkins_codes_db_name + " p " +
                    " JOIN " + courses_db_name_cur_year + " c " +
                    " ON c.CourseNum = p.CourseNum;");
                // Runs after the course updates, but reads the course names through its own SQL
                // joins, not through the DataTables updated above.
                for (int i = 0; i < dt_last_year_perkins_codes.Rows.Count; i++)
                {
                    // The program code is read as a 64-bit value and the course code as 32-bit
                    // before being written back as text.
                    long in_out_last_year_perkins_code = Convert.ToInt64(dt_last_year_perkins_codes.Rows[i]["ProgramCode"]);
                    int in_out_last_year_course_code = Convert.ToInt32(dt_last_year_perkins_codes.Rows[i]["CourseCode"]);
                    int perkins_course_num = Convert.ToInt32(dt_last_year_perkins_codes.Rows[i]["CourseNum"]);
                    string perkins_course_name = dt_last_year_perkins_codes.Rows[i]["CourseName"].ToString();

                    // A prior row is applied only to a current row with the same number and name
                    // whose program and course codes are both still 0. Current rows that already
                    // have codes are never overwritten.
                    string defn = "CourseNum = " + perkins_course_num.ToString() + " AND CourseName = '" + perkins_course_name.Replace("'", "''") + "' AND ProgramCode = 0 AND CourseCode = 0";
                    DataRow[] perkins_rows = dt_cur_year_perkins_codes.Select(defn);
                    // Any number of matching current rows triggers a single UPDATE by CourseNum,
                    // and the report uses the first match's user course id.
                    if (perkins_rows.Length > 0)
                    {
                        //do the update of the records
                        string perkins_user_course_id = perkins_rows[0]["UserCourseID"].ToString();
                        // For example, a prior row with ProgramCode 5 and CourseCode 3 for course
                        // 12 produces the SET list ProgramCode = 5, CourseCode = 3 with WHERE
                        // CourseNum = 12.
                        string update_string = "ProgramCode = " + in_out_last_year_perkins_code.ToString() + ", CourseCode = " + in_out_last_year_course_code.ToString();
                        string update_qry = "UPDATE " + perkins_codes_db_name + " SET " + update_string + " WHERE CourseNum = " + perkins_course_num.ToString() + ";";
                        // This write has no try/catch, unlike the course and section updates, so a
                        // failure here is not turned into an update-error row.
                        if (!preview)
                        {
                            DataAccess.RunNonQueryTransaction(update_qry);
                        }
                        // Perkins rows do not raise num_records_updated. The summary decides to
                        // show them from dt_perkins_course_codes.Rows.Count.
                        DataRow dr;
                        dr = dt_perkins_course_codes.NewRow();
                        dr["ERROR"] = "#" + perkins_user_course_id + " - " + perkins_course_name + "     Update: " + update_string;
                        dt_perkins_course_codes.Rows.Add(dr);
                    }
                }


            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {

                // WI branch: course fields are filled only where the current year is unset.
                // Several section flags are overwritten whenever they differ, and for 2022 onward
                // section program rows are copied.
                in_out_course_name = "";
                string longCourseName;
                string ralvoBexCode;
                string collegeCredit;

                string equivalency;
                string worldLanguage;
                string alternativeEd;

                in_out_course_sec_update = "";
                in_out_course_update = "";

                string classroomType  = "";
                string dualEnroll   = "";
                string isDistanceEd = "";
                string isOnlineVirtualEducation = "";
                string bilingual    = "";
                string isProjectBased = "";
                string partTimeOpenEnrollmentDistrict = "";

                // Reloads the current-year courses, replacing the table loaded at the top of the
                // method; the prior-year and section tables from the top are still used.
                current_year_courses = LoadCurrentYearCourses();


                for (int i = 0; i < current_year_courses.Rows.Count; i++)
                {
                    in_out_course_name = current_year_courses.Rows[i]["CourseName"].ToString();
                    in_out_course_num = current_year_courses.Rows[i]["CourseNum"].ToString();
                    in_out_user_course_id = current_year_courses.Rows[i]["UserCourseID"].ToString();
                    string course_state_code = current_year_courses.Rows[i]["StateCourseCode"].ToString().Trim();
                    longCourseName = current_year_courses.Rows[i]["LongCourseName"].ToString();

                    collegeCredit = current_year_courses.Rows[i]["CollegeCreditEarned"].ToString();
                    // The college credit is compared numerically so text such as 0, 0.0 or an
                    // empty value all count as zero.
                    double dCollegeCredit = My_atof(collegeCredit);

                    equivalency = current_year_courses.Rows[i]["Equivalency"].ToString();
                    worldLanguage = current_year_courses.Rows[i]["WorldLanguage"].ToString();
                    alternativeEd = current_year_courses.Rows[i]["AlternativeEducationProgram"].ToString();
                    ralvoBexCode = current_year_courses.Rows[i]["RalvoBexCourseCode"].ToString();

                    if(nCurrentSchoolYear == 2021)
                    {
                        // For the 2021 school year, current course numbers are 999 higher than
                        // last year's. A current course 1005 is therefore matched against prior
                        // course 6, while the UPDATE still targets 1005.
                        in_out_course_defn = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + (Convert.ToInt32(in_out_course_num) - 999).ToString() + "'";
                    }
                    else
                    {
                        in_out_course_defn = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "'";
                    }
                    DataRow[] select_dr = prior_year_courses.Select(in_out_course_defn);
                    if (select_dr.Length == 1)
                    {
                        //update course data here
                        in_out_course_update = "";
                        string course_code_last = select_dr[0]["StateCourseCode"].ToString().Trim();
                        // WI fills the state course code only when the current code is empty.
                        // Unlike MN, the WI query does not pad codes, so there is no all-zero form
                        // to test.
                        if (course_code_last != "" && course_state_code == "")
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " ScedCode='" + MySqlHelper.EscapeString(course_code_last) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",ScedCode='" + MySqlHelper.EscapeString(course_code_last) + "'";
                            }
                        }

                        string ralvoBexCode_LY = select_dr[0]["RalvoBexCourseCode"].ToString().Trim();
                        // The RalvoBex course code uses 0 as its unset value: a prior non-0 code
                        // fills a current 0.
                        if (ralvoBexCode_LY != "0" && ralvoBexCode == "0")
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " RalvoBexCourseCode='" + MySqlHelper.EscapeString(ralvoBexCode_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",RalvoBexCourseCode='" + MySqlHelper.EscapeString(ralvoBexCode_LY) + "'";
                            }
                        }

                        string longCourseName_LY = select_dr[0]["LongCourseName"].ToString();
                        // The four text fields below follow the same fill-only rule with an empty
                        // string as the unset value. Differences between two set values are
                        // neither copied nor reported in WI.
                        if (longCourseName_LY != "" && longCourseName == "")
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " LongCourseName='" + Common_thread_safe.StringCleaner(longCourseName_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",LongCourseName='" + Common_thread_safe.StringCleaner(longCourseName_LY) + "'";
                            }
                        }

                        string equivalency_LY = select_dr[0]["Equivalency"].ToString();
                        if (equivalency_LY != "" && equivalency == "")
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " Equivalency='" + MySqlHelper.EscapeString(equivalency_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",Equivalency='" + MySqlHelper.EscapeString(equivalency_LY) + "'";
                            }
                        }

                        string worldLanguage_LY = select_dr[0]["WorldLanguage"].ToString();
                        if (worldLanguage_LY != "" && worldLanguage == "")
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " WorldLanguage='" + MySqlHelper.EscapeString(worldLanguage_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",WorldLanguage='" + MySqlHelper.EscapeString(worldLanguage_LY) + "'";
                            }
                        }

                        string alternativeEd_LY = select_dr[0]["AlternativeEducationProgram"].ToString();
                        if (alternativeEd_LY != "" && alternativeEd == "")
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " AlternativeEducationProgram='" + MySqlHelper.EscapeString(alternativeEd_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",AlternativeEducationProgram='" + MySqlHelper.EscapeString(alternativeEd_LY) + "'";
                            }
                        }

                        string collegeCredit_LY = select_dr[0]["CollegeCreditEarned"].ToString();
                        double dCollegeCredit_LY = My_atof(collegeCredit_LY);
                        // Both credits are parsed with My_atof. The prior text, not the parsed
                        // number, is written into the SET list, so a prior value of 1.5 appears as
                        // CollegeCreditEarned=1.5.
                        if (dCollegeCredit_LY != 0 && dCollegeCredit == 0)
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " CollegeCreditEarned=" + collegeCredit_LY;
                            }
                            else
                            {
                                in_out_course_update += @",CollegeCreditEarned=" + collegeCredit_LY;
                            }
                        }

                        if (in_out_course_update != "")
                        {
                            // Targets the current course number; in 2021 that differs from the
                            // prior-year number used for matching.
                            string update_qry = "UPDATE " + courses_db_name + " SET " + in_out_course_update + " WHERE CourseNum = '" + in_out_course_num + "';";
                            try
                            {
                                if (!preview)
                                {
                                    DataAccess.RunNonQueryTransaction(update_qry);
                                }
                                num_records_updated++;
                                lbl_updated_records.Text = "Course Records " + sPreview + "Updated. ";
                                DataRow dr;
                                dr = dt_updated_records.NewRow();
                                if (in_out_course_update.Contains("ScedCode"))
                                {
                                    in_out_course_update = in_out_course_update.Replace("ScedCode", "StateCourseCode");
                                }
                                // Report labels switch to the user course id from 2021 on, the
                                // same switch as in the mismatch rows below.
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                }
                                dt_updated_records.Rows.Add(dr);
                            }
                            catch
                            {
                                lbl_update_errors.Text = "Error updating for record. ";
                                DataRow dr;
                                dr = dt_update_errors.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                }
                                dt_update_errors.Rows.Add(dr);
                                error_found = true;
                            }
                        }

                    }
                    else
                    {
                        lbl_course_mismatches.Text = "Courses with no matching name/number from prior year (will not be updated):";
                        DataRow dr;
                        dr = dt_course_mismatches.NewRow();
                        if (nCurrentSchoolYear >= 2021)
                        {
                            dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name;
                        }
                        else
                        {
                            dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name;
                        }
                        dt_course_mismatches.Rows.Add(dr);
                        course_mismatches++;
                    }
                }

                //course_sections update here
                for (int i = 0; i < current_year_course_sections.Rows.Count; i++)
                {
                    in_out_course_name = current_year_course_sections.Rows[i]["CourseName"].ToString();
                    in_out_course_num = current_year_course_sections.Rows[i]["CourseNum"].ToString();
                    in_out_user_course_id = current_year_course_sections.Rows[i]["UserCourseID"].ToString();
                    in_out_section_id = current_year_course_sections.Rows[i]["SectionID"].ToString();

                    classroomType = current_year_course_sections.Rows[i]["ClassroomType"].ToString();
                    dualEnroll = current_year_course_sections.Rows[i]["DualEnrollCredit"].ToString();
                    isDistanceEd = current_year_course_sections.Rows[i]["IsDistanceEducation"].ToString();
                    isOnlineVirtualEducation = current_year_course_sections.Rows[i]["IsVirtualOnlineEducation"].ToString();
                    bilingual = current_year_course_sections.Rows[i]["BilingualEsl"].ToString();
                    isProjectBased = current_year_course_sections.Rows[i]["IsProjectBased"].ToString();
                    partTimeOpenEnrollmentDistrict = current_year_course_sections.Rows[i]["PartTimeOpenEnrollmentDistrict"].ToString();

                    if (nCurrentSchoolYear == 2021)
                    {
                        // Sections get the same 2021 course-number shift as courses. The section
                        // ID itself is compared unchanged.
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + (Convert.ToInt32(in_out_course_num) - 999).ToString() + "' AND SectionID = '" + in_out_section_id + "'";
                    }
                    else
                    {
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "'";
                    }
                    DataRow[] select_dr = prior_year_course_sections.Select(in_out_course_sec_update);
                    if (select_dr.Length == 1)
                    {
                        //update course section data here
                        in_out_course_sec_update = "";

                        // After a match, the filter string is cleared and reused to collect the
                        // section SET fragments, so the filter's text must not be needed after the
                        // Select.
                        string classroomType_LY = select_dr[0]["ClassroomType"].ToString();
                        // S is the unset classroom type; a prior non-S value fills a current S.
                        if (classroomType_LY != "S" && classroomType == "S")
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " ClassroomType='" + MySqlHelper.EscapeString(classroomType_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",ClassroomType='" + MySqlHelper.EscapeString(classroomType_LY) + "'";
                            }
                        }

                        string dualEnroll_LY = select_dr[0]["DualEnrollCredit"].ToString();
                        // DualEnrollCredit and BilingualEsl use NA as their unset value and are
                        // filled only when the current value is NA.
                        if (dualEnroll_LY != "NA" && dualEnroll == "NA")
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " DualEnrollCredit='" + MySqlHelper.EscapeString(dualEnroll_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",DualEnrollCredit='" + MySqlHelper.EscapeString(dualEnroll_LY) + "'";
                            }
                        }

                        string isDistanceEd_LY = select_dr[0]["IsDistanceEducation"].ToString();
                        // The distance-education, virtual, project-based and part-time
                        // open-enrollment values have no unset value. Any difference copies the
                        // prior value, so these four always end up equal to last year's for
                        // matched sections.
                        if (isDistanceEd_LY != isDistanceEd)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " IsDistanceEducation=" + isDistanceEd_LY;
                            }
                            else
                            {
                                in_out_course_sec_update += @",IsDistanceEducation=" + isDistanceEd_LY;
                            }
                        }

                        string isOnlineVirtEd_LY = select_dr[0]["IsVirtualOnlineEducation"].ToString();
                        if (isOnlineVirtEd_LY != isOnlineVirtualEducation)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " IsVirtualOnlineEducation=" + isOnlineVirtEd_LY;
                            }
                            else
                            {
                                in_out_course_sec_update += @",IsVirtualOnlineEducation=" + isOnlineVirtEd_LY;
                            }
                        }

                        string bilingual_LY = select_dr[0]["BilingualEsl"].ToString();
                        // Same NA fill-only rule as dual enrollment.
                        if (bilingual_LY != "NA" && bilingual == "NA")
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " BilingualEsl='" + MySqlHelper.EscapeString(bilingual_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",BilingualEsl='" + MySqlHelper.EscapeString(bilingual_LY) + "'";
                            }
                        }

                        string isProjectBased_LY = select_dr[0]["IsProjectBased"].ToString();
                        // The flag is written unquoted, taken straight from the prior row's string
                        // form.
                        if (isProjectBased_LY != isProjectBased)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " IsProjectBased=" + isProjectBased_LY;
                            }
                            else
                            {
                                in_out_course_sec_update += @",IsProjectBased=" + isProjectBased_LY;
                            }
                        }

                        string pto_ed_district_LY = select_dr[0]["PartTimeOpenEnrollmentDistrict"].ToString();
                        // The district is quoted and escaped because it is written as text, unlike
                        // the three flags above.
                        if (pto_ed_district_LY != partTimeOpenEnrollmentDistrict && pto_ed_district_LY != null)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " PartTimeOpenEnrollmentDistrict='" + MySqlHelper.EscapeString(pto_ed_district_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",PartTimeOpenEnrollmentDistrict='" + MySqlHelper.EscapeString(pto_ed_district_LY) + "'";
                            }
                        }

                        if (in_out_course_sec_update != "")
                        {
                            // An UPDATE runs only when at least one section field was added to the
                            // SET list.
                            string update_qry = "UPDATE " + course_sections_db_name + " SET " + in_out_course_sec_update + " WHERE CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "';";
                            try
                            {
                                if (!preview)
                                {
                                    DataAccess.RunNonQueryTransaction(update_qry);
                                }
                                course_section_records_updated++;
                                lbl_updated_section_records.Text = "Course Section Records " + sPreview + "Updated. ";
                                DataRow dr;
                                dr = dt_updated_section_records.NewRow();
                                // The label form switches at 2021, as for courses: user course id
                                // from 2021 on, padded course number before.
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_sec_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3,'0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_sec_update;
                                }
                                dt_updated_section_records.Rows.Add(dr);
                            }
                            catch
                            {
                                lbl_update_errors.Text = "Error updating for record. ";
                                DataRow dr;
                                dr = dt_update_errors.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_sec_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_sec_update;
                                }
                                dt_update_errors.Rows.Add(dr);
                                error_found = true;
                            }
                        }
                    }
                    else
                    {
                        lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from prior year (will not be updated):";
                        DataRow dr;
                        dr = dt_course_section_mismatches.NewRow();
                        if (nCurrentSchoolYear >= 2021)
                        {
                            dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                        }
                        else
                        {
                            dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                        }
                        dt_course_section_mismatches.Rows.Add(dr);
                        course_section_mismatches++;
                    }
                }

                //update CourseSectionPrograms to bring them in, if any exist.
                if (nCurrentSchoolYear >= 2022)//tracking sections starts this school year
                {
                    // The building number is needed because the section programs table holds every
                    // building and year, filtered by DbBuildingNumber and YearAsOfFall rather than
                    // by table name.
                    short buildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                    // Unlike the year- and building-specific course tables, this one table name is
                    // used for both the prior-year read and the current-year insert.
                    string table = "courseSectionPrograms";

                    //get current programs for leter comparison purposes
                    DataTable dt_cur_csp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, SectionID, ProgramCode FROM " + table + " " +
                        "WHERE YearAsOfFall = " + nCurrentSchoolYear.ToString() + " AND DbBuildingNumber = " + buildingNum.ToString() + " ;");


                    //get csp from prior year for import
                    //get course name as well
                    string curYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename(
                    SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);

                    //database to identify the programs appropriately
                    //switched to static table to account for changing names
                    string programNameTable = "static_studentSectionPrograms_WI";
                    // Reads last fall's program rows for this building and joins them to the
                    // current-year courses table and the static program-name table. A prior row
                    // whose code has no static name entry is dropped by the inner join.
                    DataTable dt_prior_csp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT csp.SectionID, csp.CourseNum, csp.ProgramCode, spt.ProgramName, c.UserCourseID, c.CourseName " +
                        "FROM " + table + " csp " +
                        "JOIN " + curYearCourses + " c " +
                        "ON c.CourseNum = csp.CourseNum " +
                        "JOIN " + programNameTable + " spt " +
                        "ON spt.ProgramCode = csp.ProgramCode " +
                        "WHERE csp.YearAsOfFall = " + (nCurrentSchoolYear - 1).ToString() + " AND csp.DbBuildingNumber = " + buildingNum.ToString() + " ;");


                    string defn = "";
                    // Each prior program row is handled separately, so a section with several
                    // programs is examined once per program row.
                    for (int i = 0; i < dt_prior_csp.Rows.Count; i++)
                    {
                        string section = dt_prior_csp.Rows[i]["SectionID"].ToString();
                        string course = dt_prior_csp.Rows[i]["CourseNum"].ToString();
                        string courseNum = dt_prior_csp.Rows[i]["UserCourseID"].ToString();
                        string courseName = dt_prior_csp.Rows[i]["CourseName"].ToString();
                        string priorProgram = dt_prior_csp.Rows[i]["ProgramName"].ToString();

                        //account for possibility that schedules aren't consistent across years
                        string curUserCourseNum = "";
                        string curCourseName = "";
                        // Current user id and name are looked up by course number alone; when
                        // nothing is found, both stay empty in the report row.
                        DataRow[] dr_cur_user = current_year_courses.Select("CourseNum=" + course);
                        if (dr_cur_user.Length > 0)
                        {
                            curUserCourseNum = dr_cur_user[0]["UserCourseID"].ToString();
                            curCourseName = dr_cur_user[0]["CourseName"].ToString();
                        }

                        string program = dt_prior_csp.Rows[i]["ProgramCode"].ToString();

                        // skip is set by the multiple-program check or by finding the same program
                        // already present, and it decides whether the row is reported and
                        // inserted.
                        bool skip = false;

                       
                        // From the 2026 school year, sections that had more than one program last
                        // year are not imported at all.
                        if (nCurrentSchoolYear >= 2026)//track for one program per section starts 2026-27 school year
                        { /* added skip for courses already determined to have multiple programs */
                            defn = "CourseNum=" + course + " AND SectionID=" + section;
                            // The count is taken over last year's rows, so a section with two
                            // programs is reported twice, once per program row, and
                            // multiple_program_records_found rises by two.
                            if (dt_prior_csp.Select(defn).Length > 1)
                            {
                                lbl_multiple_programs_per_section.Text = "Multiple programs for course sections in prior year (not imported).  Beginning with 26-27 year only one program per section allowed.";
                                DataRow dr;
                                dr = dt_multiple_programs_per_section.NewRow();
                                dr["ERROR"] = " Course Name: " + courseName + " Course Number: " + courseNum + "  Sec: " + section + "  Program: " + priorProgram;
                                dt_multiple_programs_per_section.Rows.Add(dr);
                                // The counter controls the visibility of the multiple-programs
                                // report, and the DataTable rows are what that repeater shows.
                                multiple_program_records_found++;
                                skip = true;
                            }  

                        }

                        string legacyStr = "";
                        // Only in the 2022 school year are four old program codes renamed before
                        // comparing and inserting. The report line notes the former code; any
                        // other code passes unchanged.
                        if (nCurrentSchoolYear == 2022) //shifted codes
                        {
                            // The renamed value is what gets compared with current rows and
                            // inserted, so a current row already holding the new code counts as
                            // present.
                            switch (program)
                            {
                                case "FLEX":
                                    program = "EXWL";
                                    legacyStr = " (formerly FLEX)";
                                    break;
                                case "FLES":
                                    program = "ESWL";
                                    legacyStr = " (formerly FLES)";
                                    break;
                                case "IMMR":
                                    program = "CBWL";
                                    legacyStr = " (formerly IMMR)";
                                    break;
                                case "WL":
                                    program = "SLWL";
                                    legacyStr = " (formerly WL)";
                                    break;
                            }
                        }

                        //needs to be outside of the skip checks in case of program shifts 
                        defn = "CourseNum=" + course + " AND SectionID=" + section + " AND ProgramCode='" + program + "'";
                        // A matching current row means the program is already there; no report row
                        // is added and nothing is inserted.
                        if (dt_cur_csp.Select(defn).Length > 0)
                        {
                            skip = true; //don't need action item for this, will be handled by the section programs maintenance tool
                        }

                        // Remaining rows are both reported and inserted. In preview the report row
                        // is still added, so the count matches what a real run would insert.
                        if (!skip)
                        {
                            lbl_course_section_programs_imported.Text = "Course Section Program records imported:";
                            DataRow dr;
                            dr = dt_course_section_programs_imported.NewRow();
                            dr["ERROR"] = " Crs: " + curUserCourseNum + " " + curCourseName + "  Sec: " + section + " Program: " + program + legacyStr + ";";
                            dt_course_section_programs_imported.Rows.Add(dr);
                            course_section_programs_imported++;

                            //insert new record in table
                            string insert_qry = "INSERT INTO " + table + " (DbBuildingNumber, CourseNum, SectionID, ProgramCode, YearAsOfFall) " +
                                "VALUES " +
                                "(" + buildingNum.ToString() + ", " + course + ", " + section + ", " + "'" + MySqlHelper.EscapeString(program) + "', " + nCurrentSchoolYear.ToString() + "); ";

                            // Each insert is its own call, so an exception here ends the handler
                            // and the rows inserted before it stay in place.
                            if (!preview)
                            {
                                DataAccess.RunNonQueryTransaction(insert_qry);
                            }

                        }

                    }
                }
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                // NE branch: courses only gain a missing state course code, and sections get four
                // section attributes compared with mixed overwrite and fill-only rules.
                in_out_course_name = "";

                in_out_course_sec_update = "";
                in_out_course_update = "";

                string controlling_district = "";
                string delivery_model = "";
                string dual_credit = "";
                string instruction_mins_per_term = "";

                // Reloads current-year courses with the NE column set, replacing the table loaded
                // at the top of the method.
                current_year_courses = LoadCurrentYearCourses();


                for (int i = 0; i < current_year_courses.Rows.Count; i++)
                {
                    in_out_course_name = current_year_courses.Rows[i]["CourseName"].ToString();
                    in_out_course_num = current_year_courses.Rows[i]["CourseNum"].ToString();
                    in_out_user_course_id = current_year_courses.Rows[i]["UserCourseID"].ToString();
                    string course_state_code = current_year_courses.Rows[i]["StateCourseCode"].ToString().Trim();
                    if(nCurrentSchoolYear == 2021)
                    {
                        // Same 2021 rule as WI: current course numbers are reduced by 999 before
                        // matching against prior-year rows.
                        in_out_course_defn = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + (Convert.ToInt32(in_out_course_num) - 999).ToString() + "'";
                    }
                    else
                    {
                        in_out_course_defn = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num  + "'";
                    }

                    DataRow[] select_dr = prior_year_courses.Select(in_out_course_defn);
                    if (select_dr.Length == 1)
                    {
                        //update course data here
                        in_out_course_update = "";
                        string course_code_last = select_dr[0]["StateCourseCode"].ToString().Trim();
                        // The only NE course field: a non-empty prior code fills an empty current
                        // code.
                        if (course_code_last != "" && course_state_code == "")
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " ScedCode='" + MySqlHelper.EscapeString(course_code_last) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",ScedCode='" + MySqlHelper.EscapeString(course_code_last) + "'";
                            }
                        }

                        if (in_out_course_update != "")
                        {
                            // Update, count and report handling follow the same pattern as the
                            // other states.
                            string update_qry = "UPDATE " + courses_db_name + " SET " + in_out_course_update + " WHERE CourseNum = '" + in_out_course_num + "';";
                            try
                            {
                                if (!preview)
                                {
                                    DataAccess.RunNonQueryTransaction(update_qry);
                                }
                                num_records_updated++;
                                lbl_updated_records.Text = "Course Records " + sPreview + "Updated. ";
                                DataRow dr;
                                dr = dt_updated_records.NewRow();
                                if(in_out_course_update.Contains("ScedCode"))
                                {
                                    in_out_course_update = in_out_course_update.Replace("ScedCode", "StateCourseCode");
                                }
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                }
                                
                                dt_updated_records.Rows.Add(dr);
                            }
                            catch
                            {
                                lbl_update_errors.Text = "Error updating for record. ";
                                DataRow dr;
                                dr = dt_update_errors.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                }
                                
                                dt_update_errors.Rows.Add(dr);
                                error_found = true;
                            }
                        }

                    }
                    else
                    {
                        lbl_course_mismatches.Text = "Courses with no matching name/number from prior year (will not be updated):";
                        DataRow dr;
                        dr = dt_course_mismatches.NewRow();
                        if (nCurrentSchoolYear >= 2021)
                        {
                            dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name;
                        }
                        else
                        {
                            dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name;
                        }

                        dt_course_mismatches.Rows.Add(dr);
                        course_mismatches++;
                    }
                }


                // NE section pass, matched on name, shifted course number in 2021, and section ID.
                for (int i = 0; i < current_year_course_sections.Rows.Count; i++)
                {
                    in_out_course_name = current_year_course_sections.Rows[i]["CourseName"].ToString();
                    in_out_course_num = current_year_course_sections.Rows[i]["CourseNum"].ToString();
                    in_out_user_course_id = current_year_course_sections.Rows[i]["UserCourseID"].ToString();
                    in_out_section_id = current_year_course_sections.Rows[i]["SectionID"].ToString();


                    controlling_district = current_year_course_sections.Rows[i]["ControllingDistrict"].ToString();
                    delivery_model = current_year_course_sections.Rows[i]["DeliveryModel"].ToString();
                    dual_credit = current_year_course_sections.Rows[i]["DualCredit"].ToString();
                    instruction_mins_per_term = current_year_course_sections.Rows[i]["InstructionMinutesPerTerm"].ToString();


                    if (nCurrentSchoolYear == 2021)
                    {
                        // Same 999 shift used for NE courses; the UPDATE below still uses the
                        // unshifted current number.
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + (Convert.ToInt32(in_out_course_num) - 999).ToString() + "' AND SectionID = '" + in_out_section_id + "'";
                    }
                    else
                    {
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "'";
                    }
                    
                    DataRow[] select_dr = prior_year_course_sections.Select(in_out_course_sec_update);
                    if (select_dr.Length == 1)
                    {

                        //update course section data here
                        in_out_course_sec_update = "";

                        string controlling_district_LY = select_dr[0]["ControllingDistrict"].ToString();
                        // ControllingDistrict is overwritten whenever the prior value differs,
                        // including when the prior value is an empty string.
                        if (controlling_district_LY != controlling_district && controlling_district_LY != null)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " ControllingDistrict='" + MySqlHelper.EscapeString(controlling_district_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",ControllingDistrict='" + MySqlHelper.EscapeString(controlling_district_LY) + "'";
                            }
                        }

                        string delivery_model_LY = select_dr[0]["DeliveryModel"].ToString();
                        // DeliveryModel and DualCredit treat 0 as unset: a prior non-0 value fills
                        // a current 0.
                        if (delivery_model_LY != "0" && delivery_model == "0")
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " DeliveryModel='" + MySqlHelper.EscapeString(delivery_model_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",DeliveryModel='" + MySqlHelper.EscapeString(delivery_model_LY) + "'";
                            }
                        }

                        string dual_credit_LY = select_dr[0]["DualCredit"].ToString();
                        if (dual_credit_LY != "0" && dual_credit == "0")
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " DualCredit='" + MySqlHelper.EscapeString(dual_credit_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",DualCredit='" + MySqlHelper.EscapeString(dual_credit_LY) + "'";
                            }
                        }

                        string instruction_minutes_per_term_LY = select_dr[0]["InstructionMinutesPerTerm"].ToString();
                        // Minutes use 1 as the unset value and, unlike MN, are written as a
                        // quoted, escaped string.
                        if (instruction_minutes_per_term_LY != "1" && instruction_mins_per_term == "1")
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " InstructionMinutesPerTerm='" + MySqlHelper.EscapeString(instruction_minutes_per_term_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",InstructionMinutesPerTerm='" + MySqlHelper.EscapeString(instruction_minutes_per_term_LY) + "'";
                            }
                        }


                        if (in_out_course_sec_update != "")
                        {
                            // An UPDATE runs only when at least one of the four NE fields produced
                            // a fragment.
                            string update_qry = "UPDATE " + course_sections_db_name + " SET " + in_out_course_sec_update + " WHERE CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "';";
                            try
                            {
                                if (!preview)
                                {
                                    DataAccess.RunNonQueryTransaction(update_qry);
                                }
                                course_section_records_updated++;
                                lbl_updated_section_records.Text = "Course Section Records " + sPreview + "Updated. ";
                                DataRow dr;
                                dr = dt_updated_section_records.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_sec_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_sec_update;
                                }
                                
                                dt_updated_section_records.Rows.Add(dr);
                                
                            }
                            catch
                            {
                                
                                lbl_update_errors.Text = "Error updating for record. ";
                                DataRow dr;
                                dr = dt_update_errors.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_sec_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_sec_update;
                                }
                                dt_update_errors.Rows.Add(dr);
                                error_found = true;
                            }
                        }
                    }
                    else
                    {
                        lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from prior year (will not be updated):";
                        DataRow dr;
                        dr = dt_course_section_mismatches.NewRow();
                        if (nCurrentSchoolYear >= 2021)
                        {
                            dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                        }
                        else
                        {
                            dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                        }
                        
                        dt_course_section_mismatches.Rows.Add(dr);
                        course_section_mismatches++;
                    }

                }
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                // IA branch: most course and section fields are overwritten whenever the prior
                // value differs, with a few fields skipping empty prior values.
                in_out_course_name = "";

                in_out_course_sec_update = "";
                in_out_course_update = "";

                string include_in_state_reporting = "";
                string credit_recovery_course = "";
                string common_course_number = "";
                string accreditation_program_area = "";
                string sced_code = "";

                // Reloads current-year courses with the IA columns, including ScedCode under its
                // own name rather than the StateCourseCode alias.
                current_year_courses = LoadCurrentYearCourses();


                for (int i = 0; i < current_year_courses.Rows.Count; i++)
                {
                    in_out_course_name = current_year_courses.Rows[i]["CourseName"].ToString();
                    in_out_course_num = current_year_courses.Rows[i]["CourseNum"].ToString();
                    in_out_user_course_id = current_year_courses.Rows[i]["UserCourseID"].ToString();
                    //ID_IncludeInStateReporting - by course
                    include_in_state_reporting = current_year_courses.Rows[i]["IncludeInStateReporting"].ToString().Trim();

                    //ID_CreditRecoveryCourse
                    credit_recovery_course = current_year_courses.Rows[i]["CreditRecoveryCourse"].ToString().Trim();

                    //ID_CommonCourseNumber
                    common_course_number = current_year_courses.Rows[i]["CommonCourseNumber"].ToString().Trim();

                    //ID_AccreditationProgramArea
                    accreditation_program_area = current_year_courses.Rows[i]["AccredProgramArea"].ToString().Trim();

                    //ID_ScedCode
                    sced_code = current_year_courses.Rows[i]["ScedCode"].ToString().Trim();

                    // Same 2021 shift of 999 in the course number used for matching.
                    if (nCurrentSchoolYear == 2021)
                    {
                        in_out_course_defn = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + (Convert.ToInt32(in_out_course_num) - 999).ToString() + "'";
                    }
                    else
                    {
                        in_out_course_defn = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "'";
                    }
                    

                    DataRow[] select_dr = prior_year_courses.Select(in_out_course_defn);
                    if (select_dr.Length == 1)
                    {
                        //update course data here
                        in_out_course_update = "";

                        // All five prior values are trimmed, matching the trimming applied to the
                        // current values above, so stray spaces alone do not count as a
                        // difference.
                        string include_in_state_reporting_LY = select_dr[0]["IncludeInStateReporting"].ToString().Trim();
                        string credit_recovery_course_LY = select_dr[0]["CreditRecoveryCourse"].ToString().Trim();
                        string common_course_number_LY = select_dr[0]["CommonCourseNumber"].ToString().Trim();
                        string accreditation_program_area_LY = select_dr[0]["AccredProgramArea"].ToString().Trim();
                        string sced_code_LY = select_dr[0]["ScedCode"].ToString().Trim();

                        // IncludeInStateReporting and CreditRecoveryCourse are copied whenever
                        // they differ, unquoted and followed by a trailing space.
                        if (include_in_state_reporting_LY != include_in_state_reporting)
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " IncludeInStateReporting=" + include_in_state_reporting_LY + " ";
                            }
                            else
                            {
                                in_out_course_update += @",IncludeInStateReporting=" + include_in_state_reporting_LY + " ";
                            }
                        }


                        if (credit_recovery_course_LY != credit_recovery_course)
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " CreditRecoveryCourse=" + credit_recovery_course_LY + " ";
                            }
                            else
                            {
                                in_out_course_update += @",CreditRecoveryCourse=" + credit_recovery_course_LY + " ";
                            }
                        }

                        // CommonCourseNumber and ScedCode are copied only when the prior value is
                        // non-empty and differs, so an empty prior value never clears a current
                        // one.
                        if (common_course_number_LY != "" && common_course_number != common_course_number_LY)
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " CommonCourseNumber='" + MySqlHelper.EscapeString(common_course_number_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",CommonCourseNumber='" + MySqlHelper.EscapeString(common_course_number_LY) + "'";
                            }
                        }

                        // AccredProgramArea has no empty check: a differing prior value, even an
                        // empty one, replaces the current value.
                        if (accreditation_program_area_LY != accreditation_program_area)
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " AccredProgramArea='" + MySqlHelper.EscapeString(accreditation_program_area_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",AccredProgramArea='" + MySqlHelper.EscapeString(accreditation_program_area_LY) + "'";
                            }
                        }

                        // Compared against the ScedCode read from the current row above, not
                        // against a StateCourseCode alias.
                        if (sced_code_LY != "" && sced_code_LY != sced_code)
                        {
                            if (in_out_course_update == "")
                            {
                                in_out_course_update += " ScedCode='" + MySqlHelper.EscapeString(sced_code_LY) + "'";
                            }
                            else
                            {
                                in_out_course_update += @",ScedCode='" + MySqlHelper.EscapeString(sced_code_LY) + "'";
                            }
                        }

                        if (in_out_course_update != "")
                        {
                            // Same update, count and error handling as the other states' course
                            // passes.
                            string update_qry = "UPDATE " + courses_db_name + " SET " + in_out_course_update + " WHERE CourseNum = '" + in_out_course_num + "';";
                            try
                            {
                                if (!preview)
                                {
                                    DataAccess.RunNonQueryTransaction(update_qry);
                                }
                                num_records_updated++;
                                lbl_updated_records.Text = "Course Records " + sPreview + "Updated. ";
                                DataRow dr;
                                dr = dt_updated_records.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name + "     Update: " + in_out_course_update;
                                }
                                
                                dt_updated_records.Rows.Add(dr);
                            }
                            catch
                            {
                                lbl_update_errors.Text = "Error updating for record. ";
                                DataRow dr;
                                dr = dt_update_errors.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name + "  Update: " + in_out_course_update;
                                }
                                
                                dt_update_errors.Rows.Add(dr);
                                error_found = true;
                            }
                        }

                    }
                    else
                    {
                        lbl_course_mismatches.Text = "Courses with no matching name/number from prior year (will not be updated):";
                        DataRow dr;
                        dr = dt_course_mismatches.NewRow();
                        if (nCurrentSchoolYear >= 2021)
                        {
                            dr["ERROR"] = "#" + in_out_user_course_id + " - " + in_out_course_name;
                        }
                        else
                        {
                            dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " - " + in_out_course_name;
                        }
                        
                        dt_course_mismatches.Rows.Add(dr);
                        course_mismatches++;
                    }
                }


                //course_sections update here
                string institution_providing_imp = "";
                string institution_providing_LY = "";
                string delivery_method_imp = "";
                string delivery_method_LY = "";
                string origination_imp = "";
                string origination_LY = "";
                string fte_supplemental_imp = "";
                string fte_supplemental_LY = "";

                for (int i = 0; i < current_year_course_sections.Rows.Count; i++)
                {
                    in_out_course_name = current_year_course_sections.Rows[i]["CourseName"].ToString();
                    in_out_course_num = current_year_course_sections.Rows[i]["CourseNum"].ToString();
                    in_out_user_course_id = current_year_course_sections.Rows[i]["UserCourseID"].ToString();
                    in_out_section_id = current_year_course_sections.Rows[i]["SectionID"].ToString();

                    // IA section attributes read from the current row, compared below with the
                    // matched prior section.
                    institution_providing_imp = current_year_course_sections.Rows[i]["InstitutionProviding"].ToString();
                    delivery_method_imp = current_year_course_sections.Rows[i]["DeliveryMethod"].ToString();
                    origination_imp = current_year_course_sections.Rows[i]["Origination"].ToString();
                    fte_supplemental_imp = current_year_course_sections.Rows[i]["FteForSupplementalWeighting"].ToString();

                    if (nCurrentSchoolYear == 2021)
                    {
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + (Convert.ToInt32(in_out_course_num) - 999).ToString() + "' AND SectionID = '" + in_out_section_id + "'";
                    }
                    else
                    {
                        in_out_course_sec_update = "CourseName = '" + in_out_course_name.Replace("'", "''") + "' AND CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "'";
                    }
                    
                    DataRow[] select_dr = prior_year_course_sections.Select(in_out_course_sec_update);
                    if (select_dr.Length == 1)
                    {
                        //update course section data here
                        in_out_course_sec_update = "";

                        // InstitutionProviding, DeliveryMethod and FteForSupplementalWeighting are
                        // overwritten, quoted and escaped, whenever the prior value differs.
                        institution_providing_LY = select_dr[0]["InstitutionProviding"].ToString() ;
                        if (institution_providing_LY != institution_providing_imp && institution_providing_LY != null)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " InstitutionProviding='" + MySqlHelper.EscapeString(institution_providing_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",InstitutionProviding='" + MySqlHelper.EscapeString(institution_providing_LY) + "'";
                            }
                        }

                        delivery_method_LY = select_dr[0]["DeliveryMethod"].ToString();
                        if (delivery_method_LY != delivery_method_imp && delivery_method_LY != null)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " DeliveryMethod='" + MySqlHelper.EscapeString(delivery_method_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",DeliveryMethod='" + MySqlHelper.EscapeString(delivery_method_LY) + "'";
                            }
                        }

                        origination_LY = select_dr[0]["Origination"].ToString();
                        // The remap happens before the comparison, so a prior 9 and a current 3
                        // count as equal and produce no update.
                        if (origination_LY == "9") //shifted to mean high school
                            origination_LY = "3";
                        if (origination_LY != origination_imp && origination_LY != null)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " Origination='" + MySqlHelper.EscapeString(origination_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",Origination='" + MySqlHelper.EscapeString(origination_LY) + "'";
                            }
                        }

                        fte_supplemental_LY = select_dr[0]["FteForSupplementalWeighting"].ToString();
                        // The FTE value is written as a quoted string even though its name
                        // suggests a number.
                        if (fte_supplemental_LY != fte_supplemental_imp && fte_supplemental_LY != null)
                        {
                            if (in_out_course_sec_update == "")
                            {
                                in_out_course_sec_update += " FteForSupplementalWeighting='" + MySqlHelper.EscapeString(fte_supplemental_LY) + "'";
                            }
                            else
                            {
                                in_out_course_sec_update += @",FteForSupplementalWeighting='" + MySqlHelper.EscapeString(fte_supplemental_LY) + "'";
                            }
                        }

                        if (in_out_course_sec_update != "")
                        {
                            // Same statement shape as the other section passes; the WHERE clause
                            // uses the unshifted current course number.
                            string update_qry = "UPDATE " + course_sections_db_name + " SET " + in_out_course_sec_update + " WHERE CourseNum = '" + in_out_course_num + "' AND SectionID = '" + in_out_section_id + "';";
                            try
                            {
                                if (!preview)
                                {
                                    DataAccess.RunNonQueryTransaction(update_qry);
                                }
                                course_section_records_updated++;
                                // The label joins sPreview and a leading-space literal, so preview
                                // text here has a double space.
                                lbl_updated_section_records.Text = "Course Section Records " + sPreview + " Updated. ";
                                DataRow dr;
                                dr = dt_updated_section_records.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_sec_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "     Update: " + in_out_course_sec_update;
                                }
                                
                                dt_updated_section_records.Rows.Add(dr);
                            }
                            catch
                            {
                                lbl_update_errors.Text = "Error updating for record. ";
                                DataRow dr;
                                dr = dt_update_errors.NewRow();
                                if (nCurrentSchoolYear >= 2021)
                                {
                                    dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_sec_update;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + "    Update: " + in_out_course_sec_update;
                                }
                                
                                dt_update_errors.Rows.Add(dr);
                                error_found = true;
                            }
                        }
                        
                    }
                    else
                    {
                        lbl_course_section_mismatches.Text = "Course Sections with no matching name/number/sectionID from prior year (will not be updated):";
                        DataRow dr;
                        dr = dt_course_section_mismatches.NewRow();
                        if (nCurrentSchoolYear >= 2021)
                        {
                            dr["ERROR"] = "#" + in_out_user_course_id + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                        }
                        else
                        {
                            dr["ERROR"] = "#" + in_out_course_num.PadLeft(3, '0') + " Crs: " + in_out_course_name + "  Sec: " + in_out_section_id + ";";
                        }
                        
                        dt_course_section_mismatches.Rows.Add(dr);
                        course_section_mismatches++;
                    }

                }
            }


            // The full results layout is used when any counted update, program import or EE,
            // assessment, approach, initiative or Perkins row exists. Otherwise the else branch
            // shows a shorter no-updates layout.
            if (num_records_updated > 0 || course_section_records_updated > 0 || career_pathway_records_updated > 0 || course_section_programs_imported > 0
                || dt_ee_curriculum.Rows.Count > 0 || dt_ee_assessment.Rows.Count > 0 || dt_ee_instructional_approach.Rows.Count > 0 || dt_ee_site_based_initiatives.Rows.Count > 0 || dt_perkins_course_codes.Rows.Count > 0)
            {
                DataRow dr1 = dt_summary.NewRow();
                // The first summary line says whether this was a preview; the later lines carry
                // the counts.
                dr1["ERROR"] = (preview ? "PREVIEW " : "") + "Course & Course Section data imported from prior year";
                dt_summary.Rows.Add(dr1);

                //used by all states
                DataRow dr2 = dt_summary.NewRow();
                // These four count lines are added for every state whenever the full layout is
                // chosen.
                dr2["ERROR"] = "Course Records " + sPreview + "Updated: " + num_records_updated.ToString();
                dt_summary.Rows.Add(dr2);

                DataRow dr3 = dt_summary.NewRow();
                dr3["ERROR"] = "Course Records from current year with no matching course in prior year (will not be updated): " + course_mismatches.ToString();
                dt_summary.Rows.Add(dr3);

                DataRow dr4 = dt_summary.NewRow();
                dr4["ERROR"] = "Course Section Records " + sPreview + "Updated: " + course_section_records_updated.ToString();
                dt_summary.Rows.Add(dr4);

                DataRow dr5 = dt_summary.NewRow();
                dr5["ERROR"] = "Course Section Records from current year with no matching course section in prior year (will not be updated): " + course_section_mismatches.ToString();
                dt_summary.Rows.Add(dr5);


                // Each report block sets visibility from its row count and binds only when rows
                // exist, so a block left over from an earlier run is hidden when this run has
                // none.
                lbl_ee_curriculum.Visible = (dt_ee_curriculum.Rows.Count > 0);
                rpt_ee_curriculum.Visible = (dt_ee_curriculum.Rows.Count > 0);
                ph_ee_curriculum.Visible = (dt_ee_curriculum.Rows.Count > 0);
                if (dt_ee_curriculum.Rows.Count > 0)
                {
                    DataRow dr8 = dt_summary.NewRow();
                    dr8["ERROR"] = "EE Curriculum records " + sPreview + "imported for current year courses: " + dt_ee_curriculum.Rows.Count.ToString();
                    dt_summary.Rows.Add(dr8);

                    // The two-line pattern, a count and then a reminder about implementation
                    // status, is used for the four EE types that carry an implementation code.
                    DataRow dr9 = dt_summary.NewRow();
                    dr9["ERROR"] = "EE Curriculum records may need their implementation status adjusted for the new year.";
                    dt_summary.Rows.Add(dr9);

                    lbl_ee_curriculum.Text = "EE Curriculum records " + sPreview + "imported";
                    rpt_ee_curriculum.DataSource = dt_ee_curriculum;
                    rpt_ee_curriculum.DataBind();
                }


                lbl_ee_assessment.Visible = (dt_ee_assessment.Rows.Count > 0);
                rpt_ee_assessment.Visible = (dt_ee_assessment.Rows.Count > 0);
                ph_ee_assessment.Visible = (dt_ee_assessment.Rows.Count > 0);
                if (dt_ee_assessment.Rows.Count > 0)
                {
                    DataRow dr10 = dt_summary.NewRow();
                    dr10["ERROR"] = "EE Assessment Tool records " + sPreview + "imported for current year courses: " + dt_ee_assessment.Rows.Count.ToString();
                    dt_summary.Rows.Add(dr10);

                    DataRow dr11 = dt_summary.NewRow();
                    dr11["ERROR"] = "EE Assessment Tool records may need their implementation status adjusted for the new year.";
                    dt_summary.Rows.Add(dr11);

                    lbl_ee_assessment.Text = "EE Assessment Tool records " + sPreview + "imported";
                    rpt_ee_assessment.DataSource = dt_ee_assessment;
                    rpt_ee_assessment.DataBind();
                }

                lbl_ee_instructional_approach.Visible = (dt_ee_instructional_approach.Rows.Count > 0);
                rpt_ee_instructional_approach.Visible = (dt_ee_instructional_approach.Rows.Count > 0);
                ph_ee_instructional_approach.Visible = (dt_ee_instructional_approach.Rows.Count > 0);
                if (dt_ee_instructional_approach.Rows.Count > 0)
                {
                    DataRow dr12 = dt_summary.NewRow();
                    dr12["ERROR"] = "EE Instructional Approach records " + sPreview + "imported for current year courses: " + dt_ee_instructional_approach.Rows.Count.ToString();
                    dt_summary.Rows.Add(dr12);

                    DataRow dr13 = dt_summary.NewRow();
                    dr13["ERROR"] = "EE Instructional Approach records may need their implementation status adjusted for the new year.";
                    dt_summary.Rows.Add(dr13);

                    lbl_ee_instructional_approach.Text = "EE Instructional Approach records " + sPreview + "imported";
                    rpt_ee_instructional_approach.DataSource = dt_ee_instructional_approach;
                    rpt_ee_instructional_approach.DataBind();
                }

                lbl_ee_site_based_initiative.Visible = (dt_ee_site_based_initiatives.Rows.Count > 0);
                rpt_ee_site_based_initiative.Visible = (dt_ee_site_based_initiatives.Rows.Count > 0);
                ph_ee_site_based_initiative.Visible = (dt_ee_site_based_initiatives.Rows.Count > 0);
                if (dt_ee_site_based_initiatives.Rows.Count > 0)
                {
                    DataRow dr14 = dt_summary.NewRow();
                    dr14["ERROR"] = "EE Site Based Initiative records " + sPreview + "imported for current year courses: " + dt_ee_site_based_initiatives.Rows.Count.ToString();
                    dt_summary.Rows.Add(dr14);

                    DataRow dr15 = dt_summary.NewRow();
                    dr15["ERROR"] = "EE Site Based Initiative records may need their implementation status adjusted for the new year.";
                    dt_summary.Rows.Add(dr15);

                    lbl_ee_site_based_initiative.Text = "EE Site Based Initiative records " + sPreview + "imported";
                    rpt_ee_site_based_initiative.DataSource = dt_ee_site_based_initiatives;
                    rpt_ee_site_based_initiative.DataBind();
                }

                // Programs and standards get only a count line, without the implementation-status
                // reminder.
                lbl_ee_programs.Visible = (dt_ee_programs.Rows.Count > 0);
                rpt_ee_programs.Visible = (dt_ee_programs.Rows.Count > 0);
                ph_ee_programs.Visible = (dt_ee_programs.Rows.Count > 0);
                if (dt_ee_programs.Rows.Count > 0)
                {
                    DataRow dr16 = dt_summary.NewRow();
                    dr16["ERROR"] = "EE Program records " + sPreview + "imported for current year courses: " + dt_ee_programs.Rows.Count.ToString();
                    dt_summary.Rows.Add(dr16);

                    lbl_ee_programs.Text = "EE Program records " + sPreview + "imported";
                    rpt_ee_programs.DataSource = dt_ee_programs;
                    rpt_ee_programs.DataBind();
                }


                lbl_ee_standards.Visible = (dt_ee_standards.Rows.Count > 0);
                rpt_ee_standards.Visible = (dt_ee_standards.Rows.Count > 0);
                ph_ee_standards.Visible = (dt_ee_standards.Rows.Count > 0);
                if (dt_ee_standards.Rows.Count > 0)
                {
                    DataRow dr17 = dt_summary.NewRow();
                    dr17["ERROR"] = "EE Standard records " + sPreview + "imported for current year courses: " + dt_ee_standards.Rows.Count.ToString();
                    dt_summary.Rows.Add(dr17);

                    lbl_ee_standards.Text = "EE Standard records " + sPreview + "imported";
                    rpt_ee_standards.DataSource = dt_ee_standards;
                    rpt_ee_standards.DataBind();
                }


                // Perkins rows come only from the MN branch, so this block stays hidden for other
                // states.
                lbl_perkins_course_codes.Visible = (dt_perkins_course_codes.Rows.Count > 0);
                rpt_perkins_course_codes.Visible = (dt_perkins_course_codes.Rows.Count > 0);
                ph_perkins_course_codes.Visible = (dt_perkins_course_codes.Rows.Count > 0);
                if (dt_perkins_course_codes.Rows.Count > 0)
                {
                    DataRow dr18 = dt_summary.NewRow();
                    dr18["ERROR"] = "Perkins Course/Program Codes records " + sPreview + "imported for current year courses: " + dt_perkins_course_codes.Rows.Count.ToString();
                    dt_summary.Rows.Add(dr18);

                    lbl_perkins_course_codes.Text = "Perkins Course/Program Codes records " + sPreview + "imported";
                    rpt_perkins_course_codes.DataSource = dt_perkins_course_codes;
                    rpt_perkins_course_codes.DataBind();
                }

                // The multiple-program report is considered only from the 2026 school year,
                // matching where importInternal fills it.
                if(nCurrentSchoolYear >= 2026)//only one program per section beginning with 26-27
                {
                    lbl_multiple_programs_per_section.Visible = (multiple_program_records_found > 0);
                    rpt_multiple_programs_per_section.Visible = (multiple_program_records_found > 0);
                    ph_multiple_programs_per_section.Visible = (multiple_program_records_found > 0);
                    // The summary line counts prior program rows, not sections, so one section
                    // with three programs contributes three.
                    if (multiple_program_records_found > 0 || dt_multiple_programs_per_section.Rows.Count > 0)
                    {
                        DataRow dr29 = dt_summary.NewRow();
                        dr29["ERROR"] = "Multiple programs " +sPreview+ " detected in prior year course sections: " + multiple_program_records_found.ToString();
                        dt_summary.Rows.Add(dr29);

                        //sort the output list so that it's easier to read
                        DataView dataView = new DataView(dt_multiple_programs_per_section);
                        // Sorting on the only column orders the rows alphabetically by their text,
                        // which starts with the course name.
                        dataView.Sort = "ERROR";
                        dt_multiple_programs_per_section = dataView.ToTable();

                        rpt_multiple_programs_per_section.DataSource = dt_multiple_programs_per_section;
                        rpt_multiple_programs_per_section.DataBind();
                    }
                }


                // The career-pathway block is considered only before 2026. Nothing in this method
                // adds to its table or counter, so it only shows if either has been filled
                // elsewhere.
                if (nCurrentSchoolYear < 2026)//careerPathways no longer used as of 2026-27 fall
                {
                    lbl_career_pathways_imported.Visible = (career_pathway_records_updated > 0);
                    rpt_career_pathways_imported.Visible = (career_pathway_records_updated > 0);
                    ph_career_pathways_imported.Visible = (career_pathway_records_updated > 0);
                    if (career_pathway_records_updated > 0 || dt_career_pathways_imported.Rows.Count > 0)

                    {
                        DataRow dr20 = dt_summary.NewRow();
                        dr20["ERROR"] = "Career Pathway records " + sPreview + "imported for current year courses: " + career_pathway_records_updated.ToString();
                        dt_summary.Rows.Add(dr20);
                        lbl_career_pathways_imported.Text = "Career Pathways " + sPreview + " Imported";
                        rpt_career_pathways_imported.DataSource = dt_career_pathways_imported;
                        rpt_career_pathways_imported.DataBind();
                    }
                }


                // WI program imports are shown only when the counter is positive, and the table is
                // sorted by text before binding.
                lbl_course_section_programs_imported.Visible = (course_section_programs_imported > 0);
                rpt_course_section_programs_imported.Visible = (course_section_programs_imported > 0);
                ph_course_section_programs_imported.Visible = (course_section_programs_imported > 0);
                if (course_section_programs_imported > 0 || dt_course_section_programs_imported.Rows.Count > 0)

                {
                    DataRow dr30 = dt_summary.NewRow();
                    dr30["ERROR"] = "Course Section Programs records " + sPreview + " imported for current year courses: " + course_section_programs_imported.ToString();
                    dt_summary.Rows.Add(dr30);
                    lbl_course_section_programs_imported.Text = "Course Section Programs Records " + sPreview + "Imported";

                    //sort the output list so that it's easier to read
                    DataView dataView = new DataView(dt_course_section_programs_imported);
                    dataView.Sort = "ERROR";
                    // DataView.ToTable creates a new sorted table, which replaces the local
                    // reference before binding.
                    dt_course_section_programs_imported = dataView.ToTable();

                    rpt_course_section_programs_imported.DataSource = dt_course_section_programs_imported;
                    rpt_course_section_programs_imported.DataBind();
                }

                // The repeater is bound to the updated-records table only when a course UPDATE was
                // attempted.
                lbl_updated_records.Visible = (num_records_updated > 0);
                rpt_updated_records.Visible = (num_records_updated > 0);
                ph_updated_records.Visible = (num_records_updated > 0);
                if (num_records_updated > 0)
                {
                    rpt_updated_records.DataSource = dt_updated_records;
                    rpt_updated_records.DataBind();
                }


                lbl_updated_section_records.Visible = (course_section_records_updated > 0);
                rpt_updated_section_records.Visible = (course_section_records_updated > 0);
                ph_updated_section_records.Visible = (course_section_records_updated > 0);
                if (course_section_records_updated > 0)
                {
                    rpt_updated_section_records.DataSource = dt_updated_section_records;
                    rpt_updated_section_records.DataBind();
                }


                lbl_course_mismatches.Visible = (course_mismatches > 0);
                rpt_course_mismatches.Visible = (course_mismatches > 0);
                ph_course_mismatches.Visible = (course_mismatches > 0);
                if (course_mismatches > 0)
                {
                    rpt_course_mismatches.DataSource = dt_course_mismatches;
                    rpt_course_mismatches.DataBind();
                }


                // The state-code difference report is filled only by the MN fill-only branch.
                lbl_course_state_course_code_diffs.Visible = (course_state_course_code_diffs > 0);
                rpt_course_state_course_code_diffs.Visible = (course_state_course_code_diffs > 0);
                ph_course_state_course_code_diffs.Visible = (course_state_course_code_diffs > 0);
                if (course_state_course_code_diffs > 0)
                {
                    rpt_course_state_course_code_diffs.DataSource = dt_course_state_course_code_diffs;
                    rpt_course_state_course_code_diffs.DataBind();
                }



                //show differences between the current year and the prior year for course attributes
                ph_course_diffs.Visible = (course_diffs > 0);
                // Course and section difference reports are toggled through their placeholders
                // alone; their labels are left as the markup defines them.
                if (course_diffs > 0)
                {
                    rpt_course_diffs.DataSource = dt_course_diffs;
                    rpt_course_diffs.DataBind();
                }


                lbl_course_section_mismatches.Visible = (course_section_mismatches > 0);
                rpt_course_section_mismatches.Visible = (course_section_mismatches > 0);
                ph_course_section_mismatches.Visible = (course_section_mismatches > 0);
                if (course_section_mismatches > 0)
                {
                    rpt_course_section_mismatches.DataSource = dt_course_section_mismatches;
                    rpt_course_section_mismatches.DataBind();
                }

                // show differences between the current year and the prior year for course section state reporting attributes
                ph_course_section_diffs.Visible = (course_section_diffs > 0);
                if (course_section_diffs > 0)
                {
                    rpt_course_section_diffs.DataSource = dt_course_section_diffs;
                    rpt_course_section_diffs.DataBind();
                }



                // Update errors are shown whenever any catch block ran, even if other rows
                // succeeded.
                lbl_update_errors.Visible = error_found;
                rpt_update_errors.Visible = error_found;
                if (error_found)
                {
                    rpt_update_errors.DataSource = dt_update_errors;
                    rpt_update_errors.DataBind();
                }

                // Showing the summary hides the import controls; btn_cancel_summary_Click reverses
                // this.
                ph_summary.Visible = true;
                ph_import_internal.Visible = false;
                rpt_summary.DataSource = dt_summary;
                rpt_summary.DataBind();
            }
            else
            {  //inform user nothing has been updated
                // The no-updates layout begins with the school year instead of a preview marker,
                // then states that no course or section records needed updating.
                DataRow dr6 = dt_summary.NewRow();
                dr6["ERROR"] = "School Year: " + changeToYear;
                dt_summary.Rows.Add(dr6);

                DataRow dr7 = dt_summary.NewRow();
                dr7["ERROR"] = "Course data " + sPreview + " imported from prior year";
                dt_summary.Rows.Add(dr7);

                DataRow dr99 = dt_summary.NewRow();
                dr99["ERROR"] = "No Course Records Required Updating";
                dt_summary.Rows.Add(dr99);

                //used by all states
                DataRow dr9 = dt_summary.NewRow();
                dr9["ERROR"] = "Course Records from current year with no matching course in prior year (will not be updated): " + course_mismatches.ToString();
                dt_summary.Rows.Add(dr9);

                DataRow dr13 = dt_summary.NewRow();
                dr13["ERROR"] = "No Course Section Records Required Updating";
                dt_summary.Rows.Add(dr13);

                DataRow dr1 = dt_summary.NewRow();
                dr1["ERROR"] = "Course Section Records from current year with no matching course section in prior year (will not be updated): " + course_section_mismatches.ToString();
                dt_summary.Rows.Add(dr1);
                // The career-pathway and program-import blocks are repeated here because those
                // counters are not all part of the condition that chose the full layout.
                if (nCurrentSchoolYear < 2026)
                {
                    lbl_career_pathways_imported.Visible = (career_pathway_records_updated > 0);
                    rpt_career_pathways_imported.Visible = (career_pathway_records_updated > 0);
                    ph_career_pathways_imported.Visible = (career_pathway_records_updated > 0);
                    if (career_pathway_records_updated > 0 || dt_career_pathways_imported.Rows.Count > 0)
                    {
                        DataRow dr20 = dt_summary.NewRow();
                        dr20["ERROR"] = "Career Pathway records " + sPreview + " imported for current year courses: " + career_pathway_records_updated.ToString();
                        dt_summary.Rows.Add(dr20);

                        lbl_career_pathways_imported.Text = "Career Pathways " + sPreview + " Imported";
                        rpt_career_pathways_imported.DataSource = dt_career_pathways_imported;
                        rpt_career_pathways_imported.DataBind();
                    }

                }


                lbl_course_section_programs_imported.Visible = (course_section_programs_imported > 0);
                rpt_course_section_programs_imported.Visible = (course_section_programs_imported > 0);
                ph_course_section_programs_imported.Visible = (course_section_programs_imported > 0);
                if (course_section_programs_imported > 0 || dt_course_section_programs_imported.Rows.Count > 0)

                {
                    DataRow dr30 = dt_summary.NewRow();
                    dr30["ERROR"] = "Course Section Programs records " + sPreview + " imported for current year courses: " + course_section_programs_imported.ToString();
                    dt_summary.Rows.Add(dr30);

                    lbl_course_section_programs_imported.Text = "Course Section Programs " + sPreview + " Imported";
                    rpt_course_section_programs_imported.DataSource = dt_course_section_programs_imported;
                    rpt_course_section_programs_imported.DataBind();
                }

                lbl_course_mismatches.Visible = (course_mismatches > 0);
                rpt_course_mismatches.Visible = (course_mismatches > 0);
                ph_course_mismatches.Visible = (course_mismatches > 0);
                if (course_mismatches > 0)
                {
                    rpt_course_mismatches.DataSource = dt_course_mismatches;
                    rpt_course_mismatches.DataBind();
                }


                lbl_course_state_course_code_diffs.Visible = (course_state_course_code_diffs > 0);
                rpt_course_state_course_code_diffs.Visible = (course_state_course_code_diffs > 0);
                ph_course_state_course_code_diffs.Visible = (course_state_course_code_diffs > 0);
                if (course_state_course_code_diffs > 0)
                {
                    rpt_course_state_course_code_diffs.DataSource = dt_course_state_course_code_diffs;
                    rpt_course_state_course_code_diffs.DataBind();
                }


                lbl_course_section_mismatches.Visible = (course_section_mismatches > 0);
                rpt_course_section_mismatches.Visible = (course_section_mismatches > 0);
                ph_course_section_mismatches.Visible = (course_section_mismatches > 0);
                if (course_section_mismatches > 0)
                {
                    rpt_course_section_mismatches.DataSource = dt_course_section_mismatches;
                    rpt_course_section_mismatches.DataBind();
                }

                lbl_update_errors.Visible = error_found;
                rpt_update_errors.Visible = error_found;
                if (error_found)
                {
                    rpt_update_errors.DataSource = dt_update_errors;
                    rpt_update_errors.DataBind();
                }

                ph_summary.Visible = true;
                ph_import_internal.Visible = false;
                rpt_summary.DataSource = dt_summary;
                rpt_summary.DataBind();

            }
            // Only a real run records the completion, saves the overwrite choice and writes the
            // log entry; a preview leaves all three untouched.
            if ((preview != true))
            {
                //log information about the user who made the report
                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // The {0:d} format is the culture's short date, and it is this string that
                // SetLastCompletedLabel later shows as the last-run date.
                string updateDate = string.Format("{0:d}", DateTime.Now);
                string updateTime = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
                // The key is the building number left-padded to three digits plus a fixed suffix,
                // stored under next_year. For building 7 and school year 2024 that is
                // 007import_course_data_from_prior_year under 2025, the same key and year
                // SetLastCompletedLabel reads from 2023 on.
                Common_thread_safe.SaveKeyValueToPreference(next_year, -1, Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString().PadLeft(3, '0') + "import_course_data_from_prior_year", updateDate, UserName, updateTime, conn);
                // Saving here means the next page load restores the dropdown from a completed
                // import, not from a preview.
                SaveOverwritePref();
                // The connection is created in this method and closed after the save call that
                // used it.
                conn.Close();
                //log run
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Completed importing course data for year " + changeToYear + ".");
            }

        }

        /// <summary>
        /// Copies MN early-education rows (curriculum, assessment, instructional approach,
        /// site-based initiatives, programs, standards) from the prior fall year to the current
        /// fall year for this building. Each type reads prior rows joined to last year's courses
        /// and current rows joined to this year's courses, and inserts a prior row only for a
        /// course that exists this year under the same cleaned name and has no rows of that type
        /// yet. Code-based types are checked against a static list valid for the year. Every
        /// decision adds a line to the matching report table passed by ref.
        /// </summary>
        protected void UpdateEarlyEducationDataForCourses_MN(bool is_preview, ref DataTable dt_ee_curriculum, ref DataTable dt_ee_assessment, ref DataTable dt_ee_instructional_approach, ref DataTable dt_ee_site_based_initiatives, ref DataTable dt_ee_programs, ref DataTable dt_ee_standards, ref DataTable dt_curr_courses)
        {
            // Building number and fall years drive every query; the EE tables are shared across
            // buildings and years and are filtered by BuildingNumber and YearAsOfFall.
            short buildingInfoNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            short cur_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            short next_year = Convert.ToInt16(cur_year + 1);
            int prior_year = cur_year - 1;
            // The school-year code is two two-digit years: cur_year 2024 gives 2425 and prior_year
            // 2023 gives 2324. These codes pick the year-specific course table names.
            string cur_school_year_code = String.Format("{0:00}{1:00}",
                cur_year % 100, ((cur_year + 1) % 100));
            string prior_school_year_code = String.Format("{0:00}{1:00}",
                prior_year % 100, ((prior_year + 1) % 100));
            // Table names come from the thread-safe helper with an explicit year code and
            // building, rather than from the session-based helper used elsewhere on this page.
            string cur_courses_dbname = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                                                                            SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES,
                                                                            cur_school_year_code,
                                                                            buildingInfoNum);
            string prior_courses_dbname = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                                                                            SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES,
                                                                            prior_school_year_code,
                                                                            buildingInfoNum);

            //remove any foreign characters in the course names
            DataTable dt_curr_yr_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum " +
               ", CourseName " +
               " FROM " + cur_courses_dbname + ";");

            // Course names are cleaned the same way as the EE join results below, so the name
            // comparisons in the Select filters compare cleaned text on both sides.
            for (int i = 0; i < dt_curr_yr_courses.Rows.Count; i++)
            {
                string strOld = dt_curr_yr_courses.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_curr_yr_courses.Rows[i]["CourseName"] = strNew;
            }
            // AcceptChanges clears the modified state left by rewriting CourseName; the tables are
            // only queried in memory afterwards.
            dt_curr_yr_courses.AcceptChanges();

            //EE related tables
            //STEP 1: pull all the EE Curriculum data from the external MN static tables table and put it into the internal DT for comparison with current year courses table
            string ee_curriculum_static_tablename = "static_earlyeducationcurriculum_mn";
            // A static code is valid for a fall year when its start is null or not after that year
            // and its end is null or not before it. For example, a code starting in 2022 with no
            // end is valid for 2024.
            DataTable dt_ee_curriculum_static = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CurriculumCode " +
                    ", CurriculumName " +
                    " FROM " + ee_curriculum_static_tablename + 
                    " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + cur_year.ToString() +
                    ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + cur_year.ToString() +
                    ") ORDER BY CurriculumName ASC;");
            // The prior-year list is used only to look up names for codes rejected as invalid this
            // year.
            DataTable dt_last_yr_ee_curriculum_static = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CurriculumCode " +
                    ", CurriculumName " +
                    " FROM " + ee_curriculum_static_tablename +
                    " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + prior_year.ToString() +
                    ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + prior_year.ToString() +
                    ") ORDER BY CurriculumName ASC;");


            //STEP 2: pull in all the EE curriculum data for current year courses
            string prior_year_ee_curriculum_db_name = "CourseEarlyEducationCurriculum_MN";
            // Despite its name, this table holds the curriculum rows already present for the
            // current fall year. The insert loop uses it to tell whether a course already has
            // curriculum data.
            DataTable dt_prior_year_ee_curriculum = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eec.CourseNum " +
                        ", c.CourseName " +
                        ", eec.CurriculumCode " +
                        ", eec.ImplementationCode " +
                        " FROM " + prior_year_ee_curriculum_db_name + " eec " +
                        " JOIN " + cur_courses_dbname + " c " +
                        " ON eec.CourseNum = c.CourseNum " +
                        " WHERE eec.YearAsOfFall = " + cur_year.ToString() +
                        " AND eec.BuildingNumber = " + buildingInfoNum.ToString() + ";");

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_prior_year_ee_curriculum.Rows.Count; i++)
            {
                string strOld = dt_prior_year_ee_curriculum.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_prior_year_ee_curriculum.Rows[i]["CourseName"] = strNew;
            }
            dt_prior_year_ee_curriculum.AcceptChanges();


            //STEP 3: make sure the static table has data for the current school year - exit function if it doesn't
            if (dt_ee_curriculum_static.Rows.Count == 0)
            {
                DataRow dr;
                dr = dt_ee_curriculum.NewRow();
                dr["ERROR"] = "ERROR: Cannot update EE Curriculum for courses as no curriculum options have been defined for the current year.. ";
                dt_ee_curriculum.Rows.Add(dr);
                // The return leaves the whole method, so when no curriculum codes are defined for
                // the year, none of the later EE types are processed either.
                return;
            }
            else
            {
                //STEP 4: pull in all the EE Curriculum data for prior year courses
                DataTable dt_ee_curriculum_curr_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eec.CourseNum " +
                        ", c.CourseName " +
                        ", eec.CurriculumCode " +
                        ", eec.ImplementationCode " +
                        " FROM " + prior_year_ee_curriculum_db_name + " eec " +
                        " JOIN " + prior_courses_dbname + " c " +
                        " ON eec.CourseNum = c.CourseNum " +
                        " WHERE eec.YearAsOfFall = " + prior_year.ToString() +
                        " AND eec.BuildingNumber = " + buildingInfoNum.ToString() + ";");

                //remove any foreign characters in the course names
                for (int i = 0; i < dt_ee_curriculum_curr_to_check.Rows.Count; i++)
                {
                    string strOld = dt_ee_curriculum_curr_to_check.Rows[i]["CourseName"].ToString();
                    string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                    dt_ee_curriculum_curr_to_check.Rows[i]["CourseName"] = strNew;
                }
                dt_ee_curriculum_curr_to_check.AcceptChanges();

                for (int i = 0; i < dt_ee_curriculum_curr_to_check.Rows.Count; i++)
                {
                    string crs_name = dt_ee_curriculum_curr_to_check.Rows[i]["CourseName"].ToString();
                    // The prior course number is kept as crs_uid for reporting unless a current
                    // user course id is found below.
                    int crs_num = Convert.ToInt32(dt_ee_curriculum_curr_to_check.Rows[i]["CourseNum"]);
                    string crs_uid = crs_num.ToString();
                    // For the 2021 fall year, prior course numbers are raised by 999 before
                    // looking for the current course, so prior course 6 is matched to current
                    // course 1005 and inserted under 1005.
                    if (cur_year == 2021)//account for some triple digit codes
                    {
                        crs_num += 999;
                    }
                    string crs_num_defn = "CourseNum = " + crs_num.ToString();
                    // The lookup uses the current-year course table passed in by ref, only to
                    // fetch a user course id for the report line.
                    DataRow[] curr_course = dt_curr_courses.Select(crs_num_defn);
                    if (curr_course.Length > 0)
                    {
                        // When no current course has this number, the report shows the prior
                        // numeric course number instead.
                        crs_uid = curr_course[0]["UserCourseId"].ToString();
                    }
                    
                    string curr_curriculum_code = dt_ee_curriculum_curr_to_check.Rows[i]["CurriculumCode"].ToString();
                    string curr_implementation_code = dt_ee_curriculum_curr_to_check.Rows[i]["ImplementationCode"].ToString();

                    //see if the curr_curriculum_code is a valid code for the current year
                    string curriculum_code_actual = "";
                    // The code is valid only when exactly one row in this year's static list has
                    // it.
                    string curriculum_code_defn = "CurriculumCode = '" + curr_curriculum_code + "'";
                    DataRow[] curriculum_valid_dr = dt_ee_curriculum_static.Select(curriculum_code_defn);
                    // Zero rows make the code invalid for this year; several rows with the same
                    // code would also leave it unset.
                    if (curriculum_valid_dr.Length == 1)
                    {
                        curriculum_code_actual = curr_curriculum_code;
                    }



                    // An empty curriculum_code_actual means the code was rejected, and the else
                    // branch reports it with its name from last year's list.
                    if (curriculum_code_actual != "")
                    { //then we know it's a valid curriculum code for the current year

                        //see if there is a matching course number to update and that it doesn't already have a matching record
                        string dt_curr_course_defn2 = "CourseNum = " + crs_num.ToString() + " AND CourseName = '" + crs_name.Replace("'", "''") + "'";
                        // The course must exist in this year's table with the same number and the
                        // same cleaned name. When it does not, nothing is inserted and no report
                        // line is added.
                        if (dt_curr_yr_courses.Select(dt_curr_course_defn2).Length == 1)
                        {
                            //update it in the database - insertStmt 
                            if (dt_prior_year_ee_curriculum.Select(dt_curr_course_defn2).Length == 0)
                            {
                                // The current-year check uses rows loaded before the loop. Several
                                // prior rows for one course are therefore all inserted in the same
                                // run, while a course that already had any current curriculum row
                                // gets none.
                                string insertStmt = "INSERT INTO " + prior_year_ee_curriculum_db_name +
                                                   " (YearAsOfFall, BuildingNumber, CourseNum, CurriculumCode, ImplementationCode) " +
                                                   "VALUES " +
                                                   " (" + cur_year.ToString() + ", " + buildingInfoNum.ToString() + ", " + crs_num.ToString() + ", '" + MySqlHelper.EscapeString(curriculum_code_actual) + "', '" + MySqlHelper.EscapeString(curr_implementation_code) + "');";
                                // In preview the INSERT is built but not executed; the report
                                // wording switches to Would update.
                                if (!is_preview)
                                {
                                    TelmeLio.DataAccess.RunNonQueryTransaction(insertStmt);
                                }
                                DataRow dr;
                                dr = dt_ee_curriculum.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would update EE Curriculum: " + curriculum_code_actual;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Update EE Curriculum: " + curriculum_code_actual;
                                }
                                
                                dt_ee_curriculum.Rows.Add(dr);
                            }
                            else
                            {
                                DataRow dr;
                                dr = dt_ee_curriculum.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would not be updated since it already had data for EE Curriculum.";
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Could not be updated since it already had data for EE Curriculum.";
                                }
                                
                                dt_ee_curriculum.Rows.Add(dr);
                            }
                        }

                    }
                    else
                    {
                        // Invalid codes are always reported, whether or not the course exists this
                        // year.
                        DataRow dr;
                        dr = dt_ee_curriculum.NewRow();
                        string curriculum_code_defn2 = "CurriculumCode = '" + curr_curriculum_code.Replace("'", "''") + "'";
                        string curriculum_name = "";
                        // If the code is missing from last year's list too, the name part of the
                        // report line is left empty.
                        DataRow[] dr_curric = dt_last_yr_ee_curriculum_static.Select(curriculum_code_defn2);
                        if (dr_curric.Length > 0)
                        {
                            curriculum_name = dr_curric[0]["CurriculumName"].ToString();
                        }
                        dr["ERROR"] = "#" + crs_uid + "     Cannot Apply EE Curriculum: (" + curr_curriculum_code + ") " + curriculum_name + " It is invalid for School Year: " + cur_year.ToString();
                        dt_ee_curriculum.Rows.Add(dr);
                    }

                }
            }


            //assessment tools
            //get the static tables from both the prior year and the current year
            string ee_assessment_static_tablename = "static_earlyeducationassessment_mn";
            // Assessment codes use the same fall-year validity window as curriculum, with a
            // separate prior-year list for naming rejected codes.
            DataTable ee_assessment_static_cur = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AssessmentCode " +
                ", AssessmentName " +
                " FROM " + ee_assessment_static_tablename +
                " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + cur_year.ToString() +
                ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + cur_year.ToString() +
                ") ORDER BY AssessmentName ASC;");
            DataTable ee_assessment_static_prior = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AssessmentCode " +
                ", AssessmentName " +
                " FROM " + ee_assessment_static_tablename +
                " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + prior_year.ToString() +
                ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + prior_year.ToString() +
                ") ORDER BY AssessmentName ASC;");


            //STEP 2: pull in all the EE Assessment data for current year courses
            string cur_year_ee_assessment_db_name = "CourseEarlyEducationAssessment_MN";
            // The current-year assessment rows, joined to this year's courses, decide whether a
            // course already has assessment data.
            DataTable cur_year_ee_assessment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eea.CourseNum " +
                        ", c.CourseName " +
                        ", eea.AssessmentCode " +
                        ", eea.ImplementationCode " +
                        " FROM " + cur_year_ee_assessment_db_name + " eea " +
                        " JOIN " + cur_courses_dbname + " c " +
                        " ON eea.CourseNum = c.CourseNum " +
                        " WHERE eea.YearAsOfFall = " + cur_year.ToString() +
                        " AND eea.BuildingNumber = " + buildingInfoNum.ToString() + ";");


            //remove any foreign characters in the course names
            for (int i = 0; i < cur_year_ee_assessment.Rows.Count; i++)
            {
                string strOld = cur_year_ee_assessment.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                cur_year_ee_assessment.Rows[i]["CourseName"] = strNew;
            }
            cur_year_ee_assessment.AcceptChanges();


            //STEP 3: make sure the static table has data for the current school year - exit function if it doesn't
            if (ee_assessment_static_cur.Rows.Count == 0)
            {
                DataRow dr;
                dr = dt_ee_assessment.NewRow();
                dr["ERROR"] = "ERROR: Cannot update EE Assessment Tools for courses as no assessment tool options have been defined for the current year.. ";
                dt_ee_assessment.Rows.Add(dr);
                // Like the curriculum check, this return also skips the instructional approach,
                // site-based initiative, program and standard steps.
                return;
            }
            else
            {
                //STEP 4: pull in all the EE Assessment data for prior year courses
                DataTable dt_ee_assessment_prior_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eea.CourseNum " +
                            ", c.CourseName " +
                            ", eea.AssessmentCode " +
                            ", eea.ImplementationCode " +
                            " FROM " + cur_year_ee_assessment_db_name + " eea " +
                            " JOIN " + prior_courses_dbname + " c " +
                            " ON eea.CourseNum = c.CourseNum " +
                            " WHERE eea.YearAsOfFall = " + prior_year.ToString() +
                            " AND eea.BuildingNumber = " + buildingInfoNum.ToString() + ";");

                //remove any foreign characters in the course names
                for (int i = 0; i < dt_ee_assessment_prior_to_check.Rows.Count; i++)
                {
                    string strOld = dt_ee_assessment_prior_to_check.Rows[i]["CourseName"].ToString();
                    string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                    dt_ee_assessment_prior_to_check.Rows[i]["CourseName"] = strNew;
                }
                dt_ee_assessment_prior_to_check.AcceptChanges();


                //STEP 5: perform the changes to the current data
                for (int i = 0; i < dt_ee_assessment_prior_to_check.Rows.Count; i++)
                {
                    string crs_name = dt_ee_assessment_prior_to_check.Rows[i]["CourseName"].ToString();
                    // The assessment loop repeats the curriculum rules: 2021 number shift, user-id
                    // lookup, single-match code validation, then course existence and current-data
                    // checks.
                    int crs_num = Convert.ToInt32(dt_ee_assessment_prior_to_check.Rows[i]["CourseNum"]);
                    string crs_uid = crs_num.ToString();
                    if (cur_year == 2021)//account for some triple digit codes
                    {
                        crs_num += 999;
                    }
                    string crs_num_defn = "CourseNum = " + crs_num.ToString();
                    DataRow[] curr_course = dt_curr_courses.Select(crs_num_defn);
                    if (curr_course.Length > 0)
                    {
                        crs_uid = curr_course[0]["UserCourseId"].ToString();
                    }
                    string curr_assessment_code = dt_ee_assessment_prior_to_check.Rows[i]["AssessmentCode"].ToString();
                    string curr_implementation_code = dt_ee_assessment_prior_to_check.Rows[i]["ImplementationCode"].ToString();

                    //see if the curr_assessment_code is a valid code for the current year
                    string assessment_code_actual = "";
                    string assessment_code_defn = "AssessmentCode = '" + curr_assessment_code + "'";
                    DataRow[] assessment_valid_dr = ee_assessment_static_cur.Select(assessment_code_defn);
                    // Exactly one static match makes the assessment code valid for this fall year.
                    if (assessment_valid_dr.Length == 1)
                    {
                        assessment_code_actual = curr_assessment_code;
                    }


                    if (assessment_code_actual != "")
                    { //then we know it's a valid Assessment Tool code for the current year

                        //see if there is a matching course number to update and that it doesn't already have a matching record
                        string dt_prior_year_course_defn2 = "CourseNum = " + crs_num.ToString() + " AND CourseName = '" + crs_name.Replace("'", "''") + "'";
                        // Same cleaned-name and number requirement as for curriculum; assessments
                        // for courses renamed or dropped this year are passed over silently.
                        if (dt_curr_yr_courses.Select(dt_prior_year_course_defn2).Length == 1)
                        {
                            //update it in the database - insertStmt 
                            if (cur_year_ee_assessment.Select(dt_prior_year_course_defn2).Length == 0)
                            {
                                // The inserted row keeps the prior implementation code unchanged,
                                // which is why the summary reminds users that implementation
                                // status may need adjusting.
                                string insertStmt = "INSERT INTO " + cur_year_ee_assessment_db_name +
                                                   " (YearAsOfFall, BuildingNumber, CourseNum, AssessmentCode, ImplementationCode) " +
                                                   "VALUES " +
                                                   " (" + cur_year.ToString() + ", " + buildingInfoNum.ToString() + ", " + crs_num.ToString() + ", '" + MySqlHelper.EscapeString(assessment_code_actual) + "', '" + MySqlHelper.EscapeString(curr_implementation_code) + "');";
                                if (!is_preview)
                                {
                                    TelmeLio.DataAccess.RunNonQueryTransaction(insertStmt);
                                }
                                DataRow dr;
                                dr = dt_ee_assessment.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would update EE Assessment Tools: " + assessment_code_actual;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Update EE Assessment Tools: " + assessment_code_actual;
                                }
                                
                                dt_ee_assessment.Rows.Add(dr);
                            }
                            else
                            {
                                DataRow dr;
                                dr = dt_ee_assessment.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would not be updated since it already had data for EE Assessment Tools.";
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Could not be updated since it already had data for EE Assessment Tools.";
                                }
                                
                                dt_ee_assessment.Rows.Add(dr);
                            }
                        }

                    }
                    else
                    {
                        // Invalid assessment codes are reported with the name from last year's
                        // assessment list when available.
                        DataRow dr;
                        dr = dt_ee_assessment.NewRow();
                        string assessment_code_defn2 = "AssessmentCode = '" + curr_assessment_code.Replace("'", "''") + "'";
                        string assessment_name = "";
                        DataRow[] dr_assess = ee_assessment_static_prior.Select(assessment_code_defn2);
                        if (dr_assess.Length > 0)
                        {
                            assessment_name = dr_assess[0]["AssessmentName"].ToString();
                        }
                        dr["ERROR"] = "#" + crs_uid + "     Cannot Apply EE Assessment: (" + curr_assessment_code + ") " + assessment_name + " It is invalid for School Year: " + cur_year.ToString();
                        dt_ee_assessment.Rows.Add(dr);
                    }
                }
            }


            //STEP 1: pull all the EE Instructional Approach data from the external MN static tables table and put it into the internal DT for comparison with current year courses table
            string ee_approach_static_tablename = "static_earlyeducationinstructionalapproach_mn";
            // Instructional approaches use a spring-year window, taking next_year as the spring
            // year. For fall 2024 a code is valid when its start and end bracket spring 2025.
            DataTable ee_approach_static_cur = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ApproachCode " +
                    ", ApproachName " +
                    " FROM " + ee_approach_static_tablename +
                    " WHERE (StartYearAsOfSpring IS NULL OR StartYearAsOfSpring <= " + next_year.ToString() +
                    ") AND (EndYearAsOfSpring IS NULL OR EndYearAsOfSpring >= " + next_year.ToString() +
                    ") ORDER BY ApproachName ASC;");
            // This prior list uses the same next_year window as the current list, so rejected
            // codes only get a name here if they are also listed for this spring year.
            DataTable ee_approach_static_prior = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ApproachCode " +
                    ", ApproachName " +
                    " FROM " + ee_approach_static_tablename +
                    " WHERE (StartYearAsOfSpring IS NULL OR StartYearAsOfSpring <= " + next_year.ToString() +
                    ") AND (EndYearAsOfSpring IS NULL OR EndYearAsOfSpring >= " + next_year.ToString() +
                    ") ORDER BY ApproachName ASC;");


            //STEP 2: pull in all the EE Instructional Approach data for current year courses - based on the same SchoolYear
            string cur_year_ee_ia_db_name = "CourseEarlyEducationInstructionalApproach_MN";
            // Current approach rows, joined to this year's courses, used for the already-has-data
            // check.
            DataTable cur_year_ee_ia = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eeia.CourseNum " +
                        ", c.CourseName " +
                        ", eeia.InstructionalApproachCode " +
                        ", eeia.ImplementationCode " +
                        " FROM " + cur_year_ee_ia_db_name + " eeia " +
                        " JOIN " + cur_courses_dbname + " c " +
                        " ON eeia.CourseNum = c.CourseNum " +
                        " WHERE eeia.YearAsOfFall = " + cur_year.ToString() +
                        " AND eeia.BuildingNumber = " + buildingInfoNum.ToString() + ";");

            //remove any foreign characters in the course names
            for (int i = 0; i < cur_year_ee_ia.Rows.Count; i++)
            {
                string strOld = cur_year_ee_ia.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                cur_year_ee_ia.Rows[i]["CourseName"] = strNew;
            }
            cur_year_ee_ia.AcceptChanges();

            //STEP 3: make sure the static table has data for the current school year - exit function if it doesn't
            if (ee_approach_static_cur.Rows.Count == 0)
            {
                DataRow dr;
                dr = dt_ee_instructional_approach.NewRow();
                dr["ERROR"] = "ERROR: Cannot update EE Instructional Approaches for courses as no instructional approaches options have been defined for the current year.. ";
                dt_ee_instructional_approach.Rows.Add(dr);
                // Returning here also skips site-based initiatives, programs and standards.
                return;
            }
            else
            {
                //STEP 4: pull in all the EE Instructional Approach data for prior year courses
                DataTable dt_ee_ia_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eeia.CourseNum " +
                            ", c.CourseName " +
                            ", eeia.InstructionalApproachCode " +
                            ", eeia.ImplementationCode " +
                            " FROM " + cur_year_ee_ia_db_name + " eeia " +
                            " JOIN " + prior_courses_dbname + " c " +
                            " ON eeia.CourseNum = c.CourseNum " +
                            " WHERE eeia.YearAsOfFall = " + prior_year.ToString() +
                            " AND eeia.BuildingNumber = " + buildingInfoNum.ToString() + ";");

                //remove any foreign characters in the course names
                for (int i = 0; i < dt_ee_ia_to_check.Rows.Count; i++)
                {
                    string strOld = dt_ee_ia_to_check.Rows[i]["CourseName"].ToString();
                    string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                    dt_ee_ia_to_check.Rows[i]["CourseName"] = strNew;
                }
                dt_ee_ia_to_check.AcceptChanges();

                for (int i = 0; i < dt_ee_ia_to_check.Rows.Count; i++)
                {
                    string crs_name = dt_ee_ia_to_check.Rows[i]["CourseName"].ToString();
                    int crs_num = Convert.ToInt32(dt_ee_ia_to_check.Rows[i]["CourseNum"]);
                    string crs_uid = crs_num.ToString();
                    if (cur_year == 2021)//account for some triple digit codes
                    {
                        crs_num += 999;
                    }

                    string crs_num_defn = "CourseNum = " + crs_num.ToString();
                    DataRow[] curr_course = dt_curr_courses.Select(crs_num_defn);
                    if (curr_course.Length > 0)
                    {
                        crs_uid = curr_course[0]["UserCourseId"].ToString();
                    }

                    string curr_ia_code = dt_ee_ia_to_check.Rows[i]["InstructionalApproachCode"].ToString();
                    string curr_implementation_code = dt_ee_ia_to_check.Rows[i]["ImplementationCode"].ToString();

                    //see if the curr_ia_code is a valid code for the current year
                    string ia_code_actual = "";
                    string ia_code_defn = "ApproachCode = '" + curr_ia_code + "'";
                    DataRow[] ia_valid_dr = ee_approach_static_cur.Select(ia_code_defn);
                    // Approach codes are checked against ApproachCode in the static list, while
                    // the course data column is InstructionalApproachCode.
                    if (ia_valid_dr.Length == 1)
                    {
                        ia_code_actual = curr_ia_code;
                    }


                    if (ia_code_actual != "")
                    { //then we know it's a valid IA code for the current year

                        //see if there is a matching course number (for that school year) to update and that it doesn't already have a matching record
                        string dt_prior_year_course_defn2 = "CourseNum = " + crs_num.ToString() + " AND CourseName = '" + crs_name.Replace("'", "''") + "'";
                        // Insert only when the course exists this year under the same cleaned name
                        // and has no approach rows yet.
                        if (dt_curr_yr_courses.Select(dt_prior_year_course_defn2).Length == 1)
                        {
                            //update it in the database - insertStmt 
                            if (cur_year_ee_ia.Select(dt_prior_year_course_defn2).Length == 0)
                            {
                                string insertStmt = "INSERT INTO " + cur_year_ee_ia_db_name +
                                                   " (YearAsOfFall, BuildingNumber, CourseNum, InstructionalApproachCode, ImplementationCode) " +
                                                   "VALUES " +
                                                   " (" + cur_year.ToString() + ", " + buildingInfoNum.ToString() + ", " + crs_num.ToString() + ", '" + MySqlHelper.EscapeString(ia_code_actual) + "', '" + MySqlHelper.EscapeString(curr_implementation_code) + "');";
                                if (!is_preview)
                                {
                                    TelmeLio.DataAccess.RunNonQueryTransaction(insertStmt);
                                }
                                DataRow dr;
                                dr = dt_ee_instructional_approach.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would update EE Instructional Approach: " + ia_code_actual;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Update EE Instructional Approach: " + ia_code_actual;
                                }
                                
                                dt_ee_instructional_approach.Rows.Add(dr);
                            }
                            else
                            {
                                DataRow dr;
                                dr = dt_ee_instructional_approach.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would not be updated since it already had data for EE Instructional Approach.";
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Could not be updated since it already had data for EE Instructional Approach.";
                                }
                                
                                dt_ee_instructional_approach.Rows.Add(dr);
                            }
                        }

                    }
                    else
                    {
                        DataRow dr;
                        dr = dt_ee_instructional_approach.NewRow();
                        string ia_code_defn2 = "ApproachCode = '" + curr_ia_code.Replace("'", "''") + "'";
                        string ia_name = "";
                        DataRow[] dr_approach = ee_approach_static_prior.Select(ia_code_defn2);
                        if (dr_approach.Length > 0)
                        {
                            ia_name = dr_approach[0]["ApproachName"].ToString();
                        }
                        dr["ERROR"] = "#" + crs_uid + "     Cannot Apply EE Instructional Approach: (" + curr_ia_code + ") " + ia_name + " It is invalid for School Year: " + cur_year.ToString();
                        dt_ee_instructional_approach.Rows.Add(dr);
                    }
                }
            }



            //STEP 1: pull all the EE Site Based Initiatives data from the external MN static tables table and put it into the internal DT for comparison with current year courses table
            string ee_sbi_static_tablename = "static_earlyeducationsitebasedinitiatives_mn";
            // Site-based initiatives use the same next_year spring window for both lists as the
            // instructional approaches.
            DataTable ee_sbi_static_cur = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT InitiativeCode " +
                    ", InitiativeName " +
                    " FROM " + ee_sbi_static_tablename +
                    " WHERE (StartYearAsOfSpring IS NULL OR StartYearAsOfSpring <= " + next_year.ToString() +
                    ") AND (EndYearAsOfSpring IS NULL OR EndYearAsOfSpring >= " + next_year.ToString() +
                    ") ORDER BY InitiativeName ASC;");
            DataTable ee_sbi_static_prior = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT InitiativeCode " +
                    ", InitiativeName " +
                    " FROM " + ee_sbi_static_tablename +
                    " WHERE (StartYearAsOfSpring IS NULL OR StartYearAsOfSpring <= " + next_year.ToString() +
                    ") AND (EndYearAsOfSpring IS NULL OR EndYearAsOfSpring >= " + next_year.ToString() +
                    ") ORDER BY InitiativeName ASC;");


            //STEP 2: pull in all the EE Site Based Initiative data for current year courses - based on the same SchoolYear
            string cur_year_ee_sbi_db_name = "CourseEarlyEducationSiteBasedInitiatives_MN";
            DataTable cur_year_ee_sbi = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eesbi.CourseNum " +
                        ", c.CourseName " +
                        ", eesbi.SiteBasedInitiativesCode " +
                        ", eesbi.ImplementationCode " +
                        " FROM " + cur_year_ee_sbi_db_name + " eesbi " +
                        " JOIN " + cur_courses_dbname + " c " +
                        " ON eesbi.CourseNum = c.CourseNum " +
                        " WHERE eesbi.YearAsOfFall = " + cur_year.ToString() +
                        " AND eesbi.BuildingNumber = " + buildingInfoNum.ToString() + ";");

            //remove any foreign characters in the course names
            for (int i = 0; i < cur_year_ee_sbi.Rows.Count; i++)
            {
                string strOld = cur_year_ee_sbi.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                cur_year_ee_sbi.Rows[i]["CourseName"] = strNew;
            }
            cur_year_ee_sbi.AcceptChanges();

            //STEP 3: make sure the static table has data for the current school year - exit function if it doesn't
            if (ee_sbi_static_cur.Rows.Count == 0)
            {
                DataRow dr;
                dr = dt_ee_site_based_initiatives.NewRow();
                dr["ERROR"] = "ERROR: Cannot update EE Site Based Initiative for courses as no assessment tool options have been defined for the current year.. ";
                dt_ee_site_based_initiatives.Rows.Add(dr);
                // The last early return: when no initiatives are defined for this spring year,
                // programs and standards are not processed.
                return;
            }
            else
            {
                //STEP 4: pull in all the EE Site Based Initiative data for prior year courses
                DataTable dt_ee_init_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eesbi.CourseNum " +
                            ", c.CourseName " +
                            ", eesbi.SiteBasedInitiativesCode " +
                            ", eesbi.ImplementationCode " +
                            " FROM " + cur_year_ee_sbi_db_name + " eesbi " +
                            " JOIN " + prior_courses_dbname + " c " +
                            " ON eesbi.CourseNum = c.CourseNum " +
                            " WHERE eesbi.YearAsOfFall = " + prior_year.ToString() +
                            " AND eesbi.BuildingNumber = " + buildingInfoNum.ToString() + ";");

                //remove any foreign characters in the course names
                for (int i = 0; i < dt_ee_init_to_check.Rows.Count; i++)
                {
                    string strOld = dt_ee_init_to_check.Rows[i]["CourseName"].ToString();
                    string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                    dt_ee_init_to_check.Rows[i]["CourseName"] = strNew;
                }
                dt_ee_init_to_check.AcceptChanges();

                for (int i = 0; i < dt_ee_init_to_check.Rows.Count; i++)
                {
                    string crs_name = dt_ee_init_to_check.Rows[i]["CourseName"].ToString();
                    int crs_num = Convert.ToInt32(dt_ee_init_to_check.Rows[i]["CourseNum"]);
                    string crs_uid = crs_num.ToString();
                    if (cur_year == 2021)//account for some triple digit codes
                    {
                        crs_num += 999;
                    }

                    string crs_num_defn = "CourseNum = " + crs_num.ToString();
                    DataRow[] curr_course = dt_curr_courses.Select(crs_num_defn);
                    if (curr_course.Length > 0)
                    {
                        crs_uid = curr_course[0]["UserCourseId"].ToString();
                    }

                    string curr_sbi_code = dt_ee_init_to_check.Rows[i]["SiteBasedInitiativesCode"].ToString();
                    string curr_implementation_code = dt_ee_init_to_check.Rows[i]["ImplementationCode"].ToString();

                    //see if the curr_sbi_code is a valid code for the current year
                    string sbi_code_actual = "";
                    // Initiative codes are matched against InitiativeCode in the static list and
                    // stored as SiteBasedInitiativesCode.
                    string sbi_code_defn = "InitiativeCode = '" + curr_sbi_code + "'";
                    DataRow[] sbi_valid_dr = ee_sbi_static_cur.Select(sbi_code_defn);
                    if (sbi_valid_dr.Length == 1)
                    {
                        sbi_code_actual = curr_sbi_code;
                    }


                    if (sbi_code_actual != "")
                    { //then we know it's a valid SBI code for the current year

                        //see if there is a matching course number (for that school year) to update and that it doesn't already have a matching record
                        string dt_prior_year_course_defn2 = "CourseNum = " + crs_num.ToString() + " AND CourseName = '" + crs_name.Replace("'", "''") + "'";
                        // Same course existence and empty-current-data test before inserting an
                        // initiative row.
                        if (dt_curr_yr_courses.Select(dt_prior_year_course_defn2).Length == 1)
                        {
                            //update it in the database - insertStmt 
                            if (cur_year_ee_sbi.Select(dt_prior_year_course_defn2).Length == 0)
                            {
                                string insertStmt = "INSERT INTO " + cur_year_ee_sbi_db_name +
                                                   " (YearAsOfFall, BuildingNumber, CourseNum, SiteBasedInitiativesCode, ImplementationCode) " +
                                                   "VALUES " +
                                                   " (" + cur_year.ToString() + ", " + buildingInfoNum.ToString() + ", " + crs_num.ToString() + ", '" + MySqlHelper.EscapeString(sbi_code_actual) + "', '" + MySqlHelper.EscapeString(curr_implementation_code) + "');";
                                if (!is_preview)
                                {
                                    TelmeLio.DataAccess.RunNonQueryTransaction(insertStmt);
                                }
                                DataRow dr;
                                dr = dt_ee_site_based_initiatives.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would update EE Site Based Initiative: " + sbi_code_actual;
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Update EE Site Based Initiative: " + sbi_code_actual;
                                }
                                
                                dt_ee_site_based_initiatives.Rows.Add(dr);
                            }
                            else
                            {
                                DataRow dr;
                                dr = dt_ee_site_based_initiatives.NewRow();
                                if (is_preview)
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Would not be updated since it already had data for EE Site Based Intitative.";
                                }
                                else
                                {
                                    dr["ERROR"] = "#" + crs_uid + "     Could not be updated since it already had data for EE Site Based Intitative.";
                                }
                                
                                dt_ee_site_based_initiatives.Rows.Add(dr);
                            }
                        }

                    }
                    else
                    {
                        DataRow dr;
                        dr = dt_ee_site_based_initiatives.NewRow();
                        string sbi_code_defn2 = "InitiativeCode = '" + curr_sbi_code.Replace("'", "''") + "'";
                        string sbi_name = "";
                        DataRow[] dr_approach = ee_sbi_static_prior.Select(sbi_code_defn2);
                        if (dr_approach.Length > 0)
                        {
                            sbi_name = dr_approach[0]["InitiativeName"].ToString();
                        }
                        dr["ERROR"] = "#" + crs_uid + "     Cannot Apply EE Site Based Initiative: (" + curr_sbi_code + ") " + sbi_name + " It is invalid for School Year: " + cur_year.ToString();
                        dt_ee_site_based_initiatives.Rows.Add(dr);
                    }
                }
            }

            //EE Programs
            //STEP 2: pull in all the EE Programs data for current year courses
            string prior_year_ee_programs_db_name = "CourseEarlyEducationPrograms_MN";
            // Programs have no static validity list. This table holds the current fall year's
            // program rows and also provides user course ids for the report.
            DataTable dt_prior_year_ee_programs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eep.CourseNum " +
                        ", c.CourseName " +
                        ", c.UserCourseId " +
                        ", eep.ProgramCode " +
                        " FROM " + prior_year_ee_programs_db_name + " eep " +
                        " JOIN " + cur_courses_dbname + " c " +
                        " ON eep.CourseNum = c.CourseNum " +
                        " WHERE eep.YearAsOfFall = " + cur_year.ToString() +
                        " AND eep.BuildingNumber = " + buildingInfoNum.ToString() + ";");

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_prior_year_ee_programs.Rows.Count; i++)
            {
                string strOld = dt_prior_year_ee_programs.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_prior_year_ee_programs.Rows[i]["CourseName"] = strNew;
            }
            dt_prior_year_ee_programs.AcceptChanges();


            //STEP 3: pull in all the EE Programs data for prior year courses
            DataTable dt_last_yr_ee_programs_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT eep.CourseNum " +
                        ", c.CourseName " +
                        ", c.UserCourseId " +
                        ", eep.ProgramCode " +
                        " FROM " + prior_year_ee_programs_db_name + " eep " +
                        " JOIN " + prior_courses_dbname + " c " +
                        " ON eep.CourseNum = c.CourseNum " +
                        " WHERE eep.YearAsOfFall = " + prior_year.ToString() +
                        " AND eep.BuildingNumber = " + buildingInfoNum.ToString() + ";");

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_last_yr_ee_programs_to_check.Rows.Count; i++)
            {
                // Program names are cleaned the same way so the course-name filter matches this
                // year's cleaned names.
                string strOld = dt_last_yr_ee_programs_to_check.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_last_yr_ee_programs_to_check.Rows[i]["CourseName"] = strNew;
            }
            dt_last_yr_ee_programs_to_check.AcceptChanges();


            //STEP 4: perform the changes to the current data
            for (int i = 0; i < dt_last_yr_ee_programs_to_check.Rows.Count; i++)
            {
                string crs_name = dt_last_yr_ee_programs_to_check.Rows[i]["CourseName"].ToString();
                int crs_num = Convert.ToInt32(dt_last_yr_ee_programs_to_check.Rows[i]["CourseNum"]);
                string crs_uid = crs_num.ToString();

                // Same 2021 shift of 999 applied to program course numbers.
                if (cur_year == 2021)//account for some triple digit codes
                {
                    crs_num += 999;
                }

                string curr_program_code = dt_last_yr_ee_programs_to_check.Rows[i]["ProgramCode"].ToString();
                // Only for the 2023 fall year, four program codes are blanked so they cannot be
                // inserted; no other year changes the code.
                if (cur_year == 2023) {
                    if (curr_program_code == "K" || curr_program_code == "EI" || curr_program_code == "EHS" || curr_program_code == "HS")
                    {
                        curr_program_code = "";
                    }
                }

                string crs_num_defn = "CourseNum = " + crs_num.ToString();
                // The user id comes from the current year's program rows, so it is found only when
                // the course already has a program this year. Otherwise the report shows the prior
                // course number.
                DataRow[] curr_course = dt_prior_year_ee_programs.Select(crs_num_defn);
                if (curr_course.Length > 0)
                {
                    crs_uid = curr_course[0]["UserCourseId"].ToString();
                }

                //see if there is a matching course number to update and that it doesn't already have a matching record
                string dt_prior_year_course_defn2 = "CourseNum = " + crs_num.ToString() + " AND CourseName = '" + crs_name.Replace("'", "''") + "'";
                // Nothing is reported for a course that does not exist this year under the same
                // number and cleaned name.
                if (dt_curr_yr_courses.Select(dt_prior_year_course_defn2).Length == 1)
                {
                    //update it in the database - insertStmt 
                    if (dt_prior_year_ee_programs.Select(dt_prior_year_course_defn2).Length == 0 && curr_program_code != "")
                    {
                        // Inserted only when the course has no current program rows and the code
                        // was not blanked above.
                        string insertStmt = "INSERT INTO " + prior_year_ee_programs_db_name +
                                           " (YearAsOfFall, BuildingNumber, CourseNum, ProgramCode) " +
                                           "VALUES " +
                                           " (" + cur_year.ToString() + ", " + buildingInfoNum.ToString() + ", " + crs_num.ToString() + ", '" + MySqlHelper.EscapeString(curr_program_code) + "');";
                        if (!is_preview)
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(insertStmt);
                        }
                        DataRow dr;
                        dr = dt_ee_programs.NewRow();
                        if (is_preview)
                        {
                            dr["ERROR"] = "#" + crs_uid + "     Would update EE Program: " + curr_program_code;
                        }
                        else
                        {
                            dr["ERROR"] = "#" + crs_uid + "     Update EE Program: " + curr_program_code;
                        }
                        
                        dt_ee_programs.Rows.Add(dr);
                    }
                    else
                    {
                        // A blanked code also lands here, so it is reported with the
                        // already-had-data wording even when the course has no current programs.
                        DataRow dr;
                        dr = dt_ee_programs.NewRow();
                        if (is_preview)
                        {
                            dr["ERROR"] = "#" + crs_uid + "     Would not be updated since it already had data for EE Program.";
                        }
                        else
                        {
                            dr["ERROR"] = "#" + crs_uid + "     Could not be updated since it already had data for EE Program.";
                        }
                        dt_ee_programs.Rows.Add(dr);
                    }
                }
            }

            //EE Standards
            //STEP 2: pull in all the EE Standards data for current year courses
            string prior_year_ee_standards_db_name = "CourseEarlyEducationStandards_MN";
            // Standards follow the program pattern: no validity list and current rows used both
            // for the existing-data check and for the user id lookup.
            DataTable dt_prior_year_ee_standards = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ees.CourseNum " +
                        ", c.CourseName " +
                        ", c.UserCourseId " +
                        ", ees.StandardCode " +
                        " FROM " + prior_year_ee_standards_db_name + " ees " +
                        " JOIN " + cur_courses_dbname + " c " +
                        " ON ees.CourseNum = c.CourseNum " +
                        " WHERE ees.YearAsOfFall = " + cur_year.ToString() +
                        " AND ees.BuildingNumber = " + buildingInfoNum.ToString() + ";");

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_prior_year_ee_standards.Rows.Count; i++)
            {
                string strOld = dt_prior_year_ee_standards.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_prior_year_ee_standards.Rows[i]["CourseName"] = strNew;
            }
            dt_prior_year_ee_standards.AcceptChanges();


            //STEP 3: pull in all the EE Standards data for prior year courses
            DataTable dt_last_yr_ee_standards_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ees.CourseNum " +
                        ", c.CourseName " +
                        ", c.UserCourseId " +
                        ", ees.StandardCode " +
                        " FROM " + prior_year_ee_standards_db_name + " ees " +
                        " JOIN " + prior_courses_dbname + " c " +
                        " ON ees.CourseNum = c.CourseNum " +
                        " WHERE ees.YearAsOfFall = " + prior_year.ToString() +
                        " AND ees.BuildingNumber = " + buildingInfoNum.ToString() + ";");

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_last_yr_ee_standards_to_check.Rows.Count; i++)
            {
                string strOld = dt_last_yr_ee_standards_to_check.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_last_yr_ee_standards_to_check.Rows[i]["CourseName"] = strNew;
            }
            dt_last_yr_ee_standards_to_check.AcceptChanges();


            //STEP 4: perform the changes to the current data
            for (int i = 0; i < dt_last_yr_ee_standards_to_check.Rows.Count; i++)
            {
                string crs_name = dt_last_yr_ee_standards_to_check.Rows[i]["CourseName"].ToString();
                int crs_num = Convert.ToInt32(dt_last_yr_ee_standards_to_check.Rows[i]["CourseNum"]);
                string crs_uid = crs_num.ToString();

                if (cur_year == 2021)//account for some triple digit codes
                {
                    crs_num += 999;
                }

                string crs_num_defn = "CourseNum = " + crs_num.ToString();
                // As for programs, the user id is found only when this year already has standard
                // rows for the course.
                DataRow[] curr_course = dt_prior_year_ee_standards.Select(crs_num_defn);
                if (curr_course.Length > 0)
                {
                    crs_uid = curr_course[0]["UserCourseId"].ToString();
                }

                string curr_standards_code = dt_last_yr_ee_standards_to_check.Rows[i]["StandardCode"].ToString();

                //see if there is a matching course number to update and that it doesn't already have a matching record
                string dt_prior_year_course_defn2 = "CourseNum = " + crs_num.ToString() + " AND CourseName = '" + crs_name.Replace("'", "''") + "'";
                // Same course existence requirement; no line is reported for a missing course.
                if (dt_curr_yr_courses.Select(dt_prior_year_course_defn2).Length == 1)
                {
                    //update it in the database - insertStmt 
                    if (dt_prior_year_ee_standards.Select(dt_prior_year_course_defn2).Length == 0)
                    {
                        string insertStmt = "INSERT INTO " + prior_year_ee_standards_db_name +
                                           " (YearAsOfFall, BuildingNumber, CourseNum, StandardCode) " +
                                           "VALUES " +
                                           " (" + cur_year.ToString() + ", " + buildingInfoNum.ToString() + ", " + crs_num.ToString() + ", '" + MySqlHelper.EscapeString(curr_standards_code) + "');";
                        if (!is_preview)
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(insertStmt);
                        }
                        DataRow dr;
                        dr = dt_ee_standards.NewRow();
                        if (is_preview)
                        {
                            // Preview wording for standards says Potentially update, unlike the
                            // Would update used by the other EE types.
                            dr["ERROR"] = "#" + crs_uid + "     Potentially update EE Standard: " + curr_standards_code;
                        }
                        else
                        {
                            dr["ERROR"] = "#" + crs_uid + "     Update EE Standard: " + curr_standards_code;
                        }
                        
                        dt_ee_standards.Rows.Add(dr);
                    }
                    else
                    {
                        DataRow dr;
                        dr = dt_ee_standards.NewRow();
                        if (is_preview)
                        {
                            dr["ERROR"] = "#" + crs_uid + "     Would not be updated since it already had data for EE Standard.";
                        }
                        else
                        {
                            dr["ERROR"] = "#" + crs_uid + "     Could not be updated since it already had data for EE Standard.";
                        }
                        dt_ee_standards.Rows.Add(dr);
                    }
                }
            }

        }


        //~~route the Queries here so they can be called needed in multiple spots, including preview operations
        /// <summary>  
        /// //SCHOOL YEAR / Building Combination already in query
        /// </summary>
        protected DataTable LoadCurrentYearCourses()
        {
            // Loads this year's courses for the building, with a column set that depends on the
            // state. Rows with an empty or null course name are excluded, and names are cleaned so
            // they can be compared with last year's cleaned names.
            string curr_courses_dbname = SqlTableDefinitions.GetYearAndBuildingNumTablename(
                SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);
            // Only MN, WI, NE and IA set a statement, matching the states whose branches in
            // importInternal read these columns.
            string sqlstmt = "";
            DataTable dt_curr_courses_to_check = new DataTable();

            //don't need the checks for IncludeInStateReporting, just import the same data across the tables and show a difference
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                //159764 - add a check to the LongCourseName too to deal with a case where the LongCourseName was populated and the CourseName Was not.
                sqlstmt = "SELECT CourseNum, UserCourseID , CourseName, LPAD(IFNULL(ScedCode, '0'), 5, '0') AS StateCourseCode , LongCourseName, CollegeCode, " +
                    "CollegeCourseCode, CollegeCreditEarned, CourseLevel, StandardAddressed, Calendar, AcademicYear, RecordType, SequenceNumber, " +
                    "SequenceLimit, IsGradRequirement, IsEndOfCourse, PerkinsTSA, RubricLevels " +
                    "FROM " + curr_courses_dbname +
                    " c " +
                    "WHERE CourseName <> ''" +
                    " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    "ORDER BY CourseName;";

            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                sqlstmt = "SELECT CourseNum, UserCourseID , CourseName, c.ScedCode as StateCourseCode, RalvoBexCourseCode, LongCourseName, CollegeCreditEarned, " +
                    "Equivalency, WorldLanguage, AlternativeEducationProgram " +
                    "FROM " + curr_courses_dbname +
                    " c " +
                    "WHERE CourseName <> ''" +
                    " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    "ORDER BY CourseName;";

            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                sqlstmt = "SELECT CourseNum , UserCourseID , CourseName , c.ScedCode as StateCourseCode " +
                    "FROM " + curr_courses_dbname +
                    " c " +
                    "WHERE CourseName <> ''" +
                    " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    "ORDER BY CourseName;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                sqlstmt = "SELECT CourseNum, UserCourseID , CourseName, CommonCourseNumber , AccredProgramArea , IncludeInStateReporting , CreditRecoveryCourse , c.ScedCode " +
                    "FROM " + curr_courses_dbname +
                    " c " +
                    "WHERE CourseName <> ''" +
                    " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    "ORDER BY CourseName;";

            }


            // The returned column names must match the names importInternal reads for the state.
            // MN and WI alias ScedCode as StateCourseCode, while IA keeps ScedCode.
            dt_curr_courses_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstmt);

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_curr_courses_to_check.Rows.Count; i++)
            {
                // StripForeignChars is applied to every name, so a name with accented letters
                // compares equal to last year's if both clean to the same text.
                string strOld = dt_curr_courses_to_check.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_curr_courses_to_check.Rows[i]["CourseName"] = strNew;
            }
            // Marks the cleaned names as unchanged; the table is only read and filtered in memory
            // afterwards.
            dt_curr_courses_to_check.AcceptChanges();

            return dt_curr_courses_to_check;
        }


        protected DataTable LoadPriorYearCourses()
        {
            // Reads from last year's courses table with the same per-state columns and aliases as
            // the current-year loader, so field-by-field comparisons line up.
            string priorYearCourses = SqlTableDefinitions.GetLastYearAndBuildingNumTablename(
                SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);
            string sqlstmt = "";
            DataTable dt_prior_year_courses_to_check = new DataTable();

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                //159764 - add a check to the LongCourseName too to deal with a case where the LongCourseName was populated and the CourseName Was not.
                sqlstmt = "SELECT CourseNum , UserCourseID , CourseName , LPAD(IFNULL(ScedCode, '0'), 5, '0') AS StateCourseCode , LongCourseName , CollegeCode , CollegeCourseCode , CollegeCreditEarned , " +
                    "CourseLevel , StandardAddressed , Calendar, AcademicYear , RecordType , SequenceNumber , SequenceLimit , IsGradRequirement , " +
                    "IsEndOfCourse , PerkinsTSA , RubricLevels " +
                     " FROM " + priorYearCourses +
                     " WHERE CourseName <> ''" +
                     " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     " ORDER BY CourseName;";

            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                sqlstmt = "SELECT CourseNum , UserCourseID , CourseName , ScedCode as StateCourseCode , RalvoBexCourseCode , LongCourseName , CollegeCreditEarned , Equivalency , WorldLanguage , AlternativeEducationProgram " +
                     " FROM " + priorYearCourses +
                     " WHERE CourseName <> ''" +
                     " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     " ORDER BY CourseName;";

            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                sqlstmt = "SELECT CourseNum , UserCourseID , CourseName , ScedCode as StateCourseCode " +
                     " FROM " + priorYearCourses +
                     " WHERE CourseName <> ''" +
                     " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     " ORDER BY CourseName;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                sqlstmt = "SELECT CourseNum , UserCourseID , CourseName , CommonCourseNumber , AccredProgramArea , IncludeInStateReporting , CreditRecoveryCourse , ScedCode " +
                     " FROM " + priorYearCourses +
                     " WHERE CourseName <> ''" +
                     " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     " ORDER BY CourseName;";

            }


            // Prior-year rows go through the same name filter and cleaning, so an exact-name
            // Select can match current rows.
            dt_prior_year_courses_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstmt);

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_prior_year_courses_to_check.Rows.Count; i++)
            {
                string strOld = dt_prior_year_courses_to_check.Rows[i]["CourseName"].ToString();
                // Cleaning is done in place on each row before AcceptChanges.
                dt_prior_year_courses_to_check.Rows[i]["CourseName"] = GalmeNia.Common_thread_safe.StripForeignChars(strOld);

            }
            // Returns the cleaned table; importInternal keeps it unchanged for the whole run.
            dt_prior_year_courses_to_check.AcceptChanges();

            return dt_prior_year_courses_to_check;
        }

        /// <summary>
        /// //SCHOOL YEAR / Building Combination already in query
        /// </summary>
        protected DataTable LoadCurrentYearCourseSections()
        {
            // Joins this year's sections to this year's courses to get the name and user id used
            // for matching and reporting.
            string curYearCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename(
                SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSE_SECTIONS);
            string curYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename(
                SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);
            string sqlstmt = "";
            DataTable dt_curr_course_sections_to_check = new DataTable();

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                // The WHERE clause on CourseName drops any section whose course row is missing,
                // because the LEFT JOIN leaves CourseName null for such sections.
                sqlstmt = "SELECT cs.CourseNum , c.UserCourseID , c.CourseName , cs.SectionID , cs.InstructionMethod , cs.InstructionalDeliveryMode , " +
                    "cs.IsMarkingIndicator , cs.InstructionMinutesPerTerm , cs.InstructionLanguage , cs.IsTeacherOfRecord_Primary " +
                    " FROM " + curYearCourseSections + " cs " +
                    " LEFT JOIN " + curYearCourses + " c " +
                    " ON cs.CourseNum = c.CourseNum " +
                    " WHERE CourseName <> ''" +
                    " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    " ORDER BY c.CourseName, cs.CourseNum, cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                sqlstmt = "SELECT cs.CourseNum , c.UserCourseID , c.CourseName , cs.SectionID , cs.ClassroomType , cs.DualEnrollCredit , cs.IsDistanceEducation , cs.IsVirtualOnlineEducation, cs.BilingualEsl , cs.IsProjectBased , cs.PartTimeOpenEnrollmentDistrict  " +
                     " FROM " + curYearCourseSections + " cs " +
                     " LEFT JOIN " + curYearCourses + " c " +
                     " ON cs.CourseNum = c.CourseNum " +
                     " WHERE CourseName <> ''" +
                     " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     " ORDER BY c.CourseName, cs.CourseNum, cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                sqlstmt = "SELECT cs.CourseNum , c.UserCourseID , c.CourseName , cs.SectionID , cs.ControllingDistrict , cs.DeliveryModel , cs.DualCredit , cs.InstructionMinutesPerTerm " +
                     " FROM " + curYearCourseSections + " cs " +
                     " LEFT JOIN " + curYearCourses + " c " +
                     " ON cs.CourseNum = c.CourseNum " +
                     " WHERE CourseName <> ''" +
                     " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     " ORDER BY c.CourseName, cs.CourseNum, cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                sqlstmt = "SELECT cs.CourseNum , c.UserCourseID , c.CourseName , cs.SectionID , cs.InstitutionProviding , cs.DeliveryMethod , cs.Origination, cs.FteForSupplementalWeighting  " +
                     " FROM " + curYearCourseSections + " cs " +
                     " LEFT JOIN " + curYearCourses + " c " +
                     " ON cs.CourseNum = c.CourseNum " +
                     " WHERE CourseName <> ''" +
                     " AND CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     " ORDER BY c.CourseName, cs.CourseNum, cs.SectionID;";
            }


            // Rows are ordered by course name, number and section, which is the order in which
            // report lines are generated.
            dt_curr_course_sections_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstmt);

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_curr_course_sections_to_check.Rows.Count; i++)
            {
                string strOld = dt_curr_course_sections_to_check.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_curr_course_sections_to_check.Rows[i]["CourseName"] = strNew;
            }
            dt_curr_course_sections_to_check.AcceptChanges();

            return dt_curr_course_sections_to_check;
        }

        protected DataTable LoadPriorYearCourseSections()
        {
            // The courses table named here comes from the current-year helper, so last year's
            // sections are joined to this year's course list. The name and user id on each prior
            // section therefore come from the current year.
            string priorYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename(
                SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSES);
            string priorYearCourseSections = SqlTableDefinitions.GetLastYearAndBuildingNumTablename(
                SqlGenericFunctions.TableDefinition.Type_Of_Table.COURSE_SECTIONS);
            string sqlstmt = "";
            int nCurrentSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            DataTable dt_prior_year_course_sections_to_check = new DataTable();
            // The join normally pairs equal course numbers.
            string course_on_statement = "ON cs.CourseNum = c.CourseNum ";
            if(nCurrentSchoolYear == 2021)
            {
                // For 2021, a prior section for course 6 joins to current course 1005, which lets
                // its name match the current section's name in importInternal.
                course_on_statement = "ON cs.CourseNum = c.CourseNum-999 ";
            }

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                // The MN prior-section columns mirror the current-section query so each _LY value
                // has a current counterpart.
                sqlstmt = "SELECT cs.CourseNum, c.UserCourseID , c.CourseName, cs.SectionID, cs.InstructionMethod, cs.InstructionalDeliveryMode, " +
                    "cs.IsMarkingIndicator, cs.InstructionMinutesPerTerm, cs.InstructionLanguage, cs.IsTeacherOfRecord_Primary " +
                    "FROM " + priorYearCourseSections + " cs " +
                    "LEFT JOIN " + priorYearCourses + " c " +
                    course_on_statement + //2021 had a time where course numbers were off by 999
                    "WHERE c.CourseName != '' " +
                    "AND c.CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    "ORDER BY c.CourseName, cs.CourseNum, cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                sqlstmt = "SELECT cs.CourseNum, c.UserCourseID , c.CourseName, cs.SectionID, cs.ClassroomType, cs.DualEnrollCredit, cs.IsDistanceEducation, cs.IsVirtualOnlineEducation, cs.BilingualEsl, cs.IsProjectBased, cs.PartTimeOpenEnrollmentDistrict " +
                    "FROM " + priorYearCourseSections + " cs " +
                    "LEFT JOIN " + priorYearCourses + " c " +
                    course_on_statement +
                    "WHERE c.CourseName != '' " +
                    "AND c.CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    "ORDER BY c.CourseName, cs.CourseNum, cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                sqlstmt = "SELECT cs.CourseNum, c.UserCourseID , c.CourseName, cs.SectionID, cs.ControllingDistrict, cs.DeliveryModel, cs.DualCredit , cs.InstructionMinutesPerTerm " +
                    " FROM " + priorYearCourseSections + " cs " +
                    " LEFT JOIN " + priorYearCourses + " c " +
                    course_on_statement +
                    "WHERE c.CourseName != '' " +
                    "AND c.CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                    "ORDER BY c.CourseName, cs.CourseNum, cs.SectionID;";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                sqlstmt = "SELECT cs.CourseNum, c.UserCourseID , c.CourseName, cs.SectionID, cs.InstitutionProviding, cs.DeliveryMethod, cs.Origination, cs.FteForSupplementalWeighting " +
                    " FROM " + priorYearCourseSections + " cs " +
                    " LEFT JOIN " + priorYearCourses + " c " +
                    course_on_statement +
                    "WHERE c.CourseName != '' AND c.CourseName IS NOT NULL " + //200212 - some courses are being created (state named?).  Excluding them here to limit them effecting comparisons on the screen
                     "ORDER BY c.CourseName,cs.CourseNum,cs.SectionID;";
            }


            // Prior sections whose course has no current name are dropped by the WHERE clause, so
            // they can never be matched.
            dt_prior_year_course_sections_to_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstmt);

            //remove any foreign characters in the course names
            for (int i = 0; i < dt_prior_year_course_sections_to_check.Rows.Count; i++)
            {
                string strOld = dt_prior_year_course_sections_to_check.Rows[i]["CourseName"].ToString();
                string strNew = GalmeNia.Common_thread_safe.StripForeignChars(strOld);
                dt_prior_year_course_sections_to_check.Rows[i]["CourseName"] = strNew;
            }
            dt_prior_year_course_sections_to_check.AcceptChanges();

            return dt_prior_year_course_sections_to_check;
        }


        /// <summary>
        /// Looks up a numeric code by exact description in a static table with a parameterized
        /// query. It returns the code only when exactly one row matches, and an empty string for no
        /// match, several matches or a null input.
        /// </summary>
        protected string GetCourseLevelCode(string in_string)
        {
            string static_courseLevel_tablename = "static_CourseLevelCodes_MN";
            string retVal = "";
            DataTable dt_courseLevelDescr = new DataTable();

            // Both the connection and the adapter are disposed by the using blocks; Fill opens and
            // closes the connection itself.
            using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            using (MySqlDataAdapter da = new MySqlDataAdapter("SELECT CodeNumber" +
                    " FROM " + static_courseLevel_tablename +
                    " WHERE CourseLevelDescription=@description;", conn))
            {
                // A null input is replaced by an empty string, so the query runs and normally
                // finds no row.
                da.SelectCommand.Parameters.AddWithValue("@description", in_string ?? "");
                da.Fill(dt_courseLevelDescr);
            }
            // Duplicate descriptions give more than one row, which is treated the same as no
            // match.
            if (dt_courseLevelDescr.Rows.Count == 1)
            {
                retVal = dt_courseLevelDescr.Rows[0]["CodeNumber"].ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Same single-match lookup as GetCourseLevelCode against the standard-addressed code
        /// table.
        /// </summary>
        protected string GetStandardAddressedCode(string in_string)
        {
            string static_courseLevel_tablename = "static_StandardAddressedCodes_MN";
            string retVal = "";
            DataTable dt_standarsAddressedDescr = new DataTable();

            using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            using (MySqlDataAdapter da = new MySqlDataAdapter("SELECT CodeNumber" +
                    " FROM " + static_courseLevel_tablename +
                    " WHERE StandardAddressedDescription=@description;", conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@description", in_string ?? "");
                da.Fill(dt_standarsAddressedDescr);
            }
            // The code is returned only when exactly one description matches.
            if (dt_standarsAddressedDescr.Rows.Count == 1)
            {
                retVal = dt_standarsAddressedDescr.Rows[0]["CodeNumber"].ToString();
            }
            return retVal;
        }

        //get the last completed date for the Import Course Data from Prior Year routine
        private void SetLastCompletedLabel()
        {
            //use the SQL interface rather than the BririVio for repeated tasks within short periods of time                                                                                            
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The session year is converted through a 16-bit value; curr_year picks the storage
            // scheme and nextSchoolYear is the year the newer scheme stores the run under.
            int curr_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            int nextSchoolYear = curr_year + 1;
            string bldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            string tableName = "Preferences";

            // Before 2023 the record is read directly from Preferences by a key ending in the fall
            // year, for example import_course_data_from_prior_year2022, with no building number in
            // the key.
            if (curr_year < 2023)//legacy variables used
            {
                // Only the first returned row is used; if several rows share the key, the one
                // listed first by the database is shown.
                DataTable dt_lastrun = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value" +
                " FROM " + tableName + "  pref" +
                " WHERE  pref.PreferenceKey = 'import_course_data_from_prior_year" + curr_year.ToString() + "';", conn);

                // The connection is closed right after the query; the 2023+ path passes the same
                // unopened connection to the helper instead.
                conn.Close();
                if (dt_lastrun.Rows.Count > 0)
                {
                    lbl_last_completed.Text = "Import Course Data from Prior Year was last run for this school year on " + dt_lastrun.Rows[0]["Value"].ToString() + " by the user " + dt_lastrun.Rows[0]["UpdateUsername"].ToString();
                    lbl_last_completed.Visible = true;

                }
            }
            else//refactored as of 2023 to allow all building function
            {
                string userName = "";
                // Reads the key written after a real import: three-digit building number plus
                // suffix, stored under the spring year. For building 7 in fall 2024, it reads
                // 007import_course_data_from_prior_year under 2025. userName is filled through the
                // ref argument.
                string date = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextSchoolYear, -1, bldgNum.PadLeft(3, '0') + "import_course_data_from_prior_year", "", conn, ref userName);
                // With no stored value the label keeps its markup defaults, so a building that
                // never ran the import shows no last-run text.
                if(string.IsNullOrEmpty(date) == false)
                {
                    lbl_last_completed.Text = "Import Course Data from Prior Year was last run for this school year and building on " + date + " by the user " + userName;
                    lbl_last_completed.Visible = true;
                }
            }

        }

        /// <summary>
        /// Returns from the results view to the start view. The summary and its main repeaters are
        /// hidden before LoadInfo, SetLastCompletedLabel and SetPageOptions rebuild the panels and
        /// labels.
        /// </summary>
        protected void btn_cancel_summary_Click(object sender, EventArgs e)
        {
            lbl_updated_records.Visible = false;
            rpt_updated_records.Visible = false;
            lbl_update_errors.Visible = false;
            rpt_update_errors.Visible = false;
            ph_summary.Visible = false;
            // LoadInfo re-shows the import controls. DataReadyForImport is not re-run here, so the
            // buttons keep the enabled state they had.
            LoadInfo();
            SetLastCompletedLabel();
            SetPageOptions(); //add page specific options based on the state
        }

        /// <summary>
        /// Parses text to an int and returns 0 when parsing fails, for example for an empty string
        /// or 12a.
        /// </summary>
        protected int My_atol(string in_str)
        {
            int ret_val = 0;
            // TryParse sets its out value to 0 on failure anyway; the explicit assignment keeps
            // the fallback visible.
            if (!System.Int32.TryParse(in_str, out ret_val))
            {
                ret_val = 0;
            }
            return ret_val;
        }

        /// <summary>
        /// Parses text to a double using the current culture and returns 0 on failure, so My_atof
        /// on 1.5 gives 1.5 and on an empty string gives 0.
        /// </summary>
        protected double My_atof(string in_str)
        {
            double ret_val = 0;
            // Callers rely on the 0 fallback, for example the WI credit check, which treats an
            // unparsable current credit as unset.
            if (!System.Double.TryParse(in_str, out ret_val))
            {
                ret_val = 0;
            }
            return ret_val;
        }

        //routines to load overwrite overwrite pref

        protected void LoadOverwritePref()
        {
            // Sets the dropdown from the stored preference under a fixed key. The value must be
            // one of the dropdown's items for the assignment to succeed.
            ddl_overwrite.SelectedValue = PrireTia.Common.LoadPreference("ImportCourseDataOverwrite", "OVERWRITE");

        }

        /// <summary>
        /// Stores the dropdown's current value under the same key LoadOverwritePref reads.
        /// importInternal calls it only after a non-preview import.
        /// </summary>
        protected void SaveOverwritePref()
        {
            PrireTia.Common.SavePreference("ImportCourseDataOverwrite", ddl_overwrite.SelectedValue);
        }
    }
}
