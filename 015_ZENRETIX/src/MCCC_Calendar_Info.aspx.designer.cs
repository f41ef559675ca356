public partial class MCCC_Calendar_Info
{
    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label Label3;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_export_enabled;

    protected global::System.Web.UI.WebControls.Button btn_print_errors;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_0910;

    protected global::System.Web.UI.WebControls.Label lbl_message_0910;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1011;

    protected global::System.Web.UI.WebControls.Label lbl_message_1011;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1112;

    protected global::System.Web.UI.WebControls.Label lbl_message_1112;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1213;

    protected global::System.Web.UI.WebControls.Label lbl_message_1213;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1314;

    protected global::System.Web.UI.WebControls.Label lbl_message_1314;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1415;

    protected global::System.Web.UI.WebControls.Label lbl_message_1415;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1516;

    protected global::System.Web.UI.WebControls.Label lbl_message_1516;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1617;

    protected global::System.Web.UI.WebControls.Label lbl_message_1617;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1718;

    protected global::System.Web.UI.WebControls.Label lbl_message_1718;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1819;

    protected global::System.Web.UI.WebControls.Label lbl_message_1819;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1920;

    protected global::System.Web.UI.WebControls.Label lbl_message_1920;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2021;

    protected global::System.Web.UI.WebControls.Label lbl_message_2021;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2122;

    protected global::System.Web.UI.WebControls.Label lbl_message_2122;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2223;

    protected global::System.Web.UI.WebControls.Label lbl_message_2223;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2324;

    protected global::System.Web.UI.WebControls.Label lbl_message_2324;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2425;

    protected global::System.Web.UI.WebControls.Label lbl_message_2425;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2526;

    protected global::System.Web.UI.WebControls.Label lbl_message_2526;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2627;

    protected global::System.Web.UI.WebControls.Label lbl_message_2627;

    protected global::System.Web.UI.UpdatePanel update_panel_summary;

    protected global::System.Web.UI.WebControls.Panel pnl_summary;

    protected global::System.Web.UI.WebControls.Label lbl_summary;

    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
}
