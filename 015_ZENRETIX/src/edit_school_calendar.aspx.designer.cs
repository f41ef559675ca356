public partial class edit_school_calendar
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::System.Web.UI.UpdatePanel update_panel;

    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

    protected global::Telerik.Web.UI.RadCalendar RadCalendar1;

    protected global::System.Web.UI.WebControls.Label lbl_current_date;

    protected global::System.Web.UI.WebControls.TextBox txt_school_news;

    protected global::System.Web.UI.WebControls.Button btn_save_news;
}
