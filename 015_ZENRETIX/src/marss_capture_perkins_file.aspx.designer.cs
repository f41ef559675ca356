public partial class marss_capture_perkins_file
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected System.Web.UI.WebControls.PlaceHolder ph_resident_district;
    protected System.Web.UI.WebControls.Label lbl_resident_district;
    protected System.Web.UI.WebControls.DropDownList ddl_resident_district;
    protected System.Web.UI.WebControls.Label lbl_school;
    protected System.Web.UI.WebControls.DropDownList ddl_school;
    protected System.Web.UI.WebControls.Button btn_search;
}
