/*
 * Assigns one or more forms to a chosen group of students, or removes those assignments, by
 * writing StuRefNum/FormName pairs to a year-and-building student_sb_forms table. The first page
 * load checks the privilege, fills the form list and makes grade selection the default way of
 * choosing students. The radio list then switches among a hand-picked list, a grade plus gender
 * filter, or a homeroom advisor. Load and unload each repeat the same three student queries and
 * pair every selected form with every returned student. Loading deletes any existing rows for
 * exactly those students and forms before inserting the full cross product, so repeating a load
 * does not duplicate pairs; unloading runs only the delete.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using MySql.Data.MySqlClient;

using TelmeLio;
using NorleTro;
using ZENRETIXSection;
using BririVio;
using ZENRETIXFile;
using TlrkLicense;

using GalmeNia;
using ZENRETIXUserControls;
using ZENRETIXPermissions;




public partial class bulk_load_Student_SB_Forms : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request; on postbacks the controls keep their items and
    /// selections through view state, and the event handlers do the work.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
		if (!Page.IsPostBack)
        {
			// Users without privilege 13 are sent to NotAuth.aspx; Response.Redirect with its
			// default arguments ends the response, so the rest of the setup is skipped for them.
			if (CurrentUserSettings.GetCurrentUserPriv(13) == false)
			{
				HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
			}

			if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA")
			   lbl_gender.Text = "Sex:";
			else
			   lbl_gender.Text = "Gender:";

			LoadForms();

			// Nothing is selected on entry, so both action buttons start disabled until
			// RefreshSelectedFormList sees a selection.
			lbox_Forms.SelectedIndex = -1;
			btn_load.Enabled = false;
			btn_unload.Enabled = false;

			// The mode must be set before LoadSelect runs, because LoadSelect reads it to choose
			// which placeholder to show and which list to fill.
			rbl_select.SelectedValue = "G";
			LoadSelect();

			// Passing true prefixes each item's text with its value; because LoadForms binds Name
			// to both, a form named Math shows as "Math - Math". Later calls pass false, so the
			// prefix is added only once.
			RefreshSelectedFormList(true);

			string txt_find_clientid = txt_find.ClientID.ToString();

			string lbox_student_names_clientid = lbox_student_names.ClientID.ToString();

			// Each key press in txt_find calls ListBoxFind with the rendered IDs of the search box
			// and the student list, so searching needs no postback.
			txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_clientid + "' , " +
				"'" + lbox_student_names_clientid + "');");

			update_panel_main.Update();
        }
    }

	protected void LoadForms()
	{
		string tablename = "Templates_StandardsBenchmarkForms";
		// Only forms for the current building number are listed; the building number is converted
		// to int before concatenation, so only a number reaches the SQL.
		DataTable forms = DataAccess.RunSqlQuerywithDataTable("SELECT Name , BuildingNum FROM " +
			tablename + " WHERE BuildingNum = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY Name DESC;");

		lbox_Forms.DataTextField = "Name";
		lbox_Forms.DataValueField = "Name";
		lbox_Forms.DataSource = forms;
		lbox_Forms.DataBind();
	}



	protected void LoadAdvisors()
	{
		// Advisors are shown by Teacher name with TeacherNumber as the value; the load and unload
		// handlers match that value against s.Homeroom.
		DataTable advisors = Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));

		ddl_advisor.DataTextField = "Teacher";
		ddl_advisor.DataValueField = "TeacherNumber";
		ddl_advisor.DataSource = advisors;
		ddl_advisor.DataBind();
	}
	/// <summary>
	/// Builds one DELETE and one multi-row INSERT from the selected forms and the students chosen
	/// by the current mode, then runs the delete first. Example: students 5 and 9 with forms A and
	/// B give VALUES (5, 'A'), (9, 'A'), (5, 'B'), (9, 'B') and a delete of StuRefNum IN (5, 9, 5,
	/// 9) AND FormName IN ('A','B'), with rows_affected = 4.
	/// </summary>
	protected void btn_load_Click(object sender, System.EventArgs e)
	{
		string cmboText_combined_first = "";
		string cmboText_combined_second = "";

		string cmboText_combined_first_delete = "";
		string cmboText_combined_second_delete = "";

		string cmboText_combined_second_delete_value = "";

		int rows_affected = 0;

		// Set to true after the first tuple; CreateStringToInsert_Data produces the same text
		// either way.
		bool record_already_exists = false;

		long sturefnum;
		string listbox_course_list_selecteditem_value;

		int number_of_students = 0;

		string rbl_select_selected_value = rbl_select.SelectedValue;

		int lbox_Forms_selecteditems_count = lbox_Forms.GetSelectedIndices().Length;

		// With no form selected, nothing is queried or written and the result label reports zeros.
		if (lbox_Forms_selecteditems_count > 0)
		{
            string student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
			string student_contact2_tablename = "StuContactRefOther";

			int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

			DataTable dataTable = new DataTable();

			switch (rbl_select_selected_value)
			{
				// Hand-picked mode: each StudentID in lbox_student_sub is escaped and joined into
				// an IN list. An empty pick list skips the query and leaves zero students.
				case "R":
					
					string listbox_student_sub_search_value = "";
					string listbox_student_sub_search_text = "";

					if (lbox_student_sub.Items.Count > 0)
					{
						for(int i = 0; i <  lbox_student_sub.Items.Count; i ++)
						{
							listbox_student_sub_search_value = SqlQuote(lbox_student_sub.Items[i].Value);

							listbox_student_sub_search_text = listbox_student_sub_search_text + listbox_student_sub_search_value + ",";
						}

						// Drops the trailing comma, so "'12','40'," becomes "'12','40'".
						listbox_student_sub_search_text = listbox_student_sub_search_text.Remove(listbox_student_sub_search_text.Length - 1, 1);

						// This mode matches on StudentID alone, without the IsMember or building
						// conditions used by the other two modes. Duplicate picks collapse,
						// because IN matches each row once.
						dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , LastName , FirstName , Grade , IsMember FROM " 
							+ student_tablename + " WHERE StudentID IN (" + listbox_student_sub_search_text + ") ORDER BY StuRefNum ASC;");

						number_of_students = dataTable.Rows.Count;
					}
					break;
				case "G":
					string selected_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

					string grade_selecteditem_value = ddl_grade.SelectedValue;

					string students_grade_between = "";

					// Grade values containing K use their second character as the kindergarten
					// group and also require Grade 0; a value like "KA" yields KindergartenGroup =
					// 'A'. Substring(1, 1) needs at least two characters.
					if (grade_selecteditem_value.Contains("K"))
					{
						string kindergarten_group_for_iowa = grade_selecteditem_value.Substring(1, 1);

						students_grade_between = students_grade_between + "AND s.KindergartenGroup = " + SqlQuote(kindergarten_group_for_iowa) +  " AND Grade = 0 ";

					}
					else
					{
						students_grade_between = students_grade_between + "AND s.Grade = " + SqlQuote(grade_selecteditem_value) + " ";
					}

					string gender_selecteditem_value = ddl_gender.SelectedValue;
 
					string students_gender = "";

					// A, or any unexpected value, adds no gender condition. For M or F, buildings
					// whose first state is IA filter on BirthSex from the contact table, and
					// others filter on the student's Gender column.
					switch (gender_selecteditem_value)
					{
						case "A":
							students_gender = "";
							break;
						case "M":
							if (selected_state == "IA")
							{
								students_gender = "AND scro.BirthSex = 'M' ";
							}
							else
							{
								students_gender = "AND s.Gender = 'M' ";
							}
							break;
						case "F":
							if (selected_state == "IA")
							{
								students_gender = "AND scro.BirthSex = 'F' ";
							}
							else
							{
								students_gender = "AND s.Gender = 'F' ";
							}
							break;
						default:
							students_gender = "";
							break;
					}

					// The inner JOIN to StuContactRefOther applies in every gender case, so a
					// student without a row there is never selected, even with gender A. Each
					// filter fragment ends with a space so the pieces join into valid SQL.
					dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName , s.Grade , s.IsMember FROM " 
						+ student_tablename + " s JOIN " + student_contact2_tablename + " scro ON s.StuRefNum = scro.StuRefNum"
						+ " WHERE s.IsMember = 1 " + students_grade_between
						+ "AND s.DbBuildingNumber = " + building_number + " " + students_gender + "ORDER BY s.StuRefNum ASC;");

					number_of_students = dataTable.Rows.Count;
					break;
				case "A":
					string ddl_advisor_selected_value = ddl_advisor.SelectedValue;

					string SysInfo_Teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

					// Advisor mode filters on s.Homeroom with the escaped TeacherNumber; the LEFT
					// JOIN keeps students whether or not a teacher row matches.
					dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName , s.Grade , s.IsMember FROM " 
						+ student_tablename + " s LEFT JOIN " + SysInfo_Teachers_tablename + " t ON s.Homeroom = t.TeacherNumber WHERE s.IsMember = 1 AND s.Homeroom = " 
						+ SqlQuote(ddl_advisor_selected_value) + " AND s.DbBuildingNumber = " + building_number + " ORDER BY s.StuRefNum ASC;");

					number_of_students = dataTable.Rows.Count;
					break;
				default:


					break;
			}

			// Both statements get their prefixes before the loop: the insert its VALUES clause and
			// the delete its StuRefNum IN ( opening. The FormName list is collected separately and
			// appended after the loop.
			cmboText_combined_first = CreateStringToInsert_Begin();

			cmboText_combined_first_delete = CreateStringToDelete_Begin();
			cmboText_combined_second_delete_value = " AND `FormName` IN (";




			int[] indices = lbox_Forms.GetSelectedIndices();

			// The outer loop walks the selected forms and the inner loop the students, so each
			// form is paired with every student and rows_affected ends as forms times students.
			for (int i = 0; i < lbox_Forms_selecteditems_count; i++)
			{
				listbox_course_list_selecteditem_value = lbox_Forms.Items[indices[i]].Value.ToString();

				listbox_course_list_selecteditem_value = Common_thread_safe.StringCleaner(listbox_course_list_selecteditem_value);

				

				for (int i2 = 0; i2 < number_of_students; i2++)
				{
					sturefnum = Convert.ToInt64(dataTable.Rows[i2]["StuRefNum"]);

					cmboText_combined_second = CreateStringToInsert_Data(record_already_exists, sturefnum, listbox_course_list_selecteditem_value);

					cmboText_combined_second_delete = CreateStringToDelete_Data(sturefnum);

					// rows_affected also acts as a first-item flag: across all forms, only the
					// very first tuple and ID are added without a leading comma.
					if (rows_affected == 0)
					{
						cmboText_combined_first = cmboText_combined_first + cmboText_combined_second;

						cmboText_combined_first_delete = cmboText_combined_first_delete + cmboText_combined_second_delete;
					}
					else
					{
						cmboText_combined_first = cmboText_combined_first + ", " + cmboText_combined_second;

						cmboText_combined_first_delete = cmboText_combined_first_delete + ", " + cmboText_combined_second_delete;
					}



					rows_affected = rows_affected + 1;

					record_already_exists = true;
				}

				// The first form name is appended without a comma and each later one with a
				// leading comma; a single selection takes the first branch once.
				if (lbox_Forms_selecteditems_count == 1)
				{
					cmboText_combined_second_delete_value = cmboText_combined_second_delete_value + "'" + listbox_course_list_selecteditem_value + "'";
				}
				else if (lbox_Forms_selecteditems_count > 1 && i == 0)
				{
					cmboText_combined_second_delete_value = cmboText_combined_second_delete_value + "'" + listbox_course_list_selecteditem_value + "'";
				}
				else
				{
					cmboText_combined_second_delete_value = cmboText_combined_second_delete_value + ",'" + listbox_course_list_selecteditem_value + "'";

				}
			}

			cmboText_combined_first = cmboText_combined_first + CreateStringToInsert_End();

			// Closes the ID list and appends the form list, giving DELETE ... WHERE StuRefNum IN
			// (5, 9) AND `FormName` IN ('A');. With no students the ID list is empty, and the
			// check below keeps either statement from running.
			cmboText_combined_first_delete = cmboText_combined_first_delete + ")" + cmboText_combined_second_delete_value + ");";

			if (rows_affected > 0)
			{
				// Deleting existing pairs first means reloading a form for a student replaces that
				// row instead of adding a second one.
				DataAccess.RunNonQueryTransaction(cmboText_combined_first_delete);

				DataAccess.RunNonQueryTransaction(cmboText_combined_first);
			}
		}

		// The reported count is the number of pairs written, students times forms, not the number
		// of rows changed in the table.
		lbl_results.Text = rows_affected.ToString() + " new records for " +
			number_of_students.ToString() + " student(s) and " + lbox_Forms_selecteditems_count.ToString() + " form(s).";

		update_panel_main.Update();
	}




	/// <summary>
	/// Fires when the form selection changes; it rebuilds the selected-forms list and the button
	/// state without adding the prefix to item text again.
	/// </summary>
	protected void lbox_course_list_clicked(object sender, EventArgs e)
	{
		RefreshSelectedFormList(false);
		update_panel_main.Update();
	}
	/// <summary>
	/// Copies the selected items of lbox_Forms into lbox_selected_courses and enables Load and
	/// Unload only when at least one form is selected. numberTheForms should be true only once per
	/// page life, because every true call prepends the value again.
	/// </summary>
	protected void RefreshSelectedFormList(bool numberTheForms)
	{
		int lbox_course_list_selecteditems = 0;

		lbox_selected_courses.Items.Clear();

		int itemcount = lbox_Forms.Items.Count;

		for (int i = 0; i < itemcount; i++)
		{
			if (numberTheForms == true)
			{
				lbox_Forms.Items[i].Text = lbox_Forms.Items[i].Value + " - " + lbox_Forms.Items[i].Text;
			}

			if (lbox_Forms.Items[i].Selected)
			{
				lbox_selected_courses.Items.Add(lbox_Forms.Items[i].Text);

				lbox_course_list_selecteditems = lbox_course_list_selecteditems + 1;
			}
		}

		if (lbox_selected_courses.Items.Count > 0)
		{
			btn_load.Enabled = true;
			btn_unload.Enabled = true;
		}
		else
		{
			btn_load.Enabled = false;
			btn_unload.Enabled = false;
		}

		lbox_Forms.Focus();
	}

	protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		LoadSelect();
		update_panel_main.Update();
	}
	/// <summary>
	/// Shows exactly one of the three placeholders for the chosen mode and reloads its source list;
	/// an unknown value leaves visibility unchanged.
	/// </summary>
	protected void LoadSelect()
	{
		string status = rbl_select.SelectedValue;

		switch(status)
		{
			case "R":
				ph_random.Visible = true;
				ph_grade.Visible = false;
				ph_advisor.Visible = false;

				// Switching to hand-picked mode starts with an empty pick list.
				lbox_student_sub.Items.Clear();
				LoadStudents();
				break;
			case "G":
				ph_random.Visible = false;
				ph_grade.Visible = true;
				ph_advisor.Visible = false;

				LoadGrades();

				// Resets the gender filter to all; ddl_gender is expected to offer an item with
				// value A.
				ddl_gender.SelectedValue = "A";
				break;
			case "A":
				ph_random.Visible = false;
				ph_grade.Visible = false;
				ph_advisor.Visible = true;

				LoadAdvisors();
				break;
			default:
				break;
		}
	}
	protected void LoadGrades()
	{
		// Grade names are shown with GradeNumber as the value read by the grade filter, and the
		// first grade is preselected.
		DataTable grades = Student.LoadGradesAllBuilding(false);

		ddl_grade.DataTextField = "Grade";
		ddl_grade.DataValueField = "GradeNumber";
		ddl_grade.DataSource = grades;
		ddl_grade.DataBind();

		ddl_grade.SelectedIndex = 0;
	}

	protected void LoadStudents()
	{
		// Fills the searchable list with FullName text and StudentID values; StudentID is what the
		// hand-picked query matches.
		DataTable dataTable = Student.LoadStudentNamesBuilding(true, true, true);

		lbox_student_names.DataTextField = "FullName";
		lbox_student_names.DataValueField = "StudentID";
		lbox_student_names.DataSource = dataTable;
		lbox_student_names.DataBind();
	}

	/// <summary>
	/// Each click copies the chosen student into lbox_student_sub. The same student can be added
	/// more than once, which the IN query tolerates.
	/// </summary>
	protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
	{
		ListItem li = new ListItem();
		li.Value = lbox_student_names.SelectedItem.Value;
		li.Text = lbox_student_names.SelectedItem.Text;

		lbox_student_sub.Items.Add(li);
		lbox_student_sub.DataBind();
	}

	protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
	{
		ListItem li = new ListItem();
		li.Value = lbox_student_sub.SelectedItem.Value;
		li.Text = lbox_student_sub.SelectedItem.Text;

		// ListItem equality compares Text and Value, so removing a fresh copy removes the clicked
		// item from the pick list.
		lbox_student_sub.Items.Remove(li);
	}

	protected string CreateStringToInsert_Begin()
	{
		// The table name comes from GetYearAndBuildingNumTablename and matches the name
		// CreateStringToDelete_Begin uses, so the delete and the insert target the same table.
		string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");

		return "INSERT INTO " + tablename + " (StuRefNum , FormName ) VALUES ";
	}



	protected string CreateStringToDelete_Begin()
	{
		string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");

		return "DELETE FROM  " + tablename + " WHERE StuRefNum IN (";
	}

	/// <summary>
	/// Returns one VALUES tuple such as (5, 'A'). Both branches produce identical text, and the
	/// caller adds the separators.
	/// </summary>
	protected string CreateStringToInsert_Data(bool haveManyRecords, long stuRefNum, string formName)
	{
		string returnString;
		if (haveManyRecords == true)
		{
			returnString = "(" + stuRefNum.ToString() + ", '" + formName + "')";
		}
		else
		{
			returnString = "(" + stuRefNum.ToString() + ", '" + formName + "')";
		}

		return returnString;
	}

	protected string CreateStringToDelete_Data(long stuRefNum)
	{
		string returnString;

		// Returns only the number as text; the caller joins the IDs with ", ".
		returnString = stuRefNum.ToString();

		return returnString;
	}

	protected string CreateStringToInsert_End()
	{
		return ";";
	}

	/// <summary>
	/// Escapes the value with MySqlHelper.EscapeString and wraps it in single quotes; null becomes
	/// '', so an empty selection still yields a valid literal.
	/// </summary>
	private static string SqlQuote(string value)
	{
		return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
	}
	/// <summary>
	/// Uses the same three student queries as btn_load_Click but builds and runs only the DELETE,
	/// removing every pair of the selected students and forms. rows_affected counts the pairs
	/// targeted, not the rows actually deleted, so it can exceed what the table held.
	/// </summary>
	protected void btn_unload_Click(object sender, System.EventArgs e)
	{
		string cmboText_combined_first_delete = "";
		string cmboText_combined_second_delete = "";

		string cmboText_combined_second_delete_value = "";

		int rows_affected = 0;

		bool record_already_exists = false;

		long sturefnum;
		string listbox_course_list_selecteditem_value;

		int number_of_students = 0;

		string rbl_select_selected_value = rbl_select.SelectedValue;

		int lbox_Forms_selecteditems_count = lbox_Forms.GetSelectedIndices().Length;

		if (lbox_Forms_selecteditems_count > 0)
		{

            string student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            
            string student_contact2_tablename = "StuContactRefOther";

			int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

			DataTable dataTable = new DataTable();

			switch (rbl_select_selected_value)
			{
				case "R":

					string listbox_student_sub_search_value = "";
					string listbox_student_sub_search_text = "";

					if (lbox_student_sub.Items.Count > 0)
					{
						for(int i = 0; i <  lbox_student_sub.Items.Count; i ++)
						{
							listbox_student_sub_search_value = SqlQuote(lbox_student_sub.Items[i].Value);

							listbox_student_sub_search_text = listbox_student_sub_search_text + listbox_student_sub_search_value + ",";
						}

						listbox_student_sub_search_text = listbox_student_sub_search_text.Remove(listbox_student_sub_search_text.Length - 1, 1);

						dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , LastName , FirstName , Grade , IsMember FROM " 
							+ student_tablename + " WHERE StudentID IN (" + listbox_student_sub_search_text + ") ORDER BY StuRefNum ASC;");

						number_of_students = dataTable.Rows.Count;
					}
					break;
				case "G":
					string selected_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

					string grade_selecteditem_value = ddl_grade.SelectedValue;

					string students_grade_between = "";

					if (grade_selecteditem_value.Contains("K"))
					{
						string kindergarten_group_for_iowa = grade_selecteditem_value.Substring(1, 1);

						students_grade_between = students_grade_between + "AND s.KindergartenGroup = " + SqlQuote(kindergarten_group_for_iowa) + " AND s.Grade = 0 ";

					}
					else
					{
						students_grade_between = students_grade_between + "AND s.Grade = " + SqlQuote(grade_selecteditem_value) + " ";
					}

					string gender_selecteditem_value = ddl_gender.SelectedValue;

					string students_gender = "";

					switch (gender_selecteditem_value)
					{
						case "A":
							students_gender = "";
							break;
						case "M":
							if (selected_state == "IA")
							{
								students_gender = "AND scro.BirthSex = 'M' ";
							}
							else
							{
								students_gender = "AND s.Gender = 'M' ";
							}
							break;
						case "F":
							if (selected_state == "IA")
							{
								students_gender = "AND scro.BirthSex = 'F' ";
							}
							else
							{
								students_gender = "AND s.Gender = 'F' ";
							}
							break;
						default:
							students_gender = "";
							break;
					}

					dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName , s.Grade , s.IsMember " +
						"FROM " + student_tablename + " s " +
						"JOIN " + student_contact2_tablename + " scro ON s.StuRefNum = scro.StuRefNum " +
						"WHERE s.IsMember = 1 " + students_grade_between +
						"AND s.DbBuildingNumber = " + building_number + " " + students_gender +
						"ORDER BY s.StuRefNum ASC;");

					number_of_students = dataTable.Rows.Count;
					break;
				case "A":
					string ddl_advisor_selected_value = ddl_advisor.SelectedValue;

					string SysInfo_Teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

					dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName , s.Grade , s.IsMember FROM " + student_tablename +
						" s LEFT JOIN " + SysInfo_Teachers_tablename + " t ON s.Homeroom = t.TeacherNumber WHERE s.IsMember = 1 AND s.Homeroom = " + SqlQuote(ddl_advisor_selected_value) +
						" AND s.DbBuildingNumber = " + building_number + " ORDER BY s.StuRefNum ASC;");

					number_of_students = dataTable.Rows.Count;
					break;
				default:

					break;
			}

			cmboText_combined_first_delete = CreateStringToDelete_Begin();
			cmboText_combined_second_delete_value = " AND `FormName` IN (";

			int[] indices = lbox_Forms.GetSelectedIndices();

			for (int i = 0; i < lbox_Forms_selecteditems_count; i++)
			{
				listbox_course_list_selecteditem_value = lbox_Forms.Items[indices[i]].Value.ToString();

				listbox_course_list_selecteditem_value = Common_thread_safe.StringCleaner(listbox_course_list_selecteditem_value);

				for (int i2 = 0; i2 < number_of_students; i2++)
				{
					sturefnum = Convert.ToInt64(dataTable.Rows[i2]["StuRefNum"]);

					CreateStringToInsert_Data(record_already_exists, sturefnum, listbox_course_list_selecteditem_value);

					cmboText_combined_second_delete = CreateStringToDelete_Data(sturefnum);

					if (rows_affected == 0)
					{
						cmboText_combined_first_delete = cmboText_combined_first_delete + cmboText_combined_second_delete;
					}
					else
					{
						cmboText_combined_first_delete = cmboText_combined_first_delete + ", " + cmboText_combined_second_delete;
					}
					rows_affected = rows_affected + 1;

					record_already_exists = true;
				}

				if (lbox_Forms_selecteditems_count == 1)
				{
					cmboText_combined_second_delete_value =cmboText_combined_second_delete_value + "'" + listbox_course_list_selecteditem_value + "'";
				}
				else if (lbox_Forms_selecteditems_count > 1 && i == 0)
				{
					cmboText_combined_second_delete_value = cmboText_combined_second_delete_value + "'" + listbox_course_list_selecteditem_value + "'";
				}
				else
				{
					cmboText_combined_second_delete_value = cmboText_combined_second_delete_value + ",'" + listbox_course_list_selecteditem_value + "'";

				}
			}

			cmboText_combined_first_delete = cmboText_combined_first_delete + ")" + cmboText_combined_second_delete_value + ");";


			// With no students the delete is skipped, since its StuRefNum list would be empty.
			if (rows_affected > 0)
			{
				DataAccess.RunNonQueryTransaction(cmboText_combined_first_delete);
			}
		}

		lbl_results.Text = rows_affected.ToString() + " records removed for " +
			number_of_students.ToString() + " student(s) and " + lbox_Forms_selecteditems_count.ToString() + " form(s).";

		update_panel_main.Update();
	}
}
