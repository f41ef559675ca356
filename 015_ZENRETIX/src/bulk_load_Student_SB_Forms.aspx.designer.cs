using ZENRETIXUserControls;

public partial class bulk_load_Student_SB_Forms
{
	protected progress ucProgress;
	protected System.Web.UI.UpdatePanel update_panel_main;
	protected System.Web.UI.WebControls.Label lbl_form_selection;
	protected System.Web.UI.WebControls.ListBox lbox_Forms;
	protected System.Web.UI.WebControls.RadioButtonList rbl_select;
	protected System.Web.UI.WebControls.PlaceHolder ph_grade;
	protected System.Web.UI.WebControls.Label lbl_grade;
	protected System.Web.UI.WebControls.DropDownList ddl_grade;
	protected System.Web.UI.WebControls.Label lbl_gender;
	protected System.Web.UI.WebControls.DropDownList ddl_gender;
	protected System.Web.UI.WebControls.PlaceHolder ph_advisor;
	protected System.Web.UI.WebControls.Label lbl_advisor;
	protected System.Web.UI.WebControls.DropDownList ddl_advisor;
	protected System.Web.UI.WebControls.PlaceHolder ph_random;
	protected System.Web.UI.WebControls.Label lbl_find;
	protected System.Web.UI.WebControls.TextBox txt_find;
	protected System.Web.UI.WebControls.Label lbl_students;
	protected System.Web.UI.WebControls.ListBox lbox_student_names;
	protected System.Web.UI.WebControls.ListBox lbox_student_sub;
	protected System.Web.UI.WebControls.Label lbl_selected_Forms;
	protected System.Web.UI.WebControls.ListBox lbox_selected_courses;
	protected System.Web.UI.WebControls.Label lbl_results;
	protected System.Web.UI.WebControls.Button btn_load;
	protected System.Web.UI.WebControls.Button btn_unload;
}
