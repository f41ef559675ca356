public partial class student_data_print
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_student_general_data_header;

    protected global::System.Web.UI.WebControls.Label lbl_header1;

    protected global::System.Web.UI.WebControls.Repeater rpt_students;
}
