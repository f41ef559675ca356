/*
 * Maintains the list of coach/advisor accounts in a Telerik RadGrid and lets the user add, edit
 * and delete rows in the year-specific Activities_CoachAdvisor table. The first request checks the
 * session user, keeps the password privilege in ViewState and binds the grid. Grid commands then
 * reload the data, switch a row in or out of edit mode and hide the edit and delete columns while
 * a row is being edited. Saving runs ValidateData, which calls Load_DupCoachAdv, and then builds
 * an UPDATE for an existing key or an INSERT for key 0. A row is either a manual account or linked
 * to a teacher by number, and ItemDataBound and the static LoadTeacher page method prepare the
 * edit form for that choice.
 */
using Telerik.Web.UI;
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;


namespace ZENRETIX
{
    public partial class edit_Activities_CoachAdvisor : System.Web.UI.Page
    {

        /// <summary>
        /// Carries one grid row's edited values from gv_CoachAdv_ItemUpdated into validation and
        /// SQL building; teacherNumber holds the dropdown's string value, which callers convert
        /// with Convert.ToInt16.
        /// </summary>
        public class CoachAdvData
        {
            /// <summary>
            /// A value of 0 marks a row that does not exist in the database yet, which sends the
            /// save down the INSERT path.
            /// </summary>
            public Int16 coachAdvisorID { get; set; }
            public string firstname { get; set; }
            public string lastname { get; set; }
            public string username { get; set; }
            public string password { get; set; }
            /// <summary>
            /// Stored AdvisorPassword value of the row being edited, read from the grid's data
            /// keys; ValidateData compares it with password to tell whether the password was
            /// changed.
            /// </summary>
            public string orig_password { get; set; }
            public string email { get; set; }
            public string phoneNumber { get; set; }
            public string teacherNumber { get; set; }
        }

        /// <summary>
        /// Kept in ViewState so it survives postbacks; it reads false until Page_Load sets it on
        /// the first request.
        /// </summary>
        public bool pw_priv_Allowed
        {
            get
            {
                return ViewState["pw_priv_Allowed"] == null ? false : (bool)ViewState["pw_priv_Allowed"];
            }
            set
            {
                ViewState["pw_priv_Allowed"] = value;
            }
        }


        /// <summary>
        /// Password privilege level of the session user, held in ViewState. An unset value reads as
        /// 3, the level at which LoadActivitiesCoachAdv masks every password in the list.
        /// </summary>
        public int pw_priv
        {
            get
            {
                return ViewState["pw_priv"] == null ? 3 : (int)ViewState["pw_priv"];
            }
            set
            {
                ViewState["pw_priv"] = value;
            }
        }

        /// <summary>
        /// Key of the row last targeted by an Edit or Delete command, stored as a string in
        /// ViewState; it reads "0" when nothing has been set.
        /// </summary>
        public string pCurrentEditCoachAdv
        {
            get
            {
                return ViewState["pCurrentEditCoachAdv"] == null ? "0" : (string)ViewState["pCurrentEditCoachAdv"];
            }
            set
            {
                ViewState["pCurrentEditCoachAdv"] = value;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request runs the session and privilege checks and the initial bind;
            // postbacks rely on ViewState and the grid's own state.
            if (!Page.IsPostBack)
            {
                CurrentUserSettings objUser = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
                // A missing session object sends the user to the time-out page before any of its
                // properties are read.
                if (objUser == null)
                {
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }

                // A user whose ActivitiesPriv is 3 is sent to the not-authorised page.
                if (objUser.ActivitiesPriv == 3)
                {
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }

                pw_priv = objUser.PasswordsPriv;
                // Levels 2 and 3 both clear pw_priv_Allowed, but only level 3 masks passwords in
                // the list.
                if (pw_priv == 3 || pw_priv == 2)
                {
                    pw_priv_Allowed = false;
                }
                else
                {
                    pw_priv_Allowed = true;
                }

                LoadAppSecuritySettings();
                LoadActivitiesCoachAdv(false);
            }
        }


        /// <summary>
        /// Copies the password-strength thresholds returned for argument 2 into hidden fields so
        /// they are rendered into the page for client-side use. Page_Load calls it once, on the
        /// first request.
        /// </summary>
        protected void LoadAppSecuritySettings()
        {
            LoginSecurity.AppSecuritySettings CurrAppSecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings(2);

            hdn_MinPasswordLength.Value = CurrAppSecuritySettings.MinPasswordLength.ToString();
            hdn_MinSymbolCharacters.Value = CurrAppSecuritySettings.MinSymbolCharacters.ToString();
            hdn_MinimumNumericCharacters.Value = CurrAppSecuritySettings.MinNumericCharacters.ToString();
            hdn_MinimumLowerCaseCharacters.Value = CurrAppSecuritySettings.MinLowerCaseCharacters.ToString();
            hdn_MinimumUpperCaseCharacters.Value = CurrAppSecuritySettings.MinUpperCaseCharacters.ToString();
        }

        /// <summary>
        /// Rebinds gv_CoachAdv from LoadCoachsAdvisors, sorted by last name and then first name.
        /// Every command handler calls it first, because edit state is applied to a fresh binding.
        /// </summary>
        protected void LoadActivitiesCoachAdv(bool add_row)
        {
            DataTable recs = ZENRETIXActivities.Activities.LoadCoachsAdvisors();
            DataView view = recs.DefaultView;
            view.Sort = "LastName asc, FirstName asc";
            // ToTable copies the rows in sorted order, so a blank row appended below becomes the
            // last item and its index is Rows.Count - 1.
            recs = view.ToTable();

            // Add mode appends an empty row with CoachAdvisorID 0 and TeacherNumber 0. The edit
            // form therefore opens as a manual account, and saving it takes the INSERT path.
            if (add_row)
            {
                DataRow addRow = recs.NewRow();
                addRow["CoachAdvisorID"] = "0";
                addRow["FirstName"] = "";
                addRow["LastName"] = "";
                addRow["Username"] = "";
                addRow["AdvisorPassword"] = "";
                addRow["Email"] = "";
                addRow["TeacherNumber"] = "0";
                recs.Rows.Add(addRow);

                gv_CoachAdv.DataSource = recs;
                gv_CoachAdv.DataBind();

                gv_CoachAdv.EditIndexes.Clear();
                gv_CoachAdv.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                gv_CoachAdv.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                gv_CoachAdv.MasterTableView.TableLayout = GridTableLayout.Auto;
                // The edit and delete columns stay hidden while the blank row is in edit mode. For
                // example, with 5 stored rows the count becomes 6 and the new row is item 5.
                gv_CoachAdv.MasterTableView.Items[recs.Rows.Count - 1].Edit = true;
                gv_CoachAdv.MasterTableView.Rebind();
            }
            else
            {
                foreach (DataRow r in recs.Rows)
                {
                    // At privilege level 3 the password column is overwritten with asterisks only
                    // in the in-memory table bound to the grid.
                    if (pw_priv == 3)
                    {
                        r["AdvisorPassword"] = "******";
                    }
                }

                gv_CoachAdv.DataSource = recs;
                gv_CoachAdv.DataBind();

                gv_CoachAdv.EditIndexes.Clear();

                gv_CoachAdv.Rebind();
            }

        }


        /// <summary>
        /// Dispatches grid commands by name. Edit, Delete and Cancel each reload the list and set
        /// the column visibility; Update hands off to gv_CoachAdv_ItemUpdated, which does its own
        /// rebind.
        /// </summary>
        protected void gv_CoachAdv_ItemCommand(object sender, GridCommandEventArgs e)
        {

            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The reload comes first because rebinding clears edit state; the clicked item's
                // index is then put into edit mode on the fresh binding.
                LoadActivitiesCoachAdv(false);
                gv_CoachAdv.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                gv_CoachAdv.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                gv_CoachAdv.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                gv_CoachAdv.MasterTableView.TableLayout = GridTableLayout.Auto;
                gv_CoachAdv.MasterTableView.Rebind();
                pCurrentEditCoachAdv = ((Hashtable)gv_CoachAdv.MasterTableView.DataKeyValues[e.Item.ItemIndex])["CoachAdvisorID"].ToString();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The key is read from the grid's data keys before the reload so that it refers to
                // the row the user clicked.
                pCurrentEditCoachAdv = ((Hashtable)gv_CoachAdv.MasterTableView.DataKeyValues[e.Item.ItemIndex])["CoachAdvisorID"].ToString();

                DeleteCoachAdv(pCurrentEditCoachAdv);
                LoadActivitiesCoachAdv(false);
                gv_CoachAdv.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                gv_CoachAdv.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                gv_CoachAdv.MasterTableView.TableLayout = GridTableLayout.Auto;
                gv_CoachAdv.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                // The command arguments are passed along so that validation can cancel the grid
                // event.
                gv_CoachAdv_ItemUpdated(e, e.Item);
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Cancel discards the form by rebinding from the database and restoring both
                // command columns to browse mode.
                LoadActivitiesCoachAdv(false);
                gv_CoachAdv.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                gv_CoachAdv.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                gv_CoachAdv.MasterTableView.TableLayout = GridTableLayout.Auto;
                gv_CoachAdv.MasterTableView.Rebind();
            }
        }

        /// <summary>
        /// Deletes the row with the given CoachAdvisorID from this year's coach/advisor table. The
        /// ID text is placed into the statement unquoted, so it must be numeric.
        /// </summary>
        public static void DeleteCoachAdv(string CoachAdvisorID)
        {
            string CoachAdvisorDBTable = SqlTableDefinitions.GetAYearTablename("Activities_CoachAdvisor");

            string query_Update4 = "DELETE FROM " + CoachAdvisorDBTable + " WHERE CoachAdvisorID=" + CoachAdvisorID + ";";
            DataAccess.RunNonQueryTransaction(query_Update4);

        }

        /// <summary>
        /// Supplies the teacher dropdown: every teacher with a non-empty Teacher or LastName, plus
        /// one placeholder row numbered 0 and shown as "-".
        /// </summary>
        protected DataTable LoadTeacherNames()
        {
            string SysInfoTeachersDBTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            // LastName falls back to the trimmed Teacher value when LastName is empty or NULL. The
            // placeholder SELECT yields one row per teacher row, and UNION collapses these into a
            // single 0 row; an empty table therefore yields no placeholder. Ordering by SortOrder
            // first puts the placeholder's 0 ahead of any higher sort order.
            string query_Teachers = "SELECT t.TeacherNumber , t.Teacher , CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS TeacherAndNumber , t.SortOrder , (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   ELSE TRIM(t.LastName) END) AS LastName , t.FirstName FROM " + SysInfoTeachersDBTable + " t WHERE Teacher <> '' OR LastName <> '' UNION SELECT 0 AS TeacherNumber , '-' AS Teacher , '0 - ' AS TeacherAndNumber , 0 AS SortOrder , '' AS LastName , '' AS FirstName FROM " + SysInfoTeachersDBTable + " ORDER BY SortOrder, LastName, FirstName, TeacherNumber;";
            DataTable teachers_array = DataAccess.RunSqlQuerywithDataTable(query_Teachers);

            return teachers_array;
        }


        /// <summary>
        /// Saves the edited row. It gathers the control values into a CoachAdvData, validates them
        /// and then writes an UPDATE or INSERT; on failure it cancels the grid event and keeps the
        /// form open.
        /// </summary>
        protected void gv_CoachAdv_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
        {
            string CoachAdvisorDBTable = SqlTableDefinitions.GetAYearTablename("Activities_CoachAdvisor");
            string SysInfoTeachersDBTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            // The row key comes from the grid's data keys; it is 0 for the blank row added by
            // LoadActivitiesCoachAdv(true).
            short coachAdvID = Convert.ToInt16(((Hashtable)itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex])["CoachAdvisorID"]);

            TextBox tb_firstname = (TextBox)itemRow.FindControl("txt_teacher_firstname");
            TextBox tb_lastname = (TextBox)itemRow.FindControl("txt_teacher_lastname");
            TextBox tb_username = (TextBox)itemRow.FindControl("txt_username");
            RadTextBox tb_password = (RadTextBox)itemRow.FindControl("txt_password");
            TextBox tb_Email = (TextBox)itemRow.FindControl("txt_email");
            TextBox tb_PhoneNumber = (TextBox)itemRow.FindControl("txt_PhoneNumber");

            CheckBox cb_teacherChecked = (CheckBox)itemRow.FindControl("cb_ZENRETIX_teacher");
            DropDownList ddl_sline_teachers = (DropDownList)itemRow.FindControl("ddl_ZENRETIX_teacher");

            CoachAdvData coachAdvData = new CoachAdvData();
            coachAdvData.coachAdvisorID = coachAdvID;
            // Text fields pass through StringCleaner after trimming, while the password is only
            // trimmed before validation and encryption.
            coachAdvData.firstname = Common_thread_safe.StringCleaner(tb_firstname.Text.Trim());
            coachAdvData.lastname = Common_thread_safe.StringCleaner(tb_lastname.Text.Trim());
            coachAdvData.username = Common_thread_safe.StringCleaner(tb_username.Text.Trim());
            coachAdvData.password = tb_password.Text.Trim();
            coachAdvData.email = Common_thread_safe.StringCleaner(tb_Email.Text.Trim());
            coachAdvData.phoneNumber = Common_thread_safe.StringCleaner(tb_PhoneNumber.Text.Trim());
            coachAdvData.teacherNumber = ddl_sline_teachers.SelectedValue;
            // This requires AdvisorPassword to be one of the grid's data key fields; the value is
            // used only for the changed-password test in ValidateData.
            coachAdvData.orig_password = ((Hashtable)itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex])["AdvisorPassword"].ToString();

            // Validation runs on the plain-text values, before encryption and before a teacher
            // link blanks the manual fields.
            bool putInDB = ValidateData(Event, coachAdvData);
            if (putInDB)
            {
                string password = coachAdvData.password;
                string encryptedPassword = "";
                // An empty password stays empty instead of being encrypted, so the column is blank
                // for rows without one.
                if (password != "")
                {
                    // A non-empty password is encrypted with the CoachAdvisor key identifier
                    // before it is stored.
                    encryptedPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.CoachAdvisor));
                }
                coachAdvData.password = encryptedPassword;

                // For a teacher-linked row only the phone number and teacher number are kept, and
                // the names, username, password and email are blanked. Load_DupCoachAdv reads
                // those values from the teachers table for linked rows.
                if (cb_teacherChecked.Checked)
                {
                    Int16 selected_sline_teacher = Convert.ToInt16(ddl_sline_teachers.SelectedValue);

                    coachAdvData.firstname = "";
                    coachAdvData.lastname = "";
                    coachAdvData.username = "";
                    coachAdvData.password = "";
                    coachAdvData.email = "";
                }

                // String values are escaped with MySqlHelper.EscapeString before going inside
                // quoted literals. The teacher number is re-parsed as Int16, so non-numeric text
                // throws FormatException.
                string sqlFirstname = MySqlHelper.EscapeString(coachAdvData.firstname);
                string sqlLastname = MySqlHelper.EscapeString(coachAdvData.lastname);
                string sqlUsername = MySqlHelper.EscapeString(coachAdvData.username);
                string sqlPassword = MySqlHelper.EscapeString(coachAdvData.password);
                string sqlEmail = MySqlHelper.EscapeString(coachAdvData.email);
                string sqlPhoneNumber = MySqlHelper.EscapeString(coachAdvData.phoneNumber);
                string sqlTeacherNumber = Convert.ToInt16(coachAdvData.teacherNumber).ToString();

                // A positive key updates that row and stamps UpdateDate. Key 0 inserts a new row,
                // and the insert lists no CoachAdvisorID column.
                if (coachAdvID > 0)
                {
                    string query_Update1 = "UPDATE " + CoachAdvisorDBTable + " SET FirstName = '" + sqlFirstname + "' , LastName = '" + sqlLastname + "' , UserName = '" + sqlUsername + 
                        "' , AdvisorPassword = '" + sqlPassword + "' , Email = '" + sqlEmail + "' , PhoneNumber = '" + sqlPhoneNumber + "' , " +
                        "TeacherNumber = '" + sqlTeacherNumber + "' , UpdateDate = Now() WHERE CoachAdvisorID = " + coachAdvData.coachAdvisorID.ToString() + ";";
                    DataAccess.RunNonQueryTransaction(query_Update1);
                }
                else
                {
                    string query_Update2 = "INSERT INTO " + CoachAdvisorDBTable + " " +
                        "(FirstName,  LastName,  Username,  AdvisorPassword,  Email,  PhoneNumber,  TeacherNumber,  UpdateDate ) " +
                        " VALUES ('" + sqlFirstname + "', '" + sqlLastname + "', '" + sqlUsername + "', " +
                        "'" + sqlPassword + "', '" + sqlEmail + "', '" + sqlPhoneNumber + "', " + sqlTeacherNumber + ", Now()  );";
                    DataAccess.RunNonQueryTransaction(query_Update2);
                }
            }
            else
            {
                Event.Canceled = true; //pass canceled parameter to RadGrid
                // Re-applies the enabled state that matches the checkbox, the same rule used in
                // gv_CoachAdv_ItemDataBound, so that the re-rendered form keeps either the
                // dropdown or the manual fields editable.
                if (cb_teacherChecked.Checked)
                {
                    ddl_sline_teachers.Enabled = true;
                    tb_firstname.Enabled = false;
                    tb_lastname.Enabled = false;
                    tb_username.Enabled = false;
                    tb_password.Enabled = false;
                    tb_Email.Enabled = false;
                }
                else
                {
                    ddl_sline_teachers.Enabled = false;
                    tb_firstname.Enabled = true;
                    tb_lastname.Enabled = true;
                    tb_username.Enabled = true;
                    tb_password.Enabled = true;
                    tb_Email.Enabled = true;
                }
                return;
            }

            // After a successful save the grid is reloaded, the command columns return and the row
            // leaves edit mode; update_panel_CoachAdv.Update refreshes the partial-page region.
            LoadActivitiesCoachAdv(false);
            gv_CoachAdv.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            gv_CoachAdv.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            gv_CoachAdv.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
            gv_CoachAdv.MasterTableView.Rebind();
            gv_CoachAdv.MasterTableView.TableLayout = GridTableLayout.Auto;
            update_panel_CoachAdv.Update();
        }

        /// <summary>
        /// Looks for another coach/advisor whose credentials match the candidate's. It returns the
        /// first match's fields, or empty strings when nothing matches; the result's coachAdvisorID
        /// is left at 0.
        /// </summary>
        public CoachAdvData Load_DupCoachAdv(CoachAdvData coachAdvData)
        {
            string CoachAdvisorDBTable = SqlTableDefinitions.GetAYearTablename("Activities_CoachAdvisor");
            string SysInfoTeachersDBTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            string escapedPassword = MySqlHelper.EscapeString(coachAdvData.password);
            string escapedUsername = MySqlHelper.EscapeString(coachAdvData.username);
            string teacherNumber = Convert.ToInt16(coachAdvData.teacherNumber).ToString();

            CoachAdvData dupCoachAdvData = new CoachAdvData();
            string query_dupCoachAdv;
            // A new row (key 0) searches all rows, while an existing row adds CoachAdvisorID <>
            // its own key so that it never matches itself.
            if (coachAdvData.coachAdvisorID == 0)
            {
                // The first SELECT finds manual rows (TeacherNumber 0) with the same Username and
                // AdvisorPassword. The second finds rows linked to the candidate's teacher number
                // whose teacher record has that username and password, taking the name, username,
                // password and email from the teachers table. The UNION uses the first SELECT's
                // column names, so the teacher password is read back as AdvisorPassword.
                query_dupCoachAdv = "SELECT a.CoachAdvisorID,a.FirstName,a.LastName,a.Username,a.AdvisorPassword,a.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                    "FROM " + CoachAdvisorDBTable + " a WHERE TeacherNumber=0 AND a.Username = '" + escapedUsername + "' AND a.AdvisorPassword = '" + escapedPassword + "' " +
                    "UNION " +
                    "SELECT a.CoachAdvisorID,t.FirstName, (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   ELSE TRIM(t.LastName) END) AS LastName " +
                    ",t.Username,t.TeacherPassword,t.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                    "FROM " + CoachAdvisorDBTable + " a " +
                    "JOIN " + SysInfoTeachersDBTable + " t ON a.TeacherNumber = t.TeacherNumber " +
                    "WHERE a.TeacherNumber = " + teacherNumber + " AND t.Username = '" + escapedUsername + "' AND t.TeacherPassword = '" + escapedPassword + "' " +
                    "ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;";
            }
            else
            {
                query_dupCoachAdv = "SELECT a.CoachAdvisorID,a.FirstName,a.LastName,a.Username,a.AdvisorPassword,a.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                    "FROM " + CoachAdvisorDBTable + " a WHERE TeacherNumber=0 AND CoachAdvisorID <> '" + coachAdvData.coachAdvisorID.ToString() + "' AND a.Username = '" + escapedUsername + "' AND a.AdvisorPassword = '" + escapedPassword + "' " +
                    "UNION " +
                    "SELECT a.CoachAdvisorID,t.FirstName, (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   ELSE TRIM(t.LastName) END) AS LastName " +
                    ",t.Username,t.TeacherPassword,t.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                    "FROM " + CoachAdvisorDBTable + " a " +
                    "JOIN " + SysInfoTeachersDBTable + " t ON a.TeacherNumber = t.TeacherNumber " +
                    "WHERE  a.TeacherNumber = " + teacherNumber + " AND CoachAdvisorID <> '" + coachAdvData.coachAdvisorID.ToString() + "' AND t.Username = '" + escapedUsername + "' AND t.TeacherPassword = '" + escapedPassword + "' " +
                    "ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;";
            }
            // Because of ORDER BY CoachAdvisorID, row 0 of the result is the match with the lowest
            // key.
            DataTable recs_dup = DataAccess.RunSqlQuerywithDataTable(query_dupCoachAdv);

            if (recs_dup.Rows.Count > 0)
            {
                // Fields are copied from the first row only; any later matches are ignored.
                dupCoachAdvData.teacherNumber = recs_dup.Rows[0]["TeacherNumber"].ToString();
                dupCoachAdvData.firstname = recs_dup.Rows[0]["FirstName"].ToString();
                dupCoachAdvData.lastname = recs_dup.Rows[0]["LastName"].ToString();
                dupCoachAdvData.username = recs_dup.Rows[0]["Username"].ToString();
                dupCoachAdvData.password = recs_dup.Rows[0]["AdvisorPassword"].ToString();
                dupCoachAdvData.email = recs_dup.Rows[0]["Email"].ToString();
            }
            else
            {
                dupCoachAdvData.teacherNumber = "";
                dupCoachAdvData.firstname = "";
                dupCoachAdvData.lastname = "";
                dupCoachAdvData.username = "";
                dupCoachAdvData.password = "";
                dupCoachAdvData.email = "";
            }

            return dupCoachAdvData;
        }

        /// <summary>
        /// Applies every rule in turn instead of stopping at the first failure. Each rejecting rule
        /// shows an alert, sets Event.Canceled and makes the result false, while some rules only
        /// warn.
        /// </summary>
        public bool ValidateData(GridCommandEventArgs Event, CoachAdvData coachAdvData)
        {
            bool returnVal = true;

            string firstname_concat_lastname = coachAdvData.firstname + coachAdvData.lastname;
            // Fails only when both the first and last name are empty; either one alone is enough.
            if (firstname_concat_lastname.Length < 1)
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Coach/Advisor must have a First or a Last Name'); </script>", false);
                Event.Canceled = true; //pass canceled parameter to RadGrid
                returnVal = false;
            }

            // A username or a password counts as credentials. With neither, the row cannot be used
            // to log in, and that case only warns.
            if ((coachAdvData.username.Length > 0) || (coachAdvData.password != "")) //They are trying to add or edit a coach/advisor
            {
                //WARNING - has to test if password was changed because of old passwords that don't meet our new password strenth guidelines need to not fail, but we do alert the user here
                if (!coachAdvData.orig_password.Equals(coachAdvData.password))
                {
                    // Strength is checked with argument 2, the same settings used for the hint
                    // labels. A weak password on a teacher-linked row only warns and points to the
                    // teachers screen; on a manual row it rejects the save.
                    bool valid_pw = LoginSecurity.Security.ValidatePassword(coachAdvData.password, 2);

                    if (!valid_pw)
                    {
                        string isTeacher = coachAdvData.teacherNumber;

                        if (Convert.ToInt16(isTeacher) > 0)
                        {
                            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Teacher Password does not meet recommended strength. Teacher passwords can be changed in Attendance->Staff->Teachers.'); </script>", false);
                        }
                        else
                        {
                            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Password does not meet recommended strength.'); </script>", false);
                            Event.Canceled = true; //pass canceled parameter to RadGrid
                            returnVal = false;
                        }
                    }
                }
            }
            else if (Convert.ToInt16(coachAdvData.teacherNumber) > 0)
            {
                // A teacher-linked row without credentials is still saved; the alert only points
                // to the teachers screen.
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Coach/Advisor can not login with out a username or password. Teacher usernames and passwords can be set in Attendance->Staff->Teachers.'); </script>", false);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Coach/Advisor can not login with out a username or password.'); </script>", false);
            }

            // Email is optional, but a non-empty value must pass CheckEmail.
            if (coachAdvData.email.Length > 0)
            {
                if (Common_thread_safe.CheckEmail(coachAdvData.email) == false)
                {
                    ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Enter a valid email address.'); </script>", false);
                    Event.Canceled = true; //pass canceled parameter to RadGrid
                    returnVal = false;
                }
            }


            CoachAdvData dupCoachAdvData = Load_DupCoachAdv(coachAdvData);

            // Rejects a nonzero teacher number that equals the number on the returned match.
            // Manual matches carry TeacherNumber 0, and linked matches also require the teacher's
            // username and password. So this fires only when the entered credentials belong to
            // that teacher.
            if (Convert.ToInt16(coachAdvData.teacherNumber) != 0 && dupCoachAdvData.teacherNumber.Equals(coachAdvData.teacherNumber))
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Teacher is already defined as a Coach/Advisor. A Teacher can only be attached to one Coach/Advisor.'); </script>", false);
                Event.Canceled = true; //pass canceled parameter to RadGrid
                returnVal = false;
            }
            // Rejects the save when the matching row's username and password both equal the
            // candidate's.
            if (dupCoachAdvData.username.Equals(coachAdvData.username) && dupCoachAdvData.password.Equals(coachAdvData.password))
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Username is already defined to another Coach/Advisor. Please enter a new username and password.'); </script>", false);
                Event.Canceled = true; //pass canceled parameter to RadGrid
                returnVal = false;
            }

            return returnVal;
        }


        /// <summary>
        /// Prepares the edit form of a row in edit mode. It wires client handlers, binds the
        /// teacher dropdown, sets which inputs are enabled and fills the password-rule labels.
        /// </summary>
        protected void gv_CoachAdv_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem item = (GridEditableItem)e.Item;

                TextBox tb_firstname = (TextBox)item.FindControl("txt_teacher_firstname");
                TextBox tb_lastname = (TextBox)item.FindControl("txt_teacher_lastname");
                TextBox tb_username = (TextBox)item.FindControl("txt_username");
                RadTextBox tb_password = (RadTextBox)item.FindControl("txt_password");
                TextBox tb_Email = (TextBox)item.FindControl("txt_email");

                HiddenField hdn_TeacherNumber = (HiddenField)item.FindControl("hdn_TeacherNumber");
                // The template's hidden field carries the row's TeacherNumber; empty or
                // non-numeric text makes Convert.ToInt16 throw.
                Int16 selected_TeacherNumber = Convert.ToInt16(hdn_TeacherNumber.Value);

                CheckBox cb_teacherChecked = (CheckBox)item.FindControl("cb_ZENRETIX_teacher");
                DropDownList ddl_sline_teachers = (DropDownList)item.FindControl("ddl_ZENRETIX_teacher");

                Label lbl_passwordLength = (Label)item.FindControl("lbl_passwordLengthMessage");
                Label lbl_passwordUpper = (Label)item.FindControl("lbl_passwordUpperMessage");
                Label lbl_passwordLower = (Label)item.FindControl("lbl_passwordLowerMessage");
                Label lbl_passwordNumbersMessage = (Label)item.FindControl("lbl_passwordNumbersMessage");
                Label lbl_passwordSymbolMessage = (Label)item.FindControl("lbl_passwordSymbolMessage");
                Label lbl_passwordExtraMessage = (Label)item.FindControl("lbl_passwordExtraMessage");

                // Each handler receives the client IDs of the five manual inputs, the checkbox and
                // the dropdown, because those IDs differ for each grid row.
                ddl_sline_teachers.Attributes.Add("onchange", "return teacher_ddlChanged('" + tb_firstname.ClientID.ToString() + "','" + tb_lastname.ClientID.ToString() + "','" +
                                                             tb_username.ClientID.ToString() + "','" + tb_password.ClientID.ToString() + "','" + tb_Email.ClientID.ToString() + "','" +
                                                             cb_teacherChecked.ClientID.ToString() + "', '" + ddl_sline_teachers.ClientID.ToString() + "');");

                ddl_sline_teachers.DataTextField = "Teacher";
                ddl_sline_teachers.DataValueField = "TeacherNumber";
                ddl_sline_teachers.DataSource = LoadTeacherNames();
                // SelectedValue is set after this bind, so the value must be among the bound
                // items; the 0 placeholder row from LoadTeacherNames supplies "0".
                ddl_sline_teachers.DataBind();

                cb_teacherChecked.Attributes.Add("onchange", "return teacher_CheckedChanged('" + tb_firstname.ClientID.ToString() + "','" + tb_lastname.ClientID.ToString() + "','" +
                                                             tb_username.ClientID.ToString() + "','" + tb_password.ClientID.ToString() + "','" + tb_Email.ClientID.ToString() + "','" +
                                                             cb_teacherChecked.ClientID.ToString() + "', '" + ddl_sline_teachers.ClientID.ToString() + "');");


                // A linked teacher (number above 0) checks the box, enables only the dropdown and
                // selects that teacher. Otherwise the manual inputs are enabled and the
                // placeholder is selected.
                if (selected_TeacherNumber > 0)
                {
                    cb_teacherChecked.Checked = true;
                    tb_firstname.Enabled = false;
                    tb_lastname.Enabled = false;
                    tb_username.Enabled = false;
                    tb_password.Enabled = false;
                    tb_Email.Enabled = false;
                    ddl_sline_teachers.Enabled = true;
                    ddl_sline_teachers.SelectedValue = selected_TeacherNumber.ToString();
                }
                else
                {
                    tb_firstname.Enabled = true;
                    tb_lastname.Enabled = true;
                    tb_username.Enabled = true;
                    tb_password.Enabled = true;
                    tb_Email.Enabled = true;
                    ddl_sline_teachers.Enabled = false;
                    ddl_sline_teachers.SelectedValue = "0";
                }

                // The settings are read again here, once per edited row, to build the requirement
                // labels.
                LoginSecurity.AppSecuritySettings CurrAppSecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings(2);
                lbl_passwordLength.Text = "&#9679 Minimum " + CurrAppSecuritySettings.MinPasswordLength.ToString() + " characters in length";
                bool extras = false;
                // The upper- and lower-case hints appear only as a pair. For example, with
                // MinUpperCaseCharacters 1 and MinLowerCaseCharacters 0, both labels are hidden.
                if (CurrAppSecuritySettings.MinLowerCaseCharacters > 0 && CurrAppSecuritySettings.MinUpperCaseCharacters > 0)
                {
                    lbl_passwordUpper.Text = "- " + CurrAppSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
                    lbl_passwordLower.Text = "- " + CurrAppSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
                    extras = true;
                }
                else
                {
                    lbl_passwordUpper.Visible = false;
                    lbl_passwordLower.Visible = false;
                }
                if (CurrAppSecuritySettings.MinNumericCharacters > 0)
                {
                    lbl_passwordNumbersMessage.Text = "- " + CurrAppSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
                    extras = true;
                }
                else
                {
                    lbl_passwordNumbersMessage.Visible = false;
                }
                if (CurrAppSecuritySettings.MinSymbolCharacters > 0)
                {
                    lbl_passwordSymbolMessage.Text = "- " + CurrAppSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
                    extras = true;
                }
                else
                {
                    lbl_passwordSymbolMessage.Visible = false;
                }
                // The extra label shows when at least one of the case, numeric or symbol hints is
                // shown.
                if (extras)
                {
                    lbl_passwordExtraMessage.Visible = true;
                }
                else
                {
                    lbl_passwordExtraMessage.Visible = false;
                }
            }
        }

        /// <summary>
        /// Teacher record that LoadTeacher returns to page script; any property not filled stays
        /// null.
        /// </summary>
        public class TeacherData
        {
            public string firstname { get; set; }
            public string lastname { get; set; }
            public string username { get; set; }
            public string password { get; set; }
            public string email { get; set; }
            public string teacherNumber { get; set; }
        }

        /// <summary>
        /// Opens a blank add row in edit mode at the end of the grid.
        /// </summary>
        protected void btn_add_CoachAdv_Click(object sender, EventArgs e)
        {
            LoadActivitiesCoachAdv(true);
        }

        /// <summary>
        /// Page method callable from client script with session access. It returns the names,
        /// username, decrypted password and email of the given teacher number.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static TeacherData LoadTeacher(string TeacherID)
        {
            TeacherData teacher = new TeacherData();

            string SysInfoTeachersDBTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string SysInfoTeachersBuildingsDBTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

            int buildingno = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            int teacherNo;
            // An unparsable TeacherID leaves teacherNo at 0, so the query then looks up teacher 0.
            int.TryParse(TeacherID, out teacherNo);

            // LastName uses the same fallback to Teacher as LoadTeacherNames.
            String query = "SELECT t.TeacherNumber , t.FirstName , t.Username , t.TeacherPassword , t.Email , (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   ELSE TRIM(t.LastName) END) AS LastName FROM " + SysInfoTeachersDBTable + " t WHERE  t.TeacherNumber = " + teacherNo.ToString() + ";";
            DataTable teachers = DataAccess.RunSqlQuerywithDataTable(query);

            // With no matching row, every property of the result stays null.
            if (teachers.Rows.Count > 0)
            {
                teacher.teacherNumber = teachers.Rows[0]["TeacherNumber"].ToString(); ;
                teacher.firstname = teachers.Rows[0]["FirstName"].ToString(); ;
                teacher.lastname = teachers.Rows[0]["LastName"].ToString(); ;
                teacher.username = teachers.Rows[0]["Username"].ToString(); ;
                string encryptedPassword = teachers.Rows[0]["TeacherPassword"].ToString(); ;
                string decryptedPassword = "";
                // An empty stored password is returned as an empty string without decryption;
                // otherwise it is decrypted with the Teacher key identifier.
                if (encryptedPassword != "")
                {
                    decryptedPassword = AESEncryption.DecryptPassword(encryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.Teacher));
                }

                teacher.password = decryptedPassword;
                teacher.email = teachers.Rows[0]["Email"].ToString(); ;
            }

            return teacher;
        }
    }
}
