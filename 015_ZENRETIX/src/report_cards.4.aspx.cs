/*
 * Code-behind for the report cards page. A search fills the student repeater from GenerateDataset
 * and unlocks the email and print options when rows come back. The email checkbox switches the
 * reply-to, cc, bcc, upload and message controls between editable and read-only, and print stays
 * off while email is on. Printing rebuilds the dataset and passes it to PrintPDF.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using BririVio;

using Telerik.Web.UI;
using GeneralFunctions;
using MySql.Data.MySqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Ionic.Zip;


public partial class report_cards : Page {

    /// <summary>
    /// An empty override skips ASP.NET's check that a control sits inside a server form, so
    /// controls can be rendered on their own without an exception.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control) { }


    protected void btn_search_Click(object sender, EventArgs e) {
        DataSet ds_grid = GenerateDataset(sender, e);

        rpt_student.DataSource = ds_grid.Tables[0].DefaultView;
        rpt_student.DataBind();

        // An empty result leaves these controls as they were; nothing here turns them off again.
        if (ds_grid.Tables[0].DefaultView.Count > 0) {
            cb_email.Enabled = true;
            cb_email_student.Enabled = true;
            btn_print.Enabled = true;
        }

        update_panel_data.Update();
    }

    protected void cb_email_CheckedChanged(object sender, EventArgs e) {
        if (cb_email.Checked) {
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;
            cb_email_student.Enabled = true;

            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;

            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;

            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;


            ph_email_message.Visible = true;

            // The editor is filled with the saved message for the current building's licence
            // number and the report-cards report ID.
            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Report_Cards));
            up_Email.Update();

            btn_print.Enabled = false;

        }
        else {
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;
            cb_email_student.Enabled = false;
            // Unchecking email also unchecks the student-email option and clears cc and bcc, so
            // old values are not kept.
            cb_email_student.Checked = false;

            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";

            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";

            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;

            ph_email_message.Visible = false;
            up_Email.Update();

            btn_print.Enabled = true;
        }
    }

    protected void btn_print_Click(object sender, EventArgs e) {
        CreateHtmlForTempTable();

        DataSet ds = GenerateDataset(sender, e);

        //Print the report
        PrintPDF(ds);
    }

}
