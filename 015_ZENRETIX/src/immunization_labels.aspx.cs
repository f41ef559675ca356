/*
 * Builds a page for choosing which students get immunization labels. It offers four ways to choose
 * them: a sequential range, a hand-picked list, a grade range or an advisor range. The first load
 * sets the print top margin from a saved preference, wires a client-side list search and starts in
 * grade mode. The radio list drives ManageSelect, which shows one panel and reloads or clears its
 * inputs. Printing hands the master page's main content placeholder to immunization_labels_output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using PrireTia;
using NorleTro;

public partial class immunization_labels : System.Web.UI.Page
{

	protected void Page_Load(object sender, EventArgs e)
	{
		// Registered on every load, so the print button always triggers a full postback rather
		// than a partial ScriptManager update.
		ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_print_label);
		if ((!this.Page.IsPostBack))
		{
			CurrentUserSettings.GetCurrentUserPriv(5);
			// The preference is read for the session's schoolSpecsYear plus one, and falls back to
			// "0.0" if nothing is saved.
			this.txt_top_margin.Text = Common.LoadPreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "immunization_labels_top", "0.0");
			string txt_find_id = this.txt_find.ClientID.ToString();
			string lst_student_names_id = this.lbox_student_names.ClientID.ToString();
			// Client IDs are used because the browser-side ListBoxFind needs the rendered element
			// ids, not the server ids.
			this.txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_id + "' , '" + lst_student_names_id + "');");
			// Grade mode is the default, so ManageSelect loads the grade lists on first view.
			this.rbl_select.SelectedValue = "G";
			this.ManageSelect();
		}
	}

	protected void LoadStudents()
	{
		this.lbox_student_names.DataTextField = "FullName";
		this.lbox_student_names.DataValueField = "StudentID";
		var bStudentsQuit = true;
		DataTable dt_students;
		// District login lists students across the district, otherwise only the current building.
		if (Lic_Specs.LoggedIntoDistrict())
		{
			dt_students = Student.LoadStudentNamesDistrict(bStudentsQuit, true, true);
		}
		else
		{
			dt_students = Student.LoadStudentNamesBuilding(bStudentsQuit, true, true);
		}
		this.lbox_student_names.DataSource = dt_students;
		this.lbox_student_names.DataBind();
	}

	protected void LoadGrades()
	{
		DataTable dt_grades = new DataTable();
		if (Lic_Specs.LoggedIntoDistrict())
		{
			dt_grades = Student.LoadGradesAllDistrict(false);
		}
		else
		{
			dt_grades = Student.LoadGradesAllBuilding(false);
		}
		// Both dropdowns bind the same table; "from" starts at the first grade and "to" at the
		// last, so the default covers every grade.
		this.ddl_grade_from.DataTextField = "Grade";
		this.ddl_grade_from.DataValueField = "GradeNumber";
		this.ddl_grade_from.DataSource = dt_grades;
		this.ddl_grade_from.DataBind();
		this.ddl_grade_from.SelectedIndex = 0;
		this.ddl_grade_to.DataTextField = "Grade";
		this.ddl_grade_to.DataValueField = "GradeNumber";
		this.ddl_grade_to.DataSource = dt_grades;
		this.ddl_grade_to.DataBind();
		this.ddl_grade_to.SelectedIndex = (this.ddl_grade_to.Items.Count - 1);
	}

	protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		this.ManageSelect();
	}

	protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
	{
		string strValue = this.lbox_student_names.SelectedItem.Value;
		string strText = this.lbox_student_names.SelectedItem.Text;
		ListItem oItem = new ListItem();
		oItem.Value = strValue;
		oItem.Text = strText;
		// Every click appends a copy of the chosen student to the picked list.
		this.lbox_student_sub.Items.Add(oItem);
		this.lbox_student_sub.DataBind();
	}

	protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
	{
		string strValue = this.lbox_student_sub.SelectedItem.Value;
		string strText = this.lbox_student_sub.SelectedItem.Text;
		ListItem oItem = new ListItem();
		oItem.Value = strValue;
		oItem.Text = strText;
		// A fresh ListItem works here because ListItem equality compares Value and Text, so the
		// first matching entry is removed.
		this.lbox_student_sub.Items.Remove(oItem);
	}

	protected void ManageSelect()
	{
		string rbl_mode = this.rbl_select.SelectedValue.ToString();

		// Any value other than S, R, G or A leaves the panels unchanged.
		switch (rbl_mode)
		{
			case "S":
				this.ph_sequential.Visible = true;
				this.txt_student_from.Text = "";
				this.txt_student_to.Text = "";
				this.ph_random.Visible = false;
				this.ph_grade.Visible = false;
				this.ph_advisor.Visible = false;
				break;
			case "R":
				this.ph_sequential.Visible = false;
				this.ph_random.Visible = true;
				// Entering hand-picked mode clears any earlier picks before reloading the full
				// student list.
				this.lbox_student_sub.Items.Clear();
				this.LoadStudents();
				this.ph_grade.Visible = false;
				this.ph_advisor.Visible = false;
				break;
			case "G":
				this.ph_sequential.Visible = false;
				this.ph_random.Visible = false;
				this.ph_grade.Visible = true;
				this.ph_advisor.Visible = false;
				this.LoadGrades();
				break;
			case "A":
				this.ph_sequential.Visible = false;
				this.ph_random.Visible = false;
				this.ph_grade.Visible = false;
				this.ph_advisor.Visible = true;
				this.txt_advisor_from.Text = "";
				this.txt_advisor_to.Text = "";
				break;
		}
	}

	protected void btn_print_label_Click(object sender, EventArgs e)
	{
		immunization_labels_output meo = new immunization_labels_output();
		meo.Do_immunization_labels_output((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"));

	}

}
