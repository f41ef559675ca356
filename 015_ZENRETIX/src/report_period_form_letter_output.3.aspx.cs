/*
 * Builds an HTML audit record of one report period form letter email run and writes it to the
 * external communication detail log table. WriteToEmailLogFile takes the user from session and the
 * building from the license specs, and reads the form's choices through controls found in cph. It
 * turns the selected mode into a one-line summary, then walks _dtStudents and sorts each row that
 * has a valid contact address into a sent list or an unsent list. cph and _dtStudents must both be
 * populated before the call, because the method reads them without null checks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using GalmeNia;

public partial class report_period_form_letter_output : System.Web.UI.Page
{
    /// <summary>
    /// Container searched by every FindControl call in WriteToEmailLogFile; it must be assigned
    /// before that method runs, or each lookup throws a NullReferenceException.
    /// </summary>
    private ContentPlaceHolder cph;

    protected void WriteToEmailLogFile()
    {
        // The cast throws if the session entry is missing, so this method only works inside a
        // live, logged-in session.
        string sUser = ((CurrentUserSettings)Context.Session["currUserObject"]).UserName;
        string sDistrict = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string sBldgNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        RadioButtonList rblSelect = (RadioButtonList)cph.FindControl("rbl_select");
        DropDownList ddlGradeFrom = (DropDownList)cph.FindControl("ddl_grade_from");
        DropDownList ddlGradeTo = (DropDownList)cph.FindControl("ddl_grade_to");
        TextBox txtStudentFrom = (TextBox)cph.FindControl("txt_student_from");
        TextBox txtStudentTo = (TextBox)cph.FindControl("txt_student_to");
        TextBox txtAdvisorFrom = (TextBox)cph.FindControl("txt_advisor_from");
        TextBox txtAdvisorTo = (TextBox)cph.FindControl("txt_advisor_to");
        ListBox lbxSub = (ListBox)cph.FindControl("lbox_student_sub");
        CheckBox ckbSort = (CheckBox)cph.FindControl("ckbSort");
        CheckBox ckbPrint = (CheckBox)cph.FindControl("ckbPrint");
        CheckBox ckbPrintRec = (CheckBox)cph.FindControl("ckbPrintRec");
        DropDownList ddlSelectForm = (DropDownList)cph.FindControl("ddl_select_form");
        // Read early because it serves both as the logged Reply To value and as the fallback
        // sender address below.
        string sReplyEmailAddress = ((TextBox)cph.FindControl("txt_reply_to")).Text;
        TextBox txtCc = (TextBox)cph.FindControl("txt_cc");
        TextBox txtBcc = (TextBox)cph.FindControl("txt_bcc");

        // Takes the sender from the first admin settings row; an empty settings table throws here.
        string sAdminEmail = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        if (!Common_thread_safe.IsValidEmailAddress(sAdminEmail))
        {
            sAdminEmail = sReplyEmailAddress;               //Use the original 'Reply To' address if the Admin sender address is bad.
        }

        // Formats the session year as a span, so a stored year Y becomes "Y-(Y+1)"; a missing or
        // non-numeric session value makes Convert throw.
        string sYear = System.Convert.ToInt32(Context.Session["schoolSpecsYear"]).ToString() + "-" + (System.Convert.ToInt32(Context.Session["schoolSpecsYear"]) + 1).ToString();
        string sReportType = rblSelect.SelectedItem.Text;
        string sSelectedValue = rblSelect.SelectedValue;

        // Appends the range that matches the selected mode; an unmatched value leaves the label as
        // the bare radio item text.
        switch (sSelectedValue)
        {
            case "S":
                sReportType = sReportType + " - From:  " + txtStudentFrom.Text + " to:  " + txtStudentTo.Text;
                break;
            case "R":
                string sVal;
                string sIDs = "";
                // The guard matters: on an empty list, Remove would get index -1 and throw. With
                // values 12 and 34, the loop builds "12,34," and the trailing comma is trimmed to
                // give "12,34".
                if (lbxSub.Items.Count > 0)
                {
                    for (int i = 0; i < lbxSub.Items.Count; i++)
                    {
                        sVal = lbxSub.Items[i].Value;
                        sIDs = sIDs + sVal + ",";
                    }
                    sIDs = sIDs.Remove(sIDs.Length - 1, 1);
                }
                sReportType = sReportType + " - StudentIDs:  " + sIDs;
                break;
            case "G":
                // SelectedItem is null when a grade list has no selection, which would throw here.
                sReportType = sReportType + " - From:  " + ddlGradeFrom.SelectedItem.Text + " to:  " + ddlGradeTo.SelectedItem.Text;
                break;
            case "A":
                sReportType = sReportType + " - From:  " + txtAdvisorFrom.Text + " to: " + txtAdvisorTo.Text;
                break;
        }

        string sSentEmails = "";
        string sUnsentEmails = "";

        // Each row is one recipient whose send outcome was already recorded in EmailSent and
        // Reason before this method runs.
        foreach (DataRow drow in _dtStudents.Rows)
        {

            string sStudentEmail = "";
            string sStudentName = drow["ContactName"].ToString();
            // Each of the eight contact columns is checked on its own, and only valid addresses
            // are kept, each followed by ";". Valid first and third columns give "a;c;", with the
            // trailing semicolon kept.
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail1"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail1"].ToString() + ";";
            }
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail2"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail2"].ToString() + ";";
            }
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail3"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail3"].ToString() + ";";
            }
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail4"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail4"].ToString() + ";";
            }
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail5"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail5"].ToString() + ";";
            }
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail6"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail6"].ToString() + ";";
            }
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail7"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail7"].ToString() + ";";
            }
            if (Common_thread_safe.IsValidEmailAddress(drow["ContactEmail8"].ToString()))
            {
                sStudentEmail = sStudentEmail + drow["ContactEmail8"].ToString() + ";";
            }

            // Convert.ToBoolean throws on DBNull, so EmailSent must hold a value in every row.
            bool bEmailSent = System.Convert.ToBoolean(drow["EmailSent"]);
            string sSentReason = drow["Reason"].ToString().Trim();

            // A row with no valid address appears in neither list. A row flagged sent but carrying
            // a reason, or unsent with a blank reason, is also left out.
            if (sStudentEmail != "")
            {
                if (bEmailSent == true && sSentReason == "")
                {
                    // Names and addresses are HTML-encoded because they are concatenated straight
                    // into the log markup.
                    sSentEmails = sSentEmails + "<tr><td>" + HttpUtility.HtmlEncode(sStudentName) + ": " + HttpUtility.HtmlEncode(sStudentEmail) + "</td></tr>";
                }
                if (bEmailSent == false && sSentReason != "")
                {
                    sUnsentEmails = sUnsentEmails + "<tr><td>" + HttpUtility.HtmlEncode(sStudentName) + ": " + HttpUtility.HtmlEncode(sStudentEmail) + " - Reason: " + HttpUtility.HtmlEncode(sSentReason) + "</td></tr>";
                }
            }
        }

        string sLogText = "";
        // The building number is padded to three digits, so "7" becomes "007". The checkbox labels
        // go in unencoded, and Checked renders as "True" or "False". Unsent recipients are listed
        // before sent ones.
        sLogText = "<table>" + 
                        "<tr>" +
                            "<td><b>" + sYear + " " + sDistrict + "(" + sBldgNumber.PadLeft(3, '0') + ") Report Period Form Letter Emails sent by user: </b>" + HttpUtility.HtmlEncode(sUser) + ". </td>" +
                        "</tr>" +
                        "<tr>" + 
                            "<td><b>Selected:  </b>" + HttpUtility.HtmlEncode(sReportType) + "</td>" +
                        "</tr>" +
                        "<tr>" + 
                            "<td><b>Form:  </b>" + HttpUtility.HtmlEncode(ddlSelectForm.SelectedItem.Text) + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>" + ckbSort.Text + ":  </b>" + ckbSort.Checked + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>" + ckbPrintRec.Text + ":  </b>" + ckbPrintRec.Checked + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>" + ckbPrint.Text + ":  </b>" + ckbPrint.Checked + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>From:  </b>" + HttpUtility.HtmlEncode(sAdminEmail) + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>Reply To Address:  </b>" + HttpUtility.HtmlEncode(sReplyEmailAddress) + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>Cc: </b>" + HttpUtility.HtmlEncode(txtCc.Text) + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>Bcc: </b>" + HttpUtility.HtmlEncode(txtBcc.Text) + "</td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>Subject:  Report Period Form Letter " + "</b></td>" +
                        "</tr>" +
                        "<tr>" +
                            "<td><b>Listed names were NOT emailed due to an error:  </b></td>" +
                        "</tr>" +
                        sUnsentEmails +
                        "<tr>" +
                            "<td><b>Listed names were emailed:  </b></td>" +
                        "</tr>" +
                        sSentEmails +
                        "</table>";

        // Stores the finished HTML, tagged with the same padded building number and year span used
        // in the header, plus the acting user.
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, sBldgNumber.PadLeft(3, '0'), sYear, sLogText, 13, sUser);
    }
}
