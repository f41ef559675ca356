namespace ZENRETIX
{
    public partial class MessageCenter_Status
    {
        protected global::System.Web.UI.WebControls.Label lbl_disclaimer;
        protected global::System.Web.UI.WebControls.Label lbl_messageTypeddl;
        protected global::System.Web.UI.WebControls.DropDownList ddl_MessageType;
        protected global::System.Web.UI.WebControls.Label lbl_date;
        protected global::Telerik.Web.UI.RadDatePicker rad_date;
        protected global::System.Web.UI.WebControls.Label lbl_limit;
        protected global::System.Web.UI.WebControls.DropDownList ddl_limitMessage;
        protected global::System.Web.UI.WebControls.Panel pnl_queued_messages;
        protected global::System.Web.UI.UpdatePanel update_pnl_main;
        protected global::Telerik.Web.UI.RadListView rlv_message_Queue;
        protected global::System.Web.UI.UpdatePanel update_panel_links;
        protected global::System.Web.UI.WebControls.LinkButton lbl_Message_Center;
    }
}
