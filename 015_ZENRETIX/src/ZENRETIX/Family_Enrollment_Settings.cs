/*
 * Edits the family enrollment messages (welcome, submission, accepted, rejected), the switch that
 * allows new family enrollment, and the enrollment logo, for the current school year. On first
 * load the messages come from a year-specific settings table and the switch from a preference key,
 * then the logo preview is built. Saving checks the required messages first; when any is missing
 * it highlights them, turns the switch off and saves only the switch, otherwise it writes the
 * messages and the switch and reloads them. The logo preview is a div whose background image is
 * served by a web service URL carrying a ViewState counter, which each clear or redraw increments
 * before rebuilding the preview.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using FileHelpers;
using System.Data;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Drawing.Imaging;
using System.Web.Http;
using System.Web.Services;
using TelmeLio; using ZENRETIX.Utilities;
using GalmeNia;
using PrireTia;

namespace ZENRETIX
{
    public class Family_Enrollment_Settings : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Panel pnl_allow_apps;
        protected System.Web.UI.WebControls.CheckBox cb_allow_New_Fam_Enroll;
        protected System.Web.UI.WebControls.Panel pnl_enrollment_logo;
        protected System.Web.UI.WebControls.Label lbl_enrollmentLogo;
        protected System.Web.UI.UpdatePanel up_enrollment_logo;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_img_UserAvatar;
        protected System.Web.UI.WebControls.Button btn_redraw_file_enrollment_logo;
        protected System.Web.UI.WebControls.LinkButton lb_change_file_enrollment_logo;
        protected System.Web.UI.WebControls.PlaceHolder ph_file_enrollment_logo;
        protected System.Web.UI.WebControls.Label lbl_choose_file_enrollment_logo;
        protected System.Web.UI.WebControls.Label lbl_Best;
        protected Telerik.Web.UI.RadAsyncUpload radUpload_enrollment_logo;
        protected System.Web.UI.WebControls.Label lbl_select_enrollment_logo;
        protected System.Web.UI.WebControls.LinkButton lb_no_file_enrollment_logo;
        protected System.Web.UI.WebControls.Button btn_cancel_file_select_enrollment_logo;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Label1;
        protected Telerik.Web.UI.RadEditor rad_txt_welcome;
        protected System.Web.UI.WebControls.Panel pnl_End_Submission;
        protected System.Web.UI.WebControls.Label lbl_parents_start;
        protected Telerik.Web.UI.RadEditor rad_txt_Submission;
        protected System.Web.UI.WebControls.Panel pnl_AcceptedMessage;
        protected System.Web.UI.WebControls.Label lbl_Accepted;
        protected Telerik.Web.UI.RadEditor rad_txt_Accepted;
        protected System.Web.UI.WebControls.Panel pnl_RejectedMessage;
        protected System.Web.UI.WebControls.Label lbl_Rejected;
        protected Telerik.Web.UI.RadEditor rad_txt_Rejected;
        protected System.Web.UI.WebControls.Button btn_save;

        /// <summary>
        /// Counter kept in ViewState so it survives postbacks, reading as 0 until first set; clear
        /// and redraw add one before rebuilding the preview, so the image URL goes from
        /// extraParameter=0 to 1, 2 and so on and differs from the previous request.
        /// </summary>
        public int Logo_Extra_Parameter
        {
            get
            {
                if (this.ViewState["Logo_Extra_Parameter"] == null)
                {
                    return 0;
                }
                return (int)this.ViewState["Logo_Extra_Parameter"];
            }

            set
            {
                this.ViewState["Logo_Extra_Parameter"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request matters because Page_Load runs before click
            // handlers; reloading on postback would overwrite what the user typed in the editors
            // before btn_save_Click reads them.
            if (!Page.IsPostBack)
            {
                LoadSubmissionSettings();
                LoadEnrollmentLogo(Logo_Extra_Parameter);
            }
        }

        //----------------------------------------------------------------------------------------------------------
        // This method loads submission message settings
        //----------------------------------------------------------------------------------------------------------
        protected void LoadSubmissionSettings()
        {
            // Load submission message
            string sqlTable = SqlTableDefinitions.GetAYearTablename("Family_Enrollment_Settings");
            // Only the first row is used; when the table has no rows the editors keep whatever
            // content the markup gives them.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FormSubmissionMessage as FormSubmissionMessage , FormAcceptedMessage as FormAcceptedMessage , FormRejectedMessage as FormRejectedMessage , FormWelcomeMessage as FormWelcomeMessage FROM "+sqlTable+";");
            if (dt.Rows.Count > 0)
            {
                rad_txt_Submission.Content = dt.Rows[0]["FormSubmissionMessage"].ToString();
                rad_txt_Accepted.Content = dt.Rows[0]["FormAcceptedMessage"].ToString();
                rad_txt_Rejected.Content = dt.Rows[0]["FormRejectedMessage"].ToString();
                rad_txt_welcome.Content = dt.Rows[0]["FormWelcomeMessage"].ToString();
            }

            // Load check marks
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            // The stored value is read back with Convert.ToBoolean, which accepts "True"/"False"
            // in any case, matching what bool.ToString() writes on save; "false" is the default
            // when the key is absent.
            cb_allow_New_Fam_Enroll.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "IsNew_Family_Enrollment", "false",conn));

        }

        protected void btn_save_Click(object sender, EventArgs e)
        {
            //Save to family_enrollment_settings
            string sqlTable = SqlTableDefinitions.GetAYearTablename("Family_Enrollment_Settings");
            string welcomemessage = rad_txt_welcome.Content;
            welcomemessage = welcomemessage.Trim();
            string submissionmessage = rad_txt_Submission.Content;
            submissionmessage = submissionmessage.Trim();
            string acceptmessage = rad_txt_Accepted.Content;
            acceptmessage = acceptmessage.Trim();
            string rejectmessage = rad_txt_Rejected.Content;
            rejectmessage = rejectmessage.Trim();

            // Submission and accepted messages are always required, the rejected message only when
            // enrollment is switched on, and the welcome message never; for example, with the box
            // unchecked and only the rejected message empty, the save goes ahead and stores
            // rejected as NULL.
            if (string.IsNullOrEmpty(submissionmessage) || string.IsNullOrEmpty(acceptmessage) || (string.IsNullOrEmpty(rejectmessage) && cb_allow_New_Fam_Enroll.Checked))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveSettingsScript", "<script language='javascript'>alert('Your settings could not be saved. In order to turn on new family enrollment the welcome, accepted and rejected email messages must be filled out. '); </script>", false);

                // Each empty message gets a red label and red panel title and each filled one is
                // reset to normal; in this branch the rejected panel turns red whenever it is
                // empty, even with the box unchecked.
                if (string.IsNullOrEmpty(submissionmessage))
                {
                    lbl_parents_start.CssClass = "label_red";
                    pnl_End_Submission.GroupingText = "<span class='label_red'>Application Submission Message</span>";
                }
                else
                {
                    lbl_parents_start.CssClass = "data";
                    pnl_End_Submission.GroupingText = "Application Submission Message";
                }
                if (string.IsNullOrEmpty(acceptmessage))
                {
                    lbl_Accepted.CssClass = "label_red";
                    pnl_AcceptedMessage.GroupingText = "<span class='label_red'>Accepted Application Message</span>";
                }
                else
                {
                    lbl_Accepted.CssClass = "data";
                    pnl_AcceptedMessage.GroupingText = "Accepted Application Message";
                }
                if (string.IsNullOrEmpty(rejectmessage))
                {
                    lbl_Rejected.CssClass = "label_red";
                    pnl_RejectedMessage.GroupingText = "<span class='label_red'>Rejected Application Message</span>";
                }
                else
                {
                    lbl_Rejected.CssClass = "data";
                    pnl_RejectedMessage.GroupingText = "Rejected Application Message";
                }


                // On failed validation the switch is forced off and that off state is saved, while
                // none of the message text is written.
                cb_allow_New_Fam_Enroll.Checked = false;

                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

                Common_thread_safe.SaveKeyValueToPreference(0, -1, "IsNew_Family_Enrollment", cb_allow_New_Fam_Enroll.Checked.ToString(), conn);

            }
            else
            {
                lbl_parents_start.CssClass = "data";
                pnl_End_Submission.GroupingText = "Application Submission Message";
                lbl_Accepted.CssClass = "data";
                pnl_AcceptedMessage.GroupingText = "Accepted Application Message";
                lbl_Rejected.CssClass = "data";
                pnl_RejectedMessage.GroupingText = "Rejected Application Message";


                // The UPDATE has no WHERE clause, so it sets every row in the table; it is
                // replaced by an INSERT below when the table is empty.
                string sqlUpdate = "UPDATE " + sqlTable + " SET FormSubmissionMessage = @submission, FormAcceptedMessage = @accepted, FormRejectedMessage = @rejected, FormWelcomeMessage = @welcome, UpdateDate = NOW();";
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Count(*) AS Count FROM " + sqlTable + ";");
                if (dt.Rows.Count > 0)
                {
                    // The count comes back as text, so "0" selects INSERT ... SET (MySQL syntax)
                    // to create the first row; any other count keeps the UPDATE.
                    if (dt.Rows[0]["Count"].ToString() == "0")
                    {
                        sqlUpdate = "INSERT INTO " + sqlTable + " SET FormSubmissionMessage = @submission, FormAcceptedMessage = @accepted, FormRejectedMessage = @rejected, FormWelcomeMessage = @welcome, UpdateDate = NOW();";
                    }
                }
                using (MySqlConnection updateConn = new MySqlConnection(DataAccess.ConnectionString()))
                {
                    updateConn.Open();
                    // The single statement runs in a transaction that is committed only after
                    // ExecuteNonQuery returns; if it throws, disposing the uncommitted transaction
                    // rolls it back.
                    using (MySqlTransaction trans = updateConn.BeginTransaction())
                    using (MySqlCommand cmd = new MySqlCommand(sqlUpdate, updateConn, trans))
                    {
                        // Empty strings are stored as NULL rather than as empty text; after the
                        // validation above this can only apply to the welcome message or, with
                        // enrollment off, the rejected one.
                        cmd.Parameters.AddWithValue("@submission", submissionmessage != "" ? (object)submissionmessage : DBNull.Value);
                        cmd.Parameters.AddWithValue("@accepted", acceptmessage != "" ? (object)acceptmessage : DBNull.Value);
                        cmd.Parameters.AddWithValue("@rejected", rejectmessage != "" ? (object)rejectmessage : DBNull.Value);
                        cmd.Parameters.AddWithValue("@welcome", welcomemessage != "" ? (object)welcomemessage : DBNull.Value);
                        cmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                }

                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

                // The switch is saved as "True" or "False" only after the messages are written.
                Common_thread_safe.SaveKeyValueToPreference(0, -1, "IsNew_Family_Enrollment", cb_allow_New_Fam_Enroll.Checked.ToString(), conn);

                // Reloading shows the stored values, so any message saved as NULL comes back as
                // empty content.
                LoadSubmissionSettings();
            }
        }

        protected void lb_no_file_enrollment_logo_Click(object sender, EventArgs e)
        {
            // Clear Enrollment Logo
            string sqlTable = SqlTableDefinitions.GetAYearTablename("Family_Enrollment_Settings");
            // Sets EnrollmentLogo to NULL on every row, then bumps the counter so the rebuilt
            // preview requests a new URL instead of the old image.
            DataAccess.RunNonQueryTransaction("UPDATE " + sqlTable + " SET EnrollmentLogo = NULL;");
            up_enrollment_logo.Update();
            this.Logo_Extra_Parameter = this.Logo_Extra_Parameter + 1;
            LoadEnrollmentLogo(Logo_Extra_Parameter);
        }

        protected void btn_cancel_file_select_enrollment_logo_Click(object sender, EventArgs e)
        {
            // Cancelling hides the upload area and brings back the change link; the update panel
            // must be refreshed for the partial postback to show it.
            ph_file_enrollment_logo.Visible = false;
            lb_change_file_enrollment_logo.Visible = true;
            up_enrollment_logo.Update();
        }

        protected void btn_redraw_file_enrollment_logo_Click(object sender, EventArgs e)
        {
            // The old inline style is cleared before LoadEnrollmentLogo writes a fresh one with
            // the incremented counter.
            this.div_img_UserAvatar.Attributes["style"] = "";
            up_enrollment_logo.Update();
            this.Logo_Extra_Parameter = this.Logo_Extra_Parameter + 1;
            LoadEnrollmentLogo(Logo_Extra_Parameter);
        }

        protected void LoadEnrollmentLogo(int extra_parameter)
        {
            MySqlConnection conn;
            string yearXXYY;
            short sShortYear;
            conn = new MySqlConnection(DataAccess.ConnectionString());
            // yearXXYY starts as the stored current year, but may be replaced below.
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out sShortYear, conn);
            // Be sure the system has refreshed last day of school - there has been occurances where it is on the exact day when the data doesn't refresh
            if (Common.IsPastLastDayOfSchoolAndSchoolYearExists())
            {
                // Past the last school day, the next school year is used, built from two-digit
                // years; when Today.Year % 100 is 31 the result is "3132", and a year ending in 99
                // gives "9900".
                yearXXYY = String.Format("{0:00}{1:00}", DateTime.Today.Year % 100, (DateTime.Today.Year + 1) % 100);
            }
            bool logoActuallyExists;
            // Only the existence flag is used here; the image itself is fetched by the browser
            // through the URL below.
            Specific_Logo_Utilities.GetEnrollmentLogo(yearXXYY, out logoActuallyExists);
            string extra_style = "";
            if (!logoActuallyExists)
            {
                // With no logo on file, the 128px box is shifted down by a quarter of its height.
                extra_style = "transform:translateY(25%);";
            }
            // Both the year and the counter go into the query string, so a new year or a higher
            // counter each form a distinct image URL.
            string background_image = "'GetSpecificLogo.asmx/GetEnrollmentLogoImage?yearXXYY=" + yearXXYY + "&extraParameter=" + extra_parameter.ToString() + "'";
            this.div_img_UserAvatar.Attributes["style"] = "width:128px; height:128px; " + extra_style + " background-image: url(" + background_image + "); background-repeat: no-repeat;";

            // Every rebuild returns the panel to its idle state: uploader hidden, change link
            // shown.
            this.ph_file_enrollment_logo.Visible = false;
            lb_change_file_enrollment_logo.Visible = true;
            up_enrollment_logo.Update();
        }

        protected void lb_change_file_enrollment_logo_Click(object sender, EventArgs e)
        {
            // A fresh upload configuration is built each time the user chooses to change the file,
            // so it carries the current building and year.
            var configuration = radUpload_enrollment_logo.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();

            CurrentUserSettings usrinfo = (CurrentUserSettings)Session["currUserObject"];
            /* Note username could contain apostrophes */
            string username = Common_thread_safe.StringCleaner(usrinfo.UserName);

            // Convert.ToInt32 throws if the licence number is not numeric text.
            configuration.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // Requires currentSQLYear in the session; if it is missing, ToString on null throws.
            configuration.CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            radUpload_enrollment_logo.UploadConfiguration = configuration;
            // Hide Controls, show others
            ph_file_enrollment_logo.Visible = true;
            lb_change_file_enrollment_logo.Visible = false;
            up_enrollment_logo.Update();
        }

    }
}
