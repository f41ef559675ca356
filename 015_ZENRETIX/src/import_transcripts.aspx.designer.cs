public partial class import_transcripts
{
    protected System.Web.UI.WebControls.Label lbl_source_column;
    protected System.Web.UI.WebControls.Label lbl_destination_column;
    protected System.Web.UI.WebControls.Label lbl_source_building;
    protected System.Web.UI.WebControls.TextBox txt_source_building;
    protected System.Web.UI.WebControls.Label lbl_destination_building;
    protected System.Web.UI.WebControls.TextBox txt_destination_building;
    protected System.Web.UI.WebControls.Label lbl_source_db;
    protected System.Web.UI.WebControls.TextBox txt_source_db;
    protected System.Web.UI.WebControls.Label lbl_destination_db;
    protected System.Web.UI.WebControls.TextBox txt_destination_db;
    protected System.Web.UI.WebControls.RadioButtonList rbl_import_years_select;
    protected System.Web.UI.WebControls.PlaceHolder ph_select;
    protected System.Web.UI.WebControls.DropDownList ddl_year_select;
    protected System.Web.UI.WebControls.Button btn_import;
    protected System.Web.UI.WebControls.Label lbl_import_status;
    protected System.Web.UI.WebControls.Label lbl_results_students_created;
}
