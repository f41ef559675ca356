/*
 * Supports the discipline-record editing page. It keeps the selection in the main and draft record
 * lists in step, saves and restores the past-years view choice, and fills the behavior and action
 * combo boxes as the user types. It also shows, hides and resets the detail panels of the form
 * view when the problem behavior changes, and prints the current record as a PDF. The form
 * handlers find controls by id inside fv_main, so a missing id surfaces as a
 * NullReferenceException when that control is first used. Printing reads values straight from
 * those controls, so it prints what is on screen rather than what is stored, and it writes one
 * page per mailing contact of the student.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using TelveRen;
using QualaRix;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System;
using System.Data;
using System.IO;
using System.Web.UI.WebControls;
public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    /// <summary>
    /// Highlights a record in whichever list is active and clears the other list, so at most one of
    /// the two lists shows a selection. recordID is either one of the sentinels kSelectNothing or
    /// kSelectFirstRecord, or a record number that is matched against the item values.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        // Convert.ToBoolean parses the hidden field's text. True works on lbox_discpRecs and false
        // on lbox_draft_discpRecs; text other than True or False (in any case) throws
        // FormatException.
        if (Convert.ToBoolean(hdn_lbox_working_in.Value))
        {
            if (recordID == kSelectNothing)
            {
                lbox_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                // Falling back to -1 on an empty list avoids setting an index that does not exist.
                if (lbox_discpRecs.Items.Count > 0)
                {
                    lbox_discpRecs.SelectedIndex = 0;
                }
                else
                {
                    lbox_discpRecs.SelectedIndex = -1;
                }
            }
            else
            {
                // Linear search by item value. Each value must parse as an int, or Convert.ToInt32
                // throws. If nothing matches, the loop ends without touching the current
                // selection, so any earlier highlight in this list stays.
                for (short i = 0; i < lbox_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        // Break stops at the first item whose value parses to recordID.
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            // Clearing the other list keeps only one list highlighted.
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else
        {
            // The same three cases as above, applied to the draft list.
            if (recordID == kSelectNothing)
            {
                lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    lbox_draft_discpRecs.SelectedIndex = 0;
                }
                else
                {
                    lbox_draft_discpRecs.SelectedIndex = -1;
                }
            }
            else
            {
                for (short i = 0; i < lbox_draft_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            // Mirror of the clear above: the main list loses its highlight while the draft list is
            // active.
            lbox_discpRecs.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// Restores the dropdown from the stored preference, with Current as the default when nothing
    /// is saved. The stored value must exist among the dropdown's items, or setting SelectedValue
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        ddl_past_year_view_options.SelectedValue = Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }

    /// <summary>
    /// Counterpart of the load above. Both must use the same key string for the saved choice to
    /// come back.
    /// </summary>
    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    /// <summary>
    /// Load-on-demand handler. It fills the combo box that raised the event with behaviors matching
    /// the typed text, after that text passes through StringCleaner. LoadBehaviorList also takes a
    /// DropDownList, so a new one is created here; it is never added to the page.
    /// </summary>
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb_temp = (RadComboBox)sender;
        DropDownList ddl_temp = new DropDownList();
        LoadBehaviorList(rcb_temp, ddl_temp, pStuRefNum, 0, Common_thread_safe.StringCleaner(e.Text));
    }

    /// <summary>
    /// Same pattern for the first action box. It passes 1 where the second-action handler passes 2;
    /// otherwise the two calls are identical.
    /// </summary>
    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb_temp = (RadComboBox)sender;
        DropDownList ddl_temp = new DropDownList();
        LoadActionsList(rcb_temp, ddl_temp, pStuRefNum, 0, 1, Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox rcb_temp = (RadComboBox)sender;
        DropDownList ddl_temp = new DropDownList();
        LoadActionsList(rcb_temp, ddl_temp, pStuRefNum, 0, 2, Common_thread_safe.StringCleaner(e.Text));
    }

    /// <summary>
    /// Runs when the problem behavior changes and brings the rest of the form in line with it.
    /// Panels tied to particular behavior codes are shown only for those codes. Inputs in panels
    /// that get hidden are reset to 0, unchecked or emptied, so values from an earlier choice are
    /// not kept for a behavior that does not use them.
    /// </summary>
    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox rcb_temp = (RadComboBox)sender;

        string problemBehaviorCode = rcb_temp.SelectedValue;

        // The suspension or expulsion panel needs both the behavior and the first action to be
        // reportable for MN. The action is read from rcb_action1 here, so this handler only reacts
        // to the behavior side.
        bool isReportable = Discipline.IsStateReportableDisciplineProblemBehavior(problemBehaviorCode, "MN");
        RadComboBox rcb_action1 = (RadComboBox)fv_main.FindControl("rcb_action1");
        bool isAction1Reportable = Discipline.IsStateReportableDisciplineAction(rcb_action1.SelectedValue, "MN");

        PlaceHolder placeholder = (PlaceHolder)fv_main.FindControl("ph_under_suspension_or_expulsion");
        placeholder.Visible = isAction1Reportable && isReportable;

        // An empty value means nothing valid was picked, so the typed text is cleared and focus
        // returned. The rest of the method still runs, and with an empty code it hides and resets
        // every code-specific panel.
        if (problemBehaviorCode == string.Empty)
        {
            rcb_temp.Text = string.Empty;
            rcb_temp.Focus();
        }

        // The perpetrator/victim choice decides three panels: V shows the victim panel, P shows
        // the perpetrator and actions panels, and any other value hides all three.
        DropDownList ddl_perpetrator_or_victim = (DropDownList)fv_main.FindControl("ddl_perpetrator_or_victim");
        string sPerpetratorOrVictim = ddl_perpetrator_or_victim.SelectedValue;

        PlaceHolder ph_victim = (PlaceHolder)fv_main.FindControl("ph_victim");
        ph_victim.Visible = sPerpetratorOrVictim == "V";

        PlaceHolder ph_perp_1 = (PlaceHolder)fv_main.FindControl("ph_perp_1");
        ph_perp_1.Visible = sPerpetratorOrVictim == "P";

        PlaceHolder ph_actions = (PlaceHolder)fv_main.FindControl("ph_actions");
        ph_actions.Visible = sPerpetratorOrVictim == "P";

        string sDiscipDate = ((TextBox)fv_main.FindControl("txt_date")).Text;

        // The reasonable-force panel is for a perpetrator who is not in special education on the
        // incident date. The date is passed as the raw text from txt_date.
        PlaceHolder ph_reasonable_force_perp = (PlaceHolder)fv_main.FindControl("ph_reasonable_force_perp");
        ph_reasonable_force_perp.Visible = sPerpetratorOrVictim == "P" && !SpecialEducation.StudentIsSpecialEdOnDate(this.pStuRefNum, sDiscipDate);

        CheckBox cb_reasonable_force_perp = (CheckBox)fv_main.FindControl("cb_reasonable_force_perp");
        PlaceHolder ph_reasonable_force_agent_perp = (PlaceHolder)fv_main.FindControl("ph_reasonable_force_agent_perp");
        // The agent panel also needs the reasonable-force box to be checked.
        // StudentIsSpecialEdOnDate is called a second time here with the same arguments.
        ph_reasonable_force_agent_perp.Visible = sPerpetratorOrVictim == "P" && cb_reasonable_force_perp.Checked && !SpecialEducation.StudentIsSpecialEdOnDate(this.pStuRefNum, sDiscipDate);

        DropDownList ddl_reasonable_force_agent_perp = (DropDownList)fv_main.FindControl("ddl_reasonable_force_agent_perp");
        // Unchecking reasonable force resets the agent choice to 0. This and every reset below
        // assume that the dropdown has an item with value 0; otherwise setting SelectedValue
        // throws.
        if (!cb_reasonable_force_perp.Checked)
        {
            ddl_reasonable_force_agent_perp.SelectedValue = "0";
        }

        // Each block below follows one pattern: a panel is shown only for its code or codes, and
        // its input is reset otherwise. Codes 3002 and 3010 share this panel.
        PlaceHolder ph_alcohol_or_controlled_substance_offense_type = (PlaceHolder)fv_main.FindControl("ph_alcohol_or_controlled_substance_offense_type");
        ph_alcohol_or_controlled_substance_offense_type.Visible = problemBehaviorCode == "3002" || problemBehaviorCode == "3010";

        DropDownList ddl_alcohol_or_controlled_substance_offense_type = (DropDownList)fv_main.FindControl("ddl_alcohol_or_controlled_substance_offense_type");
        if (problemBehaviorCode != "3002" && problemBehaviorCode != "3010")
        {
            ddl_alcohol_or_controlled_substance_offense_type.SelectedValue = "0";
        }

        PlaceHolder ph_illegal_drug = (PlaceHolder)fv_main.FindControl("ph_illegal_drug");
        ph_illegal_drug.Visible = problemBehaviorCode == "3017";

        DropDownList ddl_illegal_drug_type = (DropDownList)fv_main.FindControl("ddl_illegal_drug_type");
        DropDownList ddl_illegal_drug_offense_type = (DropDownList)fv_main.FindControl("ddl_illegal_drug_offense_type");
        if (problemBehaviorCode != "3017")
        {
            ddl_illegal_drug_type.SelectedValue = "0";
            ddl_illegal_drug_offense_type.SelectedValue = "0";
        }

        // Read after the reset, so it is 0 unless the code is 3017. It decides the other-drug
        // comment panel at the end.
        string illegalDrugTypeCode = ddl_illegal_drug_type.SelectedValue;

        PlaceHolder ph_arson_type = (PlaceHolder)fv_main.FindControl("ph_arson_type");
        ph_arson_type.Visible = problemBehaviorCode == "3003";

        DropDownList ddl_arson_type = (DropDownList)fv_main.FindControl("ddl_arson_type");
        if (problemBehaviorCode != "3003")
        {
            ddl_arson_type.SelectedValue = "0";
        }

        PlaceHolder ph_assault_type = (PlaceHolder)fv_main.FindControl("ph_assault_type");
        ph_assault_type.Visible = problemBehaviorCode == "3004";

        DropDownList ddl_assault_type = (DropDownList)fv_main.FindControl("ddl_assault_type");
        if (problemBehaviorCode != "3004")
        {
            ddl_assault_type.SelectedValue = "0";
        }

        PlaceHolder ph_bullying_harassment_type = (PlaceHolder)fv_main.FindControl("ph_bullying_harassment_type");
        ph_bullying_harassment_type.Visible = problemBehaviorCode == "3008";

        DropDownList ddl_bullying_harassment_type = (DropDownList)fv_main.FindControl("ddl_bullying_harassment_type");
        if (problemBehaviorCode != "3008")
        {
            ddl_bullying_harassment_type.SelectedValue = "0";
        }

        // Read after the reset, so it is 0 unless the code is 3008. It decides the other
        // bullying/harassment comment panel at the end.
        string bullyingHarassmentTypeCode = ddl_bullying_harassment_type.SelectedValue;

        PlaceHolder ph_technology_type = (PlaceHolder)fv_main.FindControl("ph_technology_type");
        ph_technology_type.Visible = problemBehaviorCode == "3024";

        DropDownList ddl_technology_type = (DropDownList)fv_main.FindControl("ddl_technology_type");
        if (problemBehaviorCode != "3024")
        {
            ddl_technology_type.SelectedValue = "0";
        }

        PlaceHolder ph_weapons = (PlaceHolder)fv_main.FindControl("ph_weapons");
        ph_weapons.Visible = problemBehaviorCode == "3031";

        // The record number is read from the form's text box. Convert.ToInt16 throws if the text
        // is empty or falls outside -32768 to 32767.
        int recnum = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        // Unlike the other panels, leaving code 3031 does not just reset a control. It calls
        // DeleteIncidentWeapons for this record number.
        if (problemBehaviorCode != "3031")
        {
            DeleteIncidentWeapons(recnum);
        }

        CheckBox cb_dangerous_by_state_statute = (CheckBox)fv_main.FindControl("cb_dangerous_by_state_statute");
        CheckBox cb_dangerous_by_federal_statute = (CheckBox)fv_main.FindControl("cb_dangerous_by_federal_statute");
        // Codes 3003, 3006 and 3022 share the two dangerous-by-statute checkboxes. Code 3003 also
        // shows ph_arson_type above, so both panels appear for it.
        if (problemBehaviorCode != "3003" && problemBehaviorCode != "3006" && problemBehaviorCode != "3022")
        {
            cb_dangerous_by_state_statute.Checked = false;
            cb_dangerous_by_federal_statute.Checked = false;
        }
        PlaceHolder ph_weapon_considered_dangerous_fv = (PlaceHolder)fv_main.FindControl("ph_weapon_considered_dangerous_fv");
        ph_weapon_considered_dangerous_fv.Visible = problemBehaviorCode == "3003" || problemBehaviorCode == "3006" || problemBehaviorCode == "3022";

        PlaceHolder ph_other_behavior_description = (PlaceHolder)fv_main.FindControl("ph_other_behavior_description");
        ph_other_behavior_description.Visible = problemBehaviorCode == "3019";

        TextBox txt_other_behavior_description = (TextBox)fv_main.FindControl("txt_other_behavior_description");
        if (problemBehaviorCode != "3019")
        {
            txt_other_behavior_description.Text = string.Empty;
        }

        // Example: code 3017 with drug type 8 shows this panel. Code 3017 with type 2 hides it,
        // and so does any other code, because the drug type was already reset to 0.
        PlaceHolder ph_other_illegal_drug_comment = (PlaceHolder)fv_main.FindControl("ph_other_illegal_drug_comment");
        ph_other_illegal_drug_comment.Visible = (problemBehaviorCode == "3017" && illegalDrugTypeCode == "8");

        PlaceHolder ph_other_bullying_harassment_comment = (PlaceHolder)fv_main.FindControl("ph_other_bullying_harassment_comment");
        // Example: code 3008 with type 9 shows this panel. Any other code hides it, because its
        // type was reset to 0 above.
        ph_other_bullying_harassment_comment.Visible = (problemBehaviorCode == "3008" && bullyingHarassmentTypeCode == "9");
    }

    /// <summary>
    /// Shared by the action combo boxes' selection handlers. An empty selection clears the typed
    /// text and returns focus to the box; a non-empty one is left as it is.
    /// </summary>
    protected void ActionSelectedIndexChanged(object sender)
    {
        RadComboBox rcb_temp = (RadComboBox)sender;
        if (rcb_temp.SelectedValue == string.Empty)
        {
            rcb_temp.Text = string.Empty;
            ((RadComboBox)sender).Focus();
        }
    }

    /// <summary>
    /// Builds a PDF of the record as shown in the form and sends it as a download. The header and
    /// record body are the same on every page. What changes is the contact block at the bottom: one
    /// page per contact row returned by the query.
    /// </summary>
    protected void btn_print_OnClick(object sender, EventArgs e)
    {
        string title = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string title2 = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // Two spaces separate state and zip, and one space separates city and state.
        string title3 = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // Month and day have no leading zeros. For example, month 3 and day 7 give "3/7/" followed
        // by the four-digit year.
        var sb = new System.Text.StringBuilder();
        sb.Append(DateTime.Now.Date.Month.ToString());
        sb.Append("/");
        sb.Append(DateTime.Now.Date.Day.ToString());
        sb.Append("/");
        sb.Append(DateTime.Now.Date.Year.ToString());
        string createdDate = sb.ToString();

        string spacer = "____";
        string flTmpNam = "DisciplineRecord.pdf";
        string filterHeader = "Discipline Record";
        short localSchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The session year becomes two two-digit years. A year ending in 24 gives "2425", one
        // ending in 05 gives "0506" through the {0:00} padding, and one ending in 99 gives "9900"
        // because (year + 1) % 100 wraps to 0.
        Lic_Specs.GetBuildings(string.Format("{0:00}{1:00}", localSchoolSpecsYear % 100, (localSchoolSpecsYear + 1) % 100));

        iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        // The PDF is written to a temp file first. That file is deleted after it is streamed, or
        // straight away when there is nothing to print.
        string temp_file_name = System.IO.Path.GetTempFileName();

        FileStream fs = new FileStream(temp_file_name, FileMode.Create);
        PdfWriter w = PdfWriter.GetInstance(doc, fs);
        doc.Open();

        string studentsTbl = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTbl = "Contacts";
        string contactsStuTbl = "StuContactRef";

        long stuRefNum;
        // A pStuRefNum that does not parse leaves stuRefNum at 0, so the query then looks up
        // StuRefNum 0.
        long.TryParse(pStuRefNum, out stuRefNum);

        // Note:  Only print recepients, and those with a regular contact record
        string mySqlQuery = "SELECT scr.StuRefNum \n" +
            ", scr.FamilyNumber \n" +
            ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName \n" +
            ", c.Address AS Address1 \n" +
            ", c.Address2 AS Address2 \n" +
            ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip \n" +
            "FROM " + studentsTbl + " s \n" +
            "JOIN " + contactsStuTbl + " scr ON s.StuRefNum = scr.StuRefNum \n" +
            "JOIN " + contactsTbl + " c ON scr.FamRefNum = c.FamRefNum \n" +
            "WHERE s.StuRefNum = " + stuRefNum + "  " +
            "AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1 " +
            "ORDER BY scr.FamilyNumber;";
        // Rows come back ordered by FamilyNumber, which sets the page order. IFNULL keeps a
        // missing first or last name from turning the whole ContactName into NULL in MySQL's
        // CONCAT. City, state and zip are not wrapped that way, so one NULL among them yields a
        // NULL CityStateZip, which ToString turns into an empty string.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(mySqlQuery);

        if (dt.Rows.Count > 0)
        {
            foreach (DataRow parentRow in dt.Rows)
            {
                // Everything in this loop is rebuilt for each contact, so each page repeats the
                // full header and record body.
                PdfContentByte cb = w.DirectContent;
                Rectangle pageSize = doc.PageSize;
                Font normal = FontFactory.GetFont("Times-Roman", 10, Font.NORMAL);
                Font small = FontFactory.GetFont("Times-Roman", 9, Font.NORMAL);
                var separator = new LineSeparator() { Offset = -6 };

                string parentName = parentRow["ContactName"].ToString();
                string parentAddress1 = parentRow["Address1"].ToString();
                string parentAddress2 = parentRow["Address2"].ToString();
                string parentCityStateZip = parentRow["CityStateZip"].ToString();

                ColumnText ct = new ColumnText(cb);
                // The text column sits 30 points in from the left, right and top edges and ends 65
                // points above the bottom edge.
                ct.SetSimpleColumn(30, pageSize.GetBottom(65), pageSize.GetRight(30), pageSize.GetTop(30));
                // Three-column header of twelve cells in four rows. Row one holds the heading, the
                // school name and the created date. Row two has the address in the middle column,
                // row three has city/state/zip in the middle, and row four is all blanks. One
                // borderless cell object is reused, with its phrase replaced before each AddCell.
                PdfPTable table = new PdfPTable(3);
                table.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell(new Phrase(filterHeader, normal));
                cell.Colspan = 1;
                cell.Border = 0;
                table.AddCell(cell);
                cell.Phrase = new Phrase(title, normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase(createdDate, normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase(title2, normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase(title3, normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table.AddCell(cell);

                // Two columns: a label on the left and its value on the right.
                PdfPTable table2 = new PdfPTable(2);
                table2.WidthPercentage = 100;

                Label lbl_date = (Label)fv_main.FindControl("lbl_date");
                TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");

                Label lbl_time = (Label)fv_main.FindControl("lbl_time");
                TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");

                Label lbl_behavior_incident_number = (Label)fv_main.FindControl("lbl_behavior_incident_number");
                TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");

                Label lbl_referred_by = (Label)fv_main.FindControl("lbl_referred_by");
                TextBox txt_referred_by = (TextBox)fv_main.FindControl("txt_referred_by");

                Label lbl_incident_location = (Label)fv_main.FindControl("lbl_incident_location");
                DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");

                Label lbl_location_details = (Label)fv_main.FindControl("lbl_location_details");
                TextBox txt_location_details = (TextBox)fv_main.FindControl("txt_location_details");

                Label lbl_problem_behavior = (Label)fv_main.FindControl("lbl_problem_behavior");
                DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");

                System.Web.UI.Control tempControl = (RadListView)fv_main.FindControl("rlv_weapons");
                Label lbl_weapon_type = (Label)tempControl.FindControl("lbl_weapon_type");
                DropDownList ddl_weapon_type = (DropDownList)tempControl.FindControl("ddl_weapon_type");

                Label lbl_severity = (Label)fv_main.FindControl("lbl_severity");
                DropDownList ddl_severity = (DropDownList)fv_main.FindControl("ddl_severity");

                Label lbl_action1 = (Label)fv_main.FindControl("lbl_action1");
                DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");

                Label lbl_removal_date = (Label)fv_main.FindControl("lbl_removal_date");
                TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");

                Label lbl_removal_length = (Label)fv_main.FindControl("lbl_removal_length");
                TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");

                Label lbl_action_completed_date = (Label)fv_main.FindControl("lbl_action_completed_date");
                TextBox txt_action_completed_date = (TextBox)fv_main.FindControl("txt_action_completed_date");

                Label lbl_action2 = (Label)fv_main.FindControl("lbl_action2");
                DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");

                Label lbl_removal_date2 = (Label)fv_main.FindControl("lbl_removal_date2");
                TextBox txt_removal_date2 = (TextBox)fv_main.FindControl("txt_removal_date2");

                Label lbl_removal_length2 = (Label)fv_main.FindControl("lbl_removal_length2");
                TextBox txt_removal_length2 = (TextBox)fv_main.FindControl("txt_removal_length2");

                Label lbl_action_completed_date2 = (Label)fv_main.FindControl("lbl_action_completed_date2");
                TextBox txt_action_completed_date2 = (TextBox)fv_main.FindControl("txt_action_completed_date2");

                Label lbl_comment1 = (Label)fv_main.FindControl("lbl_comment1");
                TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");

                Label lbl_comment2 = (Label)fv_main.FindControl("lbl_comment2");
                TextBox txt_comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");

                PlaceHolder ph_perp_1 = (PlaceHolder)fv_main.FindControl("ph_perp_1");
                PlaceHolder ph_victim = (PlaceHolder)fv_main.FindControl("ph_victim");
                PlaceHolder ph_actions = (PlaceHolder)fv_main.FindControl("ph_actions");

                // The student name row is followed by an empty row for spacing.
                cell.Phrase = new Phrase(lbl_student_name.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(lbl_student_name_data.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase("", normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_date.Text, normal);
                table2.AddCell(cell);
                // Date and time share one value cell, separated by a space.
                cell.Phrase = new Phrase(txt_date.Text + " " + txt_time.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_behavior_incident_number.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_behavior_incident_number.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_referred_by.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_referred_by.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_incident_location.Text, normal);
                table2.AddCell(cell);
                // SelectedItem.Text prints the visible wording rather than the stored value. It
                // needs an item to be selected, since SelectedItem is null when none is.
                cell.Phrase = new Phrase(ddl_incident_location.SelectedItem.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_location_details.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_location_details.Text, normal);
                table2.AddCell(cell);

                // Problem behavior prints only when the perpetrator panel is visible, and severity
                // only when show_optional_field is also set. The printout therefore follows the
                // panel state set by the selection handler.
                if (ph_perp_1.Visible)
                {
                    cell.Phrase = new Phrase(lbl_problem_behavior.Text, normal);
                    table2.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_problem_behavior.SelectedItem.Text, normal);
                    table2.AddCell(cell);

                    if (this.show_optional_field)
                    {
                        cell.Phrase = new Phrase(lbl_severity.Text, normal);
                        table2.AddCell(cell);
                        cell.Phrase = new Phrase(ddl_severity.SelectedItem.Text, normal);
                        table2.AddCell(cell);
                    }
                }

                // Both actions and their dates print whatever the perpetrator choice. These
                // controls are read even when ph_actions is hidden.
                cell.Phrase = new Phrase(lbl_action1.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(ddl_action1.SelectedItem.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_removal_length.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_removal_length.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_removal_date.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_removal_date.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_action_completed_date.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_action_completed_date.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_action2.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(ddl_action2.SelectedItem.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_removal_length2.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_removal_length2.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_removal_date2.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_removal_date2.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_action_completed_date2.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_action_completed_date2.Text, normal);
                table2.AddCell(cell);

                cell.Phrase = new Phrase(lbl_comment1.Text, normal);
                table2.AddCell(cell);
                cell.Phrase = new Phrase(txt_comment1.Text, normal);
                table2.AddCell(cell);

                // The header, a blank line, the record table and another blank line go into the
                // column in that order. Go then writes them to the current page.
                ct.AddElement(table);
                ct.AddElement(new Paragraph("\n"));
                ct.AddElement(table2);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();

                float fontSize = 10;
                BaseFont normalBaseFont = BaseFont.CreateFont("Times-Roman", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                var contentByte = w.DirectContent;
                BaseFont boldBaseFont = BaseFont.CreateFont("Times-Bold", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                contentByte.BeginText();
                contentByte.SetFontAndSize(boldBaseFont, fontSize);
                // Draws the spacer in bold, right-aligned at the right page edge, 235 points above
                // the bottom.
                contentByte.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, spacer, pageSize.GetRight(0), pageSize.GetBottom(235), 0);
                contentByte.EndText();

                cb.BeginText();
                cb.SetFontAndSize(normalBaseFont, fontSize);
                // The address block starts 90 points from the left, with one line every 10 points
                // going down from 65 above the bottom. With no second address line, city/state/zip
                // moves up to 45 to take its place.
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, parentName, pageSize.GetLeft(90), pageSize.GetBottom(65), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, parentAddress1, pageSize.GetLeft(90), pageSize.GetBottom(55), 0);
                if (parentAddress2.Length > 0)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, parentAddress2, pageSize.GetLeft(90), pageSize.GetBottom(45), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, parentCityStateZip, pageSize.GetLeft(90), pageSize.GetBottom(35), 0);
                }
                else
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, parentCityStateZip, pageSize.GetLeft(90), pageSize.GetBottom(45), 0);
                }
                cb.EndText();

                // Starts a fresh page so the next contact gets its own copy.
                doc.NewPage();
            }
        }
        else
        {
            // No contacts: the user is warned with a script alert and no file is sent.
            float spacingBefore = 1.2f;
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page,
                    typeof(System.Web.UI.WebControls.ContentPlaceHolder),
                    "NoMatchScript",
                    "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>",
                    false);
            // A paragraph is added before Close because iText throws when it closes a document
            // that has no pages.
            doc.Add(new Paragraph(spacingBefore, "."));
            doc.Close();
            FileInfo details = new FileInfo(temp_file_name);
            details.Delete();
            return;
        }
        // Closing the document finishes the PDF in the temp file before it is read back.
        doc.Close();

        FileInfo file_details = new FileInfo(temp_file_name);
        // Clearing the response first keeps page markup out of the download. The file name is
        // always DisciplineRecord.pdf, whichever student is printed.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + flTmpNam);
        Response.ContentType = "application/pdf";
        Response.WriteFile(file_details.FullName);
        Response.Flush();
        // The temp file is deleted after Flush has sent it and before End stops the rest of page
        // processing.
        file_details.Delete();
        Response.End();
    }
}
