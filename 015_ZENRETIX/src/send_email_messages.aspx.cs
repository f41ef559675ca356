using System;
using System.Data;
using System.Net.Mail;
using PrireTia;
using TelmeLio;
using NorleTro;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;

public class send_email_messages : System.Web.UI.Page
{
    protected UpdatePanel update_panel_main;
    protected Label lbl_select;
    protected Label lbl_email;
    protected RadioButtonList rbl_select;
    protected Panel pnl_email_choice;
    protected CheckBox cb_email_primary_contact;
    protected CheckBox cb_email_student;
    protected PlaceHolder ph_activity;
    protected Label lbl_activity;
    protected DropDownList ddl_activities;
    protected PlaceHolder ph_course;
    protected Label lbl_course_number;
    protected TextBox txt_course_number;
    protected DropDownList ddl_courses;
    protected PlaceHolder ph_sequential;
    protected Label lbl_student;
    protected Label lbl_student_from;
    protected TextBox txt_student_from;
    protected Label lbl_student_to;
    protected TextBox txt_student_to;
    protected PlaceHolder ph_grade;
    protected Label lbl_grade;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected PlaceHolder ph_advisor;
    protected Label lbl_advisor;
    protected Label lbl_advisor_from;
    protected TextBox txt_advisor_from;
    protected Label lbl_advisor_to;
    protected TextBox txt_advisor_to;
    protected PlaceHolder ph_random;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected Label lbl_students_to_email;
    protected ListBox lbox_student_names;
    protected ListBox lbox_student_sub;
    protected Button btn_ok;
    protected Button btn_print;
    protected Button btn_reset;
    protected progress ucProgress;
    protected UpdatePanel update_panel_data;
    protected Panel pnl_data;
    protected PlaceHolder ph_no_records_contact;
    protected Label lbl_result_contact;
    protected PlaceHolder ph_no_records_student;
    protected Label lbl_result_student;
    protected PlaceHolder ph_email;
    protected Label lbl_reply_to_address;
    protected TextBox txt_reply_to_address;
    protected Label lbl_cc;
    protected TextBox txt_cc;
    protected Label lbl_bcc;
    protected TextBox txt_bcc;
    protected Label lbl_email_subject;
    protected TextBox txt_email_subject;
    protected Label lbl_email_attachments;
    protected FileUpload FileUpload1;
    protected FileUpload FileUpload2;
    protected FileUpload FileUpload3;
    protected FileUpload FileUpload4;
    protected Panel pnl_email_format;
    protected Label lbl_email_format;
    protected CheckBox cb_email_text;
    protected CheckBox cb_email_html;
    protected Label lbl_email_message;
    protected TextBox txt_email_body;
    protected Button btn_send;
    protected PlaceHolder ph_output;
    protected Label lbl_not_emailed;
    protected Repeater rpt_not_sent;
    protected Label lbl_emailed;
    protected Repeater rpt_sent;

    /// <summary>
    /// On form pageload event
    /// </summary>
    /// <param name="sender">not used</param>
    /// <param name="e">not used</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Set async request timeout to 10 min due to the potential for long run times.
            ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 600;
            
            // Check user security privilege, if false, appropriate action will take place
            CurrentUserSettings.GetCurrentUserPriv(8);

            // Wire up script executed on elements
            // Get client id of as the control will be within a container and as such it will be modified
            string txt_find_ID = txt_find.ClientID.ToString();
            string lbox_student_names_ID = lbox_student_names.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_ID + "' , '" + lbox_student_names_ID + "');");

            string txt_course_number_ID = txt_course_number.ClientID.ToString();
            string ddl_courses_ID = ddl_courses.ClientID.ToString();
            txt_course_number.Attributes.Add("onkeyup", "return FindCourseName('" + txt_course_number_ID + "' , '" + ddl_courses_ID + "');");

            cb_email_primary_contact.Attributes.Add("onclick", "return CheckEmailType('contact');");
            cb_email_student.Attributes.Add("onclick", "return CheckEmailType('student');");

            cb_email_text.Attributes.Add("onclick", "return CheckEmailFormat('text');");
            cb_email_html.Attributes.Add("onclick", "return CheckEmailFormat('html');");

           
            // Enable/disable the listbox select option based on whether we are logged into the district
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // We are logged into district so disable the school select. District has all kids.
                rbl_select.Items.Remove(rbl_select.Items.FindByValue("A"));
            }

            // If logged into district or attendance only, courses are not offered
            if (Lic_Specs.LoggedIntoDistrict() || Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                rbl_select.Items.Remove(rbl_select.Items.FindByValue("C")); // remove the course option
            }
            else
            {
                // Load courses
                LoadCourses();
            }

            
            // Load Select listbox
            ResetPage();

        }
    }

    /// <summary>
    /// Load the courses drpd
    /// </summary>
    protected void LoadCourses()
    {
        string Courses_Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        string sql_cmd = "SELECT CourseNum , CourseName FROM " + Courses_Table + " WHERE CourseName <> '' UNION SELECT 0 AS CourseNum , '' AS CourseName ORDER BY CourseNum;";

        ddl_courses.DataTextField = "CourseName";
        ddl_courses.DataValueField = "CourseNum";
        DataTable studentDt = DataAccess.RunSqlQuerywithDataTable(sql_cmd);

        ddl_courses.DataSource = studentDt;
        ddl_courses.DataBind();

    }

    /// <summary>
    /// This method will reset the entire page back to the starting position, as the Page_Load only is executed on the inital
    /// load of the form. Basically this just allows the form to be reset back to the original position without reloading the entire thing.
    /// </summary>
    protected void ResetPage()
    {
        ph_sequential.Visible = true;
        ph_advisor.Visible = false;
        ph_random.Visible = false;
        ph_course.Visible = false;
        ph_grade.Visible = false;
        ph_activity.Visible = false;

        cb_email_primary_contact.Checked = true;
        cb_email_student.Checked = false;

        rbl_select.SelectedValue = "G"; // default to grade since it requires the extra input

        pnl_data.Enabled = false;

        FileUpload1.Enabled = false;
        FileUpload2.Enabled = false;
        FileUpload3.Enabled = false;
        FileUpload4.Enabled = false;

        string email_signature = GetEmailSignature().Replace("<br />","");

        txt_reply_to_address.Text = "";
        txt_cc.Text = "";
        txt_bcc.Text = "";
        txt_email_subject.Text = "";
        txt_email_body.Text = "\n\n" + email_signature;

        cb_email_html.Checked = false;
        cb_email_text.Checked = true;

        ph_output.Visible = false;
        ph_email.Visible = true;

        ph_no_records_contact.Visible = false;
        ph_no_records_student.Visible = false;

        btn_print.Enabled = false;

        // Update page
        update_panel_main.Update();
        update_panel_data.Update();

        // Load listboxes
        LoadSelect();

        // Reset scroll bar position when reset is done
        pnl_data.ScrollBars = System.Web.UI.WebControls.ScrollBars.None;

    }

    /// <summary>
    /// This method will load the student names into the listbox.
    /// </summary>
    protected void LoadStudents() {

            lbox_student_names.DataTextField = "FullName";
            lbox_student_names.DataValueField = "StudentID";
            DataTable StudentNames = new DataTable();
            bool ele_was_checked = false;
            
            if (Lic_Specs.LoggedIntoDistrict()) {
                // Load student names into the list box
                StudentNames = Student.LoadStudentNamesDistrict(ele_was_checked, true, true);

            }
            else { 
                // Load student names into the list box
                StudentNames = Student.LoadStudentNamesBuilding(ele_was_checked, true, true);
            }

            lbox_student_names.DataSource = StudentNames;
            lbox_student_names.DataBind();

    }

    /// <summary>
    /// This method will load the grades into the from and to drop downs.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable grades = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
        {
            grades = Student.LoadGradesAllDistrict(false);
        }
        else
        {
            grades = Student.LoadGradesAllBuilding(false);
        }

        // Load the text and values and bind to the from drpd
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";

        ddl_grade_from.DataSource = grades;
        ddl_grade_from.DataBind();

        // Add adults to the list
        ddl_grade_from.Items.Add(new System.Web.UI.WebControls.ListItem("Adults", "98"));
        ddl_grade_from.SelectedIndex = 0;

        // Load the text and values and bind to the from drpd
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";

        ddl_grade_to.DataSource = grades;
        ddl_grade_to.DataBind();

        // Add adults to the list
        ddl_grade_to.Items.Add(new System.Web.UI.WebControls.ListItem("Adults", "98"));
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 2;

    }

    /// <summary>
    /// This method will reload the selection inputs when the select option changes.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Adds the selected student name to the list of students to email.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, System.EventArgs e)
    {

        ListItem li_tmp = new ListItem();
        li_tmp.Value = lbox_student_names.SelectedItem.Value;
        li_tmp.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(li_tmp);

        lbox_student_sub.DataBind();

    }

    /// <summary>
    /// This listbox changed event will check to see which item is now not selected for removal.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li_to_delete = new ListItem();
        li_to_delete.Value = lbox_student_sub.SelectedItem.Value;
        li_to_delete.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(li_to_delete);

    }

    /// <summary>
    /// This method will load the appropriate listboxes based on the select value that is made.
    /// </summary>
    protected void LoadSelect() {

        string selection = rbl_select.SelectedValue.ToString();

        btn_ok.Enabled = true; //assume they will have values to work with at first.

        switch (selection)
        {
            case "S": // Sequential
                ph_sequential.Visible = true;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_course.Visible = false;
                ph_activity.Visible = false;
                pnl_data.Height = 400;

                // Clear from and to
                txt_student_from.Text = "";
                txt_student_to.Text = "";

                break;

            case "R": // Random
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_course.Visible = false;
                ph_activity.Visible = false;
                pnl_data.Height = 400;

                // Clear items list and Load students
                lbox_student_sub.Items.Clear();
                LoadStudents();

                break;

            case "G": // Grade
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                ph_course.Visible = false;
                ph_activity.Visible = false;
                pnl_data.Height = 400;

                // Load grades
                LoadGrades();

                break;

            case "A": // Advisor
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                ph_course.Visible = false;
                ph_activity.Visible = false;
                pnl_data.Height = 400;

                // Clear from and to
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";

                break;

            case "C": // Course
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_course.Visible = true;
                ph_activity.Visible = false;
                pnl_data.Height = 400;

                // Clear course number
                txt_course_number.Text = "";

                // Set the index to nothing.
                ddl_courses.SelectedIndex = -1;

                break;

            case "Y":  // Activity
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_course.Visible = false;
                ph_activity.Visible = true;
                pnl_data.Height = 400;

                LoadActivities();

                break;
        }

        // Update main panel with modified data
        update_panel_main.Update();

    }

    /// <summary>
    /// This method will load the activities drop down.
    /// </summary>
    protected void LoadActivities() {

        string Activities_Table = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + Activities_Table + " ORDER BY ActivityName;");

        ddl_activities.DataTextField = "ActivityName";
        ddl_activities.DataValueField = "AutoSequenceID";

        ddl_activities.DataSource = dt;
        ddl_activities.DataBind();

        // Check if there are any activities, if not we will not even give this as an option.
        if (dt.Rows.Count > 0)
        {
            ddl_activities.Enabled = true;
            btn_ok.Enabled = true;
        }
        else
        {
            ddl_activities.Enabled = false;
            btn_ok.Enabled = false;
        }

    }

    // This method will perform the email send function
    protected void btn_send_Click(object sender, EventArgs e)
    {

        // Get current user for output message
        string current_user = CurrentUserSettings.GetCurrentUserSettings().UserName;

        // Get building variables
        string bn_name = Lic_Specs.CurrentBuildingSpecs().lic_Name; // Building name
        string bn_number = Lic_Specs.CurrentBuildingSpecs().lic_Number; //Building number

        // Get year for output message
        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearMsg = year.ToString() + "-" + (year + 1).ToString();

        // Get variables
        string reply_to_address = txt_reply_to_address.Text;
        string email_subject = txt_email_subject.Text;
        string email_body = txt_email_body.Text;

        bool send_format_html = cb_email_html.Checked;

        string fileName1 = "";
        string fileName2 = "";
        string fileName3 = "";
        string fileName4 = "";

        // Set the from address as the email row from admin settings table
        string from_address = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // If the send_from address is not validated we default to the reply to as the reply to address just as a safety precaution.
        if (!Common_thread_safe.IsValidEmailAddress(from_address))
        {
            from_address = reply_to_address;
        }

        MailMessage mailMessage = new MailMessage();
        mailMessage.From = new MailAddress(from_address, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(bn_number)));
        mailMessage.ReplyToList.Add(reply_to_address);
        mailMessage.Subject = email_subject;
        mailMessage.Body = email_body;
        mailMessage.IsBodyHtml = send_format_html;
        mailMessage.Priority = MailPriority.Normal;

        MailMessage audit_mail = new MailMessage();
        audit_mail.From = new MailAddress(from_address, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(bn_number)));
        audit_mail.ReplyToList.Add(reply_to_address);
        audit_mail.To.Add(reply_to_address);
        audit_mail.Subject = email_subject;
        audit_mail.Body = email_body;
        audit_mail.IsBodyHtml = send_format_html;
        audit_mail.Priority = MailPriority.Normal;

        string cc_email_tmp = txt_cc.Text;
        string bcc_email_tmp = txt_bcc.Text;

        if (cc_email_tmp != "")
        {
            string[] email_token = cc_email_tmp.Split(',');
            for (int i = 0; i < email_token.Length; i++)
            {
                string email_tmp = email_token[i].ToString();
                if (Common_thread_safe.IsValidEmailAddress(email_tmp.Trim()))
                {
                    audit_mail.CC.Add(email_tmp);
                }
            }
        }

        if (bcc_email_tmp != "")
        {
            string[] email_token = bcc_email_tmp.Split(',');
            for (int i = 0; i < email_token.Length; i++)
            {
                string email_tmp = email_token[i].ToString();
                if (Common_thread_safe.IsValidEmailAddress(email_tmp.Trim()))
                {
                    audit_mail.Bcc.Add(email_tmp);
                }
            }
        }

        // Set max attachment size
        float attachment_size_max = 20000000;
        float total_size_tmp = 0;

        // Check attachments
        if (FileUpload1.HasFile)
        {
            total_size_tmp += FileUpload1.PostedFile.ContentLength;
            fileName1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
            Attachment Attachment1 = new Attachment(FileUpload1.FileContent, fileName1);
            mailMessage.Attachments.Add(Attachment1);
            audit_mail.Attachments.Add(Attachment1);
        }
        if (FileUpload2.HasFile)
        {
            total_size_tmp += FileUpload2.PostedFile.ContentLength;
            fileName2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
            Attachment Attachment2 = new Attachment(FileUpload2.FileContent, fileName2);
            mailMessage.Attachments.Add(Attachment2);
            audit_mail.Attachments.Add(Attachment2);
        }
        if (FileUpload3.HasFile)
        {
            total_size_tmp += FileUpload3.PostedFile.ContentLength;
            fileName3 = System.IO.Path.GetFileName(FileUpload3.PostedFile.FileName);
            Attachment Attachment3 = new Attachment(FileUpload3.FileContent, fileName3);
            mailMessage.Attachments.Add(Attachment3);
            audit_mail.Attachments.Add(Attachment3);
        }
        if (FileUpload4.HasFile)
        {
            total_size_tmp += FileUpload4.PostedFile.ContentLength;
            fileName4 = System.IO.Path.GetFileName(FileUpload4.PostedFile.FileName);
            Attachment Attachment4 = new Attachment(FileUpload4.FileContent, fileName4);
            mailMessage.Attachments.Add(Attachment4);
            audit_mail.Attachments.Add(Attachment4);
        }

        // Check total size of attachments
        if (total_size_tmp > attachment_size_max)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "Attachment(s) Too Large",
                "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>",
                false);

            return;
        }

        // Test reply to email for validity as it gets an email to this address to determine the original senders email sent.
        string audit_strStatus = "";
        if (Common_thread_safe.IsValidEmailAddress(reply_to_address))
        {
            Common.SendEmail(audit_mail, ref audit_strStatus);
        }


        DataTable dt_contact = (DataTable)Session["SendEmailMessages_dt_contact"];
        DataTable dt_student = (DataTable)Session["SendEmailMessages_dt_student"];

        // Declare new data table with contact columns
        DataTable dt_sent = new DataTable();
        DataTable dt_not_sent = new DataTable();

        // If there are contacts we clone to have the same columns
        if (dt_contact.Rows.Count > 0)
        {
            dt_sent = dt_contact.Clone();
            dt_not_sent = dt_contact.Clone();
        }
        // If clone has no contacts, we load student clone into that table
        else
        {
            dt_sent = dt_student.Clone();
            dt_not_sent = dt_student.Clone();
        }

        // Now we need to loop through contact datatable and send the email
        for (int x = 0; x < dt_contact.Rows.Count; x++)
        {

            string[] email_addresses = new string[8];

            string famRefNum = dt_contact.Rows[x]["FamRefNum"].ToString();
            string fullName = dt_contact.Rows[x]["ContactName"].ToString();
            string studentName = dt_contact.Rows[x]["StudentName"].ToString();
            string stuRefNum = dt_contact.Rows[x]["StuRefNum"].ToString();
            string studentID = dt_contact.Rows[x]["StudentID"].ToString();

            email_addresses[0] = dt_contact.Rows[x]["ContactEmail"].ToString().Trim();
            email_addresses[1] = dt_contact.Rows[x]["ContactEmail2"].ToString().Trim();
            email_addresses[2] = dt_contact.Rows[x]["ContactEmail3"].ToString().Trim();
            email_addresses[3] = dt_contact.Rows[x]["ContactEmail4"].ToString().Trim();
            email_addresses[4] = dt_contact.Rows[x]["ContactEmail5"].ToString().Trim();
            email_addresses[5] = dt_contact.Rows[x]["ContactEmail6"].ToString().Trim();
            email_addresses[6] = dt_contact.Rows[x]["ContactEmail7"].ToString().Trim();
            email_addresses[7] = dt_contact.Rows[x]["ContactEmail8"].ToString().Trim();

            int recordType = Convert.ToInt32(dt_contact.Rows[x]["RecordType"]);

            // Email error string to log reason
            string email_str_error = "";

            // Check to send message first
            if (cb_email_primary_contact.Checked && recordType == 1)
            {
                bool alreadyChecked = false;
                // Only send contacts that have a valid email address, record type and the IsIncludeInMailings field, to these contacts
                // Fisrt we need to loop through the email address fields.
                for (int i = 0; i < 8; i++)
                {
                    DataRow row_no_sent = dt_not_sent.NewRow();
                    DataRow row_sent = dt_sent.NewRow();

                    // Only Send if email is not empty.
                    if (Common_thread_safe.IsValidEmailAddress(email_addresses[i]))
                    {
                        // Clear previous recipient if exists
                        mailMessage.To.Clear();
                        mailMessage.To.Add(email_addresses[i]);

                        // Send email
                        if (Common.SendEmail(mailMessage, ref email_str_error))
                        {
                            // Insert email into here
                            row_sent["StuRefNum"] = "";
                            row_sent["StudentID"] = studentID;
                            row_sent["StudentName"] = studentName;
                            row_sent["ContactName"] = fullName;
                            row_sent["FamRefNum"] = famRefNum;
                            row_sent["Email"] = email_addresses[i];
                            row_sent["Sent"] = 1;
                            row_sent["ContactEmailField"] = "Email" + i;
                            row_sent["Reason"] = email_str_error;
                            dt_sent.Rows.Add(row_sent);
                        }
                        else
                        {
                            // Place email address into here.
                            row_no_sent["StuRefNum"] = "";
                            row_no_sent["StudentID"] = studentID;
                            row_no_sent["StudentName"] = studentName;
                            row_no_sent["ContactName"] = fullName;
                            row_no_sent["FamRefNum"] = famRefNum;
                            row_no_sent["Email"] = email_addresses[i];
                            row_no_sent["Sent"] = 0;
                            row_no_sent["ContactEmailField"] = "Email" + i;
                            row_no_sent["Reason"] = email_str_error;
                            dt_not_sent.Rows.Add(row_no_sent);
                        }
                    }
                    else if (email_addresses[i] == "")
                    {
                        // If there was no email address, output only one
                        if (!alreadyChecked)
                        {
                            row_no_sent["StuRefNum"] = "";
                            row_no_sent["StudentID"] = studentID;
                            row_no_sent["StudentName"] = studentName;
                            row_no_sent["ContactName"] = fullName;
                            row_no_sent["FamRefNum"] = famRefNum;
                            row_no_sent["Email"] = email_addresses[i];
                            row_no_sent["Sent"] = 0;
                            row_no_sent["ContactEmailField"] = "Email" + i;
                            row_no_sent["Reason"] = "(No Contact email address)";
                            dt_not_sent.Rows.Add(row_no_sent);

                            alreadyChecked = true;
                        }
                    }
                    else
                    {
                        // Place email address into here.
                        row_no_sent["StuRefNum"] = "";
                        row_no_sent["StudentID"] = studentID;
                        row_no_sent["StudentName"] = studentName;
                        row_no_sent["ContactName"] = fullName;
                        row_no_sent["FamRefNum"] = famRefNum;
                        row_no_sent["Email"] = email_addresses[i];
                        row_no_sent["Sent"] = 0;
                        row_no_sent["ContactEmailField"] = "Email" + i;
                        row_no_sent["Reason"] = "(Invalid Contact email address)";
                        dt_not_sent.Rows.Add(row_no_sent);
                    }
                }
            }
        }

        // Now we loop through our student table and send the email to each student.
        if (cb_email_student.Checked)
        {
            bool alreadyChecked = false;
            string email_str_error = "";
            // Only send students that have a valid email address
            // Fisrt we need to loop through the email address fields.
            for (int i = 0; i < dt_student.Rows.Count; i++)
            {
                DataRow row_no_sent = dt_not_sent.NewRow();
                DataRow row_sent = dt_sent.NewRow();

                string student = dt_student.Rows[i]["StudentName"].ToString();
                string studPerRef = dt_student.Rows[i]["StuRefNum"].ToString();
                string studentID = dt_student.Rows[i]["StudentID"].ToString();
                string email_address = dt_student.Rows[i]["StudentEmail"].ToString().Trim();
                string email_address2 = dt_student.Rows[i]["StudentEmail2"].ToString().Trim();
                // Only Send if email is not empty.
                if (Common_thread_safe.IsValidEmailAddress(email_address) || Common_thread_safe.IsValidEmailAddress(email_address2))
                {
                    // Clear previous recipient if exists
                    mailMessage.To.Clear();
                    string email_string = "";

                    // Set to either both emails, or one of the emails if there was an email set for each
                    if (Common_thread_safe.IsValidEmailAddress(email_address))
                    {

                        mailMessage.To.Add(email_address);
                        email_string = email_string + email_address + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(email_address2))
                    {
                        mailMessage.To.Add(email_address2);
                        email_string = email_string + email_address2 + ";";
                    }

                    // Remove last semi colon
                    email_string = email_string.Remove(email_string.Length - 1, 1);

                    // Send email
                    if (Common.SendEmail(mailMessage, ref email_str_error))
                    {
                        // Insert email into here
                        row_sent["StuRefNum"] = studPerRef;
                        row_sent["StudentID"] = studentID;
                        row_sent["StudentName"] = student;
                        row_sent["ContactName"] = "";
                        row_sent["FamRefNum"] = "";
                        row_sent["Email"] = email_string;
                        row_sent["Sent"] = 1;
                        row_sent["Reason"] = email_str_error;
                        dt_sent.Rows.Add(row_sent);
                    }
                    else
                    {
                        // Place email address into here.
                        row_no_sent["StuRefNum"] = studPerRef;
                        row_no_sent["StudentID"] = studentID;
                        row_no_sent["StudentName"] = student;
                        row_no_sent["ContactName"] = "";
                        row_no_sent["FamRefNum"] = "";
                        row_no_sent["Email"] = email_string;
                        row_no_sent["Sent"] = 0;
                        row_no_sent["Reason"] = email_str_error;
                        dt_not_sent.Rows.Add(row_no_sent);

                    }

                }
                else if (!alreadyChecked)
                {
                    // Place email address into here.
                    row_no_sent["StuRefNum"] = studPerRef;
                    row_no_sent["StudentID"] = studentID;
                    row_no_sent["StudentName"] = student;
                    row_no_sent["ContactName"] = "";
                    row_no_sent["FamRefNum"] = "";
                    row_no_sent["Email"] = "";
                    row_no_sent["Sent"] = 0;
                    row_no_sent["Reason"] = "(No Student email addresses)";
                    dt_not_sent.Rows.Add(row_no_sent);

                    alreadyChecked = true;
                }
                else
                {
                    // Place email address into here.
                    row_no_sent["StuRefNum"] = studPerRef;
                    row_no_sent["StudentID"] = studentID;
                    row_no_sent["StudentName"] = student;
                    row_no_sent["ContactName"] = "";
                    row_no_sent["FamRefNum"] = "";
                    row_no_sent["Email"] = "";
                    row_no_sent["Sent"] = 0;
                    row_no_sent["Reason"] = "(Invalid Student email address)";
                    dt_not_sent.Rows.Add(row_no_sent);
                }
            }
        }

        // Next we need to remove any records that have been sent already. Rows are deleted outside of the send loops,
        // walking backwards through the table.
        for (int x = dt_not_sent.Rows.Count - 1; x >= 0; x--)
        {

            string famRefNum = dt_not_sent.Rows[x]["FamRefNum"].ToString();
            string stuRefNum = dt_not_sent.Rows[x]["StuRefNum"].ToString();

            for (int y = 0; y < dt_sent.Rows.Count; y++)
            {

                // Get current person being checked for sent email
                string check_famRefNum = dt_sent.Rows[y]["FamRefNum"].ToString();
                string check_stuRefNum = dt_sent.Rows[y]["StuRefNum"].ToString();

                // Check to see if family or student was a match, this way we can delete the record out of the original dt
                if (check_famRefNum == famRefNum && check_stuRefNum == stuRefNum)
                {
                    dt_not_sent.Rows[x].Delete();
                    break; // exit out of inner loop so we can proceed to next record;
                }
            }
        }

        // Push changes to datatable
        dt_not_sent.AcceptChanges();

        DataView sent_dv = new DataView(dt_sent);
        sent_dv.Sort = "StudentName, ContactName";

        DataView not_sent_dv = new DataView(dt_not_sent);
        not_sent_dv.Sort = "StudentName, ContactName";

        // Bind repeater to datatable for output
        rpt_not_sent.DataSource = not_sent_dv;
        rpt_not_sent.DataBind();

        // Bind repeater to datatable for output
        rpt_sent.DataSource = sent_dv;
        rpt_sent.DataBind();

        // Update visibility
        ph_output.Visible = true;
        ph_email.Visible = false;
        ph_no_records_contact.Visible = false;
        ph_no_records_student.Visible = false;

        btn_print.Enabled = true;

        // Update page
        update_panel_main.Update();
        update_panel_data.Update();

        // Audit Trail
        // Setup audit log strings
        String audit_email_listbox = rbl_select.SelectedItem.Text;
        String audit_rbl_select_selection = rbl_select.SelectedValue;
        switch (audit_rbl_select_selection)
        {
            case "S": // Sequential
                audit_email_listbox = audit_email_listbox + " - From:  " + txt_student_from.Text + " to:  " + txt_student_to.Text;
                break;
            case "R": // Random
                string selection_audit_r = "";
                string audit_tmp_str_r = "";
                if (lbox_student_sub.Items.Count > 0) {
                    for (int x = 0; x < lbox_student_sub.Items.Count; x++)
                    {
                        selection_audit_r = lbox_student_sub.Items[x].Value;
                        audit_tmp_str_r = audit_tmp_str_r + selection_audit_r + ",";
                    }
                    // Remove last comma
                    audit_tmp_str_r = audit_tmp_str_r.Remove(audit_tmp_str_r.Length - 1, 1);
                }
                audit_email_listbox = audit_email_listbox + " - StudentIDs:  " + audit_tmp_str_r;
                break;
            case "G": // Grade
                audit_email_listbox = audit_email_listbox + " - From:  " + ddl_grade_from.SelectedItem.Text + " to:  " + ddl_grade_to.SelectedItem.Text;
                break;
            case "A": // Advisor
                audit_email_listbox = audit_email_listbox + " - From:  " + txt_advisor_from.Text + " to: " + txt_advisor_to.Text;
                break;
            case "C": // Course
                audit_email_listbox = audit_email_listbox + " - " + ddl_courses.SelectedItem.Text;
                break;
            case "Y":  // Activity
                audit_email_listbox = audit_email_listbox + " - " + ddl_activities.SelectedItem.Text;
                break;
        }

        string audit_format = "Text";
        if (send_format_html)
        {
            audit_format = "HTML";
        }

        // Setup Attachment string
        string attachment_str = "";
        if (fileName1 != "") { attachment_str = attachment_str + fileName1 + ","; }
        if (fileName2 != "") { attachment_str = attachment_str + fileName2 + ","; }
        if (fileName3 != "") { attachment_str = attachment_str + fileName3 + ","; }
        if (fileName4 != "") { attachment_str = attachment_str + fileName4 + ","; }

        if (attachment_str != "")
        {
            attachment_str = attachment_str.Remove(attachment_str.Length - 1, 1);
        }
        else
        {
            attachment_str = "None.";
        }

        //Setup receipient strings
        string receipient_str_yes = "";
        for (int i = 0; i < dt_sent.Rows.Count; i++)
        {
            string student1 = dt_sent.Rows[i]["StudentName"].ToString();
            string contact = dt_sent.Rows[i]["ContactName"].ToString();
            string email = dt_sent.Rows[i]["Email"].ToString();

            if (student1 != "")
            {
                receipient_str_yes = receipient_str_yes + "<tr><td>" + student1 + ": " + email + "</td></tr>";
            }

            if (contact != "")
            {
                receipient_str_yes = receipient_str_yes + "<tr><td>" + contact + ": " + email + "</td></tr>";
            }
        }

        string receipient_str_no = "";
        for (int i = 0; i < dt_not_sent.Rows.Count; i++)
        {
            string student1 = dt_not_sent.Rows[i]["StudentName"].ToString();
            string contact = dt_not_sent.Rows[i]["ContactName"].ToString();
            string email = dt_not_sent.Rows[i]["Email"].ToString();
            string reason_msg = dt_not_sent.Rows[i]["Reason"].ToString();

            if (student1 != "")
            {
                receipient_str_no = receipient_str_no + "<tr><td>" + student1 + ": " + email
                    + " - Reason: " + reason_msg + "</td></tr>";
            }

            if (contact != "")
            {
                receipient_str_no = receipient_str_no + "<tr><td>" + contact + ": " + email
                    + " - Reason: " + reason_msg + "</td></tr>";
            }
        }

        // Build string
        string audit_str_to_log = "<table>"
            + "<tr>" + "<td>" + "<b>" + yearMsg + " " + bn_name + "(" + bn_number.PadLeft(3, '0') + ") " + "Email sent from Send Messages by user: " + "</b>" + current_user + ". " + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Selected:  " + "</b>" + audit_email_listbox + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + cb_email_primary_contact.Text + ":  " + "</b>" + cb_email_primary_contact.Checked.ToString() + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + cb_email_student.Text + ":  " + "</b>" + cb_email_student.Checked.ToString() + "</td>" + "</tr>"

            + "<tr>" + "<td>" + "<b>" + "From:  " + "</b>" + from_address + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Reply To Address:  " + "</b>" + reply_to_address + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Cc: " + "</b>" + txt_cc.Text + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Bcc: " + "</b>" + txt_bcc.Text + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Subject:  " + "</b>" + email_subject + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Attachment(s):  " + "</b>" + attachment_str + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "File Size:  " + "</b>" + (total_size_tmp / 1000000).ToString() + " MB (20 MB max)" + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Format:  " + "</b>" + audit_format + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Body:  " + "</b>" + email_body + "</td>" + "</tr>"
            + "<tr>" + "<td>" + "<b>" + "Listed names were NOT emailed due to an error:  " + "</b>" + "</td>" + "</tr>" + receipient_str_no
            + "<tr>" + "<td>" + "<b>" + "Listed names were emailed:  " + "</b>" + "</td>" + "</tr>" + receipient_str_yes
            + "</table>";

        // Write to the external comm detail log here
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((Int16)1, bn_number.PadLeft(3, '0'), yearMsg,
            audit_str_to_log, 3, current_user);
    }

    // This method will reset the page without reset
    protected void btn_reset_Click(object sender, EventArgs e)
    {
        ResetPage();
    }

    // This method will use the information towards the generation of the results page
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        // Before we begin, clear any existing output
        ph_output.Visible = false;

        // Declare queries
        string sql_cmd_contact = "";
        string sql_cmd_student = "";

        string Students_Table = SqlTableDefinitions.GetAYearTablename("Students");
        string Contact_Table = "Contacts";
        string StuContactRef_Table = "StuContactRef";
        string StuContactRefOther_Table = "StuContactRefOther";
        string ScheduleGrades_Table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string Activities_Table = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");

        // Get the building number
        string bldgNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // Get the ddl and textbox selections so we can use these to build a more detailed
        // student list types as if there are > 1 grades the grade where clause is appended
        string ddl_grade_from_sel = ddl_grade_from.SelectedValue;
        string ddl_grade_to_sel = ddl_grade_to.SelectedValue;
        string txt_student_from_sel = SqlNumber(txt_student_from.Text);
        string txt_student_to_sel = SqlNumber(txt_student_to.Text);
        string txt_advisor_from_sel = SqlNumber(txt_advisor_from.Text);
        string txt_advisor_to_sel = SqlNumber(txt_advisor_to.Text);
        string txt_course_number_sel = SqlNumber(txt_course_number.Text);
        string ddl_activity_sel = SqlNumber(ddl_activities.SelectedValue);

        string selection_choice = rbl_select.SelectedValue;

        // Get all of the listbox item selected (if any)
        string selection_tmp1 = "";
        string selection_tmp2 = "";
        if (lbox_student_sub.Items.Count > 0)
            {
                    for (int x = 0; x < lbox_student_sub.Items.Count; x++)
                    {
                        selection_tmp1 = SqlNumber(lbox_student_sub.Items[x].Value);
                        selection_tmp2 = selection_tmp2 + selection_tmp1 + ",";
                    }
                    // Remove last comma
                    selection_tmp2 = selection_tmp2.Remove(selection_tmp2.Length - 1, 1);
            }

            // Declare where clause strings so we can append the results to the output datatable
            string whereClause = "";

            // Check radio selection type to determine where clause to assign
            // This is the where clause for the master student query.
            switch (selection_choice)
            {
                case "S": // Sequential
                    whereClause = "WHERE s.IsMember = 1 AND s.StudentID BETWEEN " + txt_student_from_sel + " AND " + txt_student_to_sel + " ";
                    break;
                case "R": // Random
                    whereClause = "WHERE s.StudentID IN (" + selection_tmp2 + ") ";
                    break;
                case "G": // Grade
                    whereClause = "WHERE s.IsMember = 1 ";
                    // If selected grade from from kindergarten
                    if (ddl_grade_from_sel.Contains("K") && ddl_grade_to_sel.Contains("K"))
                    {
                        // Get the substring after the K part
                        string tmpKdgGrade = SqlNumber(ddl_grade_from_sel.Substring(1, 1));
                        string tmpKdgGradeTo = SqlNumber(ddl_grade_to_sel.Substring(1, 1));

                        if (tmpKdgGrade != "0" && tmpKdgGradeTo == "0")
                        {
                            whereClause = whereClause + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + tmpKdgGrade + " AND 6) AND s.Grade = 0 ";
                        }
                        else
                        {
                            whereClause = whereClause + "AND s.KindergartenGroup BETWEEN " + tmpKdgGrade + " AND " + tmpKdgGradeTo + " AND s.Grade = 0 ";
                        }
                    }
                    else if (ddl_grade_from_sel.Contains("K") && !ddl_grade_to_sel.Contains("K"))
                    {
                        // Get the substring after the K part
                        string tmpKdgGrade = SqlNumber(ddl_grade_from_sel.Substring(1, 1));

                        // Check if kdg was 0, special case
                        if (tmpKdgGrade != "0")
                        {
                            whereClause = whereClause + "AND (((s.KindergartenGroup BETWEEN " + tmpKdgGrade + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumber(ddl_grade_to_sel) + ")) ";
                        }
                        else
                        {
                            whereClause = whereClause + "AND ((s.KindergartenGroup = " + tmpKdgGrade + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumber(ddl_grade_to_sel) + ")) ";
                        }
                    }
                    else
                    {
                        whereClause = whereClause + "AND s.Grade BETWEEN " + SqlNumber(ddl_grade_from_sel) + " AND " + SqlNumber(ddl_grade_to_sel) + " ";
                    }
                    break;
                case "A": // Advisor
                    whereClause = "WHERE s.IsMember = 1 AND s.Homeroom BETWEEN " + txt_advisor_from_sel + " AND " + txt_advisor_to_sel + " ";
                    break;
                case "C": // Course
                    whereClause = "JOIN " + ScheduleGrades_Table + " sg ON sg.StuRefNum = s.StuRefNum " +
                        "WHERE s.IsMember = 1 AND sg.Courses = " + txt_course_number_sel + " ";
                    break;
                case "Y": // Activity
                    whereClause = "JOIN " + Activities_Table + " a ON a.StuRefNum = s.StuRefNum AND a.Year = " + year + " " +
                        "WHERE s.IsMember = 1 AND a.ActivityCodeSequenceID = " + ddl_activity_sel + " ";
                    break;
            }

            // Declare the contact join portion
            string stdnt_contact_join_select_query = "";

            // Where join query is the point where we want to show students distinctly from the original pull and not from the schedule grades join listing so we are using a new portion of the query
            stdnt_contact_join_select_query = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " +
                Students_Table + " s2 JOIN " + StuContactRef_Table + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                "JOIN " + Contact_Table + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

            // Get current building number - determine if we need to add the buildingnumber whereclause
            if (bldgNumber == "000") // Building Number 000 is a district wide query
            {
                sql_cmd_contact = "SELECT DISTINCT " +
                    "CAST(IFNULL(s.StuRefNum, 0) AS CHAR) AS StuRefNum , " +
                    "CAST(IFNULL(s.StudentID, 0) AS CHAR) AS StudentID , " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
                    "CAST(IFNULL(scr.FamRefNum, 0) AS CHAR) AS FamRefNum , " +
                    "CONCAT(IFNULL(scr.LastName,''), ', ', IFNULL(scr.FirstName,'')) AS ContactName , " +
                    "SPACE(200) AS Email , " +
                    "scr.Email AS ContactEmail , " +
                    "scr.Email2 AS ContactEmail2 , " +
                    "scr.Email3 AS ContactEmail3 , " +
                    "scr.Email4 AS ContactEmail4 , " +
                    "scr.Email5 AS ContactEmail5 , " +
                    "scr.Email6 AS ContactEmail6 , " +
                    "scr.Email7 AS ContactEmail7 , " +
                    "scr.Email8 AS ContactEmail8 , " +
                    "0 AS Sent , " +
                    "SPACE(6) AS ContactEmailField , " +
                    "SPACE(40) AS Reason , " +
                    "IFNULL(scr.RecordType, 0) AS RecordType " +
                    "FROM " + Students_Table + " s " +
                    "JOIN " + StuContactRefOther_Table + " o " +
                        "ON o.StuRefNum = s.StuRefNum " +
                        "LEFT JOIN (" + stdnt_contact_join_select_query + ") scr " +
                            "ON s.StuRefNum = scr.StuRefNum " +
                    whereClause +
                    "GROUP BY scr.FamRefNum " +
                    "ORDER BY scr.FamRefNum, s.Grade ASC;";

                sql_cmd_student = "SELECT DISTINCT s.StuRefNum , s.StudentID , " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
                    "'' AS FamRefNum , " +
                    "'' AS ContactName , " +
                    "SPACE(200) AS Email , " +
                    "o.EmailAddress AS StudentEmail , " +
                    "o.EmailAddress2 AS StudentEmail2 , " +
                    "0 AS Sent , " +
                    "SPACE(6) AS ContactEmailField , " +
                    "SPACE(40) AS Reason " +
                    "FROM " + Students_Table + " s " +
                    "JOIN " + StuContactRefOther_Table + " o " +
                        "ON o.StuRefNum = s.StuRefNum " +
                        "LEFT JOIN (" + stdnt_contact_join_select_query + ") scr " +
                            "ON s.StuRefNum = scr.StuRefNum " +
                    whereClause +
                    "ORDER BY s.StuRefNum;";

            }
            else // An actual building number will have data
            {

                sql_cmd_contact = "SELECT DISTINCT " +
                    "CAST(IFNULL(s.StuRefNum, 0) AS CHAR) AS StuRefNum , " +
                    "CAST(IFNULL(s.StudentID, 0) AS CHAR) AS StudentID , " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
                    "CAST(IFNULL(scr.FamRefNum, 0) AS CHAR) AS FamRefNum , " +
                    "CONCAT(IFNULL(scr.LastName,''), ', ', IFNULL(scr.FirstName,'')) AS ContactName , " +
                    "SPACE(200) AS Email , " +
                    "scr.Email AS ContactEmail , " +
                    "scr.Email2 AS ContactEmail2 , " +
                    "scr.Email3 AS ContactEmail3 , " +
                    "scr.Email4 AS ContactEmail4 , " +
                    "scr.Email5 AS ContactEmail5 , " +
                    "scr.Email6 AS ContactEmail6 , " +
                    "scr.Email7 AS ContactEmail7 , " +
                    "scr.Email8 AS ContactEmail8 , " +
                    "0 AS Sent , " +
                    "SPACE(6) AS ContactEmailField , " +
                    "SPACE(40) AS Reason , " +
                    "IFNULL(scr.RecordType, 0) AS RecordType " +
                    "FROM " + Students_Table + " s " +
                    "JOIN " + StuContactRefOther_Table + " o " +
                        "ON o.StuRefNum = s.StuRefNum " +
                        "LEFT JOIN (" + stdnt_contact_join_select_query + ") scr " +
                            "ON s.StuRefNum = scr.StuRefNum " +
                    whereClause +
                    "AND s.DbBuildingNumber = " + bldgNumber + " " +
                    "GROUP BY scr.FamRefNum " +
                    "ORDER BY scr.FamRefNum, s.Grade ASC;";

                sql_cmd_student = "SELECT DISTINCT s.StuRefNum , s.StudentID , " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
                    "'' AS FamRefNum , " +
                    "'' AS ContactName , " +
                    "SPACE(200) AS Email , " +
                    "o.EmailAddress AS StudentEmail , " +
                    "o.EmailAddress2 AS StudentEmail2 , " +
                    "0 AS Sent , " +
                    "SPACE(6) AS ContactEmailField , " +
                    "SPACE(40) AS Reason " +
                    "FROM " + Students_Table + " s " +
                    "JOIN " + StuContactRefOther_Table + " o " +
                        "ON o.StuRefNum = s.StuRefNum " +
                        "LEFT JOIN (" + stdnt_contact_join_select_query + ") scr " +
                            "ON s.StuRefNum = scr.StuRefNum " +
                    whereClause +
                    "AND s.DbBuildingNumber = " + bldgNumber + " " +
                    "ORDER BY s.StuRefNum;";

            }

            // Query datatables
            DataTable dt_student = new DataTable();
            DataTable dt_contact = new DataTable();

            // Set number of records, we do this as we need to always claim that the query was successful, even if there were no records
            int number_of_records_contact = 0;
            int number_of_records_student = 0;

            // Check if we are including contacts
            if (cb_email_primary_contact.Checked)
            {
                // Load datatable into grid
                dt_contact = DataAccess.RunSqlQuerywithDataTable(sql_cmd_contact);

                // The number of record from the datatable
                number_of_records_contact = dt_contact.Rows.Count;

                // We update the UI messages to report back to the user the number of records found
                lbl_result_contact.Text = number_of_records_contact + " Contact records found.";

                // Update visibility - If the visibility issue is not done within this statement the UI will not update when refreshed.
                ph_no_records_contact.Visible = true;
            }
            else
            {
                // Update visibility - If the visibility issue is not done within this statement the UI will not update when refreshed.
                ph_no_records_contact.Visible = false;
            }

            // Check if we are including students
            if (cb_email_student.Checked)
            {
                // Load datatable into grid
                dt_student = DataAccess.RunSqlQuerywithDataTable(sql_cmd_student);

                // The number of record from the datatable
                number_of_records_student = dt_student.Rows.Count;

                // We update the UI messages to report back to the user the number of records found
                lbl_result_student.Text = number_of_records_student + " Student records found.";

                // Update visibility - If the visibility issue is not done within this statement the UI will not update when refreshed.
                ph_no_records_student.Visible = true;

            }
            else
            {
                // Update visibility - If the visibility issue is not done within this statement the UI will not update when refreshed.
                ph_no_records_student.Visible = false;
            }

            // Check to see if one of the queries returned records
            // Update visibility
            if (number_of_records_contact > 0 || number_of_records_student > 0)
            {
                // Update visibility
                // Update visibility - If the visibility issue is not done within this statement the UI will not update when refreshed.
                pnl_data.Enabled = true;
                FileUpload1.Enabled = true;
                FileUpload2.Enabled = true;
                FileUpload3.Enabled = true;
                FileUpload4.Enabled = true;

                ph_email.Visible = true;
                btn_send.Enabled = true;
            }
            else
            {
                // Update visibility - If the visibility issue is not done within this statement the UI will not update when refreshed.
                pnl_data.Enabled = false;

                FileUpload1.Enabled = false;
                FileUpload2.Enabled = false;
                FileUpload3.Enabled = false;
                FileUpload4.Enabled = false;

                ph_email.Visible = false;
            }


            // Update panels
            update_panel_main.Update();
            update_panel_data.Update();

            // Set the datstudent session with the tables so we can process them on the send button click event.
            Session["SendEmailMessages_dt_contact"] = new DataTable();
            Session["SendEmailMessages_dt_student"] = new DataTable();

            // Set datatable session
            HttpContext.Current.Session["SendEmailMessages_dt_contact"] = dt_contact;
            HttpContext.Current.Session["SendEmailMessages_dt_student"] = dt_student;

            // Make scroll bar visible now
            pnl_data.ScrollBars = System.Web.UI.WebControls.ScrollBars.Vertical;

        }

    /// <summary>
    /// Returns the value as a whole number for use in a query, or NULL when it is not a whole number.
    /// </summary>
    /// <param name="value">text entered by the user</param>
    /// <returns>number text or NULL</returns>
    protected string SqlNumber(string value)
    {
        long number;
        if (long.TryParse(value, out number))
        {
            return number.ToString();
        }
        return "NULL";
    }

    /// <summary>
    /// This method only returns the email signature in a non secure manner that will not log any issues, just a quick spot email signature grab.
    /// </summary>
    /// <returns>string signature or empty</returns>
    protected string GetEmailSignature() {

        string Privileges_Table = "privs";
        int logged_in_user_id = CurrentUserSettings.GetCurrentUserSettings().UserID;

        // Check admin settings to see if the send from email address needs to be set tot he current user object
        DataTable dt_privs = DataAccess.RunSqlQuerywithDataTable("SELECT EmailSignature, IsIncludeSignature FROM " + Privileges_Table + " WHERE RecordNum = " + logged_in_user_id + ";");
        if (dt_privs.Rows.Count != 0 && Convert.ToBoolean(dt_privs.Rows[0]["IsIncludeSignature"]) == true)
        {
            return dt_privs.Rows[0]["EmailSignature"].ToString();
        }
        else
        {
            return "";
        }
    }

}
