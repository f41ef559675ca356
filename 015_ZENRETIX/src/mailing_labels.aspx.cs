using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

using PrireTia;
using NorleTro;
using TelmeLio;


public partial class mailing_labels : System.Web.UI.Page
    {
    protected void Page_Load(object sender, EventArgs e)
        {
        ScriptManager sm = ScriptManager.GetCurrent(Page);
        //this is only needed if the control is within an update panel - else it breaks the page
        sm.RegisterPostBackControl(btn_export);
        sm.RegisterPostBackControl(btn_print);


        if (!Page.IsPostBack)
            {
            // load the privileges of the current user for this page
            CurrentUserSettings.GetCurrentUserPriv(8);



            // The preference is read for the year after the one in the session's schoolSpecsYear.
            txt_top_margin.Text = Common.LoadPreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "mailing_labels_top", "0.0");


            // These javascript calls the ListBoxFind function, in find_custom.js file, which searches the List and selects the item it matches the input search box
            string inputBox = txt_find.ClientID.ToString();
            string listBox = lbox_student_names.ClientID.ToString();
            // The onkeyup handler gets the client IDs, because server IDs differ from rendered IDs
            // inside naming containers.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + inputBox + "' , '" + listBox + "');");

            
            // Load Students
            LoadStudents();

            if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                // Removes the item at position 4, the fifth option, and courses are then never
                // loaded. Which option this removes depends on the order of the items in the
                // markup.
                rbl_select.Items.RemoveAt(4);
                }
            else
                {
                LoadCourses();
                }

            // Load Grades
            LoadGrades();


            // Grade is the default selection. LoadSelect must run after this to show the matching
            // panel.
            rbl_select.SelectedValue = "G";
            LoadSelect();

            // Sets checkbox visibility to match the print type selected on first load.
            LoadPrint();


            }
        } // Page_Load


    protected void LoadCourses()
        {
        string strTbl_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        DataTable dtCourse = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, CAST(CONCAT(CourseName,' - ',CourseNum) AS CHAR) AS CourseName FROM " + strTbl_Courses + " WHERE CourseName <> '' ORDER BY CourseName;");

        ddl_courses.DataTextField = "CourseName";
        ddl_courses.DataValueField = "CourseNum";
        ddl_courses.DataSource = dtCourse;
        ddl_courses.DataBind();
        }


    // Load Student Names
    protected void LoadStudents()
        {
        lbox_student_names.DataTextField = "FullName"; // main display value
        lbox_student_names.DataValueField = "StudentID"; // hidden returned value
        bool show_filter_second = true;
        DataTable dtAllStudents;
        // Load whole list Students    
        if (Lic_Specs.LoggedIntoDistrict())
            {
            dtAllStudents = Student.LoadStudentNamesDistrict(show_filter_second, true, true); // District

            }
        else
            {
            dtAllStudents = Student.LoadStudentNamesBuilding(show_filter_second, true, true); // Building  
            }

        lbox_student_names.DataSource = dtAllStudents;
        lbox_student_names.DataBind();    
        }


    // Load Grades
    protected void LoadGrades()
        {
        DataTable dtGrades = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
            {
            dtGrades = Student.LoadGradesAllDistrict(false);

            }
        else
            {
            dtGrades = Student.LoadGradesAllBuilding(false);

            }

        // Set drop down lists
        ddl_grade_from.DataTextField = "Grade"; // main display value
        ddl_grade_from.DataValueField = "GradeNumber"; // hidden returned value
        ddl_grade_from.DataSource = dtGrades;
        ddl_grade_from.DataBind();
        // Adults is appended after binding, so it always sorts last, whatever grades the table
        // returns.
        ddl_grade_from.Items.Add(new ListItem("Adults", "98")); // add the Adults to the end of the list
        ddl_grade_from.SelectedIndex = 0; // select the first or 0 item in the list

        ddl_grade_to.DataTextField = "Grade"; // main display value
        ddl_grade_to.DataValueField = "GradeNumber"; // hidden returned value    
        ddl_grade_to.DataSource = dtGrades;
        ddl_grade_to.DataBind();
        ddl_grade_to.Items.Add(new ListItem("Adults", "98")); // add the Adults to the end of the list
        // Selects the grade just before the appended Adults entry (98), so the default range runs
        // from the first grade to the last real grade.
        ddl_grade_to.SelectedIndex = (ddl_grade_to.Items.Count - 2); //select the item just before Adults, which is last in the list

        }

    // Returns the value as a plain number for the sql statement, or NULL when it is not a number
    private static string SqlNumber(string value)
        {
        // Parses to a long so that only a plain integer, or the word NULL, is ever put into the
        // SQL text. For example, " 42 " becomes "42", while "4a", "" or null become "NULL". A
        // BETWEEN with a NULL bound matches no rows, so a blank range box gives an empty result
        // rather than an error.
        long number;
        if (long.TryParse((value ?? "").Trim(), out number))
            {
            return number.ToString();
            }
        return "NULL";
        }

    protected DataTable search_export()
        {

        // Sets the main tables 
        string strTbl_Contacts = "Contacts"; // Contacts table is part of each building database
        string strTbl_Students = SqlTableDefinitions.GetAYearTablename("Students"); // Students table is part of each building database
        string strTbl_StuContactRef = "StuContactRef"; // StuContactRef table is part of each building database
        string strTbl_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades"); // ScheduleGrades table is part of each building database


        // Basic input from the fomr
        string inputGradeFrom = ddl_grade_from.SelectedValue;
        string inputGradeTo = ddl_grade_to.SelectedValue;
        string inputStudentFrom = SqlNumber(txt_student_from.Text);
        string inputStudentTo = SqlNumber(txt_student_to.Text);
        string inputAdvisorFrom = SqlNumber(txt_advisor_from.Text);
        string inputAdvisorTo = SqlNumber(txt_advisor_to.Text);



        // Random input from building to list box
        string lbStudentsItems = "";  // Value holds the Delimited student list

        string strInputRandomStudents = "";
        if (lbox_student_sub.Items.Count > 0)
            {
            // retrieve all the items and delimit them - fastest 
            for (int iLb = 0; iLb < lbox_student_sub.Items.Count; iLb++)
                {
                strInputRandomStudents = SqlNumber(lbox_student_sub.Items[iLb].Value);
                lbStudentsItems = lbStudentsItems + strInputRandomStudents + ",";
                }
            // Remove the extra comma
            lbStudentsItems = lbStudentsItems.Remove((lbStudentsItems.Length - 1), 1);
            }

        string selectBy_checkVal = rbl_select.SelectedValue;

        // Setup the variables for the sql statement
        // 1. list selection variables
        string inputSearchBy = "";
        string inputOrderBy = "";
        string orderByOptional2 = "";
        string orderByOptional = "";
        string queryBuild_Statement = "";
        string buildingStudFilter = "";
        string eliminateDupFam = "";

        // This check need to be done each time this method is used
        // If user logged into Building - NOT District - need to filter by building in local student search
        if (!Lic_Specs.LoggedIntoDistrict())
            {
            // Get the current building number
            buildingStudFilter = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
            }


        if ((rbl_print.SelectedItem.Value == "F") && cb_eliminate_dups.Checked == true)
            {
            // Only applies when printing families with the duplicate option checked. Grouping on
            // the family reference gives one row per family. This clause must come before the
            // ORDER BY text in the final statement.
            eliminateDupFam = " GROUP BY scr.famrefnum ";
            }
        
     

        // This sql statement works for Contacts, but Checked Only must be done for all since non-checked studs should never print out in labels or reports
        string sqlExportStudents = "SELECT scr2.StuRefNum , scr2.FamRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.Title , c.FirstName , c.LastName , c.Address , c.Address2 , c.City , c.State , c.Zip FROM " + strTbl_StuContactRef + " scr2 LEFT JOIN " + strTbl_Contacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";
        // Added to every selection except the hand-picked list.
        string isMemberSql = " AND s.IsMember = 1 "; // default setting for Mailing Labels it should only display Members

        // "rbl_select.SelectedValue" hold the overal selection by sequential, random, grade, advisor or course
        switch (selectBy_checkVal)
            {
            case "S": // Sequential
                inputSearchBy = "AND s.StudentID BETWEEN " + inputStudentFrom + " AND " + inputStudentTo + " ";
                if (cb_by_zip_code.Checked)
                    {
                    // REPLACE removes apostrophes, so a name like O'Neil sorts as ONeil.
                    orderByOptional = " ORDER BY scr.Zip, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    }
                else
                    {
                    orderByOptional = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    }


                queryBuild_Statement = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , scr.Title AS ContactTitle , scr.LastName , scr.FirstName , s.Grade , scr.Address , scr.Address2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , s.StudentID , scr.FamRefNum FROM " + strTbl_Students + " s LEFT JOIN (" + sqlExportStudents + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' " + isMemberSql + buildingStudFilter + inputSearchBy + eliminateDupFam + orderByOptional + ";";
                break;

            case "R": // Random
                      // only creates orderby if zipcode is checked else create orderby string
                orderByOptional2 = "ORDER BY FIND_IN_SET(s.StudentID, '" + lbStudentsItems + "');";

                if (cb_by_zip_code.Checked)
                    {
                    // The ZIP code sorts first, and ties keep the picked-list order.
                    inputOrderBy = " ORDER BY scr.Zip, FIND_IN_SET(s.StudentID, '" + lbStudentsItems + "');";
                    }
                else
                    {
                    inputOrderBy = orderByOptional2;
                    }


                // Students who matter
                inputSearchBy = "AND s.StudentID IN (" + lbStudentsItems + ") ";

                queryBuild_Statement = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , scr.Title AS ContactTitle , scr.LastName , scr.FirstName , s.Grade , scr.Address , scr.Address2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , s.StudentID , scr.FamRefNum FROM " + strTbl_Students + " s LEFT JOIN (" + sqlExportStudents + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' " + buildingStudFilter + inputSearchBy + eliminateDupFam + inputOrderBy + ";";
                break;

            case "G": // Grade
                bool hasKA = false;
                // Kindergarten values carry a leading K followed by a one-digit group, for example
                // "K3". Group 0 is treated as the last group, after 6.
                if ((inputGradeFrom.Contains("K")) && (inputGradeTo.Contains("K")))
                    {
                    // Trim off the K leaving just the KindergartenGroup here for condition 
                    string kaGradeTo = inputGradeTo.Substring(1, 1);
                    string kaGradeFrom = inputGradeFrom.Substring(1, 1);
                    // A range that ends at K0 wraps around. For example, K2 to K0 selects groups 2
                    // through 6 plus group 0, because group 0 sorts after 6.
                    if ((kaGradeFrom != "0") && (kaGradeTo == "0"))
                        {
                        inputSearchBy = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + SqlNumber(kaGradeFrom) + " AND 6) AND s.Grade = 0 ";
                        }
                    else
                        {
                        // A plain group range. For example, K1 to K3 selects groups 1 through 3,
                        // all with Grade 0.
                        inputSearchBy = "AND s.KindergartenGroup BETWEEN " + SqlNumber(kaGradeFrom) + " AND " + SqlNumber(kaGradeTo) + " AND s.Grade = 0 ";
                        }

                    hasKA = true; // tells system to account for orderby by Initial Group AND first Grade then LastName
                    }
                else
                    {

                    // Kindergartners from the selected group and grades 1 up to the selected grade
                    if (inputGradeFrom.Contains("K") && !inputGradeTo.Contains("K"))
                        {
                        // Trim off the K leaving just the KindergartenGroup here for condition 
                        string kaGradeFrom = inputGradeFrom.Substring(1, 1);

                        // The range starts in kindergarten and ends at a numbered grade. It takes
                        // groups from the start group through 6, plus group 0, plus grades 1 up to
                        // the selected grade.
                        if (kaGradeFrom != "0")
                            {
                            // the condition inputSearchBy is what allows the Grade from and to with a K included
                            inputSearchBy = "AND (((s.KindergartenGroup BETWEEN " + SqlNumber(kaGradeFrom) + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumber(inputGradeTo) + ")) ";
                            }
                        else
                            {
                            // Starting at K0 means only group 0 from kindergarten, since 0 is the
                            // last group, and then grades 1 up to the selected grade.
                            inputSearchBy = "AND ((s.KindergartenGroup = " + SqlNumber(kaGradeFrom) + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumber(inputGradeTo) + ")) ";
                            }

                        hasKA = true; // tells system to account for orderby by Initial Group AND first Grade then LastName
                        }
                    else
                        {
                        // show only grade levels no Kindergarteners
                        inputSearchBy = "AND s.Grade BETWEEN " + SqlNumber(inputGradeFrom) + " AND " + SqlNumber(inputGradeTo) + " ";
                        hasKA = false; // tells system to account for orderby by Grade AND LastName (no initial group since not applicable)
                        }

                    }

                // check the variable above and then create the orderby from the variable
                if (cb_by_zip_code.Checked)
                    {
                    // sort by zip and sort first by grade level and then by kindergartener grades if set
                    if (hasKA == true)
                        {
                        // Kindergarten rows all have Grade 0. The FIND_IN_SET list orders their
                        // groups 1 to 6 and then 0, to match the range rules above.
                        inputOrderBy = " ORDER BY scr.Zip, s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                        }
                    else
                        {
                        inputOrderBy = " ORDER BY scr.Zip, s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                        }
                    }
                else
                    {
                    // sort by grade levels and then by kindergartener grades if set
                    if (hasKA == true)
                        {
                        inputOrderBy = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                        }
                    else
                        {
                        inputOrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                        }
                    }

                queryBuild_Statement = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , scr.LastName , scr.FirstName , s.Grade , scr.Address , scr.Address2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , s.StudentID , scr.FamRefNum FROM " + strTbl_Students + " s LEFT JOIN (" + sqlExportStudents + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' " + isMemberSql + buildingStudFilter + inputSearchBy + eliminateDupFam + inputOrderBy + ";";


                break;
            case "A": // Advisor

                inputSearchBy = "AND s.Homeroom BETWEEN " + inputAdvisorFrom + " AND " + inputAdvisorTo + " ";
                if (cb_by_zip_code.Checked)
                    {
                    inputOrderBy = " ORDER BY scr.Zip, s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    }
                else
                    {
                    inputOrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    }

                queryBuild_Statement = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , scr.LastName , scr.FirstName , s.Grade , scr.Address , scr.Address2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , s.StudentID , scr.FamRefNum FROM " + strTbl_Students + " s LEFT JOIN (" + sqlExportStudents + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' " + isMemberSql + buildingStudFilter + inputSearchBy + eliminateDupFam + inputOrderBy + ";";
                break;

            case "C": // Courses
                // The GROUP BY is part of the search text, so the course join yields one row per
                // student even when ScheduleGrades holds several rows for that student. This text
                // must stay ahead of the ORDER BY.
                inputSearchBy = "AND sg.Courses = " + SqlNumber(ddl_courses.SelectedItem.Value) + " GROUP BY s.StuRefNum "; // This is for building
                if (cb_by_zip_code.Checked)
                    {
                    inputOrderBy = " ORDER BY c.Zip, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    }
                else
                    {
                    inputOrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    }

                // This query joins Contacts again directly on the family reference. The address
                // columns come from that join, so the ZIP sort above uses c.Zip rather than
                // scr.Zip.
                queryBuild_Statement = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , TRIM(CONCAT(IFNULL(c.Title,''), ' ', IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,''))) AS ContactFullNameLF , c.LastName , c.FirstName , s.Grade , c.Address , c.Address2 , c.City , c.State , c.Zip AS ZIP , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip , sg.Courses , s.StudentID , scr.FamRefNum FROM " + strTbl_Students + " s LEFT JOIN (" + sqlExportStudents + ") scr ON s.StuRefNum = scr.StuRefNum LEFT JOIN " + strTbl_Contacts + " c ON scr.FamRefNum = c.FamRefNum LEFT JOIN " + strTbl_ScheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum WHERE s.LastName <> '' AND s.IncludeInAttendance = 1 " + isMemberSql + buildingStudFilter + inputSearchBy + eliminateDupFam + inputOrderBy + ";";

                break;

            // An unknown selection leaves the statement empty.
            default:
                break;
            }


        // Create the Datatable and pass it to the export process
        DataTable dtExportMiscList = DataAccess.RunSqlQuerywithDataTable(queryBuild_Statement);

        return dtExportMiscList;
        }

    protected void btn_export_Click(object sender, EventArgs e)
        {
        
        // Create the Datatable and pass it to the export process
        DataTable dtExportMiscList = search_export();


        switch (rbl_print.SelectedValue)
            {
            case "F":
                // Family output keeps the contact name and drops the student name. Student output
                // does the opposite, and any other value keeps both, renamed.
                dtExportMiscList.Columns["ContactFullNameLF"].ColumnName = "Family Name";
                dtExportMiscList.Columns.Remove("FullNameLF");
                break;
            case "S":
                dtExportMiscList.Columns["FullNameLF"].ColumnName = "Student Name";
                dtExportMiscList.Columns.Remove("ContactFullNameLF");

                break;
            default:
                dtExportMiscList.Columns["ContactFullNameLF"].ColumnName = "Family Name";
                dtExportMiscList.Columns["FullNameLF"].ColumnName = "Student Name";
                break;
            }


        // cleanup for Mailing labels if options are not selected
        dtExportMiscList.Columns["CityStateZip"].ColumnName = "City State ZIP(combo)";
        if (cb_print_student_num.Checked == false) // remove the extra column if not printing student number
            {
            // The query selects s.StudentID twice. The second copy arrives as StudentID1, which is
            // always removed, so this removal decides whether one student-number column stays.
            dtExportMiscList.Columns.Remove("StudentID");
            }

        dtExportMiscList.Columns.Remove("StudentID1");
        dtExportMiscList.Columns.Remove("StuRefNum");
        // Column lookup ignores case here, so this matches the FamRefNum column.
        dtExportMiscList.Columns.Remove("famrefnum");
        dtExportMiscList.Columns.Remove("LastName");
        dtExportMiscList.Columns.Remove("FirstName");
        dtExportMiscList.Columns.Remove("Grade");


        // Use session variables to pass data and properties to the export aspx method (other9 pages call common which also calls the export process)
        Session["ExportFileName"] = "Mailing_Labels.csv"; 
        Session["ExportFileDelimiter"] = ","; 
        Session["ExportFileHeaderRowCount"] = "0"; 
        Session["ExportFileDataTable"] = dtExportMiscList; 

        // Does the magic of exporting to excel or csv or what ever file sent to export


        Common.ExportFile_To_Text();
        }


    // This method is called when the main radio buttomns that select the output by student, has changed 
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
        {
        LoadSelect();
        }


    // This method is called when the main radio buttomns that select the output has changed 
    protected void rbl_print_OnSelectedIndexChanged(object sender, EventArgs e)
        {
        LoadPrint();
        }



    /// <summary>
    /// Adds the clicked student to the picked list. The same student can be added more than once.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
        {
        //Create a ListItem object.
        ListItem itm_student_selected = new ListItem();
        // Set the value of the ListItem to the user's selected item in the Listbox.
        itm_student_selected.Value = lbox_student_names.SelectedItem.Value;
        // Set the ListItem's display text to the user's selected item's text in the ListBox.
        itm_student_selected.Text = lbox_student_names.SelectedItem.Text;
        //add the newly created ListItem to the ListBox.
        lbox_student_sub.Items.Add(itm_student_selected);
        lbox_student_sub.DataBind(); // rebind to see the change


        }

    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
        //Create a ListItem object.
        ListItem itm_student_remove = new ListItem();
        // Set the value of the ListItem to the user's selected item in the Listbox.
        itm_student_remove.Value = lbox_student_sub.SelectedItem.Value;
        // Set the ListItem's display text to the user's selected item's text in the ListBox.
        itm_student_remove.Text = lbox_student_sub.SelectedItem.Text;
        //remove the matching ListItem from the ListBox.
        lbox_student_sub.Items.Remove(itm_student_remove);
        }

    protected void LoadPrint()
        {
        // mailing_labels.aspx
        if (rbl_print.SelectedItem.Value == "F") // families
            {
            // Removing duplicate families only matters for family output, and student numbers only
            // for student output.
            cb_eliminate_dups.Visible = true;
            cb_print_student_num.Visible = false;
            }
        else //students or individuals
            {
            cb_eliminate_dups.Visible = false;
            cb_print_student_num.Visible = true;
            }
        }
    protected void LoadSelect()
        {
        string selectBy_checkVal = rbl_select.SelectedValue.ToString();
        switch (selectBy_checkVal)
            {
            case "S":
                // seq reset
                ph_sequential.Visible = true;
                // Switching to a selection clears its range boxes, so earlier values do not carry
                // over.
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                // hide the rest
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_course.Visible = false;
                break;
            case "R":
                // hide the rest
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Switching to the hand-picked list starts with an empty list.
                lbox_student_sub.Items.Clear();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_course.Visible = false;
                ddl_courses.Visible = false;
                break;
            case "G":
                // hide the rest
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                ph_course.Visible = false;
                ddl_courses.Visible = false;
                break;
            case "A":
                // hide the rest
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                ph_course.Visible = false;
                ddl_courses.Visible = false;
                // advisor reset
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;
            case "C":
                // hide the rest
                ddl_courses.Visible = true;
                ddl_courses.Enabled = true;
                ph_course.Visible = true; // This only appears on mailing_labels

                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                // advisor reset
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;
            default:
                // none of the above show all
                break;
            }
        }
    protected void btn_print_Click(object sender, EventArgs e)
        {
        mailing_labels_output mailing_labels_output = new mailing_labels_output();

        // The output class renders into the master page's main content placeholder. That
        // placeholder must exist under this ID.
        mailing_labels_output.Do_mailing_labels_output((System.Web.UI.WebControls.ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"));
        }


    } // partial class mailing_labels : System.Web.UI.Page
