/*
 * Builds a tab-separated student grades file for the current building and sends it to the browser
 * as a download. The Web Forms page lets the user pick students by ID range, by a hand-picked
 * list, by grade range, by homeroom range, or all at once. Page_Load and LoadSelect_init decide
 * which selection inputs are visible, and LoadStudents and LoadGrades_init fill the list box and
 * drop-downs. Create_File runs one joined query for grade records and expands each record's term
 * slots from DorneNia.Grades.GetCumGPACourse into output lines, using GetGradeNumber,
 * GetNSSRSGradeEarned and GetNSSRSTermCode. The school year held in session state chooses the
 * section-number and term-code formats, with 2013 as the switch point.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data;
using System.Text;

using MySql.Data.MySqlClient;
using MyControl;

using System.Collections.Generic;
using System.Linq;

using Sops.Shared.UserGroupPrivileges;
using Sops.Shared.Utilities;

using PrireTia;
using TelmeLio;
using NorleTro;


public partial class ne_nssrs_student_grades_template : System.Web.UI.Page
{
    public const string PRESCHOOL = "1";
    public const string KINDERGARTEN = "2";
    public const string PK = "PK";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Get the script manager for the page
        ScriptManager scr_mgr = ScriptManager.GetCurrent(this.Page);
        // The day table is reloaded on every request, postbacks included, before any other setup
        // runs.
        dt_days = Common.LoadDays();

        // The create button sits inside an update panel, so it is registered for a full postback.
        // A partial (asynchronous) postback could not deliver the file download that Create_File
        // writes into the response.
        scr_mgr.RegisterPostBackControl(btn_create_file);

        if (!Page.IsPostBack)
        {
            // Everything below this if/else runs only when LoggedIntoDistrict returned false,
            // because the other branch returns right after swapping the panels. On postbacks none
            // of this block runs.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            int user_priv_reporting = CurrentUserSettings.GetCurrentUserPriv((int)PrireTia.Common.sections.Reporting);

            // ClientID is used because ASP.NET renders controls with generated IDs. The
            // browser-side ListBoxFind script needs the rendered IDs of the filter box and the
            // name list.
            String txtFilter = txt_find.ClientID.ToString();
            String lbName = lbox_student_names.ClientID.ToString();

            // Each keystroke in the find box calls ListBoxFind with both rendered IDs. The
            // filtering happens in the browser, with no postback.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txtFilter
                                                       + "' , '" + lbName + "');");

            lbl_error.Visible = false;

            // Sets visibility for whichever selection mode the radio list starts on, and loads the
            // lists that mode needs.
            LoadSelect_init();

            btn_create_file.Visible = true;
            btn_create_file.Enabled = true;

            // LoadSchoolData runs its two queries here, but the table it returns is not read in
            // this method.
            DataTable dt_school_defaults = LoadSchoolData();
        }
    }

    /// <summary>
    /// Handles the create button. It first checks that the first school-data row has a year-capture
    /// value. It then builds a student filter and sort from the selected mode and queries grade
    /// records joined to students, sections, courses, grading schemes and teachers. Each record
    /// becomes one output line per reported term slot. Those lines go to a temp file, which is
    /// streamed back as an attachment and then deleted. If the query returns no rows, nothing is
    /// written and the postback ends normally.
    /// </summary>
    protected void Create_File(object sender, System.EventArgs e)
    {
        int user_priv_reporting = CurrentUserSettings.GetCurrentUserPriv((int)PrireTia.Common.sections.Reporting);

        short year = Convert.ToInt16(Session["schoolSpecsYear"]);
        // The organization year is the session school year plus one, followed by "-06-30". A
        // session year of Y gives the text "(Y+1)-06-30". Every output line carries this same
        // value.
        string org_year = (Convert.ToString(year + 1) + "-06-30");

        string gradeFrom = ddl_grade_from.SelectedValue;
        string gradeTo = ddl_grade_to.SelectedValue;

        string studentFrom = txt_student_from.Text;
        string studentTo = txt_student_to.Text;

        string advisorFrom = txt_advisor_from.Text;
        string advisorTo = txt_advisor_to.Text;

        // This is the actual building where the student is enrolled.
        Client_DistChartData district_specs = Lic_Specs.CurrentBuildingSpecs();
        // The district number is left-padded to six digits and split 2+4. For example "12345"
        // becomes "012345" and then "01-2345".
        string dist_number = district_specs.lic_DistNum.PadLeft(6, '0');
        string dist_number_fmt = (dist_number.Substring(0, 2) + "-" + dist_number.Substring(2, 4));

        Client_DistChartData district_building_Specs = Lic_Specs.CurrentBuildingSpecs();

        // Today's date is built as yyyyMMdd from zero-padded year, month and day.
        string dateStr1 = Convert.ToString(DateTime.Now.Date.Year.ToString().PadLeft(4, '0') + 
                            DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + 
                            DateTime.Now.Date.Day.ToString().PadLeft(2, '0'));

        string hourStr1 = DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0');
        // Despite its name, minuteStr1 holds hour and minute together as HHmm. Appended to the
        // date, it gives a twelve-digit timestamp for the file name.
        string  minuteStr1 = Convert.ToString(hourStr1 + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0'));

        // The download name takes the form district-number "_STUD_GRADES_" yyyyMMddHHmm ".tab",
        // for example "01-2345_STUD_GRADES_" followed by the timestamp. The file content itself is
        // written under a separate temp path.
        string output_file_name = (dist_number_fmt + "_STUD_GRADES_" + dateStr1 + minuteStr1 + ".tab");
        // Path.GetTempFileName creates an empty file with a unique name and returns its path. The
        // FileStream below opens it with FileMode.Create, which overwrites it.
        string output_path = Path.GetTempFileName();                                        //Genearte tempfile string path.

        // Table names come in two kinds. Some are per school year, some are per school year and
        // building, and the grading schemes and contact tables use fixed names.
        string studTableName = SqlTableDefinitions.GetAYearTablename("Students");           // year students
        string gradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");   // year grades 
        string coursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradeValuesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string teachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers"); // year

        string gradeSchemesTableName = "static_gradingschemes";
        string studRefOtherTableName = "StuContactRefOther";
        string schoolDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        DataTable dt_getStudGradeRec = new DataTable();

        string str_get_student_sections = "";
        string dual_enrolled_course_nums = "";

        // Builds a comma-separated list of the IDs of the hand-picked students. Each value goes
        // through ToSqlNumber, so a non-numeric value becomes the word NULL in the list.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int lbsi = 0; lbsi < lbox_student_sub.Items.Count; lbsi++)
            {
                str_get_student_sections = ToSqlNumber(lbox_student_sub.Items[lbsi].Value);
                dual_enrolled_course_nums += (str_get_student_sections + ",");
            }

            // Strips the trailing comma left by the loop. For example "5,7," becomes "5,7". This
            // only runs when at least one item exists, so the string is never empty here.
            dual_enrolled_course_nums = dual_enrolled_course_nums.Remove(dual_enrolled_course_nums.Length - 1, 1);
        }

        string strteacher_num = "";

        // strteacher_num is borrowed first to hold the YR_CAPTURE of the first school-data row.
        // Later, inside the row loop, it is overwritten with each record's teacher file folder.
        DataTable dt_sys_info_school_data = LoadSchoolData();
        if (dt_sys_info_school_data.Rows.Count > 0)
        {
            strteacher_num = dt_sys_info_school_data.Rows[0]["YR_CAPTURE"].ToString();
        }

        // An empty capture value, or no school-data rows at all, stops the export. The user gets a
        // browser alert and no file is produced.
        if (strteacher_num.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SetEndOfYearDayNumber",
                "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>", false);
            return;
        }


        string str_sel_for_query = rbl_select.SelectedValue;
        string student_whereclause = "";
        // REPLACE with '''' strips apostrophes from last names before sorting, so names containing
        // one sort as if it were absent. This is the default order, used by the "S" and default
        // branches.
        string order_by_string = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        // The extra grade condition is appended in every branch, including the default one used
        // for "ALL". So students at grade 98 and above are always left out.
        string str_hack = " AND s.Grade < 98 ";
        switch (str_sel_for_query)
        {
            case "S":
                // Non-numeric bounds become NULL through ToSqlNumber. A BETWEEN with a NULL bound
                // matches no rows, so an empty or bad range yields no records.
                student_whereclause = "AND s.StudentID BETWEEN " + ToSqlNumber(studentFrom) + " AND " + ToSqlNumber(studentTo) + " " + str_hack;
                order_by_string = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                student_whereclause = "AND s.StudentID IN (" + dual_enrolled_course_nums + ") " + str_hack;
                // FIND_IN_SET orders rows by each student's position in the picked list, so the
                // file follows the order in which students were added.
                order_by_string = "ORDER BY FIND_IN_SET(s.StudentID, '" + dual_enrolled_course_nums + "');";
                break;
            case "G":
                student_whereclause = "AND s.Grade BETWEEN " + ToSqlNumber(gradeFrom) + " AND " + ToSqlNumber(gradeTo) + "  " + str_hack;
                order_by_string = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                student_whereclause = "AND s.Homeroom BETWEEN " + ToSqlNumber(advisorFrom) + " AND " + ToSqlNumber(advisorTo) + " " + str_hack;
                order_by_string = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                student_whereclause = str_hack;
                break;
        }

        // Only students flagged for state reporting and only report-card courses are kept. Because
        // this condition tests c.IsReportCard in the WHERE clause, grade rows with no matching
        // course are dropped even though courses are joined with LEFT JOIN.
        string studIncl = " AND s.IsIncludeInStateReporting = 1 AND c.IsReportCard = 1 ";

        // One row is returned per schedule-grade record of a student in the current building.
        // Section, course, grading scheme and first-teacher data are attached through joins. Grade
        // columns hold grade numbers, which are resolved to names later through dt_grade_names.
        dt_getStudGradeRec = DataAccess.RunSqlQuerywithDataTable(
                                                                    // select one entry for each section and a grade record, report cards only
                                                                    @"SELECT s.StuRefNum
                                                                            , s.GeneralStateID 
                                                                            , s.BuildingNumber 
                                                                            , s.StudentID 
                                                                            , s.FirstName 
                                                                            , s.MiddleName 
                                                                            , s.LastName 
                                                                            , Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate
                                                                            , CAST(s.Grade AS CHAR) AS StuGrade
                                                                            , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp
                                                                            , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup
                                                                            , s.AttendingDistrictStr                     
                                                                            , s.Gender 
                                                                            , s.IsMember
                                                                            , c.CourseNum 
                                                                            , c.CourseName 
                                                                            , c.Weight 
                                                                            , c.CourseTermType 
                                                                            , c.IsTermExam 
                                                                            , c.GradingSchemeID 
                                                                            , c.GradingScale
                                                                            , c.GpaVal
                                                                            , IFNULL(c.ScedCode,'') as CourseCode
                                                                            , cs.TermCode
                                                                            , cs.SectionID 
                                                                            , cs.DualCredit 
                                                                            , cs.ControllingDistrict 
                                                                            , cs.DeliveryModel
                                                                            , t1.FileFolder as Teacher1FileFolder
                                                                            , gs.TermType 
                                                                            , gs.IsYearSem1Gr 
                                                                            , gs.IsTermGrade 
                                                                            , gs.IsSubTerm1Gr 
                                                                            , gs.IsSubTerm2Gr 
                                                                            , gs.IsSubTerm3Gr 
                                                                            , gs.Divisor 
                                                                            , sg.ExamGrade 
                                                                            , sg.YearGrade 
                                                                            , sg.Qtr1Grade 
                                                                            , sg.Qtr2Grade 
                                                                            , sg.Qtr3Grade 
                                                                            , sg.Qtr4Grade 
                                                                            , sg.Sem1Grade 
                                                                            , sg.Sem2Grade 
                                                                            , sg.Tri1Grade 
                                                                            , sg.Tri2Grade 
                                                                            , sg.Tri3Grade 
                                                                            , sg.Hex1Grade 
                                                                            , sg.Hex2Grade 
                                                                            , sg.Hex3Grade 
                                                                            , sg.Hex4Grade 
                                                                            , sg.Hex5Grade 
                                                                            , sg.Hex6Grade
                                                                            , sg.SummerGrade
                                                                    FROM " + gradesTableName + @" sg 
                                                                         JOIN " + studTableName + @" s 
                                                                         ON sg.StuRefNum = s.StuRefNum 
                                                                    LEFT JOIN " + courseSectionTableName + @" cs 
                                                                         ON cs.CourseNum = sg.Courses 
                                                                         AND cs.SectionID = sg.Sections 
                                                                    LEFT JOIN " + coursesTableName + @" c 
                                                                         ON c.CourseNum = cs.CourseNum 
                                                                    LEFT JOIN " + gradeSchemesTableName + @" gs
                                                                         ON gs.GradingSchemeID = c.GradingSchemeID 
                                                                    LEFT JOIN " + studRefOtherTableName + @" scro
                                                                         ON s.StuRefNum = scro.StuRefNum 
                                                                    LEFT JOIN " + teachersTableName + @" t1
                                                                         ON cs.Teacher = t1.TeacherNumber 
                                                                    WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + @" 
                                                                    " + studIncl + @"
                                                                    " + student_whereclause + @"
                                                                    " + order_by_string);

        DataTable dt_grade_names = new DataTable();
        // Maps each grade number (LineNumber) to its display name and credit flag. GetGradeName
        // looks grade numbers up in this table.
        dt_grade_names = DataAccess.RunSqlQuerywithDataTable(@"SELECT LineNumber as GradeNumber 
                                                                    , Name as GradeName
                                                                    , IsCredit
                                                            FROM " + gradeValuesTableName + ";");

        string org_school = "";
        string sInNum = "";
        string strPreKgrGradecode = "";
        string sec_num = "";
        // The credit column is written as "0" on every line; nothing in the loop changes it.
        string credit = "0";
        string grade = "";
        string sYearTerm = "";
        string sCourse_num = "";
        string EarlyGrad = "";
        string ActiveFlag = "";
        string deliverymethod = "";
        string grading_scale = "";
        bool isPassFail_course = false;

        // gradeTermsSupported and the four slot flags below are passed to GetCumGPACourse. That
        // call decides which term grade columns apply to a course.
        int gradeTermsSupported = 3;
        int grading_term = 0;
        int grading_term_code = 0;
        int grade_number = 0;

        bool slot_1_is_Sem1Grade;
        bool slot_2_is_TermGrade;
        bool slot_3_is_EndSubT1Grade;
        bool slot_6_is_EndSubT3Grade;

        short stu_gradeLevel = 0;

        if (dt_getStudGradeRec.Rows.Count > 0)
        {
            // The writer is opened only when there are rows, and closed after the loop so the file
            // is complete before it is read back.
            StreamWriter output_file =
                                new StreamWriter(new FileStream(output_path, FileMode.Create));

            for (int j = 0; j < dt_getStudGradeRec.Rows.Count; j++)
            {
                DataRow student_row = dt_getStudGradeRec.Rows[j];

                // StuGrade comes back as text because of the CAST in the query, and it is parsed
                // here into a number. That number drives the grade-9 checks below.
                stu_gradeLevel = Convert.ToInt16(student_row["StuGrade"]);

                sInNum = student_row["GeneralStateID"].ToString();
                org_school = Convert.ToString(student_row["AttendingDistrictStr"]);
                // The building number is left-padded to three digits, for example "7" becomes
                // "007".
                strPreKgrGradecode = Convert.ToString(student_row["BuildingNumber"]).PadLeft(3,'0');

                strteacher_num = student_row["Teacher1FileFolder"].ToString();

                sCourse_num = student_row["CourseCode"].ToString();

                // Section numbers are course number padded to three digits plus section padded to
                // two. Course 12, section 3 gives "01203" before 2013 and "012.03" from 2013 on.
                if (year < 2013)
                {
                    sec_num = (student_row["CourseNum"].ToString().PadLeft(3, '0') + student_row["SectionID"].ToString().PadLeft(2, '0'));
                }
                else
                {
                    sec_num = (student_row["CourseNum"].ToString().PadLeft(3, '0') + "." + student_row["SectionID"].ToString().PadLeft(2, '0'));
                }

                // A course whose GpaVal is 14 is treated as pass/fail. GetNSSRSGradeEarned then
                // reports P or NP instead of a letter.
                isPassFail_course = (Convert.ToInt16(student_row["GPAVal"]) == 14);

                EarlyGrad = student_row["DualCredit"].ToString();
                ActiveFlag = student_row["ControllingDistrict"].ToString();

                //Deliverymethod should be 1 for in person, 4 for online. Other options are
                //2 – Virtual 3 – Combination 5 - Traditional learning,
                //but we shouldn’t use those at all.
                deliverymethod = student_row["DeliveryModel"].ToString();

                grading_scale = student_row["GradingScale"].ToString();

                // GetCumGPACourse fills these arrays by reference. Element 0 of gradeNumArray is
                // used as a count, and elements 1 onward hold grade-term codes that GetGradeNumber
                // maps to grade columns.
                int[] gradeNumArray = new int[6];
                int[] gradeTermArray = new int[6];

                // DBNull converts to an empty string, so a missing course term type or term code
                // is treated as 0 rather than parsed.
                grading_term = student_row["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(student_row["CourseTermType"]);    // YEAR, SEM, QTR, or TRI

                grading_term_code = student_row["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(student_row["TermCode"]);

                // The same empty-string test guards each grading-scheme flag, because the grading
                // scheme is left-joined and may be absent.
                slot_1_is_Sem1Grade = student_row["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(student_row["IsYearSem1Gr"]);    // Whether or not this is a 1st sem year grade
                slot_2_is_TermGrade = student_row["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(student_row["IsTermGrade"]);    // Whether or not this is a Q or Tri grade
                slot_3_is_EndSubT1Grade = student_row["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(student_row["IsSubTerm1Gr"]); // Whether or not this is end of subterm 1 grade
                slot_6_is_EndSubT3Grade = student_row["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(student_row["IsSubTerm3Gr"]); // Whether or not this is end of subterm 3 grade

                DorneNia.Grades.GetCumGPACourse(gradeTermsSupported,
                                grading_term,
                                grading_term_code,
                                slot_1_is_Sem1Grade,
                                slot_2_is_TermGrade,
                                slot_3_is_EndSubT1Grade,
                                slot_6_is_EndSubT3Grade,
                               ref gradeNumArray, 
                               ref gradeTermArray);

                // The loop runs once per term slot reported in element 0. For example, with
                // gradeNumArray = {2, 102, 103, …} it reads Qtr1Grade and then Qtr2Grade.
                for (int ii = 0; ii < gradeNumArray[0]; ii++)
                {
                    grade_number = GetGradeNumber(gradeNumArray[ii + 1], student_row);

                    // A slot with no grade number is skipped for grade 9 and above. Below grade 9
                    // the line is still written, and its grade field becomes "0".
                    if (grade_number == 0 && stu_gradeLevel >= 9) continue;

                    grade = GetNSSRSGradeEarned(dt_grade_names,
                                                grade_number, 
                                                grading_scale,
                                                isPassFail_course, 
                                                stu_gradeLevel);

                    sYearTerm = GetNSSRSTermCode(grading_term_code);

                    // The section number is copied on each pass, so the term suffix is added once
                    // per line rather than stacking across iterations.
                    string wrkSec_num = sec_num;

                    if (year >= 2013)
                    {
                        // From 2013, the term code is appended to the section, for example
                        // "012.03" with term code 2 becomes "012.03.S1".
                        wrkSec_num = sec_num + "." + sYearTerm;
                    }

                    // Each line has 42 tab-separated fields. Field 1 is the attending district, 2
                    // the padded building, 3 the organization year, 7 the teacher folder, 8 the
                    // state ID and 9 credit. Field 11 is the grade, 22 the term, 26 the course
                    // code, 27 the section and 32 the dual-credit value. Field 33 is the
                    // controlling district and 42 the delivery model, and the rest stay empty.
                    // Lines end with CRLF.
                    StringBuilder sStudeRecord = new StringBuilder();
                    sStudeRecord.Append(org_school);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(strPreKgrGradecode);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(org_year);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(strteacher_num);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(sInNum);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(credit);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(grade);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(sYearTerm);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(sCourse_num);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(wrkSec_num);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(EarlyGrad);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(ActiveFlag);
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append("\t");
                    sStudeRecord.Append(deliverymethod);
                    sStudeRecord.Append("\r\n");

                    output_file.Write(sStudeRecord.ToString());
                }
            }

            output_file.Close();

            FileInfo tempDownload = new FileInfo(output_path);

            Response.Clear();
            // The attachment header makes the browser save the response under the built name
            // rather than show it.
            Response.AppendHeader("content-disposition", "attachment;filename=" + output_file_name);
            Response.ContentType = "application/octet-stream";
            Response.WriteFile(tempDownload.FullName);

            // The response is flushed before the temp file is deleted, so the file content is sent
            // first.
            Response.Flush();

            tempDownload.Delete();
            // Response.End stops page processing, so no page markup is appended to the downloaded
            // file.
            Response.End();     
        }
    }

    /// <summary>
    /// Looks up the school-data row whose LineNumber equals the given group and returns its
    /// grade-level placement code from the NE placement table. With no matching row it returns
    /// "KG". A row with no matching code yields "", since a DBNull value converts to an empty
    /// string.
    /// </summary>
    protected string GetGradeLevelPlacement (string str_KindergartenGroup)
    {
        string schoolDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string gradeCodesName = "Static_GradeLevelPlacementCodes_NE";
        string str_GradeLevel;

        DataTable dt_gradeLevel = DataAccess.RunSqlQuerywithDataTable(
                                                        @"Select s.LineNumber, 
                                                                 s.GradeLevel, 
                                                                 s.SchoolGradeData01, 
                                                                 sg.GradeID as GRADE_LEVEL_PLACEMENT 
                                                        FROM " + schoolDataTableName + @" s 
                                                        LEFT JOIN " + gradeCodesName + @" sg 
                                                        ON sg.GradeCode = s.SchoolGradeData01 
                                                        WHERE s.LineNumber = " + str_KindergartenGroup + ";");

        if (dt_gradeLevel.Rows.Count > 0)
        {
            str_GradeLevel = dt_gradeLevel.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        } else
        {
            str_GradeLevel = "KG";
        }

        return str_GradeLevel;
    }

    /// <summary>
    /// Returns the date of a school day as yyyy-MM-dd. The result is used only when exactly one day
    /// row matches; no match or several matches give "".
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string yearDayNamesTableName = SqlTableDefinitions.GetAYearTablename("DayNames");

        DataTable dt_dayrecord = DataAccess.RunSqlQuerywithDataTable(
                                                        @"SELECT DayNumber, 
                                                                 DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate, 
                                                                 CAST(DayName(DayDate) AS CHAR) AS DayName 
                                                          FROM " + yearDayNamesTableName + @" 
                                                          WHERE DayNumber = " + in_day_num + ";");

        string out_date = "";

        if (dt_dayrecord.Rows.Count == 1)
        {
            out_date = dt_dayrecord.Rows[0]["DayDate"].ToString();
        }

       return out_date;
    }

    /// <summary>
    /// Turns a DataTable into tab-separated text. Columns are joined with tabs and no trailing tab,
    /// and each row ends with CRLF. For example, a row of ("1","A") becomes "1\tA\r\n". An empty
    /// table gives an empty builder.
    /// </summary>
    protected StringBuilder loadSB (DataTable dt)
    {
        // load output file into StringBuilder -- convert DataTable to StringBuilder
        int numRows = dt.Rows.Count;
        int numCols = dt.Columns.Count;

        StringBuilder strOutput = new StringBuilder();

        for (int r = 0; r < numRows; r++)
        {
            for (int c = 0; c < numCols; c++)
            {
                strOutput.Append(Convert.ToString(dt.Rows[r][c]));

                if (c + 1 < numCols)
                {
                    strOutput.Append("\t");
                }
            }

            strOutput.Append("\r\n");
        }

        return strOutput;
    }

    /// <summary>
    /// Builds a four-column string table from the current school-data rows: line number, grade
    /// label, year capture and third-Friday date. Create_File reads YR_CAPTURE from row 0 as its
    /// precondition.
    /// </summary>
    protected DataTable LoadSchoolData()
    {
        // Get table name for the current year and the current building.
        string schoolDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string kgrGroupsTableName = "static_kindergartengroups";


        string mysql = "SELECT" + 
                        "     s.LineNumber" + 
                        "   , s.GradeLevel" +
                        "   , s.SchoolGradeData01" +
                        "   , s.ThirdFridayDate" +
                        "   , s.YearCapture" +
                        " FROM " + schoolDataTableName + " s;";

        string selCmdGrp = "SELECT * " + "FROM " + kgrGroupsTableName + " ;";

        DataTable dt_school_data = new DataTable();
        dt_school_data = DataAccess.RunSqlQuerywithDataTable(mysql);
        DataTable dt_kgr_grp = DataAccess.RunSqlQuerywithDataTable(selCmdGrp);

        DataTable dt_out = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LINE_NUMB";
        dt_out.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE";
        dt_out.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YR_CAPTURE";
        dt_out.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CAPTURE_DATE";
        dt_out.Columns.Add(dc);


        DataTable dt_tmt = dt_out.Clone();

        int numRows = dt_school_data.Rows.Count;
        for (int r = 0; r < numRows; r++)
        {
            dt_tmt.Rows.Add(dt_tmt.NewRow());
            dt_tmt.Rows[r]["LINE_NUMB"] = Convert.ToString(dt_school_data.Rows[r]["LineNumber"]);

            // The first seven rows take their grade label from column 1 of the kindergarten-groups
            // table, matched by row position. Row 7 onward uses the school data's own GradeLevel.
            if (r < 7)
            {
                dt_tmt.Rows[r]["GRADE"] = Convert.ToString(dt_kgr_grp.Rows[r][1]);
            }
            else
            {
                dt_tmt.Rows[r]["GRADE"] = Convert.ToString(dt_school_data.Rows[r]["GradeLevel"]);
            }

            dt_tmt.Rows[r]["YR_CAPTURE"] = Convert.ToString(dt_school_data.Rows[r]["YearCapture"]);
            dt_tmt.Rows[r]["CAPTURE_DATE"] = dt_school_data.Rows[r]["ThirdFridayDate"].ToString();
        }

        return dt_tmt;
    }

    /// <summary>
    /// Fills the picking list with student names as text and student IDs as values. Create_File
    /// later reads these IDs from the chosen list.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        DataTable dt_students = Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt_students;

        lbox_student_names.DataBind();
    }

    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Like GetDateForDayNum, but it takes the first matching row when several exist, and returns
    /// "" only when none match.
    /// </summary>
    protected string GetDayNumberDateFromDayNumber(string day_number)
    {
        string yearDayNamesTableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        
        string org_date = "";

        DataTable dt_dayInfo = new DataTable();

        dt_dayInfo = DataAccess.RunSqlQuerywithDataTable(
                                                    @"SELECT DayNumber, 
                                                             DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate 
                                                      FROM " + yearDayNamesTableName + @" 
                                                      WHERE DayNumber = " + day_number + ";");
        if (dt_dayInfo.Rows.Count > 0)
        {
            org_date = dt_dayInfo.Rows[0]["DayDate"].ToString();
        }

        return org_date;
    }

    /// <summary>
    /// Both grade drop-downs are bound to the same building grade list. "From" defaults to the
    /// first entry and "to" to the last, so the initial range covers every grade.
    /// </summary>
    protected void LoadGrades_init()
    {
        DataTable dt_grades = Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_grades;

        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_grades;

        ddl_grade_to.DataBind();
        // With no grades, the index is -1, which leaves the "to" list with no selection.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1; // The last value, defaults the end of all grades
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching the selection mode re-runs the setup, which clears the range boxes and the
        // picked list for the newly chosen mode.
        LoadSelect_init();
    }

    /// <summary>
    /// Copies the clicked student into the picked list. Nothing checks for repeats, so clicking the
    /// same student twice adds a second entry.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem lItem = new ListItem();

        lItem.Value = lbox_student_names.SelectedItem.Value;
        lItem.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(lItem);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// Removes the clicked entry from the picked list. A new ListItem with the same value and text
    /// is built and passed to Remove, which finds its match through ListItem equality on text and
    /// value.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem lItem = new ListItem();

        lItem.Value = lbox_student_sub.SelectedItem.Value;
        lItem.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(lItem);
    }

    /// <summary>
    /// Shows only the placeholder for the current mode and resets that mode's inputs. "R" also
    /// empties the picked list and reloads all students, and "G" rebinds the grade drop-downs. A
    /// value outside the five cases changes no placeholder.
    /// </summary>
    protected void LoadSelect_init()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 310;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades_init();
                pnl_student.Height = 390;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_student.Height = 400;
                break;
            case "ALL":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;
        }

        lbl_error.Visible = false;

        // The student results panel is hidden and the print-errors button disabled after every
        // mode change.
        pnl_student.Visible = false;
        btn_print_errors.Enabled = false;

        // Both update panels are refreshed, so the visibility and list changes reach the browser
        // during a partial postback.
        update_panel_search.Update();
        update_panel_student.Update();
    }

    /// <summary>
    /// Maps a grade-term code from GetCumGPACourse to the grade column it names, from 100 for
    /// Sem1Grade through 117 for SummerGrade, and returns that column's grade number. Any unlisted
    /// code, 115 included, gives 0, which Create_File skips for grade 9 and above.
    /// </summary>
    protected int GetGradeNumber(int gradeTerms,DataRow r)
    {
        int gradeNum = 0;

        switch(gradeTerms)
        {
            case (100):
                gradeNum = Convert.ToInt32(r["Sem1Grade"]);

                break;
            case (101):
                gradeNum = Convert.ToInt32(r["Sem2Grade"]);

                break;
            case (102):
                gradeNum = Convert.ToInt32(r["Qtr1Grade"]);

                break;
            case (103):
                gradeNum = Convert.ToInt32(r["Qtr2Grade"]);

                break;
            case (104):
                gradeNum = Convert.ToInt32(r["Qtr3Grade"]);

                break;
            case (105):
                gradeNum = Convert.ToInt32(r["Qtr4Grade"]);

                break;
            case (106):
                gradeNum = Convert.ToInt32(r["Tri1Grade"]);

                break;
            case (107):
                gradeNum = Convert.ToInt32(r["Tri2Grade"]);

                break;
            case (108):
                gradeNum = Convert.ToInt32(r["Tri3Grade"]);

                break;
            case (109):
                gradeNum = Convert.ToInt32(r["Hex1Grade"]);

                break;
            case (110):
                gradeNum = Convert.ToInt32(r["Hex2Grade"]);

                break;
            case (111):
                gradeNum = Convert.ToInt32(r["Hex3Grade"]);

                break;
            case (112):
                gradeNum = Convert.ToInt32(r["Hex4Grade"]);

                break;
            case (113):
                gradeNum = Convert.ToInt32(r["Hex5Grade"]);

                break;
            case (114):
                gradeNum = Convert.ToInt32(r["Hex6Grade"]);

                break;
            case (117):
                gradeNum = Convert.ToInt32(r["SummerGrade"]);

                break;
            case (116):
                gradeNum = Convert.ToInt32(r["YearGrade"]);

                break;
            default:
                gradeNum = 0;

                break;
        }
        return gradeNum;
    }

    /// <summary>
    /// Converts a grade number into the reported grade. Students below grade 9 always get "0".
    /// Pass/fail courses get P or NP from the credit flag, and names starting with a letter grade
    /// give that letter. Other names are read as numbers and banded by client, and an unlisted
    /// client gives "0". For example, the name "88" for RalveRia falls in 85–92 and becomes "B".
    /// </summary>
    protected string GetNSSRSGradeEarned(DataTable dt_gradeNames, 
                                        int gradeNumber, 
                                        string course_grading_scale, 
                                        bool isPassFailCrs, 
                                        short stu_gradeLevel)
    {
        string preTrimGrade = "";
        string sGrade = "";
        string out_grade = "";

        int gradeValue;
        bool gradeGetsCredit = false;

        // A grade number missing from the table gives an empty name and no credit. For a pass/fail
        // course that becomes "NP".
        sGrade = GetGradeName(dt_gradeNames, gradeNumber, out gradeGetsCredit);      // "" if not found.

        int client_num = Lic_Specs.GetClientNumAsLong();

        if (stu_gradeLevel < 9)
        {
            return "0";
        }

        // The pass/fail test comes before the letter check, so a credited grade named "A" still
        // reports "P" on a pass/fail course.
        if (isPassFailCrs)
        {                                           // for a pass fail course 
            if (gradeGetsCredit == true)            // convert "Pass" to "P" 
            {
                sGrade = "P";
            }
            else                                    // convert anything else to "NP"
            {
                sGrade = "NP";
            }

            return sGrade;
        }

        // Letter names are recognized before any numeric banding, so "B+" returns "B" without
        // reaching the client-specific scales.
        if (IsRecognizedGrade_filterOffPlusMinus(sGrade, out out_grade))    // filter off Plus or Minus and  return out_grade
        {
            return out_grade;
        }

        switch (client_num)
        {
            case (int)NE_ClientNums.RalveRia:
            case (int)NE_ClientNums.VelleTia:
                // Text that does not parse as a whole number gives 0 from My_atol and falls to the
                // final branches.
                gradeValue = My_atol(sGrade);

                if (gradeValue < 100 && gradeValue >= 93)       sGrade = "A";
                else if (gradeValue < 93 && gradeValue >= 85)   sGrade = "B";
                else if (gradeValue < 85 && gradeValue >= 77)   sGrade = "C";
                else if (gradeValue < 77 && gradeValue >= 70)   sGrade = "D";
                else if (gradeValue < 70 && gradeValue > 0)     sGrade = "F";
                else if (preTrimGrade == "0")                   sGrade = "F";
                else                                            sGrade = "0";

                break;
            case (int)NE_ClientNums.PrilaVo:
                preTrimGrade = sGrade.Trim();

                gradeValue = My_atol(sGrade);

                if (preTrimGrade == "*")                         sGrade = "A";
                else if (gradeValue < 100 && gradeValue >= 94)   sGrade = "A";
                else if (gradeValue < 94 && gradeValue >= 86)    sGrade = "B";
                else if (gradeValue < 86 && gradeValue >= 77)    sGrade = "C";
                else if (gradeValue < 77 && gradeValue >= 70)    sGrade = "D";
                else if (gradeValue < 70 && gradeValue > 0)      sGrade = "F";
                else if (preTrimGrade == "0")                    sGrade = "F";
                else                                             sGrade = "0";

                break;
            // For Aurora the band depends on the course's grading scale. Scale "1" uses
            // 90/80/70/60 cut-offs, so "85" becomes "B". A scale other than "0" or "1" returns the
            // grade name unchanged.
            case (int)NE_ClientNums.Aurora:                // Easy to use here, they have two different scales
                gradeValue = My_atol(sGrade);

                switch (course_grading_scale)
                {
                    case "0":                                // 94-100, 86-93, 78-85, 70-77, 0-69, F
                        if (gradeValue <= 100 && gradeValue >= 94)       sGrade = "A";
                        else if (gradeValue <= 93 && gradeValue >= 86)   sGrade = "B";
                        else if (gradeValue <= 85 && gradeValue >= 78)   sGrade = "C";
                        else if (gradeValue <= 77 && gradeValue >= 70)   sGrade = "D";
                        else if (gradeValue <= 69 && gradeValue > 0)     sGrade = "F";
                        else if (preTrimGrade == "0")                    sGrade = "F";
                        else                                             sGrade = "0";

                        break;
                    case "1":
                        if (gradeValue <= 100 && gradeValue >= 90)       sGrade = "A";
                        else if (gradeValue <= 89 && gradeValue >= 80)   sGrade = "B";
                        else if (gradeValue <= 79 && gradeValue >= 70)   sGrade = "C";
                        else if (gradeValue <= 69 && gradeValue >= 60)   sGrade = "D";
                        else if (gradeValue <= 59 && gradeValue > 0)     sGrade = "F";
                        else if (preTrimGrade == "0")                    sGrade = "F";
                        else                                             sGrade = "0";

                        break;
                    default:
                        break;
                }

                break;
            // CytaRa and QuasaRex use the 94/86/78/70 bands whatever the course scale is. For
            // example, "78" becomes "C".
            case (int)NE_ClientNums.CytaRa:             // Forget course scheme, it's all considered 94-100
            case (int)NE_ClientNums.QuasaRex:
                gradeValue = My_atol(sGrade);

                if (gradeValue <= 100 && gradeValue >= 94)        sGrade = "A";
                else if (gradeValue <= 93 && gradeValue >= 86)    sGrade = "B";
                else if (gradeValue <= 85 && gradeValue >= 78)    sGrade = "C";
                else if (gradeValue <= 77 && gradeValue >= 70)    sGrade = "D";
                else if (gradeValue <= 69 && gradeValue > 0)      sGrade = "F";
                else if (preTrimGrade == "0")                     sGrade = "F";
                else                                              sGrade = "0";

                break;
            default:
                sGrade = "0";
                break;
        }

        return sGrade;
    } 
    
    /// <summary>
    /// Finds the first row of the grade-names table whose GradeNumber matches and returns its name,
    /// setting the credit flag from IsCredit. With no match, it returns "" and false.
    /// </summary>
    protected string GetGradeName(DataTable dt_gradeNames, int gradeNumber, out bool GradeGetsCredit)
    {
        string out_grade_name = "";
        GradeGetsCredit = false;

        DataRow[] dr = dt_gradeNames.Select("GradeNumber = " + gradeNumber.ToString());

        if (dr.Length != 0)
        {
            out_grade_name = dr[0]["GradeName"].ToString();

            GradeGetsCredit = Convert.ToBoolean(dr[0]["IsCredit"]);
        }

        return out_grade_name;
    }

    /// <summary>
    /// Reports whether a grade name starts with a recognized letter and returns that letter without
    /// any plus or minus. A, B, C, D, F and P are tested on the first character; NP is tested on
    /// the first two only when no single letter matched. For example "C-" gives "C", "NP" gives
    /// "NP" and "93" gives false. The match is case-sensitive.
    /// </summary>
    protected bool IsRecognizedGrade_filterOffPlusMinus(string the_grade_name_in, out string the_grade_name_out)
    {
        bool isRec = false;
        the_grade_name_out = "";
        string sFull_gradename = the_grade_name_in;

        if (sFull_gradename.Length > 0)
        {
            switch (sFull_gradename.Substring(0, 1))
            {
                case "A":
                    the_grade_name_out = "A";
                    isRec = true;
                    break;
                case "B":
                    the_grade_name_out = "B";
                    isRec = true;
                    break;
                case "C":
                    the_grade_name_out = "C";
                    isRec = true;
                    break;
                case "D":
                    the_grade_name_out = "D";
                    isRec = true;
                    break;
                case "F":
                    the_grade_name_out = "F";
                    isRec = true;
                    break;
                case "P":
                    the_grade_name_out = "P";
                    isRec = true;
                    break;
            }

            if (isRec == false && sFull_gradename.Length > 1)
            {
                if (sFull_gradename.Substring(0, 2) == "NP")
                {
                    the_grade_name_out = "NP";
                    isRec = true;
                }
            }
        }

        return isRec;
    }

    /// <summary>
    /// Maps a section term code to the reported term. Before 2013 (by the session year), codes are
    /// grouped into "1", "2", "3", or "0" for unknown codes. From 2013 on, codes become labels such
    /// as "S1", "Q3", "T2", "H4" or "YL", and unknown codes give "". For example, code 6 gives "2"
    /// before 2013 and "Q3" afterwards.
    /// </summary>
    protected string GetNSSRSTermCode(int grading_term)
    {

        if (Convert.ToInt16(Session["schoolSpecsYear"]) < 2013)
        {
            int iYearTerm = 0;

            switch (grading_term)
            {
                case (2):
                case (4):
                case (5):
                case (8):
                case (9):
                case (11):
                case (12):
                case (13):
                    iYearTerm = 1;
                    break;
                case (3):
                case (6):
                case (7):
                case (10):
                case (14):
                case (15):
                case (16):
                    iYearTerm = 2;
                    break;
                case (1):
                case (17):
                    // Code 17 maps to 3 here but has no case in the labelled switch below, so from
                    // 2013 it yields "".
                    iYearTerm = 3;
                    break;
                default:
                    iYearTerm = 0;
                    break;
            }

            return iYearTerm.ToString();
        }

        string gradeTerm = "";

        switch (grading_term)
        {
            case (2):
                gradeTerm = "S1";
                break;
            case (3):
                gradeTerm = "S2";
                break;
            case (8):
                gradeTerm = "T1";
                break;
            case (9):
                gradeTerm = "T2";
                break;
            case (10):
                gradeTerm = "T3";
                break;
            case (4):
                gradeTerm = "Q1";
                break;
            case (5):
                gradeTerm = "Q2";
                break;
            case (6):
                gradeTerm = "Q3";
                break;
            case (7):
                gradeTerm = "Q4";
                break;
            case (11):
                gradeTerm = "H1";
                break;
            case (12):
                gradeTerm = "H2";
                break;
            case (13):
                gradeTerm = "H3";
                break;
            case (14):
                gradeTerm = "H4";
                break;
            case (15):
                gradeTerm = "H5";
                break;
            case (16):
                gradeTerm = "H6";
                break;
            case (1):
                gradeTerm = "YL";
                break;
        }

        return gradeTerm;
    }

    /// <summary>
    /// Parses text as a whole number and returns 0 when parsing fails. Int32.TryParse accepts
    /// surrounding spaces, so " 88" gives 88 while "A-" gives 0.
    /// </summary>
    protected int My_atol (string in_str)
    {
        int ret_val;

        if(Int32.TryParse(in_str, out ret_val) == false)
        {
            ret_val = 0;
        }

        return ret_val;
    }

    /// <summary>
    /// Returns the trimmed text when it parses as a 64-bit whole number, otherwise the literal NULL
    /// for building SQL. For example " 1234 " gives "1234", while "12a" or null gives "NULL".
    /// </summary>
    protected string ToSqlNumber(string in_str)
    {
        long ret_val;

        if (in_str == null || Int64.TryParse(in_str.Trim(), out ret_val) == false)
        {
            return "NULL";
        }

        return in_str.Trim();
    }

    /// <summary>
    /// The control fields below are bound by ASP.NET to the markup controls with the same IDs. The
    /// methods above read the selection inputs and list boxes and set the panels and buttons
    /// through them.
    /// </summary>
    protected progress Progress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected RadioButtonList rbl_select;
    protected PlaceHolder ph_sequential;
    protected Label lbl_student;
    protected Label lbl_student_from;
    protected TextBox txt_student_from;
    protected Label lbl_student_to;
    protected TextBox txt_student_to;
    protected PlaceHolder ph_grade;
    protected Label lbl_grade;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected PlaceHolder ph_advisor;
    protected Label lbl_advisor;
    protected Label lbl_advisor_from;
    protected TextBox txt_advisor_from;
    protected Label lbl_advisor_to;
    protected TextBox txt_advisor_to;
    protected PlaceHolder ph_random;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected ListBox lbox_student_names;
    protected ListBox lbox_student_sub;
    protected Button btn_print_errors;
    protected Button btn_create_file;
    protected Label lbl_capture_date;
    protected Label lbl_error;
    protected UpdatePanel update_panel_student;
    protected Panel pnl_student;
    protected Label lbl_entry_dates_error;
    protected Repeater rpt_student;
    protected Label lbl_entry_dist_dates_error;
    protected Repeater rpt_enter_dist;
    protected Label lbl_enter_error;
    protected Repeater rpt_enter_error;
    protected Label lbl_buildingNum_error;
    protected Repeater rpt_buildingNum_error;
    protected Label lbl_res_dist;
    protected Repeater rpt_res_dist;
    protected Label lbl_lep_error;
    protected Repeater rpt_lep_error;
    protected Label lbl_eoy_error;
    protected Repeater rpt_eoy_error;
    protected Label lbl_depl_error;
    protected Repeater rpt_depl_error;
    protected Label lbl_grad_error;
    protected Repeater rpt_grad_error;
    protected Label lbl_grad_date_error;
    protected Repeater rpt_grad_date_error;
    protected Label lbl_sced_error;
    protected Repeater rpt_sced_error;
    protected Label lbl_stu_kg_group_err;
    protected Repeater rpt_stu_kg_group_err;
    protected Label lbl_sch_kg_group_err;
    protected Repeater rpt_sch_kg_group_err;
    protected Label lbl_sch_kg_lit_err;
    protected Repeater rpt_sch_kg_lit_err;

    /// <summary>
    /// Filled from Common.LoadDays on every page load.
    /// </summary>
    private DataTable dt_days = new DataTable();
}
