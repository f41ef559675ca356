using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TelmeLio;
using PrireTia;
using GalmeNia;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Web;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    protected void btn_print_formal_doc(object sender, EventArgs e)
    {
        // the three table name strings are hard-coded here:  they're shared and unlikely to change
        string contactsTablename = "Contacts";
        string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRefTablename = "StuContactRef";

        // load Session values
        int currentSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // gather school name for the top line of the letter
        string lic_Name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string lic_Address = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string lic_City = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " 
            + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        Lic_Specs abld = Lic_Specs.GetABuildingSpecsByIndex(0);

        string todayZenretixString = Convert.ToInt32(DateTime.Now.Date.Month) + "/" + Convert.ToInt32(DateTime.Now.Date.Day) + "/" + Convert.ToInt32(DateTime.Now.Date.Year);

        String topLine = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
        String firstLine = "Dear Parent/Guardian:";

        String s_sign_name = txt_sign_name.Text;

        String s_email = txt_email.Text;
        String s_phone_num = txt_phone_number.Text;
        String s_title = txt_title.Text;

        // adding a formatting block to type in hyphens when 10 digits are typed
        string s_SplittingString = s_phone_num;
        if (s_phone_num.Length == 10)
        {
            string newStart = s_phone_num.Substring(0, 3);
            string newMid = s_phone_num.Substring(3, 3);
            string newEnd = s_phone_num.Substring(6, 4);
            s_SplittingString = newStart + "-" + newMid + "-" + newEnd;
        }

        string s_princ_name = Common_thread_safe.StringCleaner(s_sign_name);
        string s_princ_Email = Common_thread_safe.StringCleaner(s_email);
        string s_princ_phone = Common_thread_safe.StringCleaner(s_phone_num);
        string s_princ_title = Common_thread_safe.StringCleaner(s_title);

        // save these four preferences based on what's in the 4 textboxes when the button is clicked
        //     next time we load the form, the values will be automatically retrieved from the preferences
        Common.SavePreference("Principal_Name", s_princ_name);
        Common.SavePreference("Office_Email", s_princ_Email);
        Common.SavePreference("Office_Phone", s_princ_phone);
        Common.SavePreference("Title", s_princ_title);

        String sincerely = "Sincerely,";

        String body = txt_body.Text;

        // grab the student ID from the label
        string out_file = "DisciplineLetter.pdf";
        string studentId = lbl_student_id_data.Text.Trim();

        if (!IsAllDigits(studentId))
        {
            return;
        }

        // find the StuRefNum of the child
        string q = "SELECT * FROM " + studentsTablename + " WHERE StudentID = " + studentId;
        DataTable dtStu = DataAccess.RunSqlQuerywithDataTable(q);
        string stuRefNum = dtStu.Rows[0]["StuRefNum"].ToString();

        // build the query to get contact data
        string contactsQuery = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* " + "FROM " +
             studentsTablename + " s2 JOIN " +
            stuContactRefTablename + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTablename +
            " c ON scr2.FamRefNum = c.FamRefNum " +
            "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = '" + stuRefNum + "';";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(contactsQuery);

        string address = "";
        string city = "";
        string state = "";
        string zip = "";
        string email = "";   // only 1 is populated

        Document doc = new Document(PageSize.LETTER);
        string file_path = System.IO.Path.GetTempFileName();

        System.IO.FileStream output_file = new System.IO.FileStream(file_path, System.IO.FileMode.Create);

        PdfWriter writer = PdfWriter.GetInstance(doc, output_file);

        doc.Open();

        if (dt.Rows.Count != 0)   // if there is a contact record in the database, go ahead to write the fomal doc
        {
            for (int counter = 0; counter < dt.Rows.Count; counter++)
            {
                Boolean includeInMailings = Convert.ToBoolean(dt.Rows[counter]["IsIncludeInMailings"]);

                // award letter shows all records in contacts table if this is true
                if (includeInMailings == true)
                {
                    string fname = dt.Rows[counter]["FirstName"].ToString();
                    string lname = dt.Rows[counter]["LastName"].ToString();
                    string fullname = fname + " " + lname;
                    address = dt.Rows[counter]["Address"].ToString();
                    city = dt.Rows[counter]["City"].ToString();
                    state = dt.Rows[counter]["State"].ToString();
                    zip = dt.Rows[counter]["Zip"].ToString();
                    email = dt.Rows[counter]["Email"].ToString();

                    //Create the fonts we will use
                    Font normalFontA = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
                    float fontSize = 10f;
                    float space = 1.2f * fontSize;
                    float multipliedLeading = 1.2f;

                    Font normalFont = FontFactory.GetFont("Times-Roman", fontSize, Font.NORMAL);

                    //write the top header centered
                    Paragraph headerA = new Paragraph(topLine, normalFontA);
                    headerA.Alignment = 1;
                    headerA.MultipliedLeading = multipliedLeading;
                    doc.Add(headerA);

                    doc.Add(new Paragraph(space, "\n"));

                    //school data centered
                    Paragraph schoolName = new Paragraph(lic_Name, normalFont);
                    schoolName.Alignment = 1;
                    schoolName.MultipliedLeading = multipliedLeading;
                    doc.Add(schoolName);

                    Paragraph schoolAddress = new Paragraph(lic_Address, normalFont);
                    schoolAddress.Alignment = 1;
                    schoolAddress.MultipliedLeading = multipliedLeading;
                    doc.Add(schoolAddress);

                    Paragraph schoolCity = new Paragraph(lic_City, normalFont);
                    schoolCity.Alignment = 1;
                    schoolCity.MultipliedLeading = multipliedLeading;
                    doc.Add(schoolCity);

                    doc.Add(new Paragraph(space, "\n"));

                    //Add the right-aligned date
                    Paragraph letterDate = new Paragraph(todayZenretixString, normalFont);
                    letterDate.Alignment = 2;
                    doc.Add(letterDate);

                    doc.Add(new Paragraph(space, "\n"));

                    //contact name, details and 1st line
                    Paragraph contactName = new Paragraph(fullname, normalFont);
                    contactName.Alignment = 0;
                    contactName.MultipliedLeading = multipliedLeading;
                    contactName.SpacingBefore = writer.GetVerticalPosition(false) - 605;
                    contactName.IndentationLeft = 30;
                    doc.Add(contactName);     // the window envelope address block will emerge into view

                    Paragraph contactAddress = new Paragraph(address, normalFont);
                    contactAddress.Alignment = 0;
                    contactAddress.MultipliedLeading = multipliedLeading;
                    contactAddress.IndentationLeft = 30;
                    doc.Add(contactAddress);

                    Paragraph contactCityStateZip = new Paragraph(city + " " + state + " " + zip, normalFont);
                    contactCityStateZip.Alignment = 0;
                    contactCityStateZip.MultipliedLeading = multipliedLeading;
                    contactCityStateZip.IndentationLeft = 30;
                    doc.Add(contactCityStateZip);

                    Paragraph contactEmail = new Paragraph(email, normalFont);
                    contactEmail.Alignment = 0;
                    contactEmail.MultipliedLeading = multipliedLeading;
                    contactEmail.IndentationLeft = 30;
                    doc.Add(contactEmail);

                    doc.Add(new Paragraph(space, "\n"));

                    Paragraph firstLineParam = new Paragraph(firstLine, normalFont);
                    firstLineParam.Alignment = 0;
                    firstLineParam.MultipliedLeading = multipliedLeading;
                    doc.Add(firstLineParam);

                    doc.Add(new Paragraph(space, "\n"));

                    Paragraph bodyPara = new Paragraph(body, normalFont);
                    bodyPara.Alignment = 0;
                    bodyPara.MultipliedLeading = multipliedLeading;

                    doc.Add(bodyPara);

                    doc.Add(new Paragraph(space, "\n"));

                    Paragraph sincerelyPara = new Paragraph(sincerely, normalFont);
                    sincerelyPara.Alignment = 0;
                    sincerelyPara.MultipliedLeading = multipliedLeading;

                    doc.Add(sincerelyPara);

                    Paragraph signNamePara = new Paragraph(s_sign_name, normalFont);
                    signNamePara.Alignment = 0;
                    signNamePara.MultipliedLeading = multipliedLeading;

                    doc.Add(signNamePara);

                    Paragraph titlePara = new Paragraph(s_title, normalFont);
                    titlePara.Alignment = 0;
                    titlePara.MultipliedLeading = multipliedLeading;

                    doc.Add(titlePara);

                    Paragraph phonePara = new Paragraph(s_SplittingString, normalFont);
                    phonePara.Alignment = 0;
                    phonePara.MultipliedLeading = multipliedLeading;

                    doc.Add(phonePara);

                    Paragraph mailPara = new Paragraph(s_email, normalFont);
                    mailPara.Alignment = 0;
                    mailPara.MultipliedLeading = multipliedLeading;

                    doc.Add(mailPara);

                    if (dt.Rows.Count > 1)
                    {
                        doc.NewPage();
                    }

                } // end true if statement
            }   // end loop through output

            // close the Document no matter what
            doc.Close();

            FileInfo file = new FileInfo(file_path);

            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + out_file);
            Response.ContentType = "application/pdf";
            Response.WriteFile(file.FullName);
            Response.Flush();
            file.Delete();
            Response.End();

        }  // end if data table row count != 0
        else
        {
            // if there is no contact record in the database, display an error message in pop-up and go no further
            float blankLineBefore = 1.2f;
            ScriptManager.RegisterClientScriptBlock(Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
            doc.Add(new Paragraph(blankLineBefore, "."));   // need to do something in order for the pdf to get populated

            // close the Document no matter what
            doc.Close();
            FileInfo file = new FileInfo(file_path);
            file.Delete();
        }

    } // end print_formal_doc method


    protected void ChangeGradeDropdownColor(string grade)
    {
        // reset all the grade dropdown items back to their colors
        foreach (System.Web.UI.WebControls.ListItem item in ddl_grades.Items)
        {
            switch (item.Text)
            {
                case ("All Active"):
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;

                case ("All Inactive"):
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;

                default:
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }

        // change the selected index item color

        switch (grade)
        {
            case ("All Active"):
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");   // aqua color #00ffff
                break;

            case ("All Inactive"):
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;

            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }

    } // end ChangeGradeDropdownColor

    protected DataTable GetCurrentTermInfo()
    {
        string termDatesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string staticTermsTablename = "Static_Terms";

        string todayZenretixString = Convert.ToInt32(DateTime.Now.Date.Month) + "/" + Convert.ToInt32(DateTime.Now.Date.Day) + "/" + Convert.ToInt32(DateTime.Now.Date.Year);

        // build the query and load the current terms
        string termQuery = "SELECT td.TermCode AS CurrentTermCode " +
            ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate " +
            ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
            "FROM " + termDatesTablename + " td JOIN " + staticTermsTablename + " s ON td.TermCode = s.TermCode WHERE td.StartDate <= '" +
                Common_thread_safe.ReformatDateForMySQL(todayZenretixString) + "' AND td.EndDate >= '" +
                Common_thread_safe.ReformatDateForMySQL(todayZenretixString) +
                "' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;";

        return DataAccess.RunSqlQuerywithDataTable(termQuery);
    }

    protected string GetCurrentTermList(int current_term_code)
    {
        string return_list = "";

        switch (current_term_code)
        {
            case 1:
            case 17:
                return_list = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;

            case 2:
                return_list = "1,2,4,5,8,9,11,12,13,17";
                break;

            case 3:
                return_list = "1,3,6,7,9,10,14,15,16,17";
                break;

            case 4:
                return_list = "1,2,4,8,11,12,17";
                break;

            case 5:
                return_list = "1,2,5,8,9,12,13,17";
                break;

            case 6:
                return_list = "1,3,6,9,10,14,15,17";
                break;

            case 7:
                return_list = "1,3,7,10,15,16,17";
                break;

            case 8:
                return_list = "1,2,4,5,8,11,12,17";
                break;

            case 9:
                return_list = "1,2,3,5,6,9,13,14,17";
                break;

            case 10:
                return_list = "1,3,6,7,10,15,16,17";
                break;

            case 11:
                return_list = "1,2,4,8,11,17";
                break;

            case 12:
                return_list = "1,2,4,5,8,12,17";
                break;

            case 13:
                return_list = "1,2,5,9,13,17";
                break;

            case 14:
                return_list = "1,3,6,9,14,17";
                break;

            case 15:
                return_list = "1,3,6,7,10,15,17";
                break;

            case 16:
                return_list = "1,3,7,10,16,17";
                break;

            case 35:
                return_list = "35";
                break;


        } // end switch

        return return_list;
    }

    protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time, string Problem_Behavior, 
        string Incident_Location, string comment, int sequenceId)
    {
        // the privs table name is hard-coded here because it is a shared table that doesn't need year thinking and won't change
        string privsTablename = "privs";
        string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        // wrap the whole shebang in a try-catch block
        try
        {
            if (StuRefNum == null || !IsAllDigits(StuRefNum.Trim()))
            {
                return;
            }
            StuRefNum = StuRefNum.Trim();

            // get school email administrative settings
            DataTable adminsettings = Common.LoadAdminSettings();

            // get the email address from which the email will be sent
            if (adminsettings.Rows[0]["SendFromEmailAddress"] != DBNull.Value)
            {
                string s_email = adminsettings.Rows[0]["SendFromEmailAddress"].ToString();

                if (Common_thread_safe.IsValidEmailAddress(s_email))
                {
                    // save the auth code the user is logged in under; plus logging user and their userID
                    CurrentUserSettings cus = (CurrentUserSettings)Session["currUserObject"];
                    string logging_user = cus.UserName;
                    int userid = cus.UserID;

                    // first try the ALERT BY DIRECT RECORDS of users to email:  we have a record to start with
                    string s_emailAddresses = adminsettings.Rows[0]["AlertDisciplineEmails"].ToString();

                    if (!string.IsNullOrEmpty(s_emailAddresses))
                    {
                        // create the mail message object
                        MailMessage message = new MailMessage();

                        // build the where clause for multiple email accounts and execute the query
                        short readWriteIndex = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);   // equals 1-8 matches values in Privs table
                        string bldg_indicator = "PrivBldg" + string.Format("{0:00}", readWriteIndex).ToString();
                        string privs_column_name = bldg_indicator + "_Discipline";

                        string emailQuery = "SELECT RecordNum, Username, EmailAddress, " + privs_column_name + " FROM " + privsTablename + " WHERE RecordNum IN (" + s_emailAddresses +
                            ") AND EmailAddress <> '' AND " + privs_column_name + " <> '" + 3 + "' AND RecordNum <> " + userid + " ORDER BY Username;";
                        DataTable emailMultiRecipientDT = DataAccess.RunSqlQuerywithDataTable(emailQuery);

                        if (emailMultiRecipientDT.Rows.Count > 0)
                        {
                            foreach (DataRow row in emailMultiRecipientDT.Rows)
                            {
                                if (Common_thread_safe.IsValidEmailAddress(row["EmailAddress"].ToString().Trim()))
                                {
                                    message.To.Add(row["EmailAddress"].ToString().Trim());
                                }
                            }

                            // at this point, the MailMessage has all the users added to it
                            // get the student's name and studentID along with the SiteRoot and finish building the message body
                            string studentNameQuery = "SELECT StuRefNum , StudentID , LastName , FirstName , CONCAT(FirstName, ' ', LastName) AS FirstLast FROM " + studentsTablename + " WHERE StuRefNum = " + StuRefNum + ";";
                            DataTable stuNameDT = DataAccess.RunSqlQuerywithDataTable(studentNameQuery);

                            if (stuNameDT.Rows.Count > 0)    // it should always be 1, but just in case, we check first...
                            {
                                string student_name = stuNameDT.Rows[0]["FirstLast"].ToString();
                                string student_id = stuNameDT.Rows[0]["StudentID"].ToString();
                                string siteRoot = ServerUtils.GetSiteRoot(this.Context);
                                string recordLink = siteRoot + "/ZENRETIX/Discipline_RalvoBex_Edit_Student.aspx?StudentID=" + student_id + "&RecordID=" + sequenceId.ToString();

                                message.Subject = "A New Discipline Record Was Submitted For " + student_name;

                                string mailBody = "<Table><tr><td>" + student_name + "</td><td></td></tr><tr><td><b>Date/Time</b></td><td>" + Date + " " +
                                    Time + "</td></tr><tr><td><b>Referred By:</b></td><td>" + Referred_By + "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" + Problem_Behavior + "</td></tr><tr><td><b>Incident" +
                                    " Location:</b></td><td>" + Incident_Location + "</td></tr></table><b>Comment:</b><br>" +
                                    comment.Replace("\n", "<br>") + "<br><br><a href='" + recordLink + "'>Click to View</a>";

                                message.Body = mailBody;
                                message.IsBodyHtml = true;

                                string userEmailAddress = Convert.ToString(cus.EmailAddress);

                                if (Common_thread_safe.IsValidEmailAddress(userEmailAddress))
                                {
                                    message.ReplyToList.Add(userEmailAddress);
                                }

                                message.From = new MailAddress(s_email);
                                message.Priority = System.Net.Mail.MailPriority.Normal;

                                // build the info for the log table
                                string schoolYear = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])).ToString() + "-" +
                                    (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                                string schoolDistrictNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                string schoolDistrictName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

                                // send the email and get return result
                                string emailResult = "";
                                string emailAction = "";

                                if (Common.SendEmail(message, ref emailResult))
                                {
                                    emailAction = "Email Success";
                                }
                                else
                                {
                                    emailAction = "Email Error:  " + emailResult;
                                }

                                // build the log table comment
                                string s_comment = "<table><tr><td><b>" + schoolYear + " " + schoolDistrictName + "(" + schoolDistrictNum + ") Discipline Record Email sent by user: </b>" + logging_user + ". </td></tr><tr><td><b>From:" +
                                    "  </b>" + s_email + "</td></tr><tr><td><b>Reply To Address:  </b>" + s_email + "</td></tr><tr><td><b>Subject:  </b>" + message.Subject +
                                    "</td></tr><tr><td><b>Body:  </b>" + mailBody + "</td></tr><tr><td><b>Status:  </b>" + emailAction + "</td></tr></table>";

                                // write email result to communication log file
                                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(Convert.ToInt16(1), schoolDistrictNum.PadLeft(3, '0'), schoolYear, s_comment, 6, logging_user);

                            } // end if stuNameDT.Rows.Count > 0
                        }     // end if emailMultiRecipientDT.Rows.Count > 0
                    }         // end if !(string.IsNullOrEmpty(s_emailAddresses)) for the new multi-emailers code block
                }             // end if Common_thread_safe.IsValidEmailAddress(s_email) for the administrative settings From email address
            }         // end if (adminsettings.Rows[0]["SendFromEmailAddress"] != DBNull.Value) 
        }     // try
        catch (Exception ex)
        {
            // write to the error log
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), 
                ex.Message);
        }
        return;
    }     // end EmailOfficeUsers method

    protected void wc_teachers_itemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        // get a limit for the query and the load the teacher data
        string limit_string = "LIMIT " + Convert.ToInt16(150).ToString();
        DataTable dt = LoadTeachers(limit_string, Common_thread_safe.StringCleaner(e.Text));

        // get control reference to the dropdown and populate it
        RadComboBox wc_teachers = (Telerik.Web.UI.RadComboBox)sender;

        wc_teachers.DataTextField = "Teacher";   // SQL data set field names to show and to use for return value
        wc_teachers.DataValueField = "Teacher";
        wc_teachers.DataSource = dt;
        wc_teachers.DataBind();

        TextBox txt_referred_by = (TextBox)wc_teachers.Parent.FindControl("txt_referred_by");

        txt_referred_by.Enabled = false;

        update_panel_incident_detail.Update();
        
    }   // end of method to load the teacher combo box when it's opened

    protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // get the RadCombo and its selected item
        RadComboBox combo = (RadComboBox)sender;
        TextBox txt_referred_by = (TextBox)combo.Parent.FindControl("txt_referred_by");
        string txtRefBy = combo.SelectedValue;

        if (!String.IsNullOrEmpty(txtRefBy))
        {
            txt_referred_by.Text = txtRefBy;
            txt_referred_by.Enabled = false;
            update_panel_incident_detail.Update();
        }
        else
        {
            txt_referred_by.Enabled = true;
            txt_referred_by.Text = "";
            txt_referred_by.ReadOnly = false;
        }

        update_panel_incident_detail.Update();
        
    }   // end RadCombo event fired on index change

    protected DataTable LoadTeachers(string limit, string filterString)
    {
        // for my reduced load, if no filter string is passeed in, the time the query takes to complete is reduced dramatically 
        // with small limits and will use a high limit when no filter is passed or a huge limit when there is none from the original 
        // combo box's unfiltered load   
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        // clean the filterString for use in the query
        filterString = Common_thread_safe.StringCleaner(filterString);

        // build the local WHERE statements
        string whereStatement = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" +
            filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";

        // PATCH #2 to make sure the exact search result is FIRST:  this version has NO wildcard markers
        string whereStatement2 = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" +
            filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";

        // grab the Teachers table for this school year
        string teachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string teachersBuildingsTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // local query to bring back the records (meant to show a few thousand max for the longest lists)
        string query = "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + teachersTablename +
            " tchr LEFT JOIN " + teachersBuildingsTablename + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " +
            whereStatement2 + "UNION SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " +
            teachersTablename + " tchr LEFT JOIN " + teachersBuildingsTablename + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " +
            whereStatement + "ORDER BY TeacherNumber " + limit + ";";

        return DataAccess.RunSqlQuerywithDataTable(query);
    }   // end method to get a REC List for Teacher Combobox display

    // new code to send email when new option Radio button selected
    protected void btn_email_Click(object sender, EventArgs e)
    {
        Send_Email();
    }

    private static bool IsAllDigits(string value)
    {
        return !string.IsNullOrEmpty(value) && value.All(c => c >= '0' && c <= '9');
    }

}   // end Discipline_Edit_Student_Records_NE class
