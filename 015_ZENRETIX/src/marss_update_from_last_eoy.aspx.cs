/*
 * Copies selected MARSS status fields from each student's latest prior-year MARSS record onto that
 * student's current-year record, and clears the active, attendance and state-reporting flags for
 * students dropped at the end of the prior year. Page_Load decides whether the run button is
 * enabled from the district login, the user's privilege, a July-to-June date window around the
 * session year, whether first and last school days are set, and whether a completion preference
 * already exists. UpdateStudents does the work when the button is clicked and collects every
 * changed record into a report grid. It then calls UpdatePreviouslyDroppedStudents, saves a
 * completion preference, and refreshes the status label through SetLastCompletedLabel. The session
 * value "schoolSpecsYear" and the building number together decide the date window and the
 * preference key that marks a finished run.
 */
using GalmeNia;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using BririVio.helpers;
using NorleTro;

public partial class marss_update_from_last_eoy : System.Web.UI.Page
{
    /// <summary>
    /// Does the gating and text setup only on the first GET, but rebuilds the details grid on every
    /// load, postbacks included.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      
        var schoolSpecs = Lic_Specs.CurrentBuildingSpecs();

        // Gives partial postbacks 900 seconds (15 minutes), because the update handler sends one
        // UPDATE per changed student and can take a long time.
        ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 900;

        if (!Page.IsPostBack)
        {
            // Users outside the district context see only the notice panel, and the return also
            // skips BuildDetailsList at the end of Page_Load.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;

            //check security
            if (CurrentUserSettings.GetCurrentUserPriv((int)EnumSecurityArea.SetupEditStudents) == false)
            {
                // The one-argument Response.Redirect ends the response, so nothing below runs for
                // a user without the SetupEditStudents privilege.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string firstAndLastDayMessage = "First and Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";

            // Builds a "2YYY-2YYY" label from the fall year by padding it to three digits. With
            // lic_yearAsOfFall = 24: "2" + "024" gives "2024", and "-2" + "025" makes "2024-2025".
            string updateDataFalltoSpring = "2" + schoolSpecs.lic_yearAsOfFall.ToString().PadLeft(3, '0');
            updateDataFalltoSpring += "-2" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(3, '0');

            // Same pattern shifted back one year; for fall year 24 this gives "2023-2024", the
            // year whose end-of-year data is copied.
            string updateDataSpringToFall = "2" + ((Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall) - 1).ToString().PadLeft(3, '0');
            updateDataSpringToFall += "-2" + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(3, '0');

            // Shifted forward one year, giving "2025-2026" for fall year 24; it is used only in
            // the "too late" message.
            string updateDataFallToSpringNextYear = "2" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(3, '0');
            updateDataFallToSpringNextYear += "-2" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2).ToString().PadLeft(3, '0');

            DateTime todaysdate = DateTime.Now;
            int currentYear = todaysdate.Date.Year;
            int currentMonth = todaysdate.Date.Month;
            // dbYear2 is the session year and dbYear the year after it; julyFirst is July 1 of the
            // session year and opens the allowed window.
            int dbYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
            int dbYear2 = Convert.ToInt16(Session["schoolSpecsYear"]);
            DateTime julyFirst = DateTime.Parse(dbYear2 + "/7/1");

            // The order matters: checkDaysSet may write an instruction into lbl_last_completed,
            // and SetLastCompletedLabel then overwrites that text if a completion record exists.
            bool dayOfSchoolIsSet = checkDaysSet();

            bool lastCompleted = SetLastCompletedLabel();

            // The button is disabled from July of the year after the session year onward. For
            // session year 2024, 2025-08-10 fails here (year 2025, month 8 > 6) while 2025-06-30
            // passes, so the open window runs from 2024-07-01 through 2025-06-30.
            if (((currentYear == dbYear) && (currentMonth > 6)) || (currentYear > dbYear))
            {
                btn_update_students.Enabled = false;
                lbl_disabled_reason.Text = "Too late in the school year to perform this process.  Did you mean to do this in " + updateDataFallToSpringNextYear + "?";
            }
            else if (DateTime.Compare(todaysdate, julyFirst) < 0)
            {
                lbl_disabled_reason.Text = "This option is available: " + julyFirst;
                btn_update_students.Enabled = false;
            }
            else if (dbYear2 > 2022)
            {
                btn_update_students.Enabled = dayOfSchoolIsSet && !lastCompleted;
            }
            else
            {
                btn_update_students.Enabled = dayOfSchoolIsSet;
                if (lastCompleted)
                {
                    btn_update_students.Enabled = false;
                    lbl_error_3.Visible = true;
                }
                else
                {
                    lbl_error_3.Visible = false;
                }
            }

            // Fills the three year labels into the explanation shown above the button.
            var messageText = "<br>This process updates/overwrites the existing MARSS  " + updateDataFalltoSpring + " status line for each student with the most recent information from the end of the " +
                updateDataSpringToFall + " school year. This is typically used before making edits in " + updateDataFalltoSpring + ".";

            lbl_error.Text = messageText;
            lbl_error.Visible = true;
            lbl_error_2.Visible = true;
            lbl_error_4.Visible = true;
            btn_print.Visible = false;

            // When the days are set the message label is hidden; when they are not, it is also
            // left hidden, so the browser alert and lbl_last_completed carry the message.
            if (dayOfSchoolIsSet)
            {
                lbl_first_school_day_message.Visible = false;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import. Please Note: this import should not be done more than once.'); </script>", false);
                lbl_first_school_day_message.Text = firstAndLastDayMessage;
                lbl_first_school_day_message.Visible = false;
            }

          
           
        }
        // Runs on postbacks as well, so the static details grid is rebuilt on every request.
        BuildDetailsList();
       
    }

    /// <summary>
    /// Binds a one-column table of fixed description lines to gv_marss_details; the empty-string
    /// rows show up as blank spacer rows.
    /// </summary>
    protected void BuildDetailsList()
    {
        var schoolSpecs = Lic_Specs.CurrentBuildingSpecs();
        DataTable dt = new DataTable();
        DataColumn col = new DataColumn();
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Description";
        dt.Columns.Add(col);
        

        dt.Rows.Add(new object[] { "Update MARSS Data from Prior Year does the following:" });
        dt.Rows.Add(new object[] { "" });
        dt.Rows.Add(new object[] { "Updates the following fields for the most recent MARSS record from the current year from the last MARSS record from the prior school year:" });
        dt.Rows.Add(new object[] { "1. District Type" });
        dt.Rows.Add(new object[] { "2. HomeBound" });
        dt.Rows.Add(new object[] { "3. Independent Study" });
        dt.Rows.Add(new object[] { "4. Primary Disability" });
        dt.Rows.Add(new object[] { "5. PSEO Participation" });
        dt.Rows.Add(new object[] { "6. State Aid Category (SAC)" });
        dt.Rows.Add(new object[] { "7. Special Education Evaluation Status (SEES)" });
        dt.Rows.Add(new object[] { "8. Special Education Instructional Setting (SEIS)" });
        dt.Rows.Add(new object[] { "" });
        dt.Rows.Add(new object[] { "Also, this process will uncheck the flags Active, Attendance, and Include in MARSS for students who were dropped at the end of the prior school year." });



        gv_marss_details.DataSource = dt;
        gv_marss_details.DataBind();
    }

    /// <summary>
    /// Finds current-year students of this building with any of the three flags set who had AmCode
    /// and PmCode both 5 on the prior year's last school day, and clears all three flags for them.
    /// The main student record stays as it is.
    /// </summary>
    protected void UpdatePreviouslyDroppedStudents()
    {
        //grab student list -- only need people flagged in current year
        //uncheck flags, keep main record the same
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string priorYearStudentsTableName = SqlTableDefinitions.GetALastYearTablename("Students");
        string priorYearAttendanceTableName = SqlTableDefinitions.GetALastYearTablename("Attendance");
        string priorYearSysInfo_AdminInfo = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Takes LastSchoolDayNumber from the first row of the prior-year admin table. An empty
        // table makes Rows[0] throw, which would end the handler after the MARSS updates were
        // already written.
        int priorYearLastDayNumber = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + priorYearSysInfo_AdminInfo + ";").Rows[0]["LastSchoolDayNumber"]);
        
        // The current-year candidates are students of this building with at least one of IsMember,
        // IsIncludeInStateReporting or IncludeInAttendance set; students with none set are never
        // touched.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , LastName , FirstName FROM " + studentsTableName + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + 
            " AND (IsMember = 1 OR IsIncludeInStateReporting = 1 OR IncludeInAttendance = 1);");

        // Prior-year students of the same building who were in attendance and have an attendance
        // row for the last day number with both codes equal to 5.
        DataTable priorYearPeople = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName FROM " + priorYearStudentsTableName + " s JOIN " + priorYearAttendanceTableName + " a ON s.StuRefNum = a.StuRefNum" +
                " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND a.DayNumber = " + priorYearLastDayNumber.ToString() + " AND a.AmCode = 5 AND a.PmCode = 5;");

        string query = "";
        int totalUpdated = 0;

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                       
            // A DataTable filter match on StuRefNum means the student appears in the prior-year
            // list, so an UPDATE statement is appended for them.
            if (priorYearPeople.Select("StuRefNum = " + stuRefNum).Length > 0)
            {               
                //update
                query += "UPDATE " + studentsTableName + " SET IsMember = 0 , IsIncludeInStateReporting = 0 , IncludeInAttendance = 0 " +
                    "WHERE StuRefNum = " + stuRefNum + ";";
                totalUpdated++;
            }          
        }
        // With no matches no database call is made and lbl_dropped_students stays hidden.
        if (query != "")
        {
            DataAccess.RunNonQueryTransaction(query);
            lbl_dropped_students.Visible = true;
            lbl_dropped_students.Text = "There were " + totalUpdated + " student(s) dropped in previous year that were updated in current year (Active=false, Attendance=false, and/or State Reporting=false).";
        }

    }

    /// <summary>
    /// Click handler for btn_update_students. It loads the current- and prior-year tables once,
    /// then compares each student in memory and writes only the rows that differ.
    /// </summary>
    protected void UpdateStudents(object sender, EventArgs e)
    {

        //query students from current year       
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string priorYearStudentTableName = SqlTableDefinitions.GetALastYearTablename("Students");
        string marssTableName = SqlTableDefinitions.GetAYearTablename("Marss");
        string priorYearMarssTableName = SqlTableDefinitions.GetALastYearTablename("Marss");
        string marssgradelevelsTableName = "static_marssgradelevels";
        string dayNamesTableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string priorYearDayNamesTableName = SqlTableDefinitions.GetALastYearTablename("DayNames");

        string UpdateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        NorleTro.Student.Marss_Setup(12, "", true, UpdateUserName);

        // Current-year students of this building, excluding grade 98, ordered by last name with
        // apostrophes removed, then first and middle name; the report rows follow this order.
        DataTable students = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , LastName , FirstName FROM " + studentsTableName + " WHERE DbBuildingNumber = " 
            + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND Grade <> 98 ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");

        // Every prior-year StuRefNum, with no building filter; it only answers whether the student
        // existed last year.
        DataTable studentIds = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + priorYearStudentTableName + ";");

        // Current MARSS rows ordered by StuRefNum, then end date descending, then SequenceID
        // ascending. Select keeps this order, so currinfo[0] is the row with the latest status end
        // date. MySQL sorts NULL dates last in DESC order, and the inner joins drop rows whose
        // student or grade code has no match.
        DataTable marssCurrent = DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum , m.SequenceID , m.ResidentDistrictNumber , d.DayDate AS StatusEndDate , m.PercentEnrolled , m.MinutesPerDay , m.PSEOHours , m.DistrictType , m.StateAidCategory , " +
            "m.SpecialEdEvalStatus  , m.IsHomeBound , m.IsIndependentStudy , m.SpecialEdInstrSetting , m.PrimaryDisability , m.IsPSEOParticipation , m.SpecialEdServHours , m.TransportingDistNum , m.TransportingDistType , m.TransportationCode , " +
            "s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , " +
            "mgr.marssgradedescription AS Marss_Grade FROM " + marssTableName + " m JOIN " + studentsTableName + " s ON s.StuRefNum = m.StuRefNum " +
            "JOIN " + marssgradelevelsTableName + " mgr ON m.Grade = mgr.MarssGradeType " +
            "LEFT JOIN " + dayNamesTableName + " d ON d.DayNumber = m.StatusEndDate " +
            " WHERE s.Grade <> 98 ORDER BY m.StuRefNum, StatusEndDate DESC, m.SequenceID ASC;");

        //Get student info from last year               
        DataTable marssLastYear = DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum , m.SequenceID , m.ResidentDistrictNumber , d.DayDate AS StatusEndDate , m.PercentEnrolled , m.MinutesPerDay , m.PSEOHours , m.DistrictType , m.StateAidCategory , " +
            "m.SpecialEdEvalStatus , m.IsHomeBound , m.IsIndependentStudy , m.SpecialEdInstrSetting , IFNULL(m.PrimaryDisability,0) AS PrimaryDisability , m.IsPSEOParticipation , m.SpecialEdServHours , m.TransportingDistNum , m.TransportingDistType , m.TransportationCode FROM " + priorYearMarssTableName + " m LEFT JOIN " + priorYearDayNamesTableName + " d " +
            "ON d.DayNumber = m.StatusEndDate WHERE m.IncludeInMARSS = 1 ORDER BY m.StuRefNum, StatusEndDate DESC, m.SequenceID DESC;");

        // Report table with one row per updated MARSS record; every column is a string.
        DataTable g = new DataTable();
        DataColumn column;
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ID";
        g.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        g.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "GRADE";
        g.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        g.Columns.Add(column);

        string studentid = "";
        string study = "";
        string marssfilter = "";

        //one student at a time
        for (int i = 0; i < students.Rows.Count; i++)
        {
            studentid = students.Rows[i]["StuRefNum"].ToString();
            study = "StuRefNum = " + studentid;

            // A student is processed only if found in last year's Students, has a prior-year MARSS
            // row and has a current MARSS row; if any is missing, nothing is written for that
            // student.
            if (studentIds.Select(study).Length > 0)
            {
                marssfilter = "StuRefNum = " + studentid;

                string markfilter = "StuRefNum = " + studentid;

                DataRow[] lastinfo = marssLastYear.Select(marssfilter);
                DataRow[] currinfo = marssCurrent.Select(markfilter);

                if (lastinfo.Length > 0)
                {
                    // Because of the prior-year ordering, this is the latest included record from
                    // last year.
                    DataRow lyd = lastinfo[0];

                    string ll_rd = lyd["ResidentDistrictNumber"].ToString();
                    string ll_dt = lyd["DistrictType"].ToString();
                    string ll_sa = lyd["StateAidCategory"].ToString();
                    string ll_see = lyd["SpecialEdEvalStatus"].ToString();
                    string ll_pseo = lyd["IsPSEOParticipation"].ToString();
                    string ll_hb = lyd["IsHomeBound"].ToString();
                    string ll_is = lyd["IsIndependentStudy"].ToString();
                    string ll_inst = lyd["SpecialEdInstrSetting"].ToString();
                    string ll_pd = lyd["PrimaryDisability"].ToString();
                    string ll_pdistnum = lyd["TransportingDistNum"].ToString();
                    string ll_pdisttype = lyd["TransportingDistType"].ToString();
                    string ll_tc = lyd["TransportationCode"].ToString();

                    if (currinfo.Length > 0)
                    {
                        DataRow ccd = currinfo[0];
                        // SequenceID together with StuRefNum picks the single current row the
                        // UPDATE will overwrite.
                        Int32 seqid = Convert.ToInt32(ccd["SequenceID"]);
                        string c_rd = ccd["ResidentDistrictNumber"].ToString();
                        string c_dt = ccd["DistrictType"].ToString();
                        string c_sa = ccd["StateAidCategory"].ToString();
                        string c_see = ccd["SpecialEdEvalStatus"].ToString();
                        string c_pseo = ccd["IsPSEOParticipation"].ToString();
                        string c_hb = ccd["IsHomeBound"].ToString();
                        string c_is = ccd["IsIndependentStudy"].ToString();
                        string c_inst = ccd["SpecialEdInstrSetting"].ToString();
                        string c_pd = ccd["PrimaryDisability"].ToString();
                        string c_pdistnum = ccd["TransportingDistNum"].ToString();
                        string c_pdisttype = ccd["TransportingDistType"].ToString();
                        string c_tc = ccd["TransportationCode"].ToString();

                        string c_id = ccd["StudentID"].ToString();
                        string c_name = ccd["FullNameLF"].ToString();
                        string c_grade = ccd["Marss_Grade"].ToString();

                        string c_changed = "";

                        // Each field is compared by its ToString form. On a mismatch the prior
                        // value replaces the current one and the column name is appended with a ",
                        // " separator.
                        if (c_rd != ll_rd)
                        {
                            c_rd = ll_rd;
                            c_changed += "ResidentDistrictNumber, ";
                        }
                        if (c_dt != ll_dt)
                        {
                            c_dt = ll_dt;
                            c_changed += "DistrictType, ";
                        }

                        //per-business rules:  if sac is 7, go to 1
                        if (ll_sa == "7")
                        {
                            ll_sa = "1";
                        }

                        if (c_sa != ll_sa)
                        {
                            c_sa = ll_sa;
                            c_changed += "StateAidCategory, ";
                        }
                        if (c_see != ll_see)
                        {
                            c_see = ll_see;
                            c_changed += "SpecialEdEvalStatus, ";
                        }
                        if (c_pseo != ll_pseo)
                        {
                            c_pseo = ll_pseo;
                            c_changed += "IsPSEOParticipation, ";
                        }
                        if (c_hb != ll_hb)
                        {
                            c_hb = ll_hb;
                            c_changed += "IsHomeBound, ";
                        }
                        if (c_is != ll_is)
                        {
                            c_is = ll_is;
                            c_changed += "IsIndependentStudy, ";
                        }
                        if (c_inst != ll_inst)
                        {
                            c_inst = ll_inst;
                            c_changed += "SpecialEdInstrSetting, ";
                        }
                        if (c_pd != ll_pd)
                        {
                            c_pd = ll_pd;
                            c_changed += "PrimaryDisability, ";
                        }
                        // Runs after the comparison, so it does not affect change detection. It
                        // turns the text "False" into "0" and any other text into "1" for the SQL
                        // statement.
                        if (c_pseo == "False")
                        {
                            c_pseo = "0";
                        }
                        else
                        {
                            c_pseo = "1";
                        }

                        if (c_pdistnum != ll_pdistnum)
                        {
                            c_pdistnum = ll_pdistnum;
                            c_changed += "TransportingDistNum, ";
                        }
                        if (c_pdisttype != ll_pdisttype)
                        {
                            c_pdisttype = ll_pdisttype;
                            c_changed += "TransportingDistType, ";
                        }
                        if (c_tc != ll_tc)
                        {
                            c_tc = ll_tc;
                            c_changed += "TransportationCode, ";
                        }

                        //if anything changed, update
                        if (c_changed.Length > 2)
                        {
                            if (c_changed.EndsWith(", "))
                            {
                                // Remove the trailing separator
                                c_changed = c_changed.Remove(c_changed.Length - 2);
                            }
                            // A two-character grade with a leading zero is shortened: "05" becomes
                            // "5", while "10" and non-numeric grades such as "KA" stay as they
                            // are.
                            if (c_grade.Length == 2 && c_grade.StartsWith("0"))
                            {
                                c_grade = Convert.ToInt32(c_grade).ToString();
                            }

                            // Writes all twelve compared fields, unchanged ones included, as
                            // unquoted values, plus the escaped user name and NOW(), to the one
                            // row for this StuRefNum and SequenceID.
                            DataAccess.RunNonQueryTransaction("UPDATE " + marssTableName + " SET DistrictType = " + c_dt + " , ResidentDistrictNumber = " + c_rd + " , StateAidCategory = " + c_sa + " , SpecialEdEvalStatus = " + c_see + " , IsPSEOParticipation = " + c_pseo +
                                " , IsHomeBound = " + c_hb + " , IsIndependentStudy = " + c_is + " , " +
                                "SpecialEdInstrSetting = " + c_inst + " , PrimaryDisability = " + c_pd + "" +
                                " , TransportingDistNum = " + c_pdistnum + " , TransportingDistType = " + c_pdisttype + " , TransportationCode = " + c_tc + " , UpdateUsername = '" + MySqlHelper.EscapeString(UpdateUserName) + "' , UpdateDate=NOW() WHERE StuRefNum = " + studentid + " " +
                                "AND SequenceID = " + seqid + ";");

                            DataRow newrow = g.NewRow();

                            newrow["ID"] = c_id;
                            newrow["FULL_NAME"] = c_name;
                            newrow["GRADE"] = c_grade;
                            newrow["CHANGED"] = c_changed;

                            g.Rows.Add(newrow);
                        }

                    } //end if current marss row exists
                } //end if stu id is in marss last year
            } // end if stu is in last year's students
        }

        //handle students dropped at the end of the prior year
        UpdatePreviouslyDroppedStudents();

        // Shows the report and the print button when rows changed; otherwise only the no-changes
        // label.
        if (g.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            btn_print.Visible = true;
            gv_student.DataSource = g;
            gv_student.DataBind();
            btn_print.Enabled = true;
        }
        else
        {
            lbl_no_changes.Visible = true;
            
        };

        string date_str = string.Format("{0:d}", DateTime.Now);
        string query_date_str = Common_thread_safe.ReformatDateTimeForMySQL(System.DateTime.Now.ToString());
        // Despite its name, nextYear is the session year itself; tempYear, one higher, is the year
        // the newer preference scheme stores under.
        var nextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var tempYear = nextYear + 1;      
               
        string dbPreferences = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()); 
      
        // Session years before 2024 save the completion under year nextYear with the key building
        // number + page name + year. Later years save under tempYear with the key building number
        // + page name, then read the value and user name back through LoadKeyValueFromPreference.
        if(nextYear < 2024)
        {
            Common_thread_safe.SaveKeyValueToPreference(nextYear, -1,
                dbPreferences + "marss_update_from_last_eoy" + nextYear.ToString()
                , date_str, UpdateUserName, query_date_str, conn);
           
            string tablename = "Preferences";

            DataTable dt_vals = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value FROM " + tablename + "  pref WHERE " +
                " pref.PreferenceKey = 'marss_update_from_last_eoy" + nextYear.ToString() + "';", conn);

            // Closes the shared connection after the read in this branch only.
            conn.Close();

            if (dt_vals.Rows.Count > 0)
            {
                lbl_last_completed.Text = "Update Status from Last EOY has been run for this school year on " + dt_vals.Rows[0]["Value"].ToString() + " by the user " + dt_vals.Rows[0]["UpdateUsername"].ToString();               
                lbl_last_completed.Visible = true;
            }
        }
        else
        {

            Common_thread_safe.SaveKeyValueToPreference(tempYear, -1,
               dbPreferences + "marss_update_from_last_eoy"
               , date_str, UpdateUserName, query_date_str, conn);
            string lastName = "";
            string date_recorded_from_last_value = Common_thread_safe.LoadKeyValueFromPreference(tempYear, -1, dbPreferences+ "marss_update_from_last_eoy", ""
            , conn, ref lastName);

            if (!string.IsNullOrEmpty(date_recorded_from_last_value))
            {
                lbl_last_completed.Text = "Update Status from Last EOY has been run for this school year on " + date_recorded_from_last_value + " by the user " + lastName;
                lbl_last_completed.Visible = true;
            }
        }

       

        // Two-digit school year for the log: 2024 gives "24-25", and 2099 gives "99-00" because of
        // the % 100.
        string school_year = string.Format("{0:00}-{1:00}",
            (nextYear % 100),
            ((nextYear + 1) % 100));
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "MARSS records updated in " + school_year + " for " + g.Rows.Count.ToString() + " students.");

        // Re-reads the completion preference with the same key scheme that SetLastCompletedLabel
        // uses, so the label shows what Page_Load will see on later visits.
        SetLastCompletedLabel();
        this.update_panel_student_list.Update();
        update_panel_student.Visible = true;
        update_panel_student.Update();
        // Prevents a second click in this page instance; later loads rely on the saved preference
        // instead.
        btn_update_students.Enabled = false;
    }

    /// <summary>
    /// Returns true and fills lbl_last_completed when a completion record exists for this building
    /// and session year. Page_Load uses the result to block repeat runs.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        var nextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        var tempYear = nextYear + 1;
       
        string tablename = "Preferences";
        string dbPreferences = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        if (nextYear < 2024)
        {
            // Before 2024 the key carries the year suffix, for example building "12" and year 2023
            // give "12marss_update_from_last_eoy2023", and the first matching row supplies the
            // date and user.
            DataTable dt_vals = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value FROM " + tablename + "  pref WHERE " +
                " pref.PreferenceKey = '" + dbPreferences + "marss_update_from_last_eoy" + nextYear.ToString() + "';", conn);

            conn.Close();

            if (dt_vals.Rows.Count > 0)
            {
                lbl_last_completed.Text = "Update Status from Last EOY has been run for this school year on " + dt_vals.Rows[0]["Value"].ToString() + " by the user " + dt_vals.Rows[0]["UpdateUsername"].ToString();
                lbl_last_completed.Visible = true;

                return true;
            }
        }
        else
        {
            string lastName = "";
            // From 2024 on, the year is passed as tempYear instead of being part of the key. A
            // null or empty stored value counts as not yet run.
            string date_recorded_from_last_value = Common_thread_safe.LoadKeyValueFromPreference(tempYear, -1, dbPreferences + "marss_update_from_last_eoy", ""
            , conn, ref lastName);

            if (!string.IsNullOrEmpty(date_recorded_from_last_value))
            {
                lbl_last_completed.Text = "Update Status from Last EOY has been run for this school year on " + date_recorded_from_last_value + " by the user " + lastName;
                lbl_last_completed.Visible = true;
                return true;
            }
        }

        
        return false;
    }

    /// <summary>
    /// Treats a day number of 0 for either the first or last school day as not set, and writes the
    /// instruction into lbl_last_completed. A later SetLastCompletedLabel call may overwrite that
    /// text.
    /// </summary>
    private bool checkDaysSet()
    {
        short firstDayOfSchool = Common.GetFirstDayOfSchool_DayNumber();
        int lastDayOfSchool = Common.GetLastDayOfSchool_DayNumber();

        if (firstDayOfSchool == 0 || lastDayOfSchool == 0)
        {
            lbl_last_completed.Text = "You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.";
            lbl_last_completed.Visible = true;
            return false;
        }
        return true;
    }
}
