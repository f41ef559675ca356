/*
 * Builds lists of students with free, unscheduled periods in one term, grade range and period
 * range, grouped by period and study-hall room and split into pages. Page_Load reads the quarter
 * or trimester preference on every request and fills the selection lists on first load only.
 * GetData does the work: it marks each student's scheduled period/day cells, emits a row for each
 * free cell, looks up the room for that grade, day and period, merges days into one row per
 * student, period and room, then numbers pages. The report button binds those pages to a nested
 * repeater, and the export button sends the student table to a CSV export through Session.
 * RunningCount and TermDisplay share field state with GetData within one request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data;
using MySql.Data.MySqlClient;

public partial class report_study_hall_lists : System.Web.UI.Page
{
    /// <summary>
    /// Admin sort preference, set on every request because GetData reads it on postbacks too; 0 or
    /// 2 selects quarters and any other value selects trimesters.
    /// </summary>
    int sortSemTriQtrChoice;
    /// <summary>
    /// RunningCount state: the room and period of its previous call and the count reached so far,
    /// fresh for each request's page instance.
    /// </summary>
    string gLastRoom = "";
    int gLastPer = 0;
    int gLastRowCount = 0;
    /// <summary>
    /// Set by GetData to a label such as "Quarter 3" or "Trimester 2"; empty until GetData has run
    /// in this request.
    /// </summary>
    string gTermDisplay = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the export button do a full postback instead of a partial UpdatePanel one, so the
        // file response written by the export can reach the browser.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // Read before the postback check so the button handlers, which run only on postbacks, see
        // the same preference GetData branches on.
        sortSemTriQtrChoice = GetSemTriSortPreference();

        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(2);

            // Same test as in GetData: 0 or 2 shows the quarter choices, and every other value
            // shows the trimester choices.
            if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2)
            {
                rbl_qtr_selected.Visible = true;
                rbl_tri_selected.Visible = false;
            }
            else
            {
                rbl_tri_selected.Visible = true;
                rbl_qtr_selected.Visible = false;
            }

            LoadGrades();   // Populates both grade ddl's and select's the first and last
            LoadPeriods();  // Populates both per ddl's and select's the first and last
        }
    }

    /// <summary>
    /// Reads the first row of the year-and-building admin table and returns 0, the quarter layout,
    /// when the table has no rows. A null or non-numeric value makes Convert.ToInt32 throw.
    /// </summary>
    protected int GetSemTriSortPreference()
    {
        int aSortPreferenceSemTriQtr = 0;
        string setTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        string sSQL = "SELECT SortScheduleByPreference FROM " + setTableName;
        DataTable sdt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

        if (sdt.Rows.Count > 0)
        {
            aSortPreferenceSemTriQtr = Convert.ToInt32(sdt.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return aSortPreferenceSemTriQtr;
    }

    /// <summary>
    /// Both grade lists bind the same rows, so their ranges match; "from" starts at the first row
    /// and "to" at the last, so the default range covers every loaded grade.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();

        // Get grade data
        if (Lic_Specs.LoggedIntoDistrict())
            dt = NorleTro.Student.LoadGradesDistrict();
        else
            dt = NorleTro.Student.LoadGradesBuilding();

        // Populate "from" grade list
        ddl_grades_from.DataTextField = "Grade";
        ddl_grades_from.DataValueField = "Grade";
        ddl_grades_from.DataSource = dt;
        ddl_grades_from.DataBind();
        ddl_grades_from.SelectedIndex = 0;  // selects the first (lowest) grade

        // Populate "to" grade list
        ddl_grades_to.DataTextField = "Grade";
        ddl_grades_to.DataValueField = "Grade";
        ddl_grades_to.DataSource = dt;
        ddl_grades_to.DataBind();
        ddl_grades_to.SelectedIndex = dt.Rows.Count - 1;    // selects the last (highest) grade
    }

    /// <summary>
    /// Fills both lists with 1 through the periods-per-day count, text and value the same. With 7
    /// periods the default range is 1 to 7.
    /// </summary>
    protected void LoadPeriods()
    {
        int ppd = ScheduleUtils.GetPeriodsPerDay();
        for (int i = 1; i <= ppd; i++)
        {
            ddl_periods_from.Items.Add(i.ToString());
            ddl_periods_from.Items[ddl_periods_from.Items.Count - 1].Value = i.ToString();
            ddl_periods_to.Items.Add(i.ToString());
            ddl_periods_to.Items[ddl_periods_to.Items.Count - 1].Value = i.ToString();
        }
        ddl_periods_from.SelectedIndex = 0;
        ddl_periods_to.SelectedIndex = ddl_periods_to.Items.Count - 1;
    }

    /// <summary>
    /// Returns a DataSet with a "Pages" table and a "Students" table, whose rows are linked by
    /// Page. The page and student tables are rebuilt from the database on each call, so the report
    /// and export each requery.
    /// </summary>
    protected DataSet GetData()
    {
        string at_students = SqlTableDefinitions.GetAYearTablename("Students");
        string at_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string ybn_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string ybn_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string ybn_coursesectiondays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string ybn_sysinfo_studydata = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_StudyData");
        string ybn_sysinfo_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string ayr_sysinfo_tags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        int daysinweek = ScheduleUtils.GetDaysInWeek();
        int periodsperday = ScheduleUtils.GetPeriodsPerDay();

        // Indexed by day number, from 0 to daysinweek; each slot starts as its own number and is
        // replaced below by any non-blank cycle label, and it supplies the character written into
        // the Days string.
        string[] days = new string[daysinweek + 1];
        for (int i = 0; i <= daysinweek; i++)
        {
            days[i] = i.ToString();
        }

        // Grade values come from the "Grade" column bound in LoadGrades, and period values are the
        // numbers added in LoadPeriods.
        int grade_from = Convert.ToInt16(ddl_grades_from.SelectedValue);
        int grade_to   = Convert.ToInt16(ddl_grades_to.SelectedValue);
        int per_from   = Convert.ToInt16(ddl_periods_from.SelectedValue);
        int per_to     = Convert.ToInt16(ddl_periods_to.SelectedValue);

        // Keep track of when a student has an assigned study hall  [x][y] = [per][day]
        bool[,] has_assign_period = new bool[periodsperday + 1, daysinweek + 1];

        // list_term is a SQL condition on the Static_Terms part flags; list_term_numeric is the
        // zero-based term used to match SysInfo_StudyData.Term. For example, Quarter 3 gives 2 and
        // the condition on IsPart7 through IsPart9.
        string list_term = "";
        int list_term_numeric = 0;
        // Quarters split the twelve part flags into groups of three and trimesters into groups of
        // four. An empty radio selection makes Convert.ToInt16 throw.
        if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2)       // Quarters
        {
            list_term_numeric = Convert.ToInt16(rbl_qtr_selected.Text) - 1;
            gTermDisplay = "Quarter " + rbl_qtr_selected.Text;
            switch (rbl_qtr_selected.Text)
            {
                case "1":
                    list_term = "(st.IsPart1>0 or st.IsPart2>0 or st.IsPart3>0)";
                    break;
                case "2":
                    list_term = "(st.IsPart4>0 or st.IsPart5>0 or st.IsPart6>0)";
                    break;
                case "3":
                    list_term = "(st.IsPart7>0 or st.IsPart8>0 or st.IsPart9>0)";
                    break;
                case "4":
                    list_term = "(st.IsPart10>0 or st.IsPart11>0 or st.IsPart12>0)";
                    break;
            }
        }
        else                                                            // Trimesters
        {
            list_term_numeric = Convert.ToInt16(rbl_tri_selected.Text) - 1;
            gTermDisplay = "Trimester " + rbl_tri_selected.Text;
            switch (rbl_tri_selected.Text)
            {
                case "1":
                    list_term = "(st.IsPart1>0 OR st.IsPart2>0 OR st.IsPart3>0 OR st.IsPart4>0)";
                    break;
                case "2":
                    list_term = "(st.IsPart5>0 OR st.IsPart6>0 OR st.IsPart7>0 OR st.IsPart8>0)";
                    break;
                case "3":
                    list_term = "(st.IsPart9>0 OR st.IsPart10>0 OR st.IsPart11>0 OR st.IsPart12>0)";
                    break;
            }
        }

        #region Define columns for "StudyHalls" table
        Type int32Type = System.Type.GetType("System.Int32");
        Type int16Type = System.Type.GetType("System.Int16");
        Type int64Type = System.Type.GetType("System.Int64");
        Type stringType = System.Type.GetType("System.String");

        // One row per student for each free period/day cell inside the selected period range.
        DataTable sh = new DataTable();

        // Create columns for "StudyHalls" table
        DataColumn sh_student_name = new DataColumn("StudentName", stringType);    // Student's last name, first name
        sh.Columns.Add(sh_student_name);

        DataColumn sh_student_id = new DataColumn("StudentID", stringType);    // Student ID number
        sh.Columns.Add(sh_student_id);

        DataColumn sh_grade = new DataColumn("Grade", int16Type);       // Grade
        sh.Columns.Add(sh_grade);

        DataColumn sh_period = new DataColumn("Period", int64Type);     // Period of the study hall (used at the top of each page to differentiate each period)
        sh.Columns.Add(sh_period);

        DataColumn sh_day = new DataColumn("Day", int64Type);   // Day of the study hall (A [1], B [2], C [3], ...)
        sh.Columns.Add(sh_day);

        DataColumn sh_tag = new DataColumn("Tag", stringType);   // The bus tag for the student
        sh.Columns.Add(sh_tag);
        #endregion

        #region Define columns for "GroupedStudyHalls" table
         // One row per student, period and room, with the free days merged into the single Days
         // string.
         DataTable ysh = new DataTable();

        // Create columns for "GroupedStudyHalls" table
        DataColumn ysh_grade = new DataColumn("Grade", int16Type);       // Grade
        ysh.Columns.Add(ysh_grade);

        DataColumn ysh_period = new DataColumn("Period", int64Type);     // Period of the study hall (used at the top of each page to differentiate each period)
        ysh.Columns.Add(ysh_period);

        DataColumn ysh_days = new DataColumn("Days", stringType);   // Day of the study hall (A [1], B [2], C [3], ...)
        ysh.Columns.Add(ysh_days);

        DataColumn ysh_student_name = new DataColumn("StudentName", stringType);    // Student's last name, first name
        ysh.Columns.Add(ysh_student_name);

        DataColumn ysh_student_id = new DataColumn("StudentID", stringType);    // Student ID number
        ysh.Columns.Add(ysh_student_id);

        DataColumn ysh_page = new DataColumn("Page", int32Type);       // Page number
        ysh.Columns.Add(ysh_page);

        DataColumn ysh_roomnumber = new DataColumn("RoomNumber", stringType);       // Room number
        ysh.Columns.Add(ysh_roomnumber);

        DataColumn ysh_room = new DataColumn("Room", stringType);       // Room name
        ysh.Columns.Add(ysh_room);

        DataColumn ysh_tag = new DataColumn("Tag", stringType);   // Student's bus tag
        ysh.Columns.Add(ysh_tag);
        #endregion

        #region Define columns for "Pages" table
        // One row per printed page, giving its room name and period.
        DataTable pages = new DataTable();

        // Create columns for "Pages" table
        DataColumn pages_page = new DataColumn("Page", int32Type);       // Page Number
        pages.Columns.Add(pages_page);

        DataColumn pages_room = new DataColumn("Room", stringType);       // Room name
        pages.Columns.Add(pages_room);

        DataColumn pages_period = new DataColumn("Period", int64Type);       // Period of the page
        pages.Columns.Add(pages_period);
        #endregion

        string sSQL = "SELECT LineNumber, DayLabels FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        DataTable daylabels = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

        foreach (DataRow dr in daylabels.Rows)
        {
            // LineNumber is used directly as an index into days, so it must fall between 0 and
            // daysinweek; blank labels keep the numeric default.
            if (dr["DayLabels"].ToString().Trim().Length > 0)
                days[Convert.ToInt32(dr["LineNumber"].ToString())] = dr["DayLabels"].ToString().Trim();        
        }

        // This term table name is used without a year or building prefix, unlike the other tables.
        string st_term = "Static_Terms";

        // The inner query gives one row per meeting day of each section in the chosen term, with
        // start period, block length and day number, and leaves out null, negative or 255 periods
        // and null or 0 term codes. The outer LEFT JOIN keeps students with no such rows and turns
        // their nulls into 0, and the ORDER BY on StuRefNum keeps each student's rows together,
        // which the control-break loop below depends on.
        sSQL = "SELECT sg.StuRefNum , cs.CourseNum , cs.SectionID , cs.Period , c.BlockLength , csd.DayNumber " +
               "FROM " + at_schedulegrades + " sg " +
               "JOIN " + ybn_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
               "JOIN " + ybn_courses + " c ON cs.CourseNum = c.CourseNum " +
               "JOIN " + st_term + " st ON cs.TermCode = st.TermCode " +
               "JOIN " + ybn_coursesectiondays + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID " +
               "WHERE (cs.Period >= 0) AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND " + list_term + " AND csd.IsDayMet > 0";
        // Get a list of all the schedule rows marked as study halls
        DataTable studyhalls = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum , CONCAT(TRIM(s.LastName),', ',TRIM(s.FirstName)) AS StudentName , s.StudentID , s.Grade , " +
            "d1.CourseNum , d1.SectionID , IF(d1.Period IS NULL, 0, d1.Period) AS StartPeriod , IF(d1.BlockLength IS NULL, 0, d1.BlockLength) AS BlockLen , " +
            "IF(d1.DayNumber IS NULL, 0, d1.DayNumber) AS DayNumber , IFNULL(tt.Tag,'') AS 'Tag' " +
            "FROM " + at_students + " s LEFT JOIN (" + sSQL + ") d1 ON s.StuRefNum = d1.StuRefNum " +
            "LEFT JOIN " + ayr_sysinfo_tags + " tt ON (tt.TagNumber = s.TagNumber) " +
            "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND s.IsMember = 1 AND (s.Grade>= " + grade_from.ToString() + " AND s.Grade <= " + grade_to.ToString() + ") " +
            "ORDER BY s.StuRefNum;");

        // Control-break state for the loop. A last_sturefnum of 0 means no student has been read
        // yet.
        uint last_sturefnum = 0;
        string last_studentname = "";
        string last_studentid = "";
        int last_studentgrade = 0;
        uint this_sturefnum = 0;
        int num_periods = 0;
        int block_length = 0;
        string last_tag = "";


        // Generate a row for each student for each period of each day
        foreach (DataRow dr1 in studyhalls.Rows)
        {
            this_sturefnum = Convert.ToUInt32(dr1["StuRefNum"].ToString());
            // A new StuRefNum means the previous student's rows are all marked, so that student's
            // free cells are written out before marking starts again.
            if (this_sturefnum != last_sturefnum)               // If this row starts a new student, add row(s) for the previous one
            {
                if (last_sturefnum > 0)
                {
                    // Each cell in the selected range with no mark becomes a study-hall row, and
                    // each is reset to false so the next student starts clear. Cells outside the
                    // range are never read.
                    for (int i = per_from; i <= per_to; i++)    // For each period of each day
                    {
                        for (int j = 1; j <= daysinweek; j++)
                        {
                            if (!has_assign_period[i, j])
                            {
                                DataRow newRow = sh.NewRow();
                                newRow["StudentName"] = last_studentname;
                                newRow["StudentID"] = last_studentid;
                                newRow["Grade"] = last_studentgrade;
                                newRow["Period"] = i;
                                newRow["Day"] = j;
                                newRow["Tag"] = last_tag;
                                sh.Rows.Add(newRow);
                            }
                            has_assign_period[i, j] = false;
                        }
                    }
                }
            }

            // The SQL IF and IFNULL calls turn nulls into 0, so these values parse. A student with
            // no sections gives start 0, length 0 and day 0.
            num_periods = Convert.ToInt16(" " + dr1["StartPeriod"].ToString());

            // Mark which periods the current student is scheduled for
            if (num_periods <= periodsperday && num_periods >= 0)
            {
                block_length = Convert.ToInt16(" " + dr1["BlockLen"].ToString());
                int end_period = num_periods + block_length;
                if (end_period > periodsperday)
                    end_period = periodsperday;
                int day_number = Convert.ToInt16(" " + dr1["DayNumber"].ToString());

                // Mark the periods assigned to a class
                if (day_number > 0 && day_number <= daysinweek)
                {
                    for (int i = num_periods; i <= end_period; i++)
                    {
                        if (!has_assign_period[i, day_number])
                        {
                            has_assign_period[i, day_number] = true;
                        }
                    }
                }
            }

            // Kept so the student's rows can be written when the next StuRefNum appears or after
            // the loop ends.
            last_sturefnum = this_sturefnum;
            last_studentname = dr1["StudentName"].ToString();
            last_studentid = dr1["StudentID"].ToString();
            last_studentgrade = Convert.ToInt16(dr1["Grade"].ToString());
            last_tag = dr1["Tag"].ToString();
        }

        // Add lines for the last student
        for (int i = per_from; i <= per_to; i++)
        {
            for (int j = 1; j <= daysinweek; j++)
            {
                if (!has_assign_period[i, j])
                {
                    DataRow newRow = sh.NewRow();
                    newRow["StudentName"] = last_studentname;
                    newRow["StudentID"] = last_studentid;
                    newRow["Grade"] = last_studentgrade;
                    newRow["Period"] = i;
                    newRow["Day"] = j;
                    newRow["Tag"] = last_tag;
                    sh.Rows.Add(newRow);
                }
                has_assign_period[i, j] = false;
            }
        }

        // Merges days where possible and divides like periods up by room number
        DataTable rooms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.Grade , CAST(s.DayOfCycle+1 AS SIGNED) AS Day , CAST(s.PeriodOfDay+1 AS SIGNED) AS Period , s.Room AS RoomNumber , IF(r.Room IS NULL, '  ', r.Room) AS RoomName FROM " + ybn_sysinfo_studydata + " s JOIN " + ybn_sysinfo_rooms + " r ON s.Room = r.RoomNumber WHERE s.Term = " + list_term_numeric.ToString());

        // Create table linkage between the "StudyHalls" and the "Rooms" tables
        DataSet ds = new DataSet();
        // Links each study-hall row to room rows with the same Grade, Day and Period. The room
        // query adds 1 to DayOfCycle and PeriodOfDay to match the one-based values used here, and
        // DataRelation requires the paired columns to have matching types.
        ds.Tables.Add(sh);
        ds.Tables[0].TableName = "StudyHalls";
        ds.Tables.Add(rooms);
        ds.Tables[1].TableName = "Rooms";
        DataColumn[] parentCols = new DataColumn[3];
        DataColumn[] childCols = new DataColumn[3];
        parentCols[0] = ds.Tables[0].Columns["Grade"];
        parentCols[1] = ds.Tables[0].Columns["Day"];
        parentCols[2] = ds.Tables[0].Columns["Period"];
        childCols[0] = ds.Tables[1].Columns["Grade"];
        childCols[1] = ds.Tables[1].Columns["Day"];
        childCols[2] = ds.Tables[1].Columns["Period"];
        // With createConstraints false, study-hall rows with no room row and repeated room keys
        // are both allowed.
        DataRelation parChd = new DataRelation("Main", parentCols, childCols, false);
        ds.Relations.Add(parChd);

        string rm_number = "";
        string rm_name = "";
        DataRow[] rowArray;
        // gt refers to the same table object as ysh.
        DataTable gt = ysh;  // grouped table

        // Assigns the room number to each row of a specific study hall
        foreach (DataRow dr1 in ds.Tables[0].Rows)
        {
            DataRow[] childRow = dr1.GetChildRows(parChd);
            // When several room rows match, only the first is used.
            if (childRow.Length > 0)                        // If there's a child row, assign the current room number
            {
                rm_number = childRow[0]["RoomNumber"].ToString();
                rm_name = childRow[0]["RoomName"].ToString();
            }
            else                                            // If there is no child row, the student hasn't been assigned a room number
            {
                rm_number = "NA";
                rm_name = "No room assigned";
            }

            // Get the needed data to work with
            last_studentid = dr1["StudentID"].ToString();
            last_studentname = dr1["StudentName"].ToString();
            last_studentgrade = Convert.ToInt16(dr1["Grade"].ToString());
            num_periods = Convert.ToInt16(dr1["Period"].ToString());
            int day_number = Convert.ToInt16(dr1["Day"].ToString());
            // Finds the grouped row for this student, period and room, so one row collects every
            // day the student is free in that room.
            string returnStatement = "StudentID='" + last_studentid + "' AND Period=" + num_periods.ToString() + " AND RoomNumber='" + rm_number + "'";
            rowArray = gt.Select(returnStatement);
            if (rowArray.Length > 0)                        // The row already exists, so modify the "Days" colum
            {
                // The Days string holds a space, then ". " for each day, so day n sits at index
                // 2n-1. With five days and day 3 labelled "C", " . . . . . " becomes " . . C . .
                // ". Replacing exactly one character keeps later positions fixed only for
                // one-character labels.
                string d1 = rowArray[0]["Days"].ToString();
                string d2 = d1.Substring(0, day_number * 2 - 1) + days[day_number] + d1.Substring(day_number * 2); 
                rowArray[0]["Days"] = d2;
            }
            else                                            // Need to add in a new row
            {
                DataRow newRow = gt.NewRow();
                newRow["StudentID"] = dr1["StudentID"].ToString();
                newRow["StudentName"] = dr1["StudentName"].ToString();
                newRow["Grade"] = Convert.ToInt16(dr1["Grade"].ToString());
                newRow["Period"] = Convert.ToInt16(dr1["Period"].ToString());
                newRow["RoomNumber"] = rm_number;
                newRow["Room"] = rm_name;
                // Builds the all-dots template with a leading space, so a new row holds only its
                // first day's label.
                string placeholder = " ";
                for (int i = 1; i <= daysinweek; i++)
                {
                    placeholder += ". ";
                }
                string n_text = placeholder.Substring(0, day_number * 2 - 1) + days[day_number] + placeholder.Substring(day_number * 2); 
                newRow["Days"] = n_text;
                newRow["Tag"] = dr1["Tag"].ToString();
                gt.Rows.Add(newRow);
            }
        }

        // Assign page number and do sorting
        gt.DefaultView.Sort = "Period, RoomNumber, StudentName, StudentID";
        // Period 99 and the placeholder room differ from any real row, so the first row always
        // opens page 1.
        int page_number = 0;
        int studycount = 0;
        int last_period = 99;
        string last_room = "@PLACEHOLDER@";
        int this_period = 0;
        string this_room = "";

        // ToTable copies the rows in the view's sort order, so the loop visits them grouped by
        // period and room, and page numbers are written into this copy.
        DataTable grouped = gt.DefaultView.ToTable();

        foreach (DataRow dr in grouped.Rows)
        {
            this_period = Convert.ToInt16(dr["Period"].ToString());
            this_room = dr["Room"].ToString();

            // A new page starts when the period or room name changes or 50 rows are filled. For
            // example, 120 students in one period and room give pages of 50, 50 and 20.
            if (this_period != last_period || !this_room.Equals(last_room) || studycount >= 50)     // For 50-study halls per page
            {
                page_number++;
                studycount = 0;
                DataRow newRowPage = pages.NewRow();        // Add same info to the Pages table
                newRowPage["Page"] = page_number;
                newRowPage["Room"] = this_room;
                newRowPage["Period"] = this_period;
                pages.Rows.Add(newRowPage);
            }
            dr["Page"] = page_number;
            studycount++;

            last_room = this_room;
            last_period = this_period;
        }

        // Takes effect because btn_report_Click binds Tables[0].DefaultView and not the table
        // itself.
        pages.DefaultView.Sort = "Page, Period, Room";

        // Create a dataset with both the Pages table and Grouped (StudyHalls) table for output
        DataSet jeffs = new DataSet
        {
            Tables = { pages }
        };
        // btn_report_Click looks these tables up by the names "Pages" and "Students".
        jeffs.Tables[0].TableName = "Pages";

        jeffs.Tables.Add(grouped);
        jeffs.Tables[1].TableName = "Students";

        return jeffs;
    }

    /// <summary>
    /// Adds a Pages-to-Students relation on Page; its default constraints need each page number to
    /// be unique and every student's Page to exist in Pages, both of which GetData's numbering
    /// ensures. It binds the page repeater, turns on the print button and refreshes both update
    /// panels.
    /// </summary>
    protected void btn_report_Click(object sender, EventArgs e)
    {
        DataSet jeffs = GetData();

        DataRelation parentChild = new DataRelation("Main", jeffs.Tables["Pages"].Columns["Page"], jeffs.Tables["Students"].Columns["Page"]);
        jeffs.Relations.Add(parentChild);

        rpt_pages.DataSource = jeffs.Tables[0].DefaultView;
        rpt_pages.DataBind();

        btn_print.Enabled = true;
        update_panel_overall.Update();
        update_panel_report.Update();
    }

    protected void rpt_rooms_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only data items carry a DataItem; header, footer and separator items are skipped.
        if (e.Item.ItemType == ListItemType.Item ||
            e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // "Main" here is the relation added in btn_report_Click, so each page item gets only
            // the students whose Page equals its own, sorted by name and then ID.
            DataView drv = ((DataRowView)e.Item.DataItem).CreateChildView("Main");
            drv.Sort = "StudentName, StudentID";
            Repeater rpt_students = (Repeater)e.Item.FindControl("rpt_students");
            rpt_students.DataSource = drv;
            rpt_students.DataBind();
        }
    }

    /// <summary>
    /// Returns 1 when the room or period differs from the previous call and otherwise one more than
    /// before. Calls with (101,3), (101,3), (102,3) return 1, 2, 1, so the numbering follows the
    /// order in which calls arrive.
    /// </summary>
    protected int RunningCount(object rmnum, object pernum)
    {
        string s = rmnum.ToString();
        int i = Convert.ToInt16(pernum.ToString());

        if (s != gLastRoom || i != gLastPer)
        {
            gLastRowCount = 1;
            gLastRoom = s;
            gLastPer = i;
        }
        else
        {
            gLastRowCount++;
        }

        return gLastRowCount;
    }

    protected string TermDisplay()
    {
        return gTermDisplay;
    }

    /// <summary>
    /// Reads the character at index 2n-1 of the Days string, where GetData wrote day n, and returns
    /// a space past the end. For " . B . ", day 2 gives "B" and day 1 gives ".".
    /// </summary>
    protected string DayDisplay(object days, object daynum)
    {
        int i = Convert.ToInt32(daynum.ToString());
        string s = days.ToString();

        if (i*2-1 >= s.Length)
            return " ";

        return days.ToString().Substring(i*2-1, 1);
    }

    /// <summary>
    /// Exports the grouped Students table, Page column included, by placing the table and the file
    /// name, delimiter and header count in Session for the shared export routine.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = GetData().Tables[1];

        Session["ExportFileName"] = "StudyHallLists.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";      
        Session["ExportFileDataTable"] = dt;

        PrireTia.Common.ExportFile_To_Text();
    }
}
