/*
 * Loads one student's per-period attendance for a day into the edit form, and supplies the queries
 * that find that attendance. The two row queries join the student, period attendance, day name,
 * reason and code tables into one row per student and day. Each row holds ten code descriptions,
 * ten reason line numbers and ten comments. LoadOneStudentData reads its row partly by column name
 * and partly by position, and positions 5 to 14 match the column order of those queries, so that
 * order must not change. Every numeric argument reaches SQL through ToSqlInteger. Each visible
 * control is set alongside a hidden field that holds the stored value, and rbl_select decides
 * whether the row describes one student or a list.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Transactions;
using ParentStudentMS.App_Code;
using TelmeLio;
using Telerik.Web.UI;
using System.Web.Services;

public partial class edit_period_attendance : System.Web.UI.Page
{
    #region METHODS
    /// <summary>
    /// Reads the row by name for the per-period codes, reasons and comments and for GeneralComment,
    /// and by position for the rest: column 1 holds a student ref or id list, column 2 the day,
    /// columns 5 to 14 the period code descriptions, and column 35 the day list in multiple mode.
    /// </summary>
    protected void LoadOneStudentData(DataRow dt_student_periods) //Load form with one student's data for a selected day.
    {
        // Read once at the start, but only used at the end to decide whether the date label is set
        // and which hidden id fields get values.
        String attSearch = rbl_select.SelectedValue; //determines which single options have date fields.
        enableListBoxes(); //reset all listboxes to default
        txt_search.Text = "";
        txt_find.Text = "";
        
        // In these parallel arrays, slot 0 is the all-day control and slots 1 to 10 are periods 0
        // to 9, so the loop below reaches period n at index n+1.
        RadListBox[] lbox_ampm = new RadListBox[11] { lbox_ampmAllDay, lbox_ampm0, lbox_ampm1, lbox_ampm2, lbox_ampm3,
                                                          lbox_ampm4, lbox_ampm5, lbox_ampm6, lbox_ampm7, lbox_ampm8, lbox_ampm9};
        DropDownList[] ddl_reason = new DropDownList[11] { ddl_reasonAllDay, ddl_reason0, ddl_reason1, ddl_reason2, ddl_reason3,
                                                          ddl_reason4, ddl_reason5, ddl_reason6, ddl_reason7, ddl_reason8, ddl_reason9};
        // Every reason is reset to "0" first, so the all-day reason, which nothing below reloads,
        // never keeps the previous student's value.
        ddl_reasonAllDay.SelectedValue = "0";//set them all blank
        ddl_reason0.SelectedValue = "0";
        ddl_reason1.SelectedValue = "0";
        ddl_reason2.SelectedValue = "0";
        ddl_reason3.SelectedValue = "0";
        ddl_reason4.SelectedValue = "0";
        ddl_reason5.SelectedValue = "0";
        ddl_reason6.SelectedValue = "0";
        ddl_reason7.SelectedValue = "0";
        ddl_reason8.SelectedValue = "0";
        ddl_reason9.SelectedValue = "0";

        //update ampmlistboxes to current value 
        h_lbox_ampm0.Value = Convert.ToString(dt_student_periods["0_code_desc"]);
        // These hidden fields only keep the stored descriptions. The visible listbox selections
        // are chosen later in the loop from columns 5 to 14, which hold the same descriptions.
        h_lbox_ampm1.Value = Convert.ToString(dt_student_periods["1_code_desc"]);
        h_lbox_ampm2.Value = Convert.ToString(dt_student_periods["2_code_desc"]);
        h_lbox_ampm3.Value = Convert.ToString(dt_student_periods["3_code_desc"]);
        h_lbox_ampm4.Value = Convert.ToString(dt_student_periods["4_code_desc"]);
        h_lbox_ampm5.Value = Convert.ToString(dt_student_periods["5_code_desc"]);
        h_lbox_ampm6.Value = Convert.ToString(dt_student_periods["6_code_desc"]);
        h_lbox_ampm7.Value = Convert.ToString(dt_student_periods["7_code_desc"]);
        h_lbox_ampm8.Value = Convert.ToString(dt_student_periods["8_code_desc"]);
        h_lbox_ampm9.Value = Convert.ToString(dt_student_periods["9_code_desc"]);

        //update reason dropddowns to current value
        h_ddl_reason0.Value = Convert.ToString(dt_student_periods["0_reason"]);
        // Each reason goes both to a hidden field, as the stored value, and to the visible
        // dropdown. A NULL reason from an unmatched join reaches both as an empty string through
        // Convert.ToString.
        ddl_reason0.SelectedValue = Convert.ToString(dt_student_periods["0_reason"]);
        h_ddl_reason1.Value = Convert.ToString(dt_student_periods["1_reason"]);
        ddl_reason1.SelectedValue = Convert.ToString(dt_student_periods["1_reason"]);
        h_ddl_reason2.Value = Convert.ToString(dt_student_periods["2_reason"]);
        ddl_reason2.SelectedValue = Convert.ToString(dt_student_periods["2_reason"]);
        h_ddl_reason3.Value = Convert.ToString(dt_student_periods["3_reason"]);
        ddl_reason3.SelectedValue = Convert.ToString(dt_student_periods["3_reason"]);
        h_ddl_reason4.Value = Convert.ToString(dt_student_periods["4_reason"]);
        ddl_reason4.SelectedValue = Convert.ToString(dt_student_periods["4_reason"]);
        h_ddl_reason5.Value = Convert.ToString(dt_student_periods["5_reason"]);
        ddl_reason5.SelectedValue = Convert.ToString(dt_student_periods["5_reason"]);
        h_ddl_reason6.Value = Convert.ToString(dt_student_periods["6_reason"]);
        ddl_reason6.SelectedValue = Convert.ToString(dt_student_periods["6_reason"]);
        h_ddl_reason7.Value = Convert.ToString(dt_student_periods["7_reason"]);
        ddl_reason7.SelectedValue = Convert.ToString(dt_student_periods["7_reason"]);
        h_ddl_reason8.Value = Convert.ToString(dt_student_periods["8_reason"]);
        ddl_reason8.SelectedValue = Convert.ToString(dt_student_periods["8_reason"]);
        h_ddl_reason9.Value = Convert.ToString(dt_student_periods["9_reason"]);
        ddl_reason9.SelectedValue = Convert.ToString(dt_student_periods["9_reason"]);
        
        // Comments are cleared before they are reloaded, so nothing from the previous student
        // stays on screen; txt_commentAllDay gets no value in this method and stays empty.
        TextBox[] txt_comment = new TextBox[11] { txt_commentAllDay, txt_comment0, txt_comment1, txt_comment2, txt_comment3,
                                                   txt_comment4, txt_comment5, txt_comment6, txt_comment7, txt_comment8, txt_comment9};
        //clear fields     
        txt_commentAllDay.Text = "";txt_comment0.Text = "";txt_comment1.Text = "";txt_comment2.Text = "";txt_comment3.Text = "";
        txt_comment4.Text = "";txt_comment5.Text = "";txt_comment6.Text = "";txt_comment7.Text = "";txt_comment8.Text = "";
        txt_comment9.Text = "";txt_gen_comment.Text = "";

        //update comments to current value
        hdn_comment0.Value =                dt_student_periods["Per00Comment"].ToString();
        // The hidden comment keeps the stored text even when the loop below empties the visible
        // box for a period whose code is Pres.
        txt_comment0.Text = dt_student_periods["Per00Comment"].ToString();
        hdn_comment1.Value =                dt_student_periods["Per01Comment"].ToString();
        txt_comment1.Text = dt_student_periods["Per01Comment"].ToString();
        hdn_comment2.Value =                dt_student_periods["Per02Comment"].ToString();
        txt_comment2.Text = dt_student_periods["Per02Comment"].ToString();
        hdn_comment3.Value =                dt_student_periods["Per03Comment"].ToString();
        txt_comment3.Text = dt_student_periods["Per03Comment"].ToString();
        hdn_comment4.Value =                dt_student_periods["Per04Comment"].ToString();
        txt_comment4.Text = dt_student_periods["Per04Comment"].ToString();
        hdn_comment5.Value =                dt_student_periods["Per05Comment"].ToString();
        txt_comment5.Text = dt_student_periods["Per05Comment"].ToString();
        hdn_comment6.Value =                dt_student_periods["Per06Comment"].ToString();
        txt_comment6.Text = dt_student_periods["Per06Comment"].ToString();
        hdn_comment7.Value =                dt_student_periods["Per07Comment"].ToString();
        txt_comment7.Text = dt_student_periods["Per07Comment"].ToString();
        hdn_comment8.Value =                 dt_student_periods["Per08Comment"].ToString(); 
        txt_comment8.Text = dt_student_periods["Per08Comment"].ToString();
        hdn_comment9.Value =                dt_student_periods["Per09Comment"].ToString();
        txt_comment9.Text = dt_student_periods["Per09Comment"].ToString();

        // GeneralComment has no hidden copy and is only written to the visible box.
        txt_gen_comment.Text = dt_student_periods["GeneralComment"].ToString();
        
        //update attendances to the current value.
        for (int colIndex = 5; colIndex < 15; colIndex++)//index 5 up to 14 is where am_pm's are located.
        {
            // Example: colIndex 5 is 0_code_desc and gives ampmIndex 1, which selects lbox_ampm0,
            // ddl_reason0 and txt_comment0; colIndex 14 gives index 10, which is period 9.
            int ampmIndex = colIndex - 4; //counter to match am_pm index.
            // A NULL description from an unmatched code join becomes an empty string and falls to
            // the default branch.
            switch (dt_student_periods[colIndex].ToString())//Each am_pm column contains a string descriptor of that period's am_pm state.
            {
                case "Pres":
                    lbox_ampm[ampmIndex].SelectedIndex = 0; //select the correct value for the dropdown.
                    ddl_reason[ampmIndex].Enabled = true;   //Set the controls for that ampm period so that they are in their default state.
                    ddl_reason[ampmIndex].CssClass = "dropdownlist";
                    // Only the Pres case clears the visible comment, which overwrites the text
                    // loaded above; the hidden copy is not touched.
                    txt_comment[ampmIndex].Text = "";
                    txt_comment[ampmIndex].Enabled = true;
                    txt_comment[ampmIndex].CssClass = "textbox";
                    break;
                // The four remaining named cases keep the loaded comment and differ only in the
                // position they select. The listbox items must therefore be in the order Pres, Abs
                // E, Abs U, Tdy E, Tdy U.
                case "Abs E":
                    lbox_ampm[ampmIndex].SelectedIndex = 1; //select the correct value for the dropdown.
                    ddl_reason[ampmIndex].Enabled = true;
                    ddl_reason[ampmIndex].CssClass = "dropdownlist";
                    txt_comment[ampmIndex].Enabled = true;
                    txt_comment[ampmIndex].CssClass = "textbox";
                    break;
                case "Abs U":
                    lbox_ampm[ampmIndex].SelectedIndex = 2; //select the correct value for the dropdown.
                    ddl_reason[ampmIndex].Enabled = true;
                    ddl_reason[ampmIndex].CssClass = "dropdownlist";
                    txt_comment[ampmIndex].Enabled = true;
                    txt_comment[ampmIndex].CssClass = "textbox";
                    break;
                case "Tdy E":
                    lbox_ampm[ampmIndex].SelectedIndex = 3; //select the correct value for the dropdown.
                    ddl_reason[ampmIndex].Enabled = true;
                    ddl_reason[ampmIndex].CssClass = "dropdownlist";
                    txt_comment[ampmIndex].Enabled = true;
                    txt_comment[ampmIndex].CssClass = "textbox";
                    break;
                case "Tdy U":
                    lbox_ampm[ampmIndex].SelectedIndex = 4; //select the correct value for the dropdown.
                    ddl_reason[ampmIndex].Enabled = true;
                    ddl_reason[ampmIndex].CssClass = "dropdownlist";
                    txt_comment[ampmIndex].Enabled = true;
                    txt_comment[ampmIndex].CssClass = "textbox";
                    break;
                // Any other description, including an empty one, leaves the listbox selection
                // unchanged and disables that period's reason and comment. The reason value loaded
                // above stays in the disabled dropdown.
                default:
                    ddl_reason[ampmIndex].Enabled = false; //lock the reason and comment for any other state.
                    ddl_reason[ampmIndex].CssClass = "dropdownlist_readonly";
                    txt_comment[ampmIndex].Enabled = false;
                    txt_comment[ampmIndex].CssClass= "textbox_readonly";
                    break;
            }
        }
        // Modes S, G, A and C show column 2 as the date and keep a hidden copy that survives
        // postback; other modes leave both as they were.
        if (attSearch == "S" || attSearch == "G" || attSearch == "A" || attSearch == "C") //if searching for the day, set visible date as selected day.
        {
            lbl_actual_date.Text = dt_student_periods[2].ToString();
            hdn_actual_date.Value = lbl_actual_date.Text;
        }

        // Multiple mode stores columns 1 and 35 as lists and does not set pStuRefNum, so
        // pStuRefNum only changes in single mode.
        if (attSearch == "M") //if this is multiple records selected...
        {
            hdn_sturefnum_list.Value = dt_student_periods[1].ToString(); //grab the list of Ids
            hdn_daynum_list.Value = dt_student_periods[35].ToString();//grab the days
        }
        else{ //if single record
            pStuRefNum = dt_student_periods[1].ToString();
            hdn_sturefnum.Value = pStuRefNum;
        }
        // Called last, after every hidden field and control above has been set.
        resetAmPmValues();//Set the databases values for these controls so I know the current state that I'm changing them from. 
    }

    /// <summary>
    /// Examples: " 042" returns "42", "-7" returns "-7", and "abc" returns "NULL". The result is
    /// always digits with an optional sign, or the word NULL, before it is placed in a query
    /// string.
    /// </summary>
    private static string ToSqlInteger(string value) //render a numeric argument as a safe SQL literal.
    {
        long number;
        // Integer style allows surrounding white space and a leading sign, and the invariant
        // culture keeps parsing the same whatever the server locale.
        if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        // Empty, null and non-numeric input, and numbers outside the long range, all become NULL.
        // A comparison with NULL is never true in SQL, so the query then returns no rows instead
        // of failing.
        return "NULL";
    }

    /// <summary>
    /// Builds one row for a student ref and day number, limited to the current building's number,
    /// grades 0 to 12, a non-empty last name and students with IncludeInAttendance set.
    /// </summary>
    public static DataTable getStudentForAMPMUpdate(string str_StuRef, string str_Day) //method to get a single entry from the ampm table.
    {
        //determine table names.
        string AmPMCodes = "static_attendanceampmcodes";
        // The period attendance and reason table names depend on year and building, the student
        // and day name table names depend on year only, and the code table name is fixed.
        string peri_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string reasons_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string Daysnames_table = SqlTableDefinitions.GetAYearTablename("DayNames");

        // Result positions: 0 to 4 are identity and grade, 5 to 14 the code descriptions, 15 to 24
        // the reason line numbers, 25 to 34 the comments, 35 DayNum and 36 StuRefNum. The WHERE
        // test on a.DayNum drops students who have no attendance row, so that LEFT JOIN filters
        // like an inner join. The OR chain keeps a row only if some period code matched and is not
        // 5; when every code is 5 or unmatched, each NULL <> 5 test is unknown and the row is
        // dropped.
        DataTable dtAmPm = DataAccess.RunSqlQuerywithDataTable(" SELECT" +
            " s.StudentID,  s.StuRefNum, d.DayNumber,  CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF,  Grade," +
            " x1.AmPmDescription AS 0_code_desc, x2.AmPmDescription AS 1_code_desc, x3.AmPmDescription AS 2_code_desc, x4.AmPmDescription AS 3_code_desc," +
            " x5.AmPmDescription AS 4_code_desc,  x6.AmPmDescription AS 5_code_desc,  x7.AmPmDescription AS 6_code_desc,  x8.AmPmDescription AS 7_code_desc," +
            " x9.AmPmDescription AS 8_code_desc,  x10.AmPmDescription AS 9_code_desc,  res1.LineNumber AS 0_reason,  res2.LineNumber AS 1_reason," +
            " res3.LineNumber AS 2_reason,  res4.LineNumber AS 3_reason,  res5.LineNumber AS 4_reason,  res6.LineNumber AS 5_reason,  res7.LineNumber AS 6_reason," +
            " res8.LineNumber AS 7_reason,  res9.LineNumber AS 8_reason,  res10.LineNumber AS 9_reason," +
            " a.Per00Comment, a.Per01Comment, a.Per02Comment, a.Per03Comment, a.Per04Comment, a.Per05Comment, a.Per06Comment, a.Per07Comment, a.Per08Comment, a.Per09Comment, a.DayNum, a.StuRefNum" +
            " FROM " + students_table + " s" +
            " LEFT JOIN " + peri_table + " a ON a.StuRefNum = s.StuRefNum" +
            " LEFT JOIN " + Daysnames_table + " d ON a.DayNum = d.DayNumber" +
            " LEFT JOIN " + reasons_table + " res1 ON a.Per00Reason = res1.LineNumber" +
            " LEFT JOIN " + reasons_table + " res2 ON a.Per01Reason = res2.LineNumber" +
            " LEFT JOIN " + reasons_table + " res3 ON a.Per02Reason = res3.LineNumber" +
            " LEFT JOIN " + reasons_table + " res4 ON a.Per03Reason = res4.LineNumber" +
            " LEFT JOIN " + reasons_table + " res5 ON a.Per04Reason = res5.LineNumber" +
            " LEFT JOIN " + reasons_table + " res6 ON a.Per05Reason = res6.LineNumber" +
            " LEFT JOIN " + reasons_table + " res7 ON a.Per06Reason = res7.LineNumber" +
            " LEFT JOIN " + reasons_table + " res8 ON a.Per07Reason = res8.LineNumber" +
            " LEFT JOIN " + reasons_table + " res9 ON a.Per08Reason = res9.LineNumber" +
            " LEFT JOIN " + reasons_table + " res10 ON a.Per09Reason = res10.LineNumber" +
            " LEFT JOIN " + AmPMCodes + " x1 ON a.Per00AttendCode = x1.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x2 ON a.Per01AttendCode = x2.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x3 ON a.Per02AttendCode = x3.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x4 ON a.Per03AttendCode = x4.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x5 ON a.Per04AttendCode = x5.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x6 ON a.Per05AttendCode = x6.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x7 ON a.Per06AttendCode = x7.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x8 ON a.Per07AttendCode = x8.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x9 ON a.Per08AttendCode = x9.AmPmCode" +
            " LEFT JOIN " + AmPMCodes + " x10 ON a.Per09AttendCode = x10.AmPmCode" +
            " WHERE s.LastName <> '' AND Grade >= 0 AND Grade <= 12" +
            " AND s.StuRefNum = " + ToSqlInteger(str_StuRef) + 
            " AND a.DayNum = " + ToSqlInteger(str_Day) +
            " AND (x1.AmPmCode <> 5 OR x2.AmPmCode <> 5 OR x3.AmPmCode <> 5 OR x4.AmPmCode <> 5 OR x5.AmPmCode <> 5 OR x6.AmPmCode <> 5 " +
            " OR x7.AmPmCode <> 5 OR x8.AmPmCode <> 5 OR x9.AmPmCode <> 5 OR x10.AmPmCode <> 5) " +
            " AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString()+ " AND s.IncludeInAttendance = 1;");

        // If the ref, day, building or filters match nothing, the table is empty, so callers need
        // to check Rows.Count.
        return dtAmPm;
    }

    /// <summary>
    /// Uses the same joins as getStudentForAMPMUpdate, but filters by StudentID instead of
    /// StuRefNum and has no grade filter. Its code test is looser: the row counts if any period
    /// code matched the code table, whatever its value. The column list ends at Per09Comment, so
    /// rows have 35 columns, 0 to 34.
    /// </summary>
    public static DataTable checkStudentsByDayforRows(string daystr, string student_id)//check if the statement had any rows to return.
    {
        //similar query as above, for one student's day with any attendance code set.
        string AmPMCodes = "static_attendanceampmcodes";
        string peri_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string reasons_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string Daysnames_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Starts as a table with no columns and no rows, which is exactly what an empty id
        // returns.
        DataTable dtAmPm = new DataTable();

        // Only the empty string skips the query. A null id still runs it, and ToSqlInteger turns
        // that id into NULL, so no row matches.
        if (student_id != "") //if the id passed is blank, the query isn't running as expected. return nothing.
        {

            dtAmPm = DataAccess.RunSqlQuerywithDataTable(" SELECT" +
                " s.StudentID,  s.StuRefNum, d.DayNumber,  CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF,  Grade," +
                " x1.AmPmDescription AS 0_code_desc, x2.AmPmDescription AS 1_code_desc, x3.AmPmDescription AS 2_code_desc, x4.AmPmDescription AS 3_code_desc," +
                " x5.AmPmDescription AS 4_code_desc,  x6.AmPmDescription AS 5_code_desc,  x7.AmPmDescription AS 6_code_desc,  x8.AmPmDescription AS 7_code_desc," +
                " x9.AmPmDescription AS 8_code_desc,  x10.AmPmDescription AS 9_code_desc, " +
                " res1.LineNumber AS 0_reason, res2.LineNumber AS 1_reason, res3.LineNumber AS 2_reason,  res4.LineNumber AS 3_reason, res5.LineNumber AS 4_reason, res6.LineNumber AS 5_reason, res7.LineNumber AS 6_reason, " +                
                " res8.LineNumber AS 7_reason,  res9.LineNumber AS 8_reason,  res10.LineNumber AS 9_reason, " +
                " a.Per00Comment, a.Per01Comment, a.Per02Comment, a.Per03Comment, a.Per04Comment, a.Per05Comment, a.Per06Comment, a.Per07Comment, a.Per08Comment, a.Per09Comment" +
                " FROM " + students_table + " s" +
                " LEFT JOIN " + peri_table + " a ON a.StuRefNum = s.StuRefNum" +
                " LEFT JOIN " + Daysnames_table + " d ON a.DayNum = d.DayNumber" +
                " LEFT JOIN " + reasons_table + " res1 ON a.Per00Reason = res1.LineNumber" +
                " LEFT JOIN " + reasons_table + " res2 ON a.Per01Reason = res2.LineNumber" +
                " LEFT JOIN " + reasons_table + " res3 ON a.Per02Reason = res3.LineNumber" +
                " LEFT JOIN " + reasons_table + " res4 ON a.Per03Reason = res4.LineNumber" +
                " LEFT JOIN " + reasons_table + " res5 ON a.Per04Reason = res5.LineNumber" +
                " LEFT JOIN " + reasons_table + " res6 ON a.Per05Reason = res6.LineNumber" +
                " LEFT JOIN " + reasons_table + " res7 ON a.Per06Reason = res7.LineNumber" +
                " LEFT JOIN " + reasons_table + " res8 ON a.Per07Reason = res8.LineNumber" +
                " LEFT JOIN " + reasons_table + " res9 ON a.Per08Reason = res9.LineNumber" +
                " LEFT JOIN " + reasons_table + " res10 ON a.Per09Reason = res10.LineNumber" +
                " LEFT JOIN " + AmPMCodes + " x1 ON a.Per00AttendCode = x1.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x2 ON a.Per01AttendCode = x2.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x3 ON a.Per02AttendCode = x3.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x4 ON a.Per03AttendCode = x4.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x5 ON a.Per04AttendCode = x5.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x6 ON a.Per05AttendCode = x6.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x7 ON a.Per06AttendCode = x7.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x8 ON a.Per07AttendCode = x8.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x9 ON a.Per08AttendCode = x9.AmPmCode" +
                " LEFT JOIN " + AmPMCodes + " x10 ON a.Per09AttendCode = x10.AmPmCode" +
                " WHERE s.LastName <> '' AND (x1.AmPmCode IS NOT NULL " +
                " OR x2.AmPmCode IS NOT NULL OR x3.AmPmCode IS NOT NULL OR x4.AmPmCode IS NOT NULL " +
                " OR x5.AmPmCode IS NOT NULL " +
                " OR x6.AmPmCode IS NOT NULL " +
                " OR x7.AmPmCode IS NOT NULL OR x8.AmPmCode IS NOT NULL " +
                " OR x9.AmPmCode IS NOT NULL OR x10.AmPmCode IS NOT NULL " +
                " ) " +
                " AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                " AND a.DayNum = " + ToSqlInteger(daystr) +
                " AND s.StudentID = " + ToSqlInteger(student_id) + " AND s.IncludeInAttendance = 1;");
        }
        return dtAmPm;
    }

    /// <summary>
    /// Returns false when the first matching attendance view row has AM code 5 or PM code 5, and
    /// true otherwise. The student and day filters sit in the inner join's ON clause, where they
    /// filter rows just as a WHERE clause would.
    /// </summary>
    public static Boolean StudentISMemberOfDay(String StuID, String dayNum)
    {
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string attendance_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        bool isMember = true;
        // Expects at least one row, because only Rows[0] is read; any further rows are ignored.
        DataTable qd = DataAccess.RunSqlQuerywithDataTable(  " SELECT a.StuRefNum,  a.DayNumber,  a.AMcode, a.PMcode FROM " + attendance_view +  " a JOIN " + students_table + " s " + 
            "ON a.StuRefNum = s.StuRefNum AND s.StudentID  = " + ToSqlInteger(StuID) + " AND a.DayNumber = " + ToSqlInteger(dayNum) + "; " );
        // The query selects AMcode and PMcode, but this reads AmCode and PmCode. DataTable column
        // lookup falls back to a case-insensitive match, so these names still resolve. The AM code
        // is tested first, and either code equal to 5 gives false.
        if (Convert.ToInt16(qd.Rows[0]["AmCode"]) == 5){ isMember = false; }else if(Convert.ToInt16(qd.Rows[0]["PmCode"]) == 5) { isMember = false;}

        return isMember;
    }
    #endregion  //========================================================================================  End of METHODS
}
