/*
 * Builds a PDF of low-balance lunch notices from the options on a web form and sends it to the
 * browser as a download. Do_low_balance_notices_print reads filters and options from the content
 * placeholder, has GetMainData fetch the matching rows, and passes those rows with the open
 * iTextSharp document and writer to LunchLowBalanceNotices, which fills the document. The PDF is
 * written to a temp file, streamed in the response and then deleted. When no rows match, a
 * client-side alert is registered instead and the temp file is thrown away.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using BririVio;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Web.UI.WebControls.WebParts;
using HtmlAgilityPack;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;


public partial class low_balance_notices_print
{
	/// <summary>
	/// Static, so one value is shared by all instances in the process; it is reassigned from the
	/// incoming placeholder at the start of each call.
	/// </summary>
	public static ContentPlaceHolder cph;
    public static string hdn_emails_sent_counter;
    public static string hdn_calls_sent_counter;


	/// <summary>
	/// school_year_as_of_fall is the calendar year in which the school year begins, used both as a
	/// query parameter and to build the two-digit label.
	/// </summary>
	public void Do_low_balance_notices_print(ContentPlaceHolder incph,Int16 school_year_as_of_fall)
    {
        cph = incph;

        CurrentUserSettings currUserPriv = CurrentUserSettings.GetCurrentUserPriv(9);
        // Reads the user object kept in session under "currUserObject"; its name and ID are passed
        // on to the notice builder.
        CurrentUserSettings cus = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
        string currentUserName = cus.UserName;
        int currentUserID = cus.UserID;

        MySql.Data.MySqlClient.MySqlConnection cn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Two-digit start and end years side by side, e.g. 2023 gives 23 and 24, so "2324"; 1999
        // gives "9900".
        string cur_sy_label = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall+1) %100);


        RadioButtonList rb_select = (RadioButtonList)cph.FindControl("rbl_select");
        string rbl_select = rb_select.SelectedValue;
        string rbl_select_text = rb_select.SelectedItem.Text;

        string txt_days = ((TextBox)cph.FindControl("txt_days")).Text;
        string txt_balance = ((TextBox)cph.FindControl("txt_balance")).Text;
        string txt_balance_reduced = ((TextBox)cph.FindControl("txt_balance_reduced")).Text;

        ListBox student_list = (ListBox)cph.FindControl("lbox_student_sub");
        string sub_ids = "";

        string rbl_sort = ((RadioButtonList)cph.FindControl("rbl_sort")).SelectedValue;


        RadioButtonList rbl_form_height = (RadioButtonList)cph.FindControl("rbl_form_height");
        string form_height = rbl_form_height.SelectedValue;
        string form_height_text = rbl_form_height.SelectedItem.Text;

        bool email_notice = ((CheckBox)cph.FindControl("cb_email")).Checked;
        bool phone_call_notice = ((CheckBox)cph.FindControl("cb_phone_call")).Checked;
        string msgScheduleTime = ((RadioButtonList)cph.FindControl("rbl_scheduleTime")).SelectedValue;
        DateTime? msgScheduleDate = ((RadDatePicker)cph.FindControl("rad_ScheduleDate_message")).SelectedDate;
        TimeSpan? msgScheduleTimeRad = ((RadTimePicker)cph.FindControl("rad_ScheduleTime_message")).SelectedTime;
        string notice_reply_to_email = ((TextBox)cph.FindControl("txt_reply_to")).Text;

        bool include_inactive = ((CheckBox)cph.FindControl("cb_inactive_students")).Checked;

        DropDownList ddl_bldg = (DropDownList)cph.FindControl("ddl_building");
        string building_ID = ddl_bldg.SelectedValue;
        string building_Name = ddl_bldg.SelectedItem.Text;

        string lunch_message = ((TextBox)cph.FindControl("txt_lunch_notice_message")).Text;

        string districtAddress = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // In mode "R" the values of the listed items are joined into a comma list, e.g. 12, 15 and
        // 20 become "12,15,20"; in other modes sub_ids stays empty.
        if (rbl_select == "R" && student_list.Items.Count > 0)
        {
            string subID = "";
            for (int x = 0; x < student_list.Items.Count; x++)
            {
                subID = student_list.Items[x].Value;
                sub_ids = sub_ids + subID + ",";
            }
            // The Count > 0 check means at least one trailing comma exists to remove.
            sub_ids = sub_ids.Remove(sub_ids.Length - 1, 1);
        }

        DataTable submissions = GetMainData(school_year_as_of_fall, rbl_select, txt_days, txt_balance, txt_balance_reduced, sub_ids, rbl_sort, include_inactive, building_ID, cur_sy_label, cn);

        Document document = new Document();

        string pdfName = "LowBalanceNotice.pdf";
        // GetTempFileName creates an empty, uniquely named file, which FileMode.Create then
        // truncates and reopens for writing.
        string file = Path.GetTempFileName();

        FileStream fs = new FileStream(file, FileMode.Create);
        // The writer binds the document to the file stream; the document has to be opened after
        // this and before any content is added.
        PdfWriter wri = PdfWriter.GetInstance(document, fs);

        if (submissions.Rows.Count > 0)
        {
            document.Open();
            // The filled document is returned and reassigned here before being closed.
            document = LunchLowBalanceNotices(submissions, school_year_as_of_fall, rbl_select, txt_days, txt_balance, txt_balance_reduced, form_height, email_notice, phone_call_notice, msgScheduleTime, msgScheduleDate, msgScheduleTimeRad, notice_reply_to_email, include_inactive, lunch_message, currentUserID, currentUserName, building_Name, building_ID, districtAddress, cur_sy_label, cn, document, wri);
            ///////////////////CLOSE DOCUMENT////////////////////     
            document.Close();

            FileInfo fileInformation = new FileInfo(file);

            HttpContext.Current.Response.Clear();
            // The download always carries this fixed name, whatever the temp file is called.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + pdfName);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(fileInformation.FullName);
            HttpContext.Current.Response.Flush();
            // The temp file is deleted after the flush but before End, since End stops the request
            // and nothing after it would run.
            fileInformation.Delete();
            HttpContext.Current.Response.End();
        }
        else if (submissions.Rows.Count == 0)
        {

            float fergus = 1.2F;
            document.Open();

            // The alert is queued to run in the browser when the page renders.
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No notices matched the selection criteria.'); </script>", false);

            // A single-period paragraph with leading 1.2 is added because iTextSharp raises an
            // error when an opened document with no pages is closed.
            document.Add(new Paragraph(fergus, "."));
            document.Close();
            FileInfo fileInformation = new FileInfo(file);
            // The empty PDF is discarded without being sent.
            fileInformation.Delete();
        }
    }
}
