/*
 * Imports gradebook results for a chosen reporting term into the current year and building's
 * tables, and sets up the page on first load. Page_Load checks the district login and privilege,
 * binds the term types and restores the last term choices from stored preferences.
 * btn_execute_Click runs the checked imports, clears the incoming standards and benchmark tables,
 * refreshes the output panel and saves the term choices back. The standards import turns the term
 * choice into a list of term labels and loads snapshots of existing and incoming rows. For each
 * teacher it builds DELETE, UPDATE and INSERT statements, runs them in batches of up to 500, and
 * binds all incoming rows to a repeater.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElsaVo;
using PrireTia;
using TelmeLio;
using GalmeNia;

public partial class tge_gradebook_entry : System.Web.UI.Page
{
    /// <summary>
    /// Page_Load shows either this panel or pnl_notindistrict, depending on the district login
    /// check.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected Panel pnl_update;
    /// <summary>
    /// These check boxes and cb_sb decide which imports btn_execute_Click runs; Page_Load leaves
    /// all of them unchecked.
    /// </summary>
    protected CheckBox cb_midterm_grades;
    protected CheckBox cb_grades;
    /// <summary>
    /// Holds cb_sb and is visible only when the building's standards-and-benchmarks license flag is
    /// set.
    /// </summary>
    protected PlaceHolder ph_sb;
    protected CheckBox cb_sb;
    protected DropDownList ddl_term_types;
    /// <summary>
    /// One radio list per term type; GetTermCodeListAlpha reads only the list that matches the
    /// selected term type.
    /// </summary>
    protected Panel pnl_terms;
    protected RadioButtonList rbl_Quarters;
    protected RadioButtonList rbl_Semesters;
    protected RadioButtonList rbl_Trimesters;
    protected RadioButtonList rbl_Weeks;
    protected RadioButtonList rbl_Summer;
    protected Button btn_execute;
    protected Button bnt_print;
    protected progress ucProgress;
    protected UpdatePanel update_panel_data;
    protected Panel pnl_main;
    /// <summary>
    /// ph_grades_output and ph_sb_output stay hidden until the matching import has run in
    /// btn_execute_Click.
    /// </summary>
    protected PlaceHolder ph_grades_output;
    protected Label lbl_processed;
    protected Repeater rpt_grades;
    protected PlaceHolder ph_sb_output;
    protected Label lbl_processed_standard_results;
    protected Repeater rpt_standards;
    protected Label lbl_processed_benchmarks_results;
    protected Repeater rpt_benchmarks;

/// <summary>
/// Setup runs only on the first request; on postbacks the controls keep their state from view
/// state.
/// </summary>
protected void Page_Load(object sender, EventArgs e)
    {
if (!IsPostBack)
        {
            // When LoggedIntoDistrict is true, the in-district panel is shown and the method
            // returns at once, so the license, privilege, binding and preference code below runs
            // only when the check returned false.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
bool lic_StdsAndBenchmarks = Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks;
            // Privilege 3 gates the page; Response.Redirect with one argument ends the request, so
            // nothing below it runs for an unauthorised user.
            if (CurrentUserSettings.GetCurrentUserPriv(3) == false) Response.Redirect("~/NotAuth.aspx");

            // Gives asynchronous postbacks 600 seconds, since a single import click can run many
            // batched transactions inside one partial postback.
            ScriptManager.GetCurrent(Page).AsyncPostBackTimeout = 600;
            ddl_term_types.DataSource = Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // Term types with values 1 and 17 are taken out of the list after binding, so they
            // cannot be chosen here.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
            cb_grades.Checked = false;
            cb_midterm_grades.Checked = false;
// cb_sb ends up unchecked on both branches; only the visibility of its placeholder depends on the
// license flag.
if (lic_StdsAndBenchmarks == true)
            {
ph_sb.Visible = true;
cb_sb.Checked = false;
            }
            else
            {
cb_sb.Checked = false;
ph_sb.Visible = false;
            }

ph_sb_output.Visible = false;
ph_grades_output.Visible = false;
            // Preference keys use schoolSpecsYear + 1; a missing session value converts to 0,
            // giving year 1. The defaults match cases in the term switches: type "4" selects
            // rbl_Quarters, whose default "4" maps to 'Yr','S1','Q1','T1','H1','H2'. rbl_Summer
            // gets no stored preference.
            ddl_term_types.SelectedValue = Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", "4");
            rbl_Semesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");
            ManageTerms();
        }
    }
/// <summary>
/// Builds the quoted term-label list that the standards queries place inside "Term IN (...)".
/// </summary>
protected string GetTermCodeListAlpha()
    {

// The term type picks the radio list that holds the term code: 4 quarters, 2 semesters, 8
// trimesters, 11 weeks, 35 summer. Any other type leaves term_code at 0. If the chosen list has no
// selection, SelectedItem is null and the conversion throws.
int term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
int term_code = 0;
        switch (term_type)
        {
            case 4:
                term_code = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                break;
            case 2:
                term_code = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                break;
            case 8:
                term_code = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                break;
            case 11:
                term_code = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                break;
            case 35:
                term_code = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                break;
        }

string termcodelist = "";
        // Maps the term code to quoted labels. For example, code 13 gives
        // 'Yr','S1','Q2','T2','H3'. Every list except summer includes 'Yr'. Codes 1 and 17 give
        // all sixteen labels, and an unmatched code, such as 0, returns "", so callers then build
        // an empty IN () clause.
        switch (term_code)
        {
            case 1:
            case 17:
                termcodelist = "'Yr','S1','S2','Q1','Q2','Q3','Q4','T1','T2','T3','H1','H2','H3','H4','H5','H6'";
                break;
            case 2:
                termcodelist = "'Yr','S1','Q1','Q2','T1','T2','H1','H2','H3'";
                break;
            case 3:
                termcodelist = "'Yr','S2','Q3','Q4','T2','T3','H4','H5','H6'";
                break;
            case 4:
                termcodelist = "'Yr','S1','Q1','T1','H1','H2'";
                break;
            case 5:
                termcodelist = "'Yr','S1','Q2','T1','T2','H2','H3'";
                break;
            case 6:
                termcodelist = "'Yr','S2','Q3','T2','T3','H4','H5'";
                break;
            case 7:
                termcodelist = "'Yr','S2','Q4','T3','H5','H6'";
                break;
            case 8:
                termcodelist = "'Yr','S1','Q1','Q2','T1','H1','H2'";
                break;
            case 9:
                termcodelist = "'Yr','S1','S2','Q2','Q3','T2','H3','H4'";
                break;
            case 10:
                termcodelist = "'Yr','S2','Q3','Q4','T3','H5','H6'";
                break;
            case 11:
                termcodelist = "'Yr','S1','Q1','T1','H1'";
                break;
            case 12:
                termcodelist = "'Yr','S1','Q1','Q2','T1','H2'";
                break;
            case 13:
                termcodelist = "'Yr','S1','Q2','T2','H3'";
                break;
            case 14:
                termcodelist = "'Yr','S2','Q3','T2','H4'";
                break;
            case 15:
                termcodelist = "'Yr','S2','Q3','Q4','T3','H5'";
                break;
            case 16:
                termcodelist = "'Yr','S2','Q4','T3','H6'";
                break;
            case 35:
                termcodelist = "'Smr'";
                break;
        }

return termcodelist;
    }

/// <summary>
/// Uses the same term selection as GetTermCodeListAlpha, so the two switches must be changed
/// together. It returns numeric codes instead of labels and passes the chosen term code back
/// through the out parameter. For example, code 2 gives "1,2,4,5,8,9,11,12,13,17".
/// </summary>
protected string GetTermCodeList(out int term_code)
    {
        int term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
term_code = 0;
        switch (term_type)
        {
            case 4:
                term_code = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
break;
            case 2:
                term_code = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
break;
            case 8:
                term_code = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
break;
            case 11:
                term_code = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
break;
            case 35:
                term_code = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
break;
        }

string termcodelist = "";
        // Every list except summer begins with 1 and ends with 17. Summer returns only "35", and
        // an unmatched code returns "" with term_code still set to that code.
        switch (term_code)
        {
            case 1:
            case 17:
                termcodelist = "1,2,3,4,5,6,7,8,10,11,12,13,14,15,16,17";
                break;
            case 2:
                termcodelist = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                termcodelist = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                termcodelist = "1,2,4,8,11,12,17";
                break;
            case 5:
                termcodelist = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                termcodelist = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                termcodelist = "1,3,7,10,15,16,17";
                break;
            case 8:
                termcodelist = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                termcodelist = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                termcodelist = "1,3,6,7,10,15,16,17";
                break;
            case 11:
                termcodelist = "1,2,4,8,11,17";
                break;
            case 12:
                termcodelist = "1,2,4,5,8,12,17";
                break;
            case 13:
                termcodelist = "1,2,5,9,13,17";
                break;
            case 14:
                termcodelist = "1,3,6,9,14,17";
                break;
            case 15:
                termcodelist = "1,3,6,7,10,15,17";
                break;
            case 16:
                termcodelist = "1,3,7,10,16,17";
                break;
            case 35:
                termcodelist = "35";
                break;

        }

return termcodelist;
    }

/// <summary>
/// Empties the four incoming standards and benchmark tables for the current year and building. All
/// rows go, whatever their term, and the four DELETE statements are joined into a single
/// RunNonQueryTransaction call.
/// </summary>
protected void DeleteIncomingTableData()
    {
        string theboss_Std_IncomingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults");
string theboss_StdCalc_IncomingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated");
string theboss_Bench_IncomingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
string theboss_BenchCalc_IncomingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated");

string sql = "DELETE FROM " + theboss_Std_IncomingTable + ";";
string sqlx = "DELETE FROM " + theboss_StdCalc_IncomingTable + ";";
string sqly = "DELETE FROM " + theboss_Bench_IncomingTable + ";";
string sqlz = "DELETE FROM " + theboss_BenchCalc_IncomingTable + ";";
DataAccess.RunNonQueryTransaction(sql + sqlx + sqly + sqlz);

}

protected void btn_execute_Click(object sender, EventArgs e)
    {
// Each checked option runs its own import. The grades and midterm imports share ph_grades_output,
// so either one makes it visible.
if (cb_grades.Checked == true)
        {
ImportGradebookGrades();
ph_grades_output.Visible = true;
        }

if (cb_midterm_grades.Checked == true)
        {
ImportGradebookMidtermGrades();
ph_grades_output.Visible = true;
        }

// DeleteIncomingTableData runs after both imports, so the standards import has read its incoming
// rows first. It then clears all incoming rows, including those outside the selected term, and a
// later run finds them gone.
if (cb_sb.Checked == true)
        {
ImportGradebookStandardResults();
ImportGradebookBenchmarkResults();
DeleteIncomingTableData();
ph_sb_output.Visible = true;
        }

// Refreshes the data UpdatePanel so that the output placeholders made visible above are rendered
// in the partial postback response.
update_panel_data.Update();
// Saves the same keys that Page_Load reads, even when no check box was ticked. The summer
// selection is not saved.
Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
    }

/// <summary>
/// Works in two passes over incoming data. Calculated results go into SB_StandardResultsCalculated
/// first, then raw results go into SB_StandardResults. Each incoming row replaces the other kind of
/// result for the same key. It finishes by binding the incoming rows to rpt_standards.
/// </summary>
protected void ImportGradebookStandardResults()
    {
// The SB_ tables are the targets and the Incoming_ tables are the sources; every name is resolved
// for the current year and building.
string theboss_Std_Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
string theboss_StdCalc_Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
string theboss_Std_IncomingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults");
string theboss_StdCalc_IncomingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated");

// An empty label list produces "Term IN ()" in all three queries below.
string termcodelist_alpha = GetTermCodeListAlpha();

// Snapshots of the existing target rows are read once and never refreshed, so both passes decide
// between delete, update and insert from the state before this import. Dates are formatted as
// mm/dd/yyyy so they match the incoming ResultDate strings in the Select filters.
DataTable theboss_results_tbl_normal = DataAccess.RunSqlQuerywithDataTable("SELECT Teacher , SubjectAreaID , StandardID , StandardInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , ResultID , Comment , Term , GradeLevel , Year , StuRefNum FROM " + theboss_Std_Table + " WHERE Term IN (" + termcodelist_alpha + ");");
DataTable theboss_results_tbl_calculated = DataAccess.RunSqlQuerywithDataTable("SELECT Teacher , SubjectAreaID , StandardID , StandardInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , IFNULL(ResultPercent, 0) AS ResultPercent , Comment , Term , GradeLevel , Year , StuRefNum FROM " + theboss_StdCalc_Table + " WHERE Term IN (" + termcodelist_alpha + ");");

// Incoming calculated rows for the term; IFNULL turns a missing percentage into 0, so the later
// integer conversion never sees DBNull.
DataTable gradebook_results_tbl_calculated = DataAccess.RunSqlQuerywithDataTable("SELECT TeacherName , SubjectAreaID , StandardID , StandardInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , IFNULL(ResultPercent, 0) AS ResultPercent , Comment , Term , GradeLevel , Year , StuRefNum FROM " + theboss_StdCalc_IncomingTable + " WHERE Term IN (" + termcodelist_alpha + ");");

// Statements are collected and flushed separately for each distinct teacher name, so no batch
// mixes rows from two teachers.
DataTable gradebook_teacherlist = Common_thread_safe.SelectDistinct(gradebook_results_tbl_calculated, new string[] { "TeacherName" });

for (int g = 0; g < gradebook_teacherlist.Rows.Count; g++)
        {
string sqly = "";
string sqlx = "";
string sqlz = "";

string loop_teachername = Convert.ToString(gradebook_teacherlist.Rows[g]["TeacherName"]);
string loop_teachername_quoted = Common_thread_safe.CleanDataTableSelectLiterals(loop_teachername);
string loop_teachername_safe = Common_thread_safe.StringCleaner(loop_teachername);

// The _quoted variants of values feed DataTable.Select filters, and the _safe variants are placed
// into the SQL text.
DataRow[] loop_gradebook_studentlist = gradebook_results_tbl_calculated.Select("TeacherName = '" + loop_teachername_quoted + "'");
foreach (DataRow dr in loop_gradebook_studentlist)
            {
string loop_gradebook_SubjectAreaID = Convert.ToString(dr["SubjectAreaID"]);
string loop_gradebook_StandardID = Convert.ToString(dr["StandardID"]);
string loop_gradebook_StandardInstanceID = Convert.ToString(dr["StandardInstanceID"]);
string loop_gradebook_ResultDate = Convert.ToString(dr["ResultDate"]);
int loop_gradebook_ResultPercent = Convert.ToInt32(dr["ResultPercent"]);
string loop_gradebook_Comment = Convert.ToString(dr["Comment"]);
string loop_gradebook_Term = Convert.ToString(dr["Term"]);
int loop_gradebook_GradeLevel = Convert.ToInt32(dr["GradeLevel"]);
int loop_gradebook_Year = Convert.ToInt32(dr["Year"]);
long loop_gradebook_StuRefNum = Convert.ToInt64(dr["StuRefNum"]);

string loop_gradebook_SubjectAreaID_quoted = Common_thread_safe.CleanDataTableSelectLiterals(loop_gradebook_SubjectAreaID);
string loop_gradebook_SubjectAreaID_safe = Common_thread_safe.StringCleaner(loop_gradebook_SubjectAreaID);
string loop_gradebook_StandardID_quoted = Common_thread_safe.CleanDataTableSelectLiterals(loop_gradebook_StandardID);
string loop_gradebook_StandardID_safe = Common_thread_safe.StringCleaner(loop_gradebook_StandardID);
string loop_gradebook_StandardInstanceID_safe = Common_thread_safe.StringCleaner(loop_gradebook_StandardInstanceID);
string loop_gradebook_Term_safe = Common_thread_safe.StringCleaner(loop_gradebook_Term);
string loop_gradebook_Comment_sql = "";

// Convert.ToString turns DBNull into "", so a missing or empty comment is written as SQL NULL and
// any other comment as a quoted string.
if (loop_gradebook_Comment != "")
                {
loop_gradebook_Comment_sql = "'" + Common_thread_safe.StringCleaner(loop_gradebook_Comment) + "'";
                }
                else
                {
loop_gradebook_Comment_sql = "NULL";
                }

// Matches on seven fields: subject area, standard, instance, date string, grade level, year and
// student. Both snapshots are searched with the same filter.
DataRow[] loop_results_studentlist_normal = theboss_results_tbl_normal.Select("SubjectAreaID = '" + loop_gradebook_SubjectAreaID_quoted + "' AND StandardID = '" + loop_gradebook_StandardID_quoted + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID + "' AND ResultDate = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString());
DataRow[] loop_results_studentlist_calculated = theboss_results_tbl_calculated.Select("SubjectAreaID = '" + loop_gradebook_SubjectAreaID_quoted + "' AND StandardID = '" + loop_gradebook_StandardID_quoted + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID + "' AND ResultDate = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString());

// The date is reformatted only after the lookups, because they compare the mm/dd/yyyy text; the
// reformatted value is used only in the SQL.
loop_gradebook_ResultDate = Common_thread_safe.ReformatDateForMySQL(loop_gradebook_ResultDate);

// A raw result with the same key is deleted, so the incoming calculated result stands alone for
// that student, standard and date.
if (loop_results_studentlist_normal.Length != 0)
                {
// Each statement ends with a marker instead of a semicolon; the batching code splits on the marker
// and adds the semicolons.
sqlx = sqlx + "DELETE FROM " + theboss_Std_Table + " WHERE SubjectAreaID = '" + loop_gradebook_SubjectAreaID_safe + "' AND StandardID = '" + loop_gradebook_StandardID_safe + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID_safe + "' AND Date = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString()  + "EndOfDeleteSQL";
                }

// An existing calculated row is overwritten with the incoming percent, teacher, comment and term;
// otherwise a new row is inserted.
if (loop_results_studentlist_calculated.Length != 0)
                {
sqlz = sqlz + "UPDATE " + theboss_StdCalc_Table + " SET ResultPercent = " + loop_gradebook_ResultPercent.ToString() + " , Teacher = '" + loop_teachername_safe + "' , Comment = " + loop_gradebook_Comment_sql + " , Term = '" + loop_gradebook_Term_safe + "' WHERE SubjectAreaID = '" + loop_gradebook_SubjectAreaID_safe + "' AND StandardID = '" + loop_gradebook_StandardID_safe + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID_safe + "' AND Date = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString() + "EndOfUpdateSQL";
                }
                else
                {
sqly = sqly + "INSERT INTO " + theboss_StdCalc_Table + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultPercent, Teacher, Comment, Term, GradeLevel, Year, StuRefNum) VALUES ('" + loop_gradebook_SubjectAreaID_safe + "', '" + loop_gradebook_StandardID_safe + "', '" + loop_gradebook_StandardInstanceID_safe + "', '" + loop_gradebook_ResultDate + "', " + loop_gradebook_ResultPercent.ToString() + ", '" + loop_teachername_safe + "', " + loop_gradebook_Comment_sql + ", '" + loop_gradebook_Term_safe + "', " + loop_gradebook_GradeLevel.ToString() + ", " + loop_gradebook_Year.ToString() + ", " + loop_gradebook_StuRefNum.ToString() +  ")EndOfInsertSQL";
                }

} //End of foreach (DataRow dr in loop_gradebook_studentlist)

// For each teacher the deletes run first, then the updates, then the inserts.
if (sqlx != "")
                {
string all_sql_queries = "";
// Splitting on the marker leaves one empty element after the last statement, which is why the loop
// stops at Length - 1.
string[] all_sql_queries_split = sqlx.Split(new string[] { "EndOfDeleteSQL" }, StringSplitOptions.None);
int all_sql_queries_split_count = 0;
for (int i = 0; i < all_sql_queries_split.Length - 1; i++)
                    {
all_sql_queries += all_sql_queries_split[i] + ";";
all_sql_queries_split_count = all_sql_queries_split_count + 1;
// Sends a batch every 500 statements. For example, 1203 statements go out as 500, 500 and then
// 203, each in one RunNonQueryTransaction call.
if (all_sql_queries_split_count >= 500)
                        {
if (all_sql_queries != "")
                            {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                            }
                        }
                    }
// Flushes whatever remains below 500 after the loop.
if (all_sql_queries_split_count > 0)
                    {
if (all_sql_queries != "")
                        {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                        }
                    }
                }

// Same batching applied to the UPDATE statements, which carry the "EndOfUpdateSQL" marker.
if (sqlz != "")
                {
string all_sql_queries = "";
string[] all_sql_queries_split = sqlz.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
int all_sql_queries_split_count = 0;
for (int i = 0; i < all_sql_queries_split.Length - 1; i++)
                    {
all_sql_queries += all_sql_queries_split[i] + ";";
all_sql_queries_split_count = all_sql_queries_split_count + 1;
if (all_sql_queries_split_count >= 500)
                        {
if (all_sql_queries != "")
                            {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                            }
                        }
                    }
if (all_sql_queries_split_count > 0)
                    {
if (all_sql_queries != "")
                        {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                        }
                    }
                }

// Same batching applied to the INSERT statements, which end in "EndOfInsertSQL" after the closing
// parenthesis.
if (sqly != "")
                {
string all_sql_queries = "";
string[] all_sql_queries_split = sqly.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
int all_sql_queries_split_count = 0;
for (int i = 0; i < all_sql_queries_split.Length - 1; i++)
                    {
all_sql_queries += all_sql_queries_split[i] + ";";
all_sql_queries_split_count = all_sql_queries_split_count + 1;
if (all_sql_queries_split_count >= 500)
                        {
if (all_sql_queries != "")
                            {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                            }
                        }
                    }
if (all_sql_queries_split_count > 0)
                    {
if (all_sql_queries != "")
                        {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                        }
                    }
                }


}
//End of For Loop for Teachers

//now scroll through all of the scores in the Incoming_Results tbl and add all of the scores that do not pre-exist in the current Student/Room/Standard/InstanceID/Date

DataTable gradebook_results_tbl = DataAccess.RunSqlQuerywithDataTable("SELECT TeacherName , SubjectAreaID , StandardID , StandardInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , ResultID , Comment , Term , GradeLevel , Year , StuRefNum FROM " + theboss_Std_IncomingTable + " WHERE Term IN (" + termcodelist_alpha + ");");

// Second pass: incoming raw rows for the term, grouped by teacher in the same way as the first
// pass. Lookups still use the snapshots taken before the first pass, so rows it wrote or deleted
// do not change these decisions.
DataTable gradebook_results_teacherlist = Common_thread_safe.SelectDistinct(gradebook_results_tbl, new string[] { "TeacherName" });

for (int g = 0; g < gradebook_results_teacherlist.Rows.Count; g++)
        {
string sqly = "";
string sqlx = "";
string sqlz = "";

string loop_teachername = Convert.ToString(gradebook_results_teacherlist.Rows[g]["TeacherName"]);
string loop_teachername_quoted = Common_thread_safe.CleanDataTableSelectLiterals(loop_teachername);
string loop_teachername_safe = Common_thread_safe.StringCleaner(loop_teachername);

DataRow[] loop_gradebook_studentlist = gradebook_results_tbl.Select("TeacherName = '" + loop_teachername_quoted + "'");
foreach (DataRow dr in loop_gradebook_studentlist)
            {
string loop_gradebook_SubjectAreaID = Convert.ToString(dr["SubjectAreaID"]);
string loop_gradebook_StandardID = Convert.ToString(dr["StandardID"]);
string loop_gradebook_StandardInstanceID = Convert.ToString(dr["StandardInstanceID"]);
string loop_gradebook_ResultDate = Convert.ToString(dr["ResultDate"]);
string loop_gradebook_ResultID = Convert.ToString(dr["ResultID"]);
string loop_gradebook_Comment = Convert.ToString(dr["Comment"]);
string loop_gradebook_Term = Convert.ToString(dr["Term"]);
int loop_gradebook_GradeLevel = Convert.ToInt32(dr["GradeLevel"]);
int loop_gradebook_Year = Convert.ToInt32(dr["Year"]);
long loop_gradebook_StuRefNum = Convert.ToInt64(dr["StuRefNum"]);

string loop_gradebook_SubjectAreaID_quoted = Common_thread_safe.CleanDataTableSelectLiterals(loop_gradebook_SubjectAreaID);
string loop_gradebook_SubjectAreaID_safe = Common_thread_safe.StringCleaner(loop_gradebook_SubjectAreaID);
string loop_gradebook_StandardID_quoted = Common_thread_safe.CleanDataTableSelectLiterals(loop_gradebook_StandardID);
string loop_gradebook_StandardID_safe = Common_thread_safe.StringCleaner(loop_gradebook_StandardID);
string loop_gradebook_StandardInstanceID_safe = Common_thread_safe.StringCleaner(loop_gradebook_StandardInstanceID);
string loop_gradebook_Term_safe = Common_thread_safe.StringCleaner(loop_gradebook_Term);

string loop_gradebook_ResultID_sql = "";
string loop_gradebook_Comment_sql = "";

// A missing or empty ResultID is written as SQL NULL; any other value is written as a quoted
// string.
if (loop_gradebook_ResultID != "")
                {
loop_gradebook_ResultID_sql = "'" + Common_thread_safe.StringCleaner(loop_gradebook_ResultID) + "'";
                }
                else
                {
loop_gradebook_ResultID_sql = "NULL";
                }

if (loop_gradebook_Comment != "")
                {
loop_gradebook_Comment_sql = "'" + Common_thread_safe.StringCleaner(loop_gradebook_Comment) + "'";
                }
                else
               {
loop_gradebook_Comment_sql = "NULL";
                }

DataRow[] loop_results_studentlist_normal = theboss_results_tbl_normal.Select("SubjectAreaID = '" + loop_gradebook_SubjectAreaID_quoted + "' AND StandardID = '" + loop_gradebook_StandardID_quoted + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID + "' AND ResultDate = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString());
DataRow[] loop_results_studentlist_calculated = theboss_results_tbl_calculated.Select("SubjectAreaID = '" + loop_gradebook_SubjectAreaID_quoted + "' AND StandardID = '" + loop_gradebook_StandardID_quoted + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID + "' AND ResultDate = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString());

// As in the first pass, the date is converted only after both Select lookups have used the
// mm/dd/yyyy form.
loop_gradebook_ResultDate = Common_thread_safe.ReformatDateForMySQL(loop_gradebook_ResultDate);

// A calculated result with the same key is deleted, so the incoming raw result replaces it.
if (loop_results_studentlist_calculated.Length != 0)
                {
sqlx = sqlx + "DELETE FROM " + theboss_StdCalc_Table + " WHERE SubjectAreaID = '" + loop_gradebook_SubjectAreaID_safe + "' AND StandardID = '" + loop_gradebook_StandardID_safe + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID_safe + "' AND Date = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString()  + "EndOfDeleteSQL";
                }

// An existing raw row gets the incoming ResultID, teacher, comment and term; otherwise a new raw
// row is inserted.
if (loop_results_studentlist_normal.Length != 0)
                {
sqlz = sqlz + "UPDATE " + theboss_Std_Table + " SET ResultID = " + loop_gradebook_ResultID_sql + " , Teacher = '" + loop_teachername_safe + "' , Comment = " + loop_gradebook_Comment_sql + " , Term = '" + loop_gradebook_Term_safe + "' WHERE SubjectAreaID = '" + loop_gradebook_SubjectAreaID_safe + "' AND StandardID = '" + loop_gradebook_StandardID_safe + "' AND StandardInstanceID = '" + loop_gradebook_StandardInstanceID_safe + "' AND Date = '" + loop_gradebook_ResultDate + "' AND GradeLevel = " + loop_gradebook_GradeLevel.ToString() + " AND Year = " + loop_gradebook_Year.ToString() + " AND StuRefNum = " + loop_gradebook_StuRefNum.ToString() + "EndOfUpdateSQL";
                }
                else
                {
sqly = sqly + "INSERT INTO " + theboss_Std_Table + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID, Teacher, Comment, Term, GradeLevel, Year, StuRefNum) VALUES ('" + loop_gradebook_SubjectAreaID_safe + "', '" + loop_gradebook_StandardID_safe + "', '" + loop_gradebook_StandardInstanceID_safe + "', '" + loop_gradebook_ResultDate + "', " + loop_gradebook_ResultID_sql + ", '" + loop_teachername_safe + "', " + loop_gradebook_Comment_sql + ", '" + loop_gradebook_Term_safe + "', " + loop_gradebook_GradeLevel.ToString() + ", " + loop_gradebook_Year.ToString() + ", " + loop_gradebook_StuRefNum.ToString() +  ")EndOfInsertSQL";
                }

} //End of foreach (DataRow dr in loop_gradebook_studentlist)

// Same 500-statement batching as in the first pass, run for deletes, then updates, then inserts.
if (sqlx != "")
                {
string all_sql_queries = "";
string[] all_sql_queries_split = sqlx.Split(new string[] { "EndOfDeleteSQL" }, StringSplitOptions.None);
int all_sql_queries_split_count = 0;
for (int i = 0; i < all_sql_queries_split.Length - 1; i++)
                    {
all_sql_queries += all_sql_queries_split[i] + ";";
all_sql_queries_split_count = all_sql_queries_split_count + 1;
if (all_sql_queries_split_count >= 500)
                        {
if (all_sql_queries != "")
                            {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                            }
                        }
                    }
if (all_sql_queries_split_count > 0)
                    {
if (all_sql_queries != "")
                        {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                        }
                    }
                }

if (sqlz != "")
                {
string all_sql_queries = "";
string[] all_sql_queries_split = sqlz.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
int all_sql_queries_split_count = 0;
for (int i = 0; i < all_sql_queries_split.Length - 1; i++)
                    {
all_sql_queries += all_sql_queries_split[i] + ";";
all_sql_queries_split_count = all_sql_queries_split_count + 1;
if (all_sql_queries_split_count >= 500)
                        {
if (all_sql_queries != "")
                            {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                            }
                        }
                    }
if (all_sql_queries_split_count > 0)
                    {
if (all_sql_queries != "")
                        {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                        }
                    }
                }

if (sqly != "")
                {
string all_sql_queries = "";
string[] all_sql_queries_split = sqly.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
int all_sql_queries_split_count = 0;
for (int i = 0; i < all_sql_queries_split.Length - 1; i++)
                    {
all_sql_queries += all_sql_queries_split[i] + ";";
all_sql_queries_split_count = all_sql_queries_split_count + 1;
if (all_sql_queries_split_count >= 500)
                        {
if (all_sql_queries != "")
                            {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                            }
                        }
                    }
if (all_sql_queries_split_count > 0)
                    {
if (all_sql_queries != "")
                        {
DataAccess.RunNonQueryTransaction(all_sql_queries);
all_sql_queries = "";
all_sql_queries_split_count = 0;
                        }
                    }
                }


}
//End of For Loop for Teachers

DataTable tbl_allofit = new DataTable();
// Merge adds the columns the empty table lacks, so tbl_allofit holds the columns of both tables.
// Calculated rows have DBNull in ResultID, and raw rows have DBNull in ResultPercent.
tbl_allofit.Merge(gradebook_results_tbl_calculated);
tbl_allofit.Merge(gradebook_results_tbl);

// The repeater lists every incoming row for the selected term, whether or not it changed any
// target row.
rpt_standards.DataSource = tbl_allofit;
rpt_standards.DataBind();
    }
}
