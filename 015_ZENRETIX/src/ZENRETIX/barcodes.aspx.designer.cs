namespace ZENRETIX
{
    public partial class barcodes
    {
        protected progress ucProgress;
        protected global::System.Web.UI.UpdatePanel update_panel_search;
        protected global::System.Web.UI.WebControls.Label lbl_select;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_sequential;
        protected global::System.Web.UI.WebControls.Label lbl_student;
        protected global::System.Web.UI.WebControls.Label lbl_student_from;
        protected global::System.Web.UI.WebControls.TextBox txt_student_from;
        protected global::System.Web.UI.WebControls.Label lbl_student_to;
        protected global::System.Web.UI.WebControls.TextBox txt_student_to;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_grade;
        protected global::System.Web.UI.WebControls.Label lbl_grade;
        protected global::System.Web.UI.WebControls.Label lbl_grade_from;
        protected global::System.Web.UI.WebControls.DropDownList ddl_grade_from;
        protected global::System.Web.UI.WebControls.Label lbl_grade_to;
        protected global::System.Web.UI.WebControls.DropDownList ddl_grade_to;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_advisor;
        protected global::System.Web.UI.WebControls.Label lbl_advisor;
        protected global::System.Web.UI.WebControls.Label lbl_advisor_from;
        protected global::System.Web.UI.WebControls.TextBox txt_advisor_from;
        protected global::System.Web.UI.WebControls.Label lbl_advisor_to;
        protected global::System.Web.UI.WebControls.TextBox txt_advisor_to;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_random;
        protected global::System.Web.UI.WebControls.Label lbl_find;
        protected global::System.Web.UI.WebControls.TextBox txt_find;
        protected global::System.Web.UI.WebControls.ListBox lbox_student_names;
        protected global::System.Web.UI.WebControls.ListBox lbox_student_sub;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_course;
        protected global::System.Web.UI.WebControls.Label lbl_course;
        protected global::System.Web.UI.WebControls.DropDownList ddl_courses;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList ddl_barcode_id_field;
        protected global::System.Web.UI.WebControls.CheckBox cb_print_school_name;
        protected global::System.Web.UI.WebControls.CheckBox cb_print_barcode_id;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList ddl_font_size;
        protected global::System.Web.UI.WebControls.Label lbl_starting_column;
        protected global::System.Web.UI.WebControls.DropDownList ddl_starting_column;
        protected global::System.Web.UI.WebControls.Label lbl_starting_row;
        protected global::System.Web.UI.WebControls.DropDownList ddl_starting_row;
        protected global::System.Web.UI.WebControls.Label lbl_print_reminder;
        protected global::System.Web.UI.WebControls.Button btn_print;
    }
}
