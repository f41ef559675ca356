public partial class exceptions_list_output
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel;
    protected global::System.Web.UI.WebControls.Label lbl_school_name;
    protected global::System.Web.UI.WebControls.Label lbl_school_address;
    protected global::System.Web.UI.WebControls.Label lbl_school_year;
    protected global::System.Web.UI.WebControls.Label lbl_todays_date;
    protected global::System.Web.UI.WebControls.GridView GridView_0;
    protected global::System.Web.UI.WebControls.Button btn_print;
}
