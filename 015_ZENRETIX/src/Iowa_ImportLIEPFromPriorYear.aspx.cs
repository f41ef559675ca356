/*
 * Copies each student's language-program fields (status, program, waiver, placement, exit, monitor
 * years, reentry and native language) from the prior year's student table into the current year's
 * table, with a preview step before anything is written. On the first request the page checks two
 * privileges and the year's certification, fills in the year note, and disables the import button
 * once a run is recorded in preferences. The import button runs ImportLIEPPreview. That method
 * binds one repeater item per prior-year student, and each item's ItemDataBound calls GetLIEPData
 * to list that student's differing fields and clears noChanges when any exist. The continue button
 * then runs Import_LIEP_PriorYear, which re-reads both tables, writes prior-year values over
 * differing current rows, records the run and shows a summary.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using MySql.Data.MySqlClient;
using System.Web;
using System.Web.UI;

public partial class Iowa_ImportLIEPFromPriorYear : Page
{
    /// <summary>
    /// Month/day/year text without zero padding, for example 3/7/2025. It is set in the
    /// constructor, so it reflects when this page instance was created.
    /// </summary>
    string todays_date;
    /// <summary>
    /// Row index into dtPreview used by rpt_previewMain_ItemDataBound. It starts at 0 on every
    /// request because ASP.NET creates a new page object per request, and the handler advances it
    /// once per item it sees.
    /// </summary>
    int pos;
    /// <summary>
    /// Set to true by ImportLIEPPreview just before binding and cleared by the item handler when a
    /// student has a difference. Its value is only meaningful right after rpt_previewMain.DataBind
    /// returns.
    /// </summary>
    bool noChanges;

    public Iowa_ImportLIEPFromPriorYear()
    {
        todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, so postbacks from the buttons skip the privilege
        // and certification checks and the button state set here.
        if (!Page.IsPostBack)
        {
            // Convert.ToInt16 turns a missing session entry (null) into 0 and throws on text that
            // is not a number.
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Both privilege checks must pass. Response.Redirect with a single argument ends the
            // response, so nothing below runs for a user who fails either check.
            if (!CurrentUserSettings.GetCurrentUserPriv(18))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); 
            }

            if (!CurrentUserSettings.GetCurrentUserPriv(7)) 
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // An uncertified year shows only the precertification panel and returns before the
            // import button, the note or the run label are set up.
            if (!DalmeVia.Certification.IsIowaCertified(schoolYear))
            {
                pnl_iowa_precertification.Visible = true;
                pnl_normal.Visible = false;
                return;
            }

            // The button is enabled and colored here first and may be disabled below once a
            // recorded run is found.
            btn_import.Enabled = true;
            btn_import.ForeColor = System.Drawing.Color.Black;

            // Years are shown as their last two digits without padding. For 2024 this reads last
            // year (23-24) and current year (24-25); for 2009 it reads (8-9) and (9-10).
            lbl_note_one.Text = "NOTE: This option will notify you of any changes in data between last year (" +
                                                (schoolYear % 100 - 1).ToString() +
                                                "-" +
                                                (schoolYear % 100).ToString() +
                                                ") and the current year (" +
                                                (schoolYear % 100).ToString() +
                                                "-" +
                                                ((schoolYear % 100) + 1).ToString() +
                                                ").  After viewing this preview you will have the option to continue.  Continuing the import will overwrite any LIEP data in the current year if the student has LIEP data in the prior year."; 

            // Returns true when a run is recorded for this year. In that case it has already shown
            // the run label and disabled the button.
            bool monitorRuns = SetLastCompletedLabel();

            // Given the enable above, both branches end the same way: the button stays enabled
            // when no run is recorded and is disabled when one is.
            if (schoolYear > 2022)
            {
                btn_import.Enabled = !monitorRuns;
            }
            else
            {
                if (monitorRuns)
                {
                    btn_import.Enabled = false;
                }
            }

            // Asks the update panel to re-render so the label and button changes made above reach
            // the page.
            update_panel_import.Update();
        }
    }

    protected void btn_import_Click(object sender, EventArgs e)
    {
        // Years before 2018 get a browser alert instead of a preview. btn_continue_Click applies
        // the same gate again on its own postback.
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2018)
        {
            ImportLIEPPreview();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoData",
                       "<script language='javascript'>alert('No import available for this year.'); </script>", false);
        }
    }

    /// <summary>
    /// Works out every difference again from the database instead of reusing the preview, so what
    /// gets written reflects the data at the moment Continue is pressed. A student is considered
    /// only when they exist in both years' tables (grade 98 excluded) under the same StuRefNum. If
    /// any compared field differs, the whole field set is overwritten with prior-year values in one
    /// UPDATE. Changed students are then listed by name, and a run record is saved.
    /// </summary>
    protected void Import_LIEP_PriorYear()
    {
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The two-digit year pairs select the year tables: for 2024, currYearExt is "2425" and
        // prevYearExt is "2324".
        string currYearExt = (schoolYear % 100).ToString() + ((schoolYear % 100) + 1).ToString();
        string prevYearExt = (schoolYear % 100 - 1).ToString() + (schoolYear % 100).ToString();
        int recordsUpdated = 0;

        string studentsTablePreviousYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", prevYearExt);
        string studentsTableCurrentYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", currYearExt);

        // The session must hold a CurrentUserSettings object. Its UserName is stamped on each
        // update, and its UserID is used for the run record.
        CurrentUserSettings userObjectSes = (CurrentUserSettings)Session["currUserObject"];
        string currentUsername = userObjectSes.UserName;

        // Current-year students other than grade 98. Both queries report a null LanguageIso as
        // 'eng', so a null on one side and 'eng' on the other compare as equal.
        DataTable dtStudentsCurr = DataAccess.RunSqlQuerywithDataTable("SELECT "
                                        + "s.StudentID, "
                                        + "s.StuRefNum, "
                                        + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName, "
                                        + "s.LepPart AS EllStatus, "
                                        + "s.EllDateParentWaived, "
                                        + "s.EllPlacementDate, "
                                        + "s.EllExitDate, "
                                        + "s.LepProgram AS EllInstructionalProgram, "
                                        + "s.EllMonitorYearOneEndDate, "
                                        + "s.EllMonitorYearOneTeacher, "
                                        + "s.EllMonitorYearOneDecision, "
                                        + "s.EllMonitorYearTwoEndDate, "
                                        + "s.EllMonitorYearTwoTeacher, "
                                        + "s.EllMonitorYearTwoDecision, "
                                        + "s.DateReenteredLiepProgram, "
                                        + "CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO "
                                        + "FROM " + studentsTableCurrentYear + " s "
                                        + "WHERE s.Grade != 98 "
                                        + "ORDER BY s.LastName, s.FirstName;");

        // The same columns from the prior-year table. These rows are matched to current rows by
        // StuRefNum inside the loop rather than by a join.
        DataTable dtStuFLPrev = DataAccess.RunSqlQuerywithDataTable("SELECT "
                                       + "s.StudentID, "
                                       + "s.StuRefNum, "
                                       + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName, "
                                       + "s.LepPart AS EllStatus, "
                                       + "s.EllDateParentWaived, "
                                       + "s.EllPlacementDate, "
                                       + "s.EllExitDate, "
                                       + "s.LepProgram AS EllInstructionalProgram, "
                                       + "s.EllMonitorYearOneEndDate, "
                                       + "s.EllMonitorYearOneTeacher, "
                                       + "s.EllMonitorYearOneDecision, "
                                       + "s.EllMonitorYearTwoEndDate, "
                                       + "s.EllMonitorYearTwoTeacher, "
                                       + "s.EllMonitorYearTwoDecision, "
                                       + "s.DateReenteredLiepProgram, "
                                       + "CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO "
                                       + "FROM " + studentsTablePreviousYear + " s "
                                       + "WHERE s.Grade != 98 "
                                       + "ORDER BY s.LastName, s.FirstName;");

        // One row per updated student. FULL_NAME holds the name, and CHANGED holds the differing
        // fields with their prior-year values, joined by semicolons.
        DataTable changedStudents = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        // Type.GetType("System.String") resolves to the same type as typeof(string).
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        changedStudents.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        changedStudents.Columns.Add(dc);

        DataTable noLongerEL = new DataTable();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        noLongerEL.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        noLongerEL.Columns.Add(dc);

        string summary;

        // No transaction spans the loop, and each update runs on its own connection. An exception
        // partway through leaves the students already processed updated.
        for (int i = 0; i < dtStudentsCurr.Rows.Count; i++)
        {
            string fullName = "";
            string stuRefNum = "";
            string changedFields = "";
            string ddPlacementDate = "";
            string ddExitDate = "";
            string ddParentWaived = "";
            string ddRenterReentered = "";
            string ddMonitorEndDate1 = "";
            string ddMonitorEndDate2 = "";
            string nativeLang = "";

            fullName = dtStudentsCurr.Rows[i]["FullName"].ToString();

            stuRefNum = dtStudentsCurr.Rows[i]["StuRefNum"].ToString();

            // Finds this student's prior-year row. When several rows match, only the first is
            // compared.
            string filter = "StuRefNum = " + stuRefNum;

            DataRow[] findRows;
            findRows = dtStuFLPrev.Select(filter);

            // Check for bad data
            if (findRows.Length == 0)
            {
                // A student with no prior-year row is skipped, and their current data is left as
                // it is.
                continue;
            }

            // Becomes true if any of the thirteen compared fields differs; while it stays false
            // nothing is written for this student.
            bool changes_found = false;

            //Native Language
            nativeLang = dtStudentsCurr.Rows[i]["LanguageISO"].ToString().Trim();
            // Every field below follows the same pattern. Trimmed current text is compared with
            // trimmed prior text; on a difference the variable takes the prior value and "Label =
            // value" is appended to changedFields, separated by "; ". When the values match, the
            // variable already equals the prior value, so after all checks each variable holds
            // what will be written. A database NULL reads as an empty string through ToString.
            // Example: current status empty and prior "Y" gives el_status "Y" and changedFields
            // "Status = Y".
            string nativeLangPrev = findRows[0]["LanguageISO"].ToString().Trim();

            if (nativeLang != nativeLangPrev)
            {
                nativeLang = nativeLangPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Native Language Code = " + nativeLang;
                }
                else
                {
                    changedFields = changedFields + "; Native Language Code = " + nativeLang;
                }
            }


            // EllDateParentWaived
            ddParentWaived = dtStudentsCurr.Rows[i]["EllDateParentWaived"].ToString().Trim();
            // After this comparison, ddParentWaived holds the prior-year text that is later
            // converted for MySQL.
            string ddParentWaivedPrev = findRows[0]["EllDateParentWaived"].ToString().Trim();

            if (ddParentWaived != ddParentWaivedPrev)
            {
                ddParentWaived = ddParentWaivedPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Date Parent Waived Services = " + ddParentWaived;
                }
                else
                {
                    changedFields = changedFields + "; Date Parent Waived Services = " + ddParentWaived;
                }


            }

            //EL placement date  (D0460)
            ddPlacementDate = dtStudentsCurr.Rows[i]["EllPlacementDate"].ToString();
            string ddPlacementDatePrev = findRows[0]["EllPlacementDate"].ToString().Trim();

            if (ddPlacementDate != ddPlacementDatePrev)
            {
                ddPlacementDate = ddPlacementDatePrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Placement Date = " + ddPlacementDate;
                }
                else
                {
                    changedFields = changedFields + "; Placement Date = " + ddPlacementDate;
                }
            }


            //EL exit date
            ddExitDate = dtStudentsCurr.Rows[i]["EllExitDate"].ToString().Trim();
            string ddExitDatePrev = findRows[0]["EllExitDate"].ToString().Trim();

            if (ddExitDate != ddExitDatePrev)
            {
                ddExitDate = ddExitDatePrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Exit Date = " + ddExitDate;
                }
                else
                {
                    changedFields = changedFields + "; Exit Date = " + ddExitDate;
                } 
            }

            //EL end year 1
            ddMonitorEndDate1 = dtStudentsCurr.Rows[i]["EllMonitorYearOneEndDate"].ToString().Trim();
            // The two monitor end dates are compared separately, so a change in either one alone
            // is enough to mark the student changed.
            string ddMonitorEndDate1Prev = findRows[0]["EllMonitorYearOneEndDate"].ToString().Trim();

            if (ddMonitorEndDate1 != ddMonitorEndDate1Prev)
            {
                ddMonitorEndDate1 = ddMonitorEndDate1Prev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Monitor Year One End Date = " + ddMonitorEndDate1;
                }
                else
                {
                    changedFields = changedFields + "; Monitor Year One End Date = " + ddMonitorEndDate1;
                }
            }

            //EL end year 2
            ddMonitorEndDate2 = dtStudentsCurr.Rows[i]["EllMonitorYearTwoEndDate"].ToString().Trim();
            string ddMonitorEndDate2Prev = findRows[0]["EllMonitorYearTwoEndDate"].ToString().Trim();

            if (ddMonitorEndDate2 != ddMonitorEndDate2Prev)
            {
                ddMonitorEndDate2 = ddMonitorEndDate2Prev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Monitor Year Two End Date = " + ddMonitorEndDate2;
                }
                else
                {
                    changedFields = changedFields + "; Monitor Year Two End Date = " + ddMonitorEndDate2;
                }
            }

            // Date Reenetered LIEP Program
            ddRenterReentered = dtStudentsCurr.Rows[i]["DateReenteredLiepProgram"].ToString().Trim();
            // The reentry date is the last of the dates converted or turned into the NULL marker
            // below.
            string ddRenterReenteredPrev = findRows[0]["DateReenteredLiepProgram"].ToString().Trim();

            if (ddRenterReentered != ddRenterReenteredPrev)
            {
                ddRenterReentered = ddRenterReenteredPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Date Reentered Program = " + ddRenterReentered;
                }
                else
                {
                    changedFields = changedFields + "; Date Reentered Program = " + ddRenterReentered;
                }
            }

            //EL status
            string el_status = dtStudentsCurr.Rows[i]["EllStatus"].ToString().Trim();
            // Status and program are compared as plain text, and changes to them are reported with
            // the short labels "Status" and "Instructional Program".
            string el_statusPrev = findRows[0]["EllStatus"].ToString().Trim();

            if (el_status != el_statusPrev)
            {
                el_status = el_statusPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Status = " + el_status;
                }
                else
                {
                    changedFields = changedFields + "; Status = " + el_status;
                }

            }

            //Instructional Program
            string el_program = dtStudentsCurr.Rows[i]["EllInstructionalProgram"].ToString().Trim();
            string el_programPrev = findRows[0]["EllInstructionalProgram"].ToString().Trim();

            if (el_program != el_programPrev)
            {
                el_program = el_programPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Instructional Program = " + el_program;
                }
                else
                {
                    changedFields = changedFields + "; Instructional Program = " + el_program;
                }
            }

            // Monitor Year One Teacher
            string monYrOneTeacher = dtStudentsCurr.Rows[i]["EllMonitorYearOneTeacher"].ToString().Trim();
            // The teacher values, unlike the decisions, are mapped to the NULL marker when empty
            // further down.
            string monYrOneTeacherPrev = findRows[0]["EllMonitorYearOneTeacher"].ToString().Trim();

            if (monYrOneTeacher != monYrOneTeacherPrev)
            {
                monYrOneTeacher = monYrOneTeacherPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Monitor Year One Teacher = " + monYrOneTeacher;
                }
                else
                {
                    changedFields = changedFields + "; Monitor Year One Teacher = " + monYrOneTeacher;
                }
            }

            // Monitor Year One Decision
            string monYrOneDecision = dtStudentsCurr.Rows[i]["EllMonitorYearOneDecision"].ToString().Trim();
            string monYrOneDecisionPrev = findRows[0]["EllMonitorYearOneDecision"].ToString().Trim();

            if (monYrOneDecision != monYrOneDecisionPrev)
            {
                monYrOneDecision = monYrOneDecisionPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Monitor Year One Decision = " + monYrOneDecision;
                }
                else
                {
                    changedFields = changedFields + "; Monitor Year One Decision = " + monYrOneDecision;
                }
            }

            // Monitor Year Two Teacher
            string monYrTwoTeacher = dtStudentsCurr.Rows[i]["EllMonitorYearTwoTeacher"].ToString().Trim();
            string monYrTwoTeacherPrev = findRows[0]["EllMonitorYearTwoTeacher"].ToString().Trim();

            if (monYrTwoTeacher != monYrTwoTeacherPrev)
            {
                monYrTwoTeacher = monYrTwoTeacherPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Monitor Year Two Teacher = " + monYrTwoTeacher;
                }
                else
                {
                    changedFields = changedFields + "; Monitor Year Two Teacher = " + monYrTwoTeacher;
                }
            }

            // Monitor Year Two Decision
            string monYrTwoDecision = dtStudentsCurr.Rows[i]["EllMonitorYearTwoDecision"].ToString().Trim();
            string monYrTwoDecisionPrev = findRows[0]["EllMonitorYearTwoDecision"].ToString().Trim();

            if (monYrTwoDecision != monYrTwoDecisionPrev)
            {
                monYrTwoDecision = monYrTwoDecisionPrev;
                changes_found = true;

                if (changedFields == "")
                {
                    changedFields = "Monitor Year Two Decision = " + monYrTwoDecision;
                }
                else
                {
                    changedFields = changedFields + "; Monitor Year Two Decision = " + monYrTwoDecision;
                }
            }

            // Only changed students are written. Each date is reformatted for MySQL when it is
            // present; otherwise it becomes the "NULL" marker, which ToDbValue turns into a
            // database null.
            if (changes_found)
            {
                if (ddPlacementDate != "")
                {
                    ddPlacementDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ddPlacementDate);
                }
                else
                {
                    ddPlacementDate = "NULL";
                }

                if (ddParentWaived != "")
                {
                    ddParentWaived = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ddParentWaived);
                }
                else
                {
                    ddParentWaived = "NULL";
                }


                if (ddExitDate != "")
                {
                    ddExitDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ddExitDate);
                }
                else
                {
                    ddExitDate = "NULL";
                }

                //ddMonitorEndDate1
                if (ddMonitorEndDate1 != "")
                {
                    ddMonitorEndDate1 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ddMonitorEndDate1);
                }
                else
                {
                    ddMonitorEndDate1 = "NULL";
                }

                //ddMonitorEndDate2
                if (ddMonitorEndDate2 != "")
                {
                    ddMonitorEndDate2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ddMonitorEndDate2);
                }
                else
                {
                    ddMonitorEndDate2 = "NULL";
                }


                if (ddRenterReentered != "")
                {
                    ddRenterReentered = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ddRenterReentered);
                }
                else
                {
                    ddRenterReentered = "NULL";
                }


                // The two teacher fields also map an empty value to the marker. Decision, status
                // and program have no such step, so an empty value is written as an empty string.
                if (monYrOneTeacher == "")
                {
                    monYrOneTeacher = "NULL";
                }

                if (monYrTwoTeacher == "")
                {
                    monYrTwoTeacher = "NULL";
                }

                // A new connection is made for each updated student, opened just before execution
                // and disposed by the using blocks. Values are passed as parameters, while the
                // table name is concatenated into the SQL.
                using (MySqlConnection updateCon = new MySqlConnection(DataAccess.ConnectionString()))
                using (MySqlCommand cmd = new MySqlCommand("UPDATE " + studentsTableCurrentYear + " SET LanguageISO = @LanguageISO, EllDateParentWaived=@EllDateParentWaived, EllPlacementDate=@EllPlacementDate, EllExitDate=@EllExitDate, EllMonitorYearOneEndDate=@EllMonitorYearOneEndDate, EllMonitorYearTwoEndDate=@EllMonitorYearTwoEndDate, DateReenteredLiepProgram=@DateReenteredLiepProgram, LepPart=@LepPart, LepProgram=@LepProgram, EllMonitorYearOneTeacher=@EllMonitorYearOneTeacher, EllMonitorYearOneDecision=@EllMonitorYearOneDecision, EllMonitorYearTwoTeacher=@EllMonitorYearTwoTeacher, EllMonitorYearTwoDecision=@EllMonitorYearTwoDecision" +
                                ", UpdateUsername=@UpdateUsername, UpdateDate=NOW() WHERE StuRefNum=@StuRefNum;", updateCon))
                {
                    // LanguageISO is passed without ToDbValue. A prior-year null therefore arrives
                    // here as the 'eng' the query substituted, never as a database null.
                    cmd.Parameters.AddWithValue("@LanguageISO", nativeLang);
                    cmd.Parameters.AddWithValue("@EllDateParentWaived", ToDbValue(ddParentWaived));
                    cmd.Parameters.AddWithValue("@EllPlacementDate", ToDbValue(ddPlacementDate));
                    cmd.Parameters.AddWithValue("@EllExitDate", ToDbValue(ddExitDate));
                    cmd.Parameters.AddWithValue("@EllMonitorYearOneEndDate", ToDbValue(ddMonitorEndDate1));
                    cmd.Parameters.AddWithValue("@EllMonitorYearTwoEndDate", ToDbValue(ddMonitorEndDate2));
                    cmd.Parameters.AddWithValue("@DateReenteredLiepProgram", ToDbValue(ddRenterReentered));
                    cmd.Parameters.AddWithValue("@LepPart", ToDbValue(el_status));
                    cmd.Parameters.AddWithValue("@LepProgram", ToDbValue(el_program));
                    cmd.Parameters.AddWithValue("@EllMonitorYearOneTeacher", ToDbValue(monYrOneTeacher));
                    cmd.Parameters.AddWithValue("@EllMonitorYearOneDecision", ToDbValue(monYrOneDecision));
                    cmd.Parameters.AddWithValue("@EllMonitorYearTwoTeacher", ToDbValue(monYrTwoTeacher));
                    cmd.Parameters.AddWithValue("@EllMonitorYearTwoDecision", ToDbValue(monYrTwoDecision));
                    cmd.Parameters.AddWithValue("@UpdateUsername", currentUsername);
                    // The WHERE on StuRefNum updates every current-year row that has this number,
                    // not only the row the loop is on.
                    cmd.Parameters.AddWithValue("@StuRefNum", stuRefNum);

                    updateCon.Open();
                    cmd.ExecuteNonQuery();
                }

                // Records the student and the fields that differed, for the summary repeater.
                DataRow newFullName1 = changedStudents.NewRow();

                newFullName1["FULL_NAME"] = fullName;
                newFullName1["CHANGED"] = changedFields;

                changedStudents.Rows.Add(newFullName1);

                // Counts students, not fields: a student with five changed fields adds one.
                recordsUpdated++;

            }


        }//end for


        // Create summary
        summary = "Students updated: " + recordsUpdated.ToString();
        // The count is shown whether or not any student was updated.
        lbl_liep_students_updated.Text = summary;

        // Rows are sorted by the displayed name text through a DataView and copied back with
        // ToTable before binding.
        DataView dataView = changedStudents.AsDataView();

        // Sort the columns
        dataView.Sort = "FULL_NAME Asc";
        changedStudents = dataView.ToTable();

        // Create datarepeater
        rpt_students_updated.DataSource = changedStudents;
        rpt_students_updated.DataBind();

        // User Feedback
        if (recordsUpdated > 0)
        {
            // At least one student was updated, so the page switches from the import view to the
            // summary. Both ternaries below always give true inside this branch.
            ph_summary.Visible = true;
            ph_preview.Visible = false;
            ph_import.Visible = false;
            lbl_records_updated.Visible = recordsUpdated == 0 ? false : true;
            rpt_students_updated.Visible = recordsUpdated == 0 ? false : true;

            // Before 2025, the run record key carries the year and is stored under that year. From
            // 2025 on, the key has no suffix and is stored under the following year. Example: 2024
            // uses LIEP_import_from_last_year2024 under 2024, while 2025 uses
            // LIEP_import_from_last_year under 2026. SetLastCompletedLabel reads with the same
            // scheme, so both must change together.
            int selectedYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            var monitorYear = selectedYear + 1;

            MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString());

            // dateString is the short date in the server's current culture. dateTimeString is
            // DateTime.Now's culture text passed through ReformatDateTimeForMySQL.
            string dateString = string.Format("{0:d}", DateTime.Now);
            string dateTimeString = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            if (selectedYear < 2025)
            {
                Common_thread_safe.SaveKeyValueToPreference(selectedYear, userObjectSes.UserID, "LIEP_import_from_last_year" + selectedYear.ToString(), dateString, currentUsername, dateTimeString, con);
            }
            else
            {
                Common_thread_safe.SaveKeyValueToPreference(monitorYear, userObjectSes.UserID, "LIEP_import_from_last_year", dateString, currentUsername, dateTimeString, con);
            }

            // Reads back the record just saved, which shows the run label and disables the import
            // button.
            SetLastCompletedLabel();

            con.Close();
        }
        else
        {
            // Reached when every matched student already agreed with the prior year or no student
            // had a prior-year row. The summary view is not shown in this case.
            lbl_summary_no_records_changed.Text = "No records required updating.";
            lbl_initial_message.Visible = false;
        }
    }

    /// <summary>
    /// Maps the exact string "NULL" to DBNull.Value and passes any other string through unchanged,
    /// including an empty one. Because the marker is plain text, a stored value literally spelled
    /// NULL would also become a database null.
    /// </summary>
    private static object ToDbValue(string value)
    {
        return value == "NULL" ? (object)DBNull.Value : value;
    }

    /// <summary>
    /// Loads the prior-year students into dtPreview and binds rpt_previewMain. Binding fires
    /// rpt_previewMain_ItemDataBound once per item; each call queries that student's differences
    /// and clears noChanges if there are any. So noChanges must be reset before DataBind and read
    /// only after it returns. The preview view opens only when at least one difference exists.
    /// </summary>
    protected void ImportLIEPPreview()
    {
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string prevYearExt = (schoolYear % 100 - 1).ToString() + (schoolYear % 100).ToString();
        string studentsTablePreviousYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", prevYearExt);

        // The tab inside CONCAT is only whitespace to SQL. Names come out as "Last, First Middle",
        // with a trailing space when there is no middle name.
        string sql = "SELECT "
                   + "s.StudentID, "
                   + "s.StuRefNum, "
                   + "CONCAT(s.LastName,"
                   + "\t', ', s.FirstName,' ', IFNULL(s.MiddleName, '')) AS FullName "
                   + "FROM " + studentsTablePreviousYear + " s "
                   + "WHERE s.Grade != 98 "
                   + "ORDER BY s.LastName , s.FirstName;";


        // Stored in view state, so the item handler, which reads dtPreview by pos, sees the same
        // rows that are bound below.
        dtPreview = DataAccess.RunSqlQuerywithDataTable(sql);
        noChanges = true;


        // With no prior-year students nothing is bound, noChanges stays true and the no-records
        // message is shown.
        if (dtPreview.Rows.Count > 0)
        {            
            // For 2024 the headers read "Previous Year (23-24)" and "Current Year (24-25)".
            lbl_previous_header.Text = "Previous Year (" + ((schoolYear % 100) - 1).ToString() + "-" + (schoolYear % 100).ToString() + ")";
            lbl_current_header.Text = "Current Year (" + (schoolYear % 100).ToString() + "-" + ((schoolYear % 100) + 1).ToString() + ")";
            rpt_previewMain.DataSource = dtPreview;
            rpt_previewMain.DataBind();
        }

        if (noChanges == true)
        {
            lbl_summary_no_records_changed.Text = "No records required updating.";
            lbl_initial_message.Visible = false;
        }
        else
        {
            ph_import.Visible = false;
            ph_preview.Visible = true;
        }

        update_panel_import.Update();
    }

    /// <summary>
    /// Builds two parallel tables for one student. For each field whose prior and current text
    /// differ, a row with the same category label is added to both tables: the prior value goes
    /// into previous and the current value into current, so row i of each describes the same field.
    /// The student must exist in both years (inner join) with a prior-year grade other than 98;
    /// otherwise both tables stay empty. Values are compared without trimming, and only the first
    /// joined row is examined.
    /// </summary>
    protected void GetLIEPData(string stuRefNum, out DataTable previous, out DataTable current)
    {
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string currYearExt = (schoolYear % 100).ToString() + ((schoolYear % 100) + 1).ToString();
        string prevYearExt = (schoolYear % 100 - 1).ToString() + (schoolYear % 100).ToString();

        string studentsTablePreviousYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", prevYearExt);
        string studentsTableCurrentYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", currYearExt);

        previous = CreatePreviousDataTable();
        current = CreateCurrentDataTable();

        // Prior-year columns get a Prev suffix and current-year ones a Curr suffix, so both years
        // come back in a single row. A null LanguageIso becomes 'eng' on both sides.
        string sql = "SELECT "
                    + "s.StudentID, "
                    + "s.StuRefNum, "
                    + "CONCAT(s.LastName,\t', ', s.FirstName,' ', IFNULL(s.MiddleName, '')) AS FullName, "
                    + "s.LepPart AS EllStatusPrev, "
                    + "s.EllDateParentWaived AS EllDateParentWaivedPrev, "
                    + "s.EllPlacementDate AS EllPlacementDatePrev, "
                    + "s.EllExitDate AS EllExitDatePrev, "
                    + "s.LepProgram AS EllInstructionalProgramPrev, "
                    + "s.EllMonitorYearOneEndDate AS EllMonitorYearOneEndDatePrev, "
                    + "s.EllMonitorYearOneTeacher AS EllMonitorYearOneTeacherPrev, "
                    + "s.EllMonitorYearOneDecision AS EllMonitorYearOneDecisionPrev, "
                    + "s.EllMonitorYearTwoEndDate AS EllMonitorYearTwoEndDatePrev, "
                    + "s.EllMonitorYearTwoTeacher AS EllMonitorYearTwoTeacherPrev, "
                    + "s.EllMonitorYearTwoDecision AS EllMonitorYearTwoDecisionPrev, "
                    + "s.DateReenteredLiepProgram AS DateReenteredLiepProgramPrev, "
                    + "CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) AS LanguageISOPrev, "
                    + "sc.LepPart AS EllStatusCurr, "
                    + "sc.EllDateParentWaived AS EllDateParentWaivedCurr, "
                    + "sc.EllPlacementDate AS EllPlacementDateCurr, "
                    + "sc.EllExitDate AS EllExitDateCurr, "
                    + "sc.LepProgram AS EllInstructionalProgramCurr, "
                    + "sc.EllMonitorYearOneEndDate AS EllMonitorYearOneEndDateCurr, "
                    + "sc.EllMonitorYearOneTeacher AS EllMonitorYearOneTeacherCurr, "
                    + "sc.EllMonitorYearOneDecision AS EllMonitorYearOneDecisionCurr, "
                    + "sc.EllMonitorYearTwoEndDate AS EllMonitorYearTwoEndDateCurr, "
                    + "sc.EllMonitorYearTwoTeacher AS EllMonitorYearTwoTeacherCurr, "
                    + "sc.EllMonitorYearTwoDecision AS EllMonitorYearTwoDecisionCurr, "
                    + "sc.DateReenteredLiepProgram AS DateReenteredLiepProgramCurr, "
                    + "CAST((CASE WHEN sc.LanguageIso IS NULL THEN 'eng' ELSE sc.LanguageIso END) AS CHAR) AS LanguageISOCurr "
                    + "FROM " + studentsTablePreviousYear + " s "
                    + "JOIN " + studentsTableCurrentYear + " sc "
                    + "ON s.StuRefNum = sc.StuRefNum "
                    + "WHERE s.Grade != 98 "
                    + "AND s.StuRefNum = @StuRefNum "
                    + "ORDER BY s.LastName , s.FirstName;";

        DataTable dt = new DataTable();

        // The student number is passed as a parameter. The adapter opens the closed connection for
        // Fill and closes it again afterwards.
        using (MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, con))
        {
            adapter.SelectCommand.Parameters.AddWithValue("@StuRefNum", stuRefNum);
            adapter.Fill(dt);
        }

        // With no joined row, both output tables stay empty and the caller hides this student's
        // item.
        if (dt.Rows.Count > 0)
        {
            // The order of these checks sets the display order: status, parent waiver, placement,
            // exit, program, monitor year one end/teacher/decision, monitor year two
            // end/teacher/decision, reentry, then native language.
            if (dt.Rows[0]["EllStatusPrev"].ToString() != dt.Rows[0]["EllStatusCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "EL Status (D0420):";
                newRow["PriorYearData"] = dt.Rows[0]["EllStatusPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "EL Status (D0420):";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllStatusCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllDateParentWaivedPrev"].ToString() != dt.Rows[0]["EllDateParentWaivedCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "Date Parent Waived LIEP Services (D0425):";
                newRow["PriorYearData"] = dt.Rows[0]["EllDateParentWaivedPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "Date Parent Waived LIEP Services (D0425):";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllDateParentWaivedCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllPlacementDatePrev"].ToString() != dt.Rows[0]["EllPlacementDateCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Placement Date (D0460):";
                newRow["PriorYearData"] = dt.Rows[0]["EllPlacementDatePrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Placement Date (D0460):";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllPlacementDateCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllExitDatePrev"].ToString() != dt.Rows[0]["EllExitDateCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Exit Date (D0465):";
                newRow["PriorYearData"] = dt.Rows[0]["EllExitDatePrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Exit Date (D0465):";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllExitDateCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllInstructionalProgramPrev"].ToString() != dt.Rows[0]["EllInstructionalProgramCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "Instructional Program (D0470):";
                newRow["PriorYearData"] = dt.Rows[0]["EllInstructionalProgramPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "Instructional Program (D0470):";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllInstructionalProgramCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllMonitorYearOneEndDatePrev"].ToString() != dt.Rows[0]["EllMonitorYearOneEndDateCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Monitor Year One End Date:";
                newRow["PriorYearData"] = dt.Rows[0]["EllMonitorYearOneEndDatePrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Monitor Year One End Date:";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllMonitorYearOneEndDateCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllMonitorYearOneTeacherPrev"].ToString() != dt.Rows[0]["EllMonitorYearOneTeacherCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Monitor Year One Teacher:";
                newRow["PriorYearData"] = dt.Rows[0]["EllMonitorYearOneTeacherPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Monitor Year One Teacher:";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllMonitorYearOneTeacherCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllMonitorYearOneDecisionPrev"].ToString() != dt.Rows[0]["EllMonitorYearOneDecisionCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Monitor Year One Decision:";
                newRow["PriorYearData"] = dt.Rows[0]["EllMonitorYearOneDecisionPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Monitor Year One Decision:";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllMonitorYearOneDecisionCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllMonitorYearTwoEndDatePrev"].ToString() != dt.Rows[0]["EllMonitorYearTwoEndDateCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Monitor Year Two End Date:";
                newRow["PriorYearData"] = dt.Rows[0]["EllMonitorYearTwoEndDatePrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Monitor Year Two End Date:";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllMonitorYearTwoEndDateCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllMonitorYearTwoTeacherPrev"].ToString() != dt.Rows[0]["EllMonitorYearTwoTeacherCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Monitor Year Two Teacher:";
                newRow["PriorYearData"] = dt.Rows[0]["EllMonitorYearTwoTeacherPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Monitor Year Two Teacher:";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllMonitorYearTwoTeacherCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["EllMonitorYearTwoDecisionPrev"].ToString() != dt.Rows[0]["EllMonitorYearTwoDecisionCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "El Monitor Year Two Decision:";
                newRow["PriorYearData"] = dt.Rows[0]["EllMonitorYearTwoDecisionPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "El Monitor Year Two Decision:";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["EllMonitorYearTwoDecisionCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }

            if (dt.Rows[0]["DateReenteredLiepProgramPrev"].ToString() != dt.Rows[0]["DateReenteredLiepProgramCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "Date Reentered LIEP Program:";
                newRow["PriorYearData"] = dt.Rows[0]["DateReenteredLiepProgramPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "Date Reentered LIEP Program:";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["DateReenteredLiepProgramCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }


            // Native language is listed last here, while the import checks it first; the order
            // only affects how the rows appear.
            if (dt.Rows[0]["LanguageISOPrev"].ToString() != dt.Rows[0]["LanguageISOCurr"].ToString())
            {
                DataRow newRow = previous.NewRow();
                newRow["PriorYearCategory"] = "Native Language (D0410):";
                newRow["PriorYearData"] = dt.Rows[0]["LanguageISOPrev"].ToString();
                previous.Rows.Add(newRow);

                DataRow newRowCurr = current.NewRow();
                newRowCurr["CurrentYearCategory"] = "Native Language (D0410):";
                newRowCurr["CurrentYearData"] = dt.Rows[0]["LanguageISOCurr"].ToString();
                current.Rows.Add(newRowCurr);
            }
        }
    }

    /// <summary>
    /// Backed by view state, so the preview rows survive postbacks. When nothing is stored, the
    /// getter returns a new, unsaved empty table, so Rows.Count is 0 and callers skip their work.
    /// </summary>
    private DataTable dtPreview
    {
        get
        {
            if (ViewState["dtPreview"] == null)
            {
                return CreatePreviewDataTable();
            }
            else
            {
                return (DataTable)ViewState["dtPreview"];
            }
        }
        set
        {
            ViewState["dtPreview"] = value;
        }
    }

    /// <summary>
    /// Leaves the summary and returns to the starting import view.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
    }

    /// <summary>
    /// Matches each item to dtPreview row pos rather than to the item's own data, so every call
    /// must correspond to the next row in order. pos advances even when dtPreview is empty. Each
    /// call runs one database query through GetLIEPData.
    /// </summary>
    protected void rpt_previewMain_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptPrevious = (Repeater)e.Item.FindControl("rpt_previewPrior");
        Repeater rptCurrent = (Repeater)e.Item.FindControl("rpt_previewCurrent");

        if (dtPreview.Rows.Count > 0)
        {
            GetLIEPData(dtPreview.Rows[pos]["StuRefNum"].ToString(), out DataTable dtPrev, out DataTable dtCurr);

            // The null checks let items whose template lacks the nested repeaters pass through
            // without error.
            if (rptPrevious != null && dtPrev.Rows.Count > 0)
            {
                noChanges = false;
                rptPrevious.DataSource = dtPrev;
                rptPrevious.DataBind();
            }

            if (rptCurrent != null && dtCurr.Rows.Count > 0)
            {
                noChanges = false;
                rptCurrent.DataSource = dtCurr;
                rptCurrent.DataBind();
            }

            // GetLIEPData always adds rows to both tables together, so the item is hidden exactly
            // when the student has no differing field.
            if (dtPrev.Rows.Count <= 0 && dtCurr.Rows.Count <= 0)
            {
                e.Item.Visible = false;
            }
        }

        pos++;
    }

    /// <summary>
    /// Default shape of dtPreview when view state holds nothing. The query result normally stored
    /// there also carries StudentID.
    /// </summary>
    protected static DataTable CreatePreviewDataTable()
    {
        return new DataTable
        {
            Columns =
            {
                { "StuRefNum", typeof(string) },
                { "FullName", typeof(string) }
            }
        };
    }

    /// <summary>
    /// Filled by column name in GetLIEPData. Row i lines up with row i of the current-year table.
    /// </summary>
    protected static DataTable CreatePreviousDataTable()
    {
        return new DataTable
        {
            Columns = 
            {
                { "PriorYearCategory", typeof(string) },
                { "PriorYearData", typeof(string) }
            }
        };
    }

    /// <summary>
    /// Counterpart of the prior-year table, holding the same category labels in the same order.
    /// </summary>
    protected static DataTable CreateCurrentDataTable()
    {
        return new DataTable
        {
            Columns =
            {
                { "CurrentYearCategory", typeof(string) },
                { "CurrentYearData", typeof(string) }
            }
        };
    }

    protected void btn_continue_Click(object sender, EventArgs e)
    {
        // Runs the write after the preview. The 2018 gate is checked again here because this is a
        // separate postback.
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2018)
        {
            Import_LIEP_PriorYear();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoData",
                       "<script language='javascript'>alert('No import available for this year.'); </script>", false);
        }
    }

    /// <summary>
    /// Leaves the preview and returns to the starting import view without writing anything.
    /// </summary>
    protected void btn_cancel_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_preview.Visible = false;
    }

    /// <summary>
    /// Looks up the recorded run for the session's school year using the same key scheme as
    /// Import_LIEP_PriorYear, reading with user id -1 and an empty default. A non-empty value shows
    /// when and by whom the import was run, disables btn_import and returns true. An empty value
    /// returns false without touching the label or the button.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString());
        int selectedYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Used only for years from 2025 on. For example, 2025 reads its record stored under 2026.
        var monitorYear = selectedYear + 1;

        string whoCheckedItULast = "";
        string whenTheyCheckedIt = "";
        bool result;

        if (selectedYear < 2025)
        {
            // Before 2025 the key ends with the year itself. For example, 2024 reads
            // LIEP_import_from_last_year2024 stored under 2024.
            whenTheyCheckedIt = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(selectedYear, -1, "LIEP_import_from_last_year" + selectedYear.ToString(), "", con, out whoCheckedItULast);
        }
        else
        {
            whenTheyCheckedIt = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(monitorYear, -1, "LIEP_import_from_last_year", "", con, out whoCheckedItULast);
        }

        // The connection is only handed to the preference helper, and it is closed once the lookup
        // is done.
        con.Close();

        // Only show notification if monitor has run, otherwise it will be hidden
        if (!string.IsNullOrEmpty(whenTheyCheckedIt))
        {
            // Shows the stored value as the run date next to the stored user name.
            lbl_last_completed.Text = "Import LIEP from Prior Year has been run for this school year on " +
                                        whenTheyCheckedIt +
                                        " by the user " + whoCheckedItULast;
            lbl_last_completed.Visible = true;
            btn_import.Enabled = false;
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }
}
