/*
 * Builds a registration verification report for the current building's students. The user picks
 * students by student ID range, by a hand-picked list, by grade range or by advisor range.
 * btn_search_Click runs two queries: one for students with their contact and credit data, and one
 * for each student's scheduled courses. It folds the courses into per-student registered credit
 * totals and binds both tables to a repeater. The same two tables are kept in session so PrintPDF
 * can draw them into a Letter-size PDF. search repeats the query and credit logic, with a slightly
 * different repeat-course rule, and returns only the course table, which btn_export_Click trims
 * for a CSV export. Credit weights travel as integers in thousandths of a credit and are divided
 * by 1000 only when displayed.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using TelmeLio;
using NorleTro;
using PrireTia;
using BririVio;
using iTextSharp.text.pdf;
using iTextSharp.text;

public partial class report_verify_registration : System.Web.UI.Page
{
    /// <summary>
    /// Sets up the page on the first request and leaves later postbacks to keep their control state
    /// through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the print and export buttons as postback controls makes them send full
        // postbacks even inside the partial-update panel. Both handlers write a file straight to
        // the response, and that only reaches the browser on a full postback.
        ScriptManager scriptManager1 = ScriptManager.GetCurrent(this.Page);
        scriptManager1.RegisterPostBackControl(this.btn_print);
        scriptManager1.RegisterPostBackControl(this.btn_export);

        if (!Page.IsPostBack)
        {
            // A user not logged into a district sees only the notice panel, and no lists are
            // loaded.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;

                // The return value is not used here, so the call is made only for whatever it does
                // itself.
                CurrentUserSettings.GetCurrentUserPriv(2);

                // The client IDs of the search box and the name list are written into the onkeyup
                // script so the client-side ListBoxFind function can find both controls as the
                // user types.
                string al = txt_find.ClientID.ToString();
                string dlb = lbox_student_names.ClientID.ToString();
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + al + "' , '" + dlb + "');");
                
                // Grade Level is the default mode, so the first load shows and fills the two grade
                // lists through LoadSelect.
                rbl_select.SelectedValue = "G";
                LoadSelect();
            }
        }
    }

    /// <summary>
    /// Fills the pick list shown in Random Selection mode: FullName is the visible text and
    /// StudentID is the value, which search later turns into the IN list of the query.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);

        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    protected void LoadGrades()
    {
        // Both grade lists bind to the same table. The lower bound starts at the first grade and
        // the upper bound at the last, so the default range covers every grade the building
        // returns. The GradeNumber values are what SqlGrade later reads, for example a plain
        // number or K followed by a group digit.
        DataTable dt = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    protected void btn_print_Click(object sender, EventArgs e)
    {
        // Prints from the tables stored in session by the last btn_search_Click, not from a fresh
        // query.
        PrintPDF();
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt_active;
        // The school year in session decides below which course identifier goes into the export.
        short tstyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // search reruns the current selection, so the export reflects the controls as they are
        // now, not the last displayed search.
        dt_active = search();
        // remove the constraint that was applied
        DataColumn[] key_primary = new DataColumn[1];
        // Clearing the primary key and removing the constraints named Constraint1, Constraint2 and
        // so on comes before the column changes. A DataTable refuses to remove a column that a
        // constraint still uses.
        dt_active.PrimaryKey = key_primary;
        for (int i = 1; i <= dt_active.Constraints.Count; i++)
        {
            string cname = "Constraint" + i.ToString();
            dt_active.Constraints.Remove(cname);
        }
        // For 2021 and later the user-facing UserCourseID becomes the Course column. For earlier
        // years the internal course number from Courses is exported instead. The other column is
        // dropped either way.
        if (tstyear >= 2021)
        {
            dt_active.Columns["UserCourseID"].ColumnName = "Course";
            dt_active.Columns.Remove("Courses");
        }
        else
        {
            dt_active.Columns["Courses"].ColumnName = "Course";
            dt_active.Columns.Remove("UserCourseID");
        }

        // After these removals the table holds only the "Stu ID" column and the renamed Course
        // column, so the CSV has one line per visible course row.
        dt_active.Columns.Remove("StuRefNum");
        dt_active.Columns.Remove("SectionLock");
        dt_active.Columns.Remove("CourseName");
        dt_active.Columns.Remove("Weight");
        dt_active.Columns.Remove("CourseTermType");
        dt_active.Columns.Remove("Display");
        dt_active.Columns.Remove("ModWeight");

        // The export helper reads its file name, delimiter, header row count and data from these
        // session keys, so all four must be set before the call.
        HttpContext.Current.Session["ExportFileName"] = "Verify_Registration.csv";
        HttpContext.Current.Session["ExportFileDelimiter"] = ",";
        HttpContext.Current.Session["ExportFileHeaderRowCount"] = "0";
        HttpContext.Current.Session["ExportFileDataTable"] = dt_active;

        PrireTia.Common.ExportFile_To_Text();
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching mode resets the inputs of the newly shown mode through LoadSelect.
        LoadSelect();
    }

    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Copies the clicked name into the chosen list. Nothing stops the same student from being
        // added twice, and each copy becomes another entry in the IN list of the query.
        System.Web.UI.WebControls.ListItem lit_insert = new System.Web.UI.WebControls.ListItem();
        lit_insert.Value = lbox_student_names.SelectedItem.Value;
        lit_insert.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(lit_insert);
        lbox_student_sub.DataBind();
    }

    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The removal is done with a new item holding the same value and text.
        // ListItemCollection.Remove matches items on value and text, so the first matching copy in
        // the chosen list is removed.
        System.Web.UI.WebControls.ListItem lit_insert = new System.Web.UI.WebControls.ListItem();
        lit_insert.Value = lbox_student_sub.SelectedItem.Value;
        lit_insert.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(lit_insert);
    }


    /// <summary>
    /// Shows exactly one of the four criteria placeholders for the selected mode and resets that
    /// mode's inputs. The data panel is shorter in Random Selection mode to leave room for the two
    /// name lists.
    /// </summary>
    protected void LoadSelect()
    {
        string select_type = rbl_select.SelectedValue.ToString();
        switch (select_type)
        {
            case "S":   // Sequential
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 400;
                break;
            // Random Selection empties the chosen list and reloads all names, so earlier picks do
            // not carry over into a new random selection.
            case "R":   // Random Selection
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 300;
                break;
            case "G":   // Grade Level
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                pnl_data.Height = 400;
                break;
            case "A":   // Advisor Group
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_data.Height = 400;
                break;
            // An unrecognised mode leaves every placeholder as it was.
            default:    // error
                break;
        }
  
    }

    // Returns a whole number typed by the user in a form that is safe inside the query text.
    private static string SqlNumber(string value)
    {
        long number;
        // Input that does not parse as a whole number becomes "0". For example, " 42 " gives "42",
        // while "4a" or an empty box gives "0". The result is formatted with the invariant
        // culture, so only digits and a leading minus sign can reach the SQL text.
        if (long.TryParse((value ?? "").Trim(), out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "0";
    }

    // Returns a grade value (a number, or K followed by the kindergarten group) in the form used inside the query text.
    private static string SqlGrade(string value)
    {
        // "K2" returns "K2", a lone "K" is returned unchanged, "7" returns "7" and "x" returns
        // "0". Only the one character after the K is kept and run through SqlNumber, so "K2x" also
        // gives "K2".
        value = (value ?? "").Trim();
        if (value.Contains("K"))
        {
            return value.Length > 1 ? "K" + SqlNumber(value.Substring(1, 1)) : value;
        }
        return SqlNumber(value);
    }

    /// <summary>
    /// Repeats the selection, query and credit-weight logic of btn_search_Click and returns the
    /// filtered course table for the CSV export. Unlike the search handler, its course query also
    /// returns "Stu ID" and UserCourseID, and it hides every consecutive unlocked repeat of a
    /// course.
    /// </summary>
    protected DataTable search()
    {
        // These table names are resolved per year, and the course table also per building, so each
        // query reads only the current year's data.
        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tbl_contacts = "Contacts";
        string tbl_contact_ref = "StuContactRef";
        string tbl_phones = "ContactsPhones";
        string tbl_schedule = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_grades_other = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string tbl_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // The school year label is the session year and the next year joined by a hyphen.
        var year1 = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString();
        var year2 = (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string sSchoolYear = year1 + "-" + year2;
        string sBuilding = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The building name and its city, state and zip are cleaned because they are placed inside
        // quoted literals in the student query.
        sBuilding = GalmeNia.Common_thread_safe.StringCleaner(sBuilding);
        string sBuildingCSZ = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        sBuildingCSZ = GalmeNia.Common_thread_safe.StringCleaner(sBuildingCSZ);
        string gradefrom = SqlGrade(this.ddl_grade_from.SelectedValue);
        string gradeto = SqlGrade(this.ddl_grade_to.SelectedValue);
        string stufrom = SqlNumber(this.txt_student_from.Text);
        string stuto = SqlNumber(this.txt_student_to.Text);
        string advfrom = SqlNumber(this.txt_advisor_from.Text);
        string advto = SqlNumber(this.txt_advisor_to.Text);
        string new_item = "";
        string list_item = "";
        // Builds a comma-separated ID list from the chosen names. For values 105 and 230, the loop
        // gives "105,230," and the Remove call trims the last comma to leave "105,230".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                new_item = SqlNumber(this.lbox_student_sub.Items[i].Value);
                list_item = list_item + new_item + ",";
            }
            list_item = list_item.Remove(list_item.Length - 1,1);
        }
        string select_type = rbl_select.SelectedValue;
        string sqlstr = "";
        string sqlstr1 = "";
        // sqlstr holds the WHERE filter that both queries share, and sqlstr1 holds the ORDER BY
        // that only the student query uses.
        switch (select_type)
        {
            case "S":   // Sequential
                // Sequential mode keeps members only, excludes grade 98 and takes an inclusive
                // range of student IDs.
                sqlstr = "AND s.IsMember = 1 AND s.Grade!=98 AND s.StudentID BETWEEN " + stufrom + " AND " + stuto + " ";
                sqlstr1 = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":   // Random Selection
                // Random Selection has no member or grade filter. FIND_IN_SET orders the rows by
                // each ID's position in the list, so students appear in the order they were
                // picked.
                sqlstr = "AND s.StudentID IN (" + list_item + ") ";
                sqlstr1 = "ORDER BY FIND_IN_SET(s.StudentID, '" + list_item + "');";
                break;
            case "G":   // Grade Level
                sqlstr = "AND s.IsMember = 1 ";
                // When both bounds are kindergarten values, the character after K is the group
                // number and only grade 0 students are selected.
                if (gradefrom.Contains("K") && gradeto.Contains("K"))
                {
                    String kg1 = gradefrom.Substring(1, 1);
                    String kg2 = gradeto.Substring(1, 1);
                    // Group 0 as the upper bound with a nonzero lower bound means group 0 plus
                    // groups kg1 through 6. For example, K3 to K0 selects groups 0, 3, 4, 5 and 6.
                    if (kg1 != "0" && kg2 == "0")
                    {
                        sqlstr = sqlstr + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kg1 + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Otherwise the groups form a plain inclusive range. For example, K1 to K3
                        // selects groups 1 to 3 of grade 0.
                        sqlstr = sqlstr + "AND s.KindergartenGroup BETWEEN " + kg1 + " AND " + kg2 + " AND s.Grade = 0 ";
                    }
                }
                else
                {
                    // A kindergarten lower bound with a numeric upper bound mixes kindergarten
                    // groups with grades 1 through the upper bound.
                    if (gradefrom.Contains("K") && !gradeto.Contains("K"))
                    {
                        String kg1 = gradefrom.Substring(1, 1);
                        if (kg1 != "0")
                        {
                            // For example, K2 to 3 selects grade 0 students in groups 2 to 6 or in
                            // group 0, plus grades 1 to 3.
                            sqlstr = sqlstr + "AND (((s.KindergartenGroup BETWEEN " + kg1 + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + gradeto + ")) ";
                        }
                        else
                        {
                            // K0 as the lower bound selects only group 0 of grade 0, plus grades 1
                            // through the upper bound.
                            sqlstr = sqlstr + "AND ((s.KindergartenGroup = " + kg1 + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + gradeto + ")) ";
                        }
                    }
                    else
                    {
                        // With no K in the lower bound, both values are plain numbers and a simple
                        // grade range is used.
                        sqlstr = sqlstr + "AND s.Grade BETWEEN " + gradefrom + " AND " + gradeto + " ";
                    }
                }

                sqlstr1 = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":   // Advisor Group
                // Advisor mode keeps members, excludes grade 98 and selects a range of homeroom
                // numbers.
                sqlstr = "AND s.IsMember = 1 AND s.Grade!=98 AND s.Homeroom BETWEEN " + advfrom + " AND " + advto + " ";
                sqlstr1 = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:    // error
                break;
        }
        
        // This subquery lists each student's contacts that are marked for mailings, or whose
        // mailing flag is unset.
        string scrsql = "SELECT scr.StuRefNum, c.*  FROM " +
                        tbl_contact_ref + " scr  LEFT JOIN " +
                        tbl_contacts + " c   ON scr.FamRefNum=c.FamRefNum" +
                        "  WHERE (scr.IsIncludeInMailings=1 OR scr.IsIncludeInMailings is null)";

        // Returns one row per student and mailing contact, so a student with two such contacts
        // gets two rows. That is why the later loops update every row the filter finds.
        // Registered, CDisplay and LineCount start as placeholders that the loops below fill. The
        // phone condition keeps only the first type 10 phone by Rank and then id, or rows with no
        // such phone.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, '" + sBuilding + "' AS SchoolName, '" + sBuildingCSZ + "' AS SchoolAddress, '" + sSchoolYear +
            "' AS SchoolYear, s.StudentID, t.Teacher, IF(sgo.Earned is Null, 0, sgo.Earned) AS PrevCreditEarned, 0 AS Registered, " +
            "false AS CDisplay, s.Gender, s.Grade, s.LockerNumber, s.LockerCombination, 0 AS LineCount, " +
            "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
            ", CONCAT(IFNULL(fc.FirstName,''), ' ', IFNULL(fc.LastName,'')) as ContactName, fc.Address AS ContactAddress, " +
            "CONCAT(fc.City, ', ', fc.State, ' ', fc.Zip) AS ContactCSZ, cp.Number AS ContactPhone " +
            " FROM " + tbl_students + " s " +
            "  LEFT JOIN " + tbl_teachers + " t ON s.HomeRoom=t.TeacherNumber  " +
            "  LEFT JOIN (" + scrsql + ") fc ON s.StuRefNum=fc.StuRefNum  " +
            "  LEFT JOIN " + tbl_grades_other + " sgo ON s.StuRefNum=sgo.StuRefNum " +
            "  LEFT JOIN (SELECT ID, FamRefNum, Number FROM " + tbl_phones + " WHERE Type=10) cp ON fc.FamRefNum=cp.FamRefNum " +
            "  WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  " +
            " AND (cp.id=(SELECT id FROM " + tbl_phones + " WHERE famrefnum=fc.famrefnum AND Type=10 ORDER BY `Rank`,id LIMIT 1) OR cp.id IS NULL)   " +
            "AND s.LastName <> ''  " +
            "  AND s.FirstName <> '' "  + sqlstr + sqlstr1 );

        // A course whose schedule row has a FromDate or a ToDate is shown with "**" after its
        // name.
        string sqlCrs = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE " +
                            "CONCAT(c.CourseName, '**') END AS CourseName ";

        // Weight is multiplied by 1000 so credits become integers. For example, 0.5 credit becomes
        // 500, and it is later read with Convert.ToInt16. Ordering by student name and then course
        // number keeps each student's rows together and places repeats of a course next to each
        // other, which the loop below depends on.
        DataTable dt_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StudentID AS 'Stu ID', sg.StuRefNum, sg.Courses, c.UserCourseID " +
            ", sg.SectionLock" + sqlCrs + ", (c.Weight*1000) AS Weight, c.CourseTermType, true AS Display, 0 AS ModWeight " +
            " FROM " + tbl_schedule + " sg " +
            " LEFT JOIN " + tbl_courses + " c ON sg.Courses=c.CourseNum " +
            " LEFT JOIN " + tbl_students + " s ON sg.StuRefNum=s.StuRefNum " +
            " WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.LastName<>'' AND s.FirstName<>''" +
            sqlstr + "  ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, sg.Courses;");

        // The "null" start value means the first student change filters on "StuRefNum=null", which
        // matches no row, so nothing is written before the first real student.
        string last_stu = "null";
        string new_stu = "";
        int last_cnum = 0;
        int new_cnum = 0;
        int new_cltype = 0;
        int new_seclock = 0;
        int new_weight = 0;
        int new_reg = 0;
        int reg_count = 0;

        foreach (DataRow rs_crs in dt_courses.Rows)
        {
            new_stu = rs_crs["StuRefNum"].ToString();
            new_cnum = Convert.ToInt16(rs_crs["Courses"].ToString());
            new_cltype = Convert.ToInt16(rs_crs["CourseTermType"].ToString());
            new_seclock = Convert.ToInt16(rs_crs["SectionLock"].ToString());
            new_weight = Convert.ToInt16(rs_crs["Weight"].ToString());
            new_reg = 0;
            // When the student changes, the total collected so far belongs to the previous
            // student. It is written to all of that student's rows, and those rows are marked for
            // display.
            if (!last_stu.Equals(new_stu))
            {
                last_cnum = 0;
                dt_students.DefaultView.RowFilter = "StuRefNum=" + last_stu;
                DataView dv = dt_students.DefaultView;
                if (dv.Count > 0)
                {
                    for (int i = 0; i < dv.Count; i++)
                    {
                        dv[i]["Registered"] = reg_count;
                        dv[i]["CDisplay"] = true;
                    }
                }
                reg_count = 0;
            }

            // A course counts its full weight unless its section is locked. Locked TS1 courses
            // count a half and locked TS2 courses a third, with integer division. A weight of 1000
            // gives 500 or 333.
            new_reg = new_weight;
            if (new_seclock > 0)
            {
                if (new_cltype == (int)LIB_NorleTro.CrsCycleType.TS1)
                {
                    new_reg = new_weight / 2;
                }
                else if (new_cltype == (int)LIB_NorleTro.CrsCycleType.TS2)
                {
                    new_reg = new_weight / 3;
                }
            }
            else
            {
                // An unlocked TS1 or TS2 row with the same course number as the previous row of
                // the same student adds nothing and is hidden, so a course split over several
                // cycles counts once.
                if (last_cnum == new_cnum)
                {
                    if ((new_cltype == (int)LIB_NorleTro.CrsCycleType.TS1) || (new_cltype == (int)LIB_NorleTro.CrsCycleType.TS2))
                    {
                        new_reg = 0;
                        rs_crs["Display"] = false;
                    }
                }
            }

            // ModWeight keeps the weight actually counted, and it is what the report and the PDF
            // show for the course.
            rs_crs["ModWeight"] = new_reg;
            reg_count = reg_count + new_reg;
            last_stu = new_stu;
            last_cnum = new_cnum;
        }

        // The loop writes totals only when the student changes, so the last student's total is
        // written here.
        last_cnum = 0;
        dt_students.DefaultView.RowFilter = "StuRefNum=" + last_stu;
        DataView dv2 = dt_students.DefaultView;
        if (dv2.Count > 0)
        {
            for (int i = 0; i < dv2.Count; i++)
            {
                dv2[i]["Registered"] = reg_count;
                dv2[i]["CDisplay"] = true;
            }
        }
        reg_count = 0;

        // Only students flagged in the loops remain. A student with no course row in the course
        // query keeps CDisplay false and is left out of the result.
        dt_students.DefaultView.RowFilter = "CDisplay=true";
        DataTable dt_ver_reg_stu = dt_students.DefaultView.ToTable();
        // Rows hidden as repeats are dropped, so the returned table and the line counts cover only
        // the courses that are shown.
        dt_courses.DefaultView.RowFilter = "Display=true";
        DataTable dt_ver_reg_crs = dt_courses.DefaultView.ToTable();
        string reg_stu = "";
        // LineCount becomes the number of visible course rows for each remaining student.
        foreach (DataRow rs_stu in dt_ver_reg_stu.Rows)
        {
            reg_stu = rs_stu["StuRefNum"].ToString();
            dt_ver_reg_crs.DefaultView.RowFilter = "StuRefNum=" + reg_stu;
            rs_stu["LineCount"] = dt_ver_reg_crs.DefaultView.Count;
        }

        // Only the course table is returned; the student table is used only to work out the line
        // counts.
        return dt_ver_reg_crs;
    }

    /// <summary>
    /// Runs the selected search, keeps both result tables in session for PrintPDF and binds them to
    /// the repeater. It also returns ContactAddress2, which PrintPDF reads. Repeat courses are
    /// hidden only after an earlier unlocked row of the same course.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tbl_contacts = "Contacts";
        string tbl_contact_ref = "StuContactRef";
        string tbl_phones = "ContactsPhones";
        string tbl_schedule = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_grades_other = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string tbl_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var year1 = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString();
        var year2 = (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string sSchoolYear = year1 + "-" + year2;
        string sBuilding = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        sBuilding = GalmeNia.Common_thread_safe.StringCleaner(sBuilding);
        string sBuildingCSZ = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        sBuildingCSZ = GalmeNia.Common_thread_safe.StringCleaner(sBuildingCSZ);
        // Each input is reduced to digits, or to K and a digit, before it is placed into the SQL
        // text.
        string gradefrom = SqlGrade(this.ddl_grade_from.SelectedValue);
        string gradeto = SqlGrade(this.ddl_grade_to.SelectedValue);
        string stufrom = SqlNumber(this.txt_student_from.Text);
        string stuto = SqlNumber(this.txt_student_to.Text);
        string advfrom = SqlNumber(this.txt_advisor_from.Text);
        string advto = SqlNumber(this.txt_advisor_to.Text);
        string new_item = "";
        string list_item = "";
        // For chosen IDs 105 and 230, this produces "105,230" once the last comma is removed.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                new_item = SqlNumber(this.lbox_student_sub.Items[i].Value);
                list_item = list_item + new_item + ",";
            }
            list_item = list_item.Remove(list_item.Length - 1, 1);
        }
        string select_type = rbl_select.SelectedValue;
        string sqlstr = "";
        string sqlstr1 = "";
        // This builds the same filters and orderings as search, and both queries below share the
        // WHERE part.
        switch (select_type)
        {
            case "S":   // Sequential
                sqlstr = "AND s.IsMember = 1 AND s.Grade!=98 AND s.StudentID BETWEEN " + stufrom + " AND " + stuto + " ";
                sqlstr1 = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":   // Random Selection
                sqlstr = "AND s.StudentID IN (" + list_item + ") ";
                sqlstr1 = "ORDER BY FIND_IN_SET(s.StudentID, '" + list_item + "');";
                break;
            case "G":   // Grade Level
                sqlstr = "AND s.IsMember = 1 ";
                if (gradefrom.Contains("K") && gradeto.Contains("K"))
                {
                    String kg1 = gradefrom.Substring(1, 1);
                    String kg2 = gradeto.Substring(1, 1);
                    if (kg1 != "0" && kg2 == "0")
                    {
                        sqlstr = sqlstr + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kg1 + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        sqlstr = sqlstr + "AND s.KindergartenGroup BETWEEN " + kg1 + " AND " + kg2 + " AND s.Grade = 0 ";
                    }
                }
                else
                {
                    if (gradefrom.Contains("K") && !gradeto.Contains("K"))
                    {
                        String kg1 = gradefrom.Substring(1, 1);
                        if (kg1 != "0")
                        {
                            sqlstr = sqlstr + "AND (((s.KindergartenGroup BETWEEN " + kg1 + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + gradeto + ")) ";
                        }
                        else
                        {
                            sqlstr = sqlstr + "AND ((s.KindergartenGroup = " + kg1 + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + gradeto + ")) ";
                        }
                    }
                    else
                    {
                        sqlstr = sqlstr + "AND s.Grade BETWEEN " + gradefrom + " AND " + gradeto + " ";
                    }
                }

                sqlstr1 = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":   // Advisor Group
                sqlstr = "AND s.IsMember = 1 AND s.Grade!=98 AND s.Homeroom BETWEEN " + advfrom + " AND " + advto + " ";
                sqlstr1 = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:    // error
                break;
        }
        
        string scrsql = "SELECT scr.StuRefNum, c.* " +
                        "FROM " + tbl_contact_ref + " scr " +
                        "LEFT JOIN " + tbl_contacts + " c " +
                        "ON scr.FamRefNum = c.FamRefNum " +
                        "WHERE (scr.IsIncludeInMailings = 1 OR scr.IsIncludeInMailings IS NULL)";

        // Returns one row per student and mailing contact, with ContactAddress2 added for the
        // address block in the PDF. The phone condition keeps only the first type 10 phone by Rank
        // and then id, or rows with no such phone.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, '" + sBuilding + "' AS SchoolName, '" + sBuildingCSZ + "' AS SchoolAddress, '" + sSchoolYear +
            "' AS SchoolYear, s.StudentID, t.Teacher, IF(sgo.Earned is Null, 0, sgo.Earned) AS PrevCreditEarned, 0 AS Registered, " +
            "false AS CDisplay, s.Gender, s.Grade, s.LockerNumber , LockerCombination , 0 AS LineCount, " +
            "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
            ", CONCAT(IFNULL(fc.FirstName,''), ' ', IFNULL(fc.LastName,'')) as ContactName, fc.Address AS ContactAddress, fc.Address2 AS ContactAddress2, " +
            "CONCAT(fc.City, ', ', fc.State, ' ', fc.Zip) AS ContactCSZ, cp.Number AS ContactPhone " +
            "FROM " + tbl_students + " s " +
            "LEFT JOIN " + tbl_teachers + " t ON s.HomeRoom = t.TeacherNumber " +
            "LEFT JOIN (" + scrsql + ") fc ON s.StuRefNum = fc.StuRefNum " +
            "LEFT JOIN " + tbl_grades_other + " sgo ON s.StuRefNum = sgo.StuRefNum "  +
            "LEFT JOIN (SELECT ID, FamRefNum, Number FROM " + tbl_phones + " WHERE Type = 10) cp ON fc.FamRefNum = cp.FamRefNum " +
            "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number  +
            " AND (cp.id=(SELECT id FROM " + tbl_phones + " WHERE famrefnum=fc.famrefnum AND Type=10 ORDER BY `Rank`,id LIMIT 1) OR cp.id IS NULL)   " +
            "AND s.LastName <> ''  " +
            "AND s.FirstName <> '' " + sqlstr + sqlstr1 );

        string sqlCrs = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE " +
                            "CONCAT(c.CourseName, '**') END AS CourseName ";

        // This course query returns only the columns the display and the PDF need. Ordering by
        // student and course keeps repeats of a course next to each other for the loop.
        DataTable dt_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT sg.StuRefNum, sg.Courses, sg.SectionLock" + sqlCrs + ", (c.Weight * 1000) AS Weight, c.CourseTermType, true AS Display, 0 AS ModWeight " +
            "FROM " + tbl_schedule + " sg " +
            "LEFT JOIN " + tbl_courses + " c ON sg.Courses = c.CourseNum " +
            "LEFT JOIN " + tbl_students + " s ON sg.StuRefNum = s.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.LastName <> '' AND s.FirstName <> ''" +
            sqlstr + "  ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, sg.Courses;");
        
        string last_stu = "null";
        string new_stu = "";
        int last_cnum = 0;
        int new_cnum = 0;
        int new_cltype = 0;
        int new_seclock = 0;
        int new_weight = 0;
        int new_reg = 0;
        int reg_count = 0;
        // The flag records that an unlocked row of the current course has already been counted.
        // Only after that does a later unlocked TS1 or TS2 row of the same course count as a
        // repeat.
        bool cycleplus1_registered = false;
        
        foreach (DataRow rs_crs in dt_courses.Rows)
        {
            new_stu = rs_crs["StuRefNum"].ToString();
            new_cnum = Convert.ToInt16(rs_crs["Courses"].ToString());
            new_cltype = Convert.ToInt16(rs_crs["CourseTermType"].ToString());
            new_seclock = Convert.ToInt16(rs_crs["SectionLock"].ToString());
            new_weight = Convert.ToInt16(rs_crs["Weight"].ToString());
            new_reg = 0;
            // When the student changes, the previous student's total is written to all of that
            // student's rows, and those rows are marked for display.
            if (!last_stu.Equals(new_stu))
            {
                last_cnum = 0;
                dt_students.DefaultView.RowFilter = "StuRefNum=" + last_stu;
                DataView dv = dt_students.DefaultView;
                if (dv.Count > 0)
                {
                    for (int i = 0; i < dv.Count; i++)
                    {
                        dv[i]["Registered"] = reg_count;
                        dv[i]["CDisplay"] = true;
                    }
                }
                reg_count = 0;
            }

            // A new course number clears the flag, so its first unlocked row always counts.
            if (last_cnum != new_cnum)
            {
                cycleplus1_registered = false;
            }
            // Locked TS1 sections count a half and locked TS2 sections a third of the weight: 1000
            // gives 500 or 333.
            new_reg = new_weight;
            if (new_seclock > 0)
            {
                if (new_cltype == (int)LIB_NorleTro.CrsCycleType.TS1)
                {
                    new_reg = new_weight / 2;
                }
                else if (new_cltype == (int)LIB_NorleTro.CrsCycleType.TS2)
                {
                    new_reg = new_weight / 3;
                }
            }
            else
            {
                // For example, course 40 appears as a locked TS1 row and then an unlocked TS1 row.
                // The locked row counts 500 and leaves the flag false, so the unlocked row counts
                // its full 1000. search would zero and hide that second row.
                if ((last_cnum == new_cnum) && cycleplus1_registered)
                {
                    if ((new_cltype == (int)LIB_NorleTro.CrsCycleType.TS1) || (new_cltype == (int)LIB_NorleTro.CrsCycleType.TS2))
                    {
                        new_reg = 0;
                        rs_crs["Display"] = false;
                    }
                }
                cycleplus1_registered = true;
            }

            rs_crs["ModWeight"] = new_reg;
            reg_count = reg_count + new_reg;
            last_stu = new_stu;
            last_cnum = new_cnum;
        }

        // The last student's total is written here, because the loop writes totals only on a
        // student change.
        last_cnum = 0;
        dt_students.DefaultView.RowFilter = "StuRefNum=" + last_stu;
        DataView dv2 = dt_students.DefaultView;
        if (dv2.Count > 0)
        {
            for (int i = 0; i < dv2.Count; i++)
            {
                dv2[i]["Registered"] = reg_count;
                dv2[i]["CDisplay"] = true;
            }
        }
        reg_count = 0;

        // Students without any course row keep CDisplay false and are dropped. Course rows hidden
        // as repeats are dropped as well.
        dt_students.DefaultView.RowFilter = "CDisplay=true";
        DataTable dt_ver_reg_stu = dt_students.DefaultView.ToTable();
        dt_courses.DefaultView.RowFilter = "Display=true";
        DataTable dt_ver_reg_crs = dt_courses.DefaultView.ToTable();
        string reg_stu = "";

        // LineCount becomes the number of course rows for each student that are marked for
        // display.
        foreach (DataRow rs_stu in dt_ver_reg_stu.Rows)
        {
            reg_stu = rs_stu["StuRefNum"].ToString();
            dt_ver_reg_crs.DefaultView.RowFilter = "StuRefNum=" + reg_stu;
            DataTable drow = dt_ver_reg_crs.DefaultView.ToTable();
            int cnt = 0;
            for (int i = 0; i < drow.Rows.Count; i++)
            {
                if (!Convert.ToBoolean(drow.Rows[i]["Display"]))
                    continue;
                cnt = cnt + 1;
            }
            rs_stu["LineCount"] = cnt;
        }
        // Clearing the filter lets the repeater's child views and later readers of the stored
        // table see every registration row.
        dt_ver_reg_crs.DefaultView.RowFilter = "";

        DataSet myDataSet = new DataSet();

        // Both tables go into session under these keys, and PrintPDF casts them back from there.
        myDataSet.Tables.Add(dt_ver_reg_stu);
        myDataSet.Tables[0].TableName = "Students";
        HttpContext.Current.Session["dt_stored_stu"] = dt_ver_reg_stu;

        myDataSet.Tables.Add(dt_ver_reg_crs);
        myDataSet.Tables[1].TableName = "Registration";
        HttpContext.Current.Session["dt_stored_reg"] = dt_ver_reg_crs;

        btn_print.Enabled = true;
        // The relation named "StuRefNum" is the one rpt_students_ItemDataBound uses to get each
        // student's courses. Passing false creates no constraints, so course rows do not need a
        // matching student row.
        DataRelation relation = new DataRelation("StuRefNum", myDataSet.Tables[0].Columns["StuRefNum"],
                                                 myDataSet.Tables[1].Columns["StuRefNum"], false);
        myDataSet.Relations.Add(relation);

        rpt_students.DataSource = myDataSet.Tables[0].DefaultView;
        rpt_students.DataBind();

        // This test uses the unfiltered student table, so it can enable printing even when every
        // student was filtered out for having no courses.
        if (dt_students.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // The results live in an update panel, so it must be refreshed by hand for the new binding
        // to appear after the partial postback.
        update_panel_data.Update();
    }

    protected void PrintPDF()
    {
        // These are the tables stored by the last btn_search_Click. The registration rows are
        // taken with Select, so the view filter left on that table does not affect them.
        DataTable dt_students = (DataTable)Session["dt_stored_stu"]; 
        DataTable dt_reg = (DataTable)Session["dt_stored_reg"];
        string outputFileName = "Verify_Registration.pdf";
        
        string currentDateTime = DateTime.Now.Month + " " + DateTime.Now.Day + ", " + DateTime.Now.Year;
        // "{0:m}" is the month-day pattern of the current culture. The year is added after it, and
        // this value replaces the one built on the line above.
        currentDateTime = string.Format("{0:m}", DateTime.Now) + ", " + DateTime.Now.Year;

        // Positions are in PDF points measured from the page top. One text line is fontSize times
        // 1.1, which is 8.8 points. itemOffset moves the second student on a page 144 points
        // lower.
        int fontSize = 8;
        float firstColumnX = 41f;
        float firstColumnTop = 54f;
        float secondColumnX = 288f;
        float itemOffset = 144f;

        // create a PDF writer object
        Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        // The PDF is written to a temporary file first and copied to the response only once it is
        // complete.
        string tempPDF = Path.GetTempFileName();
        FileStream finalPDF = new FileStream(tempPDF, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(doc, finalPDF);
        doc.Open();
        // Helvetica with the CP1252 encoding is a standard PDF font, so nothing is embedded.
        BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
        iTextSharp.text.Rectangle page = doc.PageSize;
        PdfContentByte cb = writer.DirectContent;
        int stuListcount = dt_students.Rows.Count;
        int stucount = 0;
        int flMark = 0;
        
        for (int i = 0; i < stuListcount; i++)
        {
            // A page starts whenever the first slot is about to be drawn, which gives one or two
            // students per page depending on the print format.
            if (stucount == 0 && flMark == 0)
            {
                doc.NewPage();
            }
            
            cb.BeginText();
            cb.SetFontAndSize(bf, fontSize);

            string schoolname = dt_students.Rows[i]["SchoolName"].ToString();
            string schoolyear = dt_students.Rows[i]["SchoolYear"].ToString();
            string studentid = " # " + dt_students.Rows[i]["StudentID"].ToString();
            string studentname = dt_students.Rows[i]["FullName"].ToString();
            string prevcredit = dt_students.Rows[i]["PrevCreditEarned"].ToString() ;
            string registerdfor = dt_students.Rows[i]["Registered"].ToString();
            string contactname = dt_students.Rows[i]["ContactName"].ToString();
            string contactaddress = dt_students.Rows[i]["ContactAddress"].ToString();
            string contactaddress2 = dt_students.Rows[i]["ContactAddress2"].ToString();
            string contactcsz = dt_students.Rows[i]["ContactCSZ"].ToString();
            string contactphone = dt_students.Rows[i]["ContactPhone"].ToString();
            string grade = "Grade - " + dt_students.Rows[i]["Grade"].ToString();
            string gender = "Gender - " + dt_students.Rows[i]["Gender"].ToString();
            string dob = dt_students.Rows[i]["DateOfBirth"].ToString();
            string advisor = dt_students.Rows[i]["Teacher"].ToString();
            string crsname = "";
            string crsweight = "";
            string locker = dt_students.Rows[i]["LockerNumber"].ToString();
            string combination = dt_students.Rows[i]["LockerCombination"].ToString();
            string weight = "";
            
            string regtot = RegisteredFor(registerdfor);

            string city = Lic_Specs.CurrentBuildingSpecs().lic_City;
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            string stuRefNum = dt_students.Rows[i]["StuRefNum"].ToString();
            string zip = Lic_Specs.CurrentBuildingSpecs().lic_Zip;

            string citystatezip = schoolname + "            " + city + "  " + state + "   " + zip + "            " + schoolyear;
            string sql = "StuRefNum = " + stuRefNum;
            DataRow[] reg_rows = dt_reg.Select(sql);
            int leftlinecount = 0;
            int rightlinecount = 0;
            int rightouterlinecount = 0;
            // Each course column holds 13 rows before the next column begins.
            int rowRespCount = 13;

            int rightFlag = 1;

            if(reg_rows.Length > rowRespCount)
                {
                   fontSize = 8;
                   cb.SetFontAndSize(bf, fontSize);
                }

            int crsCount = 1;

            // The second slot starts its line counters at 30. Together with the 144 point offset,
            // its first line lies 54 + 144 + 30 × 8.8 = 462 points below the page top.
            if (flMark == 1)
            {
                leftlinecount = 30;
                rightlinecount = 30;
                rightouterlinecount = 30;
            }

            // Without courses, the header line is drawn here and the counters move on. With
            // courses, the course columns start on the line after the two header lines.
            if (reg_rows.Length < 1)
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, citystatezip, firstColumnX + (0 * secondColumnX), page.GetTop(firstColumnTop + (flMark * itemOffset) + (leftlinecount++ * (fontSize * 1.1f))), 0);
                rightlinecount++;
                leftlinecount++;
                rightlinecount++;
            }
            else
            {
                rightlinecount++;
                rightlinecount++;
                rightlinecount++;
                leftlinecount++;
                leftlinecount++;
                leftlinecount++;
            }

            // The total adds the previously earned credit to the registered weight converted back
            // to credits.
            weight = TotalCredits(prevcredit, registerdfor);

            // Courses 1 to 13 go into the left column with the name at x 41 and the weight at 141.
            // Courses 14 to 26 go into the middle column at 171 and 271, and later courses into
            // the third column at 286 and 386. At course 26 neither test below is true, so the
            // middle column is kept.
            for (int j = 0; j < reg_rows.Length; j++)
            {
                crsname = reg_rows[j]["CourseName"].ToString();
                Int16 wt = Convert.ToInt16(reg_rows[j]["ModWeight"]);
                // ModWeight is in thousandths, so 500 prints as "0.500".
                crsweight = (Convert.ToDouble(wt.ToString()) / 1000).ToString("F3");

                if ((crsCount > rowRespCount) && (crsCount < (rowRespCount *2)))
                {
                    rightFlag = 2;
                }

                if (crsCount > rowRespCount * 2)
                {
                    rightFlag = 3;
                }

                if (rightFlag < 2)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, crsname, firstColumnX, page.GetTop(firstColumnTop + (flMark * itemOffset) + (leftlinecount * (fontSize * 1.1f))), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, crsweight, firstColumnX + 100, page.GetTop(firstColumnTop + (flMark * itemOffset) + (leftlinecount++ * (fontSize * 1.1f))), 0);
                    crsCount++;
                }
                if (rightFlag == 2)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, crsname, firstColumnX + 130, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightlinecount * (fontSize * 1.1f))), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, crsweight, firstColumnX + 230, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightlinecount++ * (fontSize * 1.1f))), 0);
                    crsCount++;
                }
                if (rightFlag == 3)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, crsname, firstColumnX + 245, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount * (fontSize * 1.1f))), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, crsweight, firstColumnX + 345, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
                    crsCount++;
                }
            }

            // The line under the school line holds the date, the registered credits and the total
            // credits, separated by fixed runs of spaces.
            string total = currentDateTime + "                           " + regtot + "           " + weight;
            if (flMark == 0)
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, citystatezip, firstColumnX, page.GetTop(firstColumnTop + (flMark * itemOffset) + (0f * (fontSize * 1.1f))), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, total, firstColumnX, page.GetTop(firstColumnTop + (flMark * itemOffset) + (1f * (fontSize * 1.1f))), 0);
            }
            else
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, citystatezip, firstColumnX, page.GetTop(firstColumnTop + (flMark * itemOffset) + (30f * (fontSize * 1.1f))), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, total, firstColumnX, page.GetTop(firstColumnTop + (flMark * itemOffset) + (31f * (fontSize * 1.1f))), 0);
            }
            cb.SetFontAndSize(bf, 8);
            // The student block at x 456 continues on rightouterlinecount, the same counter the
            // third course column uses, so it starts below any courses drawn there.
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, studentid, firstColumnX + 375, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, studentname, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactname, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactaddress, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            if (contactaddress2.Length > 0)
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactaddress2, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            }
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactcsz, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactphone, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            // A blank line replaces a missing second address line, so the grade and later lines
            // stay at the same height either way.
            if (contactaddress2.Length == 0)
            {
                rightouterlinecount++;
            }
            rightouterlinecount++;
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, grade, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, gender, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            rightouterlinecount++;
            rightouterlinecount++;
            rightouterlinecount++;
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "Locker - " + locker, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "Comb - " + combination, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT,  "Birth - " + dob.ToString(), firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "Adv - " + advisor, firstColumnX + 415, page.GetTop(firstColumnTop + (flMark * itemOffset) + (rightouterlinecount++ * (fontSize * 1.1f))), 0);
            cb.EndText();

            // Format "1" puts one student on each page. Any other value alternates between the top
            // and bottom slots, starting a new page every second student.
            if (rbl_printfmt.SelectedValue == "1")
            {
                flMark = 0;
                stucount = 0;
            }
            else
            {
                if (flMark == 0)
                {
                    flMark++;
                    stucount = 0;
                }
                else
                {
                    flMark = 0;
                    stucount = 0;
                }
            }
        }

        if (stuListcount == 0)
        {
            // With no students, the user gets an alert. A placeholder paragraph gives the document
            // content before Close, and the temporary file is deleted without sending anything.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
            // add a dummy paragraph before closing the file
            doc.Add(new Paragraph("."));
            // close the PDF writer
            doc.Close();
            
            FileInfo fi1 = new FileInfo(tempPDF);
            fi1.Delete();

            return;
        }

        // close the PDF writer
        doc.Close();

        // now output it to the browser
        FileInfo fi = new FileInfo(tempPDF);
        // The finished file is sent as an attachment named Verify_Registration.pdf. It is deleted
        // after the flush, and Response.End stops the rest of the page from running.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + outputFileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(fi.FullName);
        Response.Flush();
        fi.Delete();
        Response.End();
    }

    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only data rows get a course list; header and footer items are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            int cnt = 0;
            // The child view comes from the "StuRefNum" relation built in btn_search_Click, so it
            // holds only this student's course rows.
            DataView dv_child = (DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            DataTable dt_child = dv_child.ToTable();
            cnt = dt_child.Rows.Count;
            // Pads the list with blank hidden rows up to 60, so every student's DataList has the
            // same number of cells. A student with 12 courses gets 48 blank rows, and a student
            // with more than 60 gets none.
            for (int i = cnt; i < 60; i++)
            {
                DataRow rowNew = dt_child.NewRow();
                rowNew["StuRefNum"] = 0;
                rowNew["CourseName"] = " ";
                rowNew["ModWeight"] = 0;
                rowNew["Display"] = false;
                dt_child.Rows.Add(rowNew);
            }

            ((DataList)e.Item.FindControl("dl_regs")).DataSource = dt_child;
            ((DataList)e.Item.FindControl("dl_regs")).DataBind();
        }
    }

    // Returns today's date for inclusion in report.
    protected string ReportDate()
    {
        // The date uses the short date pattern of the current culture.
        return DateTime.Now.ToShortDateString();
    }

    // Converts the registered weight to a credits display field
    // for inclusion in report.
    protected string RegisteredFor(object regcount)
    {
        // The weight is stored in thousandths, so a value of 3500 gives "Registered For: 3.500
        // credits."
        var regcnt = (Convert.ToDouble(regcount.ToString()) / 1000).ToString("F3");

        return "Registered For: " + regcnt + " credits.";
    }

    // Adds previously earned and registered credits to a display field
    // for inclusion in report.
    protected string TotalCredits(object oldcount, object regcount)
    {
        // Earned credit is rounded to three places, halves away from zero, and added to the
        // registered weight in credits. For example, 12.5 earned plus 3500 registered gives
        // "Total: 16.000 credits."
        double dd = Convert.ToDouble(regcount.ToString()) / 1000;

        double ret = Math.Round(Convert.ToDouble(oldcount.ToString()), 3, MidpointRounding.AwayFromZero);
        double ss = dd + ret;

        return "Total: " + ss.ToString("F3") + " credits.";
    }

    // Builds a padded course and weight line
    // for inclusion in report.
    protected string RegistrationLine(object disp, object crs, object wt)
    {
        // The padding is 45 characters, so a course name and a weight shorter than that total are
        // stretched to exactly 45 characters.
        string ss = "";
        string dd = "";
        string padding = "^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^";

        double d1 = Convert.ToDouble(wt.ToString()) / 1000;

        // The display value is read as a number, and any nonzero value shows the line. For
        // example, "Algebra I" (9 characters) and "1.000" (5 characters) get 31 padding
        // characters, which become non-breaking spaces. A zero value gives a single non-breaking
        // space.
        if (Convert.ToBoolean(Convert.ToInt16(disp.ToString())))
        {
            string c1 = crs.ToString().Trim();
            dd = d1.ToString("F3").Trim();
            int pl = 45;
            int ln = (c1.Length + dd.Length);
            ss = c1 + padding.Substring(0, Math.Max(0, pl - ln)) + dd;
            ss = ss.Replace("^", "&nbsp;");
        }
        else
        {
            ss = "&nbsp;";
        }
        return ss;
    }
}
