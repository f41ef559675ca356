/*
 * Builds a report of how many member students in grades 4 to 12 of the current building have no
 * class in each period of each day, for a chosen quarter or trimester. Page_Load reads the
 * building number and term-sort preference on every request, and on the first request shows the
 * matching radio list. The report button queries each student's sections and marks every occupied
 * grade, period and day slot once per student. It then subtracts those counts from each grade's
 * enrollment and binds the results to a per-grade DataList and a totals DataList.
 * dl_grades_ItemDataBound fills a nested list for each grade and sets the grade label that
 * DisplayCurrentGrade returns.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using TelmeLio;

public partial class report_study_hall_analysis : Page
{
    /// <summary>
    /// Set for each grade item in dl_grades_ItemDataBound, so it holds the label of the grade bound
    /// most recently.
    /// </summary>
    private string CurrentGrade = "";
    /// <summary>
    /// Parsed from the license building number in every Page_Load and used to filter both student
    /// queries in btn_report_Click.
    /// </summary>
    short current_building_number;
    /// <summary>
    /// Value of SortScheduleByPreference, where 0 or 2 selects the quarter choices and any other
    /// value selects the trimester choices. It is reloaded on every request, so the click handler
    /// and ReportingPeriod see it on postbacks as well.
    /// </summary>
    int sortSemTriQtrChoice = 0;

    protected System.Web.UI.UpdatePanel update_panel_overall;
    protected System.Web.UI.WebControls.RadioButtonList rbl_qtr_selected;
    protected System.Web.UI.WebControls.RadioButtonList rbl_tri_selected;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Button btn_report;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Panel pnl_report;
    protected System.Web.UI.UpdatePanel update_panel_report;
    protected System.Web.UI.WebControls.Label lbl_subheader;
    protected System.Web.UI.WebControls.DataList dl_grades;
    protected System.Web.UI.WebControls.DataList dl_totals;

    // ********** PAGE LOAD **********
    protected void Page_Load(object sender, EventArgs e)
    {
        // Get the building number for the current building
        string current_building_setting = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Convert.ToInt16 throws if the license number is not numeric or falls outside the short
        // range.
        current_building_number = System.Convert.ToInt16(current_building_setting);

        // Get semester/trimester/quarter preference
        sortSemTriQtrChoice = GetSemTriSortPreference();

        // Visibility is set only on the first request, and postbacks keep whatever state the
        // controls already have.
        if (this.Page.IsPostBack == false)
        {
            int VerifyPrivilege = CurrentUserSettings.GetCurrentUserPriv(2);

            // Enable the correct control to allow selection of quarter/trimester/semester
            if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2) // Quarter or Semester
            {
                // Enable quarter options
                rbl_qtr_selected.Visible = true;
                rbl_tri_selected.Visible = false;
            }
            else  // Trimester
            {
                // Enable trimester options
                rbl_tri_selected.Visible = true;
                rbl_qtr_selected.Visible = false;
            }
        }
    }

    /// <summary>
    /// Reads SortScheduleByPreference from the first row of this year's building AdminInfo table
    /// and returns 0, the quarter branch, when the table is empty. A null column value becomes an
    /// empty string, and Convert.ToInt32 throws on that.
    /// </summary>
    protected int GetSemTriSortPreference()
    {
        int sortPref = 0;  // If no rows in the table, use default

        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        DataTable determineRunFlow = DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + tableName);
        if (determineRunFlow.Rows.Count > 0)
        {
            sortPref = Convert.ToInt32(determineRunFlow.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return sortPref;
    }

    protected void btn_report_Click(object sender, EventArgs e)
    {
        // Get the table names we'll need
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string schedTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courseTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string secTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string daysTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string termsTableName = "Static_Terms";

        // Count the days and periods we're dealing with
        int daysInWeek = ScheduleUtils.GetDaysInWeek();
        int periodsInDay = ScheduleUtils.GetPeriodsPerDay();

        // Prepare the counting arrays
        int[,,] studentsInTimeSlot = new int[13, periodsInDay + 1, daysInWeek + 1];
        bool[,,] studentsInActivityMarker = new bool[13, periodsInDay + 1, daysInWeek + 1];

        // Prepare second part of WHERE
        string sortWhere = "";
        // Each quarter covers three consecutive term parts and each trimester covers four, so
        // quarter 2 becomes parts 4 to 6 and trimester 3 becomes parts 9 to 12.
        if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2) // Quarter or Semester
        {
            switch (rbl_qtr_selected.Text)
            {
                case "1":
                    sortWhere = "(st.IsPart1>0 or st.IsPart2>0 or st.IsPart3>0)";
                    break;
                case "2":
                    sortWhere = "(st.IsPart4>0 or st.IsPart5>0 or st.IsPart6>0)";
                    break;
                case "3":
                    sortWhere = "(st.IsPart7>0 or st.IsPart8>0 or st.IsPart9>0)";
                    break;
                case "4":
                    sortWhere = "(st.IsPart10>0 or st.IsPart11>0 or st.IsPart12>0)";
                    break;
            }
        }
        else // Trimester
        {
            switch (rbl_tri_selected.Text)
            {
                case "1":
                    sortWhere = "(st.IsPart1>0 OR st.IsPart2>0 OR st.IsPart3>0 OR st.IsPart4>0)";
                    break;
                case "2":
                    sortWhere = "(st.IsPart5>0 OR st.IsPart6>0 OR st.IsPart7>0 OR st.IsPart8>0)";
                    break;
                case "3":
                    sortWhere = "(st.IsPart9>0 OR st.IsPart10>0 OR st.IsPart11>0 OR st.IsPart12>0)";
                    break;
            }
        }

        // Prepare the query
        string studentScheduleCourseSelect = "SELECT sg.StuRefNum, s.Grade, s.LastName, cs.CourseNum, cs.SectionID, MAX(cs.Period) AS StartPeriod, MAX(c.BlockLength) AS BlockLen";
        for (int i = 1; i <= daysInWeek; i++)
        {
            // Each DayN column sums IsDayMet over the section's rows for that day number, so a
            // value above 0 means the section meets that day. With five days this adds Day1
            // through Day5.
            studentScheduleCourseSelect += ", SUM(IF(csd.DayNumber=" + i.ToString() + ",IsDayMet,0)) AS Day" + i.ToString();
        }
        // Only member students in grades 4 to 12 are kept, with sections whose term code is
        // nonzero and whose period is neither 0 nor 255, limited to the parts chosen above.
        studentScheduleCourseSelect += " FROM "
            + studentTableName + " s "
            + " INNER JOIN "
            + schedTableName + " sg "
            + "   ON s.StuRefNum=sg.StuRefNum "
            + " INNER JOIN "
            + secTableName + " cs "
            + "   ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID"
            + " INNER JOIN "
            + courseTableName + " c "
            + "   ON cs.CourseNum=c.CourseNum"
            + " INNER JOIN "
            + termsTableName + " st "
            + "   ON cs.TermCode=st.TermCode"
            + " INNER JOIN "
            + daysTableName + " csd "
            + "   ON cs.CourseNum=csd.CourseNum and cs.SectionID=csd.SectionID"
            + " WHERE s.DbBuildingNumber=" + current_building_number.ToString()
            + "  AND s.IsMember>0 "
            + "  AND (s.Grade>3 AND s.Grade<=12) "
            + "  AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 "
            + "  AND cs.Period IS NOT NULL AND cs.Period<>255 "
            + "  AND cs.Period>0 "
            + "  AND " + sortWhere
            + " GROUP BY sg.StuRefNum, sg.Courses, sg.Sections;";

        DataTable studentScheduleCourses = DataAccess.RunSqlQuerywithDataTable(studentScheduleCourseSelect);

        // Prepare to walk through student schedules
        uint compareStudent = 0;
        uint studentNumber = 0;
        foreach (DataRow row in studentScheduleCourses.Rows)
        {
            studentNumber = System.Convert.ToUInt32(row["StuRefNum"].ToString());
            short studentGrade = System.Convert.ToInt16(row["Grade"].ToString());
            // Clearing the whole marker array lets each new student add at most one to any slot,
            // even when two of their sections overlap.
            if (studentNumber != compareStudent)
            {
                // We have a new studnet being worked on, so reset the arrays
                // to track if the student is in a course in any period on any day
                for (short g = 0; g <= 12; g++)
                {
                    for (short p = 0; p <= periodsInDay; p++)
                    {
                        for (short d = 0; d <= daysInWeek; d++)
                        {
                            studentsInActivityMarker[g, p, d] = false;
                        }
                    }
                }
            }

            // Get start point and length of class, both in periods
            int periodStart = System.Convert.ToInt16(row["StartPeriod"].ToString());
            int periodLength = System.Convert.ToInt16(row["BlockLen"].ToString());

            // Check for valid period information
            if (periodStart <= periodsInDay && periodStart > 0)
            {
                int periodEnd = periodStart + periodLength;
                // Capping the end period keeps the period loop inside the array when a block runs
                // past the last period of the day.
                if (periodEnd > periodsInDay) { periodEnd = periodsInDay; }

                // Find if the class runs into any day
                for (int d = 1; d <= daysInWeek; d++)
                {
                    if (System.Convert.ToInt16(row["Day" + d.ToString()].ToString()) > 0)
                    {
                        // Class does run into day "d"
                        // Mark all periods the class spans in this day for this student
                        for (int p = periodStart; p <= periodEnd; p++)
                        {
                            // The marker check keeps a student who has overlapping sections from
                            // being counted twice in one grade, period and day.
                            if (studentsInActivityMarker[studentGrade, p, d] == false)
                            {
                                // Haven't marked this location for this student, do so now
                                studentsInTimeSlot[studentGrade, p, d]++;
                                studentsInActivityMarker[studentGrade, p, d] = true;
                            }
                        }
                    }
                }

                compareStudent = studentNumber;
            }
        }

        // Count students in grade on day in periods
        string studentsInGradeWithoutClasses = "SELECT s.Grade, "
            + "COUNT(s.StuRefNum) AS StudentCount "
            + "FROM " + studentTableName + " s "
            + " WHERE s.DbBuildingNumber=" + current_building_number.ToString()
            + "  AND (s.Grade>3 AND s.Grade<=12) "
            + "  AND s.IsMember>0 "
            + "GROUP BY s.Grade;";

        DataTable studentsInGrade = DataAccess.RunSqlQuerywithDataTable(studentsInGradeWithoutClasses);
        // Converts occupied counts into free counts for each grade. For example, 120 enrolled
        // students with 95 in class in period 2 on day 3 leaves 25 without a class.
        foreach (DataRow row in studentsInGrade.Rows)
        {
            short thisGrade = System.Convert.ToInt16(row["Grade"].ToString());
            // Convert.ToInt16 limits the enrollment count of a grade to the short range.
            int gradeStudents = System.Convert.ToInt16(row["StudentCount"].ToString());
            for (int p = 0; p <= periodsInDay; p++)
            {
                for (int d = 0; d <= daysInWeek; d++)
                {
                    studentsInTimeSlot[thisGrade, p, d] = gradeStudents - studentsInTimeSlot[thisGrade, p, d];
                }
            }
        }

        // Now we have set up the 3-D array which contains a count of students
        // that don't have classes in a (grade, day, period) spot.
        // Must now put into a two-level DataTable (DataSet?) to connect against
        // the DataList for display.

        // Build a DataTable containing the Grades
        System.Type colIdType = System.Type.GetType("System.Int32");
        System.Type colTextType = System.Type.GetType("System.String");
        DataTable dtStudCount = new DataTable();
        DataColumn colGrade = new DataColumn("Grade", colIdType);
        dtStudCount.Columns.Add(colGrade);
        DataColumn colPeriod = new DataColumn("Period", colIdType);
        dtStudCount.Columns.Add(colPeriod);
        DataColumn colDay = new DataColumn("Day", colIdType);
        dtStudCount.Columns.Add(colDay);
        DataColumn colStudents = new DataColumn("Students", colTextType);
        dtStudCount.Columns.Add(colStudents);

        DataTable dtStudGrades = new DataTable();
        DataColumn col4 = new DataColumn("Grade", colIdType);
        dtStudGrades.Columns.Add(col4);

        // Grades 4 to 12 always get a parent row and a full grid, even when no student of that
        // grade was returned.
        for (int g = 4; g <= 12; g++)
        {
            DataRow gradeLine = dtStudGrades.NewRow();
            gradeLine["Grade"] = g;
            dtStudGrades.Rows.Add(gradeLine);

            // Add left upper corner labeling
            DataRow newRow = dtStudCount.NewRow();
            newRow["Grade"] = g;
            newRow["Period"] = 0;
            newRow["Day"] = 0;
            newRow["Students"] = " ";
            dtStudCount.Rows.Add(newRow);

            for (int p = 1; p <= periodsInDay; p++)
            {
                DataRow perRow = dtStudCount.NewRow();
                perRow["Grade"] = g;
                perRow["Period"] = p;
                perRow["Day"] = 0;
                perRow["Students"] = p.ToString();
                dtStudCount.Rows.Add(perRow);

                for (int d = 1; d <= daysInWeek; d++)
                {
                    DataRow partRow = dtStudCount.NewRow();
                    partRow["Grade"] = g;
                    partRow["Period"] = p;
                    partRow["Day"] = d;
                    partRow["Students"] = studentsInTimeSlot[g, p, d].ToString();
                    dtStudCount.Rows.Add(partRow);
                }
            }
            for (int d = 1; d <= daysInWeek; d++)
            {
                // Add days for this grade
                DataRow newLastRow = dtStudCount.NewRow();
                newLastRow["Grade"] = g;
                newLastRow["Period"] = 0;
                newLastRow["Day"] = d;
                newLastRow["Students"] = d.ToString();
                dtStudCount.Rows.Add(newLastRow);
            }
        }
        // dl_grades_ItemDataBound builds its child view with its own sort of Grade, Period and
        // Day. That order places the day-label row first, then each period label followed by its
        // daily counts.
        dtStudCount.DefaultView.Sort = "Grade, Day, Period";

        // Set up the second level DataTable
        DataTable dt2 = new DataTable();
        DataColumn col5 = new DataColumn("Period", colIdType);
        dt2.Columns.Add(col5);
        DataColumn col6 = new DataColumn("Day", colIdType);
        dt2.Columns.Add(col6);
        DataColumn col7 = new DataColumn("Students", colTextType);
        dt2.Columns.Add(col7);

        DataRow nr = dt2.NewRow();
        nr["Period"] = 0;
        nr["Day"] = 0;
        nr["Students"] = " ";
        dt2.Rows.Add(nr);

        // Cross add the numbers of students into the counts under each grade
        for (int p = 1; p <= periodsInDay; p++)
        {
            DataRow partRow = dt2.NewRow();
            partRow["Period"] = p;
            partRow["Day"] = 0;
            partRow["Students"] = p.ToString();
            dt2.Rows.Add(partRow);
            for (int d = 1; d <= daysInWeek; d++)
            {
                int totalStudents = 0;
                // The total is summed over grades 4 to 12 only. For example, 25 free students in
                // grade 4 and 30 in grade 5, with every other grade at 0, gives a total of 55 for
                // that slot.
                for (int g = 4; g <= 12; g++)
                {
                    totalStudents += studentsInTimeSlot[g, p, d];
                }
                DataRow newRow = dt2.NewRow();
                newRow["Period"] = p;
                newRow["Day"] = d;
                newRow["Students"] = totalStudents.ToString();
                dt2.Rows.Add(newRow);
            }
        }
        for (int d = 1; d <= daysInWeek; d++)
        {
            // Add days for this grade
            DataRow newLastRow = dt2.NewRow();
            newLastRow["Period"] = 0;
            newLastRow["Day"] = d;
            newLastRow["Students"] = d.ToString();
            dt2.Rows.Add(newLastRow);
        }
        dt2.DefaultView.Sort = "Period, Day";

        // Set up the two DataTables to be related
        DataSet counts = new DataSet();
        counts.Tables.Add(dtStudGrades);
        counts.Tables[0].TableName = "Grades";
        counts.Tables.Add(dtStudCount);
        counts.Tables[1].TableName = "Counts";

        // The relation "Main" links each grade row to its Counts rows by Grade, and
        // dl_grades_ItemDataBound reads them through CreateChildView("Main").
        DataRelation parentTree = new DataRelation("Main",
            counts.Tables["Grades"].Columns["Grade"],
            counts.Tables["Counts"].Columns["Grade"]);
        counts.Relations.Add(parentTree);

        // Connect into the DataLists.
        if (daysInWeek > 6)
        {
            dl_grades.RepeatColumns = 2;
            dl_totals.Width = Unit.Percentage(40);
        }
        else
        {
            dl_grades.RepeatColumns = 3;
            dl_totals.Width = Unit.Percentage(27);
        }
        dl_grades.DataSource = counts.Tables["Grades"].DefaultView;
        dl_grades.DataBind();

        // Now connect the second-level table into the totals DataList
        dl_totals.RepeatColumns = daysInWeek + 1;
        dl_totals.DataSource = dt2;
        dl_totals.DataBind();

        // Allow print of this report
        btn_print.Enabled = true;

        // Update the panels
        update_panel_overall.Update();
        update_panel_report.Update();
    }

    protected void dl_grades_ItemDataBound(Object sender, DataListItemEventArgs e)
    {
        // Only data items carry a DataRowView, so header, footer and separator items are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView childView = (DataRowView)e.Item.DataItem;
            DataView drv = childView.CreateChildView("Main");
            drv.Sort = "Grade, Period, Day";
            // Index 0 always exists because each grade has at least its corner row. That corner
            // row comes first after the sort, and its Grade sets the label DisplayCurrentGrade
            // returns.
            CurrentGrade = "Grade " + drv[0]["Grade"].ToString();

            DataList dl_days = (DataList)e.Item.FindControl("dl_days");
            // The day count is read again from ScheduleUtils, so it has to match the daysInWeek
            // used when the rows were built, or the grid columns will be misaligned.
            dl_days.RepeatColumns = ScheduleUtils.GetDaysInWeek() + 1;
            dl_days.DataSource = drv;
            dl_days.DataBind();
        }
    }

    /// <summary>
    /// Returns the label of the grade item bound most recently, or an empty string on requests
    /// where no grade has been bound.
    /// </summary>
    protected string DisplayCurrentGrade()
    {
        return CurrentGrade;
    }

    /// <summary>
    /// Uses the same preference test as Page_Load to choose the visible list; with nothing
    /// selected, the label is just "Quarter " or "Trimester ".
    /// </summary>
    protected string ReportingPeriod()
    {
        string rp = "";
        if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2) // Quarter or Semester
        {
            rp = "Quarter " + rbl_qtr_selected.SelectedValue;
        }
        else
        {
            rp = "Trimester " + rbl_tri_selected.SelectedValue;
        }
        return rp;
    }
}
