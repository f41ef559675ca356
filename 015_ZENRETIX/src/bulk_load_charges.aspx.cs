/*
 * Lets a user post one fee charge, or one flat credit, to many students at once. Students are
 * chosen by grade, by activity, by hand-picked course sections, or by every scheduled course that
 * has fees attached. Page_Load checks access and prepares the form, ManageTransactionType and
 * ManageLoadType switch the visible panels and reset inputs, and the Load* methods build MySQL
 * text from the current selections. Both click handlers first take a snapshot of existing
 * non-deleted fee transactions. Each student and fee pair then goes to the contact table when the
 * student has a family reference, or to the student table when not, and pairs that match a
 * snapshot row are skipped. Session values for the school year and current user, together with
 * whether the login is district-wide or for one building, shape every query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using NorleTro;
using System.Net.Mail;
using GardeNix;
using GalmeNia;

public partial class bulk_load_charges : System.Web.UI.Page
{
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;

    protected PlaceHolder ph_district_header;
    protected PlaceHolder ph_building_header;

    protected Label lbl_last_completed;

    /// <summary>
    /// Transaction type. "Ch" shows the charge date fields and the charge button, and "Cr" shows
    /// the credit fields and the credit button; ManageTransactionType applies the choice.
    /// </summary>
    protected RadioButtonList rbl_type;
    /// <summary>
    /// Selection mode read by ManageLoadType and both click handlers: "G" is by grade, "A" by
    /// activity, "CS" by chosen course sections and "C" by every scheduled course that has fees.
    /// Page_Load removes CS and C for district logins.
    /// </summary>
    protected RadioButtonList rbl_load;

    protected PlaceHolder ph_course_sections;
    protected Label lbl_available;
    protected Label lbl_selected;
    protected Telerik.Web.UI.RadComboBox rcb_courses;
    /// <summary>
    /// Each item value has the form "&lt;CourseNum&gt;X&lt;SectionID&gt;", as built by LoadCourses;
    /// GetCourseSectionFilter splits these values into the section filter used by
    /// LoadStudentDataByCourseSection.
    /// </summary>
    protected ListBox lbox_selected_courses;

    protected PlaceHolder ph_wi;
    /// <summary>
    /// Only shown when the building's state is WI. When checked, every student and transaction
    /// query inner-joins the student's latest enrollment-history row and keeps only rows where
    /// IsPrivateSchoolChoiceParticipant = 0.
    /// </summary>
    protected CheckBox cb_wi_exclude_choice_students;

    protected PlaceHolder ph_grade;
    protected Label lbl_grade;
    /// <summary>
    /// Values are the grade numbers from the grade tables, plus "-" at index 0, "98" for Adults and
    /// "All"; LoadStudentDataByGrade turns the selected value into a WHERE clause.
    /// </summary>
    protected DropDownList ddl_grades;

    protected PlaceHolder ph_activities;
    protected Label lbl_activities;
    protected DropDownList ddl_activities;

    protected PlaceHolder ph_fees;
    protected Label lbl_fees;
    /// <summary>
    /// Multi-select list. In G, A and CS modes each selected fee gives one transaction per student
    /// row; C mode ignores this list.
    /// </summary>
    protected ListBox lbox_fees;

    protected PlaceHolder ph_credit_entry;
    protected Label lbl_credit_date;
    protected TextBox txt_credit_date;
    protected ImageButton img_btn_credit_date;
    protected AjaxControlToolkit.CalendarExtender cal_extender_credit_date;
    protected Label lbl_credit_amount;
    protected TextBox txt_credit_amount;

    protected PlaceHolder ph_charge_dates;
    protected Label lbl_charge_date;
    protected TextBox txt_charge_date;
    protected ImageButton img_btn_charge_date;
    protected AjaxControlToolkit.CalendarExtender cal_extender_charge_date;

    protected Label lbl_due_date;
    protected TextBox txt_due_date;
    protected ImageButton img_btn_due_date;
    protected AjaxControlToolkit.CalendarExtender cal_extender_due_date;

    protected Label lbl_comment;
    protected TextBox txt_comment;

    /// <summary>
    /// Shown when Page_Load's school-year and cutoff-date check blocks loading; both load buttons
    /// and the type selector are then disabled.
    /// </summary>
    protected PlaceHolder ph_no_bulk_load;
    protected Label lbl_no_bulk_load;

    protected Button btn_load_charges;
    protected Button btn_load_credits;
    /// <summary>
    /// Receives the count of rows written, or a message saying nothing new was loaded, after each
    /// click.
    /// </summary>
    protected Label lbl_results;

    /// <summary>
    /// Sets up the form only on the first request; postbacks keep the state from earlier handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A user who fails the privilege check is redirected, and none of the form setup below
            // runs.
            if (!CurrentUserSettings.GetCurrentUserPriv(14))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            else
            {
                // The charge date defaults to today as month/day/year without zero padding, e.g.
                // "3/7/" followed by the year. The same text is parsed back below as TodayDate, so
                // its format must stay parseable by Convert.ToDateTime.
                txt_charge_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                txt_due_date.Text = "";
                // Starts in grade mode. ManageTransactionType below also forces "G" and rebuilds
                // the panels for it.
                rbl_load.SelectedValue = "G";
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    ph_district_header.Visible = true;
                    ph_building_header.Visible = false;
                    // ListItemCollection.Remove compares both text and value, so these pairs must
                    // match the markup items exactly or nothing is removed. After removal,
                    // district logins can use only grade and activity modes.
                    rbl_load.Items.Remove(new ListItem("Course Sections", "CS"));
                    rbl_load.Items.Remove(new ListItem("Courses Containing Fees", "C"));
                }
                else
                {
                    ph_district_header.Visible = false;
                    ph_building_header.Visible = true;
                }
                // Shows the panels for the selected transaction type, then forces grade mode and
                // resets every input through ManageLoadType. This also runs LoadGrades and
                // LoadFees.
                ManageTransactionType();

                // False when a required prior-year import has no recorded completion; the same
                // call fills and shows the warning label.
                bool shouldAllowLoading = SetLastCompletedLabel();

                // The choice-student option is offered only when the current building is licensed
                // in WI. It starts unchecked, so the queries include all member students by
                // default.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
                {
                    ph_wi.Visible = true;
                    cb_wi_exclude_choice_students.Checked = false;
                }
                else
                {
                    ph_wi.Visible = false;
                }

                // The school-year and cutoff block below then sets the final Enabled state of both
                // buttons and the type selector.
                btn_load_charges.Enabled = shouldAllowLoading;

                // Fixed cutoff compared with today's date, which is read back from the charge-date
                // text set above.
                DateTime LicExpire = Convert.ToDateTime("7/1/2026");
                DateTime TodayDate = Convert.ToDateTime(txt_charge_date.Text);
                ph_no_bulk_load.Visible = false;
                btn_load_charges.Enabled = true;
                btn_load_credits.Enabled = true;
                rbl_type.Enabled = true;

                // The school year the session is working in; SetLastCompletedLabel and LoadCourses
                // read the same session key.
                short currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                int YearUsing = 0;
                // Works out the school year from today's date. January to June belong to the year
                // that began in the previous calendar year, so a June date in year Y gives Y-1 and
                // a July date gives Y.
                if (DateTime.Now.Date.Month < 7)
                {
                    YearUsing = DateTime.Now.Date.Year - 1;
                }
                else
                {
                    YearUsing = DateTime.Now.Date.Year;
                }

                // Blocks loading only when both conditions hold: the session works in a school
                // year older than the one derived from today, and today is on or after the cutoff.
                // For example, a session on year Y-1 viewed in August of year Y, after the cutoff,
                // is blocked.
                if (YearUsing > currYear && TodayDate >= LicExpire)
                {
                    ph_no_bulk_load.Visible = true;
                    btn_load_charges.Enabled = false;
                    btn_load_credits.Enabled = false;
                    rbl_type.Enabled = false;
                }
                else
                {
                    ph_no_bulk_load.Visible = false;
                    btn_load_charges.Enabled = true;
                    btn_load_credits.Enabled = true;
                    rbl_type.Enabled = true;
                }

                // Refreshes the main partial-page region so the visibility and Enabled changes
                // reach the browser on asynchronous postbacks.
                update_panel_main.Update();
            }
        }
    }

    /// <summary>
    /// Resets the inputs to their defaults and shows only the panels the chosen load mode uses. It
    /// runs when the load mode changes and at the end of ManageTransactionType, so any switch
    /// discards values the user typed.
    /// </summary>
    protected void ManageLoadType()
    {
        string strTransType = rbl_type.SelectedValue;
        string strLoadType = rbl_load.SelectedValue;

        // Both the charge and credit dates become today, and the due date, credit amount, comment
        // and previous result text are cleared.
        string strToday = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        txt_charge_date.Text = strToday;
        txt_due_date.Text = "";
        txt_credit_date.Text = strToday;
        txt_credit_amount.Text = "";
        txt_comment.Text = "";
        lbl_results.Text = "";

        switch (strLoadType)
        {
            // Grade mode loads the grade list and selects the "-" placeholder at index 0, so the
            // user has to pick a grade. It also loads fees with the first one selected.
            case "G":
                {
                    ph_grade.Visible = true;
                    ph_course_sections.Visible = false;
                    // Clears the chosen sections, so a later switch to CS starts with an empty
                    // list.
                    lbox_selected_courses.Items.Clear();
                    ph_activities.Visible = false;
                    LoadGrades();
                    ddl_grades.SelectedIndex = 0;
                    ph_fees.Visible = true;
                    LoadFees();
                    if (lbox_fees.Items.Count > 0)
                    {
                        lbox_fees.SelectedIndex = 0;
                    }
                }
                break;
            // Course-fee mode needs no grade, activity, section or fee input, because the fees
            // come from each course's own fee links in LoadStudentDataByCoursesWithFees.
            case "C":
                ph_fees.Visible = false;
                ph_grade.Visible = false;
                ph_activities.Visible = false;
                ph_course_sections.Visible = false;
                lbox_selected_courses.Items.Clear();
                break;
            // Activity mode. LoadActivities removes the Activity option itself when the activity
            // table has no rows.
            case "A":
                {
                    ph_grade.Visible = false;
                    ph_course_sections.Visible = false;
                    lbox_selected_courses.Items.Clear();
                    ph_activities.Visible = true;
                    LoadActivities();
                    ph_fees.Visible = true;
                    LoadFees();
                    if (lbox_fees.Items.Count > 0)
                    {
                        lbox_fees.SelectedIndex = 0;
                    }
                }
                break;
            // Course-section mode keeps any sections already chosen, because lbox_selected_courses
            // is not cleared in this branch.
            case "CS":
                {
                    ph_grade.Visible = false;
                    ph_activities.Visible = false;
                    ph_course_sections.Visible = true;
                    ph_fees.Visible = true;
                    LoadFees();
                    if (lbox_fees.Items.Count > 0)
                    {
                        lbox_fees.SelectedIndex = 0;
                    }
                }
                break;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Shows either the charge inputs or the credit inputs. Any other selected value leaves panel
    /// visibility as it was.
    /// </summary>
    protected void ManageTransactionType()
    {
        switch (rbl_type.SelectedValue)
        {
            case "Ch":
                ph_charge_dates.Visible = true;
                btn_load_charges.Visible = true;
                ph_credit_entry.Visible = false;
                btn_load_credits.Visible = false;
                break;
            case "Cr":
                ph_charge_dates.Visible = false;
                btn_load_charges.Visible = false;
                ph_credit_entry.Visible = true;
                btn_load_credits.Visible = true;
                break;
        }
        // Switching type always returns to grade mode, and ManageLoadType then clears every input.
        rbl_load.SelectedValue = "G";
        ManageLoadType();
        update_panel_main.Update();
    }

    protected void rbl_load_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageLoadType();
    }

    /// <summary>
    /// After the type switch, both buttons are enabled or disabled from the prior-year import check
    /// alone.
    /// </summary>
    protected void rbl_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTransactionType();

        bool isValid = SetLastCompletedLabel();

        btn_load_charges.Enabled = isValid;
        btn_load_credits.Enabled = isValid;
    }

    /// <summary>
    /// Binds every fee from Fees.LoadFeePrices, showing the FeeNameCost text and keeping FeeID as
    /// the value that the click handlers read.
    /// </summary>
    protected void LoadFees()
    {
        DataTable dt = Fees.LoadFeePrices();
        lbox_fees.DataTextField = "FeeNameCost";
        lbox_fees.DataValueField = "FeeID";
        lbox_fees.DataSource = dt;
        lbox_fees.DataBind();
        // With no fees, the load mode, grade, fee list, date and comment inputs and the charge
        // button are all disabled. This method never re-enables them; only the button's Enabled
        // flag is set again elsewhere, in Page_Load and the type handler.
        if (dt.Rows.Count == 0)
        {
            rbl_load.Enabled = false;
            ddl_grades.Enabled = false;
            lbox_fees.Enabled = false;
            txt_charge_date.Enabled = false;
            cal_extender_charge_date.Enabled = false;
            txt_due_date.Enabled = false;
            cal_extender_due_date.Enabled = false;
            txt_comment.Enabled = false;
            btn_load_charges.Enabled = false;
        }
        else
        {
            lbox_fees.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Fills the grade drop-down from the district-wide or building grade table, then adds the
    /// fixed entries around the bound rows.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(false);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(false);
        }
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();

        // The "-" placeholder has the non-numeric value "-". LoadStudentDataByGrade converts the
        // selected value with Convert.ToInt64, so a grade must be chosen before charging.
        ddl_grades.Items.Insert(0, "-");
        // "98" is the Adults value. The "All" option and the course queries exclude Grade 98, so
        // adults are only reached by choosing this item.
        ddl_grades.Items.Add(new ListItem("Adults", "98"));
        ddl_grades.Items.Add(new ListItem("All Grades", "All"));
    }

    /// <summary>
    /// Snapshot of every non-deleted transaction in the student fee table for member students in
    /// scope. The click handlers search it with DataTable.Select to skip rows that already exist.
    /// </summary>
    protected DataTable LoadStudentFeeTransactions()
    {
        string strStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string strStudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string strEnrollmentHistoryWI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");

        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Empty unless the WI checkbox is ticked, in which case the join below is spliced into the
        // FROM clause.
        string strExcludePrivateSchoolChoice = "";
        if (cb_wi_exclude_choice_students.Checked)
        {
            // The subquery picks the student's highest SequenceID, so only the latest enrollment
            // row decides exclusion. Students with no enrollment-history rows are dropped by the
            // inner join.
            strExcludePrivateSchoolChoice = "JOIN " + strEnrollmentHistoryWI + " eht ON s.StuRefNum = eht.StuRefNum AND eht.SequenceID = (SELECT SequenceID FROM " + strEnrollmentHistoryWI + " WHERE StuRefNum = s.StuRefNum ORDER BY SequenceID DESC LIMIT 1) AND eht.IsPrivateSchoolChoiceParticipant = 0 ";
        }

        string sql = "";
        // District logins read every building's students; building logins add a DbBuildingNumber
        // filter.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // DATE() drops the time part, so TransactionDate comes back as a date only.
            sql = "SELECT t.AutoSequenceID , t.StuRefNum , t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , t.IsBeenDeleted , t.Amount , t.CourseNum , t.FeeStatus " +
                  "FROM " + strStudentFeeTransactions + " t " +
                  "JOIN " + strStudents + " s ON t.StuRefNum = s.StuRefNum " + strExcludePrivateSchoolChoice +
                  "WHERE t.IsBeenDeleted = 0 AND s.IsMember = 1;";
        }
        else
        {
            sql = "SELECT t.AutoSequenceID , t.StuRefNum , t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , t.IsBeenDeleted , t.Amount , t.CourseNum , t.FeeStatus " +
                  "FROM " + strStudentFeeTransactions + " t " +
                  "JOIN " + strStudents + " s ON t.StuRefNum = s.StuRefNum " + strExcludePrivateSchoolChoice +
                  "WHERE t.IsBeenDeleted = 0 AND s.IsMember = 1 AND s.DbBuildingNumber = " + buildingNumber.ToString() + ";";
        }

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Same snapshot as LoadStudentFeeTransactions but for the contact fee table. It also returns
    /// FamRefNum, so duplicate checks on the contact side can match both family and student.
    /// </summary>
    protected DataTable LoadContactFeeTransactions()
    {
        string strStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string strContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string strEnrollmentHistoryWI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");

        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string strExcludePrivateSchoolChoice = "";
        if (cb_wi_exclude_choice_students.Checked)
        {
            strExcludePrivateSchoolChoice = "JOIN " + strEnrollmentHistoryWI + " eht ON s.StuRefNum = eht.StuRefNum AND eht.SequenceID = (SELECT SequenceID FROM " + strEnrollmentHistoryWI + " WHERE StuRefNum = s.StuRefNum ORDER BY SequenceID DESC LIMIT 1) AND eht.IsPrivateSchoolChoiceParticipant = 0 ";
        }

        string sql = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sql = "SELECT t.AutoSequenceID , t.FamRefNum , t.StuRefNum , t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , t.IsBeenDeleted , t.Amount , t.CourseNum , t.FeeStatus " +
                  "FROM " + strContactFeeTransactions + " t " +
                  "JOIN " + strStudents + " s ON t.StuRefNum = s.StuRefNum " + strExcludePrivateSchoolChoice +
                  "WHERE t.IsBeenDeleted = 0 AND s.IsMember = 1;";
        }
        else
        {
            sql = "SELECT t.AutoSequenceID , t.FamRefNum , t.StuRefNum , t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , t.IsBeenDeleted , t.Amount , t.CourseNum , t.FeeStatus " +
                  "FROM " + strContactFeeTransactions + " t " +
                  "JOIN " + strStudents + " s ON t.StuRefNum = s.StuRefNum " + strExcludePrivateSchoolChoice +
                  "WHERE t.IsBeenDeleted = 0 AND s.IsMember = 1 AND s.DbBuildingNumber = " + buildingNumber.ToString() + ";";
        }

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns one row per member student enrolled in the selected activity for the session year,
    /// with the student's family reference and lunch status.
    /// </summary>
    protected DataTable LoadStudentDataByActivity()
    {
        string strStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string strStudentContactRef = "StuContactRef";
        string strStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string strActivitiesStudent = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        // District mode reads the activity enrollment table name from the thread-safe helper
        // called with 0; building mode uses the building-specific name from the line above.
        string strActivitiesStudentThreadSafe = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);
        string strEnrollmentHistoryWI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");

        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string strExcludePrivateSchoolChoice = "";
        if (cb_wi_exclude_choice_students.Checked)
        {
            strExcludePrivateSchoolChoice = "JOIN " + strEnrollmentHistoryWI + " eht ON s.StuRefNum = eht.StuRefNum AND eht.SequenceID = (SELECT SequenceID FROM " + strEnrollmentHistoryWI + " WHERE StuRefNum = s.StuRefNum ORDER BY SequenceID DESC LIMIT 1) AND eht.IsPrivateSchoolChoiceParticipant = 0 ";
        }

        // Converting to Int64 and back ensures only a number enters the SQL text; a non-numeric
        // selection throws FormatException before any query runs.
        string activity = Convert.ToInt64(ddl_activities.SelectedValue).ToString();
        int strYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        string sql = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // FamRefNum becomes 0 when there is no contact reference with RecordType 8, which
            // sends the fee to the student table. LunchStatus becomes 'P' when the student has no
            // lunch row, which picks the full price. DISTINCT collapses repeated enrollment rows.
            sql = "SELECT DISTINCT s.StuRefNum , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                  "FROM " + strStudents + " s " +
                  "JOIN " + strActivitiesStudentThreadSafe + " act ON s.StuRefNum = act.StuRefNum " +
                  "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                  "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                  "WHERE s.IsMember = 1 AND act.Year = " + strYear.ToString() + " AND act.ActivityCodeSequenceID = " + activity + ";";
        }
        else
        {
            sql = "SELECT DISTINCT s.StuRefNum , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                  "FROM " + strStudents + " s " +
                  "JOIN " + strActivitiesStudent + " act ON s.StuRefNum = act.StuRefNum " +
                  "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                  "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                  "WHERE s.DbBuildingNumber = " + buildingNumber.ToString() + " AND s.IsMember = 1 AND act.Year = " + strYear.ToString() + " AND act.ActivityCodeSequenceID = " + activity + ";";
        }

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns member students of the selected grade, or of all grades except 98, with family
    /// reference and lunch status defaulted as in the activity query.
    /// </summary>
    protected DataTable LoadStudentDataByGrade()
    {
        string strStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string strStudentContactRef = "StuContactRef";
        string strStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string strEnrollmentHistoryWI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");

        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string strExcludePrivateSchoolChoice = "";
        if (cb_wi_exclude_choice_students.Checked)
        {
            strExcludePrivateSchoolChoice = "JOIN " + strEnrollmentHistoryWI + " eht ON s.StuRefNum = eht.StuRefNum AND eht.SequenceID = (SELECT SequenceID FROM " + strEnrollmentHistoryWI + " WHERE StuRefNum = s.StuRefNum ORDER BY SequenceID DESC LIMIT 1) AND eht.IsPrivateSchoolChoiceParticipant = 0 ";
        }

        string grade = ddl_grades.SelectedValue;
        string sql = "";

        // "All" covers every grade except 98, the Adults value.
        if (grade == "All")
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                sql = "SELECT s.StuRefNum , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                      "FROM " + strStudents + " s " +
                      "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                      "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                      "WHERE s.IsMember = 1 AND s.Grade <> 98;";
            }
            else
            {
                sql = "SELECT s.StuRefNum , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                      "FROM " + strStudents + " s " +
                      "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                      "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                      "WHERE s.DbBuildingNumber = " + buildingNumber.ToString() + " AND s.Grade <> 98 AND s.IsMember = 1;";
            }
        }
        else
        {
            string strWhereGradeSpecific = "";
            // A value containing "K" is read as kindergarten, and the character at index 1 is the
            // group. For example, "K2" becomes "AND s.Grade = 0 AND s.KindergartenGroup = 2".
            if (grade.Contains("K") == true)
            {
                string strKLevel = Convert.ToInt64(grade.Substring(1, 1)).ToString();
                strWhereGradeSpecific = "AND s.Grade = 0 AND s.KindergartenGroup = " + strKLevel + " ";
            }
            else
            {
                // Any other value must be numeric, and Convert.ToInt64 throws on text such as the
                // "-" placeholder. "98" selects Adults.
                strWhereGradeSpecific = "AND s.Grade = " + Convert.ToInt64(grade).ToString() + " ";
            }

            if (Lic_Specs.LoggedIntoDistrict())
            {
                // There is no DISTINCT here, so a student with more than one contact reference of
                // RecordType 8 appears once per reference, and each row is charged under its own
                // FamRefNum.
                sql = "SELECT s.StuRefNum , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                      "FROM " + strStudents + " s " +
                      "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                      "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                      "WHERE s.IsMember = 1 " + strWhereGradeSpecific + ";";
            }
            else
            {
                sql = "SELECT s.StuRefNum , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                      "FROM " + strStudents + " s " +
                      "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                      "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                      "WHERE s.DbBuildingNumber = " + buildingNumber.ToString() + " AND s.IsMember = 1 " + strWhereGradeSpecific + ";";
            }
        }
        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns one row per member student and scheduled section, limited to the current building.
    /// Grade 98 and rows with Sections = 0 are excluded, and the chosen-section filter narrows the
    /// result.
    /// </summary>
    protected DataTable LoadStudentDataByCourseSection()
    {
        string strStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string strStudentContactRef = "StuContactRef";
        string strStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string strCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string strEnrollmentHistoryWI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string strExcludePrivateSchoolChoice = "";
        if (cb_wi_exclude_choice_students.Checked)
        {
            strExcludePrivateSchoolChoice = "JOIN " + strEnrollmentHistoryWI + " eht ON s.StuRefNum = eht.StuRefNum AND eht.SequenceID = (SELECT SequenceID FROM " + strEnrollmentHistoryWI + " WHERE StuRefNum = s.StuRefNum ORDER BY SequenceID DESC LIMIT 1) AND eht.IsPrivateSchoolChoiceParticipant = 0 ";
        }

        // GetCourseSectionFilter returns "" when no sections are chosen, and then every scheduled
        // section in the building matches. DISTINCT keeps the section columns, so a student in two
        // chosen sections gives two rows. The handlers process each row separately, so such a
        // student receives each selected fee twice.
        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , c.CourseNum , c.CourseName , c.CourseTermType , cs.SectionID , cs.TermCode , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                                                    "FROM " + strStudents + " s " +
                                                        "JOIN " + strSchedGrades + " sg ON s.StuRefNum = sg.StuRefNum " +
                                                        "JOIN " + strCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                        "JOIN " + strCourses + " c ON c.CourseNum = cs.CourseNum " +
                                                        "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                                                        "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                                                    "WHERE s.DbbuildingNumber = " + buildingNumber.ToString() + " AND sg.Sections <> 0 " + GetCourseSectionFilter() + "AND s.IsMember = 1 AND s.Grade <> 98;");
    }

    /// <summary>
    /// Returns one row per member student, scheduled section and fee linked to that section's
    /// course, limited to the current building. Each row carries the three price columns, so the
    /// charge handler needs no separate price lookup.
    /// </summary>
    protected DataTable LoadStudentDataByCoursesWithFees()
    {
        string strStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string strStudentContactRef = "StuContactRef";
        string strStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string strCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string strCourseFees = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseFees");
        string strFees = SqlTableDefinitions.GetAYearTablename("Fees");
        string strEnrollmentHistoryWI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string strExcludePrivateSchoolChoice = "";
        if (cb_wi_exclude_choice_students.Checked)
        {
            strExcludePrivateSchoolChoice = "JOIN " + strEnrollmentHistoryWI + " eht ON s.StuRefNum = eht.StuRefNum AND eht.SequenceID = (SELECT SequenceID FROM " + strEnrollmentHistoryWI + " WHERE StuRefNum = s.StuRefNum ORDER BY SequenceID DESC LIMIT 1) AND eht.IsPrivateSchoolChoiceParticipant = 0 ";
        }

        // The inner joins to the course-fee and fee tables drop courses with no linked fee, so
        // only fee-bearing courses produce rows.
        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , c.CourseNum , c.CourseName , c.CourseTermType , cs.SectionID , cs.TermCode , f.FeeID , f.FeeCost , f.FeeCostReduced , f.FeeCostFree , IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                                                    "FROM " + strStudents + " s " +
                                                        "JOIN " + strSchedGrades + " sg ON s.StuRefNum = sg.StuRefNum " +
                                                        "JOIN " + strCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                        "JOIN " + strCourses + " c ON c.CourseNum = cs.CourseNum " +
                                                        "JOIN " + strCourseFees + " cf ON c.CourseNum = cf.CourseNum " +
                                                        "JOIN " + strFees + " f ON cf.FeeID = f.FeeID " +
                                                        "LEFT JOIN " + strStudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 " +
                                                        "LEFT JOIN " + strStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " + strExcludePrivateSchoolChoice +
                                                    "WHERE s.DbbuildingNumber = " + buildingNumber.ToString() + " AND sg.Sections <> 0 AND s.IsMember = 1 AND s.Grade <> 98;");
    }

    /// <summary>
    /// Builds one string holding an INSERT for every new charge, then runs it in batches of 1000
    /// statements. Amounts are stored as negative cents.
    /// </summary>
    protected void btn_load_charges_Click(object sender, EventArgs e)
    {
        string strStudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string strContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        lbl_results.Text = "";

        string strLoadType = rbl_load.SelectedValue;
        // Escaped because it is placed inside single quotes in each INSERT.
        string userName = MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName);
        string dbTransactionDate = Common_thread_safe.ReformatDateForMySQL(txt_charge_date.Text);
        string feeDueDate = txt_due_date.Text;

        // The due date is optional. It becomes either a quoted MySQL-format date or the bare word
        // NULL, and is spliced into the VALUES list without further quoting.
        if (feeDueDate != "")
        {
            feeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
        }
        else
        {
            feeDueDate = "NULL";
        }

        string feeComment = txt_comment.Text;
        // The comment goes through StringCleaner and is then quoted, or becomes NULL when empty;
        // it is shared by every inserted row.
        if (feeComment != "")
        {
            feeComment = Common_thread_safe.StringCleaner(feeComment);
            feeComment = "'" + feeComment + "'";
        }
        else
        {
            feeComment = "NULL";
        }

        // Both snapshots are taken once, before the loop. Rows added by this click are not in
        // them, so the duplicate checks only guard against transactions that existed before the
        // click.
        DataTable dtStudentFeeTrans = LoadStudentFeeTransactions();
        DataTable dtContactFeeTrans = LoadContactFeeTransactions();
        string sql = "";

        switch (strLoadType)
        {
            case "G":
            case "A":
            case "CS":
                {
                    // Exactly one of the three loaders below fills dt, depending on the load mode.
                    DataTable dt = new DataTable();
                    if (strLoadType == "A")
                    {
                        dt = LoadStudentDataByActivity();
                    }
                    if (strLoadType == "G")
                    {
                        dt = LoadStudentDataByGrade();
                    }
                    if (strLoadType == "CS")
                    {
                        dt = LoadStudentDataByCourseSection();
                    }

                    // Full fee price table, searched by FeeID for each selected fee.
                    DataTable dtFees = Fees.LoadFeePrices();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long stuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                        long famRefNum = Convert.ToInt64(dt.Rows[i]["FamRefNum"]);
                        string lunchStatus = dt.Rows[i]["LunchStatus"].ToString();
                        // These modes leave FeeStatus and CourseNum NULL, which is why the
                        // duplicate checks below require "CourseNum IS NULL".
                        string feeStatusLunch = "NULL";
                        string feeCourseNum = "NULL";

                        for (int c = 0; c < lbox_fees.Items.Count; c++)
                        {
                            if (lbox_fees.Items[c].Selected)
                            {
                                int feeID = Convert.ToInt32(lbox_fees.Items[c].Value);

                                int feeAmtInCents = 0;
                                double feeCost = 0D;
                                DataRow[] drFees = dtFees.Select("FeeID = " + feeID.ToString());

                                // When no price row matches, feeAmtInCents stays 0. That still
                                // passes the "<= 0" test, so a zero-amount charge is inserted
                                // unless one already exists.
                                if (drFees.Length > 0)
                                {
                                    // Price by lunch status: 'P' and any unknown code take
                                    // FeeCost, 'R' takes FeeCostReduced and 'F' takes FeeCostFree.
                                    switch (lunchStatus)
                                    {
                                        case "P":
                                            feeCost = Convert.ToDouble(drFees[0]["FeeCost"]);
                                            break;
                                        case "R":
                                            feeCost = Convert.ToDouble(drFees[0]["FeeCostReduced"]);
                                            break;
                                        case "F":
                                            feeCost = Convert.ToDouble(drFees[0]["FeeCostFree"]);
                                            break;
                                        default:
                                            feeCost = Convert.ToDouble(drFees[0]["FeeCost"]);
                                            break;
                                    }
                                    // Charges are negative cents; a FeeCost of 12.50 gives -1250.
                                    feeAmtInCents = Convert.ToInt32(feeCost * -100.0D);
                                }

                                // A non-zero family reference sends the charge to the contact
                                // table, keyed by family and student; otherwise it goes to the
                                // student table.
                                if (famRefNum != 0L)
                                {
                                    // Skips the charge when the same family, student, fee and
                                    // amount already exist with no course, and adds only zero or
                                    // negative amounts. Each statement ends in ';', which the
                                    // batching below splits on.
                                    if (dtContactFeeTrans.Select("FamRefNum = " + famRefNum.ToString() + " AND StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString() + " AND Amount = " + feeAmtInCents.ToString() + " AND CourseNum IS NULL").Length == 0 && feeAmtInCents <= 0)
                                    {
                                        sql = sql + "INSERT INTO " + strContactFeeTransactions + " (FamRefNum, StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                    "VALUES(" + famRefNum.ToString() + ", " + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + feeAmtInCents.ToString() + ", " + feeID.ToString() + ", " + feeStatusLunch + ", " + feeComment + ", " + feeCourseNum + ", " + feeDueDate + ", 0, NULL, '" + userName + "', NOW());";
                                    }
                                }
                                else
                                {
                                    // Same duplicate rule for the student table, matched on
                                    // student, fee, amount and no course.
                                    if (dtStudentFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString() + " AND Amount = " + feeAmtInCents.ToString() + " AND CourseNum IS NULL").Length == 0 && feeAmtInCents <= 0)
                                    {
                                        sql = sql + "INSERT INTO " + strStudentFeeTransactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                    "VALUES(" + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + feeAmtInCents.ToString() + ", " + feeID.ToString() + ", " + feeStatusLunch + ", " + feeComment + ", " + feeCourseNum + ", " + feeDueDate + ", 0, NULL, '" + userName + "', NOW());";
                                    }
                                }
                            }
                        }
                    }
                }
                break;
            // Course-fee mode: every row of the course and fee query is a candidate. The term
            // rules below stop the same course from being charged more than once across its
            // sections.
            case "C":
                {
                    DataTable dt = LoadStudentDataByCoursesWithFees();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        bool createTransaction = true;

                        long stuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                        long famRefNum = Convert.ToInt64(dt.Rows[i]["FamRefNum"]);
                        string lunchStatus = dt.Rows[i]["LunchStatus"].ToString();
                        int courseNum = Convert.ToInt32(dt.Rows[i]["CourseNum"]);
                        int courseTermType = Convert.ToInt32(dt.Rows[i]["CourseTermType"]);
                        int termCode = Convert.ToInt32(dt.Rows[i]["TermCode"]);
                        int feeID = Convert.ToInt32(dt.Rows[i]["FeeID"]);
                        string feeStatusLunch = "NULL";

                        int feeAmtInCents = 0;

                        // For CourseTermType 1, a TermCode 3 row is skipped when the same student
                        // has a TermCode 2 row of the same course in dt.
                        if (courseTermType == 1 && termCode == 3)
                        {
                            string sql_term2 = "StuRefNum = " + stuRefNum.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND CourseTermType = " + courseTermType.ToString() + " AND TermCode = 2";
                            if (dt.Select(sql_term2).Length > 0)
                            {
                                createTransaction = false;
                            }
                        }

                        // For CourseTermType 17, a TermCode 9 row is skipped when an 8 row exists,
                        // and a 10 row is skipped when an 8 or 9 row exists. So the lowest of 8, 9
                        // and 10 that is present carries the charge; with only 9 and 10, the 9 row
                        // is charged.
                        if (courseTermType == 17)
                        {
                            if (termCode == 9)
                            {
                                string sql_5and6 = "StuRefNum = " + stuRefNum.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND CourseTermType = " + courseTermType.ToString() + " AND TermCode IN (8)";
                                if (dt.Select(sql_5and6).Length > 0)
                                {
                                    createTransaction = false;
                                }
                            }
                            if (termCode == 10)
                            {
                                string sql_5678 = "StuRefNum = " + stuRefNum.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND CourseTermType = " + courseTermType.ToString() + " AND TermCode IN (8,9)";
                                if (dt.Select(sql_5678).Length > 0)
                                {
                                    createTransaction = false;
                                }
                            }
                        }

                        if (createTransaction == true)
                        {
                            // Here the price column is converted straight to an int and negated,
                            // with no multiplication by 100 as in the other path. A FeeCost of 25
                            // gives -25.
                            switch (lunchStatus)
                            {
                                case "P":
                                    feeAmtInCents = Convert.ToInt32(dt.Rows[i]["FeeCost"]);
                                    break;
                                case "R":
                                    feeAmtInCents = Convert.ToInt32(dt.Rows[i]["FeeCostReduced"]);
                                    break;
                                case "F":
                                    feeAmtInCents = Convert.ToInt32(dt.Rows[i]["FeeCostFree"]);
                                    break;
                                default:
                                    feeAmtInCents = Convert.ToInt32(dt.Rows[i]["FeeCost"]);
                                    break;
                            }
                            feeAmtInCents = feeAmtInCents * (-1);

                            if (famRefNum != 0L)
                            {
                                // The contact-side duplicate check here matches on student, fee,
                                // course and amount, but not on family.
                                if (dtContactFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND Amount = " + feeAmtInCents.ToString()).Length == 0 && feeAmtInCents <= 0)
                                {
                                    sql = sql + "INSERT INTO " + strContactFeeTransactions + " (FamRefNum, StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                "VALUES(" + famRefNum.ToString() + ", " + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + feeAmtInCents.ToString() + ", " + feeID.ToString() + ", " + feeStatusLunch + ", " + feeComment + ", " + courseNum.ToString() + ", " + feeDueDate + ", 0, NULL, '" + userName + "', Now());";
                                }
                            }
                            else
                            {
                                // The student-side check matches the same fields, and the
                                // CourseNum is written into the row so later runs find it.
                                if (dtStudentFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND Amount = " + feeAmtInCents.ToString()).Length == 0 && feeAmtInCents <= 0)
                                {
                                    sql = sql + "INSERT INTO " + strStudentFeeTransactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                "VALUES(" + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + feeAmtInCents.ToString() + ", " + feeID.ToString() + ", " + feeStatusLunch + ", " + feeComment + ", " + courseNum.ToString() + ", " + feeDueDate + ", 0, NULL, '" + userName + "', Now());";
                                }
                            }
                        }
                    }
                }
                break;
        }
        // Splits the accumulated text back into statements and runs them in groups.
        if (sql != "")
        {
            string sql_subset = "";

            // Every statement ends in ';', so the last element of the split is the empty text
            // after the final one, and Length - 1 is the statement count.
            string[] sqlLines = sql.Split(';');
            int counter = 0;
            for (int lineIndex = 0; lineIndex < sqlLines.Length - 1; lineIndex++)
            {
                sql_subset = sql_subset + sqlLines[lineIndex] + ";";
                counter++;
                // Each group of 1000 statements runs through RunNonQueryTransaction. For example,
                // 2500 statements run as groups of 1000, 1000 and 500.
                if (counter >= 1000)
                {
                    if (sql_subset != "")
                    {
                        DataAccess.RunNonQueryTransaction(sql_subset);
                        sql_subset = "";
                        counter = 0;
                    }
                }
            }
            // Runs the group left over after the last full 1000.
            if (counter > 0)
            {
                if (sql_subset != "")
                {
                    DataAccess.RunNonQueryTransaction(sql_subset);
                    sql_subset = "";
                    counter = 0;
                }
            }
            // Reports the number of INSERT statements built, e.g. "2500 Charges have been loaded."
            lbl_results.Text = (sqlLines.Length - 1).ToString() + " Charges have been loaded.";
        }
        else
        {
            lbl_results.Text = "There were no new charges to load.";
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Posts a credit of the entered amount for each student and fee. Each credit is inserted at
    /// once to get its new id, which then links it to a matching existing charge in the payments
    /// table.
    /// </summary>
    protected void btn_load_credits_Click(object sender, EventArgs e)
    {
        string strStudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string strContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string strStudentFeePayments = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
        string strContactFeePayments = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        lbl_results.Text = "";

        string strLoadType = rbl_load.SelectedValue;
        string userName = MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Credits use the credit date field rather than the charge date.
        string dbTransactionDate = Common_thread_safe.ReformatDateForMySQL(txt_credit_date.Text);
        string feeComment = txt_comment.Text;

        if (feeComment != "")
        {
            feeComment = Common_thread_safe.StringCleaner(feeComment);
            feeComment = "'" + feeComment + "'";
        }
        else
        {
            feeComment = "NULL";
        }

        DataTable dtStudentFeeTrans = LoadStudentFeeTransactions();
        DataTable dtContactFeeTrans = LoadContactFeeTransactions();
        // Counts the credit rows inserted, for the result message.
        int recordCounter = 0;

        switch (strLoadType)
        {
            case "G":
            case "A":
            case "CS":
                {
                    DataTable dt = new DataTable();
                    if (strLoadType == "A")
                    {
                        dt = LoadStudentDataByActivity();
                    }
                    if (strLoadType == "G")
                    {
                        dt = LoadStudentDataByGrade();
                    }
                    if (strLoadType == "CS")
                    {
                        dt = LoadStudentDataByCourseSection();
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long stuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                        long famRefNum = Convert.ToInt64(dt.Rows[i]["FamRefNum"]);
                        // These modes store no course, and the duplicate check below requires
                        // CourseNum IS NULL.
                        string courseNum = "NULL";
                        string lunchStatus = dt.Rows[i]["LunchStatus"].ToString();
                        // Every credit is written with FeeStatus 'R', and the duplicate check
                        // looks for that same status.
                        string feeStatusLunch = "'R'";

                        for (int c = 0; c < lbox_fees.Items.Count; c++)
                        {
                            if (lbox_fees.Items[c].Selected)
                            {
                                int feeID = Convert.ToInt32(lbox_fees.Items[c].Value);
                                int FeeAmount = 0;
                                // The same amount is used for every fee and student; 15.25 entered
                                // gives 1525 cents.
                                FeeAmount = Convert.ToInt32(Convert.ToDouble(txt_credit_amount.Text) * 100.0D);

                                if (famRefNum != 0L)
                                {
                                    // Skips when this family and student already have a credit
                                    // (TransactionType 0) of the same amount, with no course and
                                    // status 'R'. Only positive amounts are posted, so an entry of
                                    // zero or less inserts nothing. With several fees selected,
                                    // each fee still gets its own credit, because credits from
                                    // this click are not in the snapshot.
                                    if (dtContactFeeTrans.Select("FamRefNum = " + famRefNum.ToString() + " AND StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = 0 AND Amount = " + FeeAmount.ToString() + " AND CourseNum IS NULL AND FeeStatus = 'R'").Length == 0 && FeeAmount > 0)
                                    {
                                        int feeChargeID = 0;
                                        // Finds the first existing charge for this family, student
                                        // and selected fee. Its AutoSequenceID becomes the
                                        // ChargeID link, and 0 means none was found.
                                        DataRow[] drCharges = dtContactFeeTrans.Select("FamRefNum = " + famRefNum.ToString() + " AND StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString());
                                        if (drCharges.Length > 0)
                                        {
                                            feeChargeID = Convert.ToInt32(drCharges[0]["AutoSequenceID"]);
                                        }

                                        // The credit row uses TransactionType 0 and no due date;
                                        // RunInsertTranReturnIdentity returns its new
                                        // AutoSequenceID for the payment link.
                                        int paymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + strContactFeeTransactions + " (FamRefNum, StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                                                                    "VALUES(" + famRefNum.ToString() + ", " + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + FeeAmount.ToString() + ", 0, " + feeStatusLunch + ", " + feeComment + ", " + courseNum + ", NULL, 0, NULL, '" + userName + "', NOW());");
                                        recordCounter++;

                                        if (feeChargeID != 0)
                                        {
                                            // Links the new credit to the charge for the full
                                            // credit amount; no link row is written when no charge
                                            // was found.
                                            DataAccess.RunSqlQuerywithDataTable("INSERT INTO " + strContactFeePayments + " (PaymentID, ChargeID, PaymentAmount) VALUES(" + paymentID.ToString() + ", " + feeChargeID.ToString() + ", " + FeeAmount.ToString() + ");");
                                        }
                                    }
                                }
                                else
                                {
                                    // Same duplicate rule for the student table, matched on
                                    // student, credit type, amount, no course and status 'R'.
                                    if (dtStudentFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = 0 AND Amount = " + FeeAmount.ToString() + " AND CourseNum IS NULL AND FeeStatus = 'R'").Length == 0 && FeeAmount > 0)
                                    {
                                        int feeChargeID = 0;
                                        // First existing charge of the selected fee for this
                                        // student; it supplies the ChargeID for the student
                                        // payment link.
                                        DataRow[] drCharges = dtStudentFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString());
                                        if (drCharges.Length > 0)
                                        {
                                            feeChargeID = Convert.ToInt32(drCharges[0]["AutoSequenceID"]);
                                        }

                                        int paymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + strStudentFeeTransactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                                                                    "VALUES(" + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + FeeAmount.ToString() + ", 0, " + feeStatusLunch + ", " + feeComment + ", " + courseNum + ", NULL, 0, NULL, '" + userName + "', NOW());");
                                        recordCounter++;

                                        if (feeChargeID != 0)
                                        {
                                            // Student-side payment link, written only when a
                                            // charge was found.
                                            DataAccess.RunSqlQuerywithDataTable("INSERT INTO " + strStudentFeePayments + " (PaymentID, ChargeID, PaymentAmount) VALUES(" + paymentID.ToString() + ", " + feeChargeID.ToString() + ", " + FeeAmount.ToString() + ");");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                break;
            // Course-fee credits take each fee from the course rows instead of the fee list and
            // use the same term-skip rules as charges. Because a course can have several fees, one
            // student and course can receive one credit per linked fee.
            case "C":
                {
                    DataTable dt = LoadStudentDataByCoursesWithFees();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        bool createTransaction = true;

                        long stuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                        long famRefNum = Convert.ToInt64(dt.Rows[i]["FamRefNum"]);
                        string lunchStatus = dt.Rows[i]["LunchStatus"].ToString();
                        int courseNum = Convert.ToInt32(dt.Rows[i]["CourseNum"]);
                        int courseTermType = Convert.ToInt32(dt.Rows[i]["CourseTermType"]);
                        int termCode = Convert.ToInt32(dt.Rows[i]["TermCode"]);
                        int feeID = Convert.ToInt32(dt.Rows[i]["FeeID"]);
                        string feeStatusLunch = "'R'";
                        int FeeAmount = 0;
                        // Converted on each row from the same text, so every credit in this mode
                        // carries the same amount.
                        FeeAmount = Convert.ToInt32(Convert.ToDouble(txt_credit_amount.Text) * 100.0D);

                        if (courseTermType == 1 && termCode == 3)
                        {
                            string sql_term2 = "StuRefNum = " + stuRefNum.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND CourseTermType = " + courseTermType.ToString() + " AND TermCode = 2";
                            if (dt.Select(sql_term2).Length > 0)
                            {
                                createTransaction = false;
                            }
                        }
                        if (courseTermType == 17)
                        {
                            if (termCode == 9)
                            {
                                string sql_5and6 = "StuRefNum = " + stuRefNum.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND CourseTermType = " + courseTermType.ToString() + " AND TermCode IN (8)";
                                if (dt.Select(sql_5and6).Length > 0)
                                {
                                    createTransaction = false;
                                }
                            }
                            if (termCode == 10)
                            {
                                string sql_5678 = "StuRefNum = " + stuRefNum.ToString() + " AND CourseNum = " + courseNum.ToString() + " AND CourseTermType = " + courseTermType.ToString() + " AND TermCode IN (8,9)";
                                if (dt.Select(sql_5678).Length > 0)
                                {
                                    createTransaction = false;
                                }
                            }
                        }

                        if (createTransaction == true)
                        {
                            if (famRefNum != 0L)
                            {
                                // Skips when the student already has a credit of this amount for
                                // this course with status 'R'; the family is not part of the
                                // match.
                                if (dtContactFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = 0 AND CourseNum = " + courseNum.ToString() + " AND Amount = " + FeeAmount.ToString() + " AND FeeStatus = 'R'").Length == 0 && FeeAmount > 0)
                                {
                                    int feeChargeID = 0;
                                    // The charge lookup matches family, student and fee but not
                                    // course, so the first charge of that fee links even if it
                                    // belongs to another course.
                                    DataRow[] drCharges = dtContactFeeTrans.Select("FamRefNum = " + famRefNum.ToString() + " AND StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString());
                                    if (drCharges.Length > 0)
                                    {
                                        feeChargeID = Convert.ToInt32(drCharges[0]["AutoSequenceID"]);
                                    }

                                    int paymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + strContactFeeTransactions + " (FamRefNum, StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                                                                    "VALUES(" + famRefNum.ToString() + ", " + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + FeeAmount.ToString() + ", 0, " + feeStatusLunch + ", " + feeComment + ", " + courseNum.ToString() + ", NULL, 0, NULL, '" + userName + "', NOW());");
                                    recordCounter++;

                                    if (feeChargeID != 0)
                                    {
                                        DataAccess.RunSqlQuerywithDataTable("INSERT INTO " + strContactFeePayments + " (PaymentID, ChargeID, PaymentAmount) VALUES(" + paymentID.ToString() + ", " + feeChargeID.ToString() + ", " + FeeAmount.ToString() + ");");
                                    }
                                }
                            }
                            else
                            {
                                // Student-side check, matched on student, credit type, course,
                                // amount and status 'R'.
                                if (dtStudentFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = 0 AND CourseNum = " + courseNum.ToString() + " AND Amount = " + FeeAmount.ToString() + " AND FeeStatus = 'R'").Length == 0 && FeeAmount > 0)
                                {
                                    int feeChargeID = 0;
                                    // First student charge of this fee, again without a course
                                    // match.
                                    DataRow[] drCharges = dtStudentFeeTrans.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = " + feeID.ToString());
                                    if (drCharges.Length > 0)
                                    {
                                        feeChargeID = Convert.ToInt32(drCharges[0]["AutoSequenceID"]);
                                    }

                                    int paymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + strStudentFeeTransactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                                                                                                    "VALUES(" + stuRefNum.ToString() + ", '" + dbTransactionDate + "', " + FeeAmount.ToString() + ", 0, " + feeStatusLunch + ", " + feeComment + ", " + courseNum.ToString() + ", NULL, 0, NULL, '" + userName + "', NOW());");
                                    recordCounter++;

                                    if (feeChargeID != 0)
                                    {
                                        DataAccess.RunSqlQuerywithDataTable("INSERT INTO " + strStudentFeePayments + " (PaymentID, ChargeID, PaymentAmount) VALUES(" + paymentID.ToString() + ", " + feeChargeID.ToString() + ", " + FeeAmount.ToString() + ");");
                                    }
                                }
                            }
                        }
                    }
                }
                break;
        }
        // Unlike the charge handler, which counts statements built, this reports the rows actually
        // inserted.
        if (recordCounter > 0)
        {
            lbl_results.Text = recordCounter.ToString() + " Credits have been loaded.";
        }
        else
        {
            lbl_results.Text = "There were no new credits to load.";
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the activity list from the district or building activity definitions, sorted by name,
    /// and drops the Activity mode when there are none.
    /// </summary>
    protected void LoadActivities()
    {
        string strActivitiesDefsMain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string strActivitiesDefsMainThreadSafe = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);

        string sql = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // District mode uses the thread-safe helper called with 0 for the table name; building
            // mode uses the building table.
            sql = "SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + strActivitiesDefsMainThreadSafe + " ORDER BY ActivityName;";
        }
        else
        {
            sql = "SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + strActivitiesDefsMain + " ORDER BY ActivityName;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
        ddl_activities.DataTextField = "ActivityName";
        // AutoSequenceID is the value, and LoadStudentDataByActivity matches it against
        // ActivityCodeSequenceID.
        ddl_activities.DataValueField = "AutoSequenceID";
        ddl_activities.DataSource = dt;
        ddl_activities.DataBind();

        // Removal needs an equal text and value pair, so "Activity"/"A" must match the markup item
        // exactly.
        if (ddl_activities.Items.Count == 0)
        {
            rbl_load.Items.Remove(new ListItem("Activity", "A"));
        }
    }

    /// <summary>
    /// Load-on-demand for the course picker. e.Text is the text typed so far; it is cleaned, and at
    /// most 150 matching sections are bound.
    /// </summary>
    protected void rcb_courses_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string strFilter = "LIMIT 150";
        DataTable dt = LoadCourses(strFilter, Common_thread_safe.StringCleaner(e.Text));

        rcb_courses.DataTextField = "CourseName";
        rcb_courses.DataValueField = "CourseNumberSection";
        rcb_courses.DataSource = dt;
        rcb_courses.DataBind();
    }

    /// <summary>
    /// limit is appended as-is at the end of the query, and filterString is matched inside LIKE
    /// patterns. Each returned row is one course section.
    /// </summary>
    protected DataTable LoadCourses(string limit, string filterString)
    {
        string strCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string strTermCodes = "Static_Terms";

        short currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The value joins course number and section with 'X', so course 1203 section 4 becomes
        // "1203X4"; GetCourseSectionFilter splits on that 'X'.
        string GetDatasql = "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";

        // From 2021 on, the label starts with UserCourseID, and earlier years use CourseNum. The
        // label reads id-term-period-teacher-name, with an empty teacher part when the section has
        // no teacher match.
        if (currentYear >= 2021)
        {
            GetDatasql = GetDatasql + ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        else
        {
            GetDatasql = GetDatasql + ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }

        // The WHERE conditions on cs columns drop courses with no matching section, so the LEFT
        // JOIN to sections behaves like an inner join. They also drop sections with TermCode 0 or
        // Period 255.
        GetDatasql = GetDatasql + ", c.CourseNum AS CourseNumber , c.CourseName AS CourseNameShort , tc.TermCodeDescShort , cs.Period , IFNULL(t.Teacher,'') AS Teacher FROM " + strCourses + " c " +
                                        "LEFT JOIN " + strCourseSections + " cs ON c.CourseNum = cs.CourseNum " +
                                        "LEFT JOIN " + strTermCodes + " tc ON tc.TermCode = cs.TermCode " +
                                        "LEFT JOIN " + strTeachers + " t ON cs.Teacher = t.TeacherNumber " +
                                    "WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL ";

        if (currentYear >= 2021)
        {
            // The typed text is matched anywhere in the course name with '*' appended, or in
            // UserCourseID. Rows are ordered numerically by UserCourseID, then by term and period.
            GetDatasql = GetDatasql + "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.UserCourseID LIKE '%" + filterString + "%') ORDER BY CAST(c.UserCourseID AS SIGNED), cs.TermCode, cs.Period " + limit + ";";
        }
        else
        {
            // Before 2021 the search and ordering use CourseNum instead of UserCourseID.
            GetDatasql = GetDatasql + "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.CourseNum LIKE '%" + filterString + "%') ORDER BY c.CourseNum, cs.TermCode, cs.Period " + limit + ";";
        }

        return DataAccess.RunSqlQuerywithDataTable(GetDatasql);
    }

    /// <summary>
    /// Adds the picked section to the chosen list, then clears the picker for the next search. Add
    /// does not check for duplicates, so the same section can be listed twice.
    /// </summary>
    protected void rcb_courses_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = rcb_courses.SelectedValue;
        li.Text = rcb_courses.Text;

        // An empty value means nothing was actually picked, and no item is added.
        if (li.Value != "")
        {
            lbox_selected_courses.Items.Add(li);
            lbox_selected_courses.DataBind();
        }
        rcb_courses.SelectedValue = "";
        rcb_courses.Text = "";
        rcb_courses.Focus();
        update_panel_main.Update();
    }

    /// <summary>
    /// Clicking a chosen section removes it. Remove matches an item whose value and text both equal
    /// the selected one.
    /// </summary>
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem thisOne = new ListItem();
        thisOne.Value = lbox_selected_courses.SelectedItem.Value;
        thisOne.Text = lbox_selected_courses.SelectedItem.Text;
        lbox_selected_courses.Items.Remove(thisOne);
        update_panel_main.Update();
    }

    /// <summary>
    /// Builds the SQL fragment that limits LoadStudentDataByCourseSection to the chosen sections,
    /// or returns "" when none are chosen.
    /// </summary>
    protected string GetCourseSectionFilter()
    {
        string sql = "";
        if (lbox_selected_courses.Items.Count > 0)
        {
            sql = "AND (";
            for (int c = 0; c < lbox_selected_courses.Items.Count; c++)
            {
                string courseData = lbox_selected_courses.Items[c].Value;
                int count = courseData.Length;
                // Splits at the first 'X'. For "1203X4", pos is 4, the course number is "1203" and
                // the section is "4".
                int pos = courseData.IndexOf('X');
                int start = pos + 1;
                // Converting both parts to Int64 and back lets only numbers into the SQL; a
                // malformed value throws FormatException.
                string courseNum = Convert.ToInt64(courseData.Substring(0, pos)).ToString();
                string sectionID = Convert.ToInt64(courseData.Substring(start, count - start)).ToString();

                sql = sql + "(cs.CourseNum = " + courseNum + " AND cs.SectionID = " + sectionID + ") OR ";
            }
            // Removes the trailing "OR " (three characters) and closes the group. Two sections
            // give "AND ((cs.CourseNum = 1203 AND cs.SectionID = 4) OR (cs.CourseNum = 1310 AND
            // cs.SectionID = 1) ) ".
            sql = sql.Remove(sql.Length - 3, 3);
            sql = sql + ") ";
        }
        return sql;
    }

    /// <summary>
    /// Decides whether loading is allowed from the prior-year import markers stored in preferences.
    /// It writes any warning into lbl_last_completed and returns the decision, which Page_Load and
    /// the type handler apply to the buttons.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        bool shouldAllowLoading = true;

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        int currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int currYear_Plus1 = currYear + 1;

        // Prior-year imports are required only after 2022, and only when data for the previous
        // school year exists.
        bool shouldCheckPriorYearBalanceImport = SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(currYear - 1), conn);
        bool isPriorYearRequired = (currYear > 2022) && shouldCheckPriorYearBalanceImport;

        lbl_last_completed.Text = "";
        string preference_Value = "";
        string last_completed_time = "";
        // Before 2024 the marker key carries the year and is stored under the current year, e.g.
        // "import_fee_account_balances2023" under 2023. From 2024 the plain key is stored under
        // the following year, e.g. under 2026 for 2025.
        if (currYear < 2024)
        {
            last_completed_time = Common_thread_safe.LoadKeyValueFromPreference(currYear, -1, "import_fee_account_balances" + currYear.ToString(), "", conn, ref preference_Value);
        }
        else
        {
            last_completed_time = Common_thread_safe.LoadKeyValueFromPreference(currYear_Plus1, -1, "import_fee_account_balances", "", conn, ref preference_Value);
        }

        // Blocked when the fee-balance import has no recorded completion and prior-year data makes
        // it required.
        if (string.IsNullOrEmpty(last_completed_time) && isPriorYearRequired)
        {
            lbl_last_completed.Text = "Import Fee Account Balances from Prior Year before running this process.";
            shouldAllowLoading = false;
        }
        else if (currYear >= 2024)
        {
            preference_Value = "";
            last_completed_time = Common_thread_safe.LoadKeyValueFromPreference(currYear_Plus1, -1, "import_lunch_status_prior_year", "", conn, ref preference_Value);

            if (string.IsNullOrEmpty(last_completed_time) && isPriorYearRequired)
            {
                lbl_last_completed.Text = "Import Lunch Status from Prior Year before using this page.";
                shouldAllowLoading = false;
            }
        }

        // The listed client numbers are always allowed, whatever the checks above found.
        int _clientNum = Lic_Specs.GetClientNumAsLong();
        switch (_clientNum)
        {
            case 533:
            case 2984:
            case 3002:
                shouldAllowLoading = true;
                break;
            default:
                break;
        }

        // The warning label shows only when loading is blocked.
        lbl_last_completed.Visible = !shouldAllowLoading;

        return shouldAllowLoading;
    }

}
