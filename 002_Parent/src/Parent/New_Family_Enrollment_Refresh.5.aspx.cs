/*
 * Saves a new-family enrollment form to MySQL in one batch. btn_submit_Click first inserts a
 * master row to get an enrollment ID. It then gathers insert commands for the primary contact,
 * additional contacts and new students, each builder given that ID, and sends them together
 * through DataAccess_thread_safe.SendMySQLCommands. On success it sends an email and opens the
 * submitted window. On failure it deletes the master row, logs each returned command with its
 * outcome and readable parameters, and opens an error window. The page fields dt_PrimaryContact,
 * dt_AdditionalContacts, dt_NewChildren and comment hold the entered data, and btn_okay_click
 * clears them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Linq;
using TelmeLio;
using PrireTia;
using MySql.Data.MySqlClient;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI.Calendar;
using System.Web.Configuration;
using SolviVex;
using GalmeNia;
using System.Collections.Concurrent;
using ZENRETIX.Material_UI_Controls;


namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        /// <summary>
        /// Runs as each repeater item is created. It fills the state list, then sets placeholder
        /// and button text for "en" or "es" from Session["DefaultLanguage"]. Any other value leaves
        /// the texts unchanged, and a missing session key makes ToString throw. Last, it selects
        /// the contact's saved state when a data row is bound.
        /// </summary>
        protected void rpt_contacts_ItemCreated(object sender, RepeaterItemEventArgs e)
        {
            // Only Item and AlternatingItem rows are handled; header, footer and separator items
            // are skipped.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                Material_DropDownMenu ddl_states_contacts = (Material_DropDownMenu)e.Item.FindControl("ddl_states_contacts");
                // The list is filled first so the SelectedValue set at the end of this method has
                // entries to match.
                LoadStates(ddl_states_contacts, "");


                // These are direct casts, so a control whose ID is absent from the item yields
                // null here and only fails where it is first used.
                Label lbl_required_text = (Label)e.Item.FindControl("lbl_required_text");

                Material_TextBox txt_relationship = (Material_TextBox)e.Item.FindControl("txt_relationship");
                Material_TextBox txt_first_name = (Material_TextBox)e.Item.FindControl("txt_first_name");
                Material_TextBox txt_last_name = (Material_TextBox)e.Item.FindControl("txt_last_name");
                Material_TextBox txt_address_1 = (Material_TextBox)e.Item.FindControl("txt_address");
                Material_TextBox txt_address_2 = (Material_TextBox)e.Item.FindControl("txt_address2");
                Material_TextBox txt_city = (Material_TextBox)e.Item.FindControl("txt_city");
                Material_TextBox txt_zip = (Material_TextBox)e.Item.FindControl("txt_zip");
                Material_TextBox txt_email1 = (Material_TextBox)e.Item.FindControl("txt_email1");
                Material_TextBox txt_email2 = (Material_TextBox)e.Item.FindControl("txt_email2");

                Material_TextBox txt_phone_1 = (Material_TextBox)e.Item.FindControl("txt_phone_1");
                Material_TextBox txt_description_1 = (Material_TextBox)e.Item.FindControl("txt_phone_desc_1");


                Material_TextBox txt_phone_2 = (Material_TextBox)e.Item.FindControl("txt_phone_2");
                Material_TextBox txt_description_2 = (Material_TextBox)e.Item.FindControl("txt_phone_desc_2");

                Button btn_update_contact = (Button)e.Item.FindControl("btn_update_contact");
                Button btn_cancel_contact = (Button)e.Item.FindControl("btn_cancel_contact");




                // Languages are matched exactly, so a value such as "EN" or "en-US" falls through
                // both branches.
                if (Session["DefaultLanguage"].ToString() == "en")
                {
                    // The label text holds an HTML span, so the asterisk renders in the theme's
                    // red colour variable.
                    lbl_required_text.Text = "<span style='color: var(--zenretix_Red);'>*</span> Required field";

                    txt_relationship.Placeholder_Text = "Relationship";
                    txt_first_name.Placeholder_Text = "First name(s)";
                    txt_last_name.Placeholder_Text = "Last name";
                    txt_address_1.Placeholder_Text = "Address";
                    txt_address_2.Placeholder_Text = "Address 2";
                    txt_city.Placeholder_Text = "City";
                    ddl_states_contacts.Placeholder_Text = "State";
                    txt_zip.Placeholder_Text = "Zip";
                    txt_email1.Placeholder_Text = "Email 1";
                    txt_email2.Placeholder_Text = "Email 2";

                    txt_phone_1.Placeholder_Text = "Phone 1";
                    // Each phone and description box also has its CSS class switched for the
                    // current language through ChangeCssClass.
                    txt_phone_1.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
                    txt_description_1.Placeholder_Text = "Phone 1 type";
                    txt_description_1.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");


                    txt_phone_2.Placeholder_Text = "Phone 2";
                    txt_phone_2.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
                    txt_description_2.Placeholder_Text = "Phone 2 type";
                    txt_description_2.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");

                    btn_update_contact.Text = "Update contact";
                    btn_cancel_contact.Text = "Cancel";

                }
                else if (Session["DefaultLanguage"].ToString() == "es")
                {
                    lbl_required_text.Text = "<span style='color: var(--zenretix_Red);'>*</span> Campo requerido";

                    txt_relationship.Placeholder_Text = "Relación";
                    txt_first_name.Placeholder_Text = "Primer(os) nombre(s)";
                    txt_last_name.Placeholder_Text = "Apellido";
                    txt_address_1.Placeholder_Text = "Dirección";
                    txt_address_2.Placeholder_Text = "Dirección 2";
                    txt_city.Placeholder_Text = "Ciudad";
                    ddl_states_contacts.Placeholder_Text = "Estado";
                    txt_zip.Placeholder_Text = "Código postal";
                    txt_email1.Placeholder_Text = "Correo electrónico 1";
                    txt_email2.Placeholder_Text = "Correo electrónico 2";

                    txt_phone_1.Placeholder_Text = "Teléfono 1";
                    // Here the number boxes and the description boxes get different Spanish class
                    // names, whereas in the English branch all four boxes use the same pair.
                    txt_phone_1.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_input_in_card_field_spanish");
                    txt_description_1.Placeholder_Text = "Tipo de teléfono";
                    txt_description_1.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_description_input_in_card_field_spanish");

                    txt_phone_2.Placeholder_Text = "Teléfono 2";
                    txt_phone_2.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_input_in_card_field_spanish");
                    txt_description_2.Placeholder_Text = "Tipo de teléfono";
                    txt_description_2.ChangeCssClass("txt_phone_input_in_card_field", "txt_phone_description_input_in_card_field_spanish");

                    btn_update_contact.Text = "Actualizar contacto";
                    btn_cancel_contact.Text = "Cancelar";
                }

                // Select the contact's state in the repeater item.
                DataRowView drv = (DataRowView)e.Item.DataItem;
                // DataItem is set only while the repeater is being data-bound; when items are
                // rebuilt from view state on a postback it is null, so the saved state is applied
                // only at bind time.
                if (drv != null)
                {
                    // The bound row must have a "State" column, and its text must equal one of the
                    // values loaded into the list above.
                    ddl_states_contacts.SelectedValue = drv["State"].ToString();
                }
            }
        }

        /// <summary>
        /// Saves the whole enrollment. The master row is inserted on its own first, because every
        /// other command needs its generated ID. The remaining commands go into one list and are
        /// sent with a single call that reports success or failure for the batch. Because the
        /// master insert sits outside that batch, the failure path has to delete it explicitly.
        /// </summary>
        protected void btn_submit_Click(object sender, EventArgs e)
        {
            // Get the list of commands that make up the submission.
            List<MySqlCommand> transactiokSQLCommands = new();


            // We start off by making a new row in the master table and gettnig its ID.
            int EnrollmentID = InsertNewEnrollmentForm();

            // Build contact commands.
            transactiokSQLCommands.AddRange(
                BuildNewPrimaryContactCommands(EnrollmentID)
                );
            // The list order is primary contact, additional contacts, then students, and the
            // sender receives the commands in that order.
            transactiokSQLCommands.AddRange(
                BuildSubmitAditionalContactsCommands(EnrollmentID)
                );

            // Build student commands.
            transactiokSQLCommands.AddRange(
                BuildSubmitNewStudentCommands(EnrollmentID)
                );


            // A MySqlConnection is built only to read back its ConnectionString property; it is
            // not opened here.
            string connString = new MySqlConnection(DataAccess.ConnectionString()).ConnectionString;
            // dt is passed by ref so the sender can return its result table, whose IsSuccess,
            // Message, sqlCommandText and ParamValues columns the failure branch reads.
            DataTable dt = null;
            // A true return is taken as success for the whole batch, and only then is the email
            // sent.
            if (DataAccess_thread_safe.SendMySQLCommands(transactiokSQLCommands, connString, ref dt))
            {
                // Let's send the submission email.
                SendSubmissionEmail();

                // Show the submitted modal.
                string jsPanelscript = "function f(){SwitchPanels(" + btn_comment_next.ClientID + ", " + "'review'); ShowRegistrationWindow(); Sys.Application.remove_load(f);}" +
                    "Sys.Application.add_load(f);";
                // The script defines f, hooks it to the next Sys.Application load and unhooks it
                // after one run. The switch to the 'review' panel and the window opening therefore
                // happen once, not again on later partial postbacks.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "submitted", jsPanelscript, true);
                // This is called with false only on the success path; the error path leaves the
                // background as it is.
                toggleShapesBackground(false);


            }
            else
            {
                // Delete any unncessary rows.
                DeleteEnrollmentForm(EnrollmentID);

                // Need to make a file that stores the logs of errors.
                string DB_Name = new MySqlConnection(DataAccess.ConnectionString()).Database;
                // The log path is built from the database name read from the same connection
                // string.
                string logFilePath = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(DB_Name);

                // We need to loop both the success and faillure tables.
                StringBuilder resultLogTxt = new();
                // Two builders receive identical text, one for the log file and one for the
                // console.
                StringBuilder resultConsoleTxt = new();
                // Each result row adds three lines: a success or failure header, the SQL text, and
                // its parameters in readable form.
                foreach (DataRow row in dt.Rows)
                {
                    // Convert.ToBoolean accepts either a boolean or a numeric 0/1 cell; a DBNull
                    // cell throws.
                    if (Convert.ToBoolean(row["IsSuccess"]))
                    {
                        resultLogTxt.AppendLine("Successful SQL:");
                        resultConsoleTxt.AppendLine("Successful SQL:");
                    }
                    else
                    {
                        // Failure headers carry the returned Message directly after the label.
                        resultLogTxt.AppendLine("Failed SQL:" + row["Message"].ToString());
                        resultConsoleTxt.AppendLine("Failed SQL:" + row["Message"].ToString());
                    }
                    resultLogTxt.AppendLine(row["sqlCommandText"].ToString());
                    resultConsoleTxt.AppendLine(row["sqlCommandText"].ToString());
                    // ParamValues holds the command's parameters as a JSON string, and
                    // MakeParametersList turns it into "name: value" pairs.
                    resultLogTxt.AppendLine(MakeParametersList(row["ParamValues"].ToString()));
                    resultConsoleTxt.AppendLine(MakeParametersList(row["ParamValues"].ToString()));

                }
                // Both writes happen only after every row has been collected, and each is tagged
                // with the database name.
                SqlGenericFunctions_thread_safe.WriteToErrorLogFile(logFilePath, resultLogTxt.ToString(), DB_Name);
                SqlGenericFunctions_thread_safe.WriteToConsole(resultConsoleTxt.ToString(), DB_Name);


                // Show error.
                string jsPanelscript = "function f(){SwitchPanels(" + btn_comment_next.ClientID + ", " + "'review'); ShowSubmissionErrorWindow(); Sys.Application.remove_load(f);}" +
                    "Sys.Application.add_load(f);";
                // This uses the same once-only load pattern and the same "submitted" key as the
                // success path, but opens the error window instead.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "submitted", jsPanelscript, true);
            }
        }

        /// <summary>
        /// Takes a stringified JSON dictionary of the MySqlParameters and turns it into a readable list.
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        protected string MakeParametersList(string json)
        {
            // The JSON is read by string search rather than a parser: the text is cut at every
            // '{', and each piece that mentions ParameterName is scanned. For example,
            // [{"ParameterName":"@zip","Value":"12345"},{"ParameterName":"@city","Value":null}]
            // gives "@zip: 12345, @city: ". The leading "[" piece is dropped because it lacks
            // ParameterName.
            List<string> parameters = new();
            // Split the JSON objects in the array by '{'
            json.Split(new[] { "{" }, StringSplitOptions.RemoveEmptyEntries)
                .Where(part => part.Contains("ParameterName"))
                .Aggregate(parameters, (acc, parameter) =>
                {
                    // Extract ParameterName value
                    string parameterName = string.Empty;
                    // Both parts default to empty, so a piece missing either key still yields an
                    // entry such as "name: " or ": value".
                    string value = string.Empty;
                    int parameterNameStart = parameter.IndexOf("\"ParameterName\"");
                    if (parameterNameStart >= 0)
                    {
                        // The name is the text between the first pair of quotes after the colon
                        // that follows "ParameterName".
                        int colonIndex = parameter.IndexOf(":", parameterNameStart);
                        int quoteStart = parameter.IndexOf("\"", colonIndex);
                        int quoteEnd = parameter.IndexOf("\"", quoteStart + 1);
                        if (quoteStart >= 0 && quoteEnd > quoteStart)
                        {
                            parameterName = parameter.Substring(quoteStart + 1, quoteEnd - quoteStart - 1);
                        }
                    }

                    // Extract Value
                    int valueStart = parameter.IndexOf("\"Value\"");
                    if (valueStart >= 0)
                    {
                        // colonIndex points just past the colon, and a string value is recognised
                        // only when its opening quote comes immediately after it. "Value": "x"
                        // with a space is therefore read as empty.
                        int colonIndex = parameter.IndexOf(":", valueStart) + 1;
                        // If the value is a string.
                        if (parameter.IndexOf("\"", colonIndex) == colonIndex)
                        {
                            int quoteStart = colonIndex;
                            int quoteEnd = parameter.IndexOf("\"", quoteStart + 1);
                            // If no closing quote is found, IndexOf returns -1, this test fails
                            // and value stays empty.
                            if (quoteEnd > quoteStart)
                            {
                                value = parameter.Substring(quoteStart + 1, quoteEnd - quoteStart - 1);
                            }
                        }
                        // If the value is an object.
                        else if (parameter.IndexOf("{", colonIndex) == colonIndex)
                        {
                            // Numbers, booleans and null also end with an empty value; this branch
                            // only makes the object case explicit.
                            value = "";
                        }

                    }
                    // Entries are added to parameters directly, and acc is that same list, so
                    // Aggregate serves only as a loop.
                    parameters.Add($"{parameterName}: {value}");
                    return acc;
                });

            // Join and return the final string
            return string.Join(", ", parameters);
        }

        /// <summary>
        /// Empties the stored primary-contact, additional-contact and children tables and the
        /// comment, then redirects to the start page. DataTable.Clear removes the rows but keeps
        /// each table's columns. Passing true to Redirect ends the current response, so nothing
        /// runs after it.
        /// </summary>
        protected void btn_okay_click(object sender, EventArgs e)
        {
            // Clear any copies of a contact form.
            dt_AdditionalContacts.Clear();
            dt_PrimaryContact.Clear();
            dt_NewChildren.Clear();
            // This is the page-level comment field; BuildNewPrimaryContactCommands reads its
            // comment from the txt_comment box instead.
            comment = "";

            // Refresh the page.
            HttpContext.Current.Response.Redirect("~/Start_New_Family_Enrollment.aspx", true);
        }

        /// <summary>
        /// The click only calls PrintApplicationPDF, and how the PDF is produced and returned is
        /// left to that method.
        /// </summary>
        protected void btn_print_click(object sender, EventArgs e)
        {
            // People seem to like having a copy of the application they filled out.
            PrintApplicationPDF();
        }

        /// <summary>
        /// Creates the master row with only SubmitDate set and returns its generated identity.
        /// Every later command uses that identity as its EnrollmentAutoSequenceID. This insert runs
        /// immediately and on its own, outside the batch sent by btn_submit_Click.
        /// </summary>
        protected int InsertNewEnrollmentForm()
        {
            string tableName = "IncomingEnrollmentForms";
            string sql = "INSERT INTO " + tableName + " (SubmitDate) VALUES (NOW());";

            return DataAccess.RunInsertTranReturnIdentity(sql);
        }

        /// <summary>
        /// Removes the master row by its ID. btn_submit_Click calls it when the batch fails, so the
        /// row inserted earlier does not remain.
        /// </summary>
        protected void DeleteEnrollmentForm(int enrollmentId)
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM IncomingEnrollmentForms WHERE EnrollmentAutoSequenceID = @id");
            cmd.Parameters.AddWithValue("@id", enrollmentId);

            // The delete is sent as a single command, not as part of any batch.
            DataAccess.SendMySQLCommand(cmd);
        }

        /// <summary>
        /// Builds the one insert command for the primary contact from row 0 of dt_PrimaryContact,
        /// the phone checkboxes and txt_comment; the table needs at least one row or Rows[0]
        /// throws. The column list has eight email and eight phone slots. Only emails 1–2 and
        /// phones 1–2 come from the form, and the rest are built from empty strings. The command is
        /// returned in a list so the caller can AddRange it like the other builders.
        /// </summary>
        protected List<MySqlCommand> BuildNewPrimaryContactCommands(int EnrollmentAutoSequenceID)
        {
            // Use the filled contact form to build the MySQL transactions.
            List<MySqlCommand> transactionCommands = new();

            // We need to build the insert command for the primary contact.
            // First, table:
            string tableName = "IncomingNewContacts";

            // Get the variables.
            int ContactID = 1;
            // A State of "||" after trimming means no state was picked. It is blanked in the
            // DataTable row itself, so the stored table changes too.
            if (dt_PrimaryContact.Rows[0]["State"].ToString().Trim() == "||")
            {
                // There is no state.
                dt_PrimaryContact.Rows[0]["State"] = "";
            }
            // Each value is trimmed and passed through ChangeBlankToNULL. The rest of the method
            // treats the string "NULL" as an empty field and turns it into DBNull when the
            // parameters are added.
            string Relationship = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Relationship"].ToString().Trim());
            string first_name = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["FirstName"].ToString().Trim());
            string last_name = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Lastname"].ToString().Trim());
            string address = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Address"].ToString().Trim());
            string address2 = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Address2"].ToString().Trim());
            string city = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["City"].ToString().Trim());
            string state_code = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["State"].ToString());
            string zip = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Zip"].ToString().Trim());
            string StartDate = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["StartDate"].ToString().Trim());
            // Only a real date is reformatted for MySQL; the "NULL" marker passes through
            // untouched.
            if (StartDate != "NULL")
            {
                // Convert the date to the MySQL format.
                StartDate = Common_thread_safe.ReformatDateForMySQL(StartDate);
            }

            string email1 = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Email1"].ToString().Trim());
            string email2 = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Email2"].ToString());
            // Email slots 3–8 are not on this form and are built from empty strings.
            string email3 = ChangeBlankToNULL("");
            string email4 = ChangeBlankToNULL("");
            string email5 = ChangeBlankToNULL("");
            string email6 = ChangeBlankToNULL("");
            string email7 = ChangeBlankToNULL("");
            string email8 = ChangeBlankToNULL("");


            // Save the Phone Data.

            // Phone / way to contact 1
            string phone1 = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Phone1"].ToString().Trim());
            // The flags are read from the checkboxes only when phone 1 has a number; otherwise
            // they are 0 even if boxes are ticked. Convert.ToInt16 maps true to 1 and false to 0.
            int phone1_IsSMS = phone1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsSMS_1.Checked);
            int phone1_IsEmergency = phone1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
            int phone1_IsStudentRelated = phone1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
            int phone1_IsGeneralInfo = phone1 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);
            // The description is forced to "NULL" when there is no number, so a description typed
            // without a phone is dropped.
            string phone1_description = phone1 == "NULL" ? "NULL" : ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Description1"].ToString().Trim());

            // Phone / way to contact 2
            string phone2 = ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Phone2"].ToString().Trim());
            // Phone 2 follows the same rules, using its own checkboxes and Description2.
            int phone2_IsSMS = phone2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsSMS_2.Checked);
            int phone2_IsEmergency = phone2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
            int phone2_IsStudentRelated = phone2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
            int phone2_IsGeneralInfo = phone2 == "NULL" ? 0 : Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);
            string phone2_description = phone2 == "NULL" ? "NULL" : ChangeBlankToNULL(dt_PrimaryContact.Rows[0]["Description2"].ToString().Trim());

            // Phone / way to contact 3
            string phone3 = ChangeBlankToNULL("");
            // Slots 3–8 have no form fields, and both branches of each flag give 0, so these flags
            // are always 0.
            int phone3_IsSMS = phone3 == "NULL" ? 0 : 0;
            int phone3_IsEmergency = phone3 == "NULL" ? 0 : 0;
            int phone3_IsStudentRelated = phone3 == "NULL" ? 0 : 0;
            int phone3_IsGeneralInfo = phone3 == "NULL" ? 0 : 0;
            string phone3_description = phone3 == "NULL" ? "NULL" : ChangeBlankToNULL("");

            // Phone / way to contact 4
            string phone4 = ChangeBlankToNULL("");
            int phone4_IsSMS = phone4 == "NULL" ? 0 : 0;
            int phone4_IsEmergency = phone4 == "NULL" ? 0 : 0;
            int phone4_IsStudentRelated = phone4 == "NULL" ? 0 : 0;
            int phone4_IsGeneralInfo = phone4 == "NULL" ? 0 : 0;
            string phone4_description = phone4 == "NULL" ? "NULL" : ChangeBlankToNULL("");

            // Phone / way to contact 5
            string phone5 = ChangeBlankToNULL("");
            int phone5_IsSMS = phone5 == "NULL" ? 0 : 0;
            int phone5_IsEmergency = phone5 == "NULL" ? 0 : 0;
            int phone5_IsStudentRelated = phone5 == "NULL" ? 0 : 0;
            int phone5_IsGeneralInfo = phone5 == "NULL" ? 0 : 0;
            string phone5_description = phone5 == "NULL" ? "NULL" : ChangeBlankToNULL("");

            // Phone / way to contact 6
            string phone6 = ChangeBlankToNULL("");
            int phone6_IsSMS = phone6 == "NULL" ? 0 : 0;
            int phone6_IsEmergency = phone6 == "NULL" ? 0 : 0;
            int phone6_IsStudentRelated = phone6 == "NULL" ? 0 : 0;
            int phone6_IsGeneralInfo = phone6 == "NULL" ? 0 : 0;
            string phone6_description = phone6 == "NULL" ? "NULL" : ChangeBlankToNULL("");

            // Phone / way to contact 7
            string phone7 = ChangeBlankToNULL("");
            int phone7_IsSMS = phone7 == "NULL" ? 0 : 0;
            int phone7_IsEmergency = phone7 == "NULL" ? 0 : 0;
            int phone7_IsStudentRelated = phone7 == "NULL" ? 0 : 0;
            int phone7_IsGeneralInfo = phone7 == "NULL" ? 0 : 0;
            string phone7_description = phone7 == "NULL" ? "NULL" : ChangeBlankToNULL("");

            // Phone / way to contact 8
            string phone8 = ChangeBlankToNULL("");
            int phone8_IsSMS = phone8 == "NULL" ? 0 : 0;
            int phone8_IsEmergency = phone8 == "NULL" ? 0 : 0;
            int phone8_IsStudentRelated = phone8 == "NULL" ? 0 : 0;
            int phone8_IsGeneralInfo = phone8 == "NULL" ? 0 : 0;
            string phone8_description = phone8 == "NULL" ? "NULL" : ChangeBlankToNULL("");

            // This local comment comes from the txt_comment box and hides the page-level comment
            // field for the rest of the method.
            string comment = ChangeBlankToNULL(txt_comment.Text.Trim());

            

            MySqlCommand cmd = new MySqlCommand();
            // ContactID, the enrollment ID and all 32 flag values are integers concatenated
            // straight into the SQL text. Every text field goes through a named parameter, and the
            // PhoneType1–8 columns are given a literal NULL. The VALUES list must stay in the same
            // order as the column list.
            cmd.CommandText =
                @"INSERT INTO " + tableName + @" (ContactID , DateTime , EnrollmentAutoSequenceID , Relationship , FirstName , LastName , Address , Address2 , City , State , Zip , StartDate , Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8 , Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8 , PhoneType1, PhoneType2, PhoneType3, PhoneType4, PhoneType5, PhoneType6, PhoneType7, PhoneType8 , Description1, Description2, Description3, Description4, Description5, Description6, Description7, Description8 , IsSMS1, IsSMS2, IsSMS3, IsSMS4, IsSMS5, IsSMS6, IsSMS7, IsSMS8 , IsEmergency1, IsEmergency2, IsEmergency3, IsEmergency4, IsEmergency5, IsEmergency6, IsEmergency7, IsEmergency8 , IsStudentRelated1, IsStudentRelated2, IsStudentRelated3, IsStudentRelated4, IsStudentRelated5, IsStudentRelated6, IsStudentRelated7, IsStudentRelated8 , IsGeneralInfo1, IsGeneralInfo2, IsGeneralInfo3, IsGeneralInfo4, IsGeneralInfo5, IsGeneralInfo6, IsGeneralInfo7, IsGeneralInfo8 , Comment ) VALUES (" +
                ContactID.ToString() + @", NOW(), " + EnrollmentAutoSequenceID.ToString() + @", @Relationship, @first_name, @last_name, @address, @address2, @city, @state_code, @zip, @StartDate, @email1, @email2, @email3, @email4, @email5, @email6, @email7, @email8, @phoneNum1, @phoneNum2, @phoneNum3, @phoneNum4, @phoneNum5, @phoneNum6, @phoneNum7, @phoneNum8,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL, @phoneDesc1, @phoneDesc2, @phoneDesc3, @phoneDesc4, @phoneDesc5, @phoneDesc6, @phoneDesc7, @phoneDesc8, " +
                phone1_IsSMS.ToString() + ", " + phone2_IsSMS.ToString() + ", " + phone3_IsSMS.ToString() + ", " + phone4_IsSMS.ToString() + ", " + phone5_IsSMS.ToString() + ", " + phone6_IsSMS.ToString() + ", " + phone7_IsSMS.ToString() + ", " + phone8_IsSMS.ToString() + ", " +
                phone1_IsEmergency.ToString() + ", " + phone2_IsEmergency.ToString() + ", " + phone3_IsEmergency.ToString() + ", " + phone4_IsEmergency.ToString() + ", " + phone5_IsEmergency.ToString() + ", " + phone6_IsEmergency.ToString() + ", " + phone7_IsEmergency.ToString() + ", " + phone8_IsEmergency.ToString() + ", " +
                phone1_IsStudentRelated.ToString() + ", " + phone2_IsStudentRelated.ToString() + ", " + phone3_IsStudentRelated.ToString() + ", " + phone4_IsStudentRelated.ToString() + ", " + phone5_IsStudentRelated.ToString() + ", " + phone6_IsStudentRelated.ToString() + ", " + phone7_IsStudentRelated.ToString() + ", " + phone8_IsStudentRelated.ToString() + ", " +
                phone1_IsGeneralInfo.ToString() + ", " + phone2_IsGeneralInfo.ToString() + ", " + phone3_IsGeneralInfo.ToString() + ", " + phone4_IsGeneralInfo.ToString() + ", " + phone5_IsGeneralInfo.ToString() + ", " + phone6_IsGeneralInfo.ToString() + ", " + phone7_IsGeneralInfo.ToString() + ", " + phone8_IsGeneralInfo.ToString() + ", @comment)"
                + @";";

            // Each "NULL" marker becomes DBNull.Value, so the column gets a real SQL NULL rather
            // than the four-letter text. The (object) cast lets both branches of the conditional
            // share one type.
            cmd.Parameters.AddWithValue("@Relationship", Relationship == "NULL" ? (object)DBNull.Value : Relationship);
            cmd.Parameters.AddWithValue("@first_name", first_name == "NULL" ? (object)DBNull.Value : first_name);
            cmd.Parameters.AddWithValue("@last_name", last_name == "NULL" ? (object)DBNull.Value : last_name);
            cmd.Parameters.AddWithValue("@address", address == "NULL" ? (object)DBNull.Value : address);
            cmd.Parameters.AddWithValue("@address2", address2 == "NULL" ? (object)DBNull.Value : address2);
            cmd.Parameters.AddWithValue("@city", city == "NULL" ? (object)DBNull.Value : city);
            cmd.Parameters.AddWithValue("@state_code", state_code == "NULL" ? (object)DBNull.Value : state_code);
            cmd.Parameters.AddWithValue("@zip", zip == "NULL" ? (object)DBNull.Value : zip);
            cmd.Parameters.AddWithValue("@StartDate", StartDate == "NULL" ? (object)DBNull.Value : StartDate);


            // Emails 3–8 take the same path as the other fields and end up as DBNull whenever
            // their blank input is turned into the "NULL" marker.
            cmd.Parameters.AddWithValue("@email1", email1 == "NULL" ? (object)DBNull.Value : email1);
            cmd.Parameters.AddWithValue("@email2", email2 == "NULL" ? (object)DBNull.Value : email2);
            cmd.Parameters.AddWithValue("@email3", email3 == "NULL" ? (object)DBNull.Value : email3);
            cmd.Parameters.AddWithValue("@email4", email4 == "NULL" ? (object)DBNull.Value : email4);
            cmd.Parameters.AddWithValue("@email5", email5 == "NULL" ? (object)DBNull.Value : email5);
            cmd.Parameters.AddWithValue("@email6", email6 == "NULL" ? (object)DBNull.Value : email6);
            cmd.Parameters.AddWithValue("@email7", email7 == "NULL" ? (object)DBNull.Value : email7);
            cmd.Parameters.AddWithValue("@email8", email8 == "NULL" ? (object)DBNull.Value : email8);

            // The @phoneNum1–8 parameters fill the Phone1–8 columns; their names differ from the
            // column names, so the mapping is by position in the VALUES list.
            cmd.Parameters.AddWithValue("@phoneNum1", phone1 == "NULL" ? (object)DBNull.Value : phone1);
            cmd.Parameters.AddWithValue("@phoneNum2", phone2 == "NULL" ? (object)DBNull.Value : phone2);
            cmd.Parameters.AddWithValue("@phoneNum3", phone3 == "NULL" ? (object)DBNull.Value : phone3);
            cmd.Parameters.AddWithValue("@phoneNum4", phone4 == "NULL" ? (object)DBNull.Value : phone4);
            cmd.Parameters.AddWithValue("@phoneNum5", phone5 == "NULL" ? (object)DBNull.Value : phone5);
            cmd.Parameters.AddWithValue("@phoneNum6", phone6 == "NULL" ? (object)DBNull.Value : phone6);
            cmd.Parameters.AddWithValue("@phoneNum7", phone7 == "NULL" ? (object)DBNull.Value : phone7);
            cmd.Parameters.AddWithValue("@phoneNum8", phone8 == "NULL" ? (object)DBNull.Value : phone8);


            // Descriptions go into Description1–8, while PhoneType1–8 stay NULL.
            cmd.Parameters.AddWithValue("@phoneDesc1", phone1_description == "NULL" ? (object)DBNull.Value : phone1_description);
            cmd.Parameters.AddWithValue("@phoneDesc2", phone2_description == "NULL" ? (object)DBNull.Value : phone2_description);
            cmd.Parameters.AddWithValue("@phoneDesc3", phone3_description == "NULL" ? (object)DBNull.Value : phone3_description);
            cmd.Parameters.AddWithValue("@phoneDesc4", phone4_description == "NULL" ? (object)DBNull.Value : phone4_description);
            cmd.Parameters.AddWithValue("@phoneDesc5", phone5_description == "NULL" ? (object)DBNull.Value : phone5_description);
            cmd.Parameters.AddWithValue("@phoneDesc6", phone6_description == "NULL" ? (object)DBNull.Value : phone6_description);
            cmd.Parameters.AddWithValue("@phoneDesc7", phone7_description == "NULL" ? (object)DBNull.Value : phone7_description);
            cmd.Parameters.AddWithValue("@phoneDesc8", phone8_description == "NULL" ? (object)DBNull.Value : phone8_description);


            // A blank comment box stores NULL in the Comment column.
            cmd.Parameters.AddWithValue("@comment", comment == "NULL" ? (object)DBNull.Value : comment);



            // Add it to the list.
            transactionCommands.Add(cmd);

            // Nothing is executed here; the returned command runs later as part of the batch in
            // btn_submit_Click.
            return transactionCommands;




        }

    }
}
