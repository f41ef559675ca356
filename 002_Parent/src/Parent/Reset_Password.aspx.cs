/*
 * Lets a parent set a new password from a reset link whose Token query value identifies a Contacts
 * row. On first load, Page_Load decodes the token into session. ValidateRestToken then checks the
 * token's shape, its database match and its 24-hour age, and either stores the matching FamRefNum
 * in session or switches to the expired-link panel. LoadAppSecuritySettings then writes the
 * password rules into labels and hidden fields. On the button postback, btn_ChangePW_Click uses
 * the stored FamRefNum to save the encrypted password and blank the token. Each outcome sets all
 * three placeholders, plh_ChangePassword, plh_LinkExpired and plh_Finish, so that one of them is
 * visible.
 */
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Parent
{
    public partial class Reset_Password : System.Web.UI.Page
    {
        /// <summary>
        /// Kept in ViewState, so it survives postbacks of this page only; the getter returns an
        /// empty string when nothing has been stored yet.
        /// </summary>
        public string parent_language 
        {
            get
            {
                object o = ViewState["parent_language"];
                if (o != null) return (string)o; return string.Empty;
            }
            set
            {
                ViewState["parent_language"] = value;
            }
        }

        /// <summary>
        /// Held in Session as the decoded token text, so it is shared with other pages of the same
        /// session; empty string when unset.
        /// </summary>
        public string PasswordResetToken 
        { 
            get
            {
                object o = Session["PasswordResetToken"];
                if (o != null) return (string)o; return string.Empty;
            }
            set
            {
                Session["PasswordResetToken"] = value;
            }
        }

        /// <summary>
        /// Family reference of the row matched by the token. btn_ChangePW_Click treats an empty
        /// value as no valid reset in progress, so the failure, expiry and completion paths all set
        /// it back to empty.
        /// </summary>
        public string famRefNumber 
        { 
            get 
            {
                object o = Session["famRefNumber"];
                if (o != null) return (string)o; return string.Empty;
            } 
            set
            {
                Session["famRefNumber"] = value;
            }
        }

        /// <summary>
        /// Only the first GET does work; postbacks such as the button click rely on the session
        /// values stored here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                parent_language = LantaVo.Language.GetDefaultLanguage();
                // Any language other than "en" goes to TranslateLanguage, which only has Spanish
                // and English texts; other codes keep the markup text.
                if(parent_language!="en") TranslateLanguage();
                
                //Check for main background
                if (PrireTia.Common.DetermineMobile())
                {
                    // Mobile clients get an inline background style on the wrapper; otherwise no
                    // inline style is added.
                    wrapper.Attributes.Add("Style", "background-image: url('./images/LoginMobile.jpg');"
                                                              + "background-repeat: no-repeat;"
                                                              + "background-position: center center;");
                }
                
                // A missing Token parameter makes Request["Token"].ToString() throw, as does a
                // token that fails to decode or any error inside ValidateRestToken; the catch
                // turns all of these into the expired-link panel and skips
                // LoadAppSecuritySettings.
                try
                {
                    // The value stored here is what IsWellFormedResetToken decodes with
                    // Convert.FromBase64String and what is matched against PasswordResetToken in
                    // the database.
                    PasswordResetToken = SafeBase64UrlEncoder.DecodeBase64Url(Request["Token"].ToString());
                    ValidateRestToken();
                }
                catch
                {
                    //Invalid token has been provided.
                    famRefNumber = string.Empty;
                    //Change UI to show invalid token.
                    plh_ChangePassword.Visible = false;
                    plh_LinkExpired.Visible = true;
                    plh_Finish.Visible = false;
                    return;
                }

                // Reached even when ValidateRestToken chose the expired panel, because that method
                // returns normally; it only fills the rule labels.
                LoadAppSecuritySettings();
            }
        }

        /// <summary>
        /// Fills the password-rule hint labels, giving each lbl_change_* label and its lbl_line*
        /// twin the same text. Session["DefaultLanguage"] must be set, otherwise ToString throws;
        /// "es" gives Spanish and any other value English.
        /// </summary>
        protected void LoadAppSecuritySettings()
        {
            // The same argument 3 is passed to ValidatePassword in btn_ChangePW_Click; keep the
            // two in step so the rules shown match the check on submit.
            LoginSecurity.AppSecuritySettings ass = LoginSecurity.Security.LoadAppSecuritySettings(3);

            // The minimums are copied into hidden fields as strings so they are present in the
            // rendered page.
            hdn_MinPasswordLength.Value = ass.MinPasswordLength.ToString();
            hdn_MinSymbolCharacters.Value = ass.MinSymbolCharacters.ToString();
            hdn_MinimumNumericCharacters.Value = ass.MinNumericCharacters.ToString();
            hdn_MinimumLowerCaseCharacters.Value = ass.MinLowerCaseCharacters.ToString();
            hdn_MinimumUpperCaseCharacters.Value = ass.MinUpperCaseCharacters.ToString();

            switch (Session["DefaultLanguage"].ToString())
            {
                case "es":
                    lbl_change_passwordLengthMessage.Text = "&#9679 Mínimo " + ass.MinPasswordLength.ToString()  + " caracteres de largo";
                    lbl_line1.Text = lbl_change_passwordLengthMessage.Text;
                    break;

                default:
                    lbl_change_passwordLengthMessage.Text = "&#9679 Minimum " + ass.MinPasswordLength.ToString() + " characters in length";
                    lbl_line1.Text = lbl_change_passwordLengthMessage.Text;
                    break;
            }

            // Becomes true when any of the four character-class minimums is above zero, which
            // turns on the extra-requirements heading. Example: lower 0, upper 1, numeric 0,
            // symbol 0 hides the lowercase, numeric and symbol lines, shows "- 1 Uppercase
            // Characters" and shows the heading.
            bool extraRequirements = false;

            if (ass.MinLowerCaseCharacters > 0)
            {
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_change_passwordLowerMessage.Text = "- " + ass.MinLowerCaseCharacters.ToString() + " caracteres en minúscula";
                        lbl_line3.Text = lbl_change_passwordLowerMessage.Text;
                        break;

                    default:
                        lbl_change_passwordLowerMessage.Text = "- " + ass.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
                        lbl_line3.Text = lbl_change_passwordLowerMessage.Text;
                        break;
                }
                extraRequirements = true;
            }
            else
            {
                // A minimum of zero hides both labels instead of showing a "- 0" line.
                lbl_change_passwordLowerMessage.Visible = false;
                lbl_line3.Visible = false;
            }

            if (ass.MinUpperCaseCharacters > 0)
            {
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_change_passwordUpperMessage.Text = "- " + ass.MinUpperCaseCharacters.ToString() + " caracteres en mayúsculas";
                        lbl_line4.Text = lbl_change_passwordUpperMessage.Text;
                        break;

                    default:
                        lbl_change_passwordUpperMessage.Text = "- " + ass.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
                        lbl_line4.Text = lbl_change_passwordUpperMessage.Text;
                        break;
                }
                extraRequirements = true;
            }
            else
            {
                lbl_change_passwordUpperMessage.Visible = false;
                lbl_line4.Visible = false;
            }

            if (ass.MinNumericCharacters > 0)
            {
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_change_passwordNumbersMessage.Text = "- " + ass.MinNumericCharacters.ToString() + " caracteres numéricos";
                        lbl_line5.Text = lbl_change_passwordNumbersMessage.Text;
                        break;

                    default:
                        lbl_change_passwordNumbersMessage.Text = "- " + ass.MinNumericCharacters.ToString() + " Numeric Characters";
                        lbl_line5.Text = lbl_change_passwordNumbersMessage.Text;
                        break;
                }
                extraRequirements = true;
            }
            else
            {
                lbl_change_passwordNumbersMessage.Visible = false;
                lbl_line5.Visible = false;
            }

            if (ass.MinSymbolCharacters > 0)
            {
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_change_passwordSymbolMessage.Text = "- " + ass.MinSymbolCharacters.ToString() + " personajes de simbolos";
                        lbl_line6.Text = lbl_change_passwordSymbolMessage.Text;
                        break;

                    default:
                        lbl_change_passwordSymbolMessage.Text = "- " + ass.MinSymbolCharacters.ToString() + " Symbol Characters";
                        lbl_line6.Text = lbl_change_passwordSymbolMessage.Text;
                        break;
                }
                extraRequirements = true;
            }
            else
            {
                lbl_change_passwordSymbolMessage.Visible = false;
                lbl_line6.Visible = false;
            }

            if (extraRequirements)
            {
                lbl_change_passwordExtraMessage.Visible = true;
                lbl_line2.Visible = true;
            }
            else
            {
                lbl_change_passwordExtraMessage.Visible = false;
                lbl_line2.Visible = false;
            }
        }

        /// <summary>
        /// Decides which panel shows and sets famRefNumber. A malformed token leaves dt empty, so
        /// it falls to the expired branch without querying. Exactly one matching row is required,
        /// so no match or duplicate matches also count as expired.
        /// </summary>
        protected void ValidateRestToken()
        {
            string district_email_message_defs_table = "Contacts";
            DataTable dt = new DataTable();

            if (IsWellFormedResetToken(PasswordResetToken))
            {
                MySqlCommand sql_command = new MySqlCommand("SELECT FamRefNum, ParentPassword " +
                                                            " FROM " + district_email_message_defs_table + " WHERE PasswordResetToken = @token;");
                sql_command.Parameters.AddWithValue("@token", PasswordResetToken);
                dt = DataAccess.RunQueryCommandwithDataTable(sql_command);
                
            }
            if (dt.Rows.Count == 1)
            {
                // The first 8 of the token's 24 bytes are read as a DateTime binary value. This
                // decode runs only after IsWellFormedResetToken has passed, because otherwise dt
                // has no rows.
                DateTime createDate = DateTime.FromBinary(BitConverter.ToInt64(Convert.FromBase64String(PasswordResetToken), 0));

                //Check to see if token is expired.
                if ((createDate < DateTime.Now.AddHours(-24)))
                {
                    //Update user sql account - clear out token if it was set
                    famRefNumber = string.Empty;
                    // Older than 24 hours counts as expired: a token made at 09:00 yesterday and
                    // checked at 10:00 today is 25 hours old. The token is blanked in every row
                    // holding it, so the link fails the lookup next time.
                    MySqlCommand sql_command = new MySqlCommand("UPDATE " + district_email_message_defs_table + 
                                                                        " SET PasswordResetToken='' WHERE PasswordResetToken = @token;");
                    sql_command.Parameters.AddWithValue("@token", PasswordResetToken);
                    DataAccess.SendMySQLCommand(sql_command);
                                 
                    plh_ChangePassword.Visible = false;
                    plh_LinkExpired.Visible = true;
                    plh_Finish.Visible = false;
                    return;
                }
                else
                {
                    // With a valid token, the family is remembered so the click handler updates
                    // the right row.
                    famRefNumber = dt.Rows[0]["FamRefNum"].ToString();
                    plh_ChangePassword.Visible = true;
                    plh_LinkExpired.Visible = false;
                    plh_Finish.Visible = false;
                    return;
                }
            }
            else
            {
                famRefNumber = string.Empty;
                plh_ChangePassword.Visible = false;
                plh_LinkExpired.Visible = true;
                plh_Finish.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Accepts only non-empty Base64 text that decodes to exactly 24 bytes (32 Base64
        /// characters). Invalid Base64 raises FormatException, which becomes false, so
        /// ValidateRestToken skips the query.
        /// </summary>
        protected bool IsWellFormedResetToken(string token)
        {
            if (string.IsNullOrEmpty(token)) return false;
            // Check for valid Base64 encoded string.
            try
            {
                byte[] bytes = Convert.FromBase64String(token);
                if (bytes.Length != 24) return false;
            }
            catch (FormatException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Swaps label and button texts for "es" or "en"; any other code leaves the markup text
        /// untouched.
        /// </summary>
        protected void TranslateLanguage()
        {
            switch (parent_language)
            {
                case "es":
                    lbl_ChangePW_message.Text = "Cambia tu contraseña.";
                    lbl_NewPassLabel.Text = "Nueva contraseña:";
                    lbl_NewPass2Label.Text = "Confirmar nueva contraseña:";
                    btn_ChangePW.Text = "Cambiar la contraseña";
                    lbl_ChangeCompleate.Text = "Tu contraseña ha sido cambiada.";
                    lb_Return_To_login.Text = "Volver a Inicio de sesión";
                    lbl_ExpiredLink.Text = "El enlace cambiar contraseña ha expirado o ya se ha utilizado.";
                    lb_Return_To_loginExpired.Text = "Volver a Inicio de sesión";
                    break;

                case "en":
                    lbl_ChangePW_message.Text = "Change your password.";
                    lbl_NewPassLabel.Text = "New Password:";
                    lbl_NewPass2Label.Text = "Confirm New Password:";
                    btn_ChangePW.Text = "Update password";
                    lbl_ChangeCompleate.Text = "Your password has been changed.";
                    lb_Return_To_login.Text = "Return to login";
                    lbl_ExpiredLink.Text = "Your change password link has expired or has already been used.";
                    lb_Return_To_loginExpired.Text = "Return to login";
                    break;

                default:
                    break;
            }
        }

        protected void lb_Return_To_login_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Login.aspx");
        }        

        /// <summary>
        /// Runs on a postback, so it depends on famRefNumber still being in session from
        /// ValidateRestToken; an empty value shows the "user not found" message instead of
        /// updating.
        /// </summary>
        protected void btn_ChangePW_Click(object sender, EventArgs e)
        {
            string district_email_message_defs_table = "Contacts";

            if (famRefNumber.Length > 0)
            {
                // Strength is checked on the text as typed, while the value stored below is
                // trimmed first.
                if (LoginSecurity.Security.ValidatePassword(txt_NewPassText.Text, 3))
                {
                    string password = txt_NewPassText.Text.Trim();
                    string paPassword = "";
                    // The trimmed password is encrypted with the AESEncryption.AppAESIDs.Parent
                    // identifier before storage.
                    if (password != "") paPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
                    
                    // One statement sets the password and blanks PasswordResetToken, so the same
                    // link then fails the lookup in ValidateRestToken.
                    MySqlCommand sql_command = new MySqlCommand("UPDATE " + district_email_message_defs_table +
                                                                    " SET ParentPassword = @password, PasswordResetToken='' WHERE FamRefNum = @famRefNum;");
                    sql_command.Parameters.AddWithValue("@password", paPassword);
                    sql_command.Parameters.AddWithValue("@famRefNum", famRefNumber);
                    DataAccess.SendMySQLCommand(sql_command);

                    // Cleared so that a repeated click cannot update the row again without a new
                    // valid token.
                    famRefNumber = string.Empty;

                    //Show that the user is done
                    plh_ChangePassword.Visible = false;
                    plh_LinkExpired.Visible = false;
                    plh_Finish.Visible = true;
                }
                else
                {
                    // For a weak password, the status message is set and the method returns,
                    // leaving the form visible for another try.
                    switch (Session["DefaultLanguage"].ToString())
                    {
                        case "es":
                            lbl_status.Text = "La contraseña no cumple con la fuerza recomendada.";
                            return;

                        default:
                            lbl_status.Text = "Password does not meet recommended strength.";
                            return;
                    }
                }
            }
            else
            {
                switch (Session["DefaultLanguage"].ToString())
                {
                    case "es":
                        lbl_status.Text = "No se puede restablecer la contraseña. Usuario no encontrado." +
                                            "Póngase en contacto con la escuela de su hijo para corregir su cuenta.";
                        break;

                    default:
                        lbl_status.Text = "Unable to reset your password. Unique user not found. Please contact your child's school to correct your account.";
                        break;
                }                
            }


            // Refreshes the update panel after the success or not-found branch.
            update_panel_main.Update();         
        }

    }
}
