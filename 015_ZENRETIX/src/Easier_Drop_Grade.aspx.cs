/*
 * Code-behind for a page that withdraws every eligible student of one grade in the logged-in
 * building in a single batch. On first load, a user outside district mode who holds privilege 7
 * gets the destination, exit-code and grade lists filled and the attendance day set; district mode
 * only switches panels and loads nothing. The drop button selects the matching students and builds
 * one batch of UPDATE statements across the year tables. Only Iowa buildings also get their
 * enrollment history updated. The button is disabled after a run, or when no days are defined.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using GalmeNia;
using RalraTo;
using NorleTro;

public class easier_drop_grade : System.Web.UI.Page
{
    /// <summary>
    /// Month and day are not zero-padded, so this gives month/day/year text such as 3/7 followed by
    /// the four-digit year.
    /// </summary>
    string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Label lbl_physical_date;
    protected TextBox txt_days;
    protected Label lbl_grades;
    protected DropDownList ddl_grade;
    protected Label lbl_exit_code;
    protected DropDownList ddl_exit_code;
    protected Label lbl_destination;
    protected DropDownList ddl_destination;
    protected Label Label2;
    protected TextBox txt_destination;
    protected Label lbl_message;
    protected Label lbl_no_days_warning;
    protected Button btn_drop;
    protected Label lbl_done;
    protected LinkButton lb_student_data;
    protected LinkButton lb_report_for_day;
    protected LinkButton lb_report_by_student;
    protected LinkButton lb_contacts;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Lists are loaded only on the first request, so a postback keeps the user's selections in
        // view state.
        if (!Page.IsPostBack)
        {

            // In district mode the method returns here, so the privilege check and list loading
            // below run only for a building login.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            //## Security - make sure user has permissions to be here
            Boolean IsAuth = CurrentUserSettings.GetCurrentUserPriv(7);
            // Redirect ends the response, so an unauthorized user never reaches the list loading.
            if (!IsAuth)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            }


            LoadSelectionInfo();
            LoadDay();

        }


    }


    /// <summary>
    /// Fills the date box from the first row of the day list; later code reformats that text for
    /// the enrollment exit date.
    /// </summary>
    protected void LoadDay()
    {
        DataTable dtab = Common.LoadDays();

        if (dtab.Rows.Count > 0)
        {
            string dayDate = dtab.Rows[0]["DayDate"].ToString();
            this.txt_days.Text = dayDate;
        }
        else
        {
            // With no days defined there is no date to drop on, so the button is disabled and
            // greyed and a red warning is shown.
            btn_drop.Enabled = false;
            btn_drop.ForeColor = System.Drawing.Color.Gray;
            lbl_no_days_warning.Text = Attendance_thread_safe.NoDaysDefinedErrorMessage;
            lbl_no_days_warning.Enabled = true;
            lbl_no_days_warning.ForeColor = System.Drawing.Color.Red;
        }

    }//end LoadDay

    protected void LoadGrades()
    {
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "Grade";
        // Grade is both the text and the value, so the selected value can go straight into the
        // grade filter of the drop query.
        DataTable dtab = Student.LoadGradesBuilding();
        ddl_grade.DataSource = dtab;
        ddl_grade.DataBind();
        ddl_grade.SelectedIndex = 0;
    }
    protected void LoadDestinationCodes()
    {
        Lic_Specs.GetABuildingSpecsByIndex(0);
        // Get the current year because the destination codes are tied to the year
        Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable mydattab = Student.LoadEnrollmentDestinationCodes(currentYear.ToString());
        ddl_destination.DataTextField = "text";
        ddl_destination.DataValueField = "value";
        ddl_destination.DataSource = mydattab;
        ddl_destination.DataBind();
        ddl_destination.SelectedIndex = 0;

    }

    protected void LoadEnrollmentExitCodes()
    {
        // Exit codes are listed for the state of building index 0, the same state test the drop
        // button uses.
        DataTable mydattab = Student.LoadEnrollmentExitCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
        ddl_exit_code.DataTextField = "text";
        ddl_exit_code.DataValueField = "value";
        ddl_exit_code.DataSource = mydattab;
        ddl_exit_code.DataBind();
        // Code "10" is preselected; setting SelectedValue to a value that is not in the bound list
        // throws.
        ddl_exit_code.SelectedValue = "10";
    }
    protected void LoadSelectionInfo()
    {        
        // Destination codes are loaded first; the grade list is loaded last.
        LoadDestinationCodes();        
        LoadEnrollmentExitCodes();
        LoadGrades();
    }

    protected void delete()
    {

    }
    protected void btn_delete(Object sender, EventArgs e)
    {
        delete();
    }

    protected void btn_drop_Click(object sender, EventArgs e)
    {
        //*********** Directly writes to the Attendance table not a temporary
        //***********  Does NOT write to Attendance Change - so no record in Attendance Change

        //** Note that the targeted records are filtered by BOTH
        //     StuRefNum
        //      DbBuildingNumber   (Is the building num logged in)

        string currentState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // Each name is resolved to its table for the current year; the Attendance_View table is
        // used only for the join in the selection query.
        string attend_table = SqlTableDefinitions.GetAYearTablename("Attendance");
        string attendview_table = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string lastlocation_table = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string enrollment_table = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string student_table = SqlTableDefinitions.GetAYearTablename("Students");

        string exit_code = ddl_exit_code.SelectedValue;
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string destination_code = ddl_destination.SelectedValue;
        string destination = txt_destination.Text;
        // The destination is either an escaped, quoted literal or the bare word NULL, because it
        // is spliced into the SQL without quotes. For example, Ames becomes 'Ames' and an empty
        // box becomes NULL.
        if (destination != "")
        {
            destination = "'" + MySqlHelper.EscapeString(destination) + "'";
        }
        else
        {
            destination = "NULL";
        }
        // The four quotes form a single-quote literal in SQL, so last names sort with apostrophes
        // removed; O'Brien sorts as OBrien.
        string orderby = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        string gradewhere = "AND s.Grade = '" + MySqlHelper.EscapeString(ddl_grade.SelectedValue) + "' ";

        // DISTINCT over columns taken only from the students table collapses the GROUP BY rows
        // (one per attendance day) back to one row per student. Only members of the logged-in
        // building with non-empty names, attendance and state-reporting flags set, and the
        // selected grade are picked.
        DataTable dtab = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
            "s.StuRefNum , s.StudentID , s.FirstName , s.LastName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.Grade , s.IsIncludeInStateReporting , " +
            "s.IsMember , s.IsIncludeInStateReporting " +
            "FROM " + student_table + " s " +
            "LEFT JOIN " + attendview_table + " a ON s.StuRefNum = a.StuRefNum " +
            "WHERE s.LastName <> '' " +
            "AND s.FirstName <> '' " +
            "AND s.IncludeInAttendance = 1 " +
            "AND s.IsMember = 1 " +
            "AND s.DbBuildingNumber = '" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "' " +
            "AND s.IsIncludeInStateReporting = 1 " + gradewhere +
            "GROUP BY s.StuRefNum, a.DayNumber " + orderby);



        // With no matching students nothing is written, and the summary label below reports 0.
        if (dtab.Rows.Count > 0)
        {

            string ecode = ddl_exit_code.SelectedValue;
            // The date is used only in the Iowa enrollment update.
            string date = Common_thread_safe.ReformatDateForMySQL(txt_days.Text);


            //******************* Lists *******************
            string studentTxt = "";
            string attendanceTxt = "";
            string lastlocationTxt = "";
            string enrollmentTxt = "";
            //*********************************************

            for (int i = 0; i < dtab.Rows.Count; i++)
            {
                // The last-location record is made to exist before the batch runs, so the
                // last-location UPDATE has a row to change.
                string stu_ref = dtab.Rows[i]["StuRefNum"].ToString();
                //**** Make sure the last location record has a reference with the new student record
                Attendance.EnsureRecordExists_AttendanceLastLocation(stu_ref, username);

                // Clearing these three flags removes the student from this query's own filter, so
                // a repeated drop would not pick them again.
                studentTxt +=
                    "UPDATE " + student_table +
                    " SET"
                    + " IsMember = 0"               //****** Set IsMember to NOT a member ***********
                    + ", IncludeInAttendance = 0"
                    + ", IsIncludeInStateReporting = 0"
                    + " WHERE StuRefNum = " + stu_ref + ";";


                //**** Set attendance to 5 = W, 5 = W, Blank add code, selected exit code
                attendanceTxt +=
                    "UPDATE " + attend_table +
                    " SET AmCode = 5, PmCode = 5, AddCode = NULL"
                    + ", DropCode = '" + MySqlHelper.EscapeString(ecode) + "'"
                    + ", UpdateUsername = '" + MySqlHelper.EscapeString(username) + "'"
                    + ", UpdateDate = NOW()"
                    + " WHERE StuRefNum = " + stu_ref + ";";


                //**** Set the last location to the selected exit code
                lastlocationTxt +=
                    "UPDATE " + lastlocation_table +
                    " SET LastLocation = '" + MySqlHelper.EscapeString(ddl_exit_code.SelectedValue) + "'"
                    + ", UpdateUsername = '" + MySqlHelper.EscapeString(username) + "'"
                    + ", UpdateDate = NOW()"
                    + " WHERE StuRefNum = " + stu_ref + ";";


                // Only Iowa buildings get an enrollment-history update; other states get only the
                // student, attendance and last-location updates.
                if (currentState == "IA")
                {
                    //**** Update Enrollment with exit date, exit code and destination
                    enrollmentTxt +=
                        "UPDATE " + enrollment_table +
                        " SET DestinationCode = '" + MySqlHelper.EscapeString(destination_code) + "'"
                        + ", DestinationLocation = " + destination
                        + ", ExitCode = '" + MySqlHelper.EscapeString(exit_code) + "'"
                        + ", ExitDate = '" + MySqlHelper.EscapeString(date) + "'"
                        + ", UpdateUsername = '" + MySqlHelper.EscapeString(username) + "'" +
                        ", UpdateDate = NOW()"
                        + " WHERE StuRefNum = " + stu_ref + ";";
                }


            }//end for (over count of DataTable)
            
            // All statements run as one transaction call, in this order: students, then
            // attendance, then last location, then enrollment.
            DataAccess.RunNonQueryTransaction(studentTxt + attendanceTxt + lastlocationTxt + enrollmentTxt);

            // The Iowa message also points the user to the enrollment tab, because only that
            // branch changed enrollment history.
            if (currentState == "IA")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DropStudentScript", "<script language='javascript'>alert('Student records has been dropped.  An enrollment history record was updated appropriately.  You may verify the student enrollment history on the Edit Student Data screen by clicking the Enrollment Tab.'); </script>", false);

            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DropStudentScript", "<script language='javascript'>alert('Student records have been dropped.'); </script>", false);

            }

            // The exit code is reset to "1", and the button is disabled so the same batch cannot
            // be sent again from this page.
            ddl_exit_code.SelectedValue = "1";
            btn_drop.Enabled = false; //** Prevent running the drop twice

        }


        // This runs even when no student matched. The count is the number of selected students,
        // and the values are read back from the controls as they stand after the drop.
        this.lbl_done.Text = dtab.Rows.Count.ToString() + "  Student records were changed for date " + this.txt_days.Text
           + " Exit code: " + exit_code + " destination:  " + this.txt_destination.Text + " Destination Code " + ddl_destination.SelectedValue.ToString();
    }

}
