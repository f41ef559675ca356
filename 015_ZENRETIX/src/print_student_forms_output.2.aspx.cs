using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class print_student_forms_output: System.Web.UI.Page
{
  private ContentPlaceHolder cph;

  /// <summary>
  /// Only summarises and logs a run; it sends nothing itself. Each row of _dtStudents must already
  /// carry its send flags and reasons, because the sent and not-sent lists are built from those
  /// columns.
  /// </summary>
  protected void WriteToEmailLogFile()
  {
    //gather text to  write to log file
    String stUserName = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

    // CurrentBuildingSpecs is called once for the name and once again for the number, so both
    // values come from whatever it returns at each call.
    String lic_Name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
    String lic_Number = Lic_Specs.CurrentBuildingSpecs().lic_Number;

    RadioButtonList rbl_select = (RadioButtonList)cph.FindControl("rbl_select");

    DropDownList ddl_grade_from = (DropDownList)cph.FindControl("ddl_grade_from");
    DropDownList ddl_grade_to = (DropDownList)cph.FindControl("ddl_grade_to");

    TextBox txt_student_from = (TextBox)cph.FindControl("txt_student_from");
    TextBox txt_student_to = (TextBox)cph.FindControl("txt_student_to");
    TextBox txt_advisor_from = (TextBox)cph.FindControl("txt_advisor_from");
    TextBox txt_advisor_to = (TextBox)cph.FindControl("txt_advisor_to");

    ListBox lbox_student_sub = (ListBox)cph.FindControl("lbox_student_sub");

    CheckBox cb_sort = (CheckBox)cph.FindControl("cb_sort");
    CheckBox cb_print = (CheckBox)cph.FindControl("cb_print");
    CheckBox cb_printRec = (CheckBox)cph.FindControl("cb_printRec");
    CheckBox cb_email_student = (CheckBox)cph.FindControl("cb_email_student");

    DropDownList ddl_buildings = (DropDownList)cph.FindControl("ddl_buildings");
    ListBox lbox_DesignForms = (ListBox)cph.FindControl("lbox_DesignForms");
    // Only the text is kept, because it serves twice: as the sender fallback below and as the
    // Reply To row in the body.
    String txt_reply_to = ((TextBox)cph.FindControl("txt_reply_to")).Text;
    TextBox txt_cc = (TextBox)cph.FindControl("txt_cc");
    TextBox txt_bcc = (TextBox)cph.FindControl("txt_bcc");

    FileUpload fu1 = (FileUpload)cph.FindControl("FileUpload1");
    FileUpload fu2 = (FileUpload)cph.FindControl("FileUpload2");

    // Reads the sender from the first row of the admin settings. If that value fails
    // IsValidEmailAddress, the reply-to text is logged as the From address instead.
    string emailFrom = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
    if (!(GalmeNia.Common_thread_safe.IsValidEmailAddress(emailFrom))) { emailFrom = txt_reply_to; }

    // Converts the session year to a span. A session value of 5 gives "5-6", and a missing session
    // value converts to 0, giving "0-1".
    String s_schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

    // Starts with the chosen option's label; the switch then appends the range that belongs to
    // that option. Any value other than S, R, G or A leaves the label bare.
    String selected = rbl_select.SelectedItem.Text;
    float fileSize = 0;

    switch (rbl_select.SelectedValue)
    {
      case "S":
        selected += " - From:  " + HttpUtility.HtmlEncode(txt_student_from.Text) + " to:  " + HttpUtility.HtmlEncode(txt_student_to.Text);
        break;

      case "R":
        // Joins every item in the list box, not only the selected ones, with commas. Items 12 and
        // 40 give "12,40", and an empty list leaves the string empty.
        String sVals = "";

        if (lbox_student_sub.Items.Count > 0)
        {
          for (int i = 0; i < lbox_student_sub.Items.Count; i++)
          {
            String sVal = lbox_student_sub.Items[i].Value;
            sVals = sVals + sVal + ",";
          }

          // Drops the trailing comma left by the loop; the guard above keeps Remove from running
          // on an empty string.
          sVals = sVals.Remove(sVals.Length - 1, 1);
        }

        selected += " - StudentIDs:  " + HttpUtility.HtmlEncode(sVals);

        break;

      case "G":
        selected += " - From:  " + HttpUtility.HtmlEncode(ddl_grade_from.SelectedItem.Text) + " to:  " + HttpUtility.HtmlEncode(ddl_grade_to.SelectedItem.Text);
        break;

      case "A":
        selected += " - From:  " + HttpUtility.HtmlEncode(txt_advisor_from.Text) + " to: " + HttpUtility.HtmlEncode(txt_advisor_to.Text);
        break;
    }

    String emailsSent = "";
    String emailsNotSent = "";
    String attachments = "";

    String attachments2 = "";
    fileSize = 0;

    // ContentLength is in bytes, so fileSize holds the combined byte count of both uploads.
    if (fu1.HasFile)
    {
      fileSize = fileSize + fu1.PostedFile.ContentLength;
      attachments = HttpUtility.HtmlEncode(fu1.FileName);
    }

    if (fu2.HasFile)
    {
      fileSize = fileSize + fu2.PostedFile.ContentLength;
      attachments2 = HttpUtility.HtmlEncode(fu2.FileName);
    }

    // Each row can add up to two lines: one for its contacts and one for the student.
    for (int i = 0; i < _dtStudents.Rows.Count; i++)
    {
      String contactEmails = "";
      String contactName = _dtStudents.Rows[i]["ContactName"].ToString();

      // Each of the eight contact columns that passes IsValidEmailAddress is appended with a
      // trailing semicolon, so two valid addresses give "a;b;". Invalid or blank columns are
      // skipped.
      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail1"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail1"].ToString() + ";";
      }

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail2"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail2"].ToString() + ";";
      }

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail3"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail3"].ToString() + ";";
      }

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail4"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail4"].ToString() + ";";
      }

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail5"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail5"].ToString() + ";";
      }

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail6"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail6"].ToString() + ";";
      }

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail7"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail7"].ToString() + ";";
      }


      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail8"].ToString())))
      {
        contactEmails = contactEmails + _dtStudents.Rows[i]["ContactEmail8"].ToString() + ";";
      }


      // A row is listed only if it has at least one valid address. It goes to the sent list when
      // the flag is true and the reason is blank, and to the not-sent list when the flag is false
      // and a reason exists. A true flag with a reason, or a false flag with no reason, lands in
      // neither list.
      bool contactEmailSent = Convert.ToBoolean(_dtStudents.Rows[i]["ContactEmailSent"]);
      String contactEmailError = _dtStudents.Rows[i]["ContactReason"].ToString().Trim();

      if (contactEmails != "")
      {
        if ((contactEmailSent == true) && (contactEmailError == ""))
        {
          emailsSent = emailsSent + "<tr><td>" + HttpUtility.HtmlEncode(contactName) + ": " + HttpUtility.HtmlEncode(contactEmails) + "</td></tr>";
        }
        if ((contactEmailSent == false) && (contactEmailError != ""))
        {
          emailsNotSent = emailsNotSent + "<tr><td>" + HttpUtility.HtmlEncode(contactName) + ": " + HttpUtility.HtmlEncode(contactEmails) + " - Reason: " + HttpUtility.HtmlEncode(contactEmailError) + "</td></tr>";
        }
      }

      //Student

      String studentEmails = "";
      // The student line follows the same rules, using LFName and the two student email columns.
      String studentName = _dtStudents.Rows[i]["LFName"].ToString();

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail1"].ToString())))
      {
        studentEmails = studentEmails + _dtStudents.Rows[i]["StudentEmail1"].ToString() + ";";
      }

      if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail2"].ToString())))
      {
        studentEmails = studentEmails + _dtStudents.Rows[i]["StudentEmail2"].ToString() + ";";
      }

      bool studentEmailSent = Convert.ToBoolean(_dtStudents.Rows[i]["StudentEmailSent"]);
      String studentEmailError = _dtStudents.Rows[i]["StudentReason"].ToString().Trim();

      if (studentEmails != "")
      {
        if ((studentEmailSent == true) && (studentEmailError == ""))
        {
          emailsSent = emailsSent + "<tr><td>" + HttpUtility.HtmlEncode(studentName) + ": " + HttpUtility.HtmlEncode(studentEmails) + "</td></tr>";
        }
        if ((studentEmailSent == false) && (studentEmailError != ""))
        {
          emailsNotSent = emailsNotSent + "<tr><td>" + HttpUtility.HtmlEncode(studentName) + ": " + HttpUtility.HtmlEncode(studentEmails) + " - Reason: " + HttpUtility.HtmlEncode(studentEmailError) + "</td></tr>";
        }
      }

    }

    // Gives "a.pdf,b.doc" when both uploads have files, one name when only one has, and "None."
    // when neither has.
    String attachmentList = "";

    if (attachments != "")
    {
      attachmentList = attachmentList + attachments + ",";
    }

    if (attachments2 != "")
    {
      attachmentList = attachmentList + attachments2 + ",";
    }

    if (attachmentList != "")
    {
      attachmentList = attachmentList.Remove(attachmentList.Length - 1, 1);
    }
    else
    {
      attachmentList = "None.";
    }

    // selected is not encoded again here because its user-entered parts were encoded in the
    // switch. The checkbox captions go in as is, except cb_printRec, which passes through
    // StringCleaner. The file size divides bytes by 1000000 in float math, so 2500000 bytes shows
    // as "2.5 MB"; the 20 MB figure is fixed text. Not-sent rows come before sent rows.
    string bodyText1 = "<table><tr><td><b>" + s_schoolYear + " " + HttpUtility.HtmlEncode(lic_Name) + "(" + HttpUtility.HtmlEncode(lic_Number.PadLeft(3, '0')) + ") Student Info Forms Emails sent by user: </b>" + HttpUtility.HtmlEncode(stUserName) + ". </td></tr>" +
                         "<tr><td><b>Selected:  </b>" + selected + "</td></tr>" +
                         "<tr><td><b>School:  </b>" + HttpUtility.HtmlEncode(ddl_buildings.SelectedItem.Text) + "</td></tr>" +
                         "<tr><td><b>Form:  </b>" + HttpUtility.HtmlEncode(lbox_DesignForms.SelectedItem.Text) + "</td></tr>" +
                         "<tr><td><b>" + cb_sort.Text + ":  </b>" + cb_sort.Checked.ToString() + "</td></tr>" +
                         "<tr><td><b>" + GalmeNia.Common_thread_safe.StringCleaner(cb_printRec.Text) + ":  </b>" + cb_printRec.Checked.ToString() + "</td></tr>" +
                         "<tr><td><b>" + cb_print.Text + ":  </b>" + cb_print.Checked.ToString() + "</td></tr>" +
                         "<tr><td><b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked.ToString() + "</td></tr>" +
                         "<tr><td><b>From:  </b>" + HttpUtility.HtmlEncode(emailFrom) + "</td></tr>" +
                         "<tr><td><b>Reply To Address:  </b>" + HttpUtility.HtmlEncode(txt_reply_to) + "</td></tr>" +
                         "<tr><td><b>Cc: </b>" + HttpUtility.HtmlEncode(txt_cc.Text) + "</td></tr>" +
                         "<tr><td><b>Bcc: </b>" + HttpUtility.HtmlEncode(txt_bcc.Text) + "</td></tr>" +
                         "<tr><td><b>Subject:  Student Info Forms </b></td></tr>" +
                         "<tr><td><b>Attachment(s):  </b>" + attachmentList + "</td></tr>" +
                         "<tr><td><b>File Size:  </b>" + (fileSize / 1000000).ToString() + " MB (20 MB max)</td></tr>" +
                         "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + emailsNotSent + "" +
                         "<tr><td><b>Listed names were emailed:  </b></td></tr>" + emailsSent + "</table>";

    // PadLeft widens the license number to three digits, so "7" becomes "007"; longer numbers are
    // left as they are. The same padded value appears in the body heading above.
    SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, lic_Number.PadLeft(3, '0'), s_schoolYear, (string)bodyText1, 3, stUserName);
  }

}
