/*
 * Builds a room-by-period grid for the current building and the selected term, showing each room's
 * course sections with course name, teacher, meeting days and enrolled student count. The term
 * type list chooses which of four radio lists is visible, and the visible list supplies the term
 * value used to keep or drop sections. btn_report_Click and search run the same query and the same
 * grid-building loop; the report binds the grid to the repeater, while the export turns it into
 * comma-delimited rows handed to Common.ExportFile_To_Text through session keys. The repeater
 * helper methods read Session["MinPeriod"], so they depend on a report run or an export having
 * stored it earlier.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Data;
using PrireTia;
using ZENRETIXSecurity;
using AjaxControlToolkit;
using ZENRETIXSchedule;
using ElsaVo;

public class report_room_utilization : System.Web.UI.Page
{
    /// <summary>
    /// Set on every request in Page_Load from the license building number, and put into the WHERE
    /// clause of both queries, so only students of this building are counted.
    /// </summary>
    private short current_building_number;

    protected UpdatePanel update_panel_overall;
    protected DropDownList ddl_term_type;
    protected RadioButtonList rbl_sem_selected;
    protected RadioButtonList rbl_tri_selected;
    protected RadioButtonList rbl_qtr_selected;
    protected RadioButtonList rbl_hex_selected;
    protected ZENRETIX.progress ucProgress;
    protected Button btn_report;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_report;
    protected UpdatePanel update_panel_report;
    protected Label lbl_subheader;
    protected Repeater rpt_schedule;

    /// <summary>
    /// Runs on every request, before any click handler, so current_building_number is always set by
    /// the time search or btn_report_Click uses it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The export writes a file to the response, which needs a full postback rather than an
        // asynchronous UpdatePanel postback, so the button is registered for full postback on
        // every load.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);
        string current_building = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        current_building_number = Convert.ToInt16(current_building);
        if (!Page.IsPostBack)
        {
            // Only called on the first load, not on postbacks.
            CurrentUserSettings.GetCurrentUserPriv(2);
        }
    }

    // ddl
    protected void ddl_term_type_Changed(object sender, EventArgs e)
    {
        // Shows exactly one of the four term lists for values "1" to "4"; any other value leaves
        // the current visibility unchanged.
        switch (ddl_term_type.SelectedValue)
        {
            case "1":
                rbl_sem_selected.Visible = true;
                rbl_tri_selected.Visible = false;
                rbl_qtr_selected.Visible = false;
                rbl_hex_selected.Visible = false;
                break;
            case "2":
                rbl_sem_selected.Visible = false;
                rbl_tri_selected.Visible = true;
                rbl_qtr_selected.Visible = false;
                rbl_hex_selected.Visible = false;
                break;
            case "3":
                rbl_sem_selected.Visible = false;
                rbl_tri_selected.Visible = false;
                rbl_qtr_selected.Visible = true;
                rbl_hex_selected.Visible = false;
                break;
            case "4":
                rbl_sem_selected.Visible = false;
                rbl_tri_selected.Visible = false;
                rbl_qtr_selected.Visible = false;
                rbl_hex_selected.Visible = true;
                break;
        }
        update_panel_overall.Update();
    }
    /// <summary>
    /// Builds the same grid as btn_report_Click and returns it with the first period (min) and the
    /// number of periods per day (max), without binding anything or writing Session.
    /// </summary>
    protected void search(out int min, out int max, out DataTable dt_record)
    {
        min = 0;
        max = 0;
        dt_record = new DataTable();
        string strTable_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string strTable_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string strTable_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strTable_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strTable_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string strTable_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string strTable_CourseSectionDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string strTable_DaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");

        // Gets the value of the radio list that matches the term type, and later passes it to
        // Courses.GetCourseMeets with each section's TermCode.
        int rbl_value = 0;
        int number_of_days_in_week = ScheduleUtils.GetDaysInWeek();
        int number_of_periods_per_day = ScheduleUtils.GetPeriodsPerDay();

        switch (ddl_term_type.SelectedValue)
        {
            case "1":
                rbl_value = Convert.ToInt16(rbl_sem_selected.SelectedValue);
                break;
            case "2":
                rbl_value = Convert.ToInt16(rbl_tri_selected.SelectedValue);
                break;
            case "3":
                rbl_value = Convert.ToInt16(rbl_qtr_selected.SelectedValue);
                break;
            case "4":
                rbl_value = Convert.ToInt32(rbl_hex_selected.SelectedValue);
                break;
        }

        // build sql for day counts
        string sql_select = "";
        // Builds a pivot subquery: for 5 days a week it yields Day1 to Day5 per course section,
        // each the sum of IsDayMet rows for that day number, and sql_select lists the same columns
        // for the outer query.
        string strSql = "SELECT CourseNum, SectionID";
        for(int cntr = 1; cntr <= number_of_days_in_week; cntr++)
        {
            strSql = strSql + ", SUM(IF(DayNumber=" + cntr.ToString() + ",IsDayMet,0)) AS Day" + cntr.ToString();
            sql_select = sql_select + ", csd.Day" + cntr.ToString();
        }

        strSql = strSql + " FROM " + strTable_CourseSectionDays + " GROUP BY CourseNum, SectionID";

        // get the data
        string sql = "SELECT sg.Courses, sg.Sections, COUNT(*) AS StuCount, t.Teacher, r.RoomNumber, r.Room, c.CourseName, " + "cs.Period, cs.TermCode, c.BlockLength, 0 AS Remove, CAST('          ' AS CHAR(10)) AS Days" + sql_select + " FROM "
                    + strTable_ScheduleGrades + " sg  INNER JOIN "
                    + strTable_Students + " s   ON sg.StuRefNum=s.StuRefNum INNER JOIN "                
                    + strTable_CourseSections + " cs   ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID INNER JOIN "
                    + strTable_Courses + " c   ON sg.Courses=c.CourseNum LEFT JOIN "
                    + strTable_Teachers + " t   ON cs.Teacher=t.TeacherNumber LEFT JOIN "
                    + strTable_Rooms + " r   ON cs.Room=r.RoomNumber LEFT JOIN "
                    + "(" + strSql + ") csd   ON cs.CourseNum=csd.CourseNum AND cs.SectionID=csd.SectionID " +
                    " WHERE s.DbBuildingNumber=" + current_building_number.ToString() + " and s.IsMember>0 and sg.Sections>0 and r.RoomNumber!=0 " +

                    " AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 " +
                        "  AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                    " GROUP BY sg.Courses, sg.Sections";

        // One row per course and section, with StuCount the number of joined students who are
        // members of this building. Sections whose room number is 0, whose term code is null or 0,
        // or whose period is null or 255 are left out. Remove and Days are produced by the query
        // so the loop below has columns to write into.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // limit day counts to the correct term
        int tc;
        // Starts at 1 and only goes lower if a kept section has a smaller period, so the grid
        // starts at period 1 unless a period-0 section is present.
        int min_period = 1;
        foreach (DataRow row in dt.Rows)
        {
            tc = Convert.ToInt16(row["TermCode"].ToString());
            // Sections that GetCourseMeets rejects for the chosen term are flagged with Remove=1
            // rather than deleted, and the view below filters them out.
            if (!Courses.GetCourseMeets((short)rbl_value, (short)tc))
            {
                row["Remove"] = 1;
            }
            else
            {
                // Makes one character per day, the day number if the section meets that day and
                // "-" if not; for 5 days with Day1=1, Day2=0, Day3=2, Day4=0, Day5=1 this gives
                // "1-3-5".
                string days = "";
                for (int cntr = 1; cntr <= number_of_days_in_week; cntr++)
                {
                    if (Convert.ToInt16(row["Day" + cntr.ToString()].ToString()) > 0)
                    {
                        days = days + cntr.ToString();
                    }
                    else
                    {
                        days = days + "-";
                    }
                }

                row["Days"] = days;
                if (min_period > Convert.ToInt16(row["Period"].ToString()))
                {
                    min_period = Convert.ToInt16(row["Period"].ToString());
                }
            }
        }

        // Sorting by room and then period lets the loop below detect a new room by comparing to
        // the previous row's room number.
        DataView dv = new DataView(dt);
        dv.RowFilter = "Remove=0";
        dv.Sort = "RoomNumber, Period";

        //INITIALIZE LIST
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT " +
        "c.CourseName " +
        ", 0 AS RoomNumber" +
        ", CAST(SPACE(30) AS CHAR(30)) AS Room " +
        ", CAST(SPACE(30) AS CHAR(30)) AS Teacher " +
        ", CAST(0 AS SIGNED) AS StuCount " +
        ", CAST(0 AS SIGNED) AS Period " +
        ", CAST(0 AS SIGNED) AS MinPeriod " +
        ", CAST(0 AS SIGNED) AS MaxPeriod " +
        ", CAST(0 AS SIGNED) AS RowNum " +
        ", CAST(SPACE(10) AS CHAR(10)) AS Days " +
        ", false AS Display " +
        "FROM " + strTable_Courses + " c " +
        " WHERE c.CourseNum=-1;");

        // dt2 is filled by the code below rather than by its query, which is only used for its
        // column layout. Each room gets one or more bands of rows with the same RowNum, one row
        // per period from min_period to the last period, and Display marks the cells that hold a
        // section.
        int old_room_number = -1;
        int current_room_number = 0;
        string current_room = "";
        int max_row_number = 0;
        int max_period = 0;

        for (int cntr=0; cntr < dv.Count; cntr++)
        {
            // Gets the underlying row, whose columns are read by name below.
            DataRow dr = dv[cntr].Row;

            //SAVE CURRENT ROOM NUMBER
            current_room_number = Convert.ToInt32(dr["RoomNumber"].ToString());
            current_room = dr["Room"].ToString();
            //SAVE CURRENT PERIOD
            max_period = Convert.ToInt16(dr["Period"].ToString());

            // does room exist?
            if (!(old_room_number.Equals(current_room_number)))
            {
                // add rows for each period for this room
                // all period squares not display by default
                max_row_number = 1;
                // On the first section of a new room, adds band 1 with every period cell hidden.
                // For min_period 1 and 8 periods this adds 8 rows, and max_row_number goes back to
                // 1 for the new room.
                for (int period = min_period; period <= number_of_periods_per_day; period++)
                {
                    DataRow dr_new = dt2.NewRow();
                    dr_new["RoomNumber"] = current_room_number;
                    dr_new["Room"] = current_room;
                    dr_new["RowNum"] = max_row_number;
                    dr_new["Period"] = period;                    
                    dr_new["MinPeriod"] = min_period;
                    dr_new["MaxPeriod"] = number_of_periods_per_day;
                    dr_new["Display"] = false;
                    dr_new["StuCount"] = 0;
                    dt2.Rows.Add(dr_new);
                }                                           
            }
            //SAVE CURRENT ROOM
            old_room_number = current_room_number;
            
            // find rows + period square
            DataView dv2 = dt2.DefaultView;
            // Selects this room's cells for the section's period in all existing bands, ordered by
            // band, so the section goes into the lowest band whose cell is still free.
            dv2.RowFilter = "RoomNumber='" + current_room_number.ToString() + "' AND Period=" + max_period.ToString();
            dv2.Sort = "RoomNumber, RowNum";
            int count = dv2.Count;
            int counter = 0;
            bool found = false;

            // find the row that is not showing (do we have 3 sections at 1 period?)
            if (count > 0)
            {
                // Display is read back as a number; nonzero means the cell already holds a section
                // and the next band is tried.
                while ((counter < count) && (found == false))
                {
                    if (Convert.ToInt16(dv2[counter]["Display"].ToString()) != 0)
                    {
                        counter++;
                    }
                    else
                    {
                        dv2[counter]["Display"] = true;
                        dv2[counter]["Days"] = dr["Days"];
                        dv2[counter]["StuCount"] = dr["StuCount"];
                        dv2[counter]["Teacher"] = dr["Teacher"];
                        dv2[counter]["CourseName"] = dr["CourseName"];
                        found = true;
                    }
                }
            }

            // did not find a free space, add new row
            if (found == false)
            {
                // All bands are taken at this period, for example a second section in room 12 at
                // period 3, so a new band is added for the room with only this period's cell
                // shown.
                max_row_number++;

                for (int period = min_period; period <= number_of_periods_per_day; period++)
                {
                    DataRow dr_new = dt2.NewRow();
                    dr_new["RoomNumber"] = current_room_number;
                    dr_new["Room"] = current_room;
                    dr_new["RowNum"] = max_row_number;
                    dr_new["Period"] = period;
                    dr_new["MinPeriod"] = min_period;
                    dr_new["MaxPeriod"] = number_of_periods_per_day;
                    if (period == max_period)
                    {
                        dr_new["Display"] = true;
                        dr_new["Days"] = dr["Days"];
                        dr_new["StuCount"] = dr["StuCount"];
                        dr_new["Teacher"] = dr["Teacher"];
                        dr_new["CourseName"] = dr["CourseName"];
                    }
                    else
                    {
                        dr_new["Display"] = false;
                        dr_new["StuCount"] = 0;
                    }
                    dt2.Rows.Add(dr_new);
                }
                
            }
        }

        // The DefaultView of dt2 still carries the last room and period filter from the loop, but
        // callers reading Rows see every cell.
        dt_record = dt2;
        min = min_period;
        max = number_of_periods_per_day;
    }

    // buttons
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // get information to export
        DataTable dtData = new DataTable();
        // Stores 0 as the first period in Session, which TrimString, PeriodHeaders and PeriodCount
        // read until a report run stores the real value; search itself does not write it.
        int min_period = 0;
        int max_period = 0;
        Session["MinPeriod"] = min_period;

        // dtData comes back grouped by room and then band, with periods in ascending order inside
        // each band, because that is the order rows were added.
        search(out min_period, out max_period, out dtData);

        // create temporary data table for excel export, so we can pass session variable to common library
        DataTable dt_temp = new DataTable();

        // Column 0 is the room name and the next columns are named "0" to "10", so a period p is
        // written to column index p + 1, which is the column named p.
        DataColumn col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Room Name";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "0";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "1";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "2";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "3";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "4";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "5";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "6";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "7";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "8";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "9";
        dt_temp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "10";
        dt_temp.Columns.Add(col);

        // one export row per room row, one column per period
        DataRow dr_export = dt_temp.NewRow();
        // Each change of the (room, band) pair starts a new export row, so one CSV line holds one
        // band of a room with its sections in their period columns.
        string stu_count = "";
        string teacher = "";
        string room = "";
        string course_name = "";
        string period = "";
        string days = "";
        string cell = "";
        int old_room_number = -1;
        int old_row_number = -1;
        int room_number = 0;
        int row_number = 0;
        for (int cntr = 0; cntr < dtData.Rows.Count; cntr++)
        {
            room_number = Convert.ToInt32(dtData.Rows[cntr]["RoomNumber"].ToString());
            row_number = Convert.ToInt32(dtData.Rows[cntr]["RowNum"].ToString());
            if ((old_room_number != room_number) || (old_row_number != row_number))
            {
                // Skips adding on the first pair, when no export row has been filled yet.
                if ((old_row_number != -1) || (old_room_number != -1))
                {
                    dt_temp.Rows.Add(dr_export);
                }
                dr_export = dt_temp.NewRow();
                old_room_number = room_number;
                old_row_number = row_number;
            }
            stu_count = dtData.Rows[cntr]["StuCount"].ToString();
            teacher = dtData.Rows[cntr]["Teacher"].ToString();
            room = dtData.Rows[cntr]["Room"].ToString();
            course_name = dtData.Rows[cntr]["CourseName"].ToString();
            period = dtData.Rows[cntr]["Period"].ToString();
            string display = dtData.Rows[cntr]["Display"].ToString();
            days = dtData.Rows[cntr]["Days"].ToString();
            // Only shown cells produce text, such as course name, teacher, "1-3-5" and the student
            // count separated by spaces. Hidden cells leave their column empty, and the room name
            // is only set from a shown cell.
            if (display != "0")
            {
                cell = course_name + " " + teacher + " " + days + " " + stu_count;
                dr_export["Room Name"] = room;
                dr_export[Convert.ToInt32(period) + 1] = cell;
            }
        }
        // Adds the last band, which the loop only builds and never adds; nothing is added when
        // there were no grid rows.
        if ((old_row_number != -1) || (old_room_number != -1))
        {
            dt_temp.Rows.Add(dr_export);
        }

        // These session keys pass the table and its file settings to Common.ExportFile_To_Text: no
        // header rows, a fixed file name and a comma delimiter.
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_temp;
        Session["ExportFileName"] = "Teacher_Room.csv";
        Session["ExportFileDelimiter"] = ",";
        Common.ExportFile_To_Text();
    }

    // report data methods
    protected void btn_report_Click(object sender, System.EventArgs e)
    {
        // Repeats the query and grid building of search inline, then binds the grid to the
        // repeater and stores the first period in Session for the repeater helpers.
        string strTable_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string strTable_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string strTable_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strTable_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strTable_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string strTable_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string strTable_CourseSectionDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        int rbl_value = 0;
        int number_of_days_in_week = ScheduleUtils.GetDaysInWeek();
        int number_of_periods_per_day = ScheduleUtils.GetPeriodsPerDay();
        switch (ddl_term_type.SelectedValue)
        {
            case "1":
                rbl_value = Convert.ToInt16(rbl_sem_selected.SelectedValue);
                break;
            case "2":
                rbl_value = Convert.ToInt16(rbl_tri_selected.SelectedValue);
                break;
            case "3":
                rbl_value = Convert.ToInt16(rbl_qtr_selected.SelectedValue);
                break;
            case "4":
                rbl_value = Convert.ToInt16(rbl_hex_selected.SelectedValue);
                break;
        }

        // build sql for day counts
        string sql_select = "";
        // Same pivot as in search: one DayN column per day of the week, summed from IsDayMet.
        string strSql = "SELECT CourseNum, SectionID";
        for (int cntr = 1; cntr <= number_of_days_in_week; cntr++)
        {
            strSql = strSql + ", SUM(IF(DayNumber=" + cntr.ToString() + ",IsDayMet,0)) AS Day" + cntr.ToString();
            sql_select = sql_select + ", csd.Day" + cntr.ToString();
        }

        strSql = strSql + " FROM " + strTable_CourseSectionDays + " GROUP BY CourseNum, SectionID";

        // get the data
        string sql = "SELECT sg.Courses, sg.Sections, COUNT(*) AS StuCount, t.Teacher, r.RoomNumber, r.Room, c.CourseName, " + "cs.Period, cs.TermCode, c.BlockLength, 0 AS Remove, CAST('          ' AS CHAR(10)) AS Days" + sql_select + " FROM "
                    + strTable_ScheduleGrades + " sg  INNER JOIN "
                    + strTable_Students + " s   ON sg.StuRefNum=s.StuRefNum INNER JOIN "
                    + strTable_CourseSections + " cs   ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID INNER JOIN "
                    + strTable_Courses + " c   ON sg.Courses=c.CourseNum LEFT JOIN "
                    + strTable_Teachers + " t   ON cs.Teacher=t.TeacherNumber LEFT JOIN "
                    + strTable_Rooms + " r   ON cs.Room=r.RoomNumber LEFT JOIN "
                    + "(" + strSql + ") csd   ON cs.CourseNum=csd.CourseNum AND cs.SectionID=csd.SectionID " +
                    " WHERE s.DbBuildingNumber=" + current_building_number.ToString() + " and s.IsMember>0 and sg.Sections>0 and r.RoomNumber!=0 " +

                    " AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 " +
                        "  AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                    " GROUP BY sg.Courses, sg.Sections";

        // Same section query as in search; rows outside the chosen term are flagged below through
        // the Remove column.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // limit day counts to the correct term
        int tc;
        // Stays 1 unless a kept section has a smaller period; it becomes Session["MinPeriod"] and
        // the first column of every band.
        int min_period = 1;
        foreach (DataRow row in dt.Rows)
        {
            tc = Convert.ToInt16(row["TermCode"].ToString());
            if (!Courses.GetCourseMeets((short)rbl_value, (short)tc))
            {
                row["Remove"] = 1;
            }
            else
            {
                string days = "";
                for (int cntr = 1; cntr <= number_of_days_in_week; cntr++)
                {
                    if (Convert.ToInt16(row["Day" + cntr.ToString()].ToString()) > 0)
                    {
                        days = days + cntr.ToString();
                    }
                    else
                    {
                        days = days + "-";
                    }
                }

                row["Days"] = days;
                if (min_period > Convert.ToInt16(row["Period"].ToString()))
                {
                    min_period = Convert.ToInt16(row["Period"].ToString());
                }
            }
        }

        // Room then period order is what the band-building loop relies on to spot a new room.
        DataView dv = new DataView(dt);
        dv.RowFilter = "Remove=0";
        dv.Sort = "RoomNumber, Period";

        //INITIALIZE LIST
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT " +
        "c.CourseName " +
        ", 0 AS RoomNumber" +
        ", CAST(SPACE(30) AS CHAR(30)) AS Room " +
        ", CAST(SPACE(30) AS CHAR(30)) AS Teacher " +
        ", CAST(0 AS SIGNED) AS StuCount " +
        ", CAST(0 AS SIGNED) AS Period " +
        ", CAST(0 AS SIGNED) AS MinPeriod " +
        ", CAST(0 AS SIGNED) AS MaxPeriod " +
        ", CAST(0 AS SIGNED) AS RowNum " +
        ", CAST(SPACE(10) AS CHAR(10)) AS Days " +
        ", false AS Display " +
        "FROM " + strTable_Courses + " c " +
        " WHERE c.CourseNum=-1;");

        // old_room_number starts at -1 so the first section always opens a new room with band 1.
        int current_room_number = 0;
        int old_room_number = -1;
        string current_room = "";
        int max_row_number = 0;
        int max_period = 0;

        for (int cntr = 0; cntr < dv.Count; cntr++)
        {
            DataRow dr = dv[cntr].Row;

            //SAVE CURRENT ROOM NUMBER
            current_room_number = Convert.ToInt32(dr["RoomNumber"].ToString());
            current_room = dr["Room"].ToString();
            //SAVE CURRENT PERIOD
            max_period = Convert.ToInt16(dr["Period"].ToString());

            // does room exist?
            if (!(old_room_number.Equals(current_room_number)))
            {
                // add rows for each period for this room
                // all period squares not display by default
                max_row_number = 1;
                // A new room gets band 1 with every period cell hidden; later sections fill its
                // cells.
                for (int period = min_period; period <= number_of_periods_per_day; period++)
                {
                    DataRow dr_new = dt2.NewRow();
                    dr_new["RoomNumber"] = current_room_number;
                    dr_new["Room"] = current_room;
                    dr_new["RowNum"] = max_row_number;
                    dr_new["Period"] = period;
                    dr_new["MinPeriod"] = min_period;
                    dr_new["MaxPeriod"] = number_of_periods_per_day;
                    dr_new["Display"] = false;
                    dr_new["StuCount"] = 0;
                    dt2.Rows.Add(dr_new);
                }
            }
            //SAVE CURRENT ROOM
            old_room_number = current_room_number;

            // find rows + period square
            DataView dv2 = dt2.DefaultView;
            // The lowest band with a free cell at this section's period is filled first.
            dv2.RowFilter = "RoomNumber='" + current_room_number.ToString() + "' AND Period=" + max_period.ToString();
            dv2.Sort = "RoomNumber, RowNum";
            int count = dv2.Count;
            int counter = 0;
            bool found = false;
            // find the row that is not showing (do we have 3 sections at 1 period?)
            if (count > 0)
            {
                // Stops at the first hidden cell; when all are shown, found stays false and a new
                // band is added.
                while ((counter < count) && (found == false))
                {
                    if (Convert.ToInt16(dv2[counter]["Display"].ToString()) != 0)
                    {
                        counter++;
                    }
                    else
                    {
                        dv2[counter]["Display"] = true;
                        dv2[counter]["Days"] = dr["Days"];
                        dv2[counter]["StuCount"] = dr["StuCount"];
                        dv2[counter]["Teacher"] = dr["Teacher"];
                        dv2[counter]["CourseName"] = dr["CourseName"];
                        found = true;
                    }
                }
            }

            // did not find a free space, add new row
            if (found == false)
            {
                // Adds a new band for this room with only the section's period shown, so sections
                // sharing a room and period appear stacked.
                max_row_number++;

                for (int period = min_period; period <= number_of_periods_per_day; period++)
                {
                    DataRow dr_new = dt2.NewRow();
                    dr_new["RoomNumber"] = current_room_number;
                    dr_new["Room"] = current_room;
                    dr_new["RowNum"] = max_row_number;
                    dr_new["Period"] = period;
                    dr_new["MinPeriod"] = min_period;
                    dr_new["MaxPeriod"] = number_of_periods_per_day;
                    if (period == max_period)
                    {
                        dr_new["Display"] = true;
                        dr_new["Days"] = dr["Days"];
                        dr_new["StuCount"] = dr["StuCount"];
                        dr_new["Teacher"] = dr["Teacher"];
                        dr_new["CourseName"] = dr["CourseName"];
                    }
                    else
                    {
                        dr_new["Display"] = false;
                        dr_new["StuCount"] = 0;
                    }
                    dt2.Rows.Add(dr_new);
                }

            }
        }
        // save information
        Session["MinPeriod"] = min_period;
        // process the data
        dt2.DefaultView.Sort = "RoomNumber, RowNum, Period";
        
        // dt2.DefaultView is the same view the loop filtered by room and period; clearing it keeps
        // the bound output from showing only the last cell looked up, and the sort orders cells
        // room by room, band by band, period by period.
        dt2.DefaultView.RowFilter = "";
        
        // A DataTable data source is bound through its DefaultView, so the sort and empty filter
        // set above apply.
        rpt_schedule.DataSource = dt2;
        rpt_schedule.DataBind();

        // Printing is enabled only when the grid has at least one cell.
        if (dt2.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // Refreshes both panels so the new term selection and the report appear after the
        // asynchronous postback.
        update_panel_overall.Update();
        update_panel_report.Update();
    }

    // repeater methods
    protected string TrimString(object disp, object itm)
    {
        // Returns a blank for a hidden cell, otherwise the text cut to fit: with 10 periods
        // starting at 1 the limit is 110 / 10 = 11, and a longer title keeps its first 10
        // characters followed by "...".
        string title = itm.ToString();
        int min_period = Convert.ToInt16(Session["MinPeriod"].ToString());
        int number_of_periods = ScheduleUtils.GetPeriodsPerDay() - min_period + 1;
        // Integer division splits a budget of 110 characters across the shown period columns.
        int trim_amt = 110 / number_of_periods;
        if (Convert.ToInt16(disp.ToString()) == 0)
        {
            title = " ";
        }
        else
        {
            if (title.Length > trim_amt)
            {
                title = title.Substring(0, trim_amt - 1) + "...";
            }
        }
        return title;
    }
    protected string ShowHideString(object disp, object itm)
    {
        // Returns the text unchanged for a shown cell and a single space for a hidden one, so
        // empty period cells still render.
        string title = itm.ToString();
        if (Convert.ToInt16(disp.ToString()) == 0)
        {
            title = " ";
        }
        return title;
    }
    /// <summary>
    /// Returns table header markup: a term title cell spanning every period column, followed by one
    /// header cell per period number from the stored first period to the last.
    /// </summary>
    protected string PeriodHeaders()
    {
        int term = 0;
        int min_period = Convert.ToInt16(Session["MinPeriod"].ToString());
        int number_of_periods_per_day = ScheduleUtils.GetPeriodsPerDay();
        int count_of_header_row = number_of_periods_per_day - min_period + 1;
        switch (ddl_term_type.SelectedValue)
        {            
            case "1":
                term = Convert.ToInt16(rbl_sem_selected.SelectedValue);
                break;
            case "2":
                term = Convert.ToInt16(rbl_tri_selected.SelectedValue);
                break;
            case "3":
                term = Convert.ToInt16(rbl_qtr_selected.SelectedValue);
                break;
            case "4":
                term = Convert.ToInt16(rbl_hex_selected.SelectedValue);
                break;
        }

        string strHeader = "<th align=left colspan=" + count_of_header_row.ToString() + "><b>";
        // Term values 2 to 16 map to semester, quarter, trimester and hex labels; any other value
        // leaves the title empty.
        switch (term)
        {
            case 2:
                strHeader = strHeader + "Semester 1";
                break;
            case 3:
                strHeader = strHeader + "Semester 2";
                break;
            case 4:
                strHeader = strHeader + "Quarter 1";
                break;
            case 5:
                strHeader = strHeader + "Quarter 2";
                break;
            case 6:
                strHeader = strHeader + "Quarter 3";
                break;
            case 7:
                strHeader = strHeader + "Quarter 4";
                break;
            case 8:
                strHeader = strHeader + "Trimester 1";
                break;
            case 9:
                strHeader = strHeader + "Trimester 2";
                break;
            case 10:
                strHeader = strHeader + "Trimester 3";
                break;
            case 11:
                strHeader = strHeader + "Hex 1";
                break;
            case 12:
                strHeader = strHeader + "Hex 2";
                break;
            case 13:
                strHeader = strHeader + "Hex 3";
                break;
            case 14:
                strHeader = strHeader + "Hex 4";
                break;
            case 15:
                strHeader = strHeader + "Hex 5";
                break;
            case 16:
                strHeader = strHeader + "Hex 6";
                break;
        }
        strHeader = strHeader + "</b></td></tr><tr>";
        // For a first period of 1 and 8 periods per day this writes headers 1 through 8.
        for (int cntr = min_period; cntr <= number_of_periods_per_day; cntr ++)
        {
            strHeader = strHeader + "<th class='label'>" + cntr.ToString() + "</th>";
        }

        return strHeader;
    }
    /// <summary>
    /// Gives the number of period columns as text; with 8 periods per day and a first period of 1
    /// it returns "8".
    /// </summary>
    protected string PeriodCount()
    {
        int min_period = Convert.ToInt16(Session["MinPeriod"].ToString());
        return (ScheduleUtils.GetPeriodsPerDay() - min_period + 1).ToString() ;
    }
    /// <summary>
    /// Returns row-break markup with the room name spanning every period column, but only for the
    /// cell at the band's first period; every other cell gets a single space, so each band starts
    /// on a new table row under its room name.
    /// </summary>
    protected string RoomHeader(object roomname, object period, object minperiod, object maxperiod)
    {
        short current_period = Convert.ToInt16(period.ToString());
        int min_period = Convert.ToInt16(minperiod.ToString());
        // Turns the last period into a column count, for example periods 1 to 8 give a colspan of
        // 8.
        int maxp = Convert.ToInt16(maxperiod.ToString()) - min_period + 1;
        string rm = roomname.ToString();
        string header = " ";
        if (current_period == min_period)
        {            
            header = "</tr><tr><th class='label' align=left colspan=" + maxp.ToString() + ">&nbsp;<br><b>" + rm + "</b></td></tr><tr>";
        }
        return header;
    }
}
