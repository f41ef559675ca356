/*
 * Handles the report-card setup screen's postbacks: saving per-grade print messages, saving page
 * formatting and header text, resetting either form, and switching which selection panel is shown
 * for choosing students. Each save handler reads the page controls, trims and escapes every text
 * box, builds one string of semicolon-separated UPDATE statements against tables named through
 * SqlTableDefinitions, and passes that string to DataAccess.RunNonQueryTransaction in a single
 * call. The clear and defaults handlers change only the controls, so nothing reaches the database
 * until the matching update button is clicked. After changing controls, each handler calls Update
 * on its update panel so the new values are re-rendered in a partial postback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using ZENRETIXSchool;
using NorleTro;
using TelmeLio;
using ZENRETIXRecords;
using ZENRETIXAfterschool;
using ZENRETIXBusTransport;
using ZENRETIXSchoolHomePages;
using ZENRETIXMessages;
using ZENRETIXClub;
using ZENRETIXAdmin;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Ionic.Zip;

public partial class report_cards : System.Web.UI.Page
{
    /// <summary>
    /// Writes fourteen message rows from the check boxes and text boxes of the messages panel: one
    /// for each grade 0 through 12, plus the all-grades row. Each row gets both its print flag and
    /// its text, so a box that is unchecked but has text still stores that text, with the flag off.
    /// </summary>
    protected void btn_update_messages_Click(object sender, EventArgs e)
    {
        // The table name comes from SqlTableDefinitions.GetYearAndBuildingNumTablename and is
        // spliced into the SQL text as is, without quoting.
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages");
        // The check-box states are later concatenated into the SQL, where C# renders a bool as
        // True or False; MySQL reads those words as its boolean literals.
        bool isgrade0chkd = this.cb_grade_0.Checked;
        bool isgrade1chkd = this.cb_grade_1.Checked;
        bool isgrade2chkd = this.cb_grade_2.Checked;
        bool isgrade3chkd = this.cb_grade_3.Checked;
        bool isgrade4chkd = this.cb_grade_4.Checked;
        bool isgrade5chkd = this.cb_grade_5.Checked;
        bool isgrade6chkd = this.cb_grade_6.Checked;
        bool isgrade7chkd = this.cb_grade_7.Checked;
        bool isgrade8chkd = this.cb_grade_8.Checked;
        bool isgrade9chkd = this.cb_grade_9.Checked;
        bool isgrade10chkd = this.cb_grade_10.Checked;
        bool isgrade11chkd = this.cb_grade_11.Checked;
        bool isgrade12chkd = this.cb_grade_12.Checked;
        bool isgradeallchkd = this.cb_grade_all.Checked;
        // Each message is trimmed, then wrapped as a quoted, escaped SQL literal, or becomes an
        // empty literal '' when nothing is left. For example, input " Don't forget " becomes
        // 'Don\'t forget' after EscapeString backslash-escapes the quote, and input "   " becomes
        // ''.
        string messagegrade0 = this.txt_message_grade_0.Text;
        messagegrade0 = messagegrade0.Trim();
        if (messagegrade0 != "") { messagegrade0 = "'" + MySqlHelper.EscapeString(messagegrade0) + "'"; }
        else { messagegrade0 = "''"; }
        string messagegrade1 = this.txt_message_grade_1.Text;
        messagegrade1 = messagegrade1.Trim();
        if (messagegrade1 != "") { messagegrade1 = "'" + MySqlHelper.EscapeString(messagegrade1) + "'"; }
        else { messagegrade1 = "''"; }
        string messagegrade2 = this.txt_message_grade_2.Text;
        messagegrade2 = messagegrade2.Trim();
        if (messagegrade2 != "") { messagegrade2 = "'" + MySqlHelper.EscapeString(messagegrade2) + "'"; }
        else { messagegrade2 = "''"; }
        string messagegrade3 = this.txt_message_grade_3.Text;
        messagegrade3 = messagegrade3.Trim();
        if (messagegrade3 != "") { messagegrade3 = "'" + MySqlHelper.EscapeString(messagegrade3) + "'"; }
        else { messagegrade3 = "''"; }
        string messagegrade4 = this.txt_message_grade_4.Text;
        messagegrade4 = messagegrade4.Trim();
        if (messagegrade4 != "") { messagegrade4 = "'" + MySqlHelper.EscapeString(messagegrade4) + "'"; }
        else { messagegrade4 = "''"; }
        string messagegrade5 = this.txt_message_grade_5.Text;
        messagegrade5 = messagegrade5.Trim();
        if (messagegrade5 != "") { messagegrade5 = "'" + MySqlHelper.EscapeString(messagegrade5) + "'"; }
        else { messagegrade5 = "''"; }
        string messagegrade6 = this.txt_message_grade_6.Text;
        messagegrade6 = messagegrade6.Trim();
        if (messagegrade6 != "") { messagegrade6 = "'" + MySqlHelper.EscapeString(messagegrade6) + "'"; }
        else { messagegrade6 = "''"; }
        string messagegrade7 = this.txt_message_grade_7.Text;
        messagegrade7 = messagegrade7.Trim();
        if (messagegrade7 != "") { messagegrade7 = "'" + MySqlHelper.EscapeString(messagegrade7) + "'"; }
        else { messagegrade7 = "''"; }
        string messagegrade8 = this.txt_message_grade_8.Text;
        messagegrade8 = messagegrade8.Trim();
        if (messagegrade8 != "") { messagegrade8 = "'" + MySqlHelper.EscapeString(messagegrade8) + "'"; }
        else { messagegrade8 = "''"; }
        string messagegrade9 = this.txt_message_grade_9.Text;
        messagegrade9 = messagegrade9.Trim();
        if (messagegrade9 != "") { messagegrade9 = "'" + MySqlHelper.EscapeString(messagegrade9) + "'"; }
        else { messagegrade9 = "''"; }
        string messagegrade10 = this.txt_message_grade_10.Text;
        messagegrade10 = messagegrade10.Trim();
        if (messagegrade10 != "") { messagegrade10 = "'" + MySqlHelper.EscapeString(messagegrade10) + "'"; }
        else { messagegrade10 = "''"; }
        string messagegrade11 = this.txt_message_grade_11.Text;
        messagegrade11 = messagegrade11.Trim();
        if (messagegrade11 != "") { messagegrade11 = "'" + MySqlHelper.EscapeString(messagegrade11) + "'"; }
        else { messagegrade11 = "''"; }
        string messagegrade12 = this.txt_message_grade_12.Text;
        messagegrade12 = messagegrade12.Trim();
        if (messagegrade12 != "") { messagegrade12 = "'" + MySqlHelper.EscapeString(messagegrade12) + "'"; }
        else { messagegrade12 = "''"; }
        // The all-grades text follows the same rule and is stored in the row with GradeNum 13, not
        // in any of the rows for grades 0 to 12.
        string messagegradeall = this.txt_message_grade_all.Text;
        messagegradeall = messagegradeall.Trim();
        if (messagegradeall != "") { messagegradeall = "'" + MySqlHelper.EscapeString(messagegradeall) + "'"; }
        else { messagegradeall = "''"; }
        // All fourteen UPDATE statements are joined into one string and sent in a single call, so
        // they reach DataAccess.RunNonQueryTransaction together. Each statement targets one
        // GradeNum, and a grade with no existing row is not updated because UPDATE inserts
        // nothing. One generated piece looks like: UPDATE t SET IsPrintMessage = True, TheMessage
        // = 'Bring forms' WHERE GradeNum = 0;
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET IsPrintMessage = " + isgrade0chkd +
            ", TheMessage = " + messagegrade0 + " WHERE GradeNum = 0;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade1chkd +
            ", TheMessage = " + messagegrade1 + " WHERE GradeNum = 1;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade2chkd +
            ", TheMessage = " + messagegrade2 + " WHERE GradeNum = 2;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade3chkd +
            ", TheMessage = " + messagegrade3 + " WHERE GradeNum = 3;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade4chkd +
            ", TheMessage = " + messagegrade4 + " WHERE GradeNum = 4;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade5chkd +
            ", TheMessage = " + messagegrade5 + " WHERE GradeNum = 5;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade6chkd +
            ", TheMessage = " + messagegrade6 + " WHERE GradeNum = 6;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade7chkd +
            ", TheMessage = " + messagegrade7 + " WHERE GradeNum = 7;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade8chkd +
            ", TheMessage = " + messagegrade8 + " WHERE GradeNum = 8;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade9chkd +
            ", TheMessage = " + messagegrade9 + " WHERE GradeNum = 9;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade10chkd +
            ", TheMessage = " + messagegrade10 + " WHERE GradeNum = 10;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade11chkd +
            ", TheMessage = " + messagegrade11 + " WHERE GradeNum = 11;UPDATE " + tablename + " SET IsPrintMessage = " + isgrade12chkd +
            ", TheMessage = " + messagegrade12 + " WHERE GradeNum = 12;UPDATE " + tablename + " SET IsPrintMessage = " + isgradeallchkd +
            ", TheMessage = " + messagegradeall + " WHERE GradeNum = 13;");
        // Re-renders the messages panel after the save in a partial postback.
        this.update_panel_messages.Update();
        return;
    }
    /// <summary>
    /// Fills both grade drop-downs from the table returned by Student.LoadGradesAllBuilding(false),
    /// showing the Grade column and posting GradeNumber. The from list starts at its first row and
    /// the to list at its last, so the default range covers every grade returned.
    /// </summary>
    protected void LoadGrades()
    {
        // Both lists are bound to this same DataTable, so they offer the same grades in the same
        // order.
        DataTable dtgrades = Student.LoadGradesAllBuilding(false);
        this.ddl_grade_from.DataTextField = "Grade";
        this.ddl_grade_from.DataValueField = "GradeNumber";
        this.ddl_grade_from.DataSource = dtgrades;
        this.ddl_grade_from.DataBind();
        this.ddl_grade_from.SelectedIndex = 0;
        this.ddl_grade_to.DataTextField = "Grade";
        this.ddl_grade_to.DataValueField = "GradeNumber";
        this.ddl_grade_to.DataSource = dtgrades;
        this.ddl_grade_to.DataBind();
        // Items.Count - 1 picks the last grade; with 14 rows bound, it selects index 13.
        this.ddl_grade_to.SelectedIndex = this.ddl_grade_to.Items.Count - 1;
        return;
    }
    /// <summary>
    /// Passes a change of the selection-mode radio list to ManageSelect, which swaps the visible
    /// panels.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        this.ManageSelect();
        return;
    }
    /// <summary>
    /// Removes the clicked student from the sub list, so selecting an entry deletes it.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new ListItem is built with the selected Value and Text because
        // ListItemCollection.Remove matches items by equal Value and Text; it removes the first
        // item whose Value and Text both match. This reads SelectedItem, so it relies on an item
        // being selected when the event fires.
        ListItem theitem = new ListItem();
        theitem.Value = this.lbox_student_sub.SelectedItem.Value;
        theitem.Text = this.lbox_student_sub.SelectedItem.Text;
        this.lbox_student_sub.Items.Remove(theitem);
        return;
    }
    /// <summary>
    /// Shows the one panel that matches the chosen selection mode, hides the others, and first
    /// clears the inputs that mode uses. G shows the grade panel, R the random panel with its
    /// student list, S the sequential panel, and A the advisor panel.
    /// </summary>
    protected void ManageSelect()
    {
        // A value other than G, R, S or A matches no case, so the panels stay as they were,
        // although the cc and bcc boxes are still cleared.
        string tempselvalue = this.rbl_select.SelectedValue.ToString();
        // The cc and bcc boxes are emptied on every mode change, whichever mode is chosen.
        this.txt_cc.Text = "";
        this.txt_bcc.Text = "";
        switch (tempselvalue)
        {
            // Grade mode reloads both grade lists, so the range returns to first-through-last each
            // time this mode is picked.
            case "G":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = false;
                this.ph_grade.Visible = true;
                this.ph_advisor.Visible = false;
                this.LoadGrades();
                this.ddl_grade_from.Focus();
                this.ph_cc.Visible = false;
                break;
            // R is the only mode that shows the cc panel. It empties the picked-student list and
            // calls LoadStudents with two empty arguments before focusing the student picker.
            case "R":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = true;
                this.lbox_student_sub.Items.Clear();
                this.LoadStudents("", "");
                this.wc_students.Focus();
                this.ph_grade.Visible = false;
                this.ph_advisor.Visible = false;
                this.ph_cc.Visible = true;
                break;
            // S mode clears the from and to student boxes, so an earlier range does not carry
            // over, and then focuses the from box.
            case "S":
                this.ph_sequential.Visible = true;
                this.txt_student_from.Text = "";
                this.txt_student_to.Text = "";
                this.ph_random.Visible = false;
                this.ph_grade.Visible = false;
                this.ph_advisor.Visible = false;
                this.txt_student_from.Focus();
                this.ph_cc.Visible = false;
                break;
            // A mode clears the from and to advisor boxes and focuses the from box.
            case "A":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = false;
                this.ph_grade.Visible = false;
                this.ph_advisor.Visible = true;
                this.txt_advisor_from.Text = "";
                this.txt_advisor_to.Text = "";
                this.txt_advisor_from.Focus();
                this.ph_cc.Visible = false;
                break;
        }
        return;
    }
    protected void btn_update_format_Click(object sender, EventArgs e)
    {
        // tablename1 holds the header rows, which are selected by LineNumber; tablename2 holds the
        // size options and is updated without a WHERE clause.
        string tablename1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries");
        string tablename2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptions");
        // The three list values are parsed as integers; a value that is not a whole number makes
        // Convert.ToInt32 throw FormatException before any SQL is built or run.
        int formheight = Convert.ToInt32(this.rbl_form_height.SelectedValue);
        int fontsize = Convert.ToInt32(this.ddl_font_size.SelectedValue);
        int linespacing = Convert.ToInt32(this.ddl_line_spacing.SelectedValue);
        // With no WHERE clause, every row of the options table receives the same three values.
        // With height 11, font size 10 and spacing 12 selected, this yields: UPDATE t SET
        // FormHeight = 11, FontSize = 10, LineSpacing = 12;
        string updatequery1 = "UPDATE " + tablename2 + " SET FormHeight = " + formheight +
        ", FontSize = " + fontsize + ", LineSpacing = " + linespacing + ";";
        // Header text follows the same trim-and-escape rule as the messages, except that a blank
        // box becomes the SQL keyword NULL rather than an empty literal, so that column is set to
        // NULL.
        string line1header1 = this.txt_line1_header1.Text;
        line1header1 = line1header1.Trim();
        if (line1header1 != "") { line1header1 = "'" + MySqlHelper.EscapeString(line1header1) + "'";  }
        else { line1header1 = "NULL"; }
        string line1header2 = this.txt_line1_header2.Text;
        line1header2 = line1header2.Trim();
        if (line1header2 != "") { line1header2 = "'" + MySqlHelper.EscapeString(line1header2) + "'"; }
        else { line1header2 = "NULL"; }
        string line1header3 = this.txt_line1_header3.Text;
        line1header3 = line1header3.Trim();
        if (line1header3 != "") { line1header3 = "'" + MySqlHelper.EscapeString(line1header3) + "'"; }
        else { line1header3 = "NULL"; }
        string line1header4 = this.txt_line1_header4.Text;
        line1header4 = line1header4.Trim();
        if (line1header4 != "") { line1header4 = "'" + MySqlHelper.EscapeString(line1header4) + "'"; }
        else { line1header4 = "NULL"; }
        string line1header5 = this.txt_line1_header5.Text;
        line1header5 = line1header5.Trim();
        if (line1header5 != "") { line1header5 = "'" + MySqlHelper.EscapeString(line1header5) + "'"; }
        else { line1header5 = "NULL"; }
        string line1header6 = this.txt_line1_header6.Text;
        line1header6 = line1header6.Trim();
        if (line1header6 != "") { line1header6 = "'" + MySqlHelper.EscapeString(line1header6) + "'"; }
        else { line1header6 = "NULL"; }
        string line1header7 = this.txt_line1_header7.Text;
        line1header7 = line1header7.Trim();
        if (line1header7 != "") { line1header7 = "'" + MySqlHelper.EscapeString(line1header7) + "'"; }
        else { line1header7 = "NULL"; }
        string line1header8 = this.txt_line1_header8.Text;
        line1header8 = line1header8.Trim();
        if (line1header8 != "") { line1header8 = "'" + MySqlHelper.EscapeString(line1header8) + "'"; }
        else { line1header8 = "NULL"; }
        string line1header9 = this.txt_line1_header9.Text;
        line1header9 = line1header9.Trim();
        if (line1header9 != "") { line1header9 = "'" + MySqlHelper.EscapeString(line1header9) + "'"; }
        else { line1header9 = "NULL"; }
        string line1header10 = this.txt_line1_header10.Text;
        line1header10 = line1header10.Trim();
        if (line1header10 != "") { line1header10 = "'" + MySqlHelper.EscapeString(line1header10) + "'"; }
        else { line1header10 = "NULL"; }
        string line1header11 = this.txt_line1_header11.Text;
        line1header11 = line1header11.Trim();
        if (line1header11 != "") { line1header11 = "'" + MySqlHelper.EscapeString(line1header11) + "'"; }
        else { line1header11 = "NULL"; }
        string updatequery2 = "UPDATE " + tablename1 + " SET HeaderSeries01 = " + line1header1 + " , HeaderSeries02 = " + line1header2 +
            " , HeaderSeries03 = " + line1header3 + " , HeaderSeries04 = " + line1header4 + " , HeaderSeries05 = " + line1header5 +
            " , HeaderSeries06 = " + line1header6 + " , HeaderSeries07 = " + line1header7 + " , HeaderSeries08 = " + line1header8 +
            " , HeaderSeries09 = " + line1header9 + " , HeaderSeries10 = " + line1header10 + " , HeaderSeries11 = " + line1header11 +
            " WHERE LineNumber = 1;";
        string line2header1 = this.txt_line2_header1.Text;
        line2header1 = line2header1.Trim();
        if (line2header1 != "") { line2header1 = "'" + MySqlHelper.EscapeString(line2header1) + "'"; }
        else { line2header1 = "NULL"; }
        string line2header2 = this.txt_line2_header2.Text;
        line2header2 = line2header2.Trim();
        if (line2header2 != "") { line2header2 = "'" + MySqlHelper.EscapeString(line2header2) + "'"; }
        else { line2header2 = "NULL"; }
        string line2header3 = this.txt_line2_header3.Text;
        line2header3 = line2header3.Trim();
        if (line2header3 != "") { line2header3 = "'" + MySqlHelper.EscapeString(line2header3) + "'"; }
        else { line2header3 = "NULL"; }
        string line2header4 = this.txt_line2_header4.Text;
        line2header4 = line2header4.Trim();
        if (line2header4 != "") { line2header4 = "'" + MySqlHelper.EscapeString(line2header4) + "'"; }
        else { line2header4 = "NULL"; }
        string line2header5 = this.txt_line2_header5.Text;
        line2header5 = line2header5.Trim();
        if (line2header5 != "") { line2header5 = "'" + MySqlHelper.EscapeString(line2header5) + "'"; }
        else { line2header5 = "NULL"; }
        string line2header6 = this.txt_line2_header6.Text;
        line2header6 = line2header6.Trim();
        if (line2header6 != "") { line2header6 = "'" + MySqlHelper.EscapeString(line2header6) + "'"; }
        else { line2header6 = "NULL"; }
        string line2header7 = this.txt_line2_header7.Text;
        line2header7 = line2header7.Trim();
        if (line2header7 != "") { line2header7 = "'" + MySqlHelper.EscapeString(line2header7) + "'"; }
        else { line2header7 = "NULL"; }
        string line2header8 = this.txt_line2_header8.Text;
        line2header8 = line2header8.Trim();
        if (line2header8 != "") { line2header8 = "'" + MySqlHelper.EscapeString(line2header8) + "'"; }
        else { line2header8 = "NULL"; }
        string line2header9 = this.txt_line2_header9.Text;
        line2header9 = line2header9.Trim();
        if (line2header9 != "") { line2header9 = "'" + MySqlHelper.EscapeString(line2header9) + "'"; }
        else { line2header9 = "NULL"; }
        string line2header10 = this.txt_line2_header10.Text;
        line2header10 = line2header10.Trim();
        if (line2header10 != "") { line2header10 = "'" + MySqlHelper.EscapeString(line2header10) + "'"; }
        else { line2header10 = "NULL"; }
        string line2header11 = this.txt_line2_header11.Text;
        line2header11 = line2header11.Trim();
        if (line2header11 != "") { line2header11 = "'" + MySqlHelper.EscapeString(line2header11) + "'"; }
        else { line2header11 = "NULL"; }
        string line2header12 = this.txt_line2_header12.Text;
        line2header12 = line2header12.Trim();
        if (line2header12 != "") { line2header12 = "'" + MySqlHelper.EscapeString(line2header12) + "'"; }
        else { line2header12 = "NULL"; }
        string line2header13 = this.txt_line2_header13.Text;
        line2header13 = line2header13.Trim();
        if (line2header13 != "") { line2header13 = "'" + MySqlHelper.EscapeString(line2header13) + "'"; }
        else { line2header13 = "NULL"; }
        string line2header14 = this.txt_line2_header14.Text;
        line2header14 = line2header14.Trim();
        if (line2header14 != "") { line2header14 = "'" + MySqlHelper.EscapeString(line2header14) + "'"; }
        else { line2header14 = "NULL"; }
        string updatequery3 = "UPDATE " + tablename1 + " SET HeaderSeries01 = " + line2header1 + " , HeaderSeries02 = " + line2header2 +
            " , HeaderSeries03 = " + line2header3 + " , HeaderSeries04 = " + line2header4 + " , HeaderSeries05 = " + line2header5 +
            " , HeaderSeries06 = " + line2header6 + " , HeaderSeries07 = " + line2header7 + " , HeaderSeries08 = " + line2header8 +
            " , HeaderSeries09 = " + line2header9 + " , HeaderSeries10 = " + line2header10 + " , HeaderSeries11 = " + line2header11 +
            " , HeaderSeries12 = " + line2header12 + " , HeaderSeries13 = " + line2header13 + " , HeaderSeries14 = " + line2header14 +
            " WHERE LineNumber = 2;";
        string line3header1 = this.txt_line3_header1.Text;
        line3header1 = line3header1.Trim();
        if (line3header1 != "") { line3header1 = "'" + MySqlHelper.EscapeString(line3header1) + "'"; }
        else { line3header1 = "NULL"; }
        string line3header2 = this.txt_line3_header2.Text;
        line3header2 = line3header2.Trim();
        if (line3header2 != "") { line3header2 = "'" + MySqlHelper.EscapeString(line3header2) + "'"; }
        else { line3header2 = "NULL"; }
        string line3header3 = this.txt_line3_header3.Text;
        line3header3 = line3header3.Trim();
        if (line3header3 != "") { line3header3 = "'" + MySqlHelper.EscapeString(line3header3) + "'"; }
        else { line3header3 = "NULL"; }
        string line3header4 = this.txt_line3_header4.Text;
        line3header4 = line3header4.Trim();
        if (line3header4 != "") { line3header4 = "'" + MySqlHelper.EscapeString(line3header4) + "'"; }
        else { line3header4 = "NULL"; }
        string line3header5 = this.txt_line3_header5.Text;
        line3header5 = line3header5.Trim();
        if (line3header5 != "") { line3header5 = "'" + MySqlHelper.EscapeString(line3header5) + "'"; }
        else { line3header5 = "NULL"; }
        string line3header6 = this.txt_line3_header6.Text;
        line3header6 = line3header6.Trim();
        if (line3header6 != "") { line3header6 = "'" + MySqlHelper.EscapeString(line3header6) + "'"; }
        else { line3header6 = "NULL"; }
        string line3header7 = this.txt_line3_header7.Text;
        line3header7 = line3header7.Trim();
        if (line3header7 != "") { line3header7 = "'" + MySqlHelper.EscapeString(line3header7) + "'"; }
        else { line3header7 = "NULL"; }
        string line3header8 = this.txt_line3_header8.Text;
        line3header8 = line3header8.Trim();
        if (line3header8 != "") { line3header8 = "'" + MySqlHelper.EscapeString(line3header8) + "'"; }
        else { line3header8 = "NULL"; }
        string line3header9 = this.txt_line3_header9.Text;
        line3header9 = line3header9.Trim();
        if (line3header9 != "") { line3header9 = "'" + MySqlHelper.EscapeString(line3header9) + "'"; }
        else { line3header9 = "NULL"; }
        string line3header10 = this.txt_line3_header10.Text;
        line3header10 = line3header10.Trim();
        if (line3header10 != "") { line3header10 = "'" + MySqlHelper.EscapeString(line3header10) + "'"; }
        else { line3header10 = "NULL"; }
        string line3header11 = this.txt_line3_header11.Text;
        line3header11 = line3header11.Trim();
        if (line3header11 != "") { line3header11 = "'" + MySqlHelper.EscapeString(line3header11) + "'"; }
        else { line3header11 = "NULL"; }
        string line3header12 = this.txt_line3_header12.Text;
        line3header12 = line3header12.Trim();
        if (line3header12 != "") { line3header12 = "'" + MySqlHelper.EscapeString(line3header12) + "'"; }
        else { line3header12 = "NULL"; }
        string line3header13 = this.txt_line3_header13.Text;
        line3header13 = line3header13.Trim();
        if (line3header13 != "") { line3header13 = "'" + MySqlHelper.EscapeString(line3header13) + "'"; }
        else { line3header13 = "NULL"; }
        string updatequery4 = "UPDATE " + tablename1 + " SET HeaderSeries01 = " + line3header1 + " , HeaderSeries02 = " + line3header2 +
            " , HeaderSeries03 = " + line3header3 + " , HeaderSeries04 = " + line3header4 + " , HeaderSeries05 = " + line3header5 +
            " , HeaderSeries06 = " + line3header6 + " , HeaderSeries07 = " + line3header7 + " , HeaderSeries08 = " + line3header8 +
            " , HeaderSeries09 = " + line3header9 + " , HeaderSeries10 = " + line3header10 + " , HeaderSeries11 = " + line3header11 +
            " , HeaderSeries12 = " + line3header12 + " , HeaderSeries13 = " + line3header13 +
            " WHERE LineNumber = 3;";
        DataAccess.RunNonQueryTransaction(updatequery1 + updatequery2 + updatequery3 + updatequery4);
        // Re-renders the formatting panel after the save.
        this.update_panel_format.Update();
        return;
    }
    /// <summary>
    /// Blanks every message check box and text box on screen only. The stored messages stay until
    /// btn_update_messages_Click runs with the cleared controls, which then writes unchecked flags
    /// and '' for every grade.
    /// </summary>
    protected void btn_clear_messages_Click(object sender, EventArgs e)
    {
        this.cb_grade_0.Checked = false;
        this.cb_grade_1.Checked = false;
        this.cb_grade_2.Checked = false;
        this.cb_grade_3.Checked = false;
        this.cb_grade_4.Checked = false;
        this.cb_grade_5.Checked = false;
        this.cb_grade_6.Checked = false;
        this.cb_grade_7.Checked = false;
        this.cb_grade_8.Checked = false;
        this.cb_grade_9.Checked = false;
        this.cb_grade_10.Checked = false;
        this.cb_grade_11.Checked = false;
        this.cb_grade_12.Checked = false;
        this.cb_grade_all.Checked = false;
        this.txt_message_grade_0.Text = "";
        this.txt_message_grade_1.Text = "";
        this.txt_message_grade_2.Text = "";
        this.txt_message_grade_3.Text = "";
        this.txt_message_grade_4.Text = "";
        this.txt_message_grade_5.Text = "";
        this.txt_message_grade_6.Text = "";
        this.txt_message_grade_7.Text = "";
        this.txt_message_grade_8.Text = "";
        this.txt_message_grade_9.Text = "";
        this.txt_message_grade_10.Text = "";
        this.txt_message_grade_11.Text = "";
        this.txt_message_grade_12.Text = "";
        this.txt_message_grade_all.Text = "";
        // Re-renders the panel so the browser shows the cleared controls in a partial postback.
        this.update_panel_messages.Update();
        return;
    }
    /// <summary>
    /// Restores the formatting form to its defaults without saving: each list goes to its first
    /// item, and each header text box takes the text of its matching label.
    /// </summary>
    protected void btn_defaults_Click(object sender, EventArgs e)
    {
        // Index 0 is the first listed option in each control, so whichever option is listed first
        // becomes the default.
        this.rbl_form_height.SelectedIndex = 0;
        this.ddl_font_size.SelectedIndex = 0;
        this.ddl_line_spacing.SelectedIndex = 0;
        this.txt_line1_header1.Text = this.lbl_line1_header1.Text;
        this.txt_line1_header2.Text = this.lbl_line1_header2.Text;
        this.txt_line1_header3.Text = this.lbl_line1_header3.Text;
        this.txt_line1_header4.Text = this.lbl_line1_header4.Text;
        this.txt_line1_header5.Text = this.lbl_line1_header5.Text;
        this.txt_line1_header6.Text = this.lbl_line1_header6.Text;
        this.txt_line1_header7.Text = this.lbl_line1_header7.Text;
        this.txt_line1_header8.Text = this.lbl_line1_header8.Text;
        this.txt_line1_header9.Text = this.lbl_line1_header9.Text;
        this.txt_line1_header10.Text = this.lbl_line1_header10.Text;
        this.txt_line1_header11.Text = this.lbl_line1_header11.Text;
        this.txt_line2_header1.Text = this.lbl_line2_header1.Text;
        this.txt_line2_header2.Text = this.lbl_line2_header2.Text;
        this.txt_line2_header3.Text = this.lbl_line2_header3.Text;
        this.txt_line2_header4.Text = this.lbl_line2_header4.Text;
        this.txt_line2_header5.Text = this.lbl_line2_header5.Text;
        this.txt_line2_header6.Text = this.lbl_line2_header6.Text;
        this.txt_line2_header7.Text = this.lbl_line2_header7.Text;
        this.txt_line2_header8.Text = this.lbl_line2_header8.Text;
        this.txt_line2_header9.Text = this.lbl_line2_header9.Text;
        this.txt_line2_header10.Text = this.lbl_line2_header10.Text;
        this.txt_line2_header11.Text = this.lbl_line2_header11.Text;
        this.txt_line2_header12.Text = this.lbl_line2_header12.Text;
        this.txt_line2_header13.Text = this.lbl_line2_header13.Text;
        this.txt_line2_header14.Text = this.lbl_line2_header14.Text;
        this.txt_line3_header1.Text = this.lbl_line3_header1.Text;
        this.txt_line3_header2.Text = this.lbl_line3_header2.Text;
        this.txt_line3_header3.Text = this.lbl_line3_header3.Text;
        this.txt_line3_header4.Text = this.lbl_line3_header4.Text;
        this.txt_line3_header5.Text = this.lbl_line3_header5.Text;
        this.txt_line3_header6.Text = this.lbl_line3_header6.Text;
        this.txt_line3_header7.Text = this.lbl_line3_header7.Text;
        this.txt_line3_header8.Text = this.lbl_line3_header8.Text;
        this.txt_line3_header9.Text = this.lbl_line3_header9.Text;
        this.txt_line3_header10.Text = this.lbl_line3_header10.Text;
        this.txt_line3_header11.Text = this.lbl_line3_header11.Text;
        this.txt_line3_header12.Text = this.lbl_line3_header12.Text;
        this.txt_line3_header13.Text = this.lbl_line3_header13.Text;
        // Re-renders the formatting panel; the database keeps the old values until
        // btn_update_format_Click is clicked.
        this.update_panel_format.Update();
        return;
    }
}
