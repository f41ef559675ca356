/*
 * Builds a per-teacher timetable grid of course sections for one chosen term and shows it as an
 * HTML report or exports it as a CSV file. Page_Load reads the current building number, and the
 * term-type dropdown shows only the radio list for that term type. Both button handlers call
 * search, which runs the MySQL queries and returns a grid table of one row per teacher, grid row
 * and period, plus the lowest and highest period numbers. The report handler binds that table to a
 * repeater, whose template helpers read Session["MinPeriod"] to size headers and cells. The export
 * handler pivots the same table into one CSV line per grid row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.Security;
using System.Web.Services;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;


using Telerik.Web.UI;
using System.Web.UI.HtmlControls;

using PrireTia;
using TelmeLio;
using ElsaVo;

using Telerik.Web.UI.Calendar;
using Telerik.Web.UI.HtmlChart;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class report_teacher_utilization : System.Web.UI.Page
{
    /// <summary>
    /// Building number parsed from the license specs on every load. search uses it to keep only
    /// students of this building.
    /// </summary>
    private Int16 current_building_number;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the export button do a full postback rather than an async update-panel postback,
        // so the file written by the export can reach the browser.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        String bnum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        current_building_number = Convert.ToInt16(bnum);

        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(2);
        }
    }

    /// <summary>
    /// Shows only the radio list that matches the chosen term type: 1 semester, 2 trimester, 3
    /// quarter, 4 hex. Any other value leaves visibility unchanged.
    /// </summary>
    protected void ddl_term_type_Changed(object sender, EventArgs e)
    {
        string sel_type = ddl_term_type.SelectedValue;
        switch (sel_type)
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
    /// Returns the display grid in dt_record, the lowest period seen in min, and the
    /// periods-per-day count in max. Each teacher gets one or more grid rows, and each grid row
    /// holds one cell per period from min to max, with Display false for empty cells.
    /// </summary>
    protected void search(out int min, out int max, out DataTable dt_record)
    {
        min = 0;
        max = 0;
        dt_record = new DataTable();

        String studentable;
        String sectiongradetable;
        String coursetable;
        String sectiontable;
        String teachertable;
        String roomtable;
        String dayscoursetable;
        String daycyclestable;
        studentable = SqlTableDefinitions.GetAYearTablename("Students");
        sectiongradetable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        coursetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        sectiontable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        teachertable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        roomtable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        dayscoursetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        daycyclestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        
        int min_period;
        int row_term_code;
        int term_code = 0;
        // Days per week sets how many DayN pivot columns are built. Periods per day is the last
        // period column of the grid.
        int day_count = ScheduleUtils.GetDaysInWeek();
        int period_count = ScheduleUtils.GetPeriodsPerDay();

        // The term code comes from whichever radio list matches the term type. If no case matches,
        // it stays 0.
        string term_type = ddl_term_type.SelectedValue;
        switch (term_type)
        {
            case "1":
                term_code = Convert.ToInt16(rbl_sem_selected.SelectedValue);
                break;
            case "2":
                term_code = Convert.ToInt16(rbl_tri_selected.SelectedValue);
                break;
            case "3":
                term_code = Convert.ToInt16(rbl_qtr_selected.SelectedValue);
                break;
            case "4":
                term_code = Convert.ToInt32(rbl_hex_selected.SelectedValue);
                break;
        }

        // Pivots the per-day rows into one row per course section with columns Day1..DayN. Each
        // column sums IsDayMet for that day number, for example Day2 =
        // SUM(IF(DayNumber=2,IsDayMet,0)). The days string collects the matching csd.DayN column
        // names for the main query.
        string days = "";
        string sql_days = "SELECT CourseNum, SectionID";
        for (int ctr = 1; ctr <= day_count; ctr++)
        {
            sql_days = sql_days + ", SUM(IF(DayNumber=" + ctr.ToString() + ",IsDayMet,0)) AS Day" + ctr.ToString();
            days = days + ", csd.Day" + ctr.ToString();
        }
        sql_days = sql_days + " FROM " + dayscoursetable + " GROUP BY CourseNum, SectionID";

        // Counts enrolled students per course section and joins teacher, room, course name, period
        // and term code. Remove and Days are placeholder columns that the loop below fills.
        // Sections with no teacher name, period 255, a null period or term code 0 are left out.
        string mysql = "SELECT sg.Courses , sg.Sections , COUNT(*) AS StuCount , t.Teacher," +
                " r.Room , c.CourseName , cs.Period , cs.TermCode , c.BlockLength , 0 AS Remove , CAST(SPACE(10) AS CHAR(10)) AS Days " +
                days +
                " FROM " + sectiongradetable + " sg" +
                " JOIN " + studentable + " s ON sg.StuRefNum = s.StuRefNum" +
                " JOIN " + sectiontable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID" +
                " JOIN " + coursetable + " c ON sg.Courses = c.CourseNum" +
                " LEFT JOIN " + teachertable + " t ON cs.Teacher = t.TeacherNumber" +
                " LEFT JOIN " + roomtable + " r ON cs.Room = r.RoomNumber" +
                " LEFT JOIN (" + sql_days + ") csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID" +
                " WHERE s.DbBuildingNumber = " + current_building_number.ToString() +
                " AND s.IsMember > 0 AND sg.Sections > 0 AND t.Teacher <> '' AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 GROUP BY sg.Courses, sg.Sections";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(mysql); 

        //find minimum period
        min_period = 1;

        // The day labels array is sized by the number of lines in the day-cycles table and filled
        // in LineNumber order. Slot k-1 labels DayNumber k.
        int total_days = Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(LineNumber) AS Total FROM " + daycyclestable + ";").Rows[0]["Total"].ToString());
        string[] day_labels = new string[total_days];
        for (int ctr = 0; ctr < total_days; ctr++)
        {
            day_labels[ctr] = " ";
        }
        mysql = "SELECT LineNumber , DayLabels FROM " + daycyclestable + " ORDER BY LineNumber ASC;";
        DataTable dt_days = DataAccess.RunSqlQuerywithDataTable(mysql);

        int row_ctr = 0;
        foreach (DataRow dr in dt_days.Rows)
        {
            day_labels[row_ctr] = dr["DayLabels"].ToString();
            row_ctr++;
        }

        // Marks Remove=1 on each section that Courses.GetCourseMeets rejects for the selected
        // term. For kept sections it builds the Days text and lowers min_period when a period is
        // below 1.
        foreach (DataRow dr in dt.Rows)
        {
            row_term_code = Convert.ToInt16(dr["TermCode"].ToString());
            if (!Courses.GetCourseMeets(Convert.ToInt16(term_code), Convert.ToInt16(row_term_code)))
            {
                dr["Remove"] = 1;
            }
            else
            {
                // One character slot per day: the day's label if the section meets that day,
                // otherwise "-". For example, with 5 days, labels M,T,W,R,F, and Day1 and Day3
                // set, the result is "M-W--".
                days = "";
                for (int ctr = 1; ctr <= day_count; ctr++)
                {
                    if (Convert.ToInt16(dr["Day" + ctr.ToString()].ToString()) > 0)
                    {
                        days = days + day_labels[(ctr - 1)];
                    }
                    else
                    {
                        days = days + "-";
                    }
                }
                dr["Days"] = days;
                if (min_period > Convert.ToInt16((dr["Period"]).ToString()))
                {
                    min_period = Convert.ToInt16((dr["Period"]).ToString());
                }
            }
        }

        // Callers reset Session["MinPeriod"] to 0 before calling, so it ends as 1 unless a
        // period-0 section was found. The template helpers read it later.
        if (min_period == 1) { Session["MinPeriod"] = 1; }
        // Kept sections sorted by teacher then period. The grid loop below depends on each
        // teacher's sections arriving together.
        DataView dv = new DataView(dt);
        dv.RowFilter = "Remove=0";
        dv.Sort = "Teacher, Period";
        
        // Selects the grid columns with a WHERE that matches course number -1. This gives an empty
        // table with the wanted schema when no course has that number.
        DataTable dt_disp = DataAccess.RunSqlQuerywithDataTable("SELECT CourseName , CAST(SPACE(30) AS CHAR(30)) AS Room , CAST(SPACE(30) AS CHAR(30)) AS Teacher , CAST(0 AS SIGNED) AS StuCount , CAST(0 AS SIGNED) AS Period , CAST(0 AS SIGNED) AS MinPeriod , CAST(0 AS SIGNED) AS MaxPeriod , CAST(0 AS SIGNED) AS RowNum , CAST(SPACE(10) AS CHAR(10)) AS Days , false AS Display FROM " + coursetable + " WHERE CourseNum = -1;");
        string last_teacher = "@NONE";
        string curr_teacher = "";
        int rownum = 0;
        int curr_period = 0;
        for (int ctr = 0; ctr < dv.Count; ctr++)
        {
            DataRow dr = dv[ctr].Row;
            curr_teacher = dr["Teacher"].ToString();
            curr_period = Convert.ToInt16(dr["Period"].ToString());

            // On the first section of a new teacher, adds grid row 1 with an empty cell for every
            // period. rownum then counts that teacher's grid rows.
            if (!last_teacher.Equals(curr_teacher))
            {
                rownum = 1;
                for (int prd = min_period; prd <= period_count; prd++)
                {
                    DataRow newrow = dt_disp.NewRow();
                    newrow["Teacher"] = curr_teacher;
                    newrow["RowNum"] = rownum;
                    newrow["Period"] = prd;
                    newrow["MinPeriod"] = min_period;
                    newrow["MaxPeriod"] = period_count;
                    newrow["Display"] = false;
                    newrow["StuCount"] = 0;
                    dt_disp.Rows.Add(newrow);
                }
            }
            last_teacher = curr_teacher;

            DataView dv_new = dt_disp.DefaultView;
            string rep_string;
            // Doubles single quotes so a name such as O'Neil is a valid string literal in the
            // DataView RowFilter expression.
            if (curr_teacher.Contains("'"))
            {
                rep_string = curr_teacher.Replace("'", "''");
            } else { rep_string = curr_teacher; }
            // Looks at this teacher's cells for the section's period, in RowNum order, and fills
            // the first one not yet displayed.
            dv_new.RowFilter = "Teacher='" + rep_string + "' AND Period=" + curr_period.ToString();
            dv_new.Sort = "Teacher, RowNum";
            int ct = dv_new.Count;
            int nct = 0;
            bool found = false;
            if (ct > 0)
            {
                while (nct < ct && !found)
                {
                    if (Convert.ToInt16(dv_new[nct]["Display"].ToString()) != 0)
                    {
                        //already used this row; get the next row
                        nct++;
                    }
                    else
                    {
                        dv_new[nct]["Display"] = true;
                        dv_new[nct]["Days"] = dr["Days"];
                        dv_new[nct]["StuCount"] = dr["StuCount"];
                        dv_new[nct]["Room"] = dr["Room"];
                        dv_new[nct]["CourseName"] = dr["CourseName"];
                        found = true;
                    }
                }
            }

            // Every existing row already holds a section in this period, so a new grid row is
            // appended with only this period's cell filled. For example, a teacher with two
            // period-3 sections gets the first in row 1 and the second in a new row 2.
            if (!found)
            {
                //did not find a free row for this period: add a new row
                rownum = rownum + 1;
                for (int prd = min_period; prd <= period_count; prd++)
                {
                    DataRow dr_new = dt_disp.NewRow();
                    dr_new["Teacher"] = curr_teacher;
                    dr_new["RowNum"] = rownum;
                    dr_new["Period"] = prd;
                    dr_new["MinPeriod"] = min_period;
                    dr_new["MaxPeriod"] = period_count;
                    if (prd == curr_period)
                    {
                        dr_new["Display"] = true;
                        dr_new["Days"] = dr["Days"];
                        dr_new["StuCount"] = dr["StuCount"];
                        dr_new["Room"] = dr["Room"];
                        dr_new["CourseName"] = dr["CourseName"];
                    }
                    else
                    {
                        dr_new["Display"] = false;
                        dr_new["StuCount"] = 0;
                    }
                    dt_disp.Rows.Add(dr_new);
                }
            }
        }
        dt_record = dt_disp;
        min = min_period;
        max = period_count;
    }

    /// <summary>
    /// Runs search and turns each grid row into one CSV line. Each period cell holds "course room
    /// days count" under a column named by its period number.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt_export = new DataTable();
        int minperiod = 0;
        int maxperiod = 0;
        
        // Resets the session minimum, so search leaves it at 0 or sets it to 1.
        Session["MinPeriod"] = minperiod;
        search(out minperiod, out maxperiod, out dt_export);
        
        DataTable dt_nice = new DataTable();
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Teacher Name";
        dt_nice.Columns.Add(dc);

        // Period columns "0" to "10" are created. Any column above maxperiod is dropped below, so
        // maxperiod 8 removes "9" and "10".
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "0";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "1";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "2";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "3";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "4";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "5";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "6";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "7";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "8";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "9";
        dt_nice.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "10";
        dt_nice.Columns.Add(dc);

        for (int ctr = (maxperiod + 1); ctr < 11; ctr++)
        {
            //remove extra periods
            dt_nice.Columns.Remove(dt_nice.Columns[ctr.ToString()]);
        }

        DataRow dr = dt_nice.NewRow();
        string stucount = "";
        string teacher = "";
        string room = "";
        string course = "";
        string per = "";
        string days = "";
        string export = "";

        // search adds cells in blocks of minperiod..maxperiod per grid row, in order. The period
        // counter walks each block and adds the finished line when it passes maxperiod. For
        // example, with periods 1..8, rows 0-7 fill line one and rows 8-15 fill line two.
        int period = minperiod;
        for (int ctr = 0; ctr < dt_export.Rows.Count; ctr++)
        {
            if (period == minperiod)
            {
                dr = dt_nice.NewRow();
            }
            // Cells with Display 0 leave their column empty. The teacher name is written only from
            // a filled cell.
            if (dt_export.Rows[ctr]["Display"].ToString() != "0")
            {
                stucount = dt_export.Rows[ctr]["StuCount"].ToString();
                teacher = dt_export.Rows[ctr]["Teacher"].ToString();
                room = dt_export.Rows[ctr]["Room"].ToString();
                course = dt_export.Rows[ctr]["CourseName"].ToString();
                per = dt_export.Rows[ctr]["Period"].ToString();
                days = dt_export.Rows[ctr]["Days"].ToString();
                export = course + " " + room + " " + days + " " + stucount;
                dr["Teacher Name"] = teacher;
                dr[per] = export;
            }
            period++;
            if (period > maxperiod)
            {
                dt_nice.Rows.Add(dr);
                period = minperiod;
            }
        }
        // The export settings and the table go to the session for Common.ExportFile_To_Text, which
        // writes the file.
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_nice;
        Session["ExportFileName"] = "Teacher_Room.csv";
        Session["ExportFileDelimiter"] = ",";
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Binds the grid to the repeater, sorted teacher, then grid row, then period, so each grid row
    /// renders left to right. Printing is enabled only when there are rows.
    /// </summary>
    protected void btn_report_Click(object sender, EventArgs e)
    {
        DataTable dt_disp = new DataTable();
        int minperiod;
        int maxperiod;

        Session["MinPeriod"] = 0;
        search(out minperiod, out maxperiod, out dt_disp);
        dt_disp.DefaultView.Sort = "Teacher, RowNum, Period";
        dt_disp.DefaultView.RowFilter = "";
        rpt_schedule.DataSource = dt_disp;
        rpt_schedule.DataBind();
        if (dt_disp.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }
        update_panel_overall.Update();
        update_panel_report.Update();
    }

    /// <summary>
    /// Repeater helper: returns a blank for empty cells. Otherwise it fits the text to about 110
    /// characters shared across the day's periods. For example, periods 1..8 give charmax 110/8 =
    /// 13, so a 20-character name becomes its first 12 characters plus "...".
    /// </summary>
    protected string TrimString(object disp, object itm)
    {
        string item = itm.ToString();
        int min_period = Convert.ToInt16(Session["MinPeriod"].ToString());
        int number_of_periods_in_1_day = ScheduleUtils.GetPeriodsPerDay() - min_period + 1;
        int charmax = 110 / number_of_periods_in_1_day;
        if (Convert.ToInt16(disp.ToString()) == 0)
        {
            item = " ";
        }
        else if (item.Length > charmax)
        {
            item = item.Substring(0, (charmax - 1)) + "...";
        }
        return item;
    }

    /// <summary>
    /// Repeater helper: blanks the value of an undisplayed cell and returns it unchanged otherwise.
    /// </summary>
    protected string ShowHideString(object disp, object itm)
    {
        string item = itm.ToString();
        if (Convert.ToInt16(disp.ToString()) == 0)
        {
            item = " ";
        }
        return item;
    }

    /// <summary>
    /// Builds the header HTML: one cell spanning all period columns, labeled with the selected
    /// term, then a label cell for each period from the session minimum up to periods per day.
    /// </summary>
    protected string PeriodHeaders()
    {
        int term_code = 0;
        Int16 min_period = Convert.ToInt16(Session["MinPeriod"].ToString());
        int period_high = ScheduleUtils.GetPeriodsPerDay();
        int period_count = period_high - min_period + 1;

        string term_type = ddl_term_type.SelectedValue;
        switch (term_type)
        {
            case "1":
                term_code = Convert.ToInt16(rbl_sem_selected.SelectedValue);
                break;
            case "2":
                term_code = Convert.ToInt16(rbl_tri_selected.SelectedValue);
                break;
            case "3":
                term_code = Convert.ToInt16(rbl_qtr_selected.SelectedValue);
                break;
            case "4":
                term_code = Convert.ToInt16(rbl_hex_selected.SelectedValue);
                break;
        }
        
        string period_heads = "<th align=left colspan=" + period_count.ToString() + "><b>";

        // Term codes 2-16 map to semester, quarter, trimester and hex labels. Any other code
        // leaves the spanning cell blank.
        switch (term_code)
        {
            case 2:
                period_heads += "Semester 1";
                break;
            case 3:
                period_heads += "Semester 2";
                break;
            case 4:
                period_heads += "Quarter 1";
                break;
            case 5:
                period_heads += "Quarter 2";
                break;
            case 6:
                period_heads += "Quarter 3";
                break;
            case 7:
                period_heads += "Quarter 4";
                break;
            case 8:
                period_heads += "Trimester 1";
                break;
            case 9:
                period_heads += "Trimester 2";
                break;
            case 10:
                period_heads += "Trimester 3";
                break;
            case 11:
                period_heads += "Hex 1";
                break;
            case 12:
                period_heads += "Hex 2";
                break;
            case 13:
                period_heads += "Hex 3";
                break;
            case 14:
                period_heads += "Hex 4";
                break;
            case 15:
                period_heads += "Hex 5";
                break;
            case 16:
                period_heads += "Hex 6";
                break;
        }
        period_heads += "</b></td></tr><tr>";

        for (int ctr = min_period; ctr <= period_high; ctr++)
        {
            period_heads = period_heads + "<th class='label'>" + ctr.ToString() + "</th>";
        }

        return period_heads;
    }

    /// <summary>
    /// Number of period columns, from the session minimum to periods per day. For example, minimum
    /// 0 with 8 periods gives "9".
    /// </summary>
    protected string PeriodCount()
    {
        Int16 min_period = Convert.ToInt16(Session["MinPeriod"].ToString());
        int period_count = ScheduleUtils.GetPeriodsPerDay() - min_period + 1;
        return period_count.ToString();

    }

    /// <summary>
    /// Repeater helper: for the cell at the minimum period, which is the first cell of each grid
    /// row, it closes the row and emits a spanning row with the HTML-encoded teacher name. For
    /// other cells it returns a single space.
    /// </summary>
    protected string TeacherHeader(object teachname, object period, object minperiod , object maxperiod)
    {
        Int16 period_num = Convert.ToInt16(period.ToString());
        int min_period = Convert.ToInt16(minperiod.ToString());
        int number_of_periods = Convert.ToInt16(maxperiod.ToString()) - min_period + 1;

        string teacher_name = HttpUtility.HtmlEncode(teachname.ToString());
        string teacher_header = " ";
        if (period_num == min_period)
        {
            teacher_header = "</tr><tr><th class='label' align=left colspan=" + number_of_periods.ToString() + ">&nbsp;<br><b>" + teacher_name + "</b></td></tr><tr>";
        }

        return teacher_header;
    }
}
