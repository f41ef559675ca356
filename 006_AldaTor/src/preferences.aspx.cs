/*
 * Lets the signed-in teacher view and change their gradebook preferences: display and sort
 * options, the default term, score colors, an email signature, a password, and two browser-cookie
 * toggles. On the first request, Page_Load fills the drop-down lists, loads stored values from the
 * year-specific preferences table keyed by Gradebook.GetCurrentTeacherNum(), and sets up the
 * password area and cookies. After that, each change event writes one column back, either through
 * SavePrefAndUpdateSession or through its own UPDATE, and most also copy the new value into a
 * Session key. Visible changes are pushed through update_panel_main.Update(), and office users see
 * the loaded values with most panels disabled.
 */
using AldaTor;
using System;
using System.Data;

public partial class preferences : System.Web.UI.Page
{
    #region Page Load Methods

    /// <summary>
    /// Setup runs only on the first request, not on postbacks, so that loading stored values never
    /// overwrites a choice whose change event is being handled.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(this.Page.IsPostBack))
        {
            // A nonzero SubstituteNumber without gradebook access is sent to NotAuth.aspx. Convert
            // turns a missing session entry into 0 or false, so a session with neither key passes
            // this check.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // LoadPercentages and LoadTerms must fill ddl_concerned_percent and ddl_default_term
            // before LoadPrefs sets their SelectedValue, or the stored values would find no
            // matching item.
            LoadPercentages();
            LoadTerms();
            LoadPrefs();
            LoadUserEmailSigs();
            Lic_Specs.CurrentBuildingSpecs();
            
            // The password area starts in read mode. lb_edit_password_OnClick and
            // lb_save_password_OnClick switch these same five controls between read and edit mode.
            this.lbl_password_mask.Visible = true;
            this.txt_password.Visible = false;
            this.lbl_status.Visible = false;
            this.lb_edit_password.Visible = true;
            this.lb_save_password.Visible = false;

            LoadColors();
            
            // The box is checked only when the cookie's value is exactly "On=True", the text
            // produced by a single "On" subkey holding bool.ToString() as written in
            // cb_AttendanceNotice_CheckedChanged. With no cookie, one holding On=False is issued
            // for a year and the box stays unchecked.
            cb_AttendanceNotice.Checked = false;
            System.Web.HttpCookie dNoticeCookie = Request.Cookies["AttendanceNoticeCookie"];
            if (dNoticeCookie != null)
            {
                if (dNoticeCookie.Value.Equals("On=True"))
                {
                    cb_AttendanceNotice.Checked = true;
                }
            }
            else
            {

                //create new cookie
                System.Web.HttpCookie dNoticeNewCookie = new System.Web.HttpCookie("AttendanceNoticeCookie");
                dNoticeNewCookie.Values.Add("On", "False");
                dNoticeNewCookie.Expires = System.DateTime.Now.AddYears(1);
                Response.Cookies.Add(dNoticeNewCookie);
            }

            // Uses the same read-or-create pattern as the attendance cookie, for the cookie that
            // cb_OLD_Scores_Style_CheckedChanged rewrites.
            cb_OLD_Scores_Style.Checked = false;
            System.Web.HttpCookie dScoreStyleCookie = Request.Cookies["OLD_Scores_Style"];
            if (dScoreStyleCookie != null)
            {
                if (dScoreStyleCookie.Value.Equals("On=True"))
                {
                    cb_OLD_Scores_Style.Checked = true;
                }
            }
            else
            {

                //create new cookie
                System.Web.HttpCookie dOLD_Score_Cookie = new System.Web.HttpCookie("OLD_Scores_Style");
                dOLD_Score_Cookie.Values.Add("On", "False");
                dOLD_Score_Cookie.Expires = System.DateTime.Now.AddYears(1);
                Response.Cookies.Add(dOLD_Score_Cookie);
            }

            // Copies each strength rule from a new LoginSecurity settings object onto the text
            // box's strength indicator, so the indicator follows the same settings values.
            LoginSecurity.PasswordStrengthSettings dSettings = new LoginSecurity.PasswordStrengthSettings();
            this.txt_password.PasswordStrengthSettings.ShowIndicator = dSettings.ShowIndicator;
            this.txt_password.PasswordStrengthSettings.PreferredPasswordLength = dSettings.PreferredPasswordLength;
            this.txt_password.PasswordStrengthSettings.MinimumSymbolCharacters = dSettings.MinimumSymbolCharacters;
            this.txt_password.PasswordStrengthSettings.MinimumLowerCaseCharacters = dSettings.MinimumLowerCaseCharacters;
            this.txt_password.PasswordStrengthSettings.MinimumNumericCharacters = dSettings.MinimumNumericCharacters;
            this.txt_password.PasswordStrengthSettings.MinimumUpperCaseCharacters = dSettings.MinimumUpperCaseCharacters;
            this.txt_password.PasswordStrengthSettings.RequiresUpperAndLowerCaseCharacters = dSettings.RequiresUpperAndLowerCaseCharacters;
            this.txt_password.PasswordStrengthSettings.CalculationWeightings = dSettings.CalculationWeightings;

            // Some clients include extra score types
            ph_rs_scores.Visible = Lic_Specs.IsObveDexAdditionalScoreTypesClient();

            update_panel_main.Update();

            // A nonzero OfficeUserID disables the controls only after every value has been loaded,
            // so those values are still shown but cannot be edited.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }

    /// <summary>
    /// Turns off the clear-comments link, the edit-password link and four panels. Controls inside a
    /// disabled panel become read-only along with it.
    /// </summary>
    protected void DisableControls()
    {
        
        lb_clear_Comments.Enabled = false;
        pnl_assignment_score_screen.Enabled = false;
        pnl_general.Enabled = false;
        pnl_email_sig.Enabled = false;
        pnl_cbg.Enabled = false;
        lb_edit_password.Enabled = false;

        update_panel_main.Update();
    }

    /// <summary>
    /// Reads the fifteen score-color columns for the current teacher and puts them into the
    /// matching pickers. rad_color_ColorChanged calls it again after every save, so the pickers
    /// always show the stored values.
    /// </summary>
    protected void LoadColors()
    {
        string dTableName = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        int dTchNum = Gradebook.GetCurrentTeacherNum();
        DataTable dTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ExemptScoreColor, HandedInExemptScoreColor, LateIncludedScoreColor, LateExemptScoreColor, " +
            "MissingIncludedScoreColor, MissingScoreColor, PendingScoreColor, IncompleteScoreColor, ExemplaryScoreColor, MeetingScoreColor, ApproachingScoreColor, " +
            "NotYetScoreColor, CollectedScoreColor, NoScoreScoreColor, ConcerningScoreColor FROM " + dTableName + " WHERE TeacherNumber = " + dTchNum + ";");

        string dX;
        string dHI;
        string dLI;
        string dLX;
        string dMI;
        string dMX;
        string dP;
        string dI;
        string dE;
        string dMt;
        string dA;
        string dN;
        string dC;
        string dNoScore;
        string dConcern;
    // Only row 0 is used when a row exists.
    if (dTable.Rows.Count != 0)
        {
            // A NULL column becomes "" through ToString, and ColorTranslator.FromHtml("") yields
            // Color.Empty, so an unset color leaves its picker empty.
            dX = dTable.Rows[0]["ExemptScoreColor"].ToString();
            dHI = dTable.Rows[0]["HandedInExemptScoreColor"].ToString();
            dLI = dTable.Rows[0]["LateIncludedScoreColor"].ToString();
            dLX = dTable.Rows[0]["LateExemptScoreColor"].ToString();
            dMI = dTable.Rows[0]["MissingIncludedScoreColor"].ToString();
            dMX = dTable.Rows[0]["MissingScoreColor"].ToString();
            dP = dTable.Rows[0]["PendingScoreColor"].ToString();
            dI = dTable.Rows[0]["IncompleteScoreColor"].ToString();
            dE = dTable.Rows[0]["ExemplaryScoreColor"].ToString();
            dMt = dTable.Rows[0]["MeetingScoreColor"].ToString();
            dA = dTable.Rows[0]["ApproachingScoreColor"].ToString();
            dN = dTable.Rows[0]["NotYetScoreColor"].ToString();
            dC = dTable.Rows[0]["CollectedScoreColor"].ToString();
            dNoScore = dTable.Rows[0]["NoScoreScoreColor"].ToString();
            dConcern = dTable.Rows[0]["ConcerningScoreColor"].ToString();
        }
        else
        {
            // These fallbacks apply only when the teacher has no preferences row. They are not
            // written to the table.
            dX = "#80FF80";
            dHI = "#66CC99";
            dLI = "#CC33FF";
            dLX = "#0066FF";
            dMI = "#990000";
            dMX = "#FFFF66"; // light yellow
            dP = "#FF8D66"; // Light orange/peach
            dI = "#EAFF66"; // Light neo chrome yellow

            // These six defaults all share the same color.
            dE = "#FFFFFF"; // white
            dMt = "#FFFFFF"; // white
            dA = "#FFFFFF"; // white
            dN = "#FFFFFF"; // white
            dC = "#FFFFFF"; // white
            dNoScore = "#FFFFFF"; // white

            dConcern = "#d90202";
        }

        // Every stored or fallback string must be text that FromHtml can parse, such as "#80FF80"
        // or a color name, or the conversion throws.
        rad_color_X.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dX);
        rad_color_HI.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dHI);
        rad_color_LI.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dLI);
        rad_color_LX.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dLX);
        rad_color_MI.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dMI);
        rad_color_MX.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dMX);
        rad_color_P.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dP);
        rad_color_I.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dI);
        rad_color_E.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dE);
        rad_color_MT.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dMt);
        rad_color_A.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dA);
        rad_color_N.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dN);
        rad_color_C.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dC);
        rad_color_no_score.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dNoScore);
        rad_color_concerned_color.SelectedColor = System.Drawing.ColorTranslator.FromHtml(dConcern);
    }

    /// <summary>
    /// Switches to edit mode. The text box already holds the value LoadPrefs placed in it.
    /// </summary>
    protected void lb_edit_password_OnClick(object sender, EventArgs e)
    {
        this.lbl_password_mask.Visible = false;
        this.txt_password.Visible = true;
        this.lbl_status.Visible = true;
        this.lb_edit_password.Visible = false;
        this.lb_save_password.Visible = true;

        this.update_panel_main.Update();
    }

    /// <summary>
    /// Joins the preferences row with the teacher row to read the settings and the stored password
    /// in one query. Rows[0] is read with no count check, so the query must return a row for the
    /// current teacher.
    /// </summary>
    protected void LoadPrefs()
    {
        string dTableName = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        string dTblTeacher = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        DataTable dTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT p.TeacherNumber , p.ViewAllOrOne , p.SortAssignColumns , p.SortNewestOldest , " +
            "p.IsGiveBigScoreWarning , p.IsShowScoresAssignmentSummary , p.IsPrPrintScores , p.IsPrPrintGrade , p.IsRoundToCutoffs , p.IsCalcUsesLetterGrades , " +
            "p.IsIncludeExamsInCourseMenus , p.ConcerningScorePercent , p.DefaultTermCode , t.Teacher , t.TeacherPassword , " +
            "p.IsShowStudentPhotos , p.CBGResultDisplay , p.CBGSortAssessmentName , p.CBGSortNewestOldest , p.OfficeNotificationsTimeWindow " +
            "FROM " + dTableName + " p JOIN " + dTblTeacher + " t ON p.TeacherNumber = t.TeacherNumber WHERE t.TeacherNumber = " + Gradebook.GetCurrentTeacherNum() + ";");

        // Convert.ToBoolean accepts both a bit column and text such as "True", which are the forms
        // the save handlers produce.
        cb_exams.Checked = Convert.ToBoolean(dTable.Rows[0]["IsIncludeExamsInCourseMenus"]);
        cb_letter.Checked = Convert.ToBoolean(dTable.Rows[0]["IsCalcUsesLetterGrades"]);
        cb_round.Checked = Convert.ToBoolean(dTable.Rows[0]["IsRoundToCutoffs"]);
        cb_warn.Checked = Convert.ToBoolean(dTable.Rows[0]["IsGiveBigScoreWarning"]);
        cb_show_AssignmentSum.Checked = Convert.ToBoolean(dTable.Rows[0]["IsShowScoresAssignmentSummary"]);
        cb_photos.Checked = Convert.ToBoolean(dTable.Rows[0]["IsShowStudentPhotos"]);

        // A stored value from 1 to 100 matches the item text and value added by LoadPercentages.
        ddl_concerned_percent.SelectedValue = dTable.Rows[0]["ConcerningScorePercent"].ToString();

        //Encryption
        string dRadPassword = dTable.Rows[0]["TeacherPassword"].ToString();
        string dUnencryptedPassword = "";
        if (dRadPassword != "")
        {
            dUnencryptedPassword = AldaTor.AESEncryption.DecryptPassword(dRadPassword, (short)AESEncryption.AppAESIDs.Gradebook);
        }
        txt_password.Text = dUnencryptedPassword;

        ddl_default_term.SelectedValue = dTable.Rows[0]["DefaultTermCode"].ToString();
        // Session receives the term as an int, the same type that
        // ddl_default_term_SelectedIndexChanged stores later.
        Session["DefaultTermCode"] = Convert.ToInt32(dTable.Rows[0]["DefaultTermCode"]);

        // These columns are stored as integers, and any nonzero value maps to list value "1". For
        // example, a stored 2 selects "1".
        int dViewAllOrOne = Convert.ToInt32(dTable.Rows[0]["ViewAllOrOne"]);
        int dSortCat = Convert.ToInt32(dTable.Rows[0]["SortAssignColumns"]);
        int dSortNewOld = Convert.ToInt32(dTable.Rows[0]["SortNewestOldest"]);
        int dOfficeNotificationTime = Convert.ToInt32(dTable.Rows[0]["OfficeNotificationsTimeWindow"]);

        ddl_OfficeNotificationTime.SelectedValue = dOfficeNotificationTime.ToString();
        if (dViewAllOrOne == 0)
        {
            ddl_show.SelectedValue = "0";
        }
        else
        {
            ddl_show.SelectedValue = "1";
        }

        if (dSortNewOld == 0)
        {
            ddl_date_order.SelectedValue = "0";
        }
        else
        {
            ddl_date_order.SelectedValue = "1";
        }

        // The date-order list is shown only when the sort mode is 0. ddl_sort_SelectedIndexChanged
        // applies the same rule when the user changes the sort.
        if (dSortCat == 0)
        {
            ddl_sort.SelectedValue = "0";
            ddl_date_order.Visible = true;
        }
        else
        {
            ddl_sort.SelectedValue = "1";
            ddl_date_order.Visible = false;
        }

        // CBG  PRefs
        ddl_result_display.SelectedValue = dTable.Rows[0]["CBGResultDisplay"].ToString();
        int dSortByAssessment = Convert.ToInt32(dTable.Rows[0]["CBGSortAssessmentName"]);
        int dSortByNewestOldest = Convert.ToInt32(dTable.Rows[0]["CBGSortNewestOldest"]);

        if (dSortByNewestOldest == 0)
        {
            ddl_date_order_cbg.SelectedValue = "0";
        }
        else
        {
            ddl_date_order_cbg.SelectedValue = "1";
        }

        if (dSortByAssessment == 0)
        {
            ddl_sort_cbg.SelectedValue = "0";
            ddl_date_order_cbg.Visible = true;
        }
        else
        {
            ddl_sort_cbg.SelectedValue = "1";
            ddl_date_order_cbg.Visible = false;
        }

    }

    /// <summary>
    /// Binds TermCode as each item's value and TermCodeDescLong as its text.
    /// ddl_default_term_SelectedIndexChanged later reads the text back as DefaultTermCodeDesc.
    /// </summary>
    protected void LoadTerms()
    {
        ddl_default_term.DataSource = Gradebook.LoadDefaultTerms();
        ddl_default_term.DataValueField = "TermCode";
        ddl_default_term.DataTextField = "TermCodeDescLong";
        ddl_default_term.DataBind();
    }

    /// <summary>
    /// Trims the entry and checks it with ValidatePassword at level 2. A non-empty password is
    /// encrypted before saving, and an empty one is stored as an empty string, which LoadPrefs then
    /// skips decrypting. If the check fails, nothing is written and the area stays in edit mode
    /// with a status message.
    /// </summary>
    protected void lb_save_password_OnClick(object sender, EventArgs e)
    {
        string dUnencryptedRadPassword = this.txt_password.Text.Trim();
        if (LoginSecurity.Security.ValidatePassword(dUnencryptedRadPassword, 2))
        {
            string dEncryptedPassword = "";
            if (dUnencryptedRadPassword != "")
            {
                dEncryptedPassword = AldaTor.AESEncryption.EcryptPassword(dUnencryptedRadPassword, (short)AESEncryption.AppAESIDs.Gradebook);
            }

            string dTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + dTableName + " SET TeacherPassword = '" + dEncryptedPassword + "' WHERE TeacherNumber = " + Gradebook.GetCurrentTeacherNum() + ";");

            // Re-reads all preferences, which refills the text box from the stored, decrypted
            // password and resets every other control to its stored value.
            LoadPrefs();

            this.lbl_password_mask.Visible = true;
            this.txt_password.Visible = false;
            this.lbl_status.Visible = false;
            this.lb_edit_password.Visible = true;
            this.lb_save_password.Visible = false;
        }
        else
        {
            // The message is set only on failure. lbl_status is hidden again after a successful
            // save, so old text is never shown in read mode.
            this.lbl_status.Text = "Password does not meet recommended strength.";
            this.lbl_password_mask.Visible = false;
            this.txt_password.Visible = true;
            this.lbl_status.Visible = true;
            this.lb_edit_password.Visible = false;
            this.lb_save_password.Visible = true;
        }
        this.update_panel_main.Update();
    }

    protected void ddl_sort_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The list values "0" and "1" become 0 and 1 and are saved through the int overload.
        // Session["IsSortByCategory"] therefore holds an int.
        int dVal = Convert.ToInt16(ddl_sort.SelectedValue);
        SavePrefAndUpdateSession("SortAssignColumns", dVal, "IsSortByCategory");

        if (dVal == 0)
        {
            ddl_date_order.Visible = true;
        }
        else
        {
            ddl_date_order.Visible = false;
        }

        this.update_panel_main.Update();
    }

    /// <summary>
    /// Saves the newest/oldest order only. The list is hidden whenever ddl_sort is not 0.
    /// </summary>
    protected void ddl_date_order_SelectedIndexChanged(object sender, EventArgs e)
    {
        int dVal = Convert.ToInt16(ddl_date_order.SelectedValue);
        SavePrefAndUpdateSession("SortNewestOldest", dVal, "IsSortNewestOldest");
    }

    /// <summary>
    /// For example, choosing "1" writes ViewAllOrOne = 1 and sets Session["IsViewOneStudent"] to
    /// the int 1.
    /// </summary>
    protected void ddl_show_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePrefAndUpdateSession("ViewAllOrOne", Convert.ToInt16(ddl_show.SelectedValue), "IsViewOneStudent");
    }

    /// <summary>
    /// Checkbox handlers use the string overload, so the column receives the text "True" or "False"
    /// and Session holds that string, not a bool.
    /// </summary>
    protected void cb_warn_CheckedChanged(object sender, EventArgs e)
    {
        SavePrefAndUpdateSession("IsGiveBigScoreWarning", cb_warn.Checked.ToString(), "IsGiveBigScoreWarning");
    }

    protected void cb_show_AssignmentSum_CheckedChanged(object sender, EventArgs e)
    {
        SavePrefAndUpdateSession("IsShowScoresAssignmentSummary", cb_show_AssignmentSum.Checked.ToString(), "IsShowScoresAssignmentSummary");
    }

    protected void cb_round_CheckedChanged(object sender, EventArgs e)
    {
        // The Session key differs from the column name: the column IsRoundToCutoffs is mirrored
        // under IsRoundToDetermineGrades.
        SavePrefAndUpdateSession("IsRoundToCutoffs", cb_round.Checked.ToString(), "IsRoundToDetermineGrades");
    }

    protected void cb_letter_CheckedChanged(object sender, EventArgs e)
    {
        SavePrefAndUpdateSession("IsCalcUsesLetterGrades", cb_letter.Checked.ToString(), "IsCalcUsingLetterGrades");
    }

    protected void cb_exams_CheckedChanged(object sender, EventArgs e)
    {
        SavePrefAndUpdateSession("IsIncludeExamsInCourseMenus", cb_exams.Checked.ToString(), "IsIncludeExamsInCourseMenus");
    }

    /// <summary>
    /// The Session key here is ShowStudentPhotos, not the column name.
    /// </summary>
    protected void cb_photos_CheckedChanged(object sender, EventArgs e)
    {
        SavePrefAndUpdateSession("IsShowStudentPhotos", cb_photos.Checked.ToString(), "ShowStudentPhotos");
    }

    protected void ddl_OfficeNotificationTime_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePrefAndUpdateSession("OfficeNotificationsTimeWindow", Convert.ToInt16(ddl_OfficeNotificationTime.SelectedValue), "OfficeNotificationsTimeWindow");
    }

    /// <summary>
    /// Puts fieldValue into the SET clause as it is, with no quotes, and stores the same string in
    /// Session. For example, ticking cb_round produces "SET IsRoundToCutoffs = True" and
    /// Session["IsRoundToDetermineGrades"] = "True".
    /// </summary>
    protected void SavePrefAndUpdateSession(string fieldName, string fieldValue, string sessionFieldName)
    {
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences") +
            " SET " + fieldName + " = " + fieldValue + " WHERE TeacherNumber = " + Gradebook.GetCurrentTeacherNum() + ";");

        Session[sessionFieldName] = fieldValue;
    }

    /// <summary>
    /// Builds the same UPDATE as the string overload, but Session receives a boxed int. Code that
    /// reads these keys must expect an int here and a string from the other overload.
    /// </summary>
    protected void SavePrefAndUpdateSession(string fieldName, int fieldValue, string sessionFieldName)
    {
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences") +
            " SET " + fieldName + " = " + fieldValue + " WHERE TeacherNumber = " + Gradebook.GetCurrentTeacherNum() + ";");

        Session[sessionFieldName] = fieldValue;
    }
    #endregion


    /// <summary>
    /// Finds each distinct course and section linked to the current teacher in the gradebook course
    /// table, joined to sections and to courses with a non-empty name. For each pair, it sets
    /// CommentFinal and CommentMidTerm to 0 in the grades table. These tables are chosen by year
    /// and building, while the preferences table is chosen by year only.
    /// </summary>
    public void lb_clear_Comments_Click(object sender, EventArgs e)
    {
        int dTchrNum = Gradebook.GetCurrentTeacherNum();

        string dGradebookCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string dCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string dGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string dCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        // Get courses
        DataTable dTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , cs.SectionID FROM " + dGradebookCourses + " gc JOIN " + dCourseSections + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID JOIN " + dCourses + " c ON cs.CourseNum = c.CourseNum WHERE gc.TeacherNumber = " + dTchrNum + " AND c.CourseName <> '' ;");

        // Each pair gets its own RunNonQueryTransaction call, so every UPDATE is submitted
        // separately.
        for (int i = 0; i < dTable.Rows.Count; i++)
        {
            int dCourseNum = Convert.ToInt32(dTable.Rows[i]["CourseNum"].ToString());
            int dSectionID = Convert.ToInt32(dTable.Rows[i]["SectionID"].ToString());

            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + dGrades + " SET CommentFinal = 0, CommentMidTerm = 0 WHERE CourseNumber = " + dCourseNum + " AND SectionID = " + dSectionID + ";");

        }

        // The link hides after use. Only ddl_default_term_SelectedIndexChanged shows it again.
        lb_clear_Comments.Visible = false;
        update_panel_main.Update();
    }

    /// <summary>
    /// Saves the chosen term, caches both its code and its description in Session, and then shows
    /// the clear-comments link.
    /// </summary>
    protected void ddl_default_term_SelectedIndexChanged(object sender, EventArgs e)
    {
        string dTeacherPrefTable = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");

        int dTermSelected = Convert.ToInt32(ddl_default_term.SelectedValue);
        string dTermDesc = ddl_default_term.SelectedItem.Text;

        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + dTeacherPrefTable + " SET DefaultTermCode = " + dTermSelected + " WHERE TeacherNumber = " + Gradebook.GetCurrentTeacherNum() + ";");
        Session["DefaultTermCode"] = dTermSelected;
        Session["DefaultTermCodeDesc"] = dTermDesc;

        lb_clear_Comments.Visible = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// One handler serves all fifteen pickers and chooses the column from the sender's control ID.
    /// The color is stored as ColorTranslator.ToHtml text, which LoadColors parses back with
    /// FromHtml.
    /// </summary>
    protected void rad_color_ColorChanged(object sender, EventArgs e)
    {
        string dTableName = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        int dTchNum = Gradebook.GetCurrentTeacherNum();

        string dReturn = "";

        Telerik.Web.UI.RadColorPicker radColorPicker = (Telerik.Web.UI.RadColorPicker)(sender);
        string dSenderID = radColorPicker.ID;
        string dNewColor = System.Drawing.ColorTranslator.ToHtml(radColorPicker.SelectedColor);
        switch (dSenderID)
        {
            case "rad_color_X":
                dReturn = "UPDATE " + dTableName + " SET ExemptScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_HI":
                dReturn = "UPDATE " + dTableName + " SET HandedInExemptScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_LI":
                dReturn = "UPDATE " + dTableName + " SET LateIncludedScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_LX":
                dReturn = "UPDATE " + dTableName + " SET LateExemptScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_MI":
                dReturn = "UPDATE " + dTableName + " SET MissingIncludedScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_MX":
                dReturn = "UPDATE " + dTableName + " SET MissingScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_P":
                dReturn = "UPDATE " + dTableName + " SET PendingScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_I":
                dReturn = "UPDATE " + dTableName + " SET IncompleteScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_E":
                dReturn = "UPDATE " + dTableName + " SET ExemplaryScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_MT":
                dReturn = "UPDATE " + dTableName + " SET MeetingScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
             case "rad_color_A":
                dReturn = "UPDATE " + dTableName + " SET ApproachingScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_N":
                dReturn = "UPDATE " + dTableName + " SET NotYetScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_C":
                dReturn = "UPDATE " + dTableName + " SET CollectedScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_no_score":
                dReturn = "UPDATE " + dTableName + " SET NoScoreScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;
            case "rad_color_concerned_color":
                dReturn = "UPDATE " + dTableName + " SET ConcerningScoreColor = '" + dNewColor + "' WHERE TeacherNumber = " + dTchNum + ";";
                break;

        }

        // A sender ID not listed in the switch leaves dReturn empty, so nothing is written but the
        // pickers are still reloaded.
        if (dReturn != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(dReturn);
        }

        // Reloading sets every picker from the table, so the screen shows what was actually
        // stored.
        LoadColors();
        update_panel_main.Update();
    }

    protected void cb_AttendanceNotice_CheckedChanged(object sender, EventArgs e)
    {
        // Rewrites the cookie on every toggle with a new one-year expiry. Checked.ToString() gives
        // "True" or "False", which Page_Load compares against "On=True".
        System.Web.HttpCookie dCookie = new System.Web.HttpCookie("AttendanceNoticeCookie");
        dCookie.Values.Add("On", cb_AttendanceNotice.Checked.ToString());
        dCookie.Expires = System.DateTime.Now.AddYears(1);
        Response.Cookies.Add(dCookie);

    }


    //CBG Lic Prefs
    protected void ddl_result_display_SelectedIndexChanged(object sender, EventArgs e)
    {
       // Saves the value as an int, and LoadPrefs selects it again through ToString().
       SavePrefAndUpdateSession("CBGResultDisplay", (int)Convert.ToInt16(ddl_result_display.SelectedValue), "CBGResultDisplay");


    }
    protected void ddl_sort_cbg_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Applies the same 0 or 1 rule and the same visibility toggle as
        // ddl_sort_SelectedIndexChanged, for the CBG date-order list.
        int dVal = Convert.ToInt16(ddl_sort_cbg.SelectedValue);
        SavePrefAndUpdateSession("CBGSortAssessmentName", dVal, "IsCBGSortAssessmentName");

        if (dVal == 0)
        {
            ddl_date_order_cbg.Visible = true;
        }
        else
        {
            ddl_date_order_cbg.Visible = false;
        }

        this.update_panel_main.Update();
    }
    protected void ddl_date_order_cbg_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The saved value takes effect only while ddl_sort_cbg is 0, because the list is hidden
        // otherwise.
        int dVal = Convert.ToInt16(ddl_date_order_cbg.SelectedValue);
        SavePrefAndUpdateSession("CBGSortNewestOldest", dVal, "IsCBGSortNewestOldest");

    }

    /// <summary>
    /// The signature and its include flag are saved together, and only when this button is clicked,
    /// not on each edit.
    /// </summary>
    protected void btn_save_email_sig_Click(object sender, EventArgs e)
    {
        string dEmailSignature = rad_email_sig.Content;
        bool dIsIncluded = cb_include_sig.Checked;

        int dTeacherNumber = Gradebook.GetCurrentTeacherNum();

        SaveEmailSig(dTeacherNumber, dEmailSignature, dIsIncluded);
    }

    /// <summary>
    /// Trims the signature. A blank result is stored as SQL NULL, and anything else is passed
    /// through StringCleaner and wrapped in single quotes. isIncluded is concatenated as "True" or
    /// "False".
    /// </summary>
    protected void SaveEmailSig(int teacher_number, string emailSignature, bool isIncluded)
    {
        string dTableName = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        emailSignature = emailSignature.Trim();
        if (emailSignature != "")
        {
            emailSignature = "'" + GalmeNia.Common_thread_safe.StringCleaner(emailSignature) + "'";
        }
        else
        {
            emailSignature = "NULL";
        }
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + dTableName + " SET EmailSignature = " + emailSignature + ", IsIncludeSignature = " + isIncluded + " WHERE Teachernumber = " + teacher_number + ";");
    }

    /// <summary>
    /// Loads the stored signature and include flag. With no preferences row, the editor is cleared
    /// and the flag is unchecked.
    /// </summary>
    protected void LoadUserEmailSigs()
    {
        int dTeacherNumber = Gradebook.GetCurrentTeacherNum();
        string dTableName = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");

        DataTable dTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EmailSignature, IsIncludeSignature FROM " + dTableName + " WHERE TeacherNumber = " + dTeacherNumber + ";");
        if (dTable.Rows.Count != 0)
        {
            // A NULL signature, which SaveEmailSig writes for a blank entry, comes back as ""
            // through ToString.
            rad_email_sig.Content = dTable.Rows[0]["EmailSignature"].ToString();
            cb_include_sig.Checked = Convert.ToBoolean(dTable.Rows[0]["IsIncludeSignature"]);
            update_panel_main.Update();
        }
        else
        {
            rad_email_sig.Content = "";
            cb_include_sig.Checked = false;
            update_panel_main.Update();
        }
    }

    protected void cb_OLD_Scores_Style_CheckedChanged(object sender, EventArgs e)
    {
        // Follows the same rewrite-on-toggle pattern as the attendance cookie, and Page_Load reads
        // it back with the same "On=True" comparison.
        System.Web.HttpCookie dCookie = new System.Web.HttpCookie("OLD_Scores_Style");
        dCookie.Values.Add("On", cb_OLD_Scores_Style.Checked.ToString());
        dCookie.Expires = System.DateTime.Now.AddYears(1);
        Response.Cookies.Add(dCookie);
    }

    /// <summary>
    /// Adds a "--" item with an empty value first, then items 1 to 100 whose text and value are the
    /// same number.
    /// </summary>
    protected void LoadPercentages()
    {
        ddl_concerned_percent.Items.Add(new System.Web.UI.WebControls.ListItem("--", ""));
        for (int dCnt = 1; dCnt <= 100; dCnt++)
        {
            ddl_concerned_percent.Items.Add(dCnt.ToString());
        }
    }

    /// <summary>
    /// The "--" item is saved as -1. Any other choice is saved as its number, for example "25"
    /// becomes 25, and Session receives the int.
    /// </summary>
    protected void ddl_concerned_percent_SelectedIndexChanged(object sender, EventArgs e)
    {
        int dVal;
        if (ddl_concerned_percent.SelectedValue == "")
        {
            dVal = -1;
        }
        else
        {
            dVal = Convert.ToInt16(ddl_concerned_percent.SelectedValue);
        }

        SavePrefAndUpdateSession("ConcerningScorePercent", dVal, "ConcerningScorePercent");
    }
}
