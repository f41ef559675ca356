/*
 * Supports a report-card page by formatting address lines and school names for display, running a
 * student search combo whose picks go into a list box, and linking the attendance checkboxes. It
 * also renders the student repeater to HTML, cuts it into one record per student and stores each
 * record in a temp table keyed by the current user. That user's old rows are deleted before the
 * new ones are inserted, so each run replaces the last.
 */
using System;
using System.Text;
using System.Data;
using System.Web.UI;
using System.IO;
using System.Web.UI.WebControls;
using System.Web;
using System.Text.RegularExpressions;
using KM.Common;
using ZENRETIXAutoCaller;
using PrireTia;
using GalmeNia;
using TelmeLio;
using NorleTro;
using ZENRETIXEventNotice;
using ZENRETIXEventNotice2;
using NorleTroEmail;
using ZENRETIXStaff;
using ZENRETIXStaffEmail;
using ZENRETIXReports;
using ZENRETIXTeacherPhoto;
using Telerik.Web.UI;

public partial class report_cards : System.Web.UI.Page {

    protected void btn_Export_Click(Object sender, EventArgs e) {
        // Runs the search handler first so the export works on freshly loaded results.
        btn_search_Click(sender, e);
        Common.ExportFile_To_Text();
    }
    protected String CompressAddressLines(Object linenum, Object addr1, Object addr2) {
        int line = System.Convert.ToInt32(linenum.ToString());
        String la1 = addr1.ToString();
        String la2 = addr2.ToString();
        String retString = "";
        if (line == 1) {
            if (la1.Length > 0) retString = la1; else if (la2.Length > 0) retString = la2; else retString = "";
        }
        if (line == 2) {
            if (la1.Length > 0) retString = la2; else retString = "&nbsp;";
        }

        return retString;
    }
    protected String OverrideSchoolNameOption(String origSchoolName) {
        String replaceSchoolName = origSchoolName;
        // Only the listed client numbers get the replacement name; every other client keeps the
        // original name.
        switch (Lic_Specs.GetClientNumAsLong())
        {
            case 240:
            case 2834:
            case 2835:
            case 2836:
            case 2839:
            case 2840:
            case 2841:
            case 2842:
            case 2870:
                replaceSchoolName = "Riverbend Learning Alliance";
                break;    
        }

        return replaceSchoolName;
    }
    protected DataTable LoadStudents(String limit, String expression) {

        Boolean currentlyEnrolled = true;
        Boolean schedActive = true;
        Boolean excludePrivStds = true;
        return Student.LoadStudentNamesBuilding(currentlyEnrolled, limit, expression, schedActive, excludePrivStds);
    }
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
        // Caps the search at 150 rows.
        String limit = "LIMIT " + ((short)150).ToString();
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text));
        wc_students.DataTextField = "FullName"; wc_students.DataValueField = "StudentID"; wc_students.DataSource = dt; wc_students.DataBind();
    }
  
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e) {
        String selectedItem = wc_students.SelectedValue;

        // An empty value means no real item was chosen, so nothing is added to the list box.
        if (selectedItem != "") {
            ListItem student = new ListItem();
            student.Value = selectedItem;
            student.Text = wc_students.Text;
            lbox_student_sub.Items.Add(student);
            lbox_student_sub.DataBind();
        }

        //Clear the text from the search box and set the focus back to it
        wc_students.Text = "";
        wc_students.Focus();
    }
    
    protected void cbl_attendance_CheckChanged(Object sender, EventArgs e) {
        // Checking item 2 forces item 3 on and locks it.
        if (cbl_attendance.Items[2].Selected) {
            cbl_attendance.Items[3].Selected = true;
            cbl_attendance.Items[3].Enabled = false;
        } else {
            cbl_attendance.Items[3].Enabled = true;
        }
        // Items 1 to 3 depend on item 0. When item 0 is unchecked, all three are cleared and
        // disabled. This block runs after the item 2 check, so it wins over it.
        if (!cbl_attendance.Items[0].Selected) {
            cbl_attendance.Items[1].Selected = false;
            cbl_attendance.Items[2].Selected = false;
            cbl_attendance.Items[3].Selected = false;
            cbl_attendance.Items[1].Enabled = false;
            cbl_attendance.Items[2].Enabled = false;
            cbl_attendance.Items[3].Enabled = false;
        } else {
            cbl_attendance.Items[1].Enabled = true;
            cbl_attendance.Items[2].Enabled = true;
            cbl_attendance.Items[3].Enabled = true;
        }

        // Hides option 1 with CSS when the building lacks the standards-and-benchmarks licence.
        if (!Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks) {
            cbl_options.Items[1].Attributes.Add("style", "display:none");

        }
    }

    protected void CreateHtmlForTempTable() {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCards_Temp");
        int userID = ((CurrentUserSettings)Session["currUserObject"]).UserID;
        // Clears this user's earlier rows so the table holds only the latest render.
        String deleteString = "DELETE FROM " + tableName + " WHERE UserRecordNumber = " + userID.ToString() + ";";
        DataAccess.RunNonQueryTransaction(deleteString);

        StringBuilder thisString = new StringBuilder();
        HtmlTextWriter outputWriter = new HtmlTextWriter(new StringWriter(thisString));
        rpt_student.RenderControl(outputWriter);
        String subString = thisString.ToString();

        String sr = "<div id=\"div_start_record\"";
        String er = "<div id=\"div_end_record\" style=\"display:none\"></div>";
        String[] sub = subString.Split(new string[]{sr, er}, StringSplitOptions.RemoveEmptyEntries);

        String subTest = "";
        for (int i = 0; i < sub.Length; i++) {
            String s = sub[i].ToString();
            
            // Needs StuRefNum then FamRefNum, both as single-quoted digits separated by one space.
            // Only the first match in a piece is used.
            Regex refNumExtr = new Regex("StuRefNum='(?<StuRefNum>[0-9]+)' FamRefNum='(?<FamRefNum>[0-9]+)'", RegexOptions.IgnoreCase);
            Match mutchs = refNumExtr.Match(s);
            String stuRefNum = mutchs.Groups["StuRefNum"].ToString();
            String famRefNum = mutchs.Groups["FamRefNum"].ToString();

            // Pieces without both numbers are skipped, such as the gaps between records.
            if (stuRefNum != "" && famRefNum != "") {
                long studentRN = Convert.ToInt64(stuRefNum);
                long familyRN = Convert.ToInt64(famRefNum);
               
                String newTempString = sr + " " + s + er;
                // Backslashes are doubled before quotes are escaped so that the backslashes added
                // for quotes are not doubled too. This lets the HTML sit inside the SQL string
                // literal.
                newTempString = newTempString.Replace("\\", "\\\\").Replace("'", "\\'");

                String insertString = "INSERT INTO " + tableName + " (StuRefNum, FamRefNum, ReportCardHTML, UserRecordNumber, UpdateDate) VALUES (" + studentRN.ToString() + ", " + familyRN.ToString() + ", '" + newTempString + "', " + userID.ToString() + ", NOW());";
                DataAccess.RunNonQueryTransaction(insertString);
                subTest += insertString;
            }

        }
    }
}
