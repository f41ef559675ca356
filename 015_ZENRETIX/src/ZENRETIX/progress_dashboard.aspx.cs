/*
 * Builds a per-building progress grid of primary-contact families showing registration status,
 * signature counts, lunch and fee balances, meals-application status and student counts, with
 * filters, per-family expansion, exports and group email. Page_Load fills the filter dropdowns and
 * calls DisplayParentsOnPage, which gets its table from GetParentsRegistrationProcessStatus;
 * NeedDataSource, the exports and the filtered email list use that method too. It starts from the
 * family query, whose WHERE tail comes from GetSQLFilter, and matches each family by FamRefNum
 * against separately loaded lookup tables. It then marks rows that fail a dropdown filter with
 * IsDisplay 0 and deletes them. Filter state lives only in the dropdowns and pick lists across
 * postbacks, and every rebuild reruns the queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using GalmeNia;
using TelmeLio;
using NorleTro;
using Telerik.Web.UI;

namespace ZENRETIX
{
    public partial class progress_dashboard : System.Web.UI.Page
    {
        /// <summary>
        /// The access check, panel choice and dropdown setup happen only on the first request. On
        /// postbacks the dropdowns and list boxes keep their items and selections through view
        /// state, and each event handler below rebuilds the grid itself.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // check for user access
                if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 3 && CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv == 3)
                {
                    // A user whose AdministratorPriv and StuGenDataPriv are both 3 is sent to the
                    // not-authorized page. The single-argument Response.Redirect ends the
                    // response, so none of the setup below runs for that user.
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }

                // make sure hasn't logged in at district level and show error if so    
                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    // At district login only the in-district panel is shown and none of the
                    // dropdowns or grid queries run. Those queries all filter by
                    // Lic_Specs.CurrentBuildingSpecs().lic_Number.
                    pnl_notindistrict.Visible = false;
                    pnl_indistrict.Visible = true;
                    
                }
                else
                {
                    pnl_notindistrict.Visible = true;
                    pnl_indistrict.Visible = false;
                    // setup drop downs
                    LoadGrades();
                    LoadFormsDDL();
                    LoadParentDDL();
                    LoadAdvisorDDL();
                    LoadBalanceDDL();
                    LoadStudentsDDL();
                    LoadRegistrationDDL();

                    // load the parents
                    DisplayParentsOnPage();
                    
                }

            } //end post back check


        }

        // ----------------------------------------------------------
        #region Ajax Events
        //----------------------------------------------------------------
        protected void rg_registration_dashboard_PreRender(object sender, EventArgs e)
        {
        } //End of PreRender

        /// <summary>
        /// The grid raises this event when it needs rows again, for example on paging, sorting or
        /// MasterTableView.Rebind. Only DataSource is assigned here because the grid binds itself
        /// after the event. Each call rebuilds the whole filtered family table, so every lookup
        /// query runs again.
        /// </summary>
        protected void rg_registration_dashboard_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {

            DataTable dt = GetParentsRegistrationProcessStatus();

            rg_registration_dashboard.DataSource = dt;
        }


        protected void rg_registration_dashboard_ItemCreated(object sender, GridItemEventArgs e)
        {
        }


        /// <summary>
        /// This method will handle the export and expand/collapse commands of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rg_registration_dashboard_ItemCommand(object sender, GridCommandEventArgs e)
        {

            // Before exporting, the grid is rebound with freshly filtered data. The Advisor and
            // ParentEmail columns are then switched on so they are written into the spreadsheet.
            if (e.CommandName == "ExportToExcel")
            {
                DisplayParentsOnPage();
                rg_registration_dashboard.MasterTableView.Rebind();
                rg_registration_dashboard.MasterTableView.GetColumn("Advisor").Visible = true;
                rg_registration_dashboard.MasterTableView.GetColumn("ParentEmail").Visible = true;
                rg_registration_dashboard.MasterTableView.ExportToExcel();
            }
            // The PDF export rebinds the same way but does not touch column visibility. It uses
            // whatever visibility Advisor and ParentEmail currently have.
            if (e.CommandName == "ExportToPdf")
            {
                DisplayParentsOnPage();
                rg_registration_dashboard.MasterTableView.Rebind();
                rg_registration_dashboard.MasterTableView.ExportToPdf();
            }
            // An expand builds the per-student HTML for the family and puts it into the nested
            // div_student_info element. The detail is recomputed from the database on every expand
            // rather than being kept from the first one.
            if (e.CommandName == "ExpandCollapse")
            {

                GridDataItem dataItem = e.Item as GridDataItem;
                if (dataItem != null)
                {
                    // The code treats Expanded as the state before the toggle. A row that reads as
                    // collapsed is being opened, so its InnerContainer is shown and the detail is
                    // built. A row that reads as expanded is being closed, so the container is
                    // hidden and nothing is queried.
                    dataItem.ChildItem.FindControl("InnerContainer").Visible = !dataItem.Expanded;
                    if (!dataItem.Expanded)
                    {
                        // The family number is read from a label in the nested view. If that label
                        // is missing, the expand shows the container without filling it.
                        Label lbl_ref_num = (Label)dataItem.ChildItem.FindControl("lbl_famRefNum");

                        if (lbl_ref_num != null)
                        {
                            HtmlGenericControl ct_div_data = (HtmlGenericControl)dataItem.ChildItem.FindControl("div_student_info");

                            // Convert.ToInt64 throws FormatException on non-numeric label text.
                            // The synthetic '0000000' family parses to 0, which sends
                            // GetSpecificFamilyInfo down its branch for students with no contact
                            // link.
                            long fam_ref_num = Convert.ToInt64(lbl_ref_num.Text);

                            DataTable dt_info = GetSpecificFamilyInfo(fam_ref_num);

                            // The result is one outer table row with one cell per student. Each
                            // cell holds a six-line inner table and is followed by a spacer cell,
                            // so students appear side by side.
                            string display = "<table><tr>";

                            foreach (DataRow dataRow in dt_info.Rows)
                            {
                                string student_name = dataRow["StudentFullName"].ToString();
                                string student_grade = dataRow["Grade"].ToString();
                                string forms_done = dataRow["FormsDone"].ToString();
                                string forms_done_names = dataRow["FormsDoneNames"].ToString();
                                string forms_total = dataRow["TotalForms"].ToString();
                                string forms_notdone_names = dataRow["FormsNotDoneNames"].ToString();
                                string lunch_color = "";
                                string id_lunch = dataRow["PerStudentLunchBalance"].ToString();
                                // Negative amounts are detected from the text alone.
                                // GetSpecificFamilyInfo formats balances with "${0:f2}", so -3.5
                                // becomes "$-3.50", and any '-' marks the line red.
                                if (id_lunch.Contains('-'))
                                {
                                    lunch_color = "style='color:Red'";
                                }

                                string fee_color = "";
                                string fee_balance = dataRow["PerStudentFeeBalance"].ToString();
                                if (fee_balance.Contains('-'))
                                {
                                    fee_color = "style='color:Red'";
                                }

                                // IsSecondPrimaryContact is the SQL string 'False' unless
                                // GetSpecificFamilyInfo assigned a bool into that string column.
                                // That turns it into "True" or "False", both of which
                                // Convert.ToBoolean parses.
                                bool is_second_primary_contact = Convert.ToBoolean(dataRow["IsSecondPrimaryContact"]);

                                string seconrdry_string = "";
                                if (is_second_primary_contact)
                                {
                                    seconrdry_string = "(2nd Primary)";
                                }

                                // Each student cell shows a label with the optional "(2nd
                                // Primary)" suffix, then name and grade in parentheses, the signed
                                // form names, the unsigned form names, the lunch balance and the
                                // fee balance. The name lists are the comma-joined strings built
                                // by CheckStudentFormsFilledOut.
                                display += "<td><table><tr><td class='label'>Student Info " + seconrdry_string + "</td></tr>" +
                                    "<tr><td class='data'>" + student_name + " (" + student_grade + ")</td></tr>" +
                                    "<tr><td class='data'><u>Forms Done:</u> " + forms_done_names + "</td></tr>" +
                                    "<tr><td class='data'><u>Forms Not Done:</u> " + forms_notdone_names + "</td></tr>" +
                                    "<tr><td class='data'" + lunch_color + "><u>Lunch Balance:</u> " + id_lunch + "</td></tr>" +
                                    "<tr><td class='data'" + fee_color + "><u>Fee Balance:</u> " + fee_balance + "</td></tr></table></td>" +
                                    "<td>&nbsp</td>";
                            }

                            display += "</tr></table>";


                            // Assigning InnerHtml replaces any content left from an earlier expand
                            // of the same row.
                            ct_div_data.InnerHtml = display;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// This method will populate the item once the grid is populated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rg_registration_dashboard_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // color the text if contains negative
            // add tootltip to forms done and total forms

            Control theGridItem = (Control)e.Item;

            // The controls are looked up by ID in every item the grid binds. Header, footer and
            // other items lack them, so FindControl returns null and the null checks below skip
            // those items.
            var lbl_forms_done = (LinkButton)theGridItem.FindControl("lb_forms_done");
            var lbl_total_forms = (LinkButton)theGridItem.FindControl("lb_total_forms");
            var lbl_forms_done_names = (Label)theGridItem.FindControl("lbl_forms_done_names");
            var lbl_forms_not_done_names = (Label)theGridItem.FindControl("lbl_forms_not_done_names");

            if (lbl_forms_done != null && lbl_total_forms != null && lbl_forms_done_names != null && lbl_forms_not_done_names != null)
            {

                // The comma-separated lists from CheckFamilyFormsFilledOut become one name per
                // line. For example, "Consent,Photo(Ann)" becomes "Signed:", "Consent" and
                // "Photo(Ann)" on separate lines.
                string show_completed_names = "Signed:\r\n" + lbl_forms_done_names.Text.Replace(",", "\r\n");
                string show_notdone_names = lbl_forms_not_done_names.Text.Replace(",", "\r\n");
                string show_notcompleted_names = "Not Signed:\r\n" + show_notdone_names;

                if (!String.IsNullOrEmpty(show_notdone_names) || !String.IsNullOrEmpty(show_completed_names))
                {
                    // The done-count link gets the signed names and the total-count link gets the
                    // unsigned names. Hovering either number therefore explains it.
                    lbl_forms_done.ToolTip = show_completed_names;
                    lbl_total_forms.ToolTip = show_notcompleted_names;
                }
            }

            var lbl_lunch_balance = (Label)theGridItem.FindControl("lbl_lunch_deposit");
            if(lbl_lunch_balance != null)
            {
                // LunchBalance arrives as text such as "$ -12.50" from GetFamilyLunchDatatable's
                // DisplayBalance. A minus sign anywhere in it turns the label red.
                if (lbl_lunch_balance.Text.Contains('-'))
                {
                    lbl_lunch_balance.ForeColor = System.Drawing.Color.Red;
                }
            }

            var lbl_fee_balance = (Label)theGridItem.FindControl("lbl_fee_deposit");
            if (lbl_fee_balance != null)
            {
                // FeeBalance is "$ " plus the DECIMAL family balance from FamilyFeeBalance_View,
                // so a negative balance shows its '-' and is colored red.
                if (lbl_fee_balance.Text.Contains('-'))
                {
                    lbl_fee_balance.ForeColor = System.Drawing.Color.Red;
                }
            }

            // tooltip for free reduced lunch
            var lbl_freereduced = (Label)theGridItem.FindControl("lbl_free_reduced");
            var lb_freereduced = (LinkButton)theGridItem.FindControl("lb_free_reduced");
            if (lbl_freereduced != null && lb_freereduced != null)
            {
                // The tooltip is added only when the link text is exactly "Applied This Year", a
                // status produced by GetFamilyMealsAppsDatatable. The hidden label then holds the
                // application date, formatted by DATE_FORMAT '%c/%e/%Y' as month/day/year without
                // leading zeros.
                if(lb_freereduced.Text == "Applied This Year")
                {
                    lb_freereduced.ToolTip = "Date Applied:\r\n" + lbl_freereduced.Text;
                }
            }

            // parent name link
            var lb_parent_name = (LinkButton)theGridItem.FindControl("lb_parent_name");
            if (lb_parent_name != null)
            {
                // The link's CommandArgument is used as the family reference number. The extra
                // href and target attributes point the parent name at edit_contacts.aspx for that
                // family in a new browser window.
                string fam_ref_num = lb_parent_name.CommandArgument;

                lb_parent_name.Attributes.Add("href", "edit_contacts.aspx?esg=1&FamRefNum=" + fam_ref_num);
                lb_parent_name.Attributes.Add("target", "_blank");
            }

        }
        
        #endregion
        //----------------------------------------------------------------------
        #region Display Parents
        //-------------------------------------------------------------------------------

        protected void DisplayParentsOnPage()
        {
            // This is the explicit rebind used after filter changes, as opposed to NeedDataSource,
            // which the grid drives itself. The table is rebuilt from scratch on each call.
            DataTable dt = GetParentsRegistrationProcessStatus();

            rg_registration_dashboard.DataSource = dt;
            rg_registration_dashboard.DataBind();

            // This asks the data update panel to re-render in the current partial postback so the
            // new grid reaches the browser.
            update_panel_data.Update();
        }


        /// <summary>
        /// The family rows come back from GetMainFamilyDataTable with placeholder values: '0'
        /// counts, empty name lists, 'Did Not Apply', "$ 0.00" and IsDisplay TRUE. This method
        /// overwrites those placeholders per family and applies the forms, lunch and registration
        /// dropdown filters, which are not part of the SQL.
        /// </summary>
        protected DataTable GetParentsRegistrationProcessStatus()
        {

            // Every lookup table is loaded once before the loop. Each family is then matched
            // against them in memory with DataTable.Select on FamRefNum.
            DataTable dt_parents = GetMainFamilyDataTable();
            DataTable dt_forms = GetFormsDataTable();
            DataTable dt_family_forms = GetFamilyFormsDataTable();
            DataTable dt_family_lunch = GetFamilyLunchDatatable();
            DataTable dt_family_meals = GetFamilyMealsAppsDatatable();
            DataTable dt_family_studentsCount = GetFamilyStudentCount();
            DataTable dt_parents_notdone = LoadParentsNotFinished();   

            foreach (DataRow dataRow in dt_parents.Rows)
            {
                string famRefNum = dataRow["FamRefNum"].ToString();
                // The value is quoted in the filter expression. DataTable.Select converts the
                // literal to the column's type, so the same expression works against the string
                // FamRefNum column of the forms table and the Int64 columns of the lunch and meals
                // tables.
                string query = "FamRefNum = '" + famRefNum + "'";

                DataRow[] foundRows_forms;
                foundRows_forms = dt_family_forms.Select(query);

                if (foundRows_forms.Length > 0)
                {
                    int forms_completed = 0;
                    int forms_total = 0;
                    string forms_completed_names = "";
                    string forms_notdone_names = "";
                    // CheckFamilyFormsFilledOut receives the full list of signature forms and this
                    // family's signature rows. It returns counts and comma-joined names for the
                    // grid and its tooltips.
                    CheckFamilyFormsFilledOut(dt_forms, foundRows_forms, out forms_completed, out forms_total, out forms_completed_names, out forms_notdone_names);

                    dataRow["FormsDone"] = forms_completed;
                    dataRow["TotalForms"] = forms_total;
                    dataRow["FormsDoneNames"] = forms_completed_names;
                    dataRow["FormsNotDoneNames"] = forms_notdone_names;
                    // ddl_forms index 1 is "Not All Done" (see LoadFormsDDL). A family at 3 of 3
                    // signatures is hidden, while a family at 2 of 3 stays.
                    if (ddl_forms.SelectedIndex == 1 && forms_completed == forms_total)
                        dataRow["IsDisplay"] = "0";
                }
                else
                {
                    // Under "Not All Done", a family with no applicable form rows at all is hidden
                    // as well.
                    if (ddl_forms.SelectedIndex == 1)
                        dataRow["IsDisplay"] = "0";
                }


                DataRow[] foundRows_lunch;
                foundRows_lunch = dt_family_lunch.Select(query);

                if (foundRows_lunch.Length > 0)
                {
                    // For a real family, GetFamilyLunchDatatable adds the "Family" summary row
                    // before that family's student rows. Row 0 of the match therefore carries the
                    // family lunch balance.
                    string lunchBalance = foundRows_lunch[0]["DisplayBalance"].ToString();
                    string lunchBalanceNum = foundRows_lunch[0]["Balance"].ToString();

                    // ddl_balance index 1 is "Negative Lunch". A family stays only if the text of
                    // its numeric Balance contains a minus sign: -12.5 stays, while 0 or 4.25 is
                    // hidden. "Negative Fee" is applied in SQL by GetSQLFilter instead.
                    if (ddl_balance.SelectedIndex == 1)
                    {
                        if (!lunchBalanceNum.Contains('-') || lunchBalanceNum == "$ 0.00")
                            dataRow["IsDisplay"] = "0";
                    }
                    
                    dataRow["LunchBalance"] = lunchBalance;
                    // The sort column gets the bare number while the displayed column keeps the "$
                    // " text. Sorting on LunchBalanceSort is therefore numeric instead of
                    // alphabetical.
                    dataRow["LunchBalanceSort"] = lunchBalanceNum;
                }
                else
                {
                    // A family with no lunch rows has no balance to test, so it is hidden under
                    // "Negative Lunch".
                    if (ddl_balance.SelectedIndex == 1)
                        dataRow["IsDisplay"] = "0";
                }

                DataRow[] foundRows_meals;
                foundRows_meals = dt_family_meals.Select(query);
                if (foundRows_meals.Length > 0)
                {
                    // The status and date replace the 'Did Not Apply' placeholder only when the
                    // family has a meals application this year or last year.
                    // GetFamilyMealsAppsDatatable returns at most one row per family.
                    string meals_application_status = foundRows_meals[0]["Application_Status"].ToString();
                    string meals_application_date = foundRows_meals[0]["ApplicationDate"].ToString();

                    dataRow["MealsAppToDo"] = meals_application_status;
                    dataRow["MealsAppDate"] = meals_application_date;
                }         

                DataRow[] foundRows_students;
                foundRows_students = dt_family_studentsCount.Select(query);
                if (foundRows_students.Length > 0)
                {
                    // The count comes from GetFamilyStudentCount. It includes the '0000000' row
                    // that counts students without any contact link.
                    string studentsCount = foundRows_students[0]["StudentCount"].ToString();
                    dataRow["NumberOfStudents"] = studentsCount;
                }

                DataRow[] foundRows_regprocess;
                // LoadParentsNotFinished lists families with at least one member student in this
                // building whose LastStuRegistrationDate is before January 1 of the session year,
                // or is null.
                foundRows_regprocess = dt_parents_notdone.Select(query);
                if(foundRows_regprocess.Length > 0)
                {
                    // ddl_reg index 1 is "Finished", so unfinished families are hidden. With any
                    // other choice they stay and show "Not Done", overriding the date the SQL CASE
                    // may have produced.
                    if (ddl_reg.SelectedIndex == 1)
                        dataRow["IsDisplay"] = 0;
                    else
                        dataRow["RegistrationProcess"] = "Not Done";
                }
                else
                {
                    // ddl_reg index 2 is "Not Finished", which hides every family missing from the
                    // unfinished list.
                    if (ddl_reg.SelectedIndex == 2)
                        dataRow["IsDisplay"] = 0;
                }
            } // end fam refnum iteration

                // delete rows that don't meet filter criteria
            for (int i = 0; i < dt_parents.Rows.Count; i++)
            {

                // IsDisplay comes from SQL as TRUE, which MySQL returns as 1. Both the string "0"
                // and the integer 0 assigned above read back here as "0".
                if (dt_parents.Rows[i]["IsDisplay"].ToString() == "0")
                {
                    dt_parents.Rows[i].Delete();
                }
            }


            // AcceptChanges commits the deletions, so the returned table holds only families that
            // passed every filter. The grid, the exports and the filtered email list all use this
            // result.
            dt_parents.AcceptChanges();


            return dt_parents;
        }// end getParentsRegprocessstatus

        /// <summary>
        /// The forms that need a contact signature, a student signature or both.
        /// GetFamilyFormsDataTable runs the same query text, so the per-family counting sees the
        /// same set of forms as the signature rows.
        /// </summary>
        private DataTable GetFormsDataTable()
        {
            string forms_table_name = SqlTableDefinitions.GetAYearTablename("Forms");

            string query = "SELECT DISTINCT FormID" +
                " , BuildingNumber" +
                " , GradeFilter" +
                " , StudentFilter" +
                " , CourseFilter" +
                " , AdvisorFilter" +
                " , ActivityFilter" +
                " , IsContactSignatureRequired" +
                " , IsContactSingleSignature" +
                " , IsStudentSignatureRequired" +
                " FROM " + forms_table_name +
                " WHERE (IsContactSignatureRequired = 1 OR IsStudentSignatureRequired = 1)";

            return DataAccess.RunSqlQuerywithDataTable(query);
        }

        /// <summary>
        /// Produces one row per family linked to a student in the current building through
        /// StuContactRef RecordType 1. Its columns are the grid's columns, with placeholders that
        /// GetParentsRegistrationProcessStatus fills in. Students with no contact link at all are
        /// represented by an optional synthetic family.
        /// </summary>
        protected DataTable GetMainFamilyDataTable()
        {
            string contacts_table_name = "Contacts";
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string student_contact_ref_table_name = "StuContactRef";
            string family_fee_balance_table_name = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");
            string systeminfo_teachers_table_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            // The session year sets the registration cutoff. A student registered on or after
            // January 1 of that year shows the formatted date, and anyone earlier or null shows
            // "Not Done".
            var abc = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            // The fragments from GetSQLFilter refer to the aliases s, c and cfbv declared in this
            // query. Those alias names must not change independently.
            string sqlFilter = GetSQLFilter();

            // A missing row in FamilyFeeBalance_View becomes 0.00 through IFNULL. The fee appears
            // twice: once as "$ " text for display and once as a DECIMAL for sorting.
            string query = "SELECT DISTINCT c.FamRefNum" +
                ", CONCAT(c.LastName, ', ', c.FirstName) AS ParentFullName" +
                ", c.FirstName, c.LastName" +
              ", c.Email AS ParentEmail" +
                ", '0' AS NumberOfStudents" +
                ", CASE WHEN s.LastStuRegistrationDate >= '"+ abc.ToString() + "-01-01' THEN DATE_FORMAT(s.LastStuRegistrationDate, '%c/%e/%Y') ELSE 'Not Done' END AS RegistrationProcess" +
                ", '0' AS FormsDone" +
                ", '' AS FormsDoneNames" +
                ", '0' AS TotalForms" +
                ", '' AS FormsNotDoneNames" +
                ", 'Did Not Apply' AS MealsAppToDo" +
                ", '' AS MealsAppDate" +
                ", CONCAT('$ ',CAST(0.00 AS DECIMAL(10,2))) AS LunchBalance" +
                ", CAST(0.00 AS DECIMAL(10,2)) AS LunchBalanceSort" +
                ", CONCAT('$ ',CAST(IFNULL(cfbv.Balance, 0.00) AS DECIMAL(10,2))) AS FeeBalance" +
                ", CAST(IFNULL(cfbv.Balance, 0.00) AS DECIMAL(10,2)) AS FeeBalanceSort" +
                ", True AS IsDisplay" +
                ", t.Teacher AS Advisor" +
                " FROM " + contacts_table_name + " c" +
                " JOIN " + student_contact_ref_table_name + " stu ON stu.FamRefNum = c.FamRefNum AND stu.RecordType = 1" +
                " JOIN " + students_table_name + " s ON stu.StuRefNum = s.StuRefNum" +
                " LEFT JOIN " + family_fee_balance_table_name + " cfbv ON cfbv.FamRefNum = c.FamRefNum" +
                " LEFT JOIN " + systeminfo_teachers_table_name + " t ON t.TeacherNumber = s.Homeroom" +
                " WHERE s.LastName <> ''" +
                " AND s.FirstName <> ''" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                sqlFilter +
                " GROUP BY FamRefNum ";

            // GetSpecificFamilyInfo(0) returns filtered member students with no StuContactRef row.
            // When there are any, a synthetic "No Primary Contact" family is added so the grid can
            // expand them. Its LastName 'zzContact' sorts it after the real names.
            if (GetSpecificFamilyInfo(0).Rows.Count > 0)
            {
                // The constant row repeats once per contact group, but UNION without ALL removes
                // duplicate rows, leaving one. The UNION also takes column names from the first
                // SELECT, so the 'Email' alias still lands in ParentEmail. The trailing ORDER BY
                // sorts the combined result.
                query += "UNION SELECT '0000000' AS FamRefNum" +
                    ", 'No Primary Contact' AS ParentFullName" +
                    ", 'No Primary' AS FirstName" +
                ", 'zzContact' AS LastName" +
                ", '' AS Email" +
                ", '0' AS NumberOfStudents" +
                ", 'Not Done' AS RegistrationProcess" +
                ", '0' AS FormsDone" +
                ", '' AS FormsDoneNames" +
                ", '0' AS TotalForms" +
                ", '' AS FormsNotDoneNames" +
                ", 'Did Not Apply' AS MealsAppToDo" +
                ", '' AS MealsAppDate" +
                ", CONCAT('$ ',CAST(0.00 AS DECIMAL(10,2))) AS LunchBalance" +
                ", CAST(0.00 AS DECIMAL(10,2)) AS LunchBalanceSort" +
                ", CONCAT('$ ',CAST(0.00 AS DECIMAL(10,2))) AS FeeBalance" +
                ", CAST(0.00 AS DECIMAL(10,2)) AS FeeBalanceSort" +
                ", True AS IsDisplay" +
                ", '' AS Advisor" +
                " FROM " + contacts_table_name + " c" +
                                             " GROUP BY FamRefNum ORDER BY LastName, FirstName;";
            }
            else
            {
                // Without the synthetic family, the same name ordering is applied to the main
                // query alone.
                query += "ORDER BY LastName, FirstName;";
            }

            return DataAccess.RunSqlQuerywithDataTable(query);

        } // end getMainFamilyDataTable

        /// <summary>
        /// For each form that needs a signature, one query lists every RecordType 1 family and
        /// member student pair in this building that the form applies to. The LEFT JOIN to
        /// FormSignatures leaves unsigned pairs with null dates. The results are gathered into one
        /// table sorted by FamRefNum descending.
        /// </summary>
        protected DataTable GetFamilyFormsDataTable()
        {
            string forms_table_name = SqlTableDefinitions.GetAYearTablename("Forms");
            string form_signatures_table_name = SqlTableDefinitions.GetAYearTablename("FormSignatures");
            string contacts_table_name = "Contacts";
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string student_contact_ref_table_name = "StuContactRef";
            int curr_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            // Rows are copied into this table by position through ItemArray. The column order must
            // match the SELECT order below, even though the query names the third column
            // StudentName while this table calls it StuName.
            DataTable dt_form_data = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FamRefNum";
            dt_form_data.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StuRefNum";
            dt_form_data.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StuName";
            dt_form_data.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DbBuildingNumber";
            dt_form_data.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ContactSignatureDate";
            dt_form_data.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StudentSignatureDate";
            dt_form_data.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FormID";
            dt_form_data.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FormName";
            dt_form_data.Columns.Add(dc);

            int criteria_buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            string query_parentfda = "SELECT famRefNum" +
                ", '' AS ContactSignatureDate" +
                " FROM " + form_signatures_table_name +
                " WHERE 1=2;";

            DataTable dt_parentfda = DataAccess.RunSqlQuerywithDataTable(query_parentfda);

            DataTable dt_studentsfda = DataAccess.RunSqlQuerywithDataTable(query_parentfda);

            string query_forms = "SELECT DISTINCT FormID" +
                " , BuildingNumber" +
                " , GradeFilter" +
                " , StudentFilter" +
                " , CourseFilter" +
                " , AdvisorFilter" +
                " , ActivityFilter" +
                " , IsContactSignatureRequired" +
                " , IsContactSingleSignature" +
                " , IsStudentSignatureRequired" +
                " FROM " + forms_table_name +
                " WHERE (IsContactSignatureRequired = 1 OR IsStudentSignatureRequired = 1)";

            DataTable dt_forms = DataAccess.RunSqlQuerywithDataTable(query_forms);


            // Each form needs its own query because its filter text and extra joins differ per
            // form.
            for (int i = 0; i < dt_forms.Rows.Count; i++)
            {

                string query_filter = "";
                string query_join = "";

                int form_id = Convert.ToInt32(dt_forms.Rows[i]["FormID"]);
                int form_BuildingNum = Convert.ToInt32(dt_forms.Rows[i]["BuildingNumber"]);
                bool is_contact_sig = Convert.ToBoolean(dt_forms.Rows[i]["IsContactSignatureRequired"]);
                bool is_contact_single_sig = Convert.ToBoolean(dt_forms.Rows[i]["IsContactSingleSignature"]);
                bool is_student_sig = Convert.ToBoolean(dt_forms.Rows[i]["IsStudentSignatureRequired"]);
                string gradefilter = dt_forms.Rows[i]["GradeFilter"].ToString();
                string studentfilter = dt_forms.Rows[i]["StudentFilter"].ToString();
                string coursefilter = dt_forms.Rows[i]["CourseFilter"].ToString();
                string advisorfilter = dt_forms.Rows[i]["AdvisorFilter"].ToString();
                string activityfilter = dt_forms.Rows[i]["ActivityFilter"].ToString();


                //contact filters
                if (gradefilter != "")
                    query_filter = gradefilter;

                // Every non-empty filter overwrites query_filter, so only the last non-empty one
                // in the order grade, student, course, advisor, activity applies. For example, a
                // form with both GradeFilter and AdvisorFilter is filtered by advisor only.
                if (studentfilter != "")
                    query_filter = studentfilter;

                // A course filter adds joins to ScheduleGrades (sg) and the building's
                // CourseSections (cs), so the stored CourseFilter text can use their columns.
                if (coursefilter != "")
                {
                    string schedules_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                    string courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", criteria_buildingNumber);

                    query_filter = coursefilter;
                    query_join = "JOIN " + schedules_table_name + " sg ON sg.StuRefNum = s.StuRefNum " +
                        "JOIN " + courses_table_name + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
                }

                if (advisorfilter != "")
                {
                    query_filter = advisorfilter;
                }

                //studnet filters
                if (activityfilter != "")
                {
                    string students_activities_table_name = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", criteria_buildingNumber);
                    string activities_districtShared_table_name = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

                    // The stored activity filter names ad.AutoSequenceID. It is rewritten to
                    // sas.ActivityCodeSequenceID to fit the Activities_Student join below, which
                    // is limited to the session year. An activity join replaces any course join
                    // set above.
                    activityfilter = activityfilter.Replace("ad.AutoSequenceID", "sas.ActivityCodeSequenceID");

                    query_filter = activityfilter;
                    query_join = "JOIN " + students_activities_table_name + " sas" +
                        " ON s.StuRefNum = sas.StuRefNum" +
                        " AND sas.Year = " + curr_year.ToString() + " ";
                }

                // f is joined on the constant form id, so every row carries the FormName.
                // ContactSignatureDate and StudentSignatureDate are cast to text and stay NULL
                // when the pair has not signed.
                string query_families = "SELECT DISTINCT c.FamRefNum, s.StuRefNum, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, s.DbBuildingNumber" +
                     ", CAST(fs.ContactSignatureDate AS CHAR) AS ContactSignatureDate " +
                    ", CAST(fs.StudentSignatureDate AS CHAR) AS StudentSignatureDate " +
                    ", f.FormID, f.FormName" +
                    " FROM " + contacts_table_name + " c" +
                    " JOIN " + student_contact_ref_table_name + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1" +
                    " JOIN " + students_table_name + " s ON s.StuRefNum = scr.StuRefNum" +
                    " LEFT JOIN " + form_signatures_table_name + " fs ON c.FamRefNum = fs.FamRefNum AND s.StuRefNum = fs.StuRefNum AND fs.FormID = " + form_id + " " +
                    query_join +
                    " JOIN " + forms_table_name + " f ON f.FormID = " + form_id + " " +
                    " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";

                if (query_filter != "")
                {
                    // Only member students whose grade is not 98 are included, whether or not the
                    // form has its own filter.
                    query_families += " AND " + query_filter + " AND s.IsMember = 1 AND s.Grade <> 98 ORDER BY c.FamRefNum ";
                }
                else
                {
                    query_families += " AND s.IsMember = 1 AND s.Grade <> 98 ORDER BY c.FamRefNum ";
                }

                DataTable dt_families = DataAccess.RunSqlQuerywithDataTable(query_families);

                for (int j = 0; j < dt_families.Rows.Count; j++)
                {
                    // filter building number manually cause multi building a pain in the butt with sqldefinition

                    int bui_num = Convert.ToInt32(dt_families.Rows[j]["DbBuildingNumber"]);
                    // The query already limits students to the current building. A form bound to
                    // another building therefore contributes nothing, while a form with
                    // BuildingNumber 0 applies to every student found.
                    if (form_BuildingNum == bui_num || form_BuildingNum == 0)
                    {
                        DataRow newRow = dt_families.Rows[j];

                        // Rows.Add(object[]) copies the values by position and converts them to
                        // the string columns. NULL signature dates become DBNull, which
                        // CheckFamilyFormsFilledOut tests with "is null" and with empty ToString.
                        dt_form_data.Rows.Add(newRow.ItemArray);

                    } // building num filter
                } // end rows iteration


            } // end rows iteration

            // DefaultView.ToTable returns a new table in the view's sort order, so the sorted copy
            // is what callers get.
            DataView dataView = dt_form_data.DefaultView;
            dataView.Sort = "FamRefNum DESC";
            DataTable sortedDT = dataView.ToTable();

            return sortedDT;
        }

        /// <summary>
        /// Counts signatures, not just forms. For each form in dt_forms it takes this family's rows
        /// for that form, one per student. A single-signature contact form counts once per family,
        /// any other contact form once per student, and a student-signature form adds once per
        /// student on top.
        /// </summary>
        protected void CheckFamilyFormsFilledOut(DataTable dt_forms, DataRow[] dr_forms, out int forms_completed, out int total_forms, out string forms_completed_names, out string forms_not_done_names)
        {
            forms_completed = 0;
            total_forms = 0;
            forms_completed_names = "";
            forms_not_done_names = "";

            string form_signatures_table_name = SqlTableDefinitions.GetAYearTablename("FormSignatures");

            string query_parentfda = "SELECT StuRefNum" +
               ", '' AS ContactSignatureDate" +
               " FROM " + form_signatures_table_name +
               " WHERE 1=2;";

            DataTable dt_parentfda = DataAccess.RunSqlQuerywithDataTable(query_parentfda);

            DataAccess.RunSqlQuerywithDataTable(query_parentfda);

            int count = 0;
            int totalcount = 0;
            // check holds the FormID of the single-signature form last counted. The per-student
            // loop below therefore counts such a form once, even when the family has several
            // student rows for it.
            int check = 0;


            foreach (DataRow row in dt_forms.Rows)
            {

                // The family's rows are copied into a table so they can be filtered by FormID.
                // CopyToDataTable throws on an empty array, but the only caller invokes this
                // method only when the family has at least one row.
                DataTable dt_fam_form_info = dr_forms.CopyToDataTable();

                string query = "FormID = '" + row["FormID"].ToString() + "'";
                DataRow[] foundRows;
                foundRows = dt_fam_form_info.Select(query);

                if (foundRows.Length > 0)
                {
                    DataTable dt_form_info = foundRows.CopyToDataTable();

                    foreach (DataRow row_form in dt_form_info.Rows)
                    {


                        // Example: a family with two students and a single-signature contact form.
                        // It adds 1 to the total and counts as done only if neither student's row
                        // has a null ContactSignatureDate.
                        if (Convert.ToBoolean(row["IsContactSignatureRequired"]) && Convert.ToBoolean(row["IsContactSingleSignature"].ToString()))
                        {
                            if (check != Convert.ToInt32(row["FormID"]))
                            {
                                check = Convert.ToInt32(row["FormID"]);

                                totalcount++;

                                DataRow[] nullRows;
                                // One null ContactSignatureDate among this form's rows makes the
                                // whole single-signature form count as not done.
                                nullRows = dt_form_info.Select("ContactSignatureDate is null");

                                if (nullRows.Count() == 0)
                                {
                                    count++;
                                    forms_completed_names += row_form["FormName"].ToString().Trim() + ",";

                                    DataRow newRow_parentfda = dt_parentfda.NewRow();
                                    newRow_parentfda["StuRefNum"] = Convert.ToInt64(row_form["StuRefNum"]);
                                    newRow_parentfda["ContactSignatureDate"] = row_form["ContactSignatureDate"].ToString();
                                    dt_parentfda.Rows.Add(newRow_parentfda);
                                }
                                else
                                {
                                    forms_not_done_names += row_form["FormName"].ToString().Trim() + ",";
                                }

                            }
                        }
                        else if (Convert.ToBoolean(row["IsContactSignatureRequired"]))
                        {
                            // A per-student contact form is counted separately for each student.
                            // With two students and one signed, the total rises by 2 and the done
                            // count by 1. The form name then appears in both the signed and the
                            // unsigned lists.
                            totalcount++;

                            if (row_form["ContactSignatureDate"].ToString() != "")
                            {
                                count++;
                                forms_completed_names += row_form["FormName"].ToString().Trim() + ",";

                                //insert into the dt the guardian form signature that's done
                                DataRow newRow_parentfda = dt_parentfda.NewRow();
                                newRow_parentfda["StuRefNum"] = Convert.ToInt64(row_form["StuRefNum"]);
                                newRow_parentfda["ContactSignatureDate"] = row_form["ContactSignatureDate"].ToString();
                                dt_parentfda.Rows.Add(newRow_parentfda);
                            }
                            else
                            {
                                forms_not_done_names += row_form["FormName"].ToString().Trim() + ",";
                            }
                        }



                        // This check is independent of the contact branches, so a form needing
                        // both signatures contributes to the total through both. Example: a
                        // per-student contact form that also needs student signatures adds 4 to
                        // the total for a family with two students.
                        if (Convert.ToBoolean(row["IsStudentSignatureRequired"]))
                        {
                            totalcount++;
                            if (row_form["StudentSignatureDate"].ToString() != "")
                            {
                                count++;
                                // Student-signature entries carry the student's name in
                                // parentheses, such as "Photo(Ann)". This tells apart entries for
                                // the same form.
                                forms_completed_names += row_form["FormName"].ToString().Trim() + "(" + row_form["StuName"].ToString() + "),";

                                //insert into the dt the student form signature that's done
                                DataRow newRow_parentfda = dt_parentfda.NewRow();
                                newRow_parentfda["StuRefNum"] = Convert.ToInt64(row_form["StuRefNum"]);
                                newRow_parentfda["ContactSignatureDate"] = row_form["ContactSignatureDate"].ToString();
                                dt_parentfda.Rows.Add(newRow_parentfda);

                            }
                            else
                            {
                                forms_not_done_names += row_form["FormName"].ToString().Trim() + "(" + row_form["StuName"].ToString() + "),";
                            }
                        }




                    } //end formData Iteration


                }

            } //end formData Iteration

            // The trailing comma is removed. Names stay comma-separated with no spaces, which
            // ItemDataBound splits into tooltip lines.
            if (!string.IsNullOrEmpty(forms_completed_names))
            {
                forms_completed_names = forms_completed_names.Substring(0, forms_completed_names.Length - 1);
            }

            if (!string.IsNullOrEmpty(forms_not_done_names))
            {
                forms_not_done_names = forms_not_done_names.Substring(0, forms_not_done_names.Length - 1);
            }

            forms_completed = count;
            total_forms = totalcount;

        } // end checkfamilyfilledout

        /// <summary>
        /// Builds a flattened lunch table. Each family gets a "Family" summary row with its
        /// balance, followed by one row per linked student with a zero balance and IsChild true.
        /// Students with no RecordType 7 contact get standalone rows with FamRefNum 0. The loop
        /// relies on the SQL ordering by FamRefNum, which keeps each family's rows adjacent.
        /// </summary>
        protected DataTable GetFamilyLunchDatatable()
        {
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string s_lunch_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string s_lunchbalance_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
            string contacts_table_name = "Contacts";
            string student_contact_ref_table_name = "StuContactRef";
            string contacts_phones_table_name = "ContactsPhones";
            string kindergartengroups_table_name = "static_kindergartengroups";
            string family_lunch_balance_table_name = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");

            string query_filter = "";
            string buildingnum_filter = "";

            // if not logged in at district level, use the building filter
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                buildingnum_filter = "AND s.DbBuildingNumber = '" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "' ";
                query_filter = "WHERE s.DbBuildingNumber = '" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "' ";
            }

            // At building login this follows the WHERE clause, giving "... AND IsMember = 1". In
            // the district query it comes right after the Students join, so it becomes part of
            // that join's ON condition.
            string currYear_defaultfilter = "AND IsMember = 1 ";

            // Balance is a Double so that GetParentsRegistrationProcessStatus can test its text
            // for a minus sign. DisplayBalance holds the "$ " text shown in the grid.
            DataTable dt = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "FamRefNum";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ID";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Name";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "Balance";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayBalance";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Grade";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "IsMember";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "IsChild";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ContactFirstName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ContactLastName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StudentFirstName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StudentLastName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LunchStatus";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "CalculatedBalance";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Phone";
            dt.Columns.Add(dc);

            string query;

            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // The first SELECT takes RecordType 7 contacts with their first phone by Rank then
                // ID, plus family and student balances, where NULL becomes 0.00. Grade 98 gets
                // lunch status 'A'. The inner join to static_kindergartengroups drops any student
                // whose KindergartenGroup has no row there. The second SELECT adds unlinked
                // students with FamRefNum 0.
                query = "SELECT c.FamRefNum" +
                ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                ", c.LastName AS ContactLastName" +
                ", c.FirstName AS ContactFirstName" +
                ", p.number AS Phone" +
                ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance" +
                ", s.IsMember, s.StudentID, s.StuRefNum, s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                ", (CASE WHEN s.Grade = 98 THEN 'A'" +
                "  ELSE sl.LunchStatus END) AS LunchStatus" +
                ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                ", s.Grade" +
                ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                ", 0.0 AS CalculatedBalance" +
                " FROM " + contacts_table_name + " c" +
                " LEFT JOIN " + contacts_phones_table_name + " p ON p.FamRefNum = c.FamRefNum AND p.id = (SELECT ID FROM " + contacts_phones_table_name + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1)" +
                " JOIN " + student_contact_ref_table_name + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7" +
                " JOIN " + students_table_name + " s ON scr.StuRefNum = s.StuRefNum" +
                " LEFT JOIN " + family_lunch_balance_table_name + " clb ON clb.FamRefNum = c.FamRefNum" +
                " LEFT JOIN " + s_lunch_table_name + " sl ON sl.StuRefNum = s.StuRefNum" +
                " LEFT JOIN " + s_lunchbalance_table_name + " slb ON slb.StuRefNum = s.StuRefNum" +
                " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                query_filter +
                currYear_defaultfilter +
                "UNION " + //this is all about getting students, because some don't have contacts cause of primary contact number 1
                " SELECT 0 AS FamRefNum" +
                ", '' AS ContactName" + //this student doesn't have a parent imported
                ", '' AS ContactLastName" +
                ", '' AS ContactFirstName" +
                ", '' AS Phone" +
                ", 0.00 AS ContactBalance" +
                ", s.IsMember, s.StudentID, s.StuRefNum, s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
                ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                ", s.Grade" +
                ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                ", 0.0 AS CalculatedBalance" +
                " FROM " + students_table_name + " s" +
                " LEFT JOIN " + s_lunch_table_name + " sl ON sl.StuRefNum = s.StuRefNum" +
                " LEFT JOIN " + s_lunchbalance_table_name + " slb ON slb.StuRefNum = s.StuRefNum" +
                " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
                " WHERE s.StuRefNum NOT IN" +
                " (SELECT StuRefNum FROM " + student_contact_ref_table_name + " WHERE RecordType = 7) " +
                buildingnum_filter +
                currYear_defaultfilter + "ORDER BY FamRefNum;";
            }
            else
            {
                // The district variant has no building filter. It adds a third SELECT for contacts
                // that have a family lunch balance but no linked student. That SELECT puts 99 in
                // every grade field, which the loop uses to emit only the Family row.
                query = "SELECT c.FamRefNum" +
                  ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                  ", c.LastName AS ContactLastName" +
                  ", c.FirstName AS ContactFirstName" +
                  ", p.number AS Phone" +
                  ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance" +
                  ", s.IsMember, s.StudentID, s.StuRefNum, s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                  ", (CASE WHEN s.Grade = 98 THEN 'A'" +
                  "  ELSE sl.LunchStatus END) AS LunchStatus" +
                  ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                  ", s.Grade" +
                  ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                  ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                  ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                  ", 0.0 AS CalculatedBalance" +
                  " FROM " + contacts_table_name + " c" +
                  " LEFT JOIN " + contacts_phones_table_name + " p ON p.FamRefNum = c.FamRefNum AND p.id = (SELECT ID FROM " + contacts_phones_table_name + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1)" +
                  " JOIN " + student_contact_ref_table_name + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7" +
                  " JOIN " + students_table_name + " s ON scr.StuRefNum = s.StuRefNum " +
                  currYear_defaultfilter +
                  " LEFT JOIN " + family_lunch_balance_table_name + " clb ON clb.FamRefNum = c.FamRefNum" +
                  " LEFT JOIN " + s_lunch_table_name + " sl ON sl.StuRefNum = s.StuRefNum" +
                  " LEFT JOIN " + s_lunchbalance_table_name + " slb ON slb.StuRefNum = s.StuRefNum" +
                  " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
                  " UNION " + //this is all about getting students, because some don't have contacts cause of primary contact number 1
                  " SELECT 0 AS FamRefNum" +
                  ", '' AS ContactName" + //this student doesn't have a parent imported
                  ", '' AS ContactLastName" +
                  ", '' AS ContactFirstName" +
                  ", '' AS Phone" +
                  ", 0.00 AS ContactBalance" +
                  ", s.IsMember, s.StudentID, s.StuRefNum, s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                  ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
                  ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                  ", s.Grade" +
                  ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                  ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                  ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                  ", 0.0 AS CalculatedBalance" +
                  " FROM " + students_table_name + " s" +
                  " LEFT JOIN " + s_lunch_table_name + " sl ON sl.StuRefNum = s.StuRefNum" +
                  " LEFT JOIN " + s_lunchbalance_table_name + " slb ON slb.StuRefNum = s.StuRefNum" +
                  " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
                  " WHERE s.StuRefNum NOT IN" +
                  " (SELECT StuRefNum FROM " + student_contact_ref_table_name + " WHERE RecordType = 7) " +
                  currYear_defaultfilter +
                  "UNION " + //this is all for parents without students
                  "SELECT c.FamRefNum" +
                ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                ", c.LastName AS ContactLastName" +
                ", c.FirstName AS ContactFirstName" +
                ", p.number AS Phone" +
                ", CAST(clb.Balance AS DECIMAL(10,2)) AS ContactBalance" +
                ", 0 AS IsMember, 0 AS StudentID, 0 AS StuRefNum, '' AS StudentLastName, '' AS StudentFirstName, '' AS StudentName" +
                ", '' AS LunchStatus" +
                ", 0.00 AS StudentBalance" +
                ", 99 AS Grade" +
                ", 99 AS KindergartenGroup" +
                ", 99 AS KindergartenGroupGradeValue" +
                ", '99' AS KindergartenGroupTypeDescription" +
                ", 0.00 AS CalculatedBalance" +
                " FROM " + contacts_table_name + " c" +
                " LEFT JOIN " + contacts_phones_table_name + " p ON c.FamRefNum = p.FamRefNum AND p.ID = (SELECT ID FROM " + contacts_phones_table_name + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1)" +
                " JOIN " + family_lunch_balance_table_name + " clb ON clb.FamRefNum = c.FamRefNum" +
                " WHERE c.FamRefNum NOT IN" + " (SELECT x2.FamRefNum FROM " + students_table_name + " x1 JOIN " + student_contact_ref_table_name + " x2 ON x1.StuRefNum = x2.StuRefNum AND x2.RecordType = 7 WHERE c.FamRefNum = x2.FamRefNum " +
                " ) ORDER BY FamRefNum;";

            }

            // Rows arrive ordered by FamRefNum. For example, the sequence 0, 0, 15, 15, 22 yields
            // two standalone students, then Family 15 with two children, then Family 22 with one
            // child.
            DataTable dtWrk = DataAccess.RunSqlQuerywithDataTable(query);

            for (int i = 0; i < dtWrk.Rows.Count; i++)
            {
                DataRow newRow_wk = dt.NewRow();

                DataRow dataRow = dt.NewRow();

                long FamRefNum = 0;

                // FamRefNum holds the previous row's family, or 0 before the first row. A row
                // starts a new family when its own number differs from it.
                if (i == 0)
                {
                    FamRefNum = 0;
                }
                else
                {
                    FamRefNum = Convert.ToInt64(dtWrk.Rows[i - 1]["FamRefNum"]);
                }

                long curr_FamRefNum = Convert.ToInt64(dtWrk.Rows[i]["FamRefNum"]);

                int curr_grade = Convert.ToInt32(dtWrk.Rows[i]["Grade"]);

                dataRow["FamRefNum"] = dtWrk.Rows[i]["FamRefNum"].ToString();

                // A FamRefNum 0 row is a student with no contact. It carries the student's own
                // balance and has IsChild false, so it acts as its own summary row.
                if (curr_FamRefNum == 0) //this is a student with no parent
                {
                    if (curr_grade != 98)
                    {
                        dataRow["ID"] = dtWrk.Rows[i]["StudentID"].ToString();
                    }
                    else
                    {
                        dataRow["ID"] = "Adult";
                    }

                    dataRow["Name"] = dtWrk.Rows[i]["StudentName"].ToString();
                    dataRow["ContactFirstName"] = dtWrk.Rows[i]["StudentFirstName"].ToString();
                    dataRow["ContactLastName"] = dtWrk.Rows[i]["StudentLastName"].ToString();
                    dataRow["StudentFirstName"] = dtWrk.Rows[i]["StudentFirstName"].ToString();
                    dataRow["StudentLastName"] = dtWrk.Rows[i]["StudentLastName"].ToString();
                    dataRow["Balance"] = Convert.ToDouble(dtWrk.Rows[i]["StudentBalance"]);
                    dataRow["DisplayBalance"] = string.Format("$ {0:f2}", Convert.ToDouble(dtWrk.Rows[i]["StudentBalance"]));
                    dataRow["Grade"] = curr_grade;
                    dataRow["IsMember"] = Convert.ToBoolean(dtWrk.Rows[i]["IsMember"]);
                    dataRow["IsChild"] = false;
                    dataRow["LunchStatus"] = dtWrk.Rows[i]["LunchStatus"].ToString();
                    dataRow["Phone"] = dtWrk.Rows[i]["Phone"].ToString();

                    dt.Rows.Add(dataRow);
                }

                else if (curr_FamRefNum != FamRefNum) //this is a new family
                {
                    newRow_wk["ID"] = "Family";
                    newRow_wk["Name"] = dtWrk.Rows[i]["ContactName"];
                    newRow_wk["ContactFirstName"] = dtWrk.Rows[i]["ContactFirstName"].ToString();
                    newRow_wk["ContactLastName"] = dtWrk.Rows[i]["ContactLastName"].ToString();
                    newRow_wk["StudentFirstName"] = dtWrk.Rows[i]["StudentFirstName"].ToString();
                    newRow_wk["StudentLastName"] = dtWrk.Rows[i]["StudentLastName"].ToString();
                    newRow_wk["Balance"] = Convert.ToDouble(dtWrk.Rows[i]["ContactBalance"]);
                    newRow_wk["DisplayBalance"] = string.Format("$ {0:f2}", Convert.ToDouble(dtWrk.Rows[i]["ContactBalance"]));
                    newRow_wk["Grade"] = "Family";
                    newRow_wk["IsMember"] = true;
                    newRow_wk["IsChild"] = false;
                    newRow_wk["Phone"] = dtWrk.Rows[i]["Phone"].ToString();
                    newRow_wk["FamRefNum"] = dtWrk.Rows[i]["FamRefNum"].ToString();

                    // The student on the same row is appended after the summary row, except for
                    // grade 99 rows from the district query's contacts-without-students part.
                    dt.Rows.Add(newRow_wk);
                    // and append this child into the table
                    if (curr_grade != 99) // empty parent case
                    {
                        if (curr_grade != 98)
                        {
                            dataRow["ID"] = dtWrk.Rows[i]["StudentID"].ToString();
                        }
                        else
                        {
                            dataRow["ID"] = "Adult";
                        }

                        dataRow["Name"] = dtWrk.Rows[i]["StudentName"];
                        dataRow["ContactFirstName"] = dtWrk.Rows[i]["ContactFirstName"].ToString();
                        dataRow["ContactLastName"] = dtWrk.Rows[i]["ContactLastName"].ToString();
                        dataRow["StudentFirstName"] = dtWrk.Rows[i]["StudentFirstName"].ToString();
                        dataRow["StudentLastName"] = dtWrk.Rows[i]["StudentLastName"].ToString();
                        // Child rows carry a zero balance and an empty display. The family's lunch
                        // balance lives only on its summary row.
                        dataRow["Balance"] = 0;
                        dataRow["DisplayBalance"] = "";
                        dataRow["Grade"] = curr_grade;
                        dataRow["IsMember"] = Convert.ToBoolean(dtWrk.Rows[i]["IsMember"]);
                        dataRow["IsChild"] = true;
                        dataRow["LunchStatus"] = dtWrk.Rows[i]["LunchStatus"].ToString();
                        dataRow["Phone"] = dtWrk.Rows[i]["Phone"].ToString();

                        dt.Rows.Add(dataRow);
                    }

                }
                else //no need for anything, just add child
                {
                    // Later rows of the same family add only the child row. Grade 98 shows "Adult"
                    // in place of a student ID, as in the other two branches.
                    if (curr_grade != 98)
                    {
                        dataRow["ID"] = dtWrk.Rows[i]["StudentID"].ToString();
                    }
                    else
                    {
                        dataRow["ID"] = "Adult";
                    }

                    dataRow["Name"] = dtWrk.Rows[i]["StudentName"];
                    dataRow["ContactFirstName"] = dtWrk.Rows[i]["ContactFirstName"].ToString();
                    dataRow["ContactLastName"] = dtWrk.Rows[i]["ContactLastName"].ToString();
                    dataRow["StudentFirstName"] = dtWrk.Rows[i]["StudentFirstName"].ToString();
                    dataRow["StudentLastName"] = dtWrk.Rows[i]["StudentLastName"].ToString();
                    dataRow["Balance"] = 0;
                    dataRow["DisplayBalance"] = "";
                    dataRow["Grade"] = curr_grade;
                    dataRow["IsMember"] = Convert.ToBoolean(dtWrk.Rows[i]["IsMember"]);
                    dataRow["IsChild"] = true;
                    dataRow["LunchStatus"] = dtWrk.Rows[i]["LunchStatus"].ToString();
                    dataRow["Phone"] = dtWrk.Rows[i]["Phone"].ToString();

                    dt.Rows.Add(dataRow);
                }
            }

            return dt;
        }



        /// <summary>
        /// Reduces meals applications from this year, plus last year when that year's data exists,
        /// to one row per family. The status is "Applied This Year" if any current-year application
        /// exists, otherwise "Applied Last Year". Families with no application get no row.
        /// </summary>
        protected DataTable GetFamilyMealsAppsDatatable()
        {
            string meals_applications_table_name = SqlTableDefinitions.GetAYearTablename("meals_applications");
            string meals_applications_table_lastyear_name = SqlTableDefinitions.GetALastYearTablename("meals_applications");

            // The previous school year is the session year minus one. Only when
            // SqlGenericFunctions reports data for it is the last-year table unioned in.
            bool is_datainlastyear_exist = SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) - 1));

            DataTable dt = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "FamRefNum";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ApplicationDate";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Application_Status";
            dt.Columns.Add(dc);

            string query;
            if (is_datainlastyear_exist)
            {
                // IsLastYear is the text 'False' or 'True', which Convert.ToBoolean parses below.
                // UNION drops rows identical in date, family and year flag.
                query = "SELECT DATE_FORMAT(ApplicationDate, '%c/%e/%Y') AS ApplicationDate, FamRefNum, 'False' AS IsLastYear FROM " + meals_applications_table_name + "" +
                " UNION SELECT DATE_FORMAT(ApplicationDate, '%c/%e/%Y') AS ApplicationDate, FamRefNum, 'True' AS IsLastYear FROM " + meals_applications_table_lastyear_name + ";";
            }
            else
            {
                query = "SELECT DATE_FORMAT(ApplicationDate, '%c/%e/%Y') AS ApplicationDate, FamRefNum, 'False' AS IsLastYear FROM " + meals_applications_table_name + ";";
            }

            DataTable dtWrk = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            foreach (DataRow dataRow in dtWrk.Rows)
            {
                string famRefNum = dataRow["FamRefNum"].ToString();

                string query_famrefnum = "FamRefNum = '" + famRefNum + "'";

                // dtWrk can hold several rows per family. A family already added to dt is skipped,
                // so each family is evaluated once, at its first row.
                if (dt.Select(query_famrefnum).Length == 0)
                {
                    DataRow[] foundRows;
                    foundRows = dtWrk.Select(query_famrefnum);

                    // The status starts at 1 and switches to 2 on the first current-year row,
                    // where the loop breaks. The date is that row's date. If there is none, it is
                    // the date of the last last-year row scanned.
                    int forms_result = 1;
                    string meals_application_date = "";

                    foreach (DataRow row in foundRows)
                    {


                        bool is_lastyear = Convert.ToBoolean(row["IsLastYear"]);
                        meals_application_date = row["ApplicationDate"].ToString();

                        if (!is_lastyear)
                        {
                            forms_result = 2;
                            break;
                        }
                        else
                        {
                            forms_result = 1;
                        }

                    }

                    string meals_application_status = "";

                    // There are only two outcomes, because a family reaches this point only if it
                    // has at least one application row.
                    switch (forms_result)
                    {
                        case 1:
                            meals_application_status = "Applied Last Year";
                            break;
                        case 2:
                            meals_application_status = "Applied This Year";
                            break;
                    }

                    DataRow newRow = dt.NewRow();

                    // The string family number is converted to the Int64 column. The quoted Select
                    // at the top of the loop converts its literal to Int64 in the same way.
                    newRow["FamRefNum"] = famRefNum;
                    newRow["ApplicationDate"] = meals_application_date;
                    newRow["Application_Status"] = meals_application_status;

                    dt.Rows.Add(newRow);

                }
            }

            return dt;
        }

        /// <summary>
        /// The first part counts member students with grade not 98 in this building for each
        /// RecordType 1 family. The union adds a '0000000' row counting such students with no
        /// StuContactRef row at all, which lines up with the synthetic family from
        /// GetMainFamilyDataTable.
        /// </summary>
        protected DataTable GetFamilyStudentCount()
        {
            string student_contact_ref_table_name = "StuContactRef";
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");

            string query = "SELECT stu.FamRefNum, COUNT(stu.FamRefNum) AS StudentCount" +
                " FROM " + student_contact_ref_table_name + " stu" +
                " JOIN " + students_table_name + " s ON s.StuRefNum = stu.StuRefNum AND s.IsMember = 1" +
                " WHERE RecordType = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                " GROUP BY FamRefNum " +
                " UNION SELECT '0000000' AS FamRefNum" +
                ", COUNT(s.StuRefNum) AS StudentCount" +
                " FROM " + students_table_name + " s" +
                " LEFT JOIN " + student_contact_ref_table_name + " stu" +
                " ON s.StuRefNum = stu.StuRefNum" +
                " WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                " AND s.StuRefNum NOT IN(SELECT sturefnum FROM stucontactref);";

            return DataAccess.RunSqlQuerywithDataTable(query);
        }
        #endregion
        //----------------------------------------------------------------------
        #region Drop Downs
        //---------------------------------------------------------

        protected DataTable LoadParents(string limit, string expression)
        {
            // The combo's own text filtering is turned off for "All" grades and set to Contains
            // when a grade is chosen. The server query in LoadContacts does the main name matching
            // either way.
            wc_parent.Filter = RadComboBoxFilter.None;
            bool is_active;
            bool is_inactive;

            if (ddl_grades.SelectedValue == "All")
            {
                is_active = true;
                is_inactive = true;
            }
            else
            {
                is_active = true;
                is_inactive = false;
                wc_parent.Filter = RadComboBoxFilter.Contains;
            }

            return LoadContacts(is_active, is_inactive, limit, expression);
        }

        /// <summary>
        /// Looks up contacts for the parent picker. It unions a "contains" match (LIKE '%text%')
        /// with an exact match (LIKE 'text' with no wildcards). UNION removes duplicates, so an
        /// exact match also found by "contains" appears once. The ORDER BY and LIMIT after the
        /// parenthesized second SELECT apply to the combined result.
        /// </summary>
        protected DataTable LoadContacts(bool is_active_students, bool is_inactive_students, string length_filter, string filterString)
        {
            string database_table_name_contacts = "Contacts";
            string database_table_name_students = SqlTableDefinitions.GetAYearTablename("Students");
            string database_table_name_contact_stu_rel = "StuContactRef";

            string grade_filter;
            string grade_selected = ddl_grades.SelectedValue;

            // "All" excludes only grade 98, because the students join already requires IsMember =
            // 1.
            if (grade_selected == "All")
            {
                grade_filter = "AND s.Grade <> 98 ";
            }
            else
            {
                if (grade_selected.Contains("K"))
                {
                    // A grade value containing "K" takes its second character as the
                    // KindergartenGroup code, and the grade must be 0. For example, "K2" filters
                    // to Grade = 0 AND KindergartenGroup = '2'.
                    string kindgarten_code = grade_selected.Substring(1, 1);
                    grade_filter = "AND s.IsMember = 1 AND s.Grade = 0 AND s.KindergartenGroup = '" + kindgarten_code + "' ";
                }
                else
                {
                    grade_filter = "AND s.IsMember = 1 AND s.Grade = " + grade_selected + " ";
                }
            }

            //contains
            string filter_letter_c = "AND (c.FirstName LIKE '%" + filterString + "%' OR c.LastName LIKE '%" + filterString + "%') ";

            //exact match
            string filter_letter_s = "AND (c.FirstName LIKE '" + filterString + "' OR c.LastName LIKE '" + filterString + "') ";

            // With empty search text, the contains pattern becomes '%%' and matches every non-null
            // name, while the exact pattern matches only empty names.
            string query = "SELECT DISTINCT c.FamRefNum" +
                ", CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ParentFullName" +
                " FROM " + database_table_name_contacts + " c" +
                " JOIN " + database_table_name_contact_stu_rel + " stu ON stu.FamRefNum = c.FamRefNum" +
                " JOIN " + database_table_name_students + " s ON s.StuRefNum = stu.StuRefNum AND s.IsMember = 1" +
                " WHERE c.LastName <> '' AND stu.RecordType = 1" +
                " AND s.LastName <> ''" +
                " AND s.FirstName <> ''" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                grade_filter +
                filter_letter_c +
                "UNION (SELECT DISTINCT c.FamRefNum" +
                ", CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ParentFullName" +
                " FROM " + database_table_name_contacts + " c" +
                " JOIN " + database_table_name_contact_stu_rel + " stu ON stu.FamRefNum = c.FamRefNum" +
                " JOIN " + database_table_name_students + " s ON s.StuRefNum = stu.StuRefNum AND s.IsMember = 1" +
                " WHERE c.LastName <> '' AND stu.RecordType = 1" +
                " AND s.LastName <> ''" +
                " AND s.FirstName <> ''" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                grade_filter +
                filter_letter_s +
                ") ORDER BY ParentFullName " + length_filter + ";";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

            return dt;
        }

        /// <summary>
        /// Fills the grade dropdown from the district or building grade list, with Grade as text
        /// and GradeNumber as value. 'All' is inserted at index 0 after binding, so it is the
        /// initial selection.
        /// </summary>
        protected void LoadGrades()
        {
            DataTable dt;
            bool isActiveStudentsOnly = true;

            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadGradesAllDistrict(isActiveStudentsOnly);
            }
            else
            {
                dt = Student.LoadGradesAllBuilding(isActiveStudentsOnly);
            }

            ddl_grades.DataTextField = "Grade";
            ddl_grades.DataValueField = "GradeNumber";
            ddl_grades.DataSource = dt;
            ddl_grades.DataBind();
            ddl_grades.Items.Insert(0, "All");

            // The grade list is repainted right after binding so the 'All' highlight shows on
            // first load.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        }

        /// <summary>
        /// Binds advisors with TeacherNumber as value. The first row from LoadAdvisors is then
        /// removed and 'All' takes index 0, which GetSQLFilter compares by text and btn_reset_Click
        /// selects by index.
        /// </summary>
        protected void LoadAdvisorDDL()
        {
            DataTable dt = Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));

            ddl_advisor.DataTextField = "Teacher";
            ddl_advisor.DataValueField = "TeacherNumber";
            ddl_advisor.DataSource = dt;
            ddl_advisor.DataBind();

            ddl_advisor.Items.RemoveAt(0);
            ddl_advisor.Items.Insert(0, "All");
        }

        /// <summary>
        /// GetSQLFilter compares the text "By Random" to decide whether the picked parents in
        /// lbox_parent_sub restrict the family query.
        /// </summary>
        protected void LoadParentDDL()
        {
            ddl_parents.Items.Insert(0, "All");
            ddl_parents.Items.Insert(1, "By Random");
        }

        /// <summary>
        /// GetSQLFilter compares the text "By Random" to decide whether the picked students in
        /// lbox_student_sub restrict the query by StudentID.
        /// </summary>
        protected void LoadStudentsDDL()
        {
            ddl_students.Items.Insert(0, "All");
            ddl_students.Items.Insert(1, "By Random");
        }

        /// <summary>
        /// The positions are fixed. GetParentsRegistrationProcessStatus treats SelectedIndex 1 as
        /// Negative Lunch, and GetSQLFilter matches the text "Negative Fee".
        /// </summary>
        protected void LoadBalanceDDL()
        {
            ddl_balance.Items.Insert(0, "All");
            ddl_balance.Items.Insert(1, "Negative Lunch");
            ddl_balance.Items.Insert(2, "Negative Fee");
        }

        /// <summary>
        /// GetParentsRegistrationProcessStatus and GetSpecificFamilyInfo treat SelectedIndex 1 as
        /// "Not All Done", so the item order must stay.
        /// </summary>
        protected void LoadFormsDDL()
        {
            ddl_forms.Items.Insert(0, "All");
            ddl_forms.Items.Insert(1, "Not All Done");
        }

        /// <summary>
        /// GetParentsRegistrationProcessStatus treats index 1 as Finished and index 2 as Not
        /// Finished. GetSpecificFamilyInfo suppresses the students-without-contacts query whenever
        /// the index is not 0.
        /// </summary>
        protected void LoadRegistrationDDL()
        {
            ddl_reg.Items.Insert(0, "All");
            ddl_reg.Items.Insert(1, "Finished");
            ddl_reg.Items.Insert(2, "Not Finished");
        }


        /// <summary>
        /// The 'All' entry is colored cyan in the list, and the whole dropdown turns cyan while
        /// 'All' is selected. ListItem attributes are not saved in view state, so the grade-change
        /// handler calls this again on each change.
        /// </summary>
        protected void ChangeGradeDropdownColor(string grade)
        {
            foreach (ListItem listitem in ddl_grades.Items)
            {
                if (listitem.Text == "All")
                {
                    listitem.Attributes.Add("style", "background-color:#00FFFF");
                }
                else
                {
                    listitem.Attributes.Add("style", "background-color:#FFFFFF");
                }
            }

            if (grade == "All")
            {
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
            }
            else
            {
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        /// <summary>
        /// Gets up to the limit of student names for the building from
        /// Student.LoadStudentNamesBuilding. When a grade is chosen, the rows are narrowed in
        /// memory.
        /// </summary>
        protected DataTable LoadStudents(string limit, string expression)
        {
            bool IsActiveStudent = true;
            bool isActivehere = true;
            bool isInactivehere = false;
            string grade_filter = ddl_grades.SelectedValue;
            bool is_need_filter = false;

            if (grade_filter == "All")
            {
                isActivehere = true;
                isInactivehere = false;
            }
            else
            {
                isActivehere = true;
                isInactivehere = false;
                is_need_filter = true;
            }


            // The LIMIT is applied before the grade filter below. Of the 150 rows returned, only
            // those in the chosen grade remain, so the picker can show far fewer than 150.
            DataTable dt = Student.LoadStudentNamesBuilding(IsActiveStudent, limit, expression, isActivehere, isInactivehere);

            if (is_need_filter)
            {
                string nonwildcard_filter = "";

                if (grade_filter.Contains("K"))
                {
                    // The kindergarten code is the second character of values like "K2", giving
                    // the RowFilter "Grade = 0 AND KindergartenGroup = 2". A plain grade like "5"
                    // gives "Grade = 5".
                    string kindergarten_code = grade_filter.Substring(1, 1);
                    nonwildcard_filter += "Grade = 0 AND KindergartenGroup = " + kindergarten_code + " ";
                }
                else
                {
                    nonwildcard_filter += "Grade = " + grade_filter + " ";
                }


                DataView dataView = new DataView(dt);
                // DataView.RowFilter uses the DataColumn expression syntax, so the names here must
                // match the column names returned by LoadStudentNamesBuilding.
                dataView.RowFilter = nonwildcard_filter;
                dt = dataView.ToTable();
            }
            return dt;
        }

        #region search events

        /// <summary>
        /// A grade change repaints the grade list and clears any picked students when the students
        /// dropdown is on "All". It then rebuilds the grid and refreshes both the search and data
        /// panels.
        /// </summary>
        protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            string student = ddl_students.SelectedItem.Text;

            switch (student)
            {
                case "All": lbox_student_sub.Items.Clear(); break;
                case "By Random":
                    string lim = "LIMIT ";
                    short num = 150;
                    lim += num.ToString();
                    DataTable dt = LoadStudents(lim, "");
                    break;
            }

            DisplayParentsOnPage();

            update_panel_search.Update();
            update_panel_data.Update();
        }

        /// <summary>
        /// This method will handle changing advisor ddl 
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        protected void ddl_advisor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both branches rebuild the grid. The advisor restriction itself is added by
            // GetSQLFilter, which compares SelectedValue to the student's HomeRoom.
            if (ddl_advisor.SelectedValue == "All")
            {
                DisplayParentsOnPage();
            }
            else
            {
                DisplayParentsOnPage();
            }

            update_panel_search.Update();
            update_panel_data.Update();
        }

        protected void ddl_parents_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parents = ddl_parents.SelectedValue;
            switch (parents)
            {
                // "All" hides the parent picker, clears the picked parents and re-enables the
                // students dropdown before rebuilding the grid without a parent restriction.
                case "All":
                    ph_random_parent.Visible = false;
                    lbox_parent_sub.Items.Clear();
                    ddl_students.Enabled = true;
                    DisplayParentsOnPage();
                    break;
                // "By Random" shows the picker and disables the students dropdown, so parent picks
                // and student picks are not both active. The grid is not rebuilt until a parent is
                // picked.
                case "By Random":
                    ph_random_parent.Visible = true;
                    ddl_students.Enabled = false;
                    string limit = "LIMIT ";
                    short num = 150;
                    limit += num.ToString();
                    DataTable dt = LoadParents(limit, "");
                    break;
            }
            update_panel_search.Update();
        }

        protected void ddl_balance_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every choice rebuilds the grid. Negative Fee is applied in SQL by GetSQLFilter, and
            // Negative Lunch afterward in GetParentsRegistrationProcessStatus.
            string balance = ddl_balance.SelectedItem.Text;

            switch (balance)
            {
                case "All":
                    DisplayParentsOnPage();
                    break;
                case "Negative Lunch":
                    DisplayParentsOnPage();
                    break;
                case "Negative Fee":

                    DisplayParentsOnPage();
                    break;
            }
        }

        protected void ddl_students_SelectedIndexChanged(object sender, EventArgs e)
        {
            string student = ddl_students.SelectedValue;
            switch (student)
            {
                // "All" hides the student picker, re-enables the parents dropdown, clears picked
                // students and rebuilds the grid.
                case "All":
                    ph_random_students.Visible = false;
                    ddl_parents.Enabled = true;
                    lbox_student_sub.Items.Clear();
                    DisplayParentsOnPage();
                    break;
                // "By Random" shows the student picker and disables the parents dropdown. The grid
                // waits until a student is picked in wc_students.
                case "By Random":
                    ph_random_students.Visible = true;
                    ddl_parents.Enabled = false;
                    string limit = "LIMIT ";
                    short num = 150;
                    limit += num.ToString();
                    DataTable dt = LoadStudents(limit, "");
                    break;
            }
            update_panel_search.Update();
        }


        /// <summary>
        /// Both choices rebuild the grid. The "Not All Done" filter is applied per family in
        /// GetParentsRegistrationProcessStatus by SelectedIndex.
        /// </summary>
        protected void ddl_forms_SelectedIndexChanged(object sender, EventArgs e)
        {
            string forms = ddl_forms.SelectedItem.Text;
            switch (forms)
            {
                case "All":
                    DisplayParentsOnPage();
                    break;
                case "Not All Done":
                    DisplayParentsOnPage();
                    break;
            }
        }

        /// <summary>
        /// The registration filter is read from ddl_reg.SelectedIndex inside
        /// GetParentsRegistrationProcessStatus and GetSpecificFamilyInfo when the grid rebuilds.
        /// </summary>
        protected void ddl_reg_SelectedIndexChanged(object sender, EventArgs e)
        {
            string reg = ddl_forms.SelectedItem.Text;
            switch (reg)
            {
                case "All":
                    DisplayParentsOnPage();
                    break;
                case "All Done":
                    DisplayParentsOnPage();
                    break;
                case "Not All Done":
                    DisplayParentsOnPage();
                    break;
            }
        }

        /// <summary>
        /// Load-on-demand for the parent combo. The typed text passes through
        /// Common_thread_safe.StringCleaner before LoadContacts puts it into LIKE patterns, and at
        /// most 150 matches come back, with ParentFullName as text and FamRefNum as value.
        /// </summary>
        protected void wc_parent_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            string limit = "LIMIT ";
            short num = 150;
            limit += num.ToString();
            DataTable dt = LoadParents(limit, Common_thread_safe.StringCleaner(e.Text));

            wc_parent.DataTextField = "ParentFullName";
            wc_parent.DataValueField = "FamRefNum";
            wc_parent.DataSource = dt;
            wc_parent.DataBind();
        }

        /// <summary>
        /// A picked parent is added to the list box. The combo is then cleared and disabled until
        /// that entry is removed, so parents are added one at a time. The rebuild makes
        /// GetSQLFilter add "c.FamRefNum IN (...)" with the picks.
        /// </summary>
        protected void wc_parent_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string value = wc_parent.SelectedValue;

            if (value != "")
            {
                ListItem item = new ListItem();
                item.Value = value;
                item.Text = wc_parent.Text;
                lbox_parent_sub.Items.Add(item);
                lbox_parent_sub.DataBind();
            }

            wc_parent.Text = "";
            wc_parent.Enabled = false;
            DisplayParentsOnPage();

        }


        /// <summary>
        /// Clicking a picked parent removes it. A new ListItem with the same Value and Text finds
        /// the entry because ListItem equality compares those two properties. The grid is not
        /// rebuilt here.
        /// </summary>
        protected void lbox_parent_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem item = new ListItem();
            item.Value = lbox_parent_sub.SelectedItem.Value;
            item.Text = lbox_parent_sub.SelectedItem.Text;
            lbox_parent_sub.Items.Remove(item);
            wc_parent.Enabled = true;
        }

        /// <summary>
        /// Load-on-demand for the student combo, limited to 150 rows after StringCleaner, with
        /// FullName as text and StudentID as value. The grade narrowing in LoadStudents happens
        /// after that limit.
        /// </summary>
        protected void wc_students_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            string limit = "LIMIT ";
            short num = 150;
            limit += num.ToString();
            DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text));

            wc_students.DataTextField = "FullName";
            wc_students.DataValueField = "StudentID";
            wc_students.DataSource = dt;
            wc_students.DataBind();
        }

        /// <summary>
        /// The picked StudentID goes into lbox_student_sub, and the combo is disabled until that
        /// entry is removed. The rebuild restricts families to those with a picked student through
        /// "s.StudentID IN (...)".
        /// </summary>
        protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string value = wc_students.SelectedValue;

            if (value != "")
            {
                ListItem item = new ListItem();
                item.Value = value;
                item.Text = wc_students.Text;
                lbox_student_sub.Items.Add(item);
                lbox_student_sub.DataBind();
            }

            wc_students.Text = "";
            wc_students.Enabled = false;
            DisplayParentsOnPage();
        }

        /// <summary>
        /// This removes the clicked student pick by value and text match and re-enables the combo.
        /// The grid keeps its old rows until another filter change rebuilds it.
        /// </summary>
        protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem item = new ListItem();
            item.Value = lbox_student_sub.SelectedItem.Value;
            item.Text = lbox_student_sub.SelectedItem.Text;
            lbox_student_sub.Items.Remove(item);
            wc_students.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Builds the AND clauses that GetMainFamilyDataTable appends to its WHERE, and that
        /// GetSpecificFamilyInfo(0) reuses. Each fragment starts with "AND" and ends with a space
        /// so they can be chained.
        /// </summary>
        protected string GetSQLFilter()
        {
            string sqlFilter;
            string grade_selected = ddl_grades.SelectedValue;

            // Every grade branch requires s.IsMember = 1. Only "All" adds the grade-98 exclusion,
            // while a specific grade pins the grade instead.
            if (grade_selected == "All")
            {
                sqlFilter = "AND s.IsMember = 1 AND s.Grade <> 98 ";
            }
            else
            {
                if (grade_selected.Contains("K"))
                {
                    string kindgarten_code = grade_selected.Substring(1, 1);
                    sqlFilter = "AND s.IsMember = 1 AND s.Grade = 0 AND s.KindergartenGroup = '" + kindgarten_code + "' ";
                }
                else
                {
                    sqlFilter = "AND s.IsMember = 1 AND s.Grade = " + grade_selected + " ";
                }
            }

            //handle students
            if (ddl_students.SelectedItem.Text == "By Random")
            {
                // Student picks count only while the students dropdown is on "By Random". With an
                // empty pick list, no student restriction is added at all.
                string studentID;
                string studentList = "";

                if (lbox_student_sub.Items.Count > 0)
                {
                    for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                    {
                        long numeric_student_id;
                        // TryParse turns a non-numeric value into 0, so the IN list holds only
                        // digits. For example, the picks "1042" and "x" give "1042,0".
                        long.TryParse(lbox_student_sub.Items[i].Value, out numeric_student_id);
                        studentID = numeric_student_id.ToString();
                        studentList += studentID + ",";
                    }

                    // remove the last comma in case there is a trailing comma
                    studentList = studentList.Remove(studentList.Length - 1, 1);

                    // Count > 0 guarantees the list had a trailing comma to strip, so the IN list
                    // is never empty.
                    sqlFilter += "AND s.StudentID IN (" + studentList + ") ";
                }
            }

            //handle advisors
            if (ddl_advisor.SelectedItem.Text != "All")
            {
                string val = ddl_advisor.SelectedValue;

                // The advisor value is the TeacherNumber bound in LoadAdvisorDDL. It is compared
                // against the student's HomeRoom.
                sqlFilter += "AND s.HomeRoom = " + val + " ";
            }

            //handle parents
            if (ddl_parents.SelectedItem.Text == "By Random")
            {
                string parentID;
                string parentList = "";

                if (lbox_parent_sub.Items.Count > 0)
                {
                    for (int i = 0; i < lbox_parent_sub.Items.Count; i++)
                    {
                        long numeric_parent_id;
                        long.TryParse(lbox_parent_sub.Items[i].Value, out numeric_parent_id);
                        parentID = numeric_parent_id.ToString();
                        parentList += parentID + ",";
                    }

                    // remove the last comma in case there is a trailing comma
                    parentList = parentList.Remove(parentList.Length - 1, 1);

                    // Parent picks become a FamRefNum list built the same way, with a non-numeric
                    // value becoming 0.
                    sqlFilter += "AND c.FamRefNum IN (" + parentList + ") ";
                }
            }

            //handle balance
            if (ddl_balance.SelectedItem.Text == "Negative Fee")
            {
                // cfbv is the fee-balance view alias declared only in GetMainFamilyDataTable.
                // GetSpecificFamilyInfo looks for this text to turn off its own query.
                sqlFilter += "AND cfbv.Balance < 0 ";
            }

            return sqlFilter;
        }


        /// <summary>
        /// Specific Family Information
        /// </summary>
        /// <param name="FamRefNum"></param>
        /// <returns></returns>
        protected DataTable GetSpecificFamilyInfo(long FamRefNum)
        {
            // There are two modes. A non-zero FamRefNum returns member students in this building
            // with grade not 98 linked to that contact by RecordType 1. Zero returns filtered
            // students with no StuContactRef row, which back the synthetic family. Each student
            // row then gets its form counts, balances and second-primary flag from lookup tables.
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string student_contact_ref_table_name = "StuContactRef";
            string contacts_table_name = "Contacts";
            string kindergartengroups_table_name = "static_kindergartengroups";

            string query;
            DataTable dt;

            if (FamRefNum != 0)
            {
                query = "SELECT s.StuRefNum, s.FirstName, s.LastName, s.Grade AS StudentGradeLevel" +
                ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade" +
                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentFullName" +
                ", '$0.00' AS PerStudentLunchBalance, '$0.00' AS PerStudentFeeBalance, '0' AS FormsDone" +
                ", '' AS FormsDoneNames, '0' AS TotalForms, '' AS FormsNotDoneNames, 'False' AS IsSecondPrimaryContact" +
                " FROM " + students_table_name + " s" +
                " JOIN " + student_contact_ref_table_name + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + contacts_table_name + " c ON scr.FamRefNum = c.FamRefNum" +
                " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
                " WHERE s.LastName <> ''" +
                " AND s.FirstName <> ''" +
                " AND s.IsMember = 1" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                " AND scr.RecordType = 1" +
                " AND s.Grade <> 98" +
                " AND c.FamRefNum = " + FamRefNum.ToString() + ";";
            }
            else
            {
                // The same page filters as the family list are applied, so the synthetic family's
                // students match what the other filters show.
                string sqlFilter = GetSQLFilter();
                //limit for enrolled,not 'Adult' and search 'Significant Other'
                if (!sqlFilter.Contains("s.IsMember"))
                {
                    sqlFilter += " AND s.IsMember = 1";
                }
                if (!sqlFilter.Contains("s.Grade <> 98"))
                {
                    sqlFilter += " AND s.Grade <> 98";
                }

                // The negative-fee filter and any registration filter cannot be evaluated for
                // students without a contact. The whole filter is replaced with "AND 1=2", which
                // returns no rows. GetMainFamilyDataTable then leaves the synthetic family out.
                if (sqlFilter.Contains("cfbv.Balance") || ddl_reg.SelectedIndex != 0)
                {
                    
                    sqlFilter = " AND 1=2 ";
                }


                query = "SELECT s.StuRefNum, s.FirstName, s.LastName, s.Grade" +
                ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade" +
                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentFullName" +
                ", '$0.00' AS PerStudentLunchBalance, '$0.00' AS PerStudentFeeBalance, '0' AS FormsDone" +
                ", '' AS FormsDoneNames, '0' AS TotalForms, '' AS FormsNotDoneNames, 'False' AS IsSecondPrimaryContact" +
                " FROM " + students_table_name + " s" +
                " LEFT JOIN " + student_contact_ref_table_name + " scr ON s.StuRefNum = scr.StuRefNum" +
                " LEFT JOIN " + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum" +
                " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
                " WHERE s.LastName <> ''" +
                " AND s.FirstName <> ''" +
                " AND s.IsMember = 1" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                sqlFilter +
                " AND s.StuRefNum NOT IN(SELECT sturefnum FROM stucontactref);";
            }

            dt = DataAccess.RunSqlQuerywithDataTable(query);

            // All four lookup tables are loaded on every call, including each expand of a single
            // family.
            DataTable dt_student_info = GetStudentFormData(); // all students
            DataTable dt_lunch_balance = GetStudentLunchBalances(); // all students
            DataTable dt_fee_balance = GetStudentFeeBalances(); // all students
            DataTable dt_primary_contacts = GetPrimaryContacts();

            foreach (DataRow dataRow in dt.Rows)
            {
                string stuRefNum = dataRow["StuRefNum"].ToString();
                string query_stuRefNum = "StuRefNum = '" + stuRefNum + "'";

                //check forms
                DataRow[] foundRows_forms;
                foundRows_forms = dt_student_info.Select(query_stuRefNum);

                if (foundRows_forms.Length > 0)
                {
                    int forms_completed = 0;
                    int forms_total = 0;
                    string forms_completed_names = "";
                    string forms_notdone_names = "";

                    // The rows passed in are this student's rows from GetStudentFormData, one per
                    // student-signature form that applies.
                    CheckStudentFormsFilledOut(foundRows_forms, out forms_completed, out forms_total, out forms_completed_names, out forms_notdone_names);

                    dataRow["FormsDone"] = forms_completed;
                    dataRow["TotalForms"] = forms_total;
                    dataRow["FormsDoneNames"] = forms_completed_names;
                    dataRow["FormsNotDoneNames"] = forms_notdone_names;
                    if (ddl_forms.SelectedIndex == 1 && forms_completed == forms_total)
                        dataRow["IsDisplay"] = 0;

                }


                //check lunchbalance
                DataRow[] foundRows_lunchbalance;
                foundRows_lunchbalance = dt_lunch_balance.Select(query_stuRefNum);

                if (foundRows_lunchbalance.Length > 0)
                {
                    // Only the first lunch row for the student is read. A student linked to
                    // several contacts appears more than once in GetStudentLunchBalances with the
                    // same StudentBalance.
                    double result = Convert.ToDouble(foundRows_lunchbalance[0]["StudentBalance"]);
                    string lunch_balance = string.Format("${0:f2}", result);

                    dataRow["PerStudentLunchBalance"] = lunch_balance;
                }

                //check feebalance
                DataRow[] foundRows_feebalance;
                foundRows_feebalance = dt_fee_balance.Select(query_stuRefNum);

                if (foundRows_feebalance.Length > 0)
                {
                    // For example, an AmountSum of -1250 becomes -12.5 and is shown as "$-12.50".
                    double result = Convert.ToDouble(foundRows_feebalance[0]["AmountSum"]) / 100; // div by 100 because penny format
                    string fee_balance = string.Format("${0:f2}", result);
                    dataRow["PerStudentFeeBalance"] = fee_balance.ToString();
                }

                //check if not primary contact (label occurs in expand)


                DataRow[] foundRows_PContacts;
                // GetPrimaryContacts lists RecordType 1 links with their FamilyNumber, and only
                // links other than FamilyNumber 1 are considered here. The flag is set when one of
                // them belongs to the family being expanded, and the expand view then shows "(2nd
                // Primary)".
                foundRows_PContacts = dt_primary_contacts.Select(query_stuRefNum + " AND FamilyNumber <> 1");
                if (foundRows_PContacts.Length > 0)
                {
                    //check if it matches the family we're at
                    bool isPrimaryNotFirst = false;

                    foreach (DataRow row in foundRows_PContacts)
                    {
                        if (Convert.ToInt64(row["FamRefNum"]) == FamRefNum)
                        {
                            isPrimaryNotFirst = true;
                            break;
                        }
                    }

                    //set the bool for checking
                    dataRow["IsSecondPrimaryContact"] = isPrimaryNotFirst;
                }

            } // end rows iteration

            return dt;
        }


        /******
         * GRID METHODS
         ******/


        // get the signature data of the forms that require a student signature
        protected DataTable GetStudentFormData()
        {
            // Produces one row per member student and student-signature form pair the form applies
            // to, with the student's signature date, or null if unsigned. The filter handling
            // mirrors GetFamilyFormsDataTable: the last non-empty filter wins and the course or
            // activity joins are added.
            string forms_table_name = SqlTableDefinitions.GetAYearTablename("Forms");
            string form_signatures_table_name = SqlTableDefinitions.GetAYearTablename("FormSignatures");
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            int yearspec = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            // The columns are filled by position, so their order must match the SELECT below:
            // StuRefNum, DbBuildingNumber, then StudentSignatureDate landing in SignatureDate,
            // then FormName.
            DataTable dt = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StuRefNum";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DbBuildingNumber";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SignatureDate";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FormName";
            dt.Columns.Add(dc);

            int criteria_buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            string query_parentfda = "SELECT stuRefNum" +
             ", '' AS ContactSignatureDate" +
             " FROM " + form_signatures_table_name +
             " WHERE 1=2;";

            DataTable dt_parentfda = DataAccess.RunSqlQuerywithDataTable(query_parentfda);

            DataAccess.RunSqlQuerywithDataTable(query_parentfda);

            // Only forms needing a student signature are read, so the expand view's counts cover
            // student signatures only. Contact signatures are counted in
            // CheckFamilyFormsFilledOut.
            string query_forms = "SELECT DISTINCT FormID" +
                " , BuildingNumber" +
                " , GradeFilter" +
                " , StudentFilter" +
                " , CourseFilter" +
                " , AdvisorFilter" +
                " , ActivityFilter" +
                " FROM " + forms_table_name +
                " WHERE IsStudentSignatureRequired = 1;";

            DataTable dt_forms = DataAccess.RunSqlQuerywithDataTable(query_forms);

            for (int i = 0; i < dt_forms.Rows.Count; i++)
            {
                string query_filter = "";
                string query_join = "";

                int form_id = Convert.ToInt32(dt_forms.Rows[i]["FormID"]);
                int form_BuildingNum = Convert.ToInt32(dt_forms.Rows[i]["BuildingNumber"]);
                string gradefilter = dt_forms.Rows[i]["GradeFilter"].ToString();
                string studentfilter = dt_forms.Rows[i]["StudentFilter"].ToString();
                string coursefilter = dt_forms.Rows[i]["CourseFilter"].ToString();
                string advisorfilter = dt_forms.Rows[i]["AdvisorFilter"].ToString();
                string activityfilter = dt_forms.Rows[i]["ActivityFilter"].ToString();


                //contact filters
                if (gradefilter != "")
                    query_filter = gradefilter;

                if (studentfilter != "")
                    query_filter = studentfilter;

                if (coursefilter != "")
                {
                    string schedules_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                    string courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", criteria_buildingNumber);

                    query_filter = coursefilter;
                    query_join = "JOIN " + schedules_table_name + " sg ON sg.StuRefNum = s.StuRefNum " +
                        "JOIN " + courses_table_name + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
                }

                if (advisorfilter != "")
                {
                    query_filter = advisorfilter;
                }

                //studnet filters
                if (activityfilter != "")
                {
                    string students_activities_table_name = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", criteria_buildingNumber);
                    string activities_districtShared_table_name = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

                    activityfilter = activityfilter.Replace("ad.AutoSequenceID", "sas.ActivityCodeSequenceID");

                    query_filter = activityfilter;
                    query_join = "JOIN " + students_activities_table_name + " sas" +
                        " ON s.StuRefNum = sas.StuRefNum" +
                        " AND sas.Year = " + yearspec.ToString() + " ";
                }

                // DISTINCT collapses duplicates that the course or activity joins produce when a
                // student matches several sections or activities for the same form.
                string query_students = "SELECT DISTINCT s.StuRefNum, s.DbBuildingNumber, fs.StudentSignatureDate, f.FormName" +
                " FROM " + students_table_name + " s" +
                " LEFT JOIN " + form_signatures_table_name + " fs ON s.StuRefNum = fs.StuRefNum AND fs.FormID = " + form_id + " " +
                query_join +
                " JOIN " + forms_table_name + " f ON f.FormID = " + form_id + " ";

                // The SQL has no building condition. The only building limit is the check below,
                // so a form with BuildingNumber 0 keeps students of every building.
                if (query_filter != "")
                {
                    query_students += "WHERE " + query_filter + " AND s.IsMember = 1 ";
                }
                else
                {
                    query_students += "WHERE s.IsMember = 1 ";
                }

                query_students += "ORDER BY s.StuRefNum;";

                DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(query_students);


                for (int j = 0; j < dt_students.Rows.Count; j++)
                {
                    // filter building number manually cause multi building a pain in the butt with sqldefinition

                    int bui_num = Convert.ToInt32(dt_students.Rows[j]["DbBuildingNumber"]);
                    // A row is kept when the form is unbound (0) or the student's building matches
                    // the form's building.
                    if (form_BuildingNum == bui_num || form_BuildingNum == 0)
                    {
                        DataRow newRow = dt_students.Rows[j];
                        dt.Rows.Add(newRow.ItemArray);
                    }
                }
            }

            //order by stuRefNum
            DataView dataView = dt.DefaultView;
            dataView.Sort = "StuRefNum DESC";
            DataTable sortedDT = dataView.ToTable();


            return sortedDT;
        }


        /// <summary>
        /// Each row is one form for one student. Example: rows (Consent, signed) and (Photo, null)
        /// give 1 of 2, with the signed list "Consent" and the unsigned list "Photo".
        /// </summary>
        protected void CheckStudentFormsFilledOut(DataRow[] dr_forms, out int forms_completed, out int total_forms, out string forms_completed_names, out string forms_not_done_names)
        {
            forms_completed = 0;
            total_forms = 0;
            forms_completed_names = "";
            forms_not_done_names = "";

            foreach (DataRow row_form in dr_forms)
            {
                // DBNull prints as an empty string, and Trim also treats whitespace-only dates as
                // not signed.
                string sig_date_student = row_form["SignatureDate"].ToString().Trim();
                string form_name = row_form["FormName"].ToString().Trim();

                if (!string.IsNullOrEmpty(sig_date_student))
                {
                    forms_completed += 1;
                    forms_completed_names += form_name + ",";
                }
                else
                {
                    forms_not_done_names += form_name + ",";
                }

                total_forms += 1;
            } //end formData Iteration

            if (!string.IsNullOrEmpty(forms_completed_names))
            {
                forms_completed_names = forms_completed_names.Substring(0, forms_completed_names.Length - 1);
            }

            if (!string.IsNullOrEmpty(forms_not_done_names))
            {
                forms_not_done_names = forms_not_done_names.Substring(0, forms_not_done_names.Length - 1);
            }

        }



        /// <summary>
        /// Uses the same two-part query as the building branch of GetFamilyLunchDatatable, but
        /// without the IsMember filter, and returns the rows unflattened. GetSpecificFamilyInfo
        /// reads only StuRefNum and StudentBalance.
        /// </summary>
        protected DataTable GetStudentLunchBalances()
        {
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string s_lunch_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string s_lunchbalance_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
            string contacts_table_name = "Contacts";
            string student_contact_ref_table_name = "StuContactRef";
            string contacts_phones_table_name = "ContactsPhones";
            string kindergartengroups_table_name = "static_kindergartengroups";
            string family_lunch_balance_table_name = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");

            string buildingnum_filter = "";

            // The building number is always applied here, whether or not the user is at district
            // level. It restricts both the linked-contact part and the unlinked-student part.
            buildingnum_filter = "AND s.DbBuildingNumber = '" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "' ";
            string query_filter = "WHERE s.DbBuildingNumber = '" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "' ";

            string query;


            query = "SELECT c.FamRefNum" +
          ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
          ", c.LastName AS ContactLastName" +
          ", c.FirstName AS ContactFirstName" +
          ", p.number AS Phone" +
          ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance" +
          ", s.IsMember, s.StudentID, s.StuRefNum, s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
          ", (CASE WHEN s.Grade = 98 THEN 'A'" +
          "  ELSE sl.LunchStatus END) AS LunchStatus" +
          ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
          ", s.Grade" +
          ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
          ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
          ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
          ", 0.0 AS CalculatedBalance" +
          " FROM " + contacts_table_name + " c" +
          " LEFT JOIN " + contacts_phones_table_name + " p ON p.FamRefNum = c.FamRefNum AND p.id = (SELECT ID FROM " + contacts_phones_table_name + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1)" +
          " JOIN " + student_contact_ref_table_name + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7" +
          " JOIN " + students_table_name + " s ON scr.StuRefNum = s.StuRefNum" +
          " LEFT JOIN " + family_lunch_balance_table_name + " clb ON clb.FamRefNum = c.FamRefNum" +
          " LEFT JOIN " + s_lunch_table_name + " sl ON sl.StuRefNum = s.StuRefNum" +
          " LEFT JOIN " + s_lunchbalance_table_name + " slb ON slb.StuRefNum = s.StuRefNum" +
          " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
          query_filter +
          "UNION " + //this is all about getting students, because some don't have contacts cause of primary contact number 1
          " SELECT 0 AS FamRefNum" +
          ", '' AS ContactName" + //this student doesn't have a parent imported
          ", '' AS ContactLastName" +
          ", '' AS ContactFirstName" +
          ", '' AS Phone" +
          ", 0.00 AS ContactBalance" +
          ", s.IsMember, s.StudentID, s.StuRefNum, s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
          ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
          ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
          ", s.Grade" +
          ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
          ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
          ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
          ", 0.0 AS CalculatedBalance" +
          " FROM " + students_table_name + " s" +
          " LEFT JOIN " + s_lunch_table_name + " sl ON sl.StuRefNum = s.StuRefNum" +
          " LEFT JOIN " + s_lunchbalance_table_name + " slb ON slb.StuRefNum = s.StuRefNum" +
          " JOIN " + kindergartengroups_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
          " WHERE s.StuRefNum NOT IN" +
          " (SELECT StuRefNum FROM " + student_contact_ref_table_name + " WHERE RecordType = 7) " +
          buildingnum_filter + "ORDER BY FamRefNum;";

            return DataAccess.RunSqlQuerywithDataTable(query);
        }


        /// <summary>
        /// Groups the non-deleted fee transactions per student. AmountSum is the signed sum in
        /// cents. GetSpecificFamilyInfo reads only AmountSum from each group.
        /// </summary>
        protected DataTable GetStudentFeeBalances()
        {
            string student_fee_table_name = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

            string query = "SELECT COUNT(AutoSequenceID) AS RecordCount, SUM(Amount) AS AmountSum, StuRefNum, TransactionDate, Amount, FeeStatus, TransactionType, CheckNumber"
            + " FROM " + student_fee_table_name
            + " WHERE IsBeenDeleted = 0 GROUP BY StuRefNum ORDER BY StuRefNum ASC;";


            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            return dt;
        }

        /// <summary>
        /// Lists the RecordType 1 links of member students in this building, with FamilyNumber.
        /// GetSpecificFamilyInfo uses it to detect when the expanded family is a non-first primary
        /// contact.
        /// </summary>
        protected DataTable GetPrimaryContacts()
        {
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string student_contact_ref_table_name = "StuContactRef";
            string contacts_table_name = "Contacts";

            string query = "SELECT scr.FamilyNumber, c.FamRefNum, s.StuRefNum, scr.RecordType FROM " +
                students_table_name + " s" +
                " JOIN " + student_contact_ref_table_name + " scr ON scr.StuRefNum = s.StuRefNum AND s.IsMember = 1 AND scr.RecordType = 1" +
                " JOIN " + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum" +
                " WHERE s.LastName <> ''" +
                " AND s.FirstName <> ''" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            return dt;

        }


        #endregion
        //-----------------------------------------------------------------



        // ----------------------------------------------------------------------
        #region Emails
        //----------------------------------------------------------------------
        /// <summary>
        /// This method will open the email dialog for the selected group of parents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        protected void btn_email_selected_group(Object sender, EventArgs e)
        {
            // The clicked LinkButton's ID chooses the recipient list. An ID not in the switch
            // leaves an empty table, and the dialog then opens with its fields disabled.
            string email_control = ((LinkButton)sender).ID;
            DataTable dt = new DataTable();
            string emailSubject = "";
            // The school-year label joins the session year and the next year with a hyphen,
            // N-(N+1), and is used in the subject lines.
            string curr_startyear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString();
            string curr_endyear = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

            string addedTocurrYear = curr_startyear + "-" + curr_endyear;

            switch (email_control)
            {
                case "lb_email_done":
                    dt = LoadParentsFinished();
                    emailSubject = "Thank You For Completing the " + addedTocurrYear + " Registration Process";
                    break;
                case "lb_email_not_done":
                    dt = LoadParentsNotFinished();
                    emailSubject = "" + addedTocurrYear + " Registration Process Not Complete";
                    break;
                // The filtered list is exactly the grid's current table, so the recipients follow
                // every active filter. The subject is left empty for the user to type.
                case "lb_email_filtered_to":
                    dt = LoadParentsFilteredTo();
                    break;
            }


            string sendTo = "";
            string parentDesc = "";


            if (dt.Rows.Count != 0)
            {
                foreach (DataRow dataRow in dt.Rows)
                {
                    string email_add = dataRow["ParentEmail"].ToString();
                    string parentName = dataRow["ParentFullName"].ToString();
                    // don't add duplicate email to the line                                                                                                           
                    if (!string.IsNullOrEmpty(email_add) && (!sendTo.Contains(email_add.Trim())))
                    {
                        // Duplicate checking is a substring search over the text gathered so far.
                        // An address contained in one already added is also skipped, and families
                        // with an empty ParentEmail are skipped.
                        parentDesc += "\"" + parentName + "\", ";
                        sendTo += email_add + ",";
                    }

                }

            }

            txt_email_subject.Text = emailSubject;

            btn_send_email.Enabled = false;

            // With no recipients, the dialog opens with its input fields disabled and the hidden
            // recipient list cleared.
            if (sendTo == "")
            {
                txt_reply_to_address.Enabled = false;
                txt_email_subject.Enabled = false;
                txt_email_body.Enabled = false;

                txt_cc.Enabled = false;
                txt_bcc.Enabled = false;

                lbl_parents_data.Text = "";
                hdn_email_to.Value = "";
            }
            else
            {
                 //Remove the comma at the end        
                parentDesc = parentDesc.Remove(parentDesc.Length - 2, 2);                
                // The ", " after the last quoted name has been removed. The visible name list is
                // cut to 600 characters with a marker, while hdn_email_to keeps every address.
                if(parentDesc.Length > 600)
                {
                    parentDesc = parentDesc.Substring(0, 600);
                    parentDesc += "....and more....";
                }
                lbl_parents_data.Text = parentDesc;

                // The trailing comma is dropped. btn_send_email_Click splits this hidden field on
                // commas to add each parent as Bcc.
                sendTo = sendTo.Remove(sendTo.Length - 1, 1);
                hdn_email_to.Value = sendTo;

                txt_reply_to_address.Enabled = true;
                txt_email_subject.Enabled = true;
                txt_email_body.Enabled = true;
                txt_cc.Enabled = true;
                txt_bcc.Enabled = true;
            }


            // The modal popup opens whether or not any recipients were found.
            mpe_email.Show();
        }


        /// <summary>
        /// Returns families with a member, non-grade-98 student in this building registered on or
        /// after January 1 of the session year. Families with any such student unregistered are
        /// excluded. For example, a family with one registered and one unregistered child is left
        /// out.
        /// </summary>
        protected DataTable LoadParentsFinished()
        {
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string student_contact_ref_table_name = "StuContactRef";
            string contacts_table_name = "Contacts";
            int curr_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);


            string query = " SELECT c.FamRefNum, CONCAT(c.LastName, ', ', c.FirstName) AS ParentFullName, IFNULL(c.Email,'') AS ParentEmail" +
            " FROM " + contacts_table_name + " c" +
            " JOIN " + student_contact_ref_table_name + " scr ON scr.FamRefNum = c.FamRefNum" +
            " JOIN " + students_table_name + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1" +
            " WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.LastStuRegistrationDate >= '"+ curr_year.ToString() +"-01-01'" +
            " AND c.FamRefNum NOT IN (" +
            " SELECT c.FamRefNum" +
            " FROM " + contacts_table_name + " c" +
            " JOIN " + student_contact_ref_table_name + " scr ON scr.FamRefNum = c.FamRefNum" +
            " JOIN " + students_table_name + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1" +
            " WHERE s.IsMember = 1 AND s.Grade <> 98 AND (s.LastStuRegistrationDate < '" + curr_year.ToString() + "-01-01'" +
            " OR s.LastStuRegistrationDate IS NULL) AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "" +
            " GROUP BY c.FamRefNum ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName" +
             ") AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
            " GROUP BY c.FamRefNum ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";

            return DataAccess.RunSqlQuerywithDataTable(query);
        }

        /// <summary>
        /// Returns families with at least one member, non-grade-98 student in this building whose
        /// registration date is before January 1 of the session year, or null. The email dialog and
        /// the registration filter in GetParentsRegistrationProcessStatus both use this list.
        /// </summary>
        protected DataTable LoadParentsNotFinished()
        {
            string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string student_contact_ref_table_name = "StuContactRef";
            string contacts_table_name = "Contacts";
            int curr_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            // IFNULL turns a missing email into '', which the email loop skips.
            string query = " SELECT c.FamRefNum, CONCAT(c.LastName, ', ', c.FirstName) AS ParentFullName, IFNULL(c.Email,'') AS ParentEmail" +
            " FROM " + contacts_table_name + " c" +
            " JOIN " + student_contact_ref_table_name + " scr ON scr.FamRefNum = c.FamRefNum" +
            " JOIN " + students_table_name + " s ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1" +
            " WHERE s.IsMember = 1 AND s.Grade <> 98 AND (s.LastStuRegistrationDate < '" + curr_year.ToString() + "-01-01'" +
            " OR s.LastStuRegistrationDate IS NULL) AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "" +
            " GROUP BY c.FamRefNum ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;";
            return DataAccess.RunSqlQuerywithDataTable(query);
        }

        protected DataTable LoadParentsFilteredTo()
        {
            // This is the same filtered table the grid shows. The synthetic no-contact family
            // carries an empty ParentEmail and is skipped.
            DataTable dt = GetParentsRegistrationProcessStatus();
            return dt;
        }

        protected void btn_send_email_Click(object sender, EventArgs e)
        {

            // 0. get info for the email setup
            string CurrentUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            // The topic names the page in the log entry written at the end.
            string SenderTopic = "Progress Dashboard";


            string BuildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            string BuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
             string curr_startyear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString();
            string curr_endyear = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

            string addedTocurrYear =  curr_startyear + "-" + curr_endyear;

            // send the email data
            string sendTo_email = hdn_email_to.Value;
            string replyTo_email = txt_reply_to_address.Text;
            string subject = txt_email_subject.Text;

            string body = txt_email_body.Text;
            // The body is sent as HTML, so typed line breaks are turned into <br> tags.
            body = body.Replace("\n", "<br>");

            //inject portal link
            string[] sp_url = HttpContext.Current.Request.Url.Host.Split('.');
            // The portal address is built from the first dot-separated label of the current
            // request's host name.
            string domain_name_pp = "https://" + sp_url[0] + ".schoolportal.example";

            // The portal link is appended only when a HEAD request to the portal address returns
            // 200. If the portal cannot be reached, the message goes out without the link.
            if (DoesURLExist(domain_name_pp))
            {
                domain_name_pp = domain_name_pp + "/Parent";
                body += "<table><tr><td>Please follow the link to login and continue the process.</td></tr>" +
                   "<tr><td><a href='" + domain_name_pp + "'>Parent Registration Process</a>";
            }

            // 2. update the sender email address if comes from school or district
            DataRow SettingInformation = PrireTia.Common.LoadAdminSettings().Rows[0];

            string SendFromEmailAddress = SettingInformation["SendFromEmailAddress"].ToString();
            // If the admin setting is not a valid address, the user's reply-to address becomes the
            // sender.
            if (Common_thread_safe.IsValidEmailAddress(SendFromEmailAddress) == false)
                SendFromEmailAddress = replyTo_email;

            string attachmentName = "";
            string attachmentName2 = "";

            bool IsBodyHtml_parenti = true;

            string response = "";
            string error_message = "";

            // Two messages are built. mm goes to the parents as Bcc with no To address, and mm2
            // sends a copy To the reply-to address. Both get the same Cc and Bcc lists, so those
            // addresses appear on both.
            MailMessage mm = new MailMessage();


            // cc and bcc
            if (txt_cc.Text != "")
            {
                string cc = txt_cc.Text;

                string[] cc_email = cc.Split(',');
                foreach (var cc_single in cc_email)
                {
                    string cc_single_email = cc_single.ToString();

                    // Each comma-separated entry is validated after trimming. Invalid entries are
                    // dropped without a message.
                    if (Common_thread_safe.IsValidEmailAddress(cc_single_email.Trim()))
                    {
                        mm.CC.Add(cc_single_email);
                    }
                }
            }

            if (txt_bcc.Text != "")
            {
                string bcc = txt_bcc.Text;

                string[] bcc_email = bcc.Split(',');
                foreach (var bcc_single in bcc_email)
                {
                    string bcc_single_email = bcc_single.ToString();

                    if (Common_thread_safe.IsValidEmailAddress(bcc_single_email.Trim()))
                    {
                        mm.Bcc.Add(bcc_single_email);
                    }
                }
            }

            mm.From = new MailAddress(SendFromEmailAddress, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(BuildingNumber)));

            // MailAddressCollection.Add throws on an empty or malformed reply-to string. That
            // happens before anything is sent.
            mm.ReplyToList.Add(replyTo_email);
            mm.Subject = subject;
            mm.Body = body;
            mm.IsBodyHtml = IsBodyHtml_parenti;
            mm.Priority = MailPriority.Normal;

            // bcc to recipients

            if (!string.IsNullOrEmpty(sendTo_email))
            {
                // The parents from the hidden field are added as Bcc, so no parent sees another
                // parent's address. Invalid entries are skipped.
                string[] st_emails = sendTo_email.Split(',');
                foreach (var r in st_emails)
                {
                    string resp = r.ToString();

                    if (Common_thread_safe.IsValidEmailAddress(resp.Trim()))
                    {
                        mm.Bcc.Add(resp);
                    }
                }
            }

            MailMessage mm2 = new MailMessage(); //contains "to" email

            // cc and bcc
            if (txt_cc.Text != "")
            {
                string cc = txt_cc.Text;

                string[] cc_email = cc.Split(',');
                foreach (var cc_single in cc_email)
                {
                    string cc_single_email = cc_single.ToString();

                    if (Common_thread_safe.IsValidEmailAddress(cc_single_email.Trim()))
                    {
                        mm2.CC.Add(cc_single_email);
                    }
                }
            }

            if (txt_bcc.Text != "")
            {
                string bcc = txt_bcc.Text;

                string[] bcc_email = bcc.Split(',');
                foreach (var bcc_single in bcc_email)
                {
                    string bcc_single_email = bcc_single.ToString();

                    if (Common_thread_safe.IsValidEmailAddress(bcc_single_email.Trim()))
                    {
                        mm2.Bcc.Add(bcc_single_email);
                    }
                }
            }

            mm2.From = new MailAddress(SendFromEmailAddress, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(BuildingNumber)));

            mm2.ReplyToList.Add(replyTo_email);
            // This copy uses the reply-to address as its only To recipient and does not carry the
            // parent list.
            mm2.To.Add(replyTo_email);
            mm2.Subject = subject;
            mm2.Body = body;
            mm2.IsBodyHtml = IsBodyHtml_parenti;
            mm2.Priority = MailPriority.Normal;

            // The cap is 20,000,000 bytes across both uploads. For example, 12,000,000 plus
            // 9,000,000 gives 21,000,000, which exceeds it.
            float maxFileLimit = 20000000;
            float currFileBytes = 0;

            // attachments
            if (FileUpload1.HasFile)
            {
                currFileBytes = currFileBytes + FileUpload1.PostedFile.ContentLength;

                attachmentName = Path.GetFileName(FileUpload1.PostedFile.FileName);
                // The Attachment wraps the uploaded stream under the client's file name. The same
                // Attachment object is placed on both messages.
                Attachment inlineResume = new Attachment(FileUpload1.FileContent, attachmentName);

                mm.Attachments.Add(inlineResume);
                mm2.Attachments.Add(inlineResume);
            }
            if (FileUpload2.HasFile)
            {
                currFileBytes = currFileBytes + FileUpload2.PostedFile.ContentLength;

                attachmentName2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
                Attachment inlineResume2 = new Attachment(FileUpload2.FileContent, attachmentName2);

                mm.Attachments.Add(inlineResume2);
                mm2.Attachments.Add(inlineResume2);
            }

            // The size is checked after the attachments are built but before either send. An
            // oversized upload returns with an alert, and nothing is sent or logged.
            if (currFileBytes > maxFileLimit)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
                return;
            }

            // The copy to the reply-to address is sent first. The alert and the logged status
            // below reflect only the result for mm.
            PrireTia.Common.SendEmail(mm2, ref error_message);

            // 3. send email
            if (!PrireTia.Common.SendEmail(mm, ref response))
            {
                // The error text from SendEmail is placed inside a JavaScript alert string.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + response + "'); </script>", false);
                response = ("Error:  " + response);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                response = "Successful";
            }

            // 4. log email 

            string description = "<table><tr><td><b>" + addedTocurrYear + " " + BuildingName + "(" + BuildingNumber.PadLeft(3, '0') + ")" + " Email sent from " + SenderTopic + " by user: </b>" + CurrentUserName + ". " + "</td></tr>" +
            "<tr><td><b>" + "From:  " + "</b>" + replyTo_email + "</td></tr>" +
            "<tr><td><b>" + "Cc: " + "</b>" + txt_cc.Text + "</td></tr>" +
            "<tr><td><b>" + "Bcc: " + "</b>" + txt_bcc.Text + "</td></tr>" +
            "<tr><td><b>" + "Subject:  " + "</b>" + subject + "</td></tr>" +
            "<tr><td><b>" + "To:  " + "</b>" + sendTo_email + "</td></tr>" +
            "<tr><td><b>" + "Body:  " + "</b>" + body + "</td></tr>" +
            "<tr><td><b>" + "Status:  " + "</b>" + response + "</td></tr></table>";

            // The log entry holds the building number padded to three digits, the school-year
            // label, the HTML description and the user name.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((Int16)ApplicationLogTypes.ABT425_MessageTracker_EmailLog,
                BuildingNumber.PadLeft(3, '0'), addedTocurrYear, description, (Int16)(ZENRETIXLogActionTypes.SearchEmailSent), CurrentUserName);

        }


        #region Helpers
        /// <summary>
        /// Returns true only when a HEAD request to the URL answers 200. A failed connection or an
        /// error status makes GetResponse throw WebException, which yields false. Other exceptions
        /// are not caught here.
        /// </summary>
        private bool DoesURLExist(string url)
        {
            try
            {
                HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;
                webRequest.Method = "HEAD";

                HttpWebResponse webResponse;

                webResponse = webRequest.GetResponse() as HttpWebResponse;
                webResponse.Close();

                // The status code is still readable after Close because it was read into the
                // response object.
                return webResponse.StatusCode == HttpStatusCode.OK;
            }
            catch (WebException)
            {

                return false;
            }


        }
        #endregion
        #endregion

        // ----------------------------------------------------------------------
        #region Controls
        //----------------------------------------------------------------------
        protected void btn_reset_Click(object sender, EventArgs e)
        {
            // Index 0 holds the 'All' item in every dropdown, because each Load method inserts it
            // there.
            ddl_advisor.SelectedIndex = 0;
            ddl_grades.SelectedIndex = 0;
            ddl_parents.SelectedIndex = 0;
            ddl_balance.SelectedIndex = 0;
            ddl_students.SelectedIndex = 0;
            ddl_forms.SelectedIndex = 0;
            ddl_reg.SelectedIndex = 0;

            ph_random_parent.Visible = false;
            ph_random_students.Visible = false;

            
            ddl_advisor.Enabled = true;
            ddl_grades.Enabled = true;
            ddl_parents.Enabled = true;
            ddl_balance.Enabled = true;
            ddl_students.Enabled = true;
            ddl_forms.Enabled = true;
            ddl_reg.Enabled = true;

            // Clearing both pick lists removes any student or parent restriction from GetSQLFilter
            // before the grid rebuilds.
            lbox_parent_sub.Items.Clear();
            lbox_student_sub.Items.Clear();
            DisplayParentsOnPage();
        }
        #endregion
    }
}
