/*
 * Handles two actions of a meals application import page: denying the selected free or
 * reduced-price meals application, and building a denial letter PDF. Denial walks two student list
 * boxes alongside their DataTables, sets each student's lunch status to "P" and raises
 * state-specific change events. It inserts one detail row per student at once and collects the
 * matching transaction inserts into a single batch. It then marks the application processed and
 * refreshes the grids and update panels. The letter handler reads the page's address and official
 * fields, saves them as preferences, writes a letter-size PDF to a temp file and streams it back
 * as a download.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SelroTro;
using PrinoTec;
using DalmeVia;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class mealsapp_import : System.Web.UI.Page
{
    /// <summary>
    /// Public list of strings, created empty with the page instance.
    /// </summary>
    public List<string> frequencies = new List<string>();

    // ------------------------------------------------------------------
    // Deny application
    // ------------------------------------------------------------------
    protected void btn_deny_Click(object sender, EventArgs e)
    {
        // Table names come from GetAYearTablename, so every insert and update below targets the
        // tables of the year it picks.
        string studentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string studentLunchTransactionsDetailTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        string mealsApplicationsTable = SqlTableDefinitions.GetAYearTablename("meals_applications");
        // The state code decides the event branch in each student loop and whether the denial
        // letter button is shown afterwards.
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // Assumes the session holds a CurrentUserSettings object; its user name is written as
        // POSLocation and ProcessedByUsername.
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        long applicationNumber;
        // If the hidden field is empty or not a number, TryParse leaves 0, so every ApplicationID
        // written and matched below is then "0".
        long.TryParse(hdn_applicationid.Value, out applicationNumber);
        string applicationId = applicationNumber.ToString();
        string statusEffective = txt_status_effective_date.Text;
        // The reformatted dates go into the transaction rows and the status change call. The raw
        // text versions are later written to the application row.
        string mysqlStatusEffective = GalmeNia.Common_thread_safe.ReformatDateForMySQL(statusEffective);
        string determinationDate = txt_determination_date.Text;
        string mysqlDeterminationDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(determinationDate);
        // These hidden fields record the outcome on the page: status "Denied" and eligibility code
        // "P", the same code given to each student below.
        hdn_new_status.Value = "Denied";
        hdn_EligibilityStatus.Value = "P";
        // t is written as ApprovedBasedOnIncomeAndOrHouseholdSize and stays 0 on denial. x becomes
        // the ErrorProne column value.
        int t = 0;
        int x = 0;

        // ErrorProne is 1 only when pErrorProne is exactly the string "1". Any other value,
        // including null, leaves it 0.
        if (pErrorProne == "1")
        {
            x = 1;
        }

        string transactionStatements = "";

        // Needs at least one application row. Its SNAP, TANF and FDPIR fields supply the case
        // numbers for the first loop's detail rows.
        DataRow applicationRow = dt_app.Rows[0];

        // Students in the first list box. Item i is paired with DataTable row i, so both must hold
        // the same students in the same order, and the table needs at least as many rows as the
        // list has items.
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            // The row supplies the Mep, RunawayHomeless, McKinneyVento and FosterCare values,
            // which are written as unquoted SQL values.
            DataRow student = dt_students.Rows[i];
            long studentId = Convert.ToInt64(lbox_students.Items[i].Value);
            int transactionType = 7;
            string status = "P";

            // The status change runs immediately for each student, outside the batch that is run
            // after both loops.
            SelroTro.Lunch.StudentLunchStatusChange(studentId, status, mysqlStatusEffective, user);

            // Only "IA" raises SIF events. The else branch raises RalvoBex events only when
            // IsRalvoBexState is true, so other states get neither.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
            {
                if (PrireTia.Common.IsInterestingSifStudent(studentId.ToString()))
                {
                    PrireTia.Common.Insert_SIF_Event(studentId.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Determine Free Reduced Status");
                }
            }
            else if (PrireTia.Common.IsRalvoBexState())
            {
                // The school year comes from session, not from the table year used above.
                short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // Two-digit start and end years, e.g. 2024 gives "2425" and 2099 gives "9900",
                // because each part is taken modulo 100.
                string schoolYearDisplay = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(studentId.ToString(), schoolYearDisplay))
                {
                    string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(conn, studentId.ToString(), schoolYearDisplay, state);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "StudentExpanded", true, stateId, studentId.ToString(), user, schoolYearDisplay, "Student Data - Rocketscan Import: ");
                }
            }

            // Each detail row is inserted at once, so its identity is known before the transaction
            // row that points to it is built. These detail rows stay even if the later batch is
            // not run.
            int detailId = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + studentLunchTransactionsDetailTable + " (ApprovedBasedOnIncomeAndOrHouseholdSize, SNAP, SNAPCaseNumber, TANF, TANFCaseNumber, FDPIR, FDPIRCaseNumber, Migrant, Runaway, Homeless, FosterChild, ErrorProne, ApplicationID, POSLocation, UpdateDate)  VALUES (" + t.ToString() + ", " + snap + ", '" + GalmeNia.Common_thread_safe.StringCleaner(applicationRow["SNAP"]?.ToString() ?? "") + "', " + tanf + ", '" + GalmeNia.Common_thread_safe.StringCleaner(applicationRow["TANF"]?.ToString() ?? "") + "', " + fdpir + ", '" + GalmeNia.Common_thread_safe.StringCleaner(applicationRow["FDPIR"]?.ToString() ?? "") + "', " + student["Mep"]?.ToString() + ", " + student["RunawayHomeless"]?.ToString() + ", " + student["McKinneyVento"]?.ToString() + ", " + student["FosterCare"]?.ToString() + ", " + x.ToString() + ", " + applicationId + ", '" + GalmeNia.Common_thread_safe.StringCleaner(user) + "', Now());");

            // The transaction row records type 7, amount 0 and status "P", dated by the
            // determination date. It is only appended here and runs later in one call.
            transactionStatements += "INSERT INTO " + studentLunchTransactionsTable + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, DetailID, UpdateDate) VALUES(" + studentId.ToString() + ", '" + mysqlDeterminationDate + "', 0, " + transactionType.ToString() + ", '" + status + "', 0, '" + GalmeNia.Common_thread_safe.StringCleaner(user) + "', 0, 0, 0, NULL, " + detailId.ToString() + ", Now());";
        }

        // Same steps for the second list box and its DataTable, with the same index pairing rule.
        for (int i = 0; i < lbox_students_other.Items.Count; i++)
        {
            DataRow student = dt_students_other.Rows[i];
            long studentId = Convert.ToInt64(lbox_students_other.Items[i].Value);
            int transactionType = 7;
            string status = "P";

            SelroTro.Lunch.StudentLunchStatusChange(studentId, status, mysqlStatusEffective, user);

            if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
            {
                if (PrireTia.Common.IsInterestingSifStudent(studentId.ToString()))
                {
                    PrireTia.Common.Insert_SIF_Event(studentId.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Determine Free Reduced Status");
                }
            }
            else if (PrireTia.Common.IsRalvoBexState())
            {
                short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                string schoolYearDisplay = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(studentId.ToString(), schoolYearDisplay))
                {
                    string stateId = DalmeVia.Utilities.GetStateIdFromRefNum(conn, studentId.ToString(), schoolYearDisplay, state);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "StudentExpanded", true, stateId, studentId.ToString(), user, schoolYearDisplay, "Student Data - Rocketscan Import: ");
                }
            }

            // The detail insert in this loop leaves out the three case number columns; only the
            // snap, tanf and fdpir flags are stored.
            int detailId = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + studentLunchTransactionsDetailTable + " (ApprovedBasedOnIncomeAndOrHouseholdSize, SNAP, TANF, FDPIR, Migrant, Runaway, Homeless, FosterChild, ErrorProne, ApplicationID, POSLocation, UpdateDate)  VALUES (" + t.ToString() + ", " + snap + ", " + tanf + ", " + fdpir + ", " + student["Mep"]?.ToString() + ", " + student["RunawayHomeless"]?.ToString() + ", " + student["McKinneyVento"]?.ToString() + ", " + student["FosterCare"]?.ToString() + ", " + x.ToString() + ", " + applicationId + ", '" + GalmeNia.Common_thread_safe.StringCleaner(user) + "', NOW());");

            transactionStatements += "INSERT INTO " + studentLunchTransactionsTable + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, DetailID, UpdateDate) VALUES(" + studentId.ToString() + ", '" + mysqlDeterminationDate + "', 0, " + transactionType.ToString() + ", '" + status + "', 0, '" + GalmeNia.Common_thread_safe.StringCleaner(user) + "', 0, 0, 0, NULL, " + detailId.ToString() + ", Now());";
        }

        // When both lists are empty no transaction rows were built, so the batch call is skipped.
        if (transactionStatements != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(transactionStatements);
        }

        // The alert is registered before the application row is updated, so it is sent with the
        // response whatever the following statements do.
        ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(System.Web.UI.Page), "StatusChange", "<script language='javascript'>alert('The application has been denied.'); </script>", false);

        /* mark app as processed */
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + mealsApplicationsTable + " SET Processed=true, ProcessedDate=NOW(), ProcessedByUsername = '" + GalmeNia.Common_thread_safe.StringCleaner(user) + "', StatusEffective ='" + GalmeNia.Common_thread_safe.StringCleaner(statusEffective) + "', Approved = '0', DeterminationDate='" + GalmeNia.Common_thread_safe.StringCleaner(determinationDate) + "' WHERE ApplicationID=" + applicationId + ";");

        // After the application row is set to Processed with Approved '0', the grids are reloaded
        // so the denied application moves to the processed grid.
        LoadApplications();

        /* update buttons */
        btn_dependants.Enabled = false;
        // Both action buttons are disabled so the same application can't be processed twice from
        // this view.
        btn_deny.Enabled = false;

        // With processed rows present, the last processed row is selected and focused. The code
        // takes it to be the application just denied. Date entry is locked and the denial note is
        // shown.
        if (gv_applications_processed.Rows.Count > 0)
        {
            gv_applications.SelectedIndex = -1;
            // Example: with 5 processed rows, SelectedIndex becomes 4.
            gv_applications_processed.SelectedIndex = gv_applications_processed.Rows.Count - 1;
            GridViewRow lastRow = gv_applications_processed.SelectedRow;
            img_btn1.Enabled = false;
            img_btn2.Enabled = false;
            txt_determination_date.Enabled = false;
            txt_status_effective_date.Enabled = false;
            lastRow.Cells[0].Focus();
            ph_app_denied_note.Visible = true;
            btn_generate1.Visible = false;
            // The denial letter button is shown only when the current building's state is "WI";
            // the other generate button is always hidden.
            btn_generate_denail_Letter.Visible = state == "WI";
        }

        string newDetermination = "Denied";
        // The application row is read back with a literal Determination column set to "Denied", so
        // the repeater shows the new outcome without a separate lookup.
        DataTable appDetermination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT *,'" + newDetermination + "' AS Determination from " + mealsApplicationsTable + " WHERE ApplicationID=" + applicationId + ";");
        rpt_application.DataSource = appDetermination;
        rpt_application.DataBind();

        // The signature and opt-out panels are refreshed, the viewer is hidden through its own
        // click handler (called with null arguments), and the view controls are disabled.
        GetParentMealsAppSignatures_IA();
        GetOptOut_MN();
        btn_hide_Click(null, null);
        btn_hide.Enabled = false;
        btn_view.Enabled = false;
        btn_delete.Enabled = false;
        // Only the first list box is cleared here.
        lbox_students.Items.Clear();

        // The three update panels are refreshed so the partial postback carries the changed grids,
        // repeater and panels.
        update_panel_viewer.Update();
        up_parent_sigs_ia.Update();
        up_parent_sigs_mn.Update();
    }

    // ------------------------------------------------------------------
    // Generate WI denial eligibility letter (PDF)
    // ------------------------------------------------------------------
    protected void btn_generate_WI_denail_Click(object sender, EventArgs e)
    {
        // The year from session drives both the static_buildings table suffix and the 2021-only
        // preference check.
        int schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string licenseSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string licenseSchoolAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City and zip come from the current building, but the state comes from building index 0.
        string licenseSchoolCSZ = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // Builds the date as month/day/year with no zero padding, e.g. month 3 and day 7 give
        // "3/7/" followed by the four-digit year.
        string[] dateParts = new string[5];
        dateParts[0] = System.DateTime.Now.Date.Month.ToString();
        dateParts[1] = "/";
        dateParts[2] = System.DateTime.Now.Date.Day.ToString();
        dateParts[3] = "/";
        dateParts[4] = System.DateTime.Now.Date.Year.ToString();
        string letterDate = String.Concat(dateParts);

        string lblContactData = lbl_contact_data.Text;
        string lblAddressData = lbl_address_data.Text;
        string lblAddress2Data = lbl_address2_data.Text;
        string lblCSZData = lbl_CSZ_data.Text;
        string txtStatusEffective = txt_status_effective_date.Text;
        string eligibilityStatus = hdn_EligibilityStatus.Value;
        string txtHearingOfficial = txt_hearing_official.Text;
        string txtPhone1 = txt_phone1.Text;
        string txtAddress = txt_address.Text;
        string txtCSZ = txt_csz.Text;
        string txtEligibilityOfficial = txt_eligibility_official.Text;
        string txtPhone2 = txt_phone2.Text;
        string txtEligibilityOfficialEmail = txt_eligibility_official_email.Text;
        bool adjustForWindow = cb_adjust_for_window.Checked;
        // year2021 is 2021 only when the school year is 2021, otherwise 0. summerBreakfast then
        // loads its preference only in that year and is false in every other year.
        int year2021 = (schoolYear == 2021) ? schoolYear : 0;
        bool summerBreakfast = (year2021 == 2021) ? PrireTia.Common.LoadPreference("cb_summer_seamless_option", true) : false;

        // The dialog's current values are saved under EligNotLtr_ keys before the PDF is built.
        PrireTia.Common.SavePreference("EligNotLtr_ShowBreakfast", cb_breakfast.Checked);
        PrireTia.Common.SavePreference("EligNotLtr_ShowLunch", cb_lunch.Checked);
        PrireTia.Common.SavePreference("EligNotLtr_Official", txt_hearing_official.Text);
        PrireTia.Common.SavePreference("EligNotLtr_Phone", txt_phone1.Text);
        PrireTia.Common.SavePreference("EligNotLtr_Addr", txt_address.Text);
        PrireTia.Common.SavePreference("EligNotLtr_CSZ", txt_csz.Text);
        PrireTia.Common.SavePreference("EligNotLtr_EligibilityOfficial", txt_eligibility_official.Text);
        PrireTia.Common.SavePreference("EligNotLtr_EligPhone", txt_phone2.Text);
        PrireTia.Common.SavePreference("EligNotLtr_EligEmail", txt_eligibility_official_email.Text);
        PrireTia.Common.SavePreference("EligNotLtr_AdjustForWindowedEnv", cb_adjust_for_window.Checked);

        string titleLine = "Notice to households of approval/denial of benefits";
        string dearParent = "Dear Parent/Guardian:";
        string appliedFor = "You applied for free or reduced-price meals for the following child(ren):";
        string deniedReason = "Your application was DENIED  for the following reason(s):";
        string reapply = "You may reapply for meals at any time during the school year if your household income decreases or the number of persons in the household increases, or if you begin receiving FoodShare or W-2 Cash Benefits or FDPIR benefits.";
        string reminderMsg = "REMINDER: Meal benefits apply only to the reimbursable meal. The reimbursable meal includes milk as one of the required components and must be priced as a unit. If the student decides to take only milk, this is not a reimbursable meal, and the milk will be charged as a la carte item.";
        string summerMsg = "Summer EBT: If your child(ren) qualify for free or reduced price meals this school year, they are also eligible to receive Summer EBT benefits for this upcoming summer. Summer EBT provides funds for each eligible child to help with costs of food during the summer months. To learn more about this program, to update your contact information, or to opt out of receiving these benefits visit Summer EBT Benefit Management. https://dpi.wi.gov/school-nutrition/programs/SummerEBT ";
        // The school name and the eligibility official's phone and email are built into the
        // disagreement text. The hearing official's own block uses the other phone and address
        // fields.
        string hearingMsg = "If you do not agree with the decision, you may discuss it with " + licenseSchoolName + " at " + txtPhone2 + " or at " + txtEligibilityOfficialEmail + ". If you wish to review the decision further, you have a right to a fair hearing. This can be done by calling or writing the following official: ";
        string sincerelyMsg = "Sincerely,";
        string fileName = "EligibilityLetter.pdf";

        // The PDF is written to a temp file first, then streamed back and deleted at the end.
        Document doc = new Document(PageSize.LETTER);
        string tempPath = Path.GetTempFileName();
        FileStream fs = new FileStream(tempPath, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(doc, fs);
        doc.Open();

        // In iTextSharp, style 1 is bold and 0 is normal. The title is 12 pt bold and the body is
        // 9 pt regular.
        Font fontBold = FontFactory.GetFont("Times-Roman", 12, 1);
        float fontSize = 9f;
        // 1.2 × 9 gives 10.8 pt, the leading of the blank separator paragraphs. MultipliedLeading
        // 1.2 gives body text the same 10.8 pt line height.
        float lineSpacing = 1.2f * fontSize;
        float spacingMultiplier = 1.2f;
        Font fontRegular = FontFactory.GetFont("Times-Roman", fontSize, 0);

        Paragraph title = new Paragraph(titleLine, fontBold);
        title.Alignment = Element.ALIGN_CENTER;
        title.MultipliedLeading = spacingMultiplier;
        doc.Add(title);
        doc.Add(new Paragraph(lineSpacing, "\n"));

        Paragraph schoolNamePara = new Paragraph(licenseSchoolName, fontRegular);
        schoolNamePara.Alignment = Element.ALIGN_CENTER;
        schoolNamePara.MultipliedLeading = spacingMultiplier;
        doc.Add(schoolNamePara);

        Paragraph schoolStreetPara = new Paragraph(licenseSchoolAddress, fontRegular);
        schoolStreetPara.Alignment = Element.ALIGN_CENTER;
        schoolStreetPara.MultipliedLeading = spacingMultiplier;
        doc.Add(schoolStreetPara);

        Paragraph schoolCSZPara = new Paragraph(licenseSchoolCSZ, fontRegular);
        schoolCSZPara.Alignment = Element.ALIGN_CENTER;
        schoolCSZPara.MultipliedLeading = spacingMultiplier;
        doc.Add(schoolCSZPara);

        Paragraph datePara = new Paragraph(letterDate, fontRegular);
        datePara.Alignment = Element.ALIGN_RIGHT;
        doc.Add(datePara);

        Paragraph contactPara = new Paragraph(lblContactData, fontRegular);
        contactPara.Alignment = Element.ALIGN_LEFT;
        contactPara.MultipliedLeading = spacingMultiplier;
        // The windowed option moves and indents the parent's address block. Without it the block
        // follows straight after the date.
        if (adjustForWindow)
        {
            // SpacingBefore is the current vertical position minus 635, so the contact line starts
            // near 635 pt above the page bottom. Example: at position 700 the spacing is 65 pt.
            contactPara.SpacingBefore = writer.GetVerticalPosition(false) - 635f;
            contactPara.IndentationLeft = 30f;
        }
        doc.Add(contactPara);

        Paragraph parentAddrPara = new Paragraph(lblAddressData, fontRegular);
        parentAddrPara.Alignment = Element.ALIGN_LEFT;
        parentAddrPara.MultipliedLeading = spacingMultiplier;
        if (adjustForWindow) parentAddrPara.IndentationLeft = 30f;
        doc.Add(parentAddrPara);

        Paragraph parentAddr2Para = new Paragraph(lblAddress2Data, fontRegular);
        parentAddr2Para.Alignment = Element.ALIGN_LEFT;
        parentAddr2Para.MultipliedLeading = spacingMultiplier;
        if (adjustForWindow) parentAddr2Para.IndentationLeft = 30f;
        doc.Add(parentAddr2Para);

        Paragraph parentCSZPara = new Paragraph(lblCSZData, fontRegular);
        parentCSZPara.Alignment = Element.ALIGN_LEFT;
        parentCSZPara.MultipliedLeading = spacingMultiplier;
        // Only the last address line gets the 20 pt space after, so the greeting sits below the
        // whole block.
        if (adjustForWindow)
        {
            parentCSZPara.IndentationLeft = 30f;
            parentCSZPara.SpacingAfter = 20f;
        }
        doc.Add(parentCSZPara);

        doc.Add(new Paragraph(lineSpacing, "\n"));

        Paragraph letter1 = new Paragraph(dearParent, fontRegular);
        letter1.Alignment = Element.ALIGN_LEFT;
        letter1.MultipliedLeading = spacingMultiplier;
        doc.Add(letter1);

        Paragraph letter2 = new Paragraph(appliedFor, fontRegular);
        letter2.Alignment = Element.ALIGN_LEFT;
        letter2.MultipliedLeading = spacingMultiplier;
        doc.Add(letter2);

        doc.Add(new Paragraph(lineSpacing, "\n"));

        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        // Same two-digit year form as in the deny handler, e.g. 2024 gives "2425", used to pick
        // the static_buildings table.
        string year2001 = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string hubTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", year2001);

        // Two equal columns: student name as "Last, First" and building name.
        PdfPTable nameTable = new PdfPTable(2);
        nameTable.WidthPercentage = 100;
        nameTable.SetWidths(new float[] { 1f, 1f });
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            string refNum = Convert.ToInt64(lbox_students.Items[i].Value).ToString();
            // One query per student. The LEFT JOIN keeps a student with no matching building, who
            // is shown with an empty building name.
            DataTable dtStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" SELECT\r\n" +
                "\t\t\t\t\t\t\t\t\t\t\t\ts.StuRefNum,\r\n" +
                "\t\t\t\t\t\t\t\t\t\t\t\tCONCAT(s.LastName, ', ', s.FirstName) AS StudentName,\r\n" +
                "\t\t\t\t\t\t\t\t\t\t\t\tb.BuildingName\r\n" +
                "\t\t\t\t\t\t\t\t\t\t\tFROM " + stuTable + " s\r\n" +
                "\t\t\t\t\t\t\t\t\t\t\tLEFT JOIN " + hubTable + " b\r\n" +
                "\t\t\t\t\t\t\t\t\t\t\t\tON s.BuildingNumber = b.BuildingNumber\r\n" +
                "\t\t\t\t\t\t\t\t\t\t\tWHERE s.StuRefNum = " + refNum + ";");
            // A reference number with no student row adds no cells, so the table only lists
            // students that were found.
            if (dtStudent.Rows.Count > 0)
            {
                string studentNamePr = dtStudent.Rows[0]["StudentName"].ToString();
                string studentBuildingNm = dtStudent.Rows[0]["BuildingName"].ToString();
                PdfPCell nameCell = new PdfPCell(new Phrase(studentNamePr, fontRegular));
                nameCell.Border = 0;
                nameCell.HorizontalAlignment = Element.ALIGN_LEFT;
                nameCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                nameCell.Padding = 4f;
                PdfPCell nameCell2 = new PdfPCell(new Phrase(studentBuildingNm, fontRegular));
                nameCell2.Border = 0;
                nameCell2.HorizontalAlignment = Element.ALIGN_LEFT;
                nameCell2.VerticalAlignment = Element.ALIGN_MIDDLE;
                nameCell2.Padding = 4f;
                nameTable.AddCell(nameCell);
                nameTable.AddCell(nameCell2);
            }
        }
        doc.Add(nameTable);
        doc.Add(new Paragraph(lineSpacing, "\n"));

        Paragraph deniedMsg = new Paragraph(deniedReason, fontRegular);
        deniedMsg.Alignment = Element.ALIGN_LEFT;
        deniedMsg.MultipliedLeading = spacingMultiplier;
        doc.Add(deniedMsg);
        doc.Add(new Paragraph(lineSpacing, "\n"));

        // The 3:95 width ratio gives a narrow mark column "[  ]" beside a wide text column with a
        // blank line to fill in by hand. The "Other" table below uses the same layout.
        PdfPTable reasonTable = new PdfPTable(2);
        reasonTable.WidthPercentage = 100;
        reasonTable.SetWidths(new float[] { 3f, 95f });
        PdfPCell incompleteButton = new PdfPCell(new Phrase("[  ]", fontRegular));
        incompleteButton.Border = 0;
        incompleteButton.VerticalAlignment = Element.ALIGN_MIDDLE;
        incompleteButton.PaddingTop = 1f;
        PdfPCell incompleteText = new PdfPCell(new Phrase("Incomplete application because ______________________________________________________________", fontRegular));
        incompleteText.Border = 0;
        incompleteText.VerticalAlignment = Element.ALIGN_MIDDLE;
        reasonTable.AddCell(incompleteButton);
        reasonTable.AddCell(incompleteText);
        doc.Add(reasonTable);
        doc.Add(new Paragraph(" ", fontRegular));

        PdfPTable reason2Table = new PdfPTable(2);
        reason2Table.WidthPercentage = 100;
        reason2Table.SetWidths(new float[] { 3f, 95f });
        PdfPCell otherButton = new PdfPCell(new Phrase("[  ]", fontRegular));
        otherButton.Border = 0;
        otherButton.VerticalAlignment = Element.ALIGN_MIDDLE;
        otherButton.PaddingTop = 1f;
        PdfPCell otherText = new PdfPCell(new Phrase("Other: __________________________________________________________________________________", fontRegular));
        otherText.Border = 0;
        otherText.VerticalAlignment = Element.ALIGN_MIDDLE;
        reason2Table.AddCell(otherButton);
        reason2Table.AddCell(otherText);
        doc.Add(reason2Table);
        doc.Add(new Paragraph(" ", fontRegular));

        Paragraph reapplyMsg = new Paragraph(reapply, fontRegular);
        reapplyMsg.Alignment = Element.ALIGN_LEFT;
        reapplyMsg.MultipliedLeading = spacingMultiplier;
        doc.Add(reapplyMsg);

        Paragraph reminderMsgPara = new Paragraph(reminderMsg, fontRegular);
        reminderMsgPara.Alignment = Element.ALIGN_LEFT;
        reminderMsgPara.MultipliedLeading = spacingMultiplier;
        doc.Add(reminderMsgPara);

        Paragraph summerMsgPara = new Paragraph(summerMsg, fontRegular);
        summerMsgPara.Alignment = Element.ALIGN_LEFT;
        summerMsgPara.MultipliedLeading = spacingMultiplier;
        doc.Add(summerMsgPara);

        Paragraph hearingMsgPara = new Paragraph(hearingMsg, fontRegular);
        hearingMsgPara.Alignment = Element.ALIGN_LEFT;
        hearingMsgPara.MultipliedLeading = spacingMultiplier;
        doc.Add(hearingMsgPara);

        Paragraph offPara = new Paragraph(txtHearingOfficial, fontRegular);
        offPara.Alignment = Element.ALIGN_LEFT;
        offPara.MultipliedLeading = spacingMultiplier;
        offPara.IndentationLeft = 15f;
        doc.Add(offPara);

        Paragraph addrPara = new Paragraph(txtAddress, fontRegular);
        addrPara.Alignment = Element.ALIGN_LEFT;
        addrPara.MultipliedLeading = spacingMultiplier;
        addrPara.IndentationLeft = 15f;
        doc.Add(addrPara);

        Paragraph cszPara = new Paragraph(txtCSZ, fontRegular);
        cszPara.Alignment = Element.ALIGN_LEFT;
        cszPara.MultipliedLeading = spacingMultiplier;
        cszPara.IndentationLeft = 15f;
        doc.Add(cszPara);

        Paragraph phonePara = new Paragraph(txtPhone1, fontRegular);
        phonePara.Alignment = Element.ALIGN_LEFT;
        phonePara.MultipliedLeading = spacingMultiplier;
        phonePara.IndentationLeft = 15f;
        doc.Add(phonePara);

        doc.Add(new Paragraph(lineSpacing, "\n"));

        Paragraph sincerelyPara = new Paragraph(sincerelyMsg, fontRegular);
        sincerelyPara.Alignment = Element.ALIGN_LEFT;
        sincerelyPara.MultipliedLeading = spacingMultiplier;
        doc.Add(sincerelyPara);

        Paragraph eligOfficialPara = new Paragraph(txtEligibilityOfficial, fontRegular);
        eligOfficialPara.Alignment = Element.ALIGN_LEFT;
        eligOfficialPara.MultipliedLeading = spacingMultiplier;
        doc.Add(eligOfficialPara);

        Paragraph eligOfficialPhonePara = new Paragraph(txtPhone2, fontRegular);
        eligOfficialPhonePara.Alignment = Element.ALIGN_LEFT;
        eligOfficialPhonePara.MultipliedLeading = spacingMultiplier;
        doc.Add(eligOfficialPhonePara);

        Paragraph eligOfficialEmailPara = new Paragraph(txtEligibilityOfficialEmail, fontRegular);
        eligOfficialEmailPara.Alignment = Element.ALIGN_LEFT;
        eligOfficialEmailPara.MultipliedLeading = spacingMultiplier;
        doc.Add(eligOfficialEmailPara);

        // The non-discrimination statement is drawn straight onto the page content, outside the
        // flowing paragraphs, anchored 16 pt above the bottom.
        Rectangle pageSize = doc.PageSize;
        PdfContentByte cb = writer.DirectContent;
        float marginBottom = 16f;
        // This call, with true, is used here only for its returned height, which decides whether
        // the current page has room.
        float textHeight = SelroTro.Lunch.FederalNonDiscriminationStatement_PDF(cb, pageSize, marginBottom, conn, year2001, true);

        float verticalPosition = writer.GetVerticalPosition(false);
        // Space needed is margin plus statement height plus 5 pt. Example: a height of 60 needs 81
        // pt, so text ending at y = 70 forces a new page.
        float minSpace = marginBottom + textHeight + 5f;
        if (verticalPosition < minSpace)
        {
            // After a new page, the direct content and page size are fetched again so the
            // statement is drawn on the new page.
            doc.NewPage();
            cb = writer.DirectContent;
            pageSize = doc.PageSize;
        }

        SelroTro.Lunch.FederalNonDiscriminationStatement_PDF(cb, pageSize, marginBottom, conn, year2001, false);

        // A 0.5 pt rule runs 2 pt above the statement, inset 30 pt from each side. Save and
        // restore keep the line width from affecting later drawing.
        cb.SaveState();
        cb.SetLineWidth(0.5f);
        cb.MoveTo(pageSize.GetLeft(30f), marginBottom + textHeight + 2f);
        cb.LineTo(pageSize.GetRight(30f), marginBottom + textHeight + 2f);
        cb.Stroke();
        cb.RestoreState();

        // A short 0.5 pt horizontal mark, 25 pt long, at the right edge, 248 pt above the page
        // bottom.
        cb.SaveState();
        cb.SetLineWidth(0.5f);
        cb.MoveTo(pageSize.GetRight(0f), pageSize.GetBottom(248f));
        cb.LineTo(pageSize.GetRight(25f), pageSize.GetBottom(248f));
        cb.Stroke();
        cb.RestoreState();

        // Closing the document finishes the PDF in the temp file before it is sent.
        doc.Close();

        // The file is sent as an attachment named EligibilityLetter.pdf. The headers are set after
        // Clear, so no earlier page output goes with it.
        FileInfo fileInfo = new FileInfo(tempPath);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(fileInfo.FullName);
        Response.Flush();
        // The temp file is deleted after Flush, once its bytes have been written to the response.
        fileInfo.Delete();
        // Response.End stops the request here, so no page markup is added after the PDF bytes.
        Response.End();
    }

    // ------------------------------------------------------------------
    // Support classes
    // ------------------------------------------------------------------
    public class LunchDetermCutoffs
    {
        /// <summary>
        /// One school year's set of annual reduced and free cutoff and delta values, all whole
        /// numbers.
        /// </summary>
        public int SchoolYear { get; set; }
        public int ReducedAnnualCutoff { get; set; }
        public int ReducedAnnualDelta { get; set; }
        public int FreeAnnualCutoff { get; set; }
        public int FreeAnnualDelta { get; set; }
    }

    /// <summary>
    /// Holds a list of per-year cutoff sets.
    /// </summary>
    public class LunchCollection
    {
        public List<LunchDetermCutoffs> Cutoffs { get; set; }
    }
}
