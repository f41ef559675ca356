/*
 * Shows and saves one school year's high school graduation requirements: credits per subject, a
 * total, grades 7 and 8 health credits, community service hours, a civics exam flag and a
 * free-text reason for miscellaneous credits. The year comes from the session value
 * schoolSpecsYear, which each method reads on its own. On the first request Page_Load checks
 * access, attaches a client-side number check to most text boxes, and fills the form from
 * Load_GraduationRequirements, or with zeros when that year has no row. btn_Save_Click reads the
 * form back, turning blank boxes into 0, and writes it with an INSERT when the year has no row yet
 * or an UPDATE of that year's rows otherwise.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;

public partial class WI_GraduationRequirements : System.Web.UI.Page
    {
        /// <summary>
        /// Gatekeeper and form loader; runs before btn_Save_Click on a postback, so anything it
        /// writes into the controls would replace what the user typed before the save handler reads
        /// it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Access is granted when the current user id is -1 or the privilege check for this
            // page returns true; any other user is sent to NotAuth.aspx by the else branch at the
            // bottom.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv((int)rights.perm_access_to_wi_graduation_requirements))
            {
                System.Web.UI.ScriptManager sm = System.Web.UI.ScriptManager.GetCurrent(this.Page);

                // Controls are filled only on the first request, so on the Save postback the
                // posted values survive into btn_Save_Click instead of being reset to the stored
                // row.
                if (!Page.IsPostBack)
                {
                    // Convert.ToInt16 on a missing session value yields 0, so without a selected
                    // year the page works with year 0.
                    Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    // Builds a four-digit label from the last two digits of this year and the
                    // next, e.g. 2023 gives 23 and 24, so "2324"; 2099 gives 99 and 2100 % 100 =
                    // 0, so "9900".
                    string yearRange = String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                    lbl_header_school_year.Text = "High School Graduation Requirements for " + yearRange + " School Year";

                    // The query result is kept only for the branch below, which reads nothing but
                    // its first row.
                    DataTable grad_requirements_exist = Load_GraduationRequirements();
                    //Add client-side double string validation
                    string asubjtg = txt_academic_subject_english.ClientID.ToString();
                    // Each box gets an onblur handler that passes its rendered ClientID to the
                    // client function IsValidDouble, so the script can find that element by the id
                    // ASP.NET actually emits rather than the server-side control name.
                    txt_academic_subject_english.Attributes.Add("onblur", "return IsValidDouble('" + asubjtg + "');");
                    string asubjscight = txt_academic_subject_science.ClientID.ToString();
                    txt_academic_subject_science.Attributes.Add("onblur", "return IsValidDouble('" + asubjscight + "');");
                    string asubjssight = txt_academic_subject_social_studies.ClientID.ToString();
                    txt_academic_subject_social_studies.Attributes.Add("onblur", "return IsValidDouble('" + asubjssight + "');");
                    string asubjfari = txt_academic_subject_fine_arts.ClientID.ToString();
                    txt_academic_subject_fine_arts.Attributes.Add("onblur", "return IsValidDouble('" + asubjfari + "');");
                    string asubjmisti = txt_academic_subject_miscellaneous.ClientID.ToString();
                    txt_academic_subject_miscellaneous.Attributes.Add("onblur", "return IsValidDouble('" + asubjmisti + "');");
                    string asubjwli = txt_academic_subject_world_language.ClientID.ToString();
                    txt_academic_subject_world_language.Attributes.Add("onblur", "return IsValidDouble('" + asubjwli + "');");
                    string asubjhcti = txt_academic_subject_health.ClientID.ToString();
                    txt_academic_subject_health.Attributes.Add("onblur", "return IsValidDouble('" + asubjhcti + "');");
                    string asubjpti = txt_academic_subject_physical_education.ClientID.ToString();
                    txt_academic_subject_physical_education.Attributes.Add("onblur", "return IsValidDouble('" + asubjpti + "');");
                    string asubjcpti = txt_academic_subject_computer_science.ClientID.ToString();
                    txt_academic_subject_computer_science.Attributes.Add("onblur", "return IsValidDouble('" + asubjcpti + "');");
                    string asubjctei = txt_academic_subject_career_technical_education.ClientID.ToString();
                    txt_academic_subject_career_technical_education.Attributes.Add("onblur", "return IsValidDouble('" + asubjctei + "');");
                    string asubjpfi = txt_academic_subject_personal_finance.ClientID.ToString();
                    txt_academic_subject_personal_finance.Attributes.Add("onblur", "return IsValidDouble('" + asubjpfi + "');");
                    string asubjrec = txt_academic_subject_recommended_elective.ClientID.ToString();
                    txt_academic_subject_recommended_elective.Attributes.Add("onblur", "return IsValidDouble('" + asubjrec + "');");
                    string asubjtot = txt_academic_subject_total.ClientID.ToString();
                    txt_academic_subject_total.Attributes.Add("onblur", "return IsValidDouble('" + asubjtot + "');");
                    string ahtg78 = txt_academic_health_grades_7_and_8.ClientID.ToString();
                    txt_academic_health_grades_7_and_8.Attributes.Add("onblur", "return IsValidDouble('" + ahtg78 + "');");
                    string cshi = txt_community_service_hours.ClientID.ToString();
                    txt_community_service_hours.Attributes.Add("onblur", "return IsValidDouble('" + cshi + "');");

                    // A row exists for the year, so the form shows the stored values; with more
                    // than one row for the same year only the first is used.
                    if (grad_requirements_exist.Rows.Count > 0)
                    {
                        // A database NULL in any numeric column becomes an empty string through
                        // DBNull.ToString(), and btn_Save_Click later saves an empty box as 0.
                        txt_academic_subject_english.Text = grad_requirements_exist.Rows[0]["EnglishLanguageAndLiteratureCredits"].ToString();
                        txt_academic_subject_math.Text = grad_requirements_exist.Rows[0]["MathematicsCredits"].ToString();
                        txt_academic_subject_science.Text = grad_requirements_exist.Rows[0]["LifeAndPhysicalScienceCredits"].ToString();
                        txt_academic_subject_social_studies.Text = grad_requirements_exist.Rows[0]["SocialScienceAndHistoryCredits"].ToString();
                        txt_academic_subject_fine_arts.Text = grad_requirements_exist.Rows[0]["FineAndPerformingArtsCredits"].ToString();
                        txt_academic_subject_miscellaneous.Text = grad_requirements_exist.Rows[0]["MiscellaneousRequiredCredits"].ToString();
                        txt_academic_subject_world_language.Text = grad_requirements_exist.Rows[0]["WorldLanguagesCredits"].ToString();
                        txt_academic_subject_health.Text = grad_requirements_exist.Rows[0]["HealthCredits"].ToString();
                        txt_academic_subject_physical_education.Text = grad_requirements_exist.Rows[0]["PhysicalEducationCredits"].ToString();
                        txt_academic_subject_computer_science.Text = grad_requirements_exist.Rows[0]["ComputerScienceCredits"].ToString();
                        txt_academic_subject_career_technical_education.Text = grad_requirements_exist.Rows[0]["CareerTechnicalEducationCredits"].ToString();
                        txt_academic_subject_personal_finance.Text = grad_requirements_exist.Rows[0]["PersonalFinanceCredits"].ToString();
                        txt_academic_subject_recommended_elective.Text = grad_requirements_exist.Rows[0]["RecommendedElectiveCredits"].ToString();
                        txt_academic_subject_total.Text = grad_requirements_exist.Rows[0]["TotalCredits"].ToString();
                        txt_academic_health_grades_7_and_8.Text = grad_requirements_exist.Rows[0]["HealthCreditsGrades7and8"].ToString();
                        txt_community_service_hours.Text = grad_requirements_exist.Rows[0]["CommunityServiceHours"].ToString();
                        // Unlike the text fields, the flag goes through Convert.ToBoolean, so this
                        // column must hold a value convertible to bool.
                        cb_civics_exam_required.Checked = Convert.ToBoolean(grad_requirements_exist.Rows[0]["IsCivicsExamRequired"]);
                        rad_txt_reason_for_miscellaneous_credits.Content = grad_requirements_exist.Rows[0]["ReasonForMiscellaneousRequiredCredits"].ToString();

                    }
                    else {
                        // No stored row for the year: every numeric box starts at "0", the civics
                        // box is unchecked and the reason editor is empty, matching what a save of
                        // an untouched form would write.
                        txt_academic_subject_english.Text ="0";
                        txt_academic_subject_math.Text = "0";
                        txt_academic_subject_science.Text = "0";
                        txt_academic_subject_social_studies.Text = "0";
                        txt_academic_subject_fine_arts.Text = "0";
                        txt_academic_subject_miscellaneous.Text = "0";
                        txt_academic_subject_world_language.Text = "0";
                        txt_academic_subject_health.Text = "0";
                        txt_academic_subject_physical_education.Text = "0";
                        txt_academic_subject_computer_science.Text = "0";
                        txt_academic_subject_career_technical_education.Text = "0";
                        txt_academic_subject_personal_finance.Text = "0";
                        txt_academic_subject_recommended_elective.Text = "0";
                        txt_academic_subject_total.Text = "0";
                        txt_academic_health_grades_7_and_8.Text = "0";
                        txt_community_service_hours.Text = "0";
                        cb_civics_exam_required.Checked = false;
                        rad_txt_reason_for_miscellaneous_credits.Content ="";

                    }

                }
            }else
                Response.Redirect("~/NotAuth.aspx");
        }


        /// <summary>
        /// Fetches the eighteen requirement columns for the session year in the same order
        /// Page_Load reads them by name; an empty table means the year has not been saved yet.
        /// </summary>
        protected DataTable Load_GraduationRequirements()
        {
            string TABLE_NAME = "GraduationRequirements";
            Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The year is an Int16 turned into text, so the WHERE clause always compares
            // YearAsOfFall against a plain number.
            DataTable requirements = DataAccess.RunSqlQuerywithDataTable("SELECT EnglishLanguageAndLiteratureCredits, MathematicsCredits , LifeAndPhysicalScienceCredits , SocialScienceAndHistoryCredits , FineAndPerformingArtsCredits , MiscellaneousRequiredCredits , WorldLanguagesCredits , HealthCredits , PhysicalEducationCredits , ComputerScienceCredits , CareerTechnicalEducationCredits , PersonalFinanceCredits , RecommendedElectiveCredits , TotalCredits , HealthCreditsGrades7and8 , CommunityServiceHours , IsCivicsExamRequired , ReasonForMiscellaneousRequiredCredits  FROM " + TABLE_NAME + " WHERE YearAsOfFall =" + year.ToString() + ";");
            return requirements;
        }
        

        /// <summary>
        /// Saves the form for the session year; each numeric box is trimmed, blank becomes 0, and
        /// everything is then spliced into one SQL statement run through
        /// DataAccess.RunNonQueryTransaction.
        /// </summary>
        protected void btn_Save_Click(object sender, EventArgs e)
        {
                string asubjtg_td = txt_academic_subject_english.Text.Trim();
                double asubjtg = 0;
                // An empty or whitespace-only box skips conversion and keeps the default 0, so
                // clearing a field stores zero rather than failing.
                if (asubjtg_td != "")
                {
                    asubjtg = Convert.ToDouble(asubjtg_td);
                }
                string asubjmt_td = txt_academic_subject_math.Text.Trim();
                double asubjmt = 0;
                if (asubjmt_td != "")
                {
                    asubjmt = Convert.ToDouble(asubjmt_td);
                }
                string asubjscit_td = txt_academic_subject_science.Text.Trim();
                double asubjscit = 0;
                if (asubjscit_td != "")
                {
                    asubjscit = Convert.ToDouble(asubjscit_td);
                }

                string asubjsst_td = txt_academic_subject_social_studies.Text.Trim();
                double asubjsst = 0;
                if (asubjsst_td != "")
                {
                    asubjsst = Convert.ToDouble(asubjsst_td);
                }

                string asubjfat_td = txt_academic_subject_fine_arts.Text.Trim();
                double asubjfat = 0;
                if (asubjfat_td != "")
                {
                    asubjfat = Convert.ToDouble(asubjfat_td);
                }
                string asubjmist_td = txt_academic_subject_miscellaneous.Text.Trim();
                double asubjmist = 0;
                if (asubjmist_td != "")
                {
                    asubjmist = Convert.ToDouble(asubjmist_td);
                }
                string asubjwlt_td = txt_academic_subject_world_language.Text.Trim();
                double asubjwlt = 0;
                if (asubjwlt_td != "")
                {
                    asubjwlt = Convert.ToDouble(asubjwlt_td);
                }
                string asubjhct_td = txt_academic_subject_health.Text.Trim();
                double asubjhct = 0;
                if (asubjhct_td != "")
                {
                    asubjhct = Convert.ToDouble(asubjhct_td);
                }
                string asubjpeht_td = txt_academic_subject_physical_education.Text.Trim();
                double asubjpeht = 0;
                if (asubjpeht_td != "")
                {
                    asubjpeht = Convert.ToDouble(asubjpeht_td);
                }
                string asubjcst_td = txt_academic_subject_computer_science.Text.Trim();
                double asubjcst = 0;
                if (asubjcst_td != "")
                {
                    asubjcst = Convert.ToDouble(asubjcst_td);
                }
                string asubjctet_td = txt_academic_subject_career_technical_education.Text.Trim();
                double asubjctet = 0;
                if (asubjctet_td != "")
                {
                    asubjctet = Convert.ToDouble(asubjctet_td);
                }
                string asubjpft_td = txt_academic_subject_personal_finance.Text.Trim();
                double asubjpft = 0;
                if (asubjpft_td != "")
                {
                    asubjpft = Convert.ToDouble(asubjpft_td);
                }
                string asubjret_td = txt_academic_subject_recommended_elective.Text.Trim();
                double asubjret = 0;
                if (asubjret_td != "")
                {
                    asubjret = Convert.ToDouble(asubjret_td);
                }
                // The total is taken as typed; nothing here adds up the subject credits, so it can
                // differ from their sum.
                string asubjtotalt_td = txt_academic_subject_total.Text.Trim();
                double ascubjtotalt = 0;
                if (asubjtotalt_td != "")
                {
                    ascubjtotalt = Convert.ToDouble(asubjtotalt_td);
                }
                string ahg78t_td = txt_academic_health_grades_7_and_8.Text.Trim();
                double ahg78t = 0;
                if (ahg78t_td != "")
                {
                    ahg78t = Convert.ToDouble(ahg78t_td);
                }
                string cshrst_td = txt_community_service_hours.Text.Trim();
                double cshrst = 0;
                if (cshrst_td != "")
                {
                    cshrst = Convert.ToDouble(cshrst_td);
                }
                bool cbCivicExam = cb_civics_exam_required.Checked;
                // The reason text comes from the rich editor's Content, so it may carry markup
                // along with the words.
                string rmc = rad_txt_reason_for_miscellaneous_credits.Content;
                rmc = rmc.Trim();
                if (rmc != "")
                {
                    // Non-empty text is passed through Common_thread_safe.StringCleaner and then
                    // wrapped in single quotes to form a SQL string literal.
                    rmc = "'" + Common_thread_safe.StringCleaner(rmc) + "'";
                }
                else
                {
                    // Empty text becomes the bare keyword NULL, unquoted, so the column is stored
                    // as NULL rather than an empty string.
                    rmc = "NULL";
                }
                
                string TABLE_NAME = "GraduationRequirements";
                // Read again here instead of shared with Page_Load, so the save targets whatever
                // year the session holds at the moment of the click.
                Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                //First check if we need to create anew record in the table else just update
                DataTable exist_records = DataAccess.RunSqlQuerywithDataTable("SELECT EnglishLanguageAndLiteratureCredits, MathematicsCredits , LifeAndPhysicalScienceCredits , SocialScienceAndHistoryCredits , FineAndPerformingArtsCredits , MiscellaneousRequiredCredits , WorldLanguagesCredits , HealthCredits , PhysicalEducationCredits , ComputerScienceCredits , CareerTechnicalEducationCredits , PersonalFinanceCredits , RecommendedElectiveCredits , TotalCredits , HealthCreditsGrades7and8 , CommunityServiceHours , IsCivicsExamRequired , ReasonForMiscellaneousRequiredCredits  FROM " + TABLE_NAME + " WHERE YearAsOfFall =" + year.ToString() + ";");
                // Same lookup as Load_GraduationRequirements; zero rows picks the INSERT, one or
                // more picks the UPDATE, so the choice depends on the state of the table at save
                // time.
                if (exist_records.Rows.Count == 0)
                {
                    // The INSERT has no column list, so its nineteen values (year, sixteen
                    // numbers, the civics flag, the reason) bind by position and must follow the
                    // table's column order. Doubles are written with the current culture's
                    // ToString, e.g. 3.5 becomes "3.5", and the flag is written as the text True
                    // or False.
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + TABLE_NAME + " VALUES ( " + year.ToString() + ", "
                        + asubjtg.ToString() + ", "
                        + asubjmt.ToString() + ", "
                        + asubjscit.ToString() + ", "
                        + asubjsst.ToString() + ", "
                        + asubjfat.ToString() + ", "
                        + asubjmist.ToString() + ", "
                        + asubjwlt.ToString() + ", "
                        + asubjhct.ToString() + ", "
                        + asubjpeht.ToString() + ", "
                        + asubjcst.ToString() + ", "
                        + asubjctet.ToString() + ", "
                        + asubjpft.ToString() + ", "
                        + asubjret.ToString() + ", "
                        + ascubjtotalt.ToString() + ", "
                        + ahg78t.ToString() + ", "
                        + cshrst.ToString() + ", "
                        + cbCivicExam.ToString() + ", " 
                        + rmc + ");");
                }
                else
                {
                    // Rewrites all eighteen requirement columns for every row whose YearAsOfFall
                    // equals the session year; the civics flag is concatenated directly, giving
                    // True or False just as in the INSERT.
                    DataAccess.RunNonQueryTransaction("UPDATE " + TABLE_NAME + " SET "
                        + " EnglishLanguageAndLiteratureCredits=" + asubjtg.ToString() + ", "
                        + " MathematicsCredits=" + asubjmt.ToString() + ", "
                        + " LifeAndPhysicalScienceCredits=" + asubjscit.ToString() + ", "
                        + " SocialScienceAndHistoryCredits=" + asubjsst.ToString() + ", "
                        + " FineAndPerformingArtsCredits=" + asubjfat.ToString() + ", "
                        + " MiscellaneousRequiredCredits=" + asubjmist.ToString() + ", "
                        + " WorldLanguagesCredits=" + asubjwlt.ToString() + ", "
                        + " HealthCredits=" + asubjhct.ToString() + ", "
                        + " PhysicalEducationCredits=" + asubjpeht.ToString() + ", "
                        + " ComputerScienceCredits=" + asubjcst.ToString() + ", "
                        + " CareerTechnicalEducationCredits=" + asubjctet.ToString() + ", "
                        + " PersonalFinanceCredits=" + asubjpft.ToString() + ", "
                        + " RecommendedElectiveCredits=" + asubjret.ToString() + ", "
                        + " TotalCredits=" + ascubjtotalt.ToString() + ", "
                        + " HealthCreditsGrades7and8=" + ahg78t.ToString() + ", "
                        + " CommunityServiceHours=" + cshrst.ToString() + ", "
                        + " IsCivicsExamRequired=" + cbCivicExam + ", "
                        + " ReasonForMiscellaneousRequiredCredits=" + rmc 
                        + " WHERE YearAsOfFall =" + year.ToString() + ";");
                }
                
        }
    }
