using RalraTo;
using PrireTia;
using TelmeLio;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;

public partial class edit_period_attendance : System.Web.UI.Page {
    public void loadData() {
        // Define and declare variables
        string TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string sqlCommand = "SELECT r.SchoolPeriods FROM " + TableName + " r ";
        int maxPeriods = 0;

        DataTable dtAdminInfo = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

        if (dtAdminInfo.Rows.Count > 0) {
            // SchoolPeriods comes back one larger here, and the checks below compare against it.
            // For example, SchoolPeriods 6 gives maxPeriods 7, so period rows 0 to 6 stay visible
            // and rows 7 to 9 are hidden. When there is no admin row, maxPeriods stays 0 and every
            // period row is hidden.
            maxPeriods = Convert.ToInt32(dtAdminInfo.Rows[0].ItemArray.GetValue(0).ToString()) + 1;
        }

        DataTable dtAttCodes = DataAccess.RunSqlQuerywithDataTable(" SELECT * FROM static_attendanceampmcodes;");
        // The last code row is marked deleted so it is not offered in any list. The bound view
        // leaves out deleted rows, and all eleven list boxes share this one table. An empty code
        // table would make this index -1 and throw.
        dtAttCodes.Rows[dtAttCodes.Rows.Count - 1].Delete();

        lbox_ampmAllDay.DataValueField = "AmPmCode";
        lbox_ampmAllDay.DataTextField = "AmPmDescription";
        lbox_ampmAllDay.DataSource = dtAttCodes;
        lbox_ampmAllDay.Items.Add(new Telerik.Web.UI.RadListBoxItem("NA"));
        lbox_ampmAllDay.DataBind();

        lbox_ampm0.DataValueField = "AmPmCode";
        lbox_ampm0.DataTextField = "AmPmDescription";
        lbox_ampm0.DataSource = dtAttCodes;

        lbox_ampm1.DataValueField = "AmPmCode";
        lbox_ampm1.DataTextField = "AmPmDescription";
        lbox_ampm1.DataSource = dtAttCodes;

        lbox_ampm2.DataValueField = "AmPmCode";
        lbox_ampm2.DataTextField = "AmPmDescription";
        lbox_ampm2.DataSource = dtAttCodes;

        lbox_ampm3.DataValueField = "AmPmCode";
        lbox_ampm3.DataTextField = "AmPmDescription";
        lbox_ampm3.DataSource = dtAttCodes;

        lbox_ampm4.DataValueField = "AmPmCode";
        lbox_ampm4.DataTextField = "AmPmDescription";
        lbox_ampm4.DataSource = dtAttCodes;

        lbox_ampm5.DataValueField = "AmPmCode";
        lbox_ampm5.DataTextField = "AmPmDescription";
        lbox_ampm5.DataSource = dtAttCodes;

        lbox_ampm6.DataValueField = "AmPmCode";
        lbox_ampm6.DataTextField = "AmPmDescription";
        lbox_ampm6.DataSource = dtAttCodes;

        lbox_ampm7.DataValueField = "AmPmCode";
        lbox_ampm7.DataTextField = "AmPmDescription";
        lbox_ampm7.DataSource = dtAttCodes;

        lbox_ampm8.DataValueField = "AmPmCode";
        lbox_ampm8.DataTextField = "AmPmDescription";
        lbox_ampm8.DataSource = dtAttCodes;

        lbox_ampm9.DataValueField = "AmPmCode";
        lbox_ampm9.DataTextField = "AmPmDescription";
        lbox_ampm9.DataSource = dtAttCodes;

        lbox_ampm0.DataBind();
        lbox_ampm1.DataBind();
        lbox_ampm2.DataBind();
        lbox_ampm3.DataBind();
        lbox_ampm4.DataBind();
        lbox_ampm5.DataBind();
        lbox_ampm6.DataBind();
        lbox_ampm7.DataBind();
        lbox_ampm8.DataBind();
        lbox_ampm9.DataBind();

        ddl_reasonAllDay.DataTextField = "Reasons";
        ddl_reasonAllDay.DataValueField = "LineNumber";
        // Each reason dropdown gets its own table from a separate LoadReasons call. Only the
        // all-day list is bound at once; the period lists are bound inside the visibility checks
        // below.
        ddl_reasonAllDay.DataSource = LoadReasons();
        ddl_reasonAllDay.DataBind();

        ddl_reason0.DataTextField = "Reasons";
        ddl_reason0.DataValueField = "LineNumber";
        ddl_reason0.DataSource = LoadReasons();

        ddl_reason1.DataTextField = "Reasons";
        ddl_reason1.DataValueField = "LineNumber";
        ddl_reason1.DataSource = LoadReasons();

        ddl_reason2.DataTextField = "Reasons";
        ddl_reason2.DataValueField = "LineNumber";
        ddl_reason2.DataSource = LoadReasons();

        ddl_reason3.DataTextField = "Reasons";
        ddl_reason3.DataValueField = "LineNumber";
        ddl_reason3.DataSource = LoadReasons();

        ddl_reason4.DataTextField = "Reasons";
        ddl_reason4.DataValueField = "LineNumber";
        ddl_reason4.DataSource = LoadReasons();

        ddl_reason5.DataTextField = "Reasons";
        ddl_reason5.DataValueField = "LineNumber";
        ddl_reason5.DataSource = LoadReasons();

        ddl_reason6.DataTextField = "Reasons";
        ddl_reason6.DataValueField = "LineNumber";
        ddl_reason6.DataSource = LoadReasons();

        ddl_reason7.DataTextField = "Reasons";
        ddl_reason7.DataValueField = "LineNumber";
        ddl_reason7.DataSource = LoadReasons();

        ddl_reason8.DataTextField = "Reasons";
        ddl_reason8.DataValueField = "LineNumber";
        ddl_reason8.DataSource = LoadReasons();

        ddl_reason9.DataTextField = "Reasons";
        ddl_reason9.DataValueField = "LineNumber";
        ddl_reason9.DataSource = LoadReasons();


        // Period N stays visible only while maxPeriods > N, because each else branch hides the row
        // whose number equals the value tested. Each true branch wires and binds the next row up,
        // so rows 0 and 1 are both set up here. Rows that end up hidden still have their data
        // source assigned but are never bound.
        if (maxPeriods > 0) {
            string callSaveAtt_AllDayJS = lbox_ampmAllDay.ClientID.ToString();
            // The client handlers take the rendered control id plus a slot key: 'All' for the
            // whole day, '0' to '9' for a period. The key must match the row the control belongs
            // to.
            lbox_ampmAllDay.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_AllDayJS + "', 'All');");
            string callSaveReason_AllDayJS = ddl_reasonAllDay.ClientID.ToString();
            ddl_reasonAllDay.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason_AllDayJS + "', 'All');");
            string callSaveComment_AllDayJS = txt_commentAllDay.ClientID.ToString();
            txt_commentAllDay.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment_AllDayJS + "', 'All');");

            // The all-day selections default to the first entry only when the school runs at least
            // one period.
            lbox_ampmAllDay.SelectedIndex = 0;
            ddl_reasonAllDay.SelectedIndex = 0;

            string callSaveAtt_JS0 = lbox_ampm0.ClientID.ToString();
            lbox_ampm0.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS0 + "', '0');");
            string callSaveReason0_JS = ddl_reason0.ClientID.ToString();
            ddl_reason0.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason0_JS + "', '0');");
            string callSaveComment0_JS = txt_comment0.ClientID.ToString();
            txt_comment0.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment0_JS + "', '0');");

            ddl_reason0.DataBind();

            string callSaveAtt_JS1 = lbox_ampm1.ClientID.ToString();
            lbox_ampm1.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS1 + "', '1');");
            string callSaveReason1_JS = ddl_reason1.ClientID.ToString();
            ddl_reason1.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason1_JS + "', '1');");
            string callSaveComment1_JS = txt_comment1.ClientID.ToString();
            txt_comment1.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment1_JS + "', '1');");

            ddl_reason1.DataBind();
        }
        else {
            lbl_ampm0.Visible = false;
            lbox_ampm0.Visible = false;
            ddl_reason0.Visible = false;
            lbl_comment0.Visible = false;
            txt_comment0.Visible = false;
        }

        if (maxPeriods > 1) {
            ddl_reason2.DataBind();

            string callSaveAtt_JS2 = lbox_ampm2.ClientID.ToString();
            lbox_ampm2.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS2 + "', '2');");
            string callSaveReason2_JS = ddl_reason2.ClientID.ToString();
            ddl_reason2.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason2_JS + "', '2');");
            string callSaveComment2_JS = txt_comment2.ClientID.ToString();
            txt_comment2.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment2_JS + "', '2');");
        }
        else {
            lbl_ampm1.Visible = false;
            lbox_ampm1.Visible = false;
            ddl_reason1.Visible = false;
            lbl_comment1.Visible = false;
            txt_comment1.Visible = false;
        }

        if (maxPeriods > 2) {
            ddl_reason3.DataBind();

            string callSaveAtt_JS3 = lbox_ampm3.ClientID.ToString();
            lbox_ampm3.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS3 + "', '3');");
            string callSaveReason3_JS = ddl_reason3.ClientID.ToString();
            ddl_reason3.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason3_JS + "', '3');");
            string callSaveComment3_JS = txt_comment3.ClientID.ToString();
            txt_comment3.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment3_JS + "', '3');");
        }
        else {
            lbl_ampm2.Visible = false;
            lbox_ampm2.Visible = false;
            ddl_reason2.Visible = false;
            lbl_comment2.Visible = false;
            txt_comment2.Visible = false;
        }

        if (maxPeriods > 3) {
            ddl_reason4.DataBind();

            string callSaveAtt_JS4 = lbox_ampm4.ClientID.ToString();
            lbox_ampm4.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS4 + "', '4');");
            string callSaveReason4_JS = ddl_reason4.ClientID.ToString();
            ddl_reason4.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason4_JS + "', '4');");
            string callSaveComment4_JS = txt_comment4.ClientID.ToString();
            txt_comment4.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment4_JS + "', '4');");
        }
        else {
            lbl_ampm3.Visible = false;
            lbox_ampm3.Visible = false;
            ddl_reason3.Visible = false;
            lbl_comment3.Visible = false;
            txt_comment3.Visible = false;
        }

        if (maxPeriods > 4) {
            ddl_reason5.DataBind();

            string callSaveAtt_JS5 = lbox_ampm5.ClientID.ToString();
            lbox_ampm5.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS5 + "', '5');");
            string callSaveReason5_JS = ddl_reason5.ClientID.ToString();
            ddl_reason5.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason5_JS + "', '5');");
            string callSaveComment5_JS = txt_comment5.ClientID.ToString();
            txt_comment5.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment5_JS + "', '5');");
        }
        else {
            lbl_ampm4.Visible = false;
            lbox_ampm4.Visible = false;
            ddl_reason4.Visible = false;
            lbl_comment4.Visible = false;
            txt_comment4.Visible = false;
        }

        if (maxPeriods > 5) {
            ddl_reason6.DataBind();

            string callSaveAtt_JS6 = lbox_ampm6.ClientID.ToString();
            lbox_ampm6.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS6 + "', '6');");
            string callSaveReason6_JS = ddl_reason6.ClientID.ToString();
            ddl_reason6.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason6_JS + "', '6');");
            string callSaveComment6_JS = txt_comment6.ClientID.ToString();
            txt_comment6.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment6_JS + "', '6');");
        }
        else {
            lbl_ampm5.Visible = false;
            lbox_ampm5.Visible = false;
            ddl_reason5.Visible = false;
            lbl_comment5.Visible = false;
            txt_comment5.Visible = false;
        }

        if (maxPeriods > 6) {
            ddl_reason7.DataBind();

            string callSaveAtt_JS7 = lbox_ampm7.ClientID.ToString();
            lbox_ampm7.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS7 + "', '7');");
            string callSaveReason7_JS = ddl_reason7.ClientID.ToString();
            ddl_reason7.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason7_JS + "', '7');");
            string callSaveComment7_JS = txt_comment7.ClientID.ToString();
            txt_comment7.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment7_JS + "', '7');");
        }
        else {
            lbl_ampm6.Visible = false;
            lbox_ampm6.Visible = false;
            ddl_reason6.Visible = false;
            lbl_comment6.Visible = false;
            txt_comment6.Visible = false;
        }

        if (maxPeriods > 7) {
            ddl_reason8.DataBind();

            string callSaveAtt_JS8 = lbox_ampm8.ClientID.ToString();
            lbox_ampm8.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS8 + "', '8');");
            string callSaveReason8_JS = ddl_reason8.ClientID.ToString();
            ddl_reason8.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason8_JS + "', '8');");
            string callSaveComment8_JS = txt_comment8.ClientID.ToString();
            txt_comment8.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment8_JS + "', '8');");
        }
        else {
            lbl_ampm7.Visible = false;
            lbox_ampm7.Visible = false;
            ddl_reason7.Visible = false;
            lbl_comment7.Visible = false;
            txt_comment7.Visible = false;
        }

        if (maxPeriods > 8) {
            ddl_reason9.DataBind();

            string callSaveAtt_JS9 = lbox_ampm9.ClientID.ToString();
            lbox_ampm9.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS9 + "', '9');");
            string callSaveReason9_JS = ddl_reason9.ClientID.ToString();
            ddl_reason9.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason9_JS + "', '9');");
            string callSaveComment9_JS = txt_comment9.ClientID.ToString();
            txt_comment9.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment9_JS + "', '9');");
        }
        else {
            lbl_ampm8.Visible = false;
            lbox_ampm8.Visible = false;
            ddl_reason8.Visible = false;
            lbl_comment8.Visible = false;
            txt_comment8.Visible = false;
        }

        if (maxPeriods > 9) {
            ddl_reason9.DataBind();

            string callSaveAtt_JS9 = lbox_ampm9.ClientID.ToString();
            lbox_ampm9.Attributes.Add("onclick", "SaveAttendanceValue('" + callSaveAtt_JS9 + "', '9');");
            string callSaveReason9_JS = ddl_reason9.ClientID.ToString();
            ddl_reason9.Attributes.Add("onchange", "SaveReasonValue('" + callSaveReason9_JS + "', '9');");
            string callSaveComment9_JS = txt_comment9.ClientID.ToString();
            txt_comment9.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callSaveComment9_JS + "', '9');");
        }
        else {
            lbl_ampm9.Visible = false;
            lbox_ampm9.Visible = false;
            ddl_reason9.Visible = false;
            lbl_comment9.Visible = false;
            txt_comment9.Visible = false;
        }

        string callGenCommentJS = txt_gen_comment.ClientID.ToString();
        // The general comment uses slot key '99', which keeps it apart from 'All' and the period
        // keys 0 to 9. It is wired whatever the period count.
        txt_gen_comment.Attributes.Add("onkeyup", "SaveCommentsDelay('" + callGenCommentJS + "', '99');");
    }

    //Function: Load The Days of the Year for Selection
    //        : Table: DayNames - fields: DayNumber, DayDate, DayName, DateAdded, DateUpdated
    protected void LoadDays() {
        // Define and declare variables
        int buildingnumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dt = Common.LoadDaysByBuilding(buildingnumber, currentYear);

        // Clear Listbox and assigning it a datasource from the Database. Then Binding it.
        lbox_select_search.DataValueField = "DayNumber";
        lbox_select_search.DataTextField = "Day";
        lbox_select_search.Items.Clear();
        lbox_select_search.DataSource = dt;
        lbox_select_search.DataBind();

        // Check is page is coming from another page with the intent of staying on the same day
        if (pSeletedDay_Stu != "") {
            // Loop through the Listbox selecting the found item
            foreach (Telerik.Web.UI.RadListBoxItem item in lbox_select_search.Items) {
                // The day is reselected only if the value passed from the calling page is still in
                // the loaded list; otherwise the list is left unselected.
                if (item.Value == pSeletedDay_Stu) {
                    lbox_select_search.SelectedValue = pSeletedDay_Stu;
                    break;
                }
            }
        }
        // Defauly selecting the closest day to todays date if selected from grade attendancestudentssingleperiod page with no day selected
        else {
            // Variables used to define and find todays date's record in the database
            int findDayRecord;
            // The date text is built as month/day/year with no leading zeros, such as 3/7 rather
            // than 03/07, for the lookup below.
            string todaysDate = (DateTime.Now.Date.Month).ToString() + "/" + (DateTime.Now.Date.Day).ToString() + "/" + (DateTime.Now.Date.Year).ToString();

            // Find Today's date daynumber record in the Database
            findDayRecord = Common.FindClosestDayNumber(todaysDate, false);

            // No record found, default to daynumber record 1
            if (findDayRecord == 0) {
                // No matching day record was found, so the search starts from day number 1.
                findDayRecord = 1;
            }
            else {
                // Record is found, making sure that it's not lower than the first known entry of the current year
                int firstRecordOfTheListBoxDb = Convert.ToInt32(dt.Rows[0]["DayNumber"]); // grab the database first record to compare with todaysDate record
                if (firstRecordOfTheListBoxDb > findDayRecord) {
                    findDayRecord = firstRecordOfTheListBoxDb;
                }
            }

            // Check that there are days present and that they are not 0 for some reason
            if (lbox_select_search.Items.Count > 0) {
                // Implement a check for the last day of the year. If y found daynumber is greater, lower it to the last day of the year. This is common when you are at the end of the year and selecting a date from another page
                int lastDateTodaysDate = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["DayNumber"]);

                // Near the end of the year the closest day can lie past the last loaded day, so it
                // is capped to that last day.
                if (findDayRecord > lastDateTodaysDate) {
                    findDayRecord = lastDateTodaysDate;
                }

                // Day numbers can have gaps. The loop walks forward to the first number that
                // exists in the loaded days. If none exists up to the last day, nothing is
                // selected.
                for (int i = findDayRecord; i <= lastDateTodaysDate; i++) {
                    if (dt.Select("DayNumber = " + i.ToString()).Length != 0) {
                        // Select the record found for today's date
                        lbox_select_search.SelectedValue = i.ToString();
                        lbox_select_search.Focus(); // Sets the focus of the app on the listbox
                        break;
                    }
                }
            }
            // If no days are known or found in the database
            else {
                // Dectivate (select) the day
                lbox_select_search.SelectedIndex = -1;
            }
        }
    }

    //Function: Load School Activities of the School for Selection
    //        : Table: Activities_DefsMain - fields: AutoSequenceID, ActivityCode, ActivityName, BuildingNumber, DateAdded, DateUpdated
    protected void LoadActivities() {
        // Define and declare variables
        string tableName = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string sqlCommand = "SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + tableName + " ORDER BY ActivityName;";

        DataTable dtActivities = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

        // Assign the Datasource with the Database Activity Records and Bind it to the dropdownlist.
        ddl_activities.DataTextField = "ActivityName";
        ddl_activities.DataValueField = "AutoSequenceID";
        ddl_activities.DataSource = dtActivities;
        ddl_activities.DataBind();

        // Set variables for tracking
        pActivitySeqID = ddl_activities.SelectedValue;

        if (ddl_activities.Items.Count > 0) {
            // Pass the text for the sub title
            lbl_student_activity_data.Text = " " + ddl_activities.SelectedItem.Text;

            // Find the selected students in this setting
            GetStudentsInActivityCount();
        }
        else {
            // With no activities defined, the "A" choice in the selection list is turned off so it
            // cannot be picked.
            rbl_select.Items.FindByValue("A").Enabled = false;
        }
    }

    //Function: Count and store the amount of students in the school activity
    protected void GetStudentsInActivityCount() {
        // Define and declare variables
        string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string childTableName = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        int activityYear;
        // A value that fails to parse stays 0, so the query still receives a number instead of raw
        // text.
        int.TryParse(hdn_school_specs_year.Value, out activityYear);
        int activitySeqID;
        int.TryParse(pActivitySeqID, out activitySeqID);
        // Only students marked for attendance are counted, and grade 98 is left out (the student
        // query labels 98 as Adult). DISTINCT stops a student with several rows for the same
        // activity from being counted twice.
        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID FROM " + stuTableName + " s JOIN " + childTableName + " act ON s.StuRefNum = act.StuRefNum WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 AND act.Year = " + activityYear.ToString(CultureInfo.InvariantCulture) + " AND act.ActivityCodeSequenceID = " + activitySeqID.ToString(CultureInfo.InvariantCulture) + ";");

        // Pass the text for the sub title
        lbl_student_activity_count_data.Text = " " + dtStudents.Rows.Count.ToString();
    }

    //Function: Count and store the amount of students in the selected grade range
    protected void GetStudentsInGradesCount() {
        // Define and declare variables
        string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string selectedFromGrade = ddl_grade_from.SelectedValue;
        string selectedToGrade = ddl_grade_to.SelectedValue;

        string whereStatement = "";

        // Kindergarten values have the form K followed by one digit, and Substring(1, 1) reads
        // only that single digit.
        if (selectedFromGrade.Contains("K") && selectedToGrade.Contains("K")) {
            // Pull the numeric value out of the 'K#' value in the grade
            string kindergartengroupFrom = FormatGradeNumber(selectedFromGrade.Substring(1, 1));
            string kindergartengroupTo = FormatGradeNumber(selectedToGrade.Substring(1, 1));

            // Check if the single number is 0; If it is then result looks like... KindergartenGroup = 0 OR KindergartenGroup Between 3 And 6. 
            // Otherwise... KindergartenGroup Between 2 And 3
            if (kindergartengroupFrom != "0" && kindergartengroupTo == "0") {
                whereStatement = "AND (KindergartenGroup = 0 OR KindergartenGroup BETWEEN " + kindergartengroupFrom + " AND 6) AND Grade = 0 ";
            }
            else {
                // Otherwise the groups form a plain range. For example, K2 to K3 gives
                // KindergartenGroup BETWEEN 2 AND 3.
                whereStatement = "AND KindergartenGroup BETWEEN " + kindergartengroupFrom + " AND " + kindergartengroupTo + " AND Grade = 0 ";
            }
        }
        else if (selectedFromGrade.Contains("K") && !selectedToGrade.Contains("K")) {
            // Pull the numeric value out of the 'K#' value in the grade
            string kindergartengroupFrom = FormatGradeNumber(selectedFromGrade.Substring(1, 1));
            selectedToGrade = FormatGradeNumber(selectedToGrade);

            // Check if the single number is 0; If it is then result looks like... KindergartenGroup = 0 OR KindergartenGroup Between 3 And 6. 
            // Otherwise... KindergartenGroup Between 2 And 3
            if (kindergartengroupFrom != "0") {
                // A kindergarten start with a grade end combines the wrapped kindergarten groups
                // with grades 1 up to the end grade. For example, K3 to 5 selects groups 3 to 6
                // and 0, plus grades 1 to 5.
                whereStatement = "AND (((KindergartenGroup BETWEEN " + kindergartengroupFrom + " AND 6 AND Grade = 0) OR (KindergartenGroup = 0 AND Grade = 0)) OR (Grade BETWEEN 1 AND " + selectedToGrade + ")) ";
            }
            else {
                // Starting at K0 takes only group 0 from kindergarten, then grades 1 up to the end
                // grade.
                whereStatement = "AND ((KindergartenGroup = " + kindergartengroupFrom + " AND Grade = 0) OR (Grade BETWEEN 1 AND " + selectedToGrade + ")) ";
            }
        }
        else {
            // Both ends are plain grades here, so they are passed through FormatGradeNumber before
            // being put into the query.
            whereStatement = "AND Grade BETWEEN " + FormatGradeNumber(selectedFromGrade) + " AND " + FormatGradeNumber(selectedToGrade) + " ";
        }

        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , StudentID FROM " + stuTableName + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + whereStatement + "AND IncludeInAttendance = 1;");

        // Pass the text for the sub title
        lbl_student_grades_count_data.Text = " " + dtStudents.Rows.Count.ToString();
        // The count label sits in an update panel, so the panel has to be refreshed for the new
        // total to show.
        UpdatePanelData.Update();
    }

    // Convert a grade or kindergarten group value to its integer text form
    private static string FormatGradeNumber(string value) {
        int number;
        int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        return number.ToString(CultureInfo.InvariantCulture);
    }

    //Function: Load the grades of all students in the school
    protected void LoadGrades() {
        DataTable dtGrades = RalraTo.Attendance.LoadGradesAllBuilding();

        // Define and declare variables
        string dayselections = lbox_search_from.SelectedItem.Value;
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dtDayNames = PrireTia.Common.LoadDaysByBuilding(buildingNumber, currentYear);
        string dayColumn = "";

        // Rows are only marked as deleted inside the loop and are removed by AcceptChanges after
        // it. Because of that, the row indexes do not shift while the loop runs.
        for (int i = 0; i < dtGrades.Rows.Count; i++) {
            string gradeName = dtGrades.Rows[i]["Grade"].ToString();
            string gradeNumber = dtGrades.Rows[i]["GradeNumber"].ToString();

            // Entries whose GradeNumber is "0" are dropped from both grade lists.
            if (gradeNumber == "0") {
                //Delete the Row
                dtGrades.Rows[i].Delete();
            }
            else {
                // Find the day column based on the grade information
                if (gradeName.Contains("K") || gradeName.Contains("EC") || gradeName.Contains("HK")) {
                    dayColumn = gradeName;
                }
                else {
                    dayColumn = "t" + gradeNumber;
                }

                // Find the specific day that has "3 in session status" and delete entry if its found. For Instance Thanksgiving is a holiday and should no longer appear
                if (dtDayNames.Select("DayNumber = " + dayselections + " AND " + dayColumn + " = 3").Length != 0) {
                    //Delete the Row
                    dtGrades.Rows[i].Delete();
                }
            }
        }

        // Accepts all changes made
        dtGrades.AcceptChanges();
        //Assign the Datasource from the Database. Then Binding it to the Grade From
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dtGrades;
        ddl_grade_from.DataBind();
        // The range defaults to the first remaining grade through the last, so the first count
        // covers every listed grade. An empty list would make SelectedItem null here.
        ddl_grade_from.SelectedIndex = 0;
        pGradeFrom = ddl_grade_from.SelectedItem.Text;

        //Assign the Datasource from the Database. Then Binding it to the Grade To
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dtGrades;
        ddl_grade_to.DataBind();
        //Auto Select the Last Item in the Drop Down.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        pGradeTo = ddl_grade_to.SelectedItem.Text;

        //pass the text for the sub title
        lbl_student_grades_data.Text = " " + pGradeFrom + " to " + pGradeTo;

        // The count runs on the default range as soon as the lists are bound.
        GetStudentsInGradesCount();
    }

    // Get a single day record by its day number
    protected DataTable GetSingleDayRecord(string daynumber) {
        string tableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        int dayNumberValue;
        int.TryParse(daynumber, out dayNumberValue);

        // Day is returned as month/day/year, a dash, and the weekday name. A day number that does
        // not parse becomes 0.
        return DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber AS DayNum , CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DayName(DayDate)) AS Day FROM " + tableName + " WHERE DayNumber = " + dayNumberValue.ToString(CultureInfo.InvariantCulture) + ";");
    }

    //Clear Fields Section
    private void init() {
        txt_fail.Text = "";
        txt_search.Text = "";
        txt_find.Text = "";

        //Set Reasons to default
        ddl_reasonAllDay.SelectedValue = "0";
        // Every reason list must hold an item with value "0" for this reset to find a matching
        // entry.
        ddl_reason0.SelectedValue = "0";
        ddl_reason1.SelectedValue = "0";
        ddl_reason2.SelectedValue = "0";
        ddl_reason3.SelectedValue = "0";
        ddl_reason4.SelectedValue = "0";
        ddl_reason5.SelectedValue = "0";
        ddl_reason6.SelectedValue = "0";
        ddl_reason7.SelectedValue = "0";
        ddl_reason8.SelectedValue = "0";
        ddl_reason9.SelectedValue = "0";

        //Clear Comments
        txt_commentAllDay.Text = "";
        txt_comment0.Text = "";
        txt_comment1.Text = "";
        txt_comment2.Text = "";
        txt_comment3.Text = "";
        txt_comment4.Text = "";
        txt_comment5.Text = "";
        txt_comment6.Text = "";
        txt_comment7.Text = "";
        txt_comment8.Text = "";
        txt_comment9.Text = "";
        txt_gen_comment.Text = "";

        // Array of radlistbox controls
        Telerik.Web.UI.RadListBox[] array1 = new Telerik.Web.UI.RadListBox[11];
        array1[0] = lbox_ampmAllDay;
        array1[1] = lbox_ampm0;
        array1[2] = lbox_ampm1;
        array1[3] = lbox_ampm2;
        array1[4] = lbox_ampm3;
        array1[5] = lbox_ampm4;
        array1[6] = lbox_ampm5;
        array1[7] = lbox_ampm6;
        array1[8] = lbox_ampm7;
        array1[9] = lbox_ampm8;
        array1[10] = lbox_ampm9;

        // Set General Comments to Readonly
        txt_gen_comment.Enabled = false;
        txt_gen_comment.CssClass = "textbox_readonly";

        // The inner loop clears the first five items of each list, so every list must hold at
        // least five items.
        for (int a = 0; a < 11; a++) {
            for (int b = 0; b < 5; b++) {
                array1[a].Items[b].Selected = false;
                array1[a].Items[b].Selected = false;
            }

            // Check if attendance and student fields are empty and lock the listboxes
            if (lbl_actual_date.Text == "" || lbl_actual_student_name.Text == "") {
                //Disables the Listbox
                array1[a].Enabled = false;
                array1[a].Enabled = false;
            }
        }
    }

    //Function: Used in the search button to enable listboxes after clearing components
    private void enableListBoxes() {
        // Array of radlistbox controls
        Telerik.Web.UI.RadListBox[] array1 = new Telerik.Web.UI.RadListBox[11];
        array1[0] = lbox_ampmAllDay;
        array1[1] = lbox_ampm0;
        array1[2] = lbox_ampm1;
        array1[3] = lbox_ampm2;
        array1[4] = lbox_ampm3;
        array1[5] = lbox_ampm4;
        array1[6] = lbox_ampm5;
        array1[7] = lbox_ampm6;
        array1[8] = lbox_ampm7;
        array1[9] = lbox_ampm8;
        array1[10] = lbox_ampm9;

        // Enable General Comments
        txt_gen_comment.Enabled = true;
        txt_gen_comment.CssClass = "textbox";

        for (int a = 0; a < 11; a++) {
            // Search was successful: now enable the listboxes
            array1[a].Enabled = true;
            array1[a].Enabled = true;

            // As in init, each list must hold at least five items.
            for (int b = 0; b < 5; b++) {
                array1[a].Items[b].Selected = false;
                array1[a].Items[b].Selected = false;
            }
        }
    }

    //Function: Load The Students in the school into the listbox.
    protected void LoadStudents() {
        // clear the list box of any items that are present
        lbox_select_search.DataTextField = "FullName";
        lbox_select_search.DataValueField = "StudentID";
        lbox_select_search.Items.Clear();

        // Pass the Drop down ID. This information is used to help determine the Mysql query.
        DataTable dt = LoadStudentNamesBuildingByTag(ddl_tag.SelectedValue.ToString());
        lbox_select_search.DataSource = dt;
        lbox_select_search.DataBind();

        // While no match has been found, each pass sets the first student as selected. If the
        // previous student is in the list, the loop stops on that student and keeps them selected.
        // An empty list skips the loop entirely.
        foreach (Telerik.Web.UI.RadListBoxItem item in lbox_select_search.Items) {
            if (item.Value == pSeletedDay_Stu) {
                // Select the previously selected student
                lbox_select_search.SelectedValue = pSeletedDay_Stu;
                break;
            }
            lbox_select_search.SelectedIndex = 0;
        }
        // The student list sits in an update panel, so the panel has to be refreshed for the new
        // list to show.
        UpdatePanelActive.Update();
    }

    // Get the student's details by student ID
    protected DataTable getStudentByStudentID(string StudentID) {
        string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string teacherTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string kindergartengroupstable = "static_kindergartengroups";
        long studentIdValue;
        // An id that does not parse becomes 0.
        long.TryParse(StudentID, out studentIdValue);

        // The inner join on kindergarten groups returns no row for a student whose
        // KindergartenGroup has no match in that table. The left join on homeroom returns Advisor
        // as null when there is no matching teacher. DisplayGrade shows Adult for grade 98, the
        // group description for grade 0, and the grade number otherwise.
        return DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.Grade , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , t.Teacher AS Advisor FROM " + stuTableName + " s JOIN " + kindergartengroupstable + " x ON x.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + teacherTableName + " t ON s.Homeroom = t.TeacherNumber WHERE s.StudentID = " + studentIdValue.ToString(CultureInfo.InvariantCulture) + ";");
    }
}
