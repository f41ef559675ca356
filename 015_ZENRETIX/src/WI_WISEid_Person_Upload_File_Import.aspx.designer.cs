public partial class WI_WISEid_Person_Upload_File_Import
{
    protected progress Progress1;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected System.Web.UI.WebControls.PlaceHolder ph_controls;
    protected System.Web.UI.WebControls.Label lbl_file_to_import_info;
    protected System.Web.UI.WebControls.Label lbl_files_to_merge;
    protected System.Web.UI.WebControls.FileUpload FileUpload1;
    protected System.Web.UI.WebControls.Button btn_import;
    protected System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected System.Web.UI.WebControls.Button bn_summary_print;
    protected System.Web.UI.WebControls.Button bn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_updated;
    protected System.Web.UI.WebControls.Repeater rpt_updated;
    protected System.Web.UI.WebControls.Label lbl_Existing_StateID_errors;
    protected System.Web.UI.WebControls.Repeater rpt_Existing_StateID_errors;
    protected System.Web.UI.WebControls.Label lbl_stu_not_found_errors;
    protected System.Web.UI.WebControls.Repeater rpt_stu_not_found_errors;
    protected System.Web.UI.WebControls.Label lbl_No_State_ID_in_import_record;
    protected System.Web.UI.WebControls.Repeater rpt_No_State_ID_in_import_record;
    protected System.Web.UI.WebControls.Label lbl_more_than_one_match;
    protected System.Web.UI.WebControls.Repeater rpt_more_than_one_match;
}
