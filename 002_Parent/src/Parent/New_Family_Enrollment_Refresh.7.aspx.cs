/*
 * Builds and localizes parts of a multi-step family enrollment form page in English or Spanish,
 * and sends a confirmation email once the form is submitted. The review repeater's ItemDataBound
 * handler turns each child row into display text, including HTML lists and address lines. The
 * language button reads the session's DefaultLanguage, relabels the page, and rewrites stored
 * gender values in dt_NewChildren to the same language. SendSubmissionEmail reads the sender
 * address and message body from settings tables and mails the primary contact held in
 * dt_PrimaryContact. ClearPanels hides every step panel through inline styles.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX.Material_UI_Controls;
using PrireTia;
using Telerik.Web.UI;
using GalmeNia;
using System.Data;
using System.Text;
using System.Net.Mail;
using ZENRETIX;
using TelmeLio;

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        /// <summary>
        /// Runs once per repeater item while the review children list binds, filling one child's
        /// summary card from its DataRowView and picking captions by the session's DefaultLanguage.
        /// </summary>
        protected void rpt_review_children_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

            // Header, footer and separator items have no data row, so only data-bound items are
            // filled.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // The data labels and headings below are used without a null check, so the item
                // template must contain them; the two placeholders and the gender and birth-sex
                // labels are checked because a template may leave them out.
                Label lbl_review_child_grade_data = (Label)e.Item.FindControl("lbl_review_child_grade_data");
                Label lbl_review_child_additional_details_data = (Label)e.Item.FindControl("lbl_review_child_additional_details_data");
                Label lbl_review_child_previous_school_data = (Label)e.Item.FindControl("lbl_review_child_previous_school_data");
                PlaceHolder ph_birth_sex_review = (PlaceHolder)e.Item.FindControl("ph_birth_sex_review");
                PlaceHolder ph_gender_review = (PlaceHolder)e.Item.FindControl("ph_gender_review");

                Label lbl_review_child_name = (Label)e.Item.FindControl("lbl_review_child_name");
                Label lbl_review_child_gender = (Label)e.Item.FindControl("lbl_review_child_gender");
                Label lbl_review_child_birth_sex = (Label)e.Item.FindControl("lbl_review_child_birth_sex");
                Label lbl_review_child_dob = (Label)e.Item.FindControl("lbl_review_child_dob");
                Label lbl_review_child_grade = (Label)e.Item.FindControl("lbl_review_child_grade");
                Label lbl_review_child_language = (Label)e.Item.FindControl("lbl_review_child_language");
                Label lbl_review_child_mobile = (Label)e.Item.FindControl("lbl_review_child_mobile");
                Label lbl_review_child_additional_details = (Label)e.Item.FindControl("lbl_review_child_additional_details");
                Label lbl_review_child_previous_school = (Label)e.Item.FindControl("lbl_review_child_previous_school");

                // DataItem is cast to DataRowView, so the repeater must be bound to a DataTable or
                // DataView.
                DataRowView rowView = (DataRowView)e.Item.DataItem;

                // The birth-sex and gender sections follow the page's ShowBirthSex and ShowGender
                // flags, so each field can be switched on or off for every child at once.
                if (ph_birth_sex_review != null)
                {
                    ph_birth_sex_review.Visible = this.ShowBirthSex;
                }

                if (ph_gender_review != null)
                {
                    ph_gender_review.Visible = this.ShowGender;
                }


                // The raw Grade value goes through GradeRefLookup, so "0" displays as
                // "Kindergarten" and a value outside the known set displays as an empty label.
                lbl_review_child_grade_data.Text = GradeRefLookup(rowView.Row["Grade"].ToString());

                // The additional details are built as an HTML unordered list with one item per
                // true flag; with no flags set the label gets an empty list.
                StringBuilder sbadditionaldetails = new StringBuilder("<span><ul style='margin-block-start: 0 !important';>");
                // A bool column gives "True" from ToString, while a string column may hold "true",
                // so both spellings are accepted; any other value counts as false.
                if (rowView.Row["Is504"].ToString() == "True" || rowView.Row["Is504"].ToString() == "true")
                {
                    // Only "en" and "es" add list text, so for any other session language the
                    // flags add nothing.
                    if (Session["DefaultLanguage"].ToString() == "en")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Child has had a 504 plan</li>");
                    }
                    else if (Session["DefaultLanguage"].ToString() == "es")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Su hijo ha tenido un plan 504</li>");
                    }
                }
                if (rowView.Row["IsIEP"].ToString() == "True" || rowView.Row["IsIEP"].ToString() == "true")
                {
                    if (Session["DefaultLanguage"].ToString() == "en")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Child has had an IEP</li>");
                    }
                    else if (Session["DefaultLanguage"].ToString() == "es")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Su hijo ha tenido un IEP</li>");
                    }

                }
                if (rowView.Row["IsGifted"].ToString() == "True" || rowView.Row["IsGifted"].ToString() == "true")
                {
                    if (Session["DefaultLanguage"].ToString() == "en")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Child has been part of a Gifted/Talented program</li>");
                    }
                    else if (Session["DefaultLanguage"].ToString() == "es")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Su hijo ha sido parte de un programa de Dotados / Talentosos</li>");
                    }

                }
                if (rowView.Row["NeedsBussing"].ToString() == "True" || rowView.Row["NeedsBussing"].ToString() == "true")
                {
                    if (Session["DefaultLanguage"].ToString() == "en")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Child will need bussing</li>");
                    }
                    else if (Session["DefaultLanguage"].ToString() == "es")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Su hijo necesita transporte</li>");
                    }

                }
                if (rowView.Row["PreviouslyAttendedDistrict"].ToString() == "True" || rowView.Row["PreviouslyAttendedDistrict"].ToString() == "true")
                {
                    if (Session["DefaultLanguage"].ToString() == "en")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Child has previously attended this district</li>");
                    }
                    else if (Session["DefaultLanguage"].ToString() == "es")
                    {
                        sbadditionaldetails.Append("<li class='dot'>Su hijo ha asistido a este distrito previamente</li>");
                    }
                }

                // Appending a string to the StringBuilder calls its ToString, producing the full
                // list markup that is then closed.
                lbl_review_child_additional_details_data.Text = sbadditionaldetails + "</ul></span>";

                // Previous-school details are joined into one block with <br /> breaks. With name
                // "Lincoln", city "Austin", state "TX" and website "x.org" the trace gives
                // "Lincoln<br /> Austin TX<br />x.org".
                StringBuilder sb_prev_school = new StringBuilder();
                // Every value the family typed is HtmlEncoded before it reaches the label, because
                // this label also receives raw <br /> markup.
                if (!string.IsNullOrEmpty(rowView.Row["PreviousSchoolName"].ToString()))
                {
                    sb_prev_school.Append(HttpUtility.HtmlEncode(rowView.Row["PreviousSchoolName"].ToString()));
                }
                // A state value of "||" is treated like an empty state, so a row that has only
                // "||" and no city adds no address line.
                if (!string.IsNullOrEmpty(rowView.Row["PreviousSchoolCity"].ToString()) || (!string.IsNullOrEmpty(rowView.Row["PreviousSchoolState"].ToString()) && rowView.Row["PreviousSchoolState"].ToString() != "||"))
                {
                    if (sb_prev_school.Length >= 0)
                    {
                        sb_prev_school.Append("<br />");
                    }
                    if (!string.IsNullOrEmpty(rowView.Row["PreviousSchoolCity"].ToString()))
                    {
                        sb_prev_school = sb_prev_school.Append(' ' + HttpUtility.HtmlEncode(rowView.Row["PreviousSchoolCity"].ToString()));
                    }
                    if (!string.IsNullOrEmpty(rowView.Row["PreviousSchoolState"].ToString()))
                    {
                        // The state is encoded separately, with "||" turned into an empty string
                        // so it never appears on screen.
                        string getstate = "";
                        if (rowView.Row["PreviousSchoolState"].ToString() != "||")
                        {
                            getstate = rowView.Row["PreviousSchoolState"].ToString();
                        }
                        else
                        {
                            getstate = "";
                        }
                        sb_prev_school.Append(' ' + HttpUtility.HtmlEncode(getstate));
                    }
                }
                // The website goes on a line of its own after the name and address parts.
                if (!string.IsNullOrEmpty(rowView.Row["PreviousSchoolWebSite"].ToString()))
                {
                    if (sb_prev_school.Length >= 0)
                    {
                        sb_prev_school.Append("<br />" + HttpUtility.HtmlEncode(rowView.Row["PreviousSchoolWebSite"].ToString()));
                    }
                    else
                    {
                        sb_prev_school.Append(HttpUtility.HtmlEncode(rowView.Row["PreviousSchoolWebSite"].ToString()));
                    }
                }
                lbl_review_child_previous_school_data.Text = sb_prev_school.ToString();

                // Headings are set on every bind, so a language switch followed by a rebind
                // relabels existing cards too.
                if (Session["DefaultLanguage"].ToString() == "en")
                {
                    lbl_review_child_name.Text = "Name";
                    if (lbl_review_child_birth_sex != null)
                    {
                        lbl_review_child_birth_sex.Text = "Sex";
                    }
                    if (lbl_review_child_gender != null)
                    {
                        lbl_review_child_gender.Text = "Gender";
                    }
                    lbl_review_child_dob.Text = "DOB";
                    lbl_review_child_grade.Text = "Grade";
                    lbl_review_child_language.Text = "Language";
                    lbl_review_child_mobile.Text = "Mobile ";
                    lbl_review_child_additional_details.Text = "Additional details";
                    lbl_review_child_previous_school.Text = "Previous school";
                }
                else if (Session["DefaultLanguage"].ToString() == "es")
                {
                    lbl_review_child_name.Text = "Nombre";
                    if (lbl_review_child_birth_sex != null)
                    {
                        lbl_review_child_birth_sex.Text = "Sexo de nacimiento";
                    }
                    if (lbl_review_child_gender != null)
                    {
                        lbl_review_child_gender.Text = "Género";
                    }
                    lbl_review_child_dob.Text = "Fecha de nacimiento";
                    lbl_review_child_grade.Text = "Grado";
                    lbl_review_child_language.Text = "Idioma";
                    lbl_review_child_mobile.Text = "Celular";
                    lbl_review_child_additional_details.Text = "Detalles adicionales";
                    lbl_review_child_previous_school.Text = "Escuela anterior";
                }

            }

        }

        /// <summary>
        /// Turns a stored grade code into display text: "20" gives "Early Childhood", "0" gives
        /// "Kindergarten", and a whole number from 1 to 12 returns the input string as it is.
        /// </summary>
        protected string GradeRefLookup(string value)
        {
            int myvalue;
            // Text that fails to parse, or parses outside 1 to 12, gives "". For example "13" and
            // "-1" both give "", while "05" parses to 5 and returns "05" unchanged.
            if (value == "20") { return "Early Childhood"; }
            else if (value == "0") { return "Kindergarten"; }
            else if (int.TryParse(value, out myvalue) && Convert.ToInt32(value) > 0 && Convert.ToInt32(value) <= 12)
            {
                return value;
            }
            else { return ""; }
        }

        /// <summary>
        /// Hides all six step panels at once.
        /// </summary>
        protected void ClearPanels()
        {
            // Adding an inline display:none keeps each panel in the rendered markup, unlike
            // Visible = false, so a later style change can show it again.
            pnl_school_info.Style.Add("display", "none");
            pnl_parent_info_fields.Style.Add("display", "none");
            pnl_contacts.Style.Add("display", "none");
            pnl_students.Style.Add("display", "none");
            pnl_comments.Style.Add("display", "none");
            pnl_review.Style.Add("display", "none");
        }


        /// <summary>
        /// Emails the primary contact that the enrollment was received and returns whether sending
        /// is counted as successful; false also covers the case where nothing is sent.
        /// </summary>
        protected bool SendSubmissionEmail()
        {
            // Stays false when the SMTP host is empty or the configured sender address is invalid,
            // so the caller can see that nothing was sent.
            bool emailsent = false;
            string SendFromAddress = "";

            // The sender address comes from a SysInfo_AdminInfo table whose name
            // SqlTableDefinitions works out by year and building number, so each one keeps its own
            // settings.
            string sqlGetSysinfo_AdminInfo_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

            // Only Rows[0] is read below, so the table must hold at least one row.
            DataTable dt_SysInfo_AdminInfo = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + sqlGetSysinfo_AdminInfo_tableName + ";");

            //set up email
            SmtpClient SmtpServer = PrireTia.Common.New_SmtpClient();

            // Mail is sent only when the SMTP client has a host and the stored sender passes
            // IsValidEmailAddress.
            if (SmtpServer.Host.Length > 0 && Common_thread_safe.IsValidEmailAddress(dt_SysInfo_AdminInfo.Rows[0]["SendFromEmailAddress"].ToString()))
            {
                
                //send from email address
                SendFromAddress = dt_SysInfo_AdminInfo.Rows[0]["SendFromEmailAddress"].ToString();

                // Replies are directed to the same address the message is sent from.
                MailMessage Email = new MailMessage
                {
                    From = new MailAddress(SendFromAddress)
                };

                // Recipient e-mail address.
                Email.ReplyToList.Add(SendFromAddress);
                // dt_PrimaryContact is page state filled elsewhere and must hold a row with Email1
                // before this method runs; Email2 is optional and added only when it is not empty.
                Email.To.Add(dt_PrimaryContact.Rows[0]["Email1"].ToString());

                if (!string.IsNullOrEmpty(dt_PrimaryContact.Rows[0]["Email2"].ToString()))
                {
                    Email.To.Add(dt_PrimaryContact.Rows[0]["Email2"].ToString());
                }

                //EMAIL BODY Message
                string emailMessage = "";
                // The message body is the FormSubmissionMessage setting for the academic year;
                // when that table has no row or the text is empty, the body stays empty.
                string sqlGetFE_Settings_table = SqlTableDefinitions.GetAYearTablename("Family_Enrollment_Settings");

                System.Data.DataTable dt_FE_Settings = DataAccess.RunSqlQuerywithDataTable("SELECT FormSubmissionMessage FROM " + sqlGetFE_Settings_table + ";");

                if (dt_FE_Settings.Rows.Count > 0 && dt_FE_Settings.Rows[0]["FormSubmissionMessage"].ToString().Length > 0)
                {
                    emailMessage += dt_FE_Settings.Rows[0]["FormSubmissionMessage"].ToString();
                }

                // The stored message is used as it is, and IsBodyHtml below makes mail clients
                // render any markup it contains.
                Email.Body = emailMessage;

                Email.Subject = "School Enrollment Submission Received ";
                Email.IsBodyHtml = true;
                Email.Priority = MailPriority.Normal;

                // The result is set to true before the send, and only the failure branches below
                // set it back to false.
                emailsent = true;
                //Send email
                try
                {
                    // The catch blocks below retry in some cases; each retry is a single extra
                    // Send outside any try.
                    SmtpServer.Send(Email);
                }
                catch (System.Net.Mail.SmtpFailedRecipientsException ex)
                {
                    // SmtpFailedRecipientsException holds one inner exception per recipient that
                    // failed, so each failed recipient is handled on its own.
                    for (int i = 0; i < ex.InnerExceptions.Length; i++)
                    {
                        System.Net.Mail.SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                        // A busy or unavailable mailbox is treated as a passing condition, so the
                        // whole message is sent again after a 3000 ms pause, once for every such
                        // recipient.
                        if (status == System.Net.Mail.SmtpStatusCode.MailboxBusy ||
                            status == System.Net.Mail.SmtpStatusCode.MailboxUnavailable)
                        {
                            Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                            System.Threading.Thread.Sleep(3000);
                            SmtpServer.Send(Email);
                        }
                        else
                        {
                            // Any other status counts as a delivery failure and marks the result
                            // false; the messages go to the console.
                            Console.WriteLine("Failed to deliver message to {0}",
                                ex.InnerExceptions[i].FailedRecipient);
                            string returnAddress = ex.Message;
                            emailsent = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure whose message contains "Sender already specified" gets one resend
                    // after a 1000 ms pause; every other exception returns false.
                    if (ex.Message.Contains("Sender already specified"))
                    {
                        System.Threading.Thread.Sleep(1000);
                        SmtpServer.Send(Email);
                    }
                    else
                    {
                        emailsent = false;
                    }
                }

            }
            return emailsent;
        }

        /// <summary>
        /// Applies the language already stored in Session["DefaultLanguage"] to the page: labels
        /// are translated and gender values in dt_NewChildren are rewritten to match.
        /// </summary>
        protected void btn_select_language_Click(object sender, EventArgs e)
        {
            string getTranslation;
            // getTranslation holds the same session value the branches below read again.
            getTranslation = this.Session["DefaultLanguage"].ToString();

            // Only "en" and "es" are handled; any other value leaves the page and the rows
            // unchanged.
            if (Session["DefaultLanguage"].ToString() == "en")
            {
                this.TralatePageToEnglish();
                
                // Gender is stored as display text, so switching languages maps each Spanish label
                // back to its English one; values that match no label are left as they are.
                foreach (DataRow row in dt_NewChildren.Rows)
                {
           
                    if(row["gender"].ToString() == "Masculino")
                    {
                        row["gender"] = "Male";
                    }
                    else if(row["gender"].ToString() == "Femenino")
                    {
                        row["gender"] = "Female";
                    }
                    else if(row["gender"].ToString() == "Género no binario")
                    {
                        row["gender"] = "Non-Binary";
                    }
                }
            }
            else if (Session["DefaultLanguage"].ToString() == "es")
            {
                // TranslatePageToSpanish relabels all steps, dialogs and messages.
                this.TranslatePageToSpanish();

                // The reverse mapping from English to Spanish, using the same three pairs as the
                // English branch, keeps the rows consistent with the visible labels.
                foreach (DataRow row in dt_NewChildren.Rows)
                {

                    if (row["gender"].ToString() == "Male")
                    {
                        row["gender"] = "Masculino";
                    }
                    else if (row["gender"].ToString() == "Female")
                    {
                        row["gender"] = "Femenino";
                    }
                    else if (row["gender"].ToString() == "Non-Binary")
                    {
                        row["gender"] = "Género no binario";
                    }
                }
            }
            
            // up_nfe_page.Update is called last, after every label and row has changed, so the
            // update carries the new state.
            this.up_nfe_page.Update();
        }

        /// <summary>
        /// Sets Spanish text, placeholders and CSS classes on every step of the form, the review
        /// screen, the closed-enrollment notice, the success window and the two delete dialogs. It
        /// only assigns values, so calling it more than once gives the same result.
        /// </summary>
        private void TranslatePageToSpanish()
        {

            //tracker

            this.btn_school_info_next.Text = "Empezar";

            // These labels hold <br /> markup, so each tracker caption is split over two lines.
            this.lbl_parentGuardianInformation.Text = "Información de<br />padres/tutores";
            this.lbl_additionalContactInformation.Text = "Contacto(s)<br />de emergencia(s)";
            this.lbl_studentDetails.Text = "Detalles de<br />hijo(s)";
            this.lbl_additionalComments.Text = "Comentarios<br />adicionales";
            this.lbl_reviewSubmit.Text = "Revisar y entregar";

            // Step 1 is the parent or guardian form, whose field names end in _pc.
            this.lbl_step_1.Text = "Paso 1";
            this.parent_info_fields_title.Text = "Ingrese la información del padre/madre/tutor";
            this.parent_info_fields_supporting_text.Text = "Por favor proporcione su información de contacto. Si está casado, incluya el nombre de su esposo con el suyo.";
            this.lbl_required_pc.Text = "<span style='color: var(--zenretix_Red);'>*</span> Campo requerido";
            this.txt_relationship_pc.Placeholder_Text = "Relación";
            this.txt_first_name_pc.Placeholder_Text = "Primer(os) nombre(s)";
            this.txt_last_name_pc.Placeholder_Text = "Apellido";
            this.txt_address_pc.Placeholder_Text = "Dirección";
            this.txt_address2_pc.Placeholder_Text = "Dirección 2";
            this.txt_city_pc.Placeholder_Text = "Ciudad";
            // ChangeCssClass gets the English class and a "_spanish" class name; for the city,
            // state and zip fields both names come from the control's ID.
            this.txt_city_pc.ChangeCssClass(txt_city_pc.ID, this.txt_city_pc.ID + "_spanish");
            this.ddl_states_pc.Placeholder_Text = "Estado";
            this.ddl_states_pc.ChangeCssClass(ddl_states_pc.ID, this.ddl_states_pc.ID + "_spanish");
            this.txt_zip_pc.Placeholder_Text = "Código postal";
            this.txt_zip_pc.ChangeCssClass(txt_zip_pc.ID, this.txt_zip_pc.ID + "_spanish");

            this.txt_email1_pc.Placeholder_Text = "Correo electrónico 1";
            this.txt_email2_pc.Placeholder_Text = "Correo electrónico 2";

            this.txt_phone_1_pc.Placeholder_Text = "Teléfono 1";
            // The four phone fields of the primary contact all pass the same class pair.
            this.txt_phone_1_pc.ChangeCssClass("txt_phone_input_field", "txt_phone_input_field_spanish");
            this.txt_phone_desc_1_pc.Placeholder_Text = "Tipo de teléfono 1";
            this.txt_phone_desc_1_pc.ChangeCssClass("txt_phone_input_field", "txt_phone_input_field_spanish");
            this.txt_phone_2_pc.Placeholder_Text = "Teléfono 2";
            this.txt_phone_2_pc.ChangeCssClass("txt_phone_input_field", "txt_phone_input_field_spanish");
            this.txt_phone_desc_2_pc.Placeholder_Text = "Tipo de teléfono 2";
            this.txt_phone_desc_2_pc.ChangeCssClass("txt_phone_input_field", "txt_phone_input_field_spanish");


            // The anticipated start date picker gets only a placeholder here.
            this.dp_anticipated_start_date.Placeholder_Text = "Fecha de empiezo esperada";
            
            // Each step has a "back to review" button as well as a "next" button, and both are
            // relabeled.
            this.btn_primary_to_review.Text = "Volver a la revisión";
            this.btn_parent_info_fields_next.Text = "Siguiente";
           
            this.lbl_step_2.Text = "Paso 2";
            // Step 2 holds the emergency contacts, whose fields have no _pc suffix and use their
            // own class pairs.
            this.lbl_contacts_title.Text = "Agregue información por al menos un contacto de emergencia";
            this.lbl_contacts_supporting_text.Text = "Este contacto additional es a quien nuestra officina va a notificar en el evento que su hijo esté enfermo, ausente, o una emergenica surja, y no podamos comunicarnos con usted primero.";
            this.lbl_person_contact_label.Text = "+ Agregar un contacto";
            this.Label1.Text = "<span style='color: var(--zenretix_Red);'>*</span> Campo requerido";
            this.txt_relationship.Placeholder_Text = "Relación";
            this.txt_first_name.Placeholder_Text = "Primer(os) nombre(s)";
            this.txt_last_name.Placeholder_Text = "Apellido";
            this.txt_address.Placeholder_Text = "Dirección";
            this.txt_address2.Placeholder_Text = "Dirección 2";
            this.txt_city.Placeholder_Text = "Ciudad";
            
            this.ddl_states.Placeholder_Text = "Estado";
            // The state, zip and phone fields pass fixed class names instead of names made from
            // the control ID.
            this.ddl_states.ChangeCssClass("ddl_states_contacts", "ddl_states_contacts_spanish");
            

            this.txt_zip.Placeholder_Text = "Código postal";
            this.txt_zip.ChangeCssClass("txt_zip_parent_card", "txt_zip_parent_card_spanish");


            this.txt_email1.Placeholder_Text = "Correo electrónico 1";
            this.txt_email2.Placeholder_Text = "Correo electrónico 2";

            this.txt_phone_1.Placeholder_Text = "Teléfono 1";
            this.txt_phone_1.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_input_in_card_field_spanish");
            this.txt_phone_desc_1.Placeholder_Text = "Tipo de teléfono";
            this.txt_phone_desc_1.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_description_input_in_card_field_spanish");

            this.txt_phone_2.Placeholder_Text = "Teléfono 2";
            this.txt_phone_2.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_input_in_card_field_spanish");
            this.txt_phone_desc_2.Placeholder_Text = "Tipo de teléfono";
            this.txt_phone_desc_2.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_description_input_in_card_field_spanish");

            this.btn_new_contact.Text = "Agregar contacto";
            this.btn_cancel_contact.Text = "Cancelar";
            this.Label7.Text = "+ Agregar un contacto";
            this.btn_contacts_to_review.Text = "Volver a la revisión";
            this.btn_contacts_next.Text = "Siguiente";
            
            //tracker

            this.lbl_step_3.Text = "Paso 3";
            // Step 3 holds the children's details; these captions sit on generically named labels.
            this.Label3.Text = "Ingrese la información de su(s) hijo(s)";
            this.Label5.Text = "Para asegurar un proceso de inscripción sin problemas para su(s) hijo(s), por favor proporcione la siguiente información de contacto y la información de los antecedentes educativos.";
            this.Label4.Text = "+ Agregar un hijo";
            this.lbl_required_text.Text = "<span style='color: var(--zenretix_Red);'>*</span> Campo requerido";
            this.txt_student_first_name.Placeholder_Text = "Primer nombre";
            this.txt_student_first_name.ChangeCssClass("txt_child_half_to_half", "txt_student_name_spanish");
            this.txt_student_middle_name.Placeholder_Text = "Segundo nombre";
            this.txt_student_middle_name.ChangeCssClass("txt_child_half_to_half", "txt_student_name_spanish");
            this.txt_student_last_name.Placeholder_Text = "Apellido";
            this.dp_date_of_birth.Placeholder_Text = "Fecha de nacimiento";
            // Besides its placeholder, the date-of-birth picker has its DefaultLanguage set to
            // "es".
            this.dp_date_of_birth.DefaultLanguage = "es";
            this.lbl_gender.Text = "Género<span style='color: var(--zenretix_Red);'> *</span>";
            this.lbl_gender_error.Text = "Seleccione un género.";
            // The gender radio list has its whole CssClass replaced rather than changed through
            // ChangeCssClass.
            this.rbl_gender.CssClass = "gender_radio_button_list_spanish";
            this.ddm_grade.Placeholder_Text = "Grado";
            this.ddm_grade.ChangeCssClass("ddl_grade_child", "ddl_grade_child_spanish");
            this.txt_student_cell_phone.Placeholder_Text = "El celular de su hijo";
            this.txt_student_cell_phone.ChangeCssClass("txt_cell_phone_child", "txt_cell_phone_child_spanish");
            this.ddm_home_language.Placeholder_Text = "Idioma del hogar";
            this.cb_Is504.Text = "Su hijo ha tenido un plan 504";
            this.cb_IsIEP.Text = "Su hijo ha recibido servicios de educación especial (un IEP)";
            this.cb_IsGifted.Text = "Su hijo ha sido parte de un programa de Dotados / Talentosos";
            this.cb_needs_bussing.Text = "Su hijo va a necesitar transporte";
            this.cb_previously_attended.Text = "Su hijo ha asistido previamente a este distrito";
            this.txt_previous_school_name.Placeholder_Text = "Nombre de la escuela anterior";
            this.txt_previous_school_city.Placeholder_Text = "Ciudad de la escuela anterior";
            this.txt_previous_school_city.ChangeCssClass("txt_prev_school_city_child", "txt_prev_school_city_child_spanish");
            this.ddm_previous_school_state.Placeholder_Text = "Estado de la escuela anterior";
            this.ddm_previous_school_state.ChangeCssClass("ddl_prev_school_state_child", "ddl_prev_school_state_child_spanish");

            this.txt_previous_school_website.Placeholder_Text = "Sitio web de la escuela anterior";
            this.txt_previous_school_website.ChangeCssClass("txt_prev_school_website_child", "txt_prev_school_website_child_spanish");
            
            this.btn_add_new_student.Text = "Agregar hijo";
            this.btn_cancel_new_student.Text = "Cancelar";
            this.Label6.Text = "+ Agregar un hijo";
            this.btn_students_to_review.Text = "Volver a la revisión";
            this.btn_students_next.Text = "Siguiente";
           
            //tracker

            this.lbl_step_4.Text = "Paso 4";
            this.lbl_comments_title.Text = "Ingrese cualquier comentarios útiles sobre su(s) hijo(s)";
            this.lbl_commments_supporting_text.Text = "Siéntese libre de proporcionar cualquier información adicional sobre su(s) hijo(s) que crea que sería útil para nuestra oficina.";
            this.txt_comment.Placeholder_Text = "Comentarios";
            this.btn_comment_to_review.Text = "Volver a la revisión";
            this.btn_comment_next.Text = "Ir a la revisión";
            
            // Step 5 is the review screen, whose section headings match the card headings set
            // while the repeater binds.
            this.lbl_step_5.Text = "Paso 5";
            this.Label8.Text = "Revisa lo que proporcionó antes de enviarlo.";
            this.Label9.Text = "Por favor verifique toda la información que ingresó y presiona el botón \"Entregar\"  cuando haya terminado.";
            // Only the section headings and captions here are set; per-child captions come from
            // the repeater's ItemDataBound handler.
            this.lbl_review_header_primary.Text = "Información de padres/tutores";
            this.lbl_review_primary_relationship.Text = "Relación";
            this.lbl_review_primary_name.Text = "Nombre";
            this.lbl_review_primary_address.Text = "Dirección";
            this.lbl_review_primary_email.Text = "Correo electrónico(s)";
            this.lbl_review_primary_phone.Text = "Telefono(s)";
            this.lbl_review_primary_start.Text = "Fecha de inicio";
            this.lbl_review_header_aditional.Text = "Contacto(s) de emergencia";
            this.lbl_review_header_children.Text = "Detalles de hijo(s)";
            this.lbl_review_header_comment.Text = "Comentarios adicionales";
            this.btn_submit.Text = "Entregar";


            //pnl_not_on

            this.lbl_not_on_title.Text = "La inscripción en línea no está disponible ahora.";
            // Message shown when online enrollment is not available.
            this.lbl_not_on_text.Text = "Por favor visite la oficina para completar la inscripción.";
            
            //rw_registrationInfo
            this.rw_registrationInfo.Height = Unit.Pixel(342);


            // Title, message and buttons for the window shown after a successful submission; that
            // window's height is also set here.
            this.lbl_passwordRequirements_bummer_Title.Text = "¡Choca esos cinco!";
            this.lbl_passwordRequirements_bummer_message.Text = "Buen trabajo! Su información ha sido entregada exitosamente. Nuestra oficina va a revisar los detalles y enviarse un correo electrónico pronto con los próximos pasos. Qué tenga un día buenísima!";
            this.btn_print_submission.Text = "Descargar formulario";
            this.btn_closePasswordRequirementsBummer.Text = "Listo";


            //Contact Modal
            this.lbl_Dialog_Delete_Contact_Title.Text = "¿Eliminar este contacto?";
            // Text for the dialog that confirms deleting a contact.
            this.lbl_Dialog_Delete_Contact_Message.Text = "Esta acción va a eliminar su información de la solicitud de inscripción.";
            this.btn_close_Delete_contact.Text = "Cancelar";
            this.btn_trash_users.Text = "Eliminar";

            //Student Modal
            this.lbl_Dialog_Delete_Student_Title.Text = "¿Eliminar este niño?";
            // Text for the dialog that confirms deleting a child, with the same buttons as the
            // contact dialog.
            this.lbl_Dialog_Delete_Student_Message.Text = "Esta acción va a eliminar su información de la solicitud de inscripción.";
            this.btn_close_Delete_student.Text = "Cancelar";
            this.btn_trash_students.Text = "Eliminar";


        }
    }
}
