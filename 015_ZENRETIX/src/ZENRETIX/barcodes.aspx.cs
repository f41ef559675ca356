/*
 * Lets a user choose a set of students and print barcodes for them. Page_Load runs once, on the
 * first request. It fills the course, student and grade lists, selects the Grade mode and restores
 * the saved print preferences. LoadSelect shows the one input group that belongs to the mode
 * chosen in rbl_select and then refreshes update_panel_search. In the Random mode, students are
 * added to or removed from lbox_student_sub by clicking them. btn_print hands the page's main
 * content placeholder to barcodes_output, which does the printing.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace ZENRETIX
{
    public partial class barcodes : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // btn_print sits inside an UpdatePanel, so it is registered here to make a full
            // postback rather than a partial one, which lets the print output replace the
            // response.
            System.Web.UI.ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_print);

            if (!this.Page.IsPostBack)
            {
                // Check user's privilege setting
                CurrentUserSettings.GetCurrentUserPriv(9);

                // ClientID is used instead of the server ID because the naming container changes
                // the id rendered in the browser, and the client script looks the elements up by
                // that rendered id.
                string txt_find_id = txt_find.ClientID.ToString();
                string lbox_student_names_id = lbox_student_names.ClientID.ToString();
                // Each key release in the search box runs the client-side ListBoxFind against the
                // student list, so no round trip to the server is needed while searching.
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_id + "' , '" + lbox_student_names_id + "');");
                
                if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                    // Remove the Course option
                    rbl_select.Items.RemoveAt(4);
                }
                else
                {
                    LoadCourses();
                }

                LoadStudents();
                LoadGrades();
                // Select by Grade
                rbl_select.SelectedValue = "G";
                LoadSelect();

                // Each saved preference comes with its own fallback value, used when no preference
                // has been stored.
                ddl_barcode_id_field.SelectedValue = PrireTia.Common.LoadPreference("Barcodes_BarcodeID", "student_num");
                cb_print_school_name.Checked = PrireTia.Common.LoadPreference("Barcodes_PrintSchoolName", true);
                cb_print_barcode_id.Checked = PrireTia.Common.LoadPreference("Barcodes_PrintBarcodeID", true);

                update_panel_search.Update();
            }
        }

        protected void LoadCourses()
        {
            string course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

            // CourseNum is cast to text for the list values but also kept as a number for sorting,
            // so course 2 comes before course 10. A null or empty course name shows as a
            // placeholder label.
            DataTable course_table_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum , CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName FROM " + course_table + " ORDER BY CourseNumSort;");
            ddl_courses.DataTextField = "CourseName";
            ddl_courses.DataValueField = "CourseNum";
            ddl_courses.DataSource = course_table_data;
            ddl_courses.DataBind();

            // Select First Course
            ddl_courses.SelectedIndex = 0;
        }

        protected void LoadStudents()
        {
            lbox_student_names.DataTextField = "FullName";
            lbox_student_names.DataValueField = "StudentID";
            string dbBuildingNumber;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dbBuildingNumber = "";
            }
            else
            {
                // The trailing space matters because the next query fragment starts with "AND". On
                // a district login this string is empty and the fragments still join into valid
                // SQL.
                dbBuildingNumber = "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
            }

            string student_table = SqlTableDefinitions.GetAYearTablename("Students");

            // The ORDER BY strips apostrophes from last names, so a name like O'Neil sorts as
            // ONeil.
            DataTable student_table_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , StuRefNum , LastName , FirstName , (CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , IsMember FROM " + student_table + " WHERE LastName <> '' AND FirstName <> '' " + dbBuildingNumber + "AND IsMember = 1 ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");
            lbox_student_names.DataSource = student_table_data;
            lbox_student_names.DataBind();
        }

        protected void LoadGrades()
        {
            DataTable grade_table_data = new DataTable();
            if (Lic_Specs.LoggedIntoDistrict())
            {
                grade_table_data = NorleTro.Student.LoadGradesDistrict();
            }
            else
            {
                grade_table_data = NorleTro.Student.LoadGradesBuilding();
            }

            // Display Grades in From dropdown and select first index
            ddl_grade_from.DataTextField = "Grade";
            ddl_grade_from.DataValueField = "Grade";
            ddl_grade_from.DataSource = grade_table_data;
            ddl_grade_from.DataBind();
            // Add special grades for adult programs
            ddl_grade_from.Items.Add(new ListItem("Adults", "98"));
            ddl_grade_from.SelectedIndex = 0;

            // Display Grades in Subset dropdown and select last index
            ddl_grade_to.DataTextField = "Grade";
            ddl_grade_to.DataValueField = "Grade";
            ddl_grade_to.DataSource = grade_table_data;
            ddl_grade_to.DataBind();
            // Add special grades for adult programs
            ddl_grade_to.Items.Add(new ListItem("Adults", "98"));
            // Count - 2 skips the Adults entry added just above. For example, 14 grades plus
            // Adults gives 15 items, and index 13 is the highest real grade.
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 2;
        }

        protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSelect();
        }

        protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem liSelected = new ListItem();
            liSelected.Value = lbox_student_names.SelectedItem.Value;
            liSelected.Text = lbox_student_names.SelectedItem.Text;

            // A new ListItem is built from the selected entry's value and text and added to the
            // subset list.
            lbox_student_sub.Items.Add(liSelected);
            lbox_student_sub.DataBind();
        }

        protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem liSelected = new ListItem();
            liSelected.Value = lbox_student_sub.SelectedItem.Value;
            liSelected.Text = lbox_student_sub.SelectedItem.Text;

            // ListItem equality compares value and text, so a fresh item built from the selection
            // removes the matching entry.
            lbox_student_sub.Items.Remove(liSelected);
        }

        /// <summary>
        /// Exactly one placeholder is made visible for each known mode. Sequential and Advisor
        /// clear their range boxes and Random empties the subset list, while Grade and Course keep
        /// their current selections.
        /// </summary>
        protected void LoadSelect()
        {
            switch (rbl_select.SelectedValue.ToString())
            {
                case "S":
                    ph_sequential.Visible = true;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    txt_student_from.Text = "";
                    txt_student_to.Text = "";
                    break;
                case "R":
                    ph_sequential.Visible = false;
                    ph_random.Visible = true;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    lbox_student_sub.Items.Clear();
                    break;
                case "G":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = true;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    break;
                case "A":
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = true;
                    ph_course.Visible = false;
                    txt_advisor_from.Text = "";
                    txt_advisor_to.Text = "";
                    break;
                case "C":
                    ph_course.Visible = true;
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    break;
            }
            // The update panel is refreshed by hand because this method also runs during partial
            // postbacks, and the changes in visibility must reach the browser.
            update_panel_search.Update();
        }

        protected void btn_print_Click(object sender, EventArgs e)
        {
            // The main content placeholder is found on the master page and cast to
            // ContentPlaceHolder so that the output routine can write into it.
            barcodes_output.Do_barcodes_output((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main"));
        }
    }
}
