/*
 * Builds a parent's registration dashboard that shows which checklist items are done for every
 * member student of the logged-in family. On the first load, Page_Load decides which
 * state-specific items to show, then calls CheckIfAllBuildingsDisabled, GiveAllLabelsCorrectText
 * and CheckWhatHasBeenDone in that order. CheckWhatHasBeenDone loops over the students and adds to
 * shared local counters and latest-date strings for health fields, ancestry, custom fields,
 * digital equity, lunch and registration, with CheckAncestryDone updating two of them by
 * reference. After the loop it counts the required versus the present form signatures and sets the
 * visibility of the payment sections. Two handlers return PDFs: one delegates to
 * IA_LunchInformationLetter, and the other streams a one-heading document from a temporary file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.IO;
using TelmeLio;
using LantaVo;
using SelroTro;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using ZENRETIXStu;

namespace Parent
{
    public partial class parent_registration_checklist : System.Web.UI.Page
    {

        /// <summary>
        /// Runs on every request. The postback registration below is repeated each time, but the
        /// checklist is built only on the first load and relies on view state after that.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A full postback lets the click handler replace the response with a file download,
            // which an asynchronous UpdatePanel postback cannot deliver.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl((Control)btn_print_IA_information_letter);

            if (!this.Page.IsPostBack)
            {
                // Building number 0 selects the family-wide settings table. The same table is read
                // again in CheckWhatHasBeenDone.
                string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);
                DataTable dt_mn_ancestry_btn = DataAccess.RunSqlQuerywithDataTable("SELECT ShowMNDemographicDesignationForm FROM " + tablename + ";");
                bool mn_ancestry_btn_enabled = false;
                // With no settings row the flag stays false, so the MN placeholder stays hidden.
                if (dt_mn_ancestry_btn.Rows.Count > 0)
                {
                    // Only the first row is read, so the setting is expected to be a single row.
                    mn_ancestry_btn_enabled = Convert.ToBoolean(dt_mn_ancestry_btn.Rows[0]["ShowMNDemographicDesignationForm"]);
                }
                var state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                // MN needs both the state and the admin flag, while WI is shown for the state
                // alone.
                ph_mn_ancestry.Visible = (state == "MN" && mn_ancestry_btn_enabled);
                ph_wi_ancestry.Visible = (state == "WI");

                //- Only show IA container if the current school year is grater than 2021-2022, as there are no S21F files yet
                var schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
                // Worked example: a session value of 2021 becomes 2022 and the button shows for
                // IA, while 2020 becomes 2021 and it stays hidden.
                btn_print_IA_information_letter.Visible = (state == "IA" && schoolSpecsYear >= 2022);

                // The order matters. CheckIfAllBuildingsDisabled may hide the main content and the
                // health section, GiveAllLabelsCorrectText sets the link texts, and
                // CheckWhatHasBeenDone then sets checkboxes, labels and the remaining
                // placeholders.
                CheckIfAllBuildingsDisabled();
                GiveAllLabelsCorrectText();
                CheckWhatHasBeenDone();
            }
        }

        /// <summary>
        /// Works out each checklist item from database rows and writes the result into the page
        /// controls. Per-student results build up in the locals declared below. Each "done" counter
        /// is compared with the number of member students, so a checkbox is ticked only after every
        /// student has added to it.
        /// </summary>
        protected void CheckWhatHasBeenDone()
        {
            // The first two characters of this session string become the digital-equity year
            // later, and the full string is passed to the lunch balance lookup. A missing session
            // value makes ToString throw.
            string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            // This connection is only handed to Lunch.GetFamilyLunchBalance and is never opened or
            // closed in this method.
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            var state = Lic_Specs.CurrentBuildingSpecs().lic_State;


            string contacts_table = "Contacts";
            string forms_table = SqlTableDefinitions.GetAYearTablename("Forms");
            string form_signatures_table = SqlTableDefinitions.GetAYearTablename("FormSignatures");
            string meals_applications_table = SqlTableDefinitions.GetAYearTablename("meals_applications");
            string accounting_settings_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
            string ancestry_settings_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);
            string incoming_custom_field_table = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
            string digital_equity_table = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
            string students_table = SqlTableDefinitions.GetAYearTablename("Students");
            string student_contact_ref_table = "StuContactRef";
            // Despite its name this holds the session's schoolSpecsYear. It is used as a year in
            // the registration-date cutoff and in the activity table's Year filter.
            int current_building = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            // The student table can include non-members, and the loop below marks those rows for
            // removal.
            DataTable dt_parent_students = LantaVo.Parent.GetOnlineParentStudents(false);
            string famRefNum = LantaVo.Parent.GetOnlineParentRefNum();

            // Remove the student if they are not a member
            for (int i = 0; i < dt_parent_students.Rows.Count; i++)
            {
                // Worked example: with three rows where the second has IsMember false, that row is
                // marked Deleted and the loop goes on to the third by index.
                if (!Convert.ToBoolean(dt_parent_students.Rows[i]["IsMember"]))
                {
                    dt_parent_students.Rows[i].Delete();
                }
            }

            // Rows marked by Delete are dropped here. From now on Rows.Count is the number of
            // member students, and every done counter is checked against it.
            dt_parent_students.AcceptChanges();

            int ancestry_completed = 0;
            int health_done = 0;
            int custom_field_done = 0;
            int de_completed = 0;
            int registration_completed = 0;
            string health_field_completed_date = "";
            string ancestry_form_completed_date = "";
            string custom_field_completed_date = "";
            string de_completed_date = "";
            string reg_completed_date = "";
            // lunch_balance_count counts students in buildings with the lunch check turned on.
            // After the loop, a value of zero hides the lunch and free/reduced sections.
            int lunch_balance_count = 0;
            int health_fields_count = 0;
            int school_payment_count = 0;

            //- UPDATES
            //- MN fields now pull based on grades checked, no more specific display
            //- WI get their own fields to show up for banking
            //- WI gets it's own query and only those independent fields show up
            bool showFees = Lic_Specs.Lic_Fees();

            //- Get SQL Checks that Admin has enabled
            DataTable dt_admin_settings_check = DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowChangeSubmissionCheck, IsParentMealsApplication, IsParentDigitalEquityQuestions, IsAllowRegistrationProcessUse FROM " + accounting_settings_table + ";");
            DataTable chart_dt_mn_ancestry_enabled = DataAccess.RunSqlQuerywithDataTable("SELECT ShowMNDemographicDesignationForm FROM " + ancestry_settings_table + ";");


            // Each pass handles one member student, using the building-specific tables and
            // settings for that student's DbBuildingnumber.
            for (int id = 0; id < dt_parent_students.Rows.Count; id++)
            {
                var bldg = Convert.ToInt16(dt_parent_students.Rows[id]["DbBuildingnumber"]);
                string stuRefNum = dt_parent_students.Rows[id]["StuRefNum"].ToString();
                string gradeLevel = dt_parent_students.Rows[id]["GradeLevelDisplayed"].ToString();

                // The license specs of the student's own building decide whether the health and
                // lunch sections are checked for this student.
                Lic_Specs_thread_safe.SchoolSpecsData Spec = Lic_Specs.GetABuildingSpecsByBldgNum(bldg.ToString());
                bool buildingLunch = Spec.lic_Lunch;
                bool buildingHealth = Spec.lic_Health;

                string CurrentBldgConfigEnabledStudentAccounting = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", bldg);
                // Per-building flags. Only IsLunchCheck and IsFeeCheck are read from this table
                // here.
                DataTable dt_bldg_admin_settings_check = DataAccess.RunSqlQuerywithDataTable("SELECT IsHealthRegistration, IsLunchCheck, IsFeeCheck FROM " + CurrentBldgConfigEnabledStudentAccounting + ";");

                #region Student Health Registration / Health Custom Fields
                // A student in a building without the health license adds nothing to health_done,
                // so the health checkbox can only be ticked when every member student is in a
                // health-licensed building.
                if (buildingHealth)
                {
                    string Table_CustomFieldNames = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", bldg);
                    string Table_CustomFieldBuildingSpecs = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", bldg);
                    string Table_CustomFieldStudData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", bldg);
                    string Incoming_CustomFieldStudData = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");

                    string healthHistoryTable = "HealthHistory";

                    // Inner-joins the incoming submissions, so rows come back only when the parent
                    // has submitted health answers that still wait for approval. Those answers
                    // then decide completion instead of the saved data.
                    DataTable dt_health_custom_fields = DataAccess.RunSqlQuerywithDataTable("SELECT"
                        + " m.CustomFieldNum"
                        + " , CONCAT(m.ColumnName, ':') AS ColumnName"
                        + " , i.DataField"
                        + " , i.DataField2"
                        + " , m.DataType"
                        + " , IFNULL(m.Length, 0) AS Length"
                        + " , y.IsRequiredDuringRegistration"
                        + " , y.IsCurrentYear"
                        + " , y.SortOrder"
                        + " FROM " + Table_CustomFieldNames + " m"
                        + " JOIN " + Table_CustomFieldBuildingSpecs + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsStudentSubmission = 1"
                        + " JOIN " + Incoming_CustomFieldStudData + " i ON i.HealthCustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + stuRefNum + ";");

                    int custom_fields_count = 0;
                    int health_field_completed_count = 0;

                    if (dt_health_custom_fields.Rows.Count > 0)
                    {
                        health_fields_count++;

                        for (int k = 0; k < dt_health_custom_fields.Rows.Count; k++)
                        {
                            bool required = Convert.ToBoolean(dt_health_custom_fields.Rows[k]["IsRequiredDuringRegistration"]);
                            // completed is true when DataField is empty, and a null column counts
                            // as empty because DBNull.ToString() returns "".
                            bool completed = String.IsNullOrEmpty(dt_health_custom_fields.Rows[k]["DataField"].ToString());

                            // Required rows with a value raise both counters, and required empty
                            // rows raise only the second. Worked example: 3 required rows with one
                            // empty give 2 versus 3, so not done; all filled give 3 = 3, done; no
                            // required rows give 0 = 0, done. Optional rows are ignored.
                            if (required && !completed)
                            {
                                custom_fields_count++;
                                health_field_completed_count++;
                            }
                            else if (required && completed)
                            {
                                health_field_completed_count++;
                            }
                        }

                        // Counts all incoming rows for the student, not only current-year fields.
                        // The pending label appears only when that count matches the joined count.
                        DataTable dt_hf_pending_approve = DataAccess.RunSqlQuerywithDataTable("SELECT DataField FROM " + Incoming_CustomFieldStudData + " WHERE StuRefNum = " + stuRefNum + ";");

                        if (dt_hf_pending_approve.Rows.Count == dt_health_custom_fields.Rows.Count)
                        {
                            // Once set, this text blocks the later "Date Completed" text, because
                            // that is written only when the label is empty.
                            lbl_health_field_done.Text = "(Pending office approval)";
                        }

                        if (custom_fields_count == health_field_completed_count)
                        {
                            health_done++;
                        }
                    }
                    else
                    {
                        // Used when nothing is pending. DataField falls back from the saved custom
                        // data to the newest healthhistory FieldA and then FieldB for the row's
                        // RecordType, and UpdateDate falls back to the newest healthhistory date
                        // in the same way. DataType 4 and 5 rows are left out.
                        var dt_health_custom_fields_origin = DataAccess.RunSqlQuerywithDataTable("SELECT"
                        + " m.CustomFieldNum"
                        + " , m.Year"
                        + " , CONCAT(m.ColumnName, ':') AS ColumnName"
                        + " , m.DataType"
                        + " , IFNULL(m.Length, 0) AS Length"
                        + " , y.IsRequiredDuringRegistration"
                        + " , y.IsCurrentYear"
                        + " , y.SortOrder"
                        + " , y.SkipToQuestion"
                        + " , IFNULL(s.DataField, (SELECT IFNULL(hh.FieldA, (SELECT hh.FieldB FROM healthhistory hh WHERE hh.StuRefNum = " + stuRefNum + " AND hh.RecordType = y.RecordType AND hh.UpdateDate = (SELECT MAX(hh.UpdateDate) FROM healthhistory hh WHERE hh.StuRefNum = " + stuRefNum + " AND hh.RecordType = y.RecordType) LIMIT 1)) FROM healthhistory hh WHERE hh.StuRefNum = " + stuRefNum + " AND hh.RecordType = y.RecordType AND hh.UpdateDate = (SELECT MAX(hh.UpdateDate) FROM healthhistory hh WHERE hh.StuRefNum = " + stuRefNum + " AND hh.RecordType = y.RecordType) LIMIT 1)) AS DataField"
                        + " , IFNULL(s.UpdateDate, (SELECT MAX(hh.UpdateDate) FROM " + healthHistoryTable + " hh WHERE hh.StuRefNum = " + stuRefNum + " AND hh.RecordType = y.RecordType)) AS UpdateDate"
                        + " FROM " + Table_CustomFieldNames + " m"
                        + " JOIN " + Table_CustomFieldBuildingSpecs + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsStudentSubmission = 1"
                        + " LEFT JOIN " + Table_CustomFieldStudData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + stuRefNum + " WHERE m.DataType NOT IN (4, 5)"
                        + " ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");

                        // Holds the sort orders of questions that a "No" or blank answer lets the
                        // parent skip. Skipped rows are left out of the count below.
                        List<int> questions_to_skip = new List<int>();

                        foreach (DataRow field in dt_health_custom_fields_origin.Rows)
                        {
                            // SortOrder and SkipToQuestion must be numeric. A null turns into ""
                            // and makes Convert.ToInt32 throw a FormatException.
                            int sortOrder = Convert.ToInt32(field["SortOrder"].ToString());
                            int skipToQuestion = Convert.ToInt32(field["SkipToQuestion"].ToString());
                            string dataField = field["DataField"].ToString().ToUpper();

                            // Worked example: a row with SortOrder 3, SkipToQuestion 6 and the
                            // answer "n" (upper-cased to "N") adds 4 and 5. The answer "Y", or a
                            // SkipToQuestion of 0, adds nothing.
                            if (skipToQuestion > 0 && sortOrder < skipToQuestion)
                            {
                                if (dataField == "N" || string.IsNullOrEmpty(dataField))
                                {
                                    for (int i = (sortOrder + 1); i < skipToQuestion; i++)
                                    {
                                        questions_to_skip.Add(i);
                                    }
                                }
                            }
                        }

                        if (dt_health_custom_fields_origin.Rows.Count > 0)
                        {
                            // Rows exist, so completion depends on the required-answer count; the
                            // else branch treats a student with no fields as done.
                            health_fields_count++;

                            for (int k = 0; k < dt_health_custom_fields_origin.Rows.Count; k++)
                            {
                                bool required = Convert.ToBoolean(dt_health_custom_fields_origin.Rows[k]["IsRequiredDuringRegistration"]);
                                bool completed = String.IsNullOrEmpty(dt_health_custom_fields_origin.Rows[k]["DataField"].ToString());
                                int sortOrder = Convert.ToInt32(dt_health_custom_fields_origin.Rows[k]["SortOrder"].ToString());

                                bool item_to_skip = questions_to_skip.Contains(sortOrder);

                                // For rows that have a value, UpdateDate must not be null, or
                                // Convert.ToDateTime throws. The string is parsed back with the
                                // current culture, and because ">= 0" is used an equal date simply
                                // rewrites the same text.
                                if (!completed)
                                {
                                    DateTime updateDate = Convert.ToDateTime(dt_health_custom_fields_origin.Rows[k]["UpdateDate"]);

                                    if (health_field_completed_date == "")
                                    {
                                        health_field_completed_date = updateDate.ToString("g");
                                    }
                                    else
                                    {
                                        DateTime currentUpdate = Convert.ToDateTime(health_field_completed_date);

                                        if (DateTime.Compare(updateDate, currentUpdate) >= 0)
                                        {
                                            health_field_completed_date = updateDate.ToString("g");
                                        }
                                    }
                                }

                                // Same counting rule as the pending branch, except that rows whose
                                // sort order is on the skip list count neither way.
                                if (required && !completed && !item_to_skip)
                                {
                                    custom_fields_count++;
                                    health_field_completed_count++;
                                }
                                else if (required && completed && !item_to_skip)
                                {
                                    health_field_completed_count++;
                                }
                            }

                            if (custom_fields_count == health_field_completed_count)
                            {
                                health_done++;
                            }
                        }
                        else
                        {
                            // Reached end of health forms and has no fields to do
                            health_done++;
                        }
                    }

                    // The check runs after each student. Worked example: with two students,
                    // health_done is 1 after the first and not yet enough, and 2 after the second,
                    // which ticks the box.
                    if (health_done >= dt_parent_students.Rows.Count)
                    {
                        cb_health_custom_fields.Checked = true;

                        // An empty latest date, for example when every field came back empty,
                        // leaves the label unchanged.
                        if (lbl_health_field_done.Text == "" && !String.IsNullOrEmpty(health_field_completed_date))
                        {
                            lbl_health_field_done.Text = "(Date Completed: " + health_field_completed_date + ")";
                        }
                    }
                }


                #endregion

                #region MN/WI Ancestry Forms
                // MN checks ancestry only when the building-0 ShowMNDemographicDesignationForm
                // flag is set, and WI always checks it.
                if (state == "MN")
                {
                    if (chart_dt_mn_ancestry_enabled.Rows.Count != 0)
                    {
                        if (Convert.ToBoolean(chart_dt_mn_ancestry_enabled.Rows[0]["ShowMNDemographicDesignationForm"]))
                        {
                            // Raises ancestry_completed and may move ancestry_form_completed_date
                            // later, both by reference.
                            CheckAncestryDone(stuRefNum, students_table, ref ancestry_completed, ref ancestry_form_completed_date);
                        }
                    }
                }
                else if (state == "WI")
                {
                    CheckAncestryDone(stuRefNum, students_table, ref ancestry_completed, ref ancestry_form_completed_date);
                }

                // The state check inside picks which pair of controls to update. For any other
                // state the counter stays at 0, so this block changes nothing.
                if (ancestry_completed >= dt_parent_students.Rows.Count)
                {
                    if (state == "MN")
                    {
                        cb_mn_ancestry.Checked = true;
                        lbl_mn_ancestry_done.Text = "(Date Completed: " + ancestry_form_completed_date + ")";
                    }
                    else if (state == "WI")
                    {
                        cb_wi_ancestry.Checked = true;
                        lbl_wi_ancestry.Text = "(Date Completed: " + ancestry_form_completed_date + ")";
                    }
                }
                #endregion

                #region Student Custom Fields

                string Table_CustomFieldNames2 = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_TableDescriptions", bldg);
                string Table_CustomFieldBuildingSpecs2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing", bldg);
                string Table_CustomFieldStudData2 = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_StudentData", bldg);

                DataTable dt_custom_fields = new DataTable();

                // The grade column name is built from GradeLevelDisplayed. For example, "5" gives
                // y.Grade5Displayed, so only fields shown for the student's grade come back. The
                // inner join to the incoming table returns only answers that are still pending.
                DataTable dt_custom_fields_origin = DataAccess.RunSqlQuerywithDataTable("SELECT"
                    + " m.CustomFieldNum"
                    + " , CONCAT(m.ColumnName, ':') AS ColumnName"
                    + " , i.DataField"
                    + " , m.DataType"
                    + " , IFNULL(m.Length, 0) AS Length"
                    + " , y.IsRequiredDuringRegistration"
                    + " , y.IsCurrentYear"
                    + " , y.SortOrder"
                    + " , y.SkipToQuestion"
                    + " FROM " + Table_CustomFieldNames2 + " m"
                    + " JOIN " + Table_CustomFieldBuildingSpecs2 + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsStudentSubmission = 1 AND y.Grade" + gradeLevel + "Displayed = 1"
                    + " JOIN " + incoming_custom_field_table + " i ON i.CustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + stuRefNum + ";");

                int custom_fields_count2 = 0;
                int CustomFieldCompleted = 0;

                // Pending answers are present. They are checked with the same skip and counting
                // rules as the health fields, and no completion date is gathered on this path.
                if (dt_custom_fields_origin.Rows.Count > 0)
                {
                    school_payment_count++;

                    List<int> questions_to_skip = new List<int>();

                    foreach (DataRow field in dt_custom_fields_origin.Rows)
                    {
                        int sortOrder = Convert.ToInt32(field["SortOrder"].ToString());
                        int skipToQuestion = Convert.ToInt32(field["SkipToQuestion"].ToString());
                        string dataField = field["DataField"].ToString().ToUpper();

                        if (skipToQuestion > 0 && sortOrder < skipToQuestion)
                        {
                            if (dataField == "N" || string.IsNullOrEmpty(dataField))
                            {
                                for (int i = (sortOrder + 1); i < skipToQuestion; i++)
                                {
                                    questions_to_skip.Add(i);
                                }
                            }
                        }
                    }

                    for (int k = 0; k < dt_custom_fields_origin.Rows.Count; k++)
                    {
                        bool required = Convert.ToBoolean(dt_custom_fields_origin.Rows[k]["IsRequiredDuringRegistration"]);
                        bool completed = String.IsNullOrEmpty(dt_custom_fields_origin.Rows[k]["DataField"].ToString());
                        int sortOrder = Convert.ToInt32(dt_custom_fields_origin.Rows[k]["SortOrder"].ToString());

                        bool item_to_skip = questions_to_skip.Contains(sortOrder);

                        if (required && !completed && !item_to_skip)
                        {
                            custom_fields_count2++;
                            CustomFieldCompleted++;
                        }
                        else if (required && completed && !item_to_skip)
                        {
                            CustomFieldCompleted++;
                        }
                    }

                    // Counts all of the student's incoming custom-field rows. When every one of
                    // them matched a current field, the office still has to approve them.
                    DataTable dt_cf_pending_approve = DataAccess.RunSqlQuerywithDataTable("SELECT DataField FROM " + incoming_custom_field_table + " WHERE StuRefNum = " + stuRefNum + ";");

                    if (dt_cf_pending_approve.Rows.Count == dt_custom_fields_origin.Rows.Count)
                    {
                        lbl_custom_field_done.Text = "(Pending office approval)";
                    }

                    if (custom_fields_count2 == CustomFieldCompleted)
                    {
                        custom_field_done++;
                    }
                }
                else
                {
                    // Nothing is pending, so the saved student data is used. The LEFT JOIN returns
                    // every configured field for the grade, with a null DataField where the
                    // question was never answered.
                    dt_custom_fields = DataAccess.RunSqlQuerywithDataTable("SELECT"
                    + " m.CustomFieldNum"
                    + " , m.Year"
                    + " , CONCAT(m.ColumnName, ':') AS ColumnName"
                    + " , m.DataType"
                    + " , IFNULL(m.Length, 0) AS Length"
                    + " , y.IsRequiredDuringRegistration"
                    + " , y.IsCurrentYear"
                    + " , y.SortOrder"
                    + " , y.SkipToQuestion"
                    + " , s.DataField"
                    + " , s.UpdateDate"
                    + " FROM " + Table_CustomFieldNames2 + " m"
                    + " JOIN " + Table_CustomFieldBuildingSpecs2 + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsStudentSubmission = 1 AND y.Grade" + gradeLevel + "Displayed = 1"
                    + " LEFT JOIN " + Table_CustomFieldStudData2 + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + stuRefNum + " ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");

                    if (dt_custom_fields.Rows.Count > 0)
                    {
                        school_payment_count++;

                        List<int> questions_to_skip = new List<int>();

                        foreach (DataRow field in dt_custom_fields.Rows)
                        {
                            int sortOrder = Convert.ToInt32(field["SortOrder"].ToString());
                            int skipToQuestion = Convert.ToInt32(field["SkipToQuestion"].ToString());
                            string dataField = field["DataField"].ToString().ToUpper();

                            if (skipToQuestion > 0 && sortOrder < skipToQuestion)
                            {
                                if (dataField == "N" || string.IsNullOrEmpty(dataField))
                                {
                                    for (int i = (sortOrder + 1); i < skipToQuestion; i++)
                                    {
                                        questions_to_skip.Add(i);
                                    }
                                }
                            }
                        }

                        for (int k = 0; k < dt_custom_fields.Rows.Count; k++)
                        {
                            bool required = Convert.ToBoolean(dt_custom_fields.Rows[k]["IsRequiredDuringRegistration"]);
                            bool completed = String.IsNullOrEmpty(dt_custom_fields.Rows[k]["DataField"].ToString());
                            int sortOrder = Convert.ToInt32(dt_custom_fields.Rows[k]["SortOrder"].ToString());

                            bool item_to_skip = questions_to_skip.Contains(sortOrder);

                            // Only answered rows add to the completion date, and the latest
                            // UpdateDate among them is kept across all students.
                            if (!completed)
                            {
                                DateTime updateDate = Convert.ToDateTime(dt_custom_fields.Rows[k]["UpdateDate"]);

                                if (custom_field_completed_date == "")
                                {
                                    custom_field_completed_date = updateDate.ToString("g");
                                }
                                else
                                {
                                    DateTime currentUpdate = Convert.ToDateTime(custom_field_completed_date);

                                    if (DateTime.Compare(updateDate, currentUpdate) >= 0)
                                    {
                                        custom_field_completed_date = updateDate.ToString("g");
                                    }
                                }
                            }

                            if (required && !completed && !item_to_skip)
                            {
                                custom_fields_count2++;
                                CustomFieldCompleted++;
                            }
                            else if (required && completed && !item_to_skip)
                            {
                                CustomFieldCompleted++;
                            }
                        }

                        if (custom_fields_count2 == CustomFieldCompleted)
                        {
                            custom_field_done++;
                        }
                    }
                    else
                    {
                        // Reached end of forms and has no fields to do
                        custom_field_done++;
                    }
                }

                // Same rule as for health: the box is ticked once every member student has been
                // counted as done, and any pending label is left in place.
                if (custom_field_done >= dt_parent_students.Rows.Count)
                {
                    cb_custom_fields.Checked = true;

                    if (lbl_custom_field_done.Text == "" && !String.IsNullOrEmpty(custom_field_completed_date))
                    {
                        lbl_custom_field_done.Text = "(Date Completed: " + custom_field_completed_date + ")";
                    }

                }

                #endregion

                #region Digital Equity Questions

                // When the family-wide flag is off, the placeholder is hidden on every pass. When
                // it is on, one row per student counts as done.
                if (Convert.ToBoolean(dt_admin_settings_check.Rows[0]["IsParentDigitalEquityQuestions"]))
                {
                    // Worked example: a currentSQLYear that starts with "24" gives the year 2024,
                    // which is matched against YearAsOfFall.
                    Int16 de_year = Convert.ToInt16("20" + currentSQLYear.Substring(0, 2));
                    // A matching row for this student, year and family means the questions were
                    // answered. Only the first row's UpdateDate is read.
                    DataTable dt_digital_equity = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + digital_equity_table + " WHERE StuRefNum = " + stuRefNum + " AND YearAsOfFall = " + de_year.ToString() + " AND FamRefNum = " + famRefNum + ";");

                    if (dt_digital_equity.Rows.Count > 0)
                    {
                        de_completed++;

                        DateTime updateDate = Convert.ToDateTime(dt_digital_equity.Rows[0]["UpdateDate"]);

                        if (de_completed_date == "")
                        {
                            de_completed_date = updateDate.ToString("g");
                        }
                        else
                        {
                            DateTime currentUpdate = Convert.ToDateTime(de_completed_date);

                            if (DateTime.Compare(updateDate, currentUpdate) >= 0)
                            {
                                de_completed_date = updateDate.ToString("g");
                            }
                        }
                    }
                    // Once all students have a row the box is ticked. The date text is written
                    // only when the label is still empty.
                    if (de_completed >= dt_parent_students.Rows.Count)
                    {
                        cb_digital_equity.Checked = true;

                        if (lbl_digital_equity.Text == "")
                        {
                            lbl_digital_equity.Text = "(Date Completed: " + de_completed_date + ")";
                        }

                    }
                }
                else
                {
                    ph_digital_equity.Visible = false;
                }


                #endregion

                #region Accounting
                // ph_lunch is set here on each pass, but after the loop it is set again from
                // lunch_balance_count, and that later value is the one that counts.
                if (buildingLunch)
                {
                    if (dt_bldg_admin_settings_check.Rows.Count != 0)
                    {
                        if (Convert.ToBoolean(dt_bldg_admin_settings_check.Rows[0]["IsLunchCheck"]))
                        {
                            // The count grows for each student whose building has both the lunch
                            // license and IsLunchCheck. It decides the final lunch and
                            // free/reduced visibility.
                            lunch_balance_count++;

                            // Lunch Balance
                            DataTable dt_meal_balance = Lunch.GetFamilyLunchBalance(famRefNum, currentSQLYear, conn);

                            if (dt_meal_balance.Rows.Count != 0)
                            {
                                string balance = dt_meal_balance.Rows[0]["Balance"].ToString();
                                lbl_payment_lunch_balance.Text = "(Balance: $" + balance + ")";

                                // A negative amount is detected by a minus sign in its text form
                                // and shown in red.
                                if (balance.Contains('-'))
                                {
                                    lbl_payment_lunch_balance.ForeColor = Color.Red;
                                }
                            }
                        }
                    }
                }
                else
                {
                    ph_lunch.Visible = false;
                }
                #endregion

                #region Registration Process
                // When the family-wide flag is off, the registration placeholder is hidden.
                if (Convert.ToBoolean(dt_admin_settings_check.Rows[0]["IsAllowRegistrationProcessUse"]))
                {
                    // MySQL formats the date. The cutoff is January 1 of the session year, so 2023
                    // gives '2023-01-01', and only an earlier registration or none counts as
                    // missing.
                    DataTable dt_registration_process = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(s.LastStuRegistrationDate, '%c/%e/%Y %T %p') AS LastStuRegistrationDate FROM " + contacts_table + " c JOIN " + student_contact_ref_table + " scr ON scr.FamRefNum = c.FamRefNum JOIN " + students_table + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.LastStuRegistrationDate > '" + current_building.ToString() + "-01-01' AND s.StuRefNum = " + stuRefNum + ";");

                    if (dt_registration_process.Rows.Count != 0)
                    {
                        // A date is kept by overwriting, so the last registered student's date is
                        // shown rather than the latest one. A missing date or row adds to
                        // registration_completed, which counts students that are not registered.
                        var dbResult = dt_registration_process.Rows[0]["LastStuRegistrationDate"].ToString();
                        if (dbResult != "")
                        {
                            DateTime updateDate = Convert.ToDateTime(dbResult);
                            reg_completed_date = updateDate.ToString("g");
                        }
                        else
                        {
                            registration_completed++;
                        }
                    }
                    else
                    {
                        registration_completed++;
                    }
                }
                else
                {
                    ph_registration.Visible = false;
                }
                #endregion

                #region Extras


                // Only Once During the Family Loop
                if (id < 1)
                {
                    // Downloadable Links
                    DataTable dt_downloadable_links = DataAccess.RunSqlQuerywithDataTable("SELECT AllDownloadLinksClicked FROM " + contacts_table + " WHERE FamRefNum = " + famRefNum + ";");

                    // A missing row or an empty value leaves the label text as it is.
                    if (dt_downloadable_links.Rows.Count != 0)
                    {
                        var dbResult = dt_downloadable_links.Rows[0]["AllDownloadLinksClicked"].ToString();
                        if (dbResult != "")
                        {
                            DateTime updateDate = Convert.ToDateTime(dbResult);
                            lbl_info_forms_downloadable_complete.Text = "(Last date visited: " + updateDate.ToString("g") + ")";
                        }
                    }
                    #region Tution and Fees
                    // The fee section is hidden when fees are not licensed or the first student's
                    // building has IsFeeCheck off. When that building's settings table has no
                    // rows, visibility is left as it is.
                    if (showFees)
                    {
                        if (dt_bldg_admin_settings_check.Rows.Count != 0)
                        {
                            if (Convert.ToBoolean(dt_bldg_admin_settings_check.Rows[0]["IsFeeCheck"]))
                            {
                                // Tuition And Fees Balance
                                string family_balance_view_table = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");

                                // IFNULL turns a null balance into 0.00, and the CAST fixes two
                                // decimal places for the label. When no view row exists for the
                                // family, the label is left unchanged.
                                DataTable dt_family_balance = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(IFNULL(Balance, 0.00) AS DECIMAL(10,2)) AS FamilyBalance FROM " + family_balance_view_table + " WHERE FamRefNum = " + famRefNum + ";");

                                if (dt_family_balance.Rows.Count != 0)
                                {
                                    string balance = dt_family_balance.Rows[0]["FamilyBalance"].ToString();
                                    lbl_payment_tuition_fees_balance.Text = "(Balance: $" + balance + ")";

                                    if (balance.Contains('-'))
                                    {
                                        lbl_payment_tuition_fees_balance.ForeColor = Color.Red;
                                    }
                                }
                            }
                            else
                            {
                                ph_tuition_fees.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        ph_tuition_fees.Visible = false;
                    }
                    #endregion

                }
                #endregion
            }

            #region Signable Forms

            var myBns = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            #region Build bldg_refnums string to comply with school site display PROD-252
            // Worked example: students in buildings 3, 3 and 5 give "3,3,5,". The trailing comma
            // is then removed, and the repeated number does no harm inside SQL IN.
            string bldg_refnums = "";
            for (int i = 0; i < dt_parent_students.Rows.Count; i++)
            {
                bldg_refnums = bldg_refnums + dt_parent_students.Rows[i]["DbBuildingNumber"].ToString() + ",";
            }

            if (bldg_refnums.Length > 0)
            {
                bldg_refnums = bldg_refnums.Remove(bldg_refnums.Length - 1, 1).Trim();
            }
            #endregion

            // WHERE 1=2 returns no rows, so both tables come back empty but with the StuRefNum and
            // string ContactSignatureDate columns. dt_parent_forms collects one row per completed
            // signature.
            string dtsql = "SELECT StuRefNum, '' AS ContactSignatureDate FROM " + form_signatures_table + " WHERE 1=2;";
            DataTable dt_parent_forms = DataAccess.RunSqlQuerywithDataTable(dtsql);
            DataTable dt_parent_forms2 = DataAccess.RunSqlQuerywithDataTable(dtsql);

            // In SQL, AND binds tighter than OR. The signature-required condition therefore
            // applies only to building 0 forms, while forms for the family's buildings match on
            // BuildingNumber alone.
            DataTable dt_forms = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT FormID, BuildingNumber, GradeFilter, StudentFilter, CourseFilter, AdvisorFilter, ActivityFilter, IsContactSignatureRequired, IsContactSingleSignature, IsStudentSignatureRequired FROM " + forms_table + " WHERE BuildingNumber IN(" + bldg_refnums + ") OR BuildingNumber = 0 AND (IsContactSignatureRequired = 1 OR IsStudentSignatureRequired = 1)");

            int to_sign = 0;
            int completed_sign2 = 0;

            // Each form is checked against the family's children through its optional filter.
            // Every required signature adds to to_sign, and every present one adds to
            // completed_sign2.
            for (int i = 0; i < dt_forms.Rows.Count; i++)
            {
                string filter_query_columns = "";
                string filter_table_desc = "";

                int FormID = Convert.ToInt32(dt_forms.Rows[i]["FormID"]);
                int BuildingNumber = Convert.ToInt32(dt_forms.Rows[i]["BuildingNumber"]);

                bool IsContactSignatureRequired = Convert.ToBoolean(dt_forms.Rows[i]["IsContactSignatureRequired"]);
                bool IsContactSingleSignature = Convert.ToBoolean(dt_forms.Rows[i]["IsContactSingleSignature"]);
                bool IsStudentSignatureRequired = Convert.ToBoolean(dt_forms.Rows[i]["IsStudentSignatureRequired"]);

                string grade_filter = dt_forms.Rows[i]["GradeFilter"].ToString();
                string student_filter = dt_forms.Rows[i]["StudentFilter"].ToString();
                string course_filter = dt_forms.Rows[i]["CourseFilter"].ToString();
                string advisor_filter = dt_forms.Rows[i]["AdvisorFilter"].ToString();
                string activity_filter = dt_forms.Rows[i]["ActivityFilter"].ToString();

                // Each non-empty filter replaces the one before it, so when several are set the
                // last one wins in this order: grade, student, course, advisor, activity. The
                // stored filter text is added to the WHERE clause exactly as stored.
                if (grade_filter != "")
                {
                    filter_query_columns = grade_filter;
                }

                if (student_filter != "")
                {
                    filter_query_columns = student_filter;
                }

                // A course filter needs the schedule and course-section joins, keyed by the form's
                // building, for its conditions to refer to.
                if (course_filter != "")
                {
                    string schedule_grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                    string courses_table2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", BuildingNumber);

                    filter_query_columns = course_filter;

                    filter_table_desc = "JOIN " + schedule_grades_table + " sg ON sg.StuRefNum = s.StuRefNum " +
                    "JOIN " + courses_table2 + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
                }

                if (advisor_filter != "")
                {
                    filter_query_columns = advisor_filter;
                }

                if (activity_filter != "")
                {
                    string activities_table = "Activities_Student";

                    string schoolBuildingActivityTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(activities_table, BuildingNumber);

                    // The stored activity condition uses the ad alias, which is rewritten to the
                    // sas join added below so the column can be resolved.
                    activity_filter = activity_filter.Replace("ad.AutoSequenceID", "sas.ActivityCodeSequenceID");
                    filter_query_columns = activity_filter;

                    // This join replaces any course join set above, and it limits activities to
                    // the session year held in current_building.
                    filter_table_desc = "JOIN " + schoolBuildingActivityTable + " sas ON s.StuRefNum = sas.StuRefNum AND sas.Year = " + current_building.ToString() + " ";
                }

                string building_filter = "";

                // A form with building 0 is not limited to one building, so it applies to children
                // in any of the family's buildings.
                if (BuildingNumber > 0)
                {
                    building_filter = "AND s.DbBuildingNumber=" + BuildingNumber + " ";
                }

                // Returns one row per matching member child. The LEFT JOIN gives null signature
                // dates where the form is unsigned, and CAST to CHAR turns the dates into
                // "YYYY-MM-DD HH:MM:SS" strings.
                string sql = "SELECT DISTINCT s.StuRefNum, s.DbBuildingNumber, CAST(fs.ContactSignatureDate AS CHAR) AS ContactSignatureDate, CAST(fs.StudentSignatureDate AS CHAR) AS StudentSignatureDate " +
                "FROM " + contacts_table + " c JOIN " + student_contact_ref_table + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 " +
                "JOIN " + students_table + " s ON s.StuRefNum = scr.StuRefNum AND s.IsMember = 1 AND s.Grade <> 98 " + building_filter +
                "LEFT JOIN " + form_signatures_table + " fs ON c.FamRefNum = fs.FamRefNum AND fs.StuRefNum = s.StuRefNum AND fs.FormID = " + FormID.ToString() + " " + filter_table_desc +
                "WHERE c.FamRefNum = " + famRefNum + " ";

                if (filter_query_columns != "")
                {
                    sql = sql + "AND " + filter_query_columns + ";";
                }
                else
                {
                    sql = sql + ";";
                }

                DataTable dt_children = DataAccess.RunSqlQuerywithDataTable(sql);

                if (dt_children.Rows.Count > 0)
                {
                    // For a single-signature form the tracker makes the form count once, however
                    // many children match.
                    int form_id_tracker = 0;

                    foreach (DataRow dr in dt_children.Rows)
                    {
                        if (IsContactSignatureRequired && IsContactSingleSignature)
                        {
                            if (form_id_tracker != FormID)
                            {
                                form_id_tracker = FormID;
                                to_sign++;

                                // If there are no empty signatures
                                if (dt_children.Select("ContactSignatureDate is null").Count() == 0)
                                {
                                    completed_sign2++;

                                    DataRow row = dt_parent_forms.NewRow();
                                    row["StuRefNum"] = Convert.ToInt64(dr["StuRefNum"]);
                                    row["ContactSignatureDate"] = dr["ContactSignatureDate"].ToString();
                                    dt_parent_forms.Rows.Add(row);
                                }
                            }

                        }
                        else if (IsContactSignatureRequired)
                        {
                            // Without single signature, each child needs its own contact
                            // signature, so the form counts once per child.
                            to_sign++;

                            if (dr["ContactSignatureDate"].ToString() != "")
                            {
                                completed_sign2++;

                                DataRow row = dt_parent_forms.NewRow();
                                row["StuRefNum"] = Convert.ToInt64(dr["StuRefNum"]);
                                row["ContactSignatureDate"] = dr["ContactSignatureDate"].ToString();
                                dt_parent_forms.Rows.Add(row);
                            }
                        }

                        // Student signatures are counted on their own per child. The row added
                        // still records the contact signature date, because that is the column the
                        // later sort reads.
                        if (IsStudentSignatureRequired)
                        {
                            to_sign++;

                            if (dr["StudentSignatureDate"].ToString() != "")
                            {
                                completed_sign2++;

                                DataRow row = dt_parent_forms.NewRow();
                                row["StuRefNum"] = Convert.ToInt64(dr["StuRefNum"]);
                                row["ContactSignatureDate"] = dr["ContactSignatureDate"].ToString();
                                dt_parent_forms.Rows.Add(row);
                            }
                        }
                    }
                }
            }

            int completed_sign = completed_sign2;
            int stu_enrolled = dt_parent_forms2.Rows.Count;
            int to_sign2 = to_sign;

            if (to_sign2 > 0)
            {
                ph_signable_forms.Visible = true;

                // When everything is signed there is at least one collected row, so Rows[0]
                // exists. Sorting the "YYYY-MM-DD HH:MM:SS" strings in descending order puts the
                // latest date first.
                if (completed_sign == to_sign2)
                {
                    cb_parent_contact_forms.Checked = true;

                    dt_parent_forms = new DataView(dt_parent_forms) { Sort = "ContactSignatureDate DESC" }.ToTable();

                    string lbl_mn_dh_date = dt_parent_forms.Rows[0]["ContactSignatureDate"].ToString();
                    string lbl_mn_dh_c = "Date last signed: " + lbl_mn_dh_date;

                    // Worked example: 3 signatures out of 3 give "(3 of 3 - Date last signed:
                    // 2023-09-01 10:15:00)".
                    lbl_sign_forms_done.Text = "(" + completed_sign.ToString() + " of " + to_sign2.ToString() + " - " + lbl_mn_dh_c + ")";
                }
                else
                {
                    lbl_sign_forms_done.Text = "(" + completed_sign.ToString() + " of " + to_sign2.ToString() + ")";
                }
            }
            else
            {
                ph_signable_forms.Visible = false;
            }

            #endregion

            #region Payment Processing Visibility

            // The free/reduced item needs three things: the building-0 settings row, at least one
            // student counted for lunch, and the IsParentMealsApplication flag. If any is missing
            // it is hidden.
            if (dt_admin_settings_check.Rows.Count != 0)
            {
                if (lunch_balance_count != 0)
                {
                    if (Convert.ToBoolean(dt_admin_settings_check.Rows[0]["IsParentMealsApplication"]))
                    {
                        DataTable dt_free_reduced = DataAccess.RunSqlQuerywithDataTable("SELECT ApplicationDate FROM " + meals_applications_table + " WHERE FamRefNum = " + famRefNum + ";");

                        if (dt_free_reduced.Rows.Count != 0)
                        {
                            // The first application row for the family supplies the date. With no
                            // row the label keeps its default text.
                            DateTime completedDate = Convert.ToDateTime(dt_free_reduced.Rows[0]["ApplicationDate"]);
                            string lbl_free_reduced_c = completedDate.ToString("g");

                            lbl_free_reduced_completed.Text = "(Last Date Completed: " + lbl_free_reduced_c + ")";
                        }
                    }
                    else
                    {
                        ph_free_reduced.Visible = false;
                    }
                }
                else
                {
                    ph_free_reduced.Visible = false;
                }
            }
            else
            {
                ph_free_reduced.Visible = false;
            }

            #endregion

            #region Checkmarks For Registration Process

            // Registration Process
            if (reg_completed_date != "" && registration_completed == 0)
            {
                cb_registration_process.Checked = true;
                lbl_registration_process.Text = "(Last Date Completed: " + reg_completed_date + ")";
            }

            #endregion
            // This replaces the per-student lunch visibility set in the loop. Lunch is shown when
            // at least one student counted for the lunch check.
            if (lunch_balance_count == 0)
            {
                ph_lunch.Visible = false;
            }
            else
            {
                ph_lunch.Visible = true;
            }

            // The payments container shows only if the lunch or the tuition section is still
            // visible.
            if (!ph_lunch.Visible && !ph_tuition_fees.Visible)
            {
                ph_payments.Visible = false;
            }
            else
            {
                ph_payments.Visible = true;
            }

        }

        /// <summary>
        /// Reads the student's LastStuEthnicityCheckDate. A non-empty date marks the student as
        /// done and may move the shared completion date later. Null or a missing row changes
        /// nothing.
        /// </summary>
        protected void CheckAncestryDone(string stuRefNum, string students_table, ref int AncestryCompleted, ref string AncestryFormCompletedDate)
        {
            DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT LastStuEthnicityCheckDate FROM " + students_table + " WHERE StuRefNum = " + stuRefNum + ";");

            if (dt_students.Rows.Count != 0)
            {
                var result = dt_students.Rows[0]["LastStuEthnicityCheckDate"].ToString();
                if (!string.IsNullOrEmpty(result))
                {
                    DateTime updateDate = Convert.ToDateTime(result);

                    AncestryCompleted++;

                    if (string.IsNullOrEmpty(AncestryFormCompletedDate))
                    {
                        AncestryFormCompletedDate = updateDate.ToString("g");
                    }
                    else
                    {
                        DateTime currentUpdate = Convert.ToDateTime(AncestryFormCompletedDate);

                        // Worked example: a kept date of 9/1 and a new date of 9/3 make 9/3 the
                        // kept date. Both pass through the "g" format, so only minutes are
                        // compared.
                        if (DateTime.Compare(updateDate, currentUpdate) >= 0)
                        {
                            AncestryFormCompletedDate = updateDate.ToString("g");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a year range from the session, for example 2023 gives "2023-2024". English sets
        /// only the welcome heading. Spanish replaces the link texts but not the heading, and other
        /// languages leave the markup text unchanged.
        /// </summary>
        protected void GiveAllLabelsCorrectText()
        {
            //- Display the school year correct
            string currentSQLYear = Convert.ToInt16(LantaVo.Parent.GetSessionObj("schoolSpecsYear")).ToString() + "-" + (Convert.ToInt16(LantaVo.Parent.GetSessionObj("schoolSpecsYear")) + 1).ToString();
            string language = LantaVo.Language.GetDefaultLanguage();

            if (language == "en")
            {
                lbl_parent_checklist.Text = "Welcome to the " + currentSQLYear + " Registration Dashboard!";
            }
            else if (language == "es")
            {
                // These texts hold anchor markup, and the checkbox and label controls render that
                // text as HTML links.
                cb_custom_fields.Text = "<a href='custom_fields.aspx'>Campos Personalizados</a>";
                cb_health_custom_fields.Text = "<a href='health_custom_fields.aspx'>Información de Salud</a>";
                lbl_payment_lunch.Text = "<a href='online_parent_lunch.aspx'>Almuerzo</a>";
                lbl_free_reduced_link.Text = "<a href='meals_application.aspx'>Solicitud de comidas</a>";
                cb_mn_ancestry.Text = "<a href='mn_ancestry_form.aspx'>Formulario de designación demográfica étnica y racial de MN</a>";
                cb_parent_contact_forms.Text = "<a href='online_parent_forms.aspx'>Formularios de firma</a>";
                cb_registration_process.Text = "<a href='student_submission.aspx'>Iniciar/Continuar el proceso de registro</a>";
                lbl_payment_tuition_fees.Text = "<a href='online_parent_fees.aspx?a='>Matrícula/Tarifas</a>";
                lbl_info_forms_downloadable.Text = "<a href='parent_downloadable_links.aspx'>Enlaces descargables</a>";
            }
        }

        /// <summary>
        /// Decides whether the dashboard is shown at all and, if it is, whether the health section
        /// is shown. Both the building-0 row and every student's building settings row must exist,
        /// because Rows[0] is read without a count check.
        /// </summary>
        protected void CheckIfAllBuildingsDisabled()
        {
            string SysInfo_AdminInfo_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowUseRegistrationControls FROM " + SysInfo_AdminInfo_TableName + ";");
            bool IsAllowUseRegistrationControls = Convert.ToBoolean(dt.Rows[0]["IsAllowUseRegistrationControls"]);

            // Worked example: a session value of 2023 gives a cutoff of 2024/7/1. isSchoolYearOver
            // is true while the current time is earlier than that cutoff.
            var schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            DateTime cutoffDate = DateTime.Parse(schoolSpecsYear.ToString() + "/7/1");
            bool isSchoolYearOver = (DateTime.Compare(DateTime.Now, cutoffDate) < 0);
            
            //-Hides all buildings if school admin has disabled registration or if school year is over by 7/1
            if (IsAllowUseRegistrationControls && isSchoolYearOver)
            {
                // Unlike CheckWhatHasBeenDone, non-members are not removed here, so every returned
                // student is compared below.
                DataTable dt_parent_students = LantaVo.Parent.GetOnlineParentStudents(false);
                dt_parent_students.AcceptChanges();


                int bldgnum_allowedregistrationCount = 0;

                for (int i = 0; i < dt_parent_students.Rows.Count; i++)
                {
                    bool IsMember = Convert.ToBoolean(dt_parent_students.Rows[i]["IsMember"]);
                    int bldgnum = Convert.ToInt32(dt_parent_students.Rows[i]["DbBuildingNumber"]);

                    string SysInfo_AdminInfo_TableName_Bldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", bldgnum);
                    DataTable dt_adminsettings = DataAccess.RunSqlQuerywithDataTable("SELECT IsHealthRegistration FROM " + SysInfo_AdminInfo_TableName_Bldg + ";");
                    bool IsHealthRegistration = Convert.ToBoolean(dt_adminsettings.Rows[0]["IsHealthRegistration"]);

                    // A student counts only when they are a member and their building has
                    // IsHealthRegistration off. Worked example: two members in such buildings give
                    // 2 = 2, which hides health, but a non-member row keeps the count short and
                    // health stays visible.
                    if (!IsHealthRegistration && IsMember)
                        bldgnum_allowedregistrationCount++;
                }

                if (bldgnum_allowedregistrationCount == dt_parent_students.Rows.Count)
                {
                    ph_health.Visible = false;
                }
                else
                {
                    ph_health.Visible = true;
                }
            }
            else
            {
                // Only the main content is hidden. CheckWhatHasBeenDone still runs afterwards and
                // fills in the hidden controls.
                ph_main_content.Visible = false;
                ph_not_allowed.Visible = true;
            }

        }

        /// <summary>
        /// Hands the current HttpContext to IA_LunchInformationLetter, which is reachable because
        /// Page_Load registers this button for a full postback.
        /// </summary>
        protected void btn_print_IA_information_letter_Click(object sender, EventArgs e)
        {
            IA_LunchInformationLetter info_letter = new IA_LunchInformationLetter();
            info_letter.Print_Parent_Information_Letter(this.Context);
        }

        /// <summary>
        /// Writes a letter-size PDF with one centred bold heading and a spacer line to a temporary
        /// file. It then streams that file as an attachment, deletes it and ends the response.
        /// </summary>
        public void Print_Parent_Information_Letter(object sender, EventArgs e)
        {
            string topParagraph = "Parent Teacher Conference Schedule";

            string filename = "ParentTeacherConferenceSchel.pdf";

            Document doc = new Document(PageSize.LETTER);

            // GetTempFileName creates an empty file with a unique name, which the FileStream below
            // opens with Create and overwrites.
            String fName = Path.GetTempFileName();

            FileStream writer = new FileStream(fName, FileMode.Create);
            // The writer ties the document to the file stream. Nothing goes into the file before
            // Open, and the PDF is finished only by Close.
            PdfWriter.GetInstance(doc, writer);

            // Open the document
            doc.Open();

            #region Paragraph sections

            iTextSharp.text.Font baseFontTitle = FontFactory.GetFont("Times-Roman", 12, iTextSharp.text.Font.BOLD);
            float fontsize = 9.0f;
            // 1.2 × 9 = 10.8, which is the leading given to the spacer paragraph below the
            // heading.
            float spacebelow = 1.2f * fontsize;
            float multipliedLeading = 1.2f;

            Paragraph mainTopParagraph = new Paragraph(topParagraph, baseFontTitle);
            mainTopParagraph.Alignment = Element.ALIGN_CENTER;
            mainTopParagraph.MultipliedLeading = multipliedLeading;

            doc.Add(mainTopParagraph);

            doc.Add(new Paragraph(spacebelow, "\n"));

            var pSize = doc.PageSize;

            #endregion

            #region End and Write to PDF

            // The document must be closed before the file is read back, since closing completes
            // the PDF.
            doc.Close();

            var FileDocument = new FileInfo(fName);

            // Clear removes any page output already buffered, so the response holds only the PDF
            // bytes and the headers set below.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(FileDocument.FullName);
            HttpContext.Current.Response.Flush();
            // Flush has already sent the file content, so the temporary file can be deleted before
            // End stops the rest of the page lifecycle.
            FileDocument.Delete();
            HttpContext.Current.Response.End();

            #endregion
        }

    }
}
