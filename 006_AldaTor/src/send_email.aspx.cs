/*
 * Lets a teacher pick course sections, flex offerings or homeroom grades, load the matching
 * students, and mail one message to those students' primary contacts, to the students, or to both,
 * with up to four attachments. On first load the course list is filled from the teacher's
 * sections, flex offerings and grade items. Each selection change rebuilds the student list
 * through the two roster loaders. Sending first mails a copy to the reply-to address with any Cc
 * and Bcc, then reuses a second message once for each recipient and sorts every outcome into sent
 * and not-sent tables. Those tables feed two repeaters and an HTML summary written to the external
 * communication log, while GetUserEmailSig supplies the signature that seeds the editor and
 * anchors the blank-body check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using PrireTia;
using GalmeNia;
using TelmeLio;
using AldaTor;

public partial class send_email : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request; on postbacks the list boxes keep their items and
    /// selections, which the selection and send handlers read back.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // && binds tighter than ||, so this reads as (positive substitute number without
            // gradebook access) or (any nonzero office user). Convert turns a missing session
            // value into 0 or false, so an absent key never causes the redirect on its own.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) || Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                // Redirect(string) ends the response, so a rejected user never reaches the setup
                // below.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // set Client IDs of controls for this page for JS client click functions
            string cb_id = cb_students_select_all.ClientID.ToString();
            // ClientID is the id actually rendered in the browser, which can differ from the
            // server ID inside naming containers, so the scripts get these rendered ids.
            string lb_id = lbox_students.ClientID.ToString();

            // assign JS client click functions to controls
            cb_students_select_all.Attributes.Add("onclick", "SelectAllListBox('" + cb_id + "' , '" + lb_id + "');");
            lbox_students.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lb_id + "' , '" + cb_id + "');");
            // Both recipient checkboxes share one client function; the two format checkboxes share
            // another, which is told which format box was clicked.
            cb_email_primary_contact.Attributes.Add("onclick", "return CheckEmailType();");
            cb_email_student.Attributes.Add("onclick", "return CheckEmailType();");
            cb_email_text.Attributes.Add("onclick", "return CheckEmailFormat('text');");
            cb_email_html.Attributes.Add("onclick", "return CheckEmailFormat('html');");

            // call functions to populate page drop downs 
            LoadCourseGrades();

            // The email area is shown here and after ResetPage, and hidden once a send replaces it
            // with the results.
            div_email.Attributes.Add("Style", "display:block;");

            // if no course sections exist, show error
            if (lbox_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else // courses sections drop down has data
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;

                // reset page
                ResetPage();
            }
        }
    }

    /// <summary>
    /// Load Course Sections (like "74229 Jgd"), old Course Sections joined-courses linking (like section "Y8Y" where joined courses need to be grabbed as well), then new flex offerings created, and finally, Grade lists.
    /// </summary>
    protected void LoadCourseGrades()
    {
        // Students is named from the year only; the other tables are named from the year and the
        // building.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string standardInstancesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string benchmarkInstancesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string flexScheduleTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string flexOfferingsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");

        // The teacher number filters the sections, the flex offerings and the homeroom grades
        // below.
        int currTeacherNumber = Gradebook.GetCurrentTeacherNum();
        int currBldNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        bool includeExamsCES = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool withGradebookAccess = true;
        int defaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        // load only the teacher's course sections and secondary sections, eliminating other Gradebook_Access records
        DataTable dtCourseSections = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currTeacherNumber, withGradebookAccess, defaultTermCode, includeExamsCES, 0);
        // Freshly loaded rows can be in the Added state, and Delete on an Added row removes it at
        // once, which would shift indexes and skip rows in the loop below. After AcceptChanges
        // every row is Unchanged, so Delete only marks it and the indexes stay put.
        dtCourseSections.AcceptChanges();

        // delete any Gradebook_Access records not for this teacher, i.e., section sharing logic
        for (int i = 0; i < dtCourseSections.Rows.Count; i++)
        {
            int teacher1ID = Convert.ToInt32(dtCourseSections.Rows[i]["TeacherNumber"]);
            int gradebookAccess = Convert.ToInt32(dtCourseSections.Rows[i]["Teacher2GradebookAccess"]);

            // A row stays if it belongs to the current teacher or if its Teacher2GradebookAccess
            // is anything but 1. For example, teacher 40 loading a row with TeacherNumber 55 and
            // access 1 marks that row for removal.
            if (currTeacherNumber != teacher1ID && gradebookAccess == 1)
            {
                dtCourseSections.Rows[i].Delete();
            }
        }

        // This commit drops the marked rows, so the list binds only the rows that were kept.
        dtCourseSections.AcceptChanges();

        // Clone copies the columns without the rows, so flex rows built here match the section
        // schema and can be merged back in.
        DataTable dtNewFlexOfferings = dtCourseSections.Clone();

        // flex offerings
        DataTable dtFlexOfferings = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(o.OfferingID AS CHAR) AS CourseNumberSection , CONCAT(DATE_FORMAT(f.StartDate, '%c/%e/%Y %h:%i %p'), ' - ', DATE_FORMAT(f.EndDate, '%h:%i %p'), ' - ', f.Title, ' - ', o.OfferingName, (CASE WHEN CAST(f.Period AS CHAR) <> '' THEN CONCAT(' - Per ', f.Period) ELSE '' END))  AS CourseSectionName , 0 AS CourseSectionTermCode , 0 AS GradeTermCode , IFNULL(f.Period, 0) AS Period FROM " + flexScheduleTable + " f JOIN " + flexOfferingsTable + " o ON f.FlexScheduleID = o.FlexScheduleID WHERE o.TeacherNumber = " + currTeacherNumber.ToString() + " ORDER BY DATE(f.StartDate) DESC, o.OfferingName;");

        // CourseNumberSection is OfferingID number; CourseSectionName is StartDate TimeStartDate - EndDate TimeEndDate - FlexSchedule Title - Flex Offering Offering Name - Period
        for (int i = 0; i < dtFlexOfferings.Rows.Count; i++)
        {
            DataRow drFlexOffering = dtNewFlexOfferings.NewRow();
            // The value is the OfferingID as text. It holds no "X" and does not start with "G", so
            // the selection handler reads it as a flex offering. The query supplies zero term
            // codes and a Period of 0 when it is null.
            drFlexOffering["CourseNumberSection"] = dtFlexOfferings.Rows[i]["CourseNumberSection"].ToString();
            drFlexOffering["CourseSectionName"] = dtFlexOfferings.Rows[i]["CourseSectionName"].ToString();
            drFlexOffering["CourseSectionTermCode"] = Convert.ToInt32(dtFlexOfferings.Rows[i]["CourseSectionTermCode"]);
            drFlexOffering["GradeTermCode"] = Convert.ToInt32(dtFlexOfferings.Rows[i]["GradeTermCode"]);
            drFlexOffering["Period"] = Convert.ToInt32(dtFlexOfferings.Rows[i]["Period"]);
            dtNewFlexOfferings.Rows.Add(drFlexOffering);
        }

        // merge flex offerings with course sections
        dtCourseSections.Merge(dtNewFlexOfferings);

        // The box lists the kept sections followed by the flex offerings, with the value being the
        // key that the selection handler parses back.
        lbox_courses.DataSource = dtCourseSections;
        lbox_courses.DataValueField = "CourseNumberSection";
        lbox_courses.DataTextField = "CourseSectionName";
        lbox_courses.DataBind();


        // insert Grades data
        DataTable dtGrades = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + studentsTable + " WHERE (HomeRoom = " + currTeacherNumber.ToString() + " OR HomeRoom2 = " + currTeacherNumber.ToString() + ") AND DbBuildingNumber = " + currBldNum.ToString() + " AND IsMember = 1 ORDER BY Grade DESC;");

        // Both instance tables are loaded in full once and used only to test whether a grade's ID
        // exists in either of them.
        DataTable dtStandardInstances = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , ID , Text FROM " + standardInstancesTable + ";");

        DataTable dtBenchmarkInstances = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , ID , Text , TestID FROM " + benchmarkInstancesTable + ";");

        // Grades arrive in descending order and each is inserted at index 0, so they end up
        // ascending above the courses. For example, grades 12 then 9 insert G012 and then G009,
        // leaving G009, G012 and the courses after them. Only one- and two-digit grades produce an
        // item.
        for (int i = 0; i < dtGrades.Rows.Count; i++)
        {
            int grade = Convert.ToInt32(dtGrades.Rows[i]["Grade"]);
            int lengthOfNumber = grade.ToString().Length;

            string gradeNodeText = "";
            string gradeNodeValue = "";

            // For grade 5, the text is "Grade 05" and the value is "G005", which is three digits
            // after the G.
            if (lengthOfNumber == 1)
            {
                gradeNodeText = "Grade 0" + grade.ToString();
                gradeNodeValue = "G00" + grade.ToString();

                // DataTable.Select matches the string ID exactly; the grade is offered only if a
                // benchmark or standard instance carries that ID.
                DataRow[] dataRows = dtBenchmarkInstances.Select("ID = '" + gradeNodeValue + "'");
                DataRow[] dataRowsStduards = dtStandardInstances.Select("ID = '" + gradeNodeValue + "'");

                if ((dataRows.Length > 0) || (dataRowsStduards.Length > 0))
                {
                    lbox_courses.Items.Insert(0, new ListItem(gradeNodeText, gradeNodeValue));
                }
            }

            // For grade 12, the text is "Grade 12" and the value is "G012", which keeps the value
            // at three digits after the G.
            if (lengthOfNumber == 2)
            {
                gradeNodeText = "Grade " + grade.ToString();
                gradeNodeValue = "G0" + grade.ToString();

                DataRow[] dataRows = dtBenchmarkInstances.Select("ID = '" + gradeNodeValue + "'");
                DataRow[] dataRowsStduards = dtStandardInstances.Select("ID = '" + gradeNodeValue + "'");

                if ((dataRows.Length > 0) || (dataRowsStduards.Length > 0))
                {
                    lbox_courses.Items.Insert(0, new ListItem(gradeNodeText, gradeNodeValue));
                }
            }
        }

    }

    /// <summary>
    /// Reset to new data entry mode
    /// </summary>
    protected void ResetPage()
    {
        // reset search and results to unchecked
        cb_students_select_all.Enabled = false;
        // The select-all box and both recipient boxes stay disabled until a course selection
        // yields students.
        cb_students_select_all.Checked = false;

        cb_email_primary_contact.Enabled = false;
        cb_email_primary_contact.Checked = false;
        cb_email_student.Enabled = false;
        cb_email_student.Checked = false;

        // SelectedIndex -1 clears every selection; the students are cleared as well because they
        // depend on it.
        lbox_courses.SelectedIndex = -1;
        lbox_students.Items.Clear();

        // The reply-to address starts as the teacher's own address from the session and can be
        // edited before sending.
        txt_reply_to_address.Text = Gradebook.GetSessionObj("TeacherEmail").ToString();

        // HTML is the default format, matching the editor content seeded below.
        cb_email_html.Checked = true;
        cb_email_text.Checked = false;

        txt_email_subject.Text = "";

        // Two blank lines come before the signature, and btn_send_Click passes the same signature
        // to the blank check.
        string sig = GetUserEmailSig();
        rad_txt_email_body.Content = "<br/><br/>" + sig;
        // The signature also goes to the page as data attributes: one from EmailTextForBlankCheck,
        // the other as image keys joined by spaces.
        rad_txt_email_body.Attributes["data-signature-text"] = Common_thread_safe.EmailTextForBlankCheck(sig, true);
        rad_txt_email_body.Attributes["data-signature-images"] = string.Join(" ", Common_thread_safe.EmailImageKeys(sig));

        ph_output.Visible = false;

        div_email.Attributes.Add("Style", "display:block;");

        // The filter name is resolved to an EditorFilters member by ParseEditorFilter.
        rad_txt_email_body.EnableFilter(ParseEditorFilter("MakeUrlsAbsolute"));

        // Both update panels are refreshed explicitly so that the reset state reaches the browser
        // on a partial postback.
        update_panel_main.Update();
        update_panel_data.Update();

        // scrollbars on gridview default to hidden
        pnl_data.ScrollBars = ScrollBars.None;
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the lbox_courses control. Load lbox_students with data if student found.
    /// </summary>
    protected void lbox_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Three accumulators are built for the selected items: course-section SQL clauses ending
        // in " OR ", grade numbers ending in ",", and offering IDs ending in ",". Each loader
        // strips its trailing separator.
        string courseNumberFilter = "";
        string studentGradeNumberFilter = "";

        string offeringsCourseNumberFilter = "";

        // clear old listing of students
        lbox_students.Items.Clear();

        // The list allows multiple selection, so every item is checked rather than just
        // SelectedIndex.
        for (int i = 0; i < lbox_courses.Items.Count; i++)
        {
            // get multiple selected nodes
            if (lbox_courses.Items[i].Selected)
            {
                string selectedCourseNumber = lbox_courses.Items[i].Value;

                // Values starting with "G" are grades, values containing "X" are course sections,
                // and anything else is taken as a flex offering ID.
                if (selectedCourseNumber.Substring(0, 1) != "G")
                {
                    if (selectedCourseNumber.Contains("X"))
                    {
                        // courseNumber
                        int courseNumberSeparator = selectedCourseNumber.IndexOf("X");
                        int sectionSeparator = courseNumberSeparator + 1;
                        // A section value needs a "Y" after its "X". For "123X4Y", X is at 3 and Y
                        // at 5, so the course is Substring(0,3)="123" and the section is
                        // Substring(4,1)="4".
                        int endString = selectedCourseNumber.IndexOf("Y");

                        string getCourseNumber = selectedCourseNumber.Substring(0, courseNumberSeparator);

                        // sectionID
                        string getSectionIDTemp = selectedCourseNumber.Substring(sectionSeparator, (endString - sectionSeparator));

                        int courseNumberValue = Convert.ToInt32(getCourseNumber);
                        int sectionIDValue = Convert.ToInt32(getSectionIDTemp);

                        // The section's teacher is looked up and added to the clause, so each
                        // clause pins the course, the section and that teacher together.
                        int getTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(courseNumberValue, sectionIDValue);

                        // this is a course section combination
                        courseNumberFilter += "(c.CourseNum = " + courseNumberValue.ToString() + " AND cs.SectionID = " + sectionIDValue.ToString() + " AND cs.Teacher = " + getTeacherNumber.ToString() + ") OR ";
                    }
                    else
                    {
                        // Parsing to int and back adds only numbers to the IN list that
                        // LoadFlexOfferingStudents builds.
                        int getFlexOffering = Convert.ToInt32(selectedCourseNumber);
                        offeringsCourseNumberFilter += getFlexOffering.ToString() + ",";
                    }
                }
                else
                {
                    // Grade values always carry three digits after the G: "G012" gives
                    // Substring(1,3)="012", which is 12, and "G005" gives 5.
                    int grade = Convert.ToInt32(selectedCourseNumber.Substring(1, 3));

                    studentGradeNumberFilter += grade.ToString() + ",";
                }
            }
        }

        // Empty tables stand in for a roster that is not loaded, so the Merge and the bind below
        // work when only one kind of item is selected.
        DataTable dtRosterNotFlex = new DataTable();
        DataTable dtRosterFlex = new DataTable();

        // Course sections and grades share one loader, which runs each part only when its filter
        // is non-empty.
        if ((courseNumberFilter != "") || (studentGradeNumberFilter != ""))
        {
            // get student roster
            dtRosterNotFlex = LoadCourseStudents(courseNumberFilter, studentGradeNumberFilter);
        }

        if (offeringsCourseNumberFilter != "")
        {
            // get student roster
            dtRosterFlex = LoadFlexOfferingStudents(offeringsCourseNumberFilter);
        }

        // Merging the flex roster into the other one fills an empty table too, because Merge adds
        // missing columns.
        dtRosterNotFlex.Merge(dtRosterFlex);

        lbox_students.DataTextField = "StudentName";
        lbox_students.DataValueField = "StudentID";
        lbox_students.DataSource = dtRosterNotFlex;
        lbox_students.DataBind();

        // Send, select-all and both recipient boxes become usable only when at least one student
        // was found; the recipients then default to checked and select-all to unchecked.
        if (dtRosterNotFlex.Rows.Count > 0)
        {
            cb_students_select_all.Enabled = true;
            cb_students_select_all.Checked = false;

            cb_email_primary_contact.Enabled = true;
            cb_email_student.Enabled = true;
            cb_email_primary_contact.Checked = true;
            cb_email_student.Checked = true;

            btn_send.Enabled = true;
        }
        else
        {
            cb_students_select_all.Enabled = false;
            cb_students_select_all.Checked = false;

            cb_email_primary_contact.Enabled = false;
            cb_email_student.Enabled = false;
            cb_email_primary_contact.Checked = false;
            cb_email_student.Checked = false;

            btn_send.Enabled = false;
        }

    }

    /// <summary>
    /// Requires a non-empty list ending in a comma, as the selection handler builds it. For
    /// "15,22,", the IN list becomes (15,22).
    /// </summary>
    protected DataTable LoadFlexOfferingStudents(string offering_filter)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string flexOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        // Removing the last character drops the trailing comma; an empty string would throw here,
        // which is why the caller checks for it first.
        offering_filter = offering_filter.Remove((offering_filter.Length - 1), 1);

        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + studentsTable + " s JOIN " + flexOfferingsStudents + " os ON s.StuRefNum = os.StuRefNum AND OfferingID IN (" + offering_filter + ") ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
    }

    /// <summary>
    /// Returns the union of course-section students and homeroom students in the selected grades.
    /// With both filters empty it returns a table that has no columns.
    /// </summary>
    protected DataTable LoadCourseStudents(string course_section_filter, string student_grade_list)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradebookGradesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        int currTeacherNumber = Gradebook.GetCurrentTeacherNum();
        int currBldNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DataTable dt = new DataTable();

        // strip last " OR " 4 chars from end of filter
        if (course_section_filter != "")
        {
            // Strips the trailing " OR " so that the clauses join cleanly. "(a) OR (b) OR "
            // becomes "(a) OR (b)".
            course_section_filter = course_section_filter.Remove((course_section_filter.Length - 4), 4);

            // Only students in the current building who are still flagged as in the class are
            // returned, and DISTINCT collapses students enrolled in several selected sections.
            DataTable dtCourse = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + studentsTable + " s JOIN " + gradebookGradesTable + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionsTable + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + coursesTable + " c ON c.CourseNum = cs.CourseNum WHERE s.DbBuildingNumber = " + currBldNum.ToString() + " AND sg.IsStudentStillInClass = 1 AND (" + course_section_filter + ") ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

            dt.Merge(dtCourse);
        }

        if (student_grade_list != "")
        {
            // Drops the trailing comma; "9,12," becomes "9,12".
            student_grade_list = student_grade_list.Remove((student_grade_list.Length - 1), 1);

            // Grade students come from the teacher's homeroom or second homeroom. This query adds
            // a StudentGrade column that Merge carries into the combined table.
            DataTable dtGrade = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , CONCAT(LastName, ', ', FirstName) AS StudentName , Grade AS StudentGrade FROM " + studentsTable + " WHERE (Homeroom = " + currTeacherNumber.ToString() + " OR Homeroom2 = " + currTeacherNumber.ToString() + ") AND Grade IN (" + student_grade_list + ") AND IsMember = 1 AND DbBuildingNumber = " + currBldNum.ToString() + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");


            dt.Merge(dtGrade);
        }

        // Course students come first, then grade students; neither block runs when its filter is
        // empty.
        return dt;

    }

    /// <summary>
    /// Sends the message unless the body is blank or the attachments are too large, shows the
    /// outcomes, and writes one log entry per send.
    /// </summary>
    protected void btn_send_Click(object sender, EventArgs e)
    {
        // get the email body
        string emailBody = cb_email_html.Checked ? rad_txt_email_body.Content : rad_txt_email_body.Text;

        // The body is compared with the teacher's signature, so a body holding only the seeded
        // signature counts as blank and nothing is sent.
        if (Common_thread_safe.IsEmailBodyBlank(emailBody, cb_email_html.Checked, GetUserEmailSig()))
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "blank_email", "alert('Your message is blank. Type your message before you click Send.');", true);
            return;
        }

        // get session defaults
        string fTeacherName = Convert.ToString(Session["TeacherName"]);

        // get school title from licensee
        string schoolTitle = Lic_Specs.CurrentBuildingSpecs().lic_Name;

        // The school number is padded to three digits wherever it is written to the log below.
        string schoolNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // school year number starting dates
        string yearNumber = string.Concat(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString(), "-", (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString());

        string sqlTblYearPointer = SqlTableDefinitions.GetAYearTablename("Students");

        // get table names with year info
        string sqlTblName_Contacts = "Contacts";
        // The contact tables are used under fixed names, unlike the students table, which carries
        // the year.
        string sqlTblName_StudentContactRef = "StuContactRef";
        string sqlTblName_StudentContactRefOther = "StuContactRefOther";

        string studentFilterStr = "";
        string studFilter = "";

        // restore filter strings
        if (lbox_students.Items.Count > 0)
        {
            // Every selected student's value is collected into a comma-separated ID list for the
            // IN clause of the query.
            for (int i = 0; i < lbox_students.Items.Count; i++)
            {
                if (lbox_students.Items[i].Selected)
                {
                    studFilter = lbox_students.Items[i].Value;

                    long studentIDValue;
                    // Only values that parse as long are added, so the IN list holds nothing but
                    // numbers.
                    if (long.TryParse(studFilter, out studentIDValue))
                    {
                        studentFilterStr = studentFilterStr + studentIDValue.ToString() + ",";
                    }
                }
            }
            // Drops the trailing comma; "101,205," becomes "101,205".
            studentFilterStr = studentFilterStr.Remove((studentFilterStr.Length - 1), 1);
        }

        // get data table for primary contacts and students info
        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , scro.EmailAddress AS StudentEmail , scro.EmailAddress2 AS StudentEmail2 , c.FamRefNum , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.Email AS ContactEmail , c.Email AS Email , c.Email2 AS ContactEmail2 , c.Email2 AS Email2 , c.Email3 AS ContactEmail3 , c.Email3 AS Email3 , c.Email4 AS ContactEmail4 , c.Email4 AS Email4 , c.Email5 AS ContactEmail5 , c.Email5 AS Email5 , c.Email6 AS ContactEmail6 , c.Email6 AS Email6 , c.Email7 AS ContactEmail7 , c.Email7 AS Email7 , c.Email8 AS ContactEmail8 , c.Email8 AS Email8 , 0 AS Sent , '      ' AS ContactEmailField , '                                                                                                                        ' AS Reason , scr.RecordType FROM " + sqlTblYearPointer + " s JOIN " + sqlTblName_StudentContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + sqlTblName_Contacts + " c ON c.FamRefNum = scr.FamRefNum JOIN " + sqlTblName_StudentContactRefOther + " scro ON scro.StuRefNum = s.StuRefNum AND s.StudentID IN (" + studentFilterStr + ") AND scr.IsIncludeInMailings = 1 ORDER BY c.FamRefNum;");

        // Each row of the query above is one student paired with one contact flagged for mailings.
        // Sent, ContactEmailField and Reason are literal placeholder columns, so clones of this
        // table carry slots for send results. Each contact address appears twice: the loop reads
        // the ContactEmail columns and the log rows write into the Email column.
        if (dtStudents.Rows.Count > 0)
        {
            div_email.Attributes.Add("Style", "display:block;");
        }
        else
        {
            // The editor area stays visible only when the selection resolved to at least one
            // student-contact row.
            div_email.Attributes.Add("Style", "display:none;");
        }

        // make scrollbars visible on gridview
        pnl_data.ScrollBars = ScrollBars.Vertical;

        // email log table details
        string emailReplyTo = txt_reply_to_address.Text;
        // The teacher's name is prefixed to the subject, giving "Name - Subject".
        string emailSubject = fTeacherName + " - " + txt_email_subject.Text;
        string emailBody_LogTable = "";

        bool isHTML = cb_email_html.Checked;
        string fileName1 = "";
        string fileName2 = "";
        string fileName3 = "";
        string fileName4 = "";

        // set email body to proper radEditor control value
        if (isHTML)
        {
            // The logged body follows the chosen format: HTML content or plain text, the same
            // choice as the blank check.
            emailBody_LogTable = rad_txt_email_body.Content;
        }
        else
        {
            emailBody_LogTable = rad_txt_email_body.Text;
        }

        // build mailing
        string sendFromEmailValue = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // The admin-configured sender is used when it is a valid address; otherwise the reply-to
        // address becomes the From address.
        if (!Common_thread_safe.IsValidEmailAddress(sendFromEmailValue))
        {
            sendFromEmailValue = emailReplyTo;
        }

        // m2 is the per-recipient message; its To list is cleared and refilled before each send in
        // the loops below.
        MailMessage m2 = new MailMessage();
        m2.From = new MailAddress(sendFromEmailValue);
        m2.ReplyToList.Add(emailReplyTo);
        m2.Subject = emailSubject;
        m2.Body = emailBody_LogTable;
        m2.IsBodyHtml = isHTML;
        m2.Priority = MailPriority.Normal;

        // m is the teacher's copy: it goes to the reply-to address and carries every Cc and Bcc.
        MailMessage m = new MailMessage();
        m.From = new MailAddress(sendFromEmailValue);
        m.ReplyToList.Add(emailReplyTo);
        // Teacher copy goes to the reply-to address.
        m.To.Add(emailReplyTo);  // send to teacher

        m.Subject = emailSubject;
        m.Body = emailBody_LogTable;

        m.IsBodyHtml = isHTML;
        m.Priority = MailPriority.Normal;

        string ccAddress = txt_cc.Text;
        string bccAddress = txt_bcc.Text;
        // Cc and Bcc lists are split on commas, and each entry is validated after trimming, so
        // empty or malformed entries are skipped.
        if (ccAddress != "")
        {
            //add Cc emails 
            string[] CCId = ccAddress.Split(',');
            foreach (string CCEmail in CCId)
            {
                string CC_email_value = CCEmail.ToString();
                if (Common_thread_safe.IsValidEmailAddress(CC_email_value.Trim()))
                {
                    m.CC.Add(CC_email_value);
                }
            }
        }

        if (bccAddress != "")
        {
            //add Bcc emails 
            string[] BccId = bccAddress.Split(',');
            foreach (string BccEmail in BccId)
            {
                string BCC_email_value = BccEmail.ToString();
                if (Common_thread_safe.IsValidEmailAddress(BCC_email_value.Trim()))
                {
                    m.Bcc.Add(BCC_email_value);
                }
            }
        }


        // 20 × 1000² = 20,000,000 bytes. Files of 12,000,000 and 9,000,000 bytes total 21,000,000,
        // which triggers the alert, and then nothing is sent or logged.
        float fileSizeLimit = 20 * (float)Math.Pow(1000, 2); //20MB
        float email_file_size = 0;

        // add attachments if they exist, build file list for total file size
        if (FileUpload1.HasFile)
        {
            // Sizes are summed across the four upload controls before the limit is checked, so the
            // limit applies to the total.
            email_file_size += FileUpload1.PostedFile.ContentLength;
            fileName1 = Path.GetFileName(FileUpload1.PostedFile.FileName);
            // The same Attachment object is added to both m and m2, so the teacher copy and every
            // recipient copy carry the same files.
            Attachment email_attachment1 = new Attachment(FileUpload1.FileContent, fileName1);
            m2.Attachments.Add(email_attachment1);
            m.Attachments.Add(email_attachment1);
        }

        if (FileUpload2.HasFile)
        {
            email_file_size += (FileUpload2.PostedFile.ContentLength);

            fileName2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
            Attachment email_attachment2 = new Attachment(FileUpload2.FileContent, fileName2);
            m2.Attachments.Add(email_attachment2);
            m.Attachments.Add(email_attachment2);
        }

        if (FileUpload3.HasFile)
        {
            email_file_size += (FileUpload3.PostedFile.ContentLength);

            fileName3 = Path.GetFileName(FileUpload3.PostedFile.FileName);
            Attachment email_attachment3 = new Attachment(FileUpload3.FileContent, fileName3);
            m2.Attachments.Add(email_attachment3);
            m.Attachments.Add(email_attachment3);
        }

        if (FileUpload4.HasFile)
        {
            email_file_size += (FileUpload4.PostedFile.ContentLength);

            fileName4 = Path.GetFileName(FileUpload4.PostedFile.FileName);
            Attachment email_attachment4 = new Attachment(FileUpload4.FileContent, fileName4);
            m2.Attachments.Add(email_attachment4);
            m.Attachments.Add(email_attachment4);
        }

        // check if file size limit exceeded, if so alert the user
        if (email_file_size > fileSizeLimit)
        {
            // When the limit is exceeded the handler only alerts; neither message is sent and no
            // log entry is written.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
        }
        else
        {
            string message2 = "";

            // The teacher copy is sent only when the reply-to address is valid; its result message
            // is not used afterwards.
            if (Common_thread_safe.IsValidEmailAddress(emailReplyTo))
            {
                Common.SendEmail(m, ref message2);
            }

            string studentEmailMessage2 = "";
            string studentEmail2 = "";
            string studentName2 = "";
            string contactName2 = "";

            long stuRefNum2 = 0;
            long studentID2 = 0;
            long famRefNum = 0;

            // distinct set of students
            DataTable dtListOfStudents = Common_thread_safe.SelectDistinct(dtStudents, new string[] { "StuRefNum", "StudentID", "StudentName", "StudentEmail", "StudentEmail2" });

            // record set to be logged to table in log detail
            DataTable dtGoodSet = dtStudents.Clone();
            // The good and bad sets are clones of the contact query, so they share its columns,
            // including the placeholders. dtListOfStudents holds one row for each distinct student
            // and their two addresses.
            DataTable dtBadSet = dtStudents.Clone();

            // Each query row is a student-contact pair, so a contact linked to two selected
            // students is processed, and mailed, once per student.
            for (int i = 0; i < dtStudents.Rows.Count; i++)
            {
                // defined vars
                string[] arrEmail = new string[8];

                stuRefNum2 = Convert.ToInt64(dtStudents.Rows[i]["StuRefNum"]);
                studentID2 = Convert.ToInt64(dtStudents.Rows[i]["StudentID"]);
                studentName2 = dtStudents.Rows[i]["StudentName"].ToString();

                famRefNum = Convert.ToInt64(dtStudents.Rows[i]["FamRefNum"]);
                contactName2 = dtStudents.Rows[i]["ContactName"].ToString();
                // The eight contact address slots are read into arrEmail[0..7] in column order.
                arrEmail[0] = dtStudents.Rows[i]["ContactEmail"].ToString();
                arrEmail[1] = dtStudents.Rows[i]["ContactEmail2"].ToString();
                arrEmail[2] = dtStudents.Rows[i]["ContactEmail3"].ToString();
                arrEmail[3] = dtStudents.Rows[i]["ContactEmail4"].ToString();
                arrEmail[4] = dtStudents.Rows[i]["ContactEmail5"].ToString();
                arrEmail[5] = dtStudents.Rows[i]["ContactEmail6"].ToString();
                arrEmail[6] = dtStudents.Rows[i]["ContactEmail7"].ToString();
                arrEmail[7] = dtStudents.Rows[i]["ContactEmail8"].ToString();

                int recordType = Convert.ToInt32(dtStudents.Rows[i]["RecordType"]);

                string emailMessage = "";

                // Contacts are mailed only when the primary-contact box is checked, and only rows
                // whose RecordType is the PRIMARY code qualify.
                if ((cb_email_primary_contact.Checked) && (recordType == (int)CONTACT_TYPE_CODE.PRIMARY))
                {
                    // The flag is reset for each row, so each pair logs at most one "no address"
                    // row however many slots are empty.
                    bool noEmailAddress = false;

                    // Every slot is tried: a valid one is sent, an empty one may log "no address",
                    // and any other value logs "invalid".
                    for (int j = 0; j <= 7; j++)
                    {
                        DataRow drGoodSet = dtGoodSet.NewRow();
                        DataRow drBadSet = dtBadSet.NewRow();

                        if (Common_thread_safe.IsValidEmailAddress(arrEmail[j]))
                        {
                            // Clearing To first means each send reaches only the current slot's
                            // address.
                            m2.To.Clear();
                            m2.To.Add(arrEmail[j]);

                            // send email
                            if (Common.SendEmail(m2, ref emailMessage))
                            {
                                // SendEmail's bool picks the set, and the message it returns
                                // through ref is logged as the Reason in both cases.
                                drGoodSet["StuRefNum"] = stuRefNum2;
                                drGoodSet["StudentID"] = studentID2;
                                drGoodSet["StudentName"] = studentName2;
                                drGoodSet["ContactName"] = contactName2;
                                drGoodSet["FamRefNum"] = famRefNum;
                                drGoodSet["Email"] = arrEmail[j];
                                drGoodSet["Sent"] = 1; // 1 = true, 0 = false (equiv bit)
                                // j is zero-based, so the first slot, read from the ContactEmail
                                // column, is labelled "Email0", and the eighth is labelled
                                // "Email7".
                                drGoodSet["ContactEmailField"] = "Email" + j.ToString();
                                drGoodSet["Reason"] = emailMessage;

                                dtGoodSet.Rows.Add(drGoodSet);
                            }
                            else
                            {
                                drBadSet["StuRefNum"] = stuRefNum2;
                                drBadSet["StudentID"] = studentID2;
                                drBadSet["StudentName"] = studentName2;
                                drBadSet["ContactName"] = contactName2;
                                drBadSet["FamRefNum"] = famRefNum;
                                drBadSet["Email"] = arrEmail[j];
                                drBadSet["Sent"] = 0; // 1 = true, 0 = false (equiv bit)
                                drBadSet["ContactEmailField"] = "Email" + j.ToString();
                                drBadSet["Reason"] = emailMessage;

                                dtBadSet.Rows.Add(drBadSet);
                            }
                        }
                        else
                        {
                            if (arrEmail[j] == "")
                            {
                                // With Email and Email2 valid and six empty slots, this pair
                                // yields two sends and a single "no address" row, not six.
                                if (noEmailAddress == false)
                                {
                                    drBadSet["StuRefNum"] = stuRefNum2;
                                    drBadSet["StudentID"] = studentID2;
                                    drBadSet["StudentName"] = studentName2;
                                    drBadSet["ContactName"] = contactName2;
                                    drBadSet["FamRefNum"] = famRefNum;
                                    drBadSet["Email"] = arrEmail[j];
                                    drBadSet["Sent"] = 0; // 1 = true, 0 = false (equiv bit)
                                    drBadSet["ContactEmailField"] = "Email" + j.ToString();
                                    drBadSet["Reason"] = "(No Contact email address)";

                                    dtBadSet.Rows.Add(drBadSet);

                                    noEmailAddress = true;
                                }
                            }
                            else
                            {
                                // A value that is present but fails validation logs an "invalid"
                                // row for each such slot, with the bad address kept in Email.
                                drBadSet["StuRefNum"] = stuRefNum2;
                                drBadSet["StudentID"] = studentID2;
                                drBadSet["StudentName"] = studentName2;
                                drBadSet["ContactName"] = contactName2;
                                drBadSet["FamRefNum"] = famRefNum;
                                drBadSet["Email"] = arrEmail[j];
                                drBadSet["Sent"] = 0; // 1 = true, 0 = false (equiv bit)
                                drBadSet["ContactEmailField"] = "Email" + j.ToString();
                                drBadSet["Reason"] = "(Invalid Contact email address)";

                                dtBadSet.Rows.Add(drBadSet);
                            }
                        }
                    }
                }
            }


            // if checked, send email to student also
            if (cb_email_student.Checked)
            {
                // Unlike the contact loop, this flag is set once for the whole student loop. Only
                // the first student without a valid address gets the "no address" reason; later
                // ones are logged with "Invalid Student email address" and an empty Email.
                bool noEmailAddress = false;

                // validate student email addresses
                for (int i = 0; i < dtListOfStudents.Rows.Count; i++)
                {
                    // Student rows leave ContactEmailField unset, use FamRefNum 0 and an empty
                    // ContactName, which keeps them apart from contact rows during the cleanup
                    // below.
                    DataRow drGoodSet = dtGoodSet.NewRow();
                    DataRow drBadSet = dtBadSet.NewRow();

                    string studentName = dtListOfStudents.Rows[i]["StudentName"].ToString();
                    long stuRefNum = Convert.ToInt64(dtListOfStudents.Rows[i]["StuRefNum"]);
                    long studentID = Convert.ToInt64(dtListOfStudents.Rows[i]["StudentID"]);

                    string[] arrStuEmail = new string[2];
                    arrStuEmail[0] = dtListOfStudents.Rows[i]["StudentEmail"].ToString();
                    arrStuEmail[1] = dtListOfStudents.Rows[i]["StudentEmail2"].ToString();

                    // A student is mailed when either address is valid, and both valid addresses
                    // go into one message.
                    if (Common_thread_safe.IsValidEmailAddress(arrStuEmail[0]) || Common_thread_safe.IsValidEmailAddress(arrStuEmail[1]))
                    {
                        m2.To.Clear();

                        // studentEmail2 is reset for each student, so the logged address list
                        // never carries over from the previous student.
                        studentEmail2 = "";

                        if (Common_thread_safe.IsValidEmailAddress(arrStuEmail[0]))
                        {
                            m2.To.Add(arrStuEmail[0]);
                            studentEmail2 += arrStuEmail[0] + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(arrStuEmail[1]))
                        {
                            m2.To.Add(arrStuEmail[1]);
                            studentEmail2 += arrStuEmail[1] + ";";
                        }

                        // Drops the trailing ";". With both addresses valid, "a@x;b@x;" becomes
                        // "a@x;b@x".
                        studentEmail2 = studentEmail2.Remove((studentEmail2.Length - 1), 1);

                        // send email
                        if (Common.SendEmail(m2, ref studentEmailMessage2))
                        {
                            drGoodSet["StuRefNum"] = stuRefNum;
                            drGoodSet["StudentID"] = studentID;
                            drGoodSet["StudentName"] = studentName;
                            drGoodSet["ContactName"] = "";
                            drGoodSet["FamRefNum"] = 0;
                            drGoodSet["Email"] = studentEmail2;
                            drGoodSet["Sent"] = 1; // 1 = true, 0 = false (equiv bit)
                            drGoodSet["Reason"] = studentEmailMessage2;

                            dtGoodSet.Rows.Add(drGoodSet);
                        }
                        else
                        {
                            drBadSet["StuRefNum"] = stuRefNum;
                            drBadSet["StudentID"] = studentID;
                            drBadSet["StudentName"] = studentName;
                            drBadSet["ContactName"] = "";
                            drBadSet["FamRefNum"] = 0;
                            drBadSet["Email"] = studentEmail2;
                            drBadSet["Sent"] = 0; // 1 = true, 0 = false (equiv bit)
                            drBadSet["Reason"] = studentEmailMessage2;

                            dtBadSet.Rows.Add(drBadSet);
                        }
                    }
                    else
                    {
                        if (noEmailAddress == false)
                        {
                            drBadSet["StuRefNum"] = stuRefNum;
                            drBadSet["StudentID"] = studentID;
                            drBadSet["StudentName"] = studentName;
                            drBadSet["ContactName"] = "";
                            drBadSet["FamRefNum"] = 0;
                            drBadSet["Email"] = "";
                            drBadSet["Sent"] = 0; // 1 = true, 0 = false (equiv bit)
                            drBadSet["Reason"] = "(No Student email address)";

                            dtBadSet.Rows.Add(drBadSet);

                            noEmailAddress = true;
                        }
                        else
                        {
                            drBadSet["StuRefNum"] = stuRefNum;
                            drBadSet["StudentID"] = studentID;
                            drBadSet["StudentName"] = studentName;
                            drBadSet["ContactName"] = "";
                            drBadSet["FamRefNum"] = 0;
                            drBadSet["Email"] = "";
                            drBadSet["Sent"] = 0; // 1 = true, 0 = false (equiv bit)
                            drBadSet["Reason"] = "(Invalid Student email address)";

                            dtBadSet.Rows.Add(drBadSet);
                        }
                    }
                }
            }

            // remove any records in dtBadSet found in dtGoodSet
            // this process grabs a row that was Bad because it was duplicated from another Bad sent contact - the very first time emailed successfully and then remaining attempts failed because it was the same email address - so we have combo good and bad recorded, now we need to clean-up the record sets
            for (int i = 0; i < dtGoodSet.Rows.Count; i++)
            {
                // A bad row is removed when a good row has the same FamRefNum and StuRefNum. For
                // example, a pair logged as sent from Email0 and as "no address" for an empty slot
                // keeps only the sent row. Student rows match one another through FamRefNum 0.
                long famRefNum2 = Convert.ToInt64(dtGoodSet.Rows[i]["FamRefNum"]);
                long stuRefNum = Convert.ToInt64(dtGoodSet.Rows[i]["StuRefNum"]);

                for (int j = 0; j < dtBadSet.Rows.Count; j++)
                {
                    long famRefNum3 = Convert.ToInt64(dtBadSet.Rows[j]["FamRefNum"]);
                    long badStuRefNum = Convert.ToInt64(dtBadSet.Rows[j]["StuRefNum"]);

                    if (famRefNum2 == famRefNum3)
                    {
                        if (stuRefNum == badStuRefNum)
                        {
                            dtBadSet.Rows[j].Delete();
                        }
                    }
                }
            }
            // AcceptChanges commits the deletions made in the loop above before the bad set is
            // bound.
            dtBadSet.AcceptChanges();

            // Both result sets are shown sorted by student name through DataViews; the underlying
            // tables keep their insertion order for the log.
            DataView hh = new DataView(dtGoodSet);
            hh.Sort = "StudentName";

            DataView hh2 = new DataView(dtBadSet);
            hh2.Sort = "StudentName";

            rpt_not_sent.DataSource = hh2;   // pass contacts data with status codes
            rpt_not_sent.DataBind();

            rpt_sent.DataSource = hh;   // pass contacts data with status codes
            rpt_sent.DataBind();

            // The results placeholder replaces the email form until ResetPage hides it and shows
            // the form again.
            ph_output.Visible = true;

            div_email.Attributes.Add("Style", "display:none;");

            // causes screen not to scroll to top!!
            update_panel_data.Update();

            #region log

            // create log table info
            #region currTeacherCoursesList

            // courses listing code
            string coursesList = "";
            // Every log section below is an HTML table row string, and all of them are joined into
            // emailInfo at the end.
            string courseHtml = "";
            string courseName = "";

            if (lbox_courses.Items.Count > 0)
            {
                for (int i = 0; i < lbox_courses.Items.Count; i++)
                {
                    if (lbox_courses.Items[i].Selected)
                    {
                        // The visible text of each selected course or grade item is logged, not
                        // its value.
                        courseName = lbox_courses.Items[i].Text;
                        courseHtml = "<tr><td>" + courseName + "</td></tr>";
                        coursesList = coursesList + courseHtml;
                    }
                }
            }
            #endregion

            #region currTeacherStudentList

            // student listing code
            string studentsList = "";
            string studentHtml = "";
            string selectedStudentName = "";

            if (lbox_students.Items.Count > 0)
            {
                for (int i = 0; i < lbox_students.Items.Count; i++)
                {
                    if (lbox_students.Items[i].Selected)
                    {
                        // The logged students are those selected in the list box, whether or not a
                        // message reached them.
                        selectedStudentName = lbox_students.Items[i].Text;
                        studentHtml = "<tr><td>" + selectedStudentName + "</td></tr>";
                        studentsList = studentsList + studentHtml;
                    }
                }
            }
            #endregion

            #region emailsSentTo

            // emails sent to listing code
            string emailsSentTo = "";
            string email_html = "";
            string studentEmail = "";
            string contactEmail = "";
            string sentToEmail = "";

            // The format label follows the same HTML checkbox that chose the body.
            string stat = "Text";

            if (isHTML)
            {
                stat = "HTML";
            }

            // attachments listing code
            string attachmentsList = "";

            // Non-empty file names are joined with commas; with no attachments the log says
            // "None.".
            if (fileName1 != "")
            {
                attachmentsList = attachmentsList + fileName1 + ",";
            }
            if (fileName2 != "")
            {
                attachmentsList = attachmentsList + fileName2 + ",";
            }
            if (fileName3 != "")
            {
                attachmentsList = attachmentsList + fileName3 + ",";
            }
            if (fileName4 != "")
            {
                attachmentsList = attachmentsList + fileName4 + ",";
            }

            if (attachmentsList != "")
            {
                // Drops the trailing comma; "a.pdf,b.doc," becomes "a.pdf,b.doc".
                attachmentsList = attachmentsList.Remove((attachmentsList.Length - 1), 1);
            }
            else
            {
                attachmentsList = "None.";
            }

            // A contact row with both names produces two lines with the same address, one under
            // the student and one under the contact; a student row has no contact name and
            // produces one line.
            for (int j = 0; j < dtGoodSet.Rows.Count; j++)
            {
                studentEmail = dtGoodSet.Rows[j]["StudentName"].ToString();
                contactEmail = dtGoodSet.Rows[j]["ContactName"].ToString();
                sentToEmail = dtGoodSet.Rows[j]["Email"].ToString();

                if (studentEmail != "")
                {
                    email_html = "<tr><td>" + studentEmail + ": " + sentToEmail + "</td></tr>";
                    emailsSentTo = emailsSentTo + email_html;
                }

                if (contactEmail != "")
                {
                    email_html = "<tr><td>" + contactEmail + ": " + sentToEmail + "</td></tr>";
                    emailsSentTo = emailsSentTo + email_html;
                }
            }
            #endregion

            #region NotSent

            // did not Send emails to listing code
            string notSentTo = "";
            string notSentName = "";
            string contactNotSentName = "";
            string notSentEmail = "";
            string failReason = "";

            // Not-sent lines follow the same two-line pattern and add the failure reason after the
            // address.
            for (int j = 0; j < dtBadSet.Rows.Count; j++)
            {
                notSentName = dtBadSet.Rows[j]["StudentName"].ToString();
                contactNotSentName = dtBadSet.Rows[j]["ContactName"].ToString();
                notSentEmail = dtBadSet.Rows[j]["Email"].ToString();
                failReason = dtBadSet.Rows[j]["Reason"].ToString();

                if (notSentName != "")
                {
                    email_html = "<tr><td>" + notSentName + ": " + notSentEmail + " - Reason: " + failReason + "</td></tr>";
                    notSentTo = notSentTo + email_html;
                }

                if (contactNotSentName != "")
                {
                    email_html = "<tr><td>" + contactNotSentName + ": " + notSentEmail + " - Reason: " + failReason + "</td></tr>";
                    notSentTo = notSentTo + email_html;
                }
            }
            #endregion

            // The year label is the session year followed by that year plus one, so N gives
            // "N-(N+1)". The school number is padded to three digits, so "7" becomes "007". The
            // file size is divided by 1000², so 3,500,000 bytes shows as "3.5 MB".
            string emailInfo = "<table><tr><td><b>" + yearNumber + " " + schoolTitle + "(" + schoolNumber.PadLeft(3, '0') + ") Email sent from Send Messages by teacher: </b>" + fTeacherName + ". </td></tr><tr><td><b>Courses:</b></td></tr>" + coursesList + "<tr><td><b>Students:</b></td></tr>" + studentsList + "<tr><td><b>" + cb_email_primary_contact.Text + ":  </b>" + cb_email_primary_contact.Checked.ToString() + "</td></tr><tr><td><b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked.ToString() + "</td></tr><tr><td><b>From:  </b>" + sendFromEmailValue + "</td></tr><tr><td><b>Reply To Address:  </b>" + emailReplyTo + "</td></tr><tr><td><b>Cc: </b>" + txt_cc.Text + "</td></tr><tr><td><b>Bcc: </b>" + txt_bcc.Text + "</td></tr><tr><td><b>Subject:  </b>" + emailSubject + "</td></tr><tr><td><b>Attachment(s):  </b>" + attachmentsList + "</td></tr><tr><td><b>File Size:  </b>" + (email_file_size / (float)Math.Pow(1000, 2)).ToString() + " MB (20 MB max)</td></tr><tr><td><b>Format:  </b>" + stat + "</td></tr><tr><td><b>Body:  </b>" + emailBody_LogTable + "</td></tr><tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + notSentTo + "<tr><td><b>Listed names were emailed:  </b></td></tr>" + emailsSentTo + "</table>";

            // One log entry per send holds the whole HTML summary, tagged with the padded school
            // number, the year label, the Teachers entry type and the teacher's name.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1, schoolNumber.PadLeft(3, '0'), yearNumber, emailInfo, (short)EXTERNAL_COMM_DETAIL_LOG_ENTRY_TYPE.Teachers, fTeacherName);

            #endregion
        }
    }

    /// <summary>
    /// Returns the form to its first-load state without reloading the course list, which keeps its
    /// items.
    /// </summary>
    protected void btn_reset_Click(object sender, EventArgs e)
    {
        // reset page to start up data state
        ResetPage();
    }

    /// <summary>
    /// Enum.Parse with ignoreCase true, so "makeurlsabsolute" resolves too; a name that matches no
    /// member throws ArgumentException.
    /// </summary>
    private EditorFilters ParseEditorFilter(string filterName)
    {
        return (EditorFilters)Enum.Parse(typeof(EditorFilters), filterName, true);
    }

    /// <summary>
    /// Returns the teacher's signature only when a preferences row exists and its
    /// IsIncludeSignature flag is true; otherwise it returns an empty string. ResetPage and the
    /// blank check both call it, so they use the same value.
    /// </summary>
    protected string GetUserEmailSig()
    {
        int teacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        string tablename = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT EmailSignature, IsIncludeSignature FROM " + tablename + " WHERE TeacherNumber = " + teacherNumber.ToString() + ";");

        // Only the first row is read, so with several rows for one teacher the first one returned
        // decides.
        if (dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0]["IsIncludeSignature"]))
        {
            return dt.Rows[0]["EmailSignature"].ToString();
        }
        else
        {
            return "";
        }
    }
}
