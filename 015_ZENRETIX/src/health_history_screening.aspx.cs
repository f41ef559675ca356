/*
 * Builds a screen for entering one health-history category for many students at once, picked by
 * grade, by homeroom advisor or by course section, for a single screening date. Page_Load and
 * ManageSelect choose a load method, which binds gv_main to a query that LEFT JOINs HealthHistory
 * and adds a Boolean Complete column. SetRowStates then runs a second query for the same date to
 * find students who already have a record, and locks those rows. The master textboxes and the Fill
 * button copy values only into rows that are still enabled. btn_save inserts one HealthHistory row
 * for each enabled, checked row, and may add a calculated BMI row for category 5.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using TelmeLio;
using GalmeNia;
using NorleTro;
using ZENRETIXTeacher;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

public partial class health_history_screening : System.Web.UI.Page
{
   #region Events
   /// <summary>
   /// All setup runs only on the first request; on postbacks the controls keep their state and the
   /// change handlers rebuild the grid.
   /// </summary>
   protected void Page_Load(object sender, EventArgs e)
   {
      if (!IsPostBack)
      {
         // The second and third options of ddl_select are offered only inside a single building;
         // when logged into the district they are switched off.
         if (!Lic_Specs.LoggedIntoDistrict())
         {
            ddl_select.Items[1].Enabled = true;
            ddl_select.Items[2].Enabled = true;
         }
         else
         {
            ddl_select.Items[1].Enabled = false;
            ddl_select.Items[2].Enabled = false;
         }

         // The building's license number is read here only to filter the advisor list below.
         int curr_bldg = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

         // Users without the Health_History privilege are sent to NotAuth.aspx, and
         // Response.Redirect(string) ends the response so nothing below runs for them.
         if (!CurrentUserSettings.GetCurrentUserPriv((int)(BaseEnums.Area_or_Feature_Types.Health_History)))
         {
            //not authorized
            System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
         }

         //Load categories dropdown
         LoadHealthHistoryCategories();

         // The categories must be bound before this value is stored, because
         // LoadHealthHistoryCategories sets the default selection to "1".
         hdn_category_Orig.Value = ddl_categories.SelectedValue;     //important!

         //Load grade dropdown
         if (!Lic_Specs.LoggedIntoDistrict())
         {
            // A building user gets the grades of that building, and a district user gets the
            // grades of the whole district.
            ddl_grade.DataSource = Student.LoadGradesBuilding();
         }
         else
         {
            ddl_grade.DataSource = Student.LoadGradesDistrict();
         }
         ddl_grade.DataValueField = "Grade";
         ddl_grade.DataTextField = "Grade";
         ddl_grade.DataBind();
         // Records the grade that is selected right after binding; ddl_grade_SelectedIndexChanged
         // updates it after each change.
         hdn_grade_Orig.Value = ddl_grade.SelectedValue;     //important!


         //Load select 
         hdn_select_Orig.Value = ddl_select.SelectedValue;     //important!

         //Load advisor dropdown
         if (!Lic_Specs.LoggedIntoDistrict())
         {
            // Advisors are bound only for a building login, so in district mode ddl_advisor stays
            // empty and its SelectedValue is an empty string.
            ddl_advisor.DataSource = Student.LoadAdvisors(curr_bldg);
            ddl_advisor.DataValueField = "TeacherNumber";
            ddl_advisor.DataTextField = "Teacher";
            ddl_advisor.DataBind();
         }

         // Builds month/day/year with no leading zeros, which matches the '%c/%e/%Y' format the
         // queries use for the dates shown in the grid.
         string txt_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
         txt_master_date.Text = txt_date;

         // Runs after the categories and date are set, because both the headers and the loads that
         // follow read ddl_categories and txt_master_date.
         UpdateGridviewHeadersForSelectedHealthHistoryCategory();

         // ManageSelect shows the right filter panel and binds gv_main for the current ddl_select
         // value, so this is the first grid load.
         ManageSelect();

         //Just to make sure:
         update_panel_data.Update();

         // The section list stays disabled until a course is chosen in wc_courses, which binds it
         // and enables it when sections exist.
         ddl_courses.Enabled = false;
      }
   }

   /// <summary>
   /// Renames the two value columns of gv_main (indexes 5 and 6) to suit the selected category, and
   /// only changes header text, not the bound data.
   /// </summary>
   protected void UpdateGridviewHeadersForSelectedHealthHistoryCategory()
   {
      string ddl_categories_value = ddl_categories.SelectedValue;
      switch (ddl_categories_value)
      {
         case "31":
         case "32":
         case "33":
         case "38":
         case "1":
         case "2":
         case "3":
         case "4":
            //Do simple, dynamic switch
            int val = Convert.ToInt16(ddl_categories_value);
            // HealthCodeReversed is read from the user object kept in Session; 0 gives the order
            // Left then Right, and any other value gives Right then Left. btn_save and
            // Field_Display test the same value, so the headers, the display and the saved
            // FieldA/FieldB stay in agreement.
            if (((CurrentUserSettings)(Session["currUserObject"])).HealthCodeReversed(val) == 0)
            {
               gv_main.Columns[5].HeaderText = "Left";
               gv_main.Columns[6].HeaderText = "Right";
            }
            else
            {
               gv_main.Columns[5].HeaderText = "Right";
               gv_main.Columns[6].HeaderText = "Left";
            }
            break;
         case "5":   //5: General -> Height, Weight
            gv_main.Columns[5].HeaderText = "Height";
            gv_main.Columns[6].HeaderText = "Weight";
            break;
         case "11":
         case "6":   //11,6: Body Mass, Obesity -> Status, Misc
            gv_main.Columns[5].HeaderText = "Status";
            gv_main.Columns[6].HeaderText = "Misc";
            break;
         case "10":
         case "8":
         case "9":   //10, 8, 9: E101, JrCPR, COVID-Related -> Misc 1, Misc 2
            gv_main.Columns[5].HeaderText = "Misc 1";
            gv_main.Columns[6].HeaderText = "Misc 2";
            break;
         case "12":  //12: BP -> Systolic, Diastolic
            gv_main.Columns[5].HeaderText = "Systolic";
            gv_main.Columns[6].HeaderText = "Diastolic";
            break;
         case "14":   //14: Spine -> Screened, Misc
            gv_main.Columns[5].HeaderText = "Screened";
            gv_main.Columns[6].HeaderText = "Misc";
            break;
         case "16":  //16: BMI WDIVH -> BMI, Misc
            gv_main.Columns[5].HeaderText = "BMI";
            gv_main.Columns[6].HeaderText = "Misc";
            break;
         case "17":  //17: STD->Screened,Status
            gv_main.Columns[5].HeaderText = "Screened";
            gv_main.Columns[6].HeaderText = "Status";
            break;
         case "30":  //30: Dental -> Note, Test
            gv_main.Columns[5].HeaderText = "Note";
            gv_main.Columns[6].HeaderText = "Test";
            break;
         // Any category not listed above, including "7", falls back to the generic headers.
         default:
            gv_main.Columns[5].HeaderText = "Misc 1";
            gv_main.Columns[6].HeaderText = "Misc 2";
            break;
      }

      //Update the grid view
      update_panel_data.Update();
   }

   /// <summary>
   /// Loads every member student of the chosen grade or homeroom, limited to the current building
   /// outside district mode, with that student's record for the category on the master date, if
   /// there is one.
   /// </summary>
   protected void LoadHealthHistoryDefaultRecords_GradeOrAdvisor()
   {
      #region Setup_Variables
      //Setup variables
      string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
      string tablename_hh_history = "HealthHistory";

      string grade = ddl_grade.SelectedValue;
      string advisor_num = ddl_advisor.SelectedValue;
      string catval = ddl_categories.SelectedValue;
      string catdesc = ddl_categories.SelectedItem.Text;
      string date = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_master_date.Text));
      string selectWhere = "";

      // "A" filters by homeroom, which holds the advisor's teacher number, and "G" filters by
      // grade; any other value leaves the filter empty.
      if (ddl_select.SelectedValue == "A")
      {
         selectWhere = "WHERE s.Homeroom = " + advisor_num + " ";
      }
      else if (ddl_select.SelectedValue == "G")
      {
         selectWhere = "WHERE s.Grade = " + grade + " ";
      }

      // Building users only see students of their own building; district users get no building
      // filter.
      string BldgNumClause = "";
      if (!Lic_Specs.LoggedIntoDistrict())
      {
         BldgNumClause = "AND s.DbBuildingNumber = " + (Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number)).ToString() + " ";
      }
      #endregion
      #region Setup_Query
      //Setup query
      DataTable dt = new DataTable();
      DataColumn dcol = new DataColumn();

      // hh is the record for the exact master date and is NULL when none exists. hh1 brings in all
      // records of the category, and GROUP BY s.StuRefNum folds them into one row per student,
      // with MAX(hh1.Date) as LastCompletedDate. Sorting on LastName with apostrophes removed
      // places a name like O'Neil among the names starting with O.
      dt = DataAccess.RunSqlQuerywithDataTable(
         "SELECT " +
         "s.StuRefNum, " +
         "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, " +
         "s.Grade AS StudentGrade, " +
         catval + " AS HealthHistoryRecordType, " +
         "'" + catdesc + "' AS HealthHistoryCategory, " +
         "DATE_FORMAT(hh.Date, '%c/%e/%Y') AS HealthHistoryDate, " +
         "DATE_FORMAT(MAX(hh1.Date), '%c/%e/%Y') AS LastCompletedDate, " +
         "hh.FieldA AS HealthHistoryFieldA, " +
         "hh.FieldB AS HealthHistoryFieldB, " +
         "hh.Comment AS HealthHistoryComment, " +
         "0 AS CourseNum, " +
         "0 AS CourseTermType, " +
         "0 AS GradingSchemeID, " +
         "0 AS TermCode " +
         "FROM " + tablename_students + " s " +
         "LEFT JOIN " + tablename_hh_history + " hh " +
         "ON hh.StuRefNum = s.StuRefNum  " +
         "AND hh.RecordType = " + catval + " " +
         "AND hh.Date = '" + date + "' " +
         "LEFT JOIN " + tablename_hh_history + " hh1 " +
         "ON hh1.StuRefNum = s.StuRefNum " +
         "AND hh1.RecordType = " + catval + " " +
         selectWhere + BldgNumClause + "AND s.IsMember = 1 " +
         "GROUP BY s.StuRefNum " +
         "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"
         );
      #endregion
      #region Add_Additional_Column_And_Show_Data

      //Add the additional column
      dcol = new DataColumn();
      // Adds a Boolean Complete column defaulting to false so every bound row has a value for the
      // completion field; the string "false" is converted to the column's Boolean type.
      dcol.DataType = Type.GetType("System.Boolean");
      dcol.ColumnName = "Complete";
      dcol.DefaultValue = "false";
      dt.Columns.Add(dcol);

      //Populate the grid view
      gv_main.DataSource = dt;
      gv_main.DataBind();

      //Set the row states
      SetRowStates();
      #endregion
      #region Manage_Buttons
      // Save and Fill are enabled only when the load returned at least one student.
      btn_save.Enabled = dt.Rows.Count > 0;
      btn_fill.Enabled = dt.Rows.Count > 0;
      #endregion

      //Update the screen
      update_panel_data.Update();

   }

   /// <summary>
   /// Loads the students scheduled into the section picked in ddl_courses, in the same shape as the
   /// grade/advisor load but with real course data in the course columns.
   /// </summary>
   protected void LoadHealthHistoryDefaultRecords()
   {
      #region Setup_Variables

      //Setup variables
      string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
      string tablename_sched_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
      string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
      string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
      string tablename_hh_history = "HealthHistory";
      #endregion
      #region Setup_Query

      //Setup query
      DataTable dt = new DataTable();
      // When no section list has been loaded, an empty DataTable is bound, so the grid clears and
      // Save and Fill are disabled.
      if (ddl_courses.Items.Count > 0)
      {
         string course_number_course_section_number = ddl_courses.SelectedValue;
         // The value is CourseNum + "X" + SectionID, built in wc_courses_IndexChanged; "101X3",
         // for example, splits into course "101" and section "3". A value with no X makes IndexOf
         // return -1, and Substring(0, -1) throws.
         int Xi = course_number_course_section_number.IndexOf("X");
         int Xi_plus_1 = Xi + 1;
         int temp0 = course_number_course_section_number.Length;
         string course_number = course_number_course_section_number.Substring(0, Xi);
         string course_section_id = course_number_course_section_number.Substring(Xi_plus_1, temp0 - Xi_plus_1);

         string catval = ddl_categories.SelectedValue;
         string catdesc = ddl_categories.SelectedItem.Text;
         string date = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_master_date.Text));
         string BldgNumClause = "";
         if (!Lic_Specs.LoggedIntoDistrict())
         {
            BldgNumClause = "AND s.DbBuildingNumber = " + (Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number)).ToString() + " ";
         }


         DataColumn dcol = new DataColumn();
         // The inner JOINs through ScheduleGrades and CourseSections keep only students enrolled
         // in that section, while the hh and hh1 LEFT JOINs work as in the grade/advisor load. A
         // student listed in the section more than once still shows once because of GROUP BY
         // s.StuRefNum. A missing GradingSchemeID becomes 0.
         dt = DataAccess.RunSqlQuerywithDataTable(
         "SELECT " +
         "s.StuRefNum, " +
         "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, " +
         "s.Grade AS StudentGrade, " +
         catval + " AS HealthHistoryRecordType, " +
         "'" + catdesc + "' AS HealthHistoryCategory, " +
         "DATE_FORMAT(hh.Date, '%c/%e/%Y') AS HealthHistoryDate, " +
         "DATE_FORMAT(MAX(hh1.Date), '%c/%e/%Y') AS LastCompletedDate, " +
         "hh.FieldA AS HealthHistoryFieldA, " +
         "hh.FieldB AS HealthHistoryFieldB, " +
         "hh.Comment AS HealthHistoryComment, " +
         "c.CourseNum, " +
         "c.CourseTermType, " +
         "(CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID, " +
         "cs.TermCode " +
         "FROM " + tablename_students + " s " +
         "JOIN " + tablename_sched_grades + " sg " +
         "ON s.StuRefNum = sg.StuRefNum " +
         "LEFT JOIN " + tablename_hh_history + " hh " +
         "ON hh.StuRefNum = s.StuRefNum  " +
         "AND hh.RecordType = " + catval + " " +
         "AND hh.Date = '" + date + "' " +
         "LEFT JOIN " + tablename_hh_history + " hh1 " +
         "ON hh1.StuRefNum = s.StuRefNum  " +
         "AND hh1.RecordType = " + catval + " " +
         "JOIN " + tablename_course_sections + " cs " +
         "ON cs.CourseNum = sg.Courses " +
         "AND cs.SectionID = sg.Sections " +
         "JOIN " + tablename_courses + " c " +
         "ON c.CourseNum = cs.CourseNum " +
         "WHERE c.CourseNum = " + course_number + " " +
         "AND cs.SectionID = " + course_section_id + " " +
         BldgNumClause + "AND s.IsMember = 1 " +
         "GROUP BY s.StuRefNum " +
         "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"
         );


         // Adds the same Boolean Complete column as the grade/advisor load, so the grid binds the
         // same way in both modes.
         dcol = new DataColumn();
         dcol.DataType = Type.GetType("System.Boolean");
         dcol.ColumnName = "Complete";
         dcol.DefaultValue = "false";
         dt.Columns.Add(dcol);

         //Populate the grid view
         gv_main.DataSource = dt;
         gv_main.DataBind();
      }
      else
      {
         gv_main.DataSource = dt;
         gv_main.DataBind();
      }

      // Save and Fill are enabled only when the section has students.
      btn_save.Enabled = dt.Rows.Count > 0;
      btn_fill.Enabled = dt.Rows.Count > 0;

      //Set the row states
      SetRowStates();

      //Update the screen
      update_panel_data.Update();
      #endregion
   }

   /// <summary>
   /// Chooses the row-state query that matches how the grid was loaded; "C" means course section
   /// mode.
   /// </summary>
   protected void SetRowStates()
   {
      if (ddl_select.SelectedValue == "C")
      {
         SetRowStates_Courses();
      }
      else
      {
         SetRowStates_GradeOrAdvisor();
      }
   }
   /// <summary>
   /// Marks each grid row that already has a record for this category on the master date: the row
   /// is disabled, its box is checked and its labels turn gray. Rows without a record are enabled,
   /// unchecked and black.
   /// </summary>
   protected void SetRowStates_GradeOrAdvisor()
   {
      #region Setup_Variables

      //Setup variables
      string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
      string tablename_hh_history = "HealthHistory";

      string grade = ddl_grade.SelectedValue;
      string advisor_num = ddl_advisor.SelectedValue;
      string catval = ddl_categories.SelectedValue;
      string catdesc = ddl_categories.SelectedItem.Text;
      string date = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_master_date.Text));
      string selectWhere = "";

      // Uses the same grade/advisor and building filters as
      // LoadHealthHistoryDefaultRecords_GradeOrAdvisor, so the students checked here are the ones
      // shown in the grid.
      if (ddl_select.SelectedValue == "A")
      {
         selectWhere = "WHERE s.Homeroom = " + advisor_num + " ";
      }
      else if (ddl_select.SelectedValue == "G")
      {
         selectWhere = "WHERE s.Grade = " + grade + " ";
      }

      string BldgNumClause = "";
      if (!Lic_Specs.LoggedIntoDistrict())
      {
         BldgNumClause = "AND s.DbBuildingNumber = " + (Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number)).ToString() + " ";
      }
      #endregion
      #region Setup_Query and Process Row States

      //Setup query
      DataTable dt = DataAccess.RunSqlQuerywithDataTable(
         "SELECT " +
         "s.StuRefNum, " +  //0
         "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, " +  //1
         "s.Grade AS StudentGrade, " +  //2
         catval + " AS HealthHistoryRecordType, " +  //3
         "'" + catdesc + "' AS HealthHistoryCategory, " +  //4
         "DATE_FORMAT(hh.Date, '%c/%e/%Y') AS HealthHistoryDate, " +  //5
         "hh.FieldA AS HealthHistoryFieldA, " +  //6
         "hh.FieldB AS HealthHistoryFieldB, " +  //7
         "hh.Comment AS HealthHistoryComment " +  //8
         "FROM " + tablename_hh_history + " hh " +
         "JOIN " + tablename_students + " s " +
         "ON hh.StuRefNum = s.StuRefNum  " +
         "AND hh.RecordType = " + catval + " " +
         "AND hh.Date = '" + date + "' " +
         selectWhere + BldgNumClause + "AND s.IsMember = 1 " +
         "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"
         );

      // Rows are matched to query results by the student number stored in each row's lbl_sturefnum
      // label, not by position.
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         Label lbl_sturefnum = (Label)(gv_main.Rows[c].FindControl("lbl_sturefnum"));
         string curr_sturefnum = lbl_sturefnum.Text;
         // Builds a DataTable.Select expression such as " StuRefNum = 12345"; any match means the
         // record already exists.
         string filter = " StuRefNum = " + curr_sturefnum;
         bool HH_has_student_rec = dt.Select(filter).Length > 0;

         //Current Row State-setting:
         //a: Row controls
         #region Row-By-Row and Position-By-Position
         gv_main.Rows[c].Enabled = !HH_has_student_rec;
         TextBox txt_date = (TextBox)(gv_main.Rows[c].FindControl("txt_date"));
         // Each row's date is reset to the master date, so rows inserted by Save use the date that
         // was just checked.
         txt_date.Text = txt_master_date.Text;
         CheckBox cb = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
         cb.Checked = HH_has_student_rec;
         #endregion

         //Current Label/foreground color-setting:
         #region Labels, Colors, and Buttons
         Label lbl_student = (Label)(gv_main.Rows[c].FindControl("lbl_student"));
         string oLbl0 = lbl_student.Text;
         Label lbl_category = (Label)(gv_main.Rows[c].FindControl("lbl_category"));
         string oLbl1 = lbl_category.Text;

         //b. Set the F/G Colors with respect to attributes we have been tracking
         if (HH_has_student_rec)
         {
            // Gray marks students already done for this date; black marks those still open.
            lbl_student.ForeColor = System.Drawing.Color.Gray;
            lbl_category.ForeColor = System.Drawing.Color.Gray;
         }
         else
         {
            lbl_student.ForeColor = System.Drawing.Color.Black;
            lbl_category.ForeColor = System.Drawing.Color.Black;
         }
         #endregion
      }
      #endregion
   }
   /// <summary>
   /// Same row marking as SetRowStates_GradeOrAdvisor, but the existing records are limited to
   /// students enrolled in the selected course section.
   /// </summary>
   protected void SetRowStates_Courses()
   {
      #region Setup_Variables

      //Setup variables
      string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
      string tablename_hh_history = "HealthHistory";

      string grade = ddl_grade.SelectedValue;
      string advisor_num = ddl_advisor.SelectedValue;
      string catval = ddl_categories.SelectedValue;
      string catdesc = ddl_categories.SelectedItem.Text;
      string date = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_master_date.Text));

      string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
      string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
      string tablename_sched_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
      // With no section list loaded the rows are left as they are.
      if (ddl_courses.Items.Count > 0)
      {
         string course_number_course_section_number = ddl_courses.SelectedValue;
         int Xi = course_number_course_section_number.IndexOf("X");
         int Xi_plus_1 = Xi + 1;
         int temp0 = course_number_course_section_number.Length;
         string course_number = course_number_course_section_number.Substring(0, Xi);
         string course_section_id = course_number_course_section_number.Substring(Xi_plus_1, temp0 - Xi_plus_1);

         // The course and section are split from the ddl_courses value the same way as in
         // LoadHealthHistoryDefaultRecords.
         string selectWhere = "WHERE c.CourseNum = " + course_number + " AND cs.SectionID = " + course_section_id + " ";
         string BldgNumClause = "";
         if (!Lic_Specs.LoggedIntoDistrict())
         {
            BldgNumClause = "AND s.DbBuildingNumber = " + (Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number)).ToString() + " ";
         }
         #endregion
         #region Setup_Query and Row-States

         //Setup query
         DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade AS StudentGrade, " + catval + " AS HealthHistoryRecordType, '" + catdesc + "' AS HealthHistoryCategory, DATE_FORMAT(hh.Date, '%c/%e/%Y') AS HealthHistoryDate, hh.FieldA AS HealthHistoryFieldA, hh.FieldB AS HealthHistoryFieldB, hh.Comment AS HealthHistoryComment FROM " + tablename_hh_history + " hh JOIN " + tablename_students + " s ON hh.StuRefNum = s.StuRefNum  AND hh.RecordType = " + catval + " AND hh.Date = '" + date + "' JOIN " + tablename_sched_grades + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + tablename_course_sections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + tablename_courses + " c ON c.CourseNum = cs.CourseNum " + selectWhere + BldgNumClause + "AND s.IsMember = 1 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

         // Matches rows by student number and sets enabled, checked, date and label colors exactly
         // as the grade/advisor version does.
         for (int c = 0; c < gv_main.Rows.Count; c++)
         {
            Label lbl_sturefnum = (Label)(gv_main.Rows[c].FindControl("lbl_sturefnum"));
            string curr_sturefnum = lbl_sturefnum.Text;
            string filter = " StuRefNum = " + curr_sturefnum;
            bool HH_has_student_rec = dt.Select(filter).Length > 0;

            //Current Row State-setting:
            //a: Row controls
            #region Row-By-Row and Position-By-Position
            gv_main.Rows[c].Enabled = !HH_has_student_rec;
            TextBox txt_date = (TextBox)(gv_main.Rows[c].FindControl("txt_date"));
            txt_date.Text = txt_master_date.Text;
            CheckBox cb = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
            cb.Checked = HH_has_student_rec;
            #endregion

            //Current Label/foreground color-setting:
            #region Labels, Colors, and Buttons
            Label lbl_student = (Label)(gv_main.Rows[c].FindControl("lbl_student"));
            string oLbl0 = lbl_student.Text;
            Label lbl_category = (Label)(gv_main.Rows[c].FindControl("lbl_category"));
            string oLbl1 = lbl_category.Text;

            //b. Set the F/G Colors with respect to attributes we have been tracking
            if (HH_has_student_rec)
            {
               lbl_student.ForeColor = System.Drawing.Color.Gray;
               lbl_category.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
               lbl_student.ForeColor = System.Drawing.Color.Black;
               lbl_category.ForeColor = System.Drawing.Color.Black;
            }
            #endregion
         }
      }
      #endregion
   }

   /// <summary>
   /// Fills the category dropdown from static_healthhistorycodes, one entry per RecordType, sorted
   /// by description, and leaves out record types 21, 22 and 23.
   /// </summary>
   protected void LoadHealthHistoryCategories()
   {
      string tablename_hhcodes = "static_healthhistorycodes";

      //Setup query
      DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT h.RecordType AS value , h.HealthCodeDescription AS text FROM " + tablename_hhcodes + " h WHERE h.RecordType NOT IN (21,22,23)ORDER BY h.HealthCodeDescription ASC;");
      ddl_categories.DataSource = dt;
      ddl_categories.DataValueField = "value";
      ddl_categories.DataTextField = "text";
      ddl_categories.DataBind();

      // Category "1" is the default selection; this only works if the list contains value "1".
      ddl_categories.SelectedValue = "1";
   }
   #endregion

   #region Controls

   /// <summary>
   /// Runs when a course is picked in the wc_courses search box; it lists that course's sections in
   /// ddl_courses and reloads the grid for the first section.
   /// </summary>
   protected void wc_courses_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
   {
      if (wc_courses.SelectedValue != "")
      {
         // The course number is escaped because it is placed inside quotes in the section query.
         string course_num = MySqlHelper.EscapeString(wc_courses.SelectedValue);
         string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
         string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
         string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
         string tablename_course_sec_terms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
         string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
         string tablename_terms = "Static_Terms";

         // Each section is shown as "name - Per period - term", and its value is CourseNum + "X" +
         // SectionID, which the load methods split apart again. Sections with Period 255 are left
         // out, a missing term becomes '-', and teacher 0 is shown as '-'.
         DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT cs.CourseNum , c.CourseName , cs.SectionID , cs.TermCode , cs.Period , IFNULL(CAST(x.TermCodeDesc AS CHAR), '-') AS TermCodeDesc , cs.Teacher , (CASE WHEN cs.Teacher = 0 THEN '-' ELSE t.Teacher END) AS Teacher , CAST(CONCAT(c.CourseName, ' - Per ', cs.Period, ' - ', x.TermCodeDesc) AS CHAR) AS CourseSectionDescription , CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection FROM " + tablename_course_sections + " cs LEFT JOIN " + tablename_courses + " c ON cs.CourseNum = c.CourseNum LEFT JOIN " + tablename_teachers + " t ON cs.Teacher = t.TeacherNumber LEFT JOIN " + tablename_terms + " x ON cs.TermCode = x.TermCode WHERE cs.CourseNum = '" + course_num + "' AND cs.Period != 255 ORDER BY cs.TermCode, cs.Period;");

         ddl_courses.DataSource = dt;
         ddl_courses.DataTextField = "CourseSectionDescription";
         ddl_courses.DataValueField = "CourseNumberSection";
         ddl_courses.DataBind();

         // The section dropdown is enabled only when the course has sections; with none, the load
         // below binds an empty grid.
         ddl_courses.Enabled = dt.Rows.Count > 0;

         // Loads students for the first section in the list, since binding leaves the first item
         // selected.
         LoadHealthHistoryDefaultRecords();
      }
      // Clears the search text after every selection so the box is ready for the next search.
      wc_courses.Text = "";
      update_panel_search.Update();
   }
   /// <summary>
   /// Fills the wc_courses drop-down as the user types, showing at most 150 matching courses.
   /// </summary>
   protected void wc_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
   {
      string limit = "LIMIT 150";

      //Refresh the Radcombobox
      DataTable dt = LoadCourseList(limit, Common_thread_safe.StringCleaner(e.Text));

      // CourseNum is the item value, which wc_courses_IndexChanged reads as
      // wc_courses.SelectedValue.
      wc_courses.DataTextField = "CourseName";
      wc_courses.DataValueField = "CourseNum";
      wc_courses.DataSource = dt;
      wc_courses.DataBind();

      //One last touch on matters to ensure 
      //the update panel correctly updates
      update_panel_search.Update();
   }
   /// <summary>
   /// Returns courses whose name or number contains the search text, numerically ordered and cut
   /// off by the limit clause passed in.
   /// </summary>
   protected DataTable LoadCourseList(string limit, string expression)
   {
      //Setup variables
      string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
      // A null expression is treated as empty, which turns both LIKE tests into '%%' and matches
      // every course.
      string escaped_expression = MySqlHelper.EscapeString(expression ?? "");
      // CourseNum is matched with LIKE, so typing "10" also finds 110 and 210.
      string selectWhere = "WHERE (CourseName like '%" + escaped_expression + "%' or CourseNum like '%" + escaped_expression + "%') ";

      //Setup query
      return DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum , CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName FROM " + tablename_courses + " " + selectWhere + "ORDER BY CourseNumSort " + limit + ";");
   }
   /// <summary>
   /// Binds the first 150 courses to wc_courses and selects the first one, or selects nothing if no
   /// courses exist.
   /// </summary>
   protected void LoadCourseList()
   {
      string limit = "LIMIT 150";

      DataTable dt = LoadCourseList(limit, "");

      string selectValue = "";
      if (dt.Rows.Count > 0)
      {
         selectValue = dt.Rows[0]["CourseNum"].ToString();
      }

      wc_courses.DataTextField = "CourseName";
      wc_courses.DataValueField = "CourseNum";
      wc_courses.DataSource = dt;
      wc_courses.DataBind();

      wc_courses.SelectedValue = selectValue;

      update_panel_search.Update();
   }

   /// <summary>
   /// Clears the master checkbox, then reloads by grade; the new grade is stored only after the
   /// reload.
   /// </summary>
   protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
   {
      cb_master_complete.Checked = false;
      LoadHealthHistoryDefaultRecords_GradeOrAdvisor();
      hdn_grade_Orig.Value = ddl_grade.SelectedValue;
      update_panel_data.Update();

   }
   /// <summary>
   /// Same as the grade handler, but for a change of advisor.
   /// </summary>
   protected void ddl_advisor_SelectedIndexChanged(object sender, EventArgs e)
   {
      cb_master_complete.Checked = false;
      LoadHealthHistoryDefaultRecords_GradeOrAdvisor();
      hdn_advisor_Orig.Value = ddl_advisor.SelectedValue;
      update_panel_data.Update();
   }
   /// <summary>
   /// Reloads the grid for the section just chosen and records it in hdn_course_Orig.
   /// </summary>
   protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
   {
      cb_master_complete.Checked = false;
      LoadHealthHistoryDefaultRecords();
      hdn_course_Orig.Value = ddl_courses.SelectedValue;
      update_panel_data.Update();
   }
   /// <summary>
   /// Writes the new category into every row's hidden id and label, renames the value columns, and
   /// then reloads the grid through ManageSelect for the new category.
   /// </summary>
   protected void ddl_categories_SelectedIndexChanged(object sender, EventArgs e)
   {
      string catdesc = ddl_categories.SelectedItem.Text;
      string catid = ddl_categories.SelectedValue;


      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         Label lbl_cat_id = (Label)(gv_main.Rows[c].FindControl("lbl_category_id"));
         Label lbl_cat = (Label)(gv_main.Rows[c].FindControl("lbl_category"));

         lbl_cat_id.Text = catid;
         lbl_cat.Text = catdesc;
      }

      cb_master_complete.Checked = false;

      // Headers are renamed before ManageSelect rebinds, so the new rows appear under matching
      // column names.
      UpdateGridviewHeadersForSelectedHealthHistoryCategory();

      ManageSelect();

      hdn_category_Orig.Value = ddl_categories.SelectedValue;     //important!

      update_panel_data.Update();
   }

   /// <summary>
   /// Copies the master Complete state to every enabled row; rows locked by SetRowStates stay
   /// checked.
   /// </summary>
   protected void cb_master_complete_OnCheckChanged(object sender, EventArgs e)
   {
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         //Only mess with the enabled rows
         if (gv_main.Rows[c].Enabled)
         {
            CheckBox cb_temp = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
            cb_temp.Checked = cb_master_complete.Checked;
         }
      }

      //Put cursor in date textbox
      txt_master_date.Focus();

      update_panel_data.Update();

   }
   /// <summary>
   /// A new master date is checked again by SetRowStates first, so rows already recorded on that
   /// date are locked before the date and a check are copied into the rows still open.
   /// </summary>
   protected void txt_master_date_TextChanged(object sender, EventArgs e)
   {
      //Reset all data for new date-oriented query
      SetRowStates();

      //Reset row specifics
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         //Only mess with the enabled rows
         if (gv_main.Rows[c].Enabled)
         {
            // Each open row receives the new date and is marked Complete, so Save will insert it.
            TextBox txt_date_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_date"));
            txt_date_temp.Text = txt_master_date.Text;
            CheckBox cb_temp = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
            cb_temp.Checked = true;
         }
      }

      //Put cursor in fielda textbox
      txt_master_field_a.Focus();

      update_panel_data.Update();
   }
   /// <summary>
   /// Copies the master Field A value into each open row and checks it; focus then moves to Field
   /// B, then to the comment, then to the Complete box, one step per master field.
   /// </summary>
   protected void txt_master_field_a_TextChanged(object sender, EventArgs e)
   {
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         //Only mess with the enabled rows
         if (gv_main.Rows[c].Enabled)
         {
            TextBox txt_fielda_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_field_a"));
            txt_fielda_temp.Text = txt_master_field_a.Text;
            CheckBox cb_temp = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
            cb_temp.Checked = true;
         }
      }

      //Put cursor in fieldb textbox
      txt_master_field_b.Focus();

      update_panel_data.Update();
   }
   /// <summary>
   /// Same as the Field A handler, but for Field B, with focus moving on to the comment box.
   /// </summary>
   protected void txt_master_field_b_TextChanged(object sender, EventArgs e)
   {
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         //Only mess with the enabled rows
         if (gv_main.Rows[c].Enabled)
         {
            TextBox txt_fieldb_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_field_b"));
            txt_fieldb_temp.Text = txt_master_field_b.Text;
            CheckBox cb_temp = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
            cb_temp.Checked = true;
         }
      }

      //Put cursor in comment textbox
      txt_master_comment.Focus();

      update_panel_data.Update();
   }
   /// <summary>
   /// Same copy for the comment, and the last step of the focus chain.
   /// </summary>
   protected void txt_master_comment_TextChanged(object sender, EventArgs e)
   {
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         //Only mess with the enabled rows
         if (gv_main.Rows[c].Enabled)
         {
            TextBox txt_comment_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_comment"));
            txt_comment_temp.Text = txt_master_comment.Text;
            CheckBox cb_temp = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
            cb_temp.Checked = true;
         }
      }

      //Put cursor in complete checkbox
      cb_master_complete.Focus();

      update_panel_data.Update();
   }

   /// <summary>
   /// Copies all four master values into every open row and checks it in one step, for when the
   /// master boxes were filled without firing their change events.
   /// </summary>
   protected void btn_fill_Click(object sender, EventArgs e)
   {
      //Reset row specifics
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         //Only mess with the enabled rows
         if (gv_main.Rows[c].Enabled)
         {
            CheckBox cb_temp = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
            cb_temp.Checked = true;
            TextBox txt_fielda_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_field_a"));
            txt_fielda_temp.Text = txt_master_field_a.Text;
            TextBox txt_fieldb_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_field_b"));
            txt_fieldb_temp.Text = txt_master_field_b.Text;
            TextBox txt_date_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_date"));
            txt_date_temp.Text = txt_master_date.Text;
            TextBox txt_comment_temp = (TextBox)(gv_main.Rows[c].FindControl("txt_comment"));
            txt_comment_temp.Text = txt_master_comment.Text;
         }
      }

      //Update the screen
      update_panel_data.Update();
   }
   /// <summary>
   /// Inserts one HealthHistory row per enabled, checked grid row, runs each insert on its own,
   /// reports the count in a browser alert, and then reloads the grid so the saved rows appear
   /// locked.
   /// </summary>
   protected void btn_save_Click(object sender, EventArgs e)
   {
      string tablename_hh_history = "HealthHistory";
      // An empty grid skips the inserts and the alert; the controls below are still reset.
      if (gv_main.Rows.Count > 0)
      {
         int num_records_created = 0;
         int num_bmis_created = 0;
         string cat = "";

         // Only a category number that fits in Int16 converts here; the reversal flag for that
         // category drives the FieldA/FieldB swap in every row.
         int field_value_cat = Convert.ToInt16(ddl_categories.SelectedValue);
         int lng_num = ((CurrentUserSettings)(Session["currUserObject"])).HealthCodeReversed(field_value_cat);

         for (int c = 0; c < gv_main.Rows.Count; c++)
         {
            string SqlStr = "";
            // Disabled rows already have a record for their date, so only open, checked rows
            // produce an insert.
            if (gv_main.Rows[c].Enabled && ((CheckBox)(gv_main.Rows[c].FindControl("cb_complete"))).Checked)
            {
               SqlStr = SqlStr + "INSERT INTO " + tablename_hh_history + " SET ";

               // The student number comes from the row's label; text that is not a number makes
               // Convert.ToInt64 throw and stops the save at this row.
               long my_StuRefNum = Convert.ToInt64(((Label)(gv_main.Rows[c].FindControl("lbl_sturefnum"))).Text);

               SqlStr = SqlStr + " StuRefNum = " + my_StuRefNum.ToString();

               cat = ((Label)(gv_main.Rows[c].FindControl("lbl_category"))).Text;

               // RecordType comes from each row's hidden category label, which
               // ddl_categories_SelectedIndexChanged keeps in step with the dropdown.
               string sql_categoryid = ((Label)(gv_main.Rows[c].FindControl("lbl_category_id"))).Text;
               SqlStr = SqlStr + ", RecordType = " + sql_categoryid;

               // The row's own date is used, so a date edited in one row overrides the master date
               // for that row.
               string sql_recorddate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(((TextBox)(gv_main.Rows[c].FindControl("txt_date"))).Text));
               SqlStr = SqlStr + ", Date = '" + sql_recorddate + "'";

               // The student's current grade is stored with the record.
               string sql_recordgrade = ((Label)(gv_main.Rows[c].FindControl("lbl_student_grade"))).Text;
               SqlStr = SqlStr + ", Grade = '" + sql_recordgrade + "'";

               string sql_recordfielda = "";
               // When the category is reversed, the second textbox is saved as FieldA and the
               // first as FieldB, matching the swapped column headers.
               if (lng_num == 0)
                  sql_recordfielda = ((TextBox)(gv_main.Rows[c].FindControl("txt_field_a"))).Text;
               else
                  sql_recordfielda = ((TextBox)(gv_main.Rows[c].FindControl("txt_field_b"))).Text;
               // Backslashes are doubled and apostrophes become backticks before quoting, so an
               // entry such as 5'3" is stored and passed on as 5`3".
               sql_recordfielda = sql_recordfielda.Replace("\\", "\\\\").Replace("'", "`");
               SqlStr = SqlStr + ", FieldA = '" + sql_recordfielda + "'";

               string sql_recordfieldb = "";
               if (lng_num == 0)
                  sql_recordfieldb = ((TextBox)(gv_main.Rows[c].FindControl("txt_field_b"))).Text;
               else
                  sql_recordfieldb = ((TextBox)(gv_main.Rows[c].FindControl("txt_field_a"))).Text;
               sql_recordfieldb = sql_recordfieldb.Replace("\\", "\\\\").Replace("'", "`");
               SqlStr = SqlStr + ", FieldB = '" + sql_recordfieldb + "'";

               //Hard code
               SqlStr = SqlStr + ", Flag = 0"; 

               // The comment gets the same backslash and apostrophe changes as the two fields.
               string sql_recordcomment = ((TextBox)(gv_main.Rows[c].FindControl("txt_comment"))).Text;
               sql_recordcomment = sql_recordcomment.Replace("\\", "\\\\").Replace("'", "`");
               SqlStr = SqlStr + ", Comment = '" + sql_recordcomment + "', UpdateDate = Now(); ";

               // Counted once the statement is built, before it runs.
               num_records_created++;

               //Create a BMI if possible, with the provided WDIVH field data
               if (sql_categoryid == "5" && Create_BMI_If_Possible(in_StuRefNum: my_StuRefNum.ToString(),
                  in_hh_date: sql_recorddate,
                  in_fielda: sql_recordfielda,
                  in_fieldb: sql_recordfieldb,
                  in_grade_curr: sql_recordgrade))
               {
                  num_bmis_created++;
               }

            }
            // SqlStr stays empty for skipped rows, so no empty statement is sent.
            if (SqlStr != "")
            {
               DataAccess.RunNonQueryTransaction(SqlStr);
            }
         }

         // The alert text depends on whether any rows, and any BMI rows, were created.
         if (num_records_created == 0)
         {

            string js = "<script language='javascript'>alert('Clicking the Save button caused no new records to be created.'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", js, false);
         }
         else
         {
            if (num_bmis_created > 0)
            {
               // cat holds the category label of the last row that was saved, which is shown in
               // the message.
               string js = "<script language='javascript'>alert('" + cat + " records were created for " + num_records_created.ToString() + " students.  Also, BMI records were created for " + num_bmis_created.ToString() + " students.'); </script>";
               ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", js, false);
            }
            else
            {
               string js = "<script language='javascript'>alert('" + cat + " records were created for " + num_records_created.ToString() + " students.'); </script>";
               ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", js, false);
            }
         }
      }

      //Set MasterCheck.Checked to "false"
      cb_master_complete.Checked = false;

      //Reset row specifics
      for (int c = 0; c < gv_main.Rows.Count; c++)
      {
         // Every row's box is cleared to match the master box, which was just set to false.
         CheckBox cb_temp = (CheckBox)(gv_main.Rows[c].FindControl("cb_complete"));
         cb_temp.Checked = cb_master_complete.Checked;
      }


      // SetRowStates locks the rows that were just saved, and ManageSelect then reloads the grid
      // so the saved values and dates are shown.
      SetRowStates();
      ManageSelect();

      //Update the grid view
      update_panel_data.Update();
   }
   #endregion

   #region gv_Main Events
   /// <summary>
   /// Attaches browser handlers to each data row's Complete box and text fields, passing the
   /// rendered ClientIDs, which are unique to each row.
   /// </summary>
   protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
   {
      if (e.Row.RowType == DataControlRowType.DataRow)
      {
         CheckBox cb_complete = (CheckBox)e.Row.FindControl("cb_complete");
         TextBox txt_lv_date = (TextBox)e.Row.FindControl("txt_date");
         TextBox txt_lv_field_a = (TextBox)e.Row.FindControl("txt_field_a");
         TextBox txt_lv_field_b = (TextBox)e.Row.FindControl("txt_field_b");
         TextBox txt_lv_comment = (TextBox)e.Row.FindControl("txt_comment");
         // Clicking Complete calls cb_complete_changed with the row's date box and checkbox IDs.
         cb_complete.Attributes.Add("onclick", "cb_complete_changed('" + txt_lv_date.ClientID.ToString() + "', '" + cb_complete.ClientID.ToString() + "');");
         // Changing Field A, Field B or the comment calls TextFieldChangePlus with the row's
         // checkbox, date box and the edited box.
         txt_lv_field_a.Attributes.Add("onchange", "TextFieldChangePlus('" + cb_complete.ClientID.ToString() + "', '" + txt_lv_date.ClientID.ToString() + "' , '" + txt_lv_field_a.ClientID.ToString() + "');");
         txt_lv_field_b.Attributes.Add("onchange", "TextFieldChangePlus('" + cb_complete.ClientID.ToString() + "', '" + txt_lv_date.ClientID.ToString() + "' , '" + txt_lv_field_b.ClientID.ToString() + "');");
         txt_lv_comment.Attributes.Add("onchange", "TextFieldChangePlus('" + cb_complete.ClientID.ToString() + "', '" + txt_lv_date.ClientID.ToString() + "' , '" + txt_lv_comment.ClientID.ToString() + "');");

         // Changing the row date calls TextFieldChange with only the checkbox and the date box.
         txt_lv_date.Attributes.Add("onchange", "TextFieldChange('" + cb_complete.ClientID.ToString() + "', '" + txt_lv_date.ClientID.ToString() + "');");
      }
   }
   #endregion

   #region Helper Functions
   /// <summary>
   /// Switching between grade, advisor and course mode shows the matching filter and reloads the
   /// grid, then records the new choice.
   /// </summary>
   protected void ddl_select_SelectedIndexChanged(object sender, EventArgs e)
   {
      ManageSelect();
      hdn_select_Orig.Value = ddl_select.SelectedValue;
      update_panel_search.Update();
   }

   /// <summary>
   /// Shows exactly one filter panel for G, A or C and reloads the grid to match; any other value
   /// leaves the panels and grid as they were.
   /// </summary>
   protected void ManageSelect()
   {
      switch (ddl_select.SelectedValue)
      {
         case "G":
            ph_grade.Visible = true;
            ph_advisor.Visible = false;
            ph_course_sections.Visible = false;
            LoadHealthHistoryDefaultRecords_GradeOrAdvisor();
            break;
         case "A":
            ph_grade.Visible = false;
            ph_advisor.Visible = true;
            ph_course_sections.Visible = false;
            LoadHealthHistoryDefaultRecords_GradeOrAdvisor();
            break;
         case "C":
            ph_grade.Visible = false;
            ph_advisor.Visible = false;
            ph_course_sections.Visible = true;
            LoadHealthHistoryDefaultRecords();
            break;
      }
      update_panel_search.Update();
   }
   /// <summary>
   /// Chooses which stored value to show in a display slot: slot 1 normally gets str1 and any other
   /// slot gets str2, and these are swapped when the category is reversed.
   /// </summary>
   protected string Field_Display(object fldtype, object fld, object str1, object str2)
   {
      int ftype = Convert.ToInt16(fldtype);
      int which = Convert.ToInt16(fld);
      string retval = "";
      // Uses the same HealthCodeReversed test as the headers and the save, so the values shown
      // line up with the column names.
      if (((CurrentUserSettings)(Session["currUserObject"])).HealthCodeReversed(ftype) != 0)
      {
         if (which == 1)
         {
            retval = Convert.ToString(str2);
         }
         else
         {
            retval = Convert.ToString(str1);
         }
      }
      else
      {
         if (which == 1)
         {
            retval = Convert.ToString(str1);
         }
         else
         {
            retval = Convert.ToString(str2);
         }
      }
      return retval;
   }

   //BMI formula in English units, as used by the CDC adult BMI calculator
   protected bool Create_BMI_If_Possible(string in_StuRefNum, string in_hh_date, string in_fielda, string in_fieldb, string in_grade_curr)
   {
      // Category 16 is the BMI record type, per the header switch; the new row gets Flag 0, an
      // empty FieldB and the comment "calculated".
      string tablename_hh_history = "HealthHistory";
      string HealthTypes_Values_BMIWDIH = "16";

      string hh_Flag = "0";

      //Comment is hardcoded just to show in the HH's table
      string in_comment = "calculated";

      string in_bmi = "0";
      string in_hh_stuid = in_StuRefNum;

      //Expecting these entered as numbers
      //feet		inches '	lbs #
      //5		3       "	131 #
      int xquo = in_fielda.IndexOf("`");
      // Because btn_save has already replaced apostrophes with backticks, the feet mark is looked
      // for as a backtick and the inches mark as a double quote.
      int xdoub = in_fielda.IndexOf("\"");

      // With neither mark present, no height can be read, so no BMI row is made.
      if (xquo == -1 && xdoub == -1)
      {
         //Empty field values = get out of here
         return false;
      }

      string feet = "0";
      // Feet are the text before the backtick; with no backtick, feet stay "0".
      if (xquo != -1)
      {
         feet = in_fielda.Substring(0, xquo);
      }

      string inch = "0";
      int i4;
      // Inches are the text between the backtick and the quote, or before the quote when there is
      // no backtick; "5`3\"" gives feet "5" and inches "3".
      if (xdoub != -1)
      {
         if (xquo != -1)
         {
            i4 = xquo + 1;
            inch = in_fielda.Substring(i4, xdoub - i4);
         }
         else
         {
            inch = in_fielda.Substring(0, xdoub);
         }
      }
      int x;
      string lbs;

      // The weight must end with '#', as in "131#", or no BMI row is made.
      x = in_fieldb.IndexOf("#");
      if (x == -1)
      {
         //Empty field values = get out of here
         return false;
      }

      // Text after the '#' is ignored; "131#" gives "131".
      lbs = in_fieldb.Substring(0, x);

      //foot,in-->in
      try
      {
         //Convert
         double iHeightFT = Convert.ToDouble(feet);
         double iHeightIN = Convert.ToDouble(inch);
         double iWeightLB = Convert.ToDouble(lbs);

         //Formatting
         double in_total = (iHeightFT * 12) + iHeightIN;
         // Height in inches is feet × 12 + inches, and BMI = pounds / inches² × 703; for 5`3" and
         // 131#, 131 / 3969 × 703 ≈ 23.2031.
         double iBMI = (iWeightLB / (in_total * in_total)) * 703;

         // "N2" rounds to two decimals, so 23.2031 is stored as "23.20".
         in_bmi = iBMI.ToString("N2");

         if (in_bmi.Length > 0)
         {
            // The BMI row takes the student, date and grade of the height/weight record it came
            // from.
            string SqlStrWDIVH =
               "INSERT INTO " + tablename_hh_history +
               " (" +
               "StuRefNum, " +
               "Date, " +
               "RecordType, " +
               "Flag, " +
               "FieldA, " +
               "FieldB, " +
               "Grade, " +
               "Comment, " +
               "UpdateDate " +
               ")" +
               " VALUES (" +
               in_hh_stuid + "," +
               "'" + in_hh_date + "'," +
               HealthTypes_Values_BMIWDIH + "," +
               hh_Flag + "," +
               "'" + in_bmi + "'," +
               "''," +
               "'" + in_grade_curr + "'," +
               "'" + in_comment + "'," +
               "NOW() " +
               ");"
               ;

            // The BMI insert runs on its own, separate from the category 5 insert in btn_save.
            DataAccess.RunNonQueryTransaction(SqlStrWDIVH);
         }
      }
      catch
      {
         //Empty field values = get out of here
         return false;
      }

      // Reaching this point means the BMI insert ran without an exception, so btn_save counts one
      // more BMI record.
      return true;

   }
   #endregion
}
