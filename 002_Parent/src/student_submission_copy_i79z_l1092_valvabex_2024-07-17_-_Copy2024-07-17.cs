/*
 * Handles the parent-facing student submission page: it saves the form's student, contact and
 * custom-field values, lists and streams downloadable files, redirects the browser, and looks up
 * the student's grade label. Every database call goes through TelmeLio.DataAccess with SQL built
 * as concatenated text. Table names come from SqlTableDefinitions.GetAYearTablename, except the
 * fixed "parent_downloadable_links" and "static_kindergartengroups". The methods share the page's
 * server controls and the pStuRefNum value, which this file assigns only inside
 * UpdateCustomFieldData. The other methods read pStuRefNum as already set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;

public partial class student_submission : System.Web.UI.Page
{
    /// <summary>
    /// Saves each item of rpt_custom as a row in the custom-fields table for the student's
    /// submission. It looks up the submission id, loads the custom rows already stored for it, and
    /// turns every repeater item into a SQL value literal. Each item becomes an UPDATE or an
    /// INSERT, and all statements are sent in one call. If the student has no row in the
    /// submissions table, nothing is read from the repeater and nothing is written.
    /// </summary>
    protected void UpdateCustomFieldData()
    {
        // Both names are year-specific, so a lookup and a write always go to the same year's pair
        // of tables.
        string strIncomingStudentSubmissionsTableName =
        SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string strIncomingStudentSubmissionsCustomTableName =
            SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");


        // This is where pStuRefNum is assigned. SaveContactAndStudentData,
        // SaveContactAndStudentDataRalsavio and GetStuGradeLevel read it without setting it, so
        // their results depend on an earlier assignment.
        pStuRefNum = GetStuRefNum();
        // Only the first returned row is used below, even when several submissions share the
        // reference number.
        string sqlstring = "SELECT IncomingStudentSubmissionID FROM " +
                           strIncomingStudentSubmissionsTableName + " WHERE StuRefNum = " +
                           pStuRefNum + ";";
        DataTable dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstring);
        // No submission row for this student means there is no id to attach custom fields to, so
        // the whole method is skipped.
        if (dt.Rows.Count != 0)
        {
            // This id is used only to find the existing custom rows. Both branches below read the
            // same cell again with Convert.ToInt32 before building their statements.
            int iIncomingStudentSubmissionID = Convert.ToInt16(dt.Rows[0]
                ["IncomingStudentSubmissionID"]);
            // Loads every custom field already stored for this submission. dt2 then serves as an
            // in-memory lookup, so the loop never queries the database per item.
            string sqlstring2 = "SELECT IncomingStudentSubmissionID , CustomFieldNum , DataField " +
                                "FROM " + strIncomingStudentSubmissionsCustomTableName +
                                " WHERE IncomingStudentSubmissionID = " +
                                iIncomingStudentSubmissionID.ToString() + ";";

            DataTable dt2 = new DataTable();
            dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstring2);
            // These two strings collect semicolon-terminated statements across all repeater items.
            // In the first branch sqlstring3 holds UPDATEs and sqlstring4 holds INSERTs; in the
            // second branch only sqlstring3 is used, for INSERTs.
            string sqlstring3 = "";
            string sqlstring4 = "";


            // Chooses between a mixed update/insert pass, when some custom rows exist, and an
            // insert-only pass, when none exist yet.
            if (dt2.Rows.Count > 0)
            {
                iIncomingStudentSubmissionID = Convert.ToInt32(dt.Rows[0]
                    ["IncomingStudentSubmissionID"]);
                // Every repeater item carries a hidden data type, the field number in a text box,
                // a text box and a dropdown for the answer, and a hidden flag naming which input
                // was shown.
                for (int i = 0; i < rpt_custom.Items.Count; i++)
                {
                    // hdn_data_type picks the formatting case in the switch below. Both it and the
                    // field-number text must parse as integers, or Convert.ToInt32 throws and no
                    // statement for any item is sent.
                    int iDataType = Convert.ToInt32(((HiddenField)rpt_custom.Items[i].FindControl("hdn_data_type")).Value);
                    int iCustomFieldNum = Convert.ToInt32(((TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_number")).Text);
                    TextBox txt = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_student_data");
                    DropDownList ddl = (DropDownList)rpt_custom.Items[i].FindControl("ddl_custom_field_student_data");
                    // hdn_showing_dll tells which input holds the answer: "0" means the text box
                    // and "1" means the dropdown. Any other value leaves sData empty, so the field
                    // is written as NULL.
                    HiddenField hf = (HiddenField)rpt_custom.Items[i].FindControl("hdn_showing_dll");
                    string sData = "";
                    if (hf.Value == "0")
                    {
                        sData = txt.Text;
                    }

                    if (hf.Value == "1")
                    {
                        sData = ddl.SelectedValue;
                    }

                    // An empty answer becomes the unquoted SQL keyword NULL, so the column is
                    // cleared rather than set to an empty string. Non-empty answers are formatted
                    // by data type.
                    if (sData == "")
                    {
                        sData = "NULL";
                    }
                    else
                    {
                        // Types 1 and any unlisted type go through StringCleaner and are wrapped
                        // in single quotes. Type 2 is checked as an integer, and type 3 is
                        // reformatted as a date.
                        switch (iDataType)
                        {
                            case 1:
                                //if a string make sure to clean it up for injection
                                sData = GalmeNia.Common_thread_safe.StringCleaner(sData);
                                sData = "'" + sData + "'";
                                break;
                            // The Convert.ToInt32 call only validates; its result is discarded and
                            // the cleaned text is what gets stored, still quoted. Example: "42"
                            // becomes '42', while "4.5" or "abc" throw inside the try and become
                            // '0'.
                            case 2:
                                //if we want an integer clean the value
                                sData = GalmeNia.Common_thread_safe.StringCleaner(sData);
                                try
                                {
                                    Convert.ToInt32(sData);
                                    sData = "'" + sData + "'";
                                }
                                catch
                                {
                                    sData = "'0'";
                                }

                                break;
                            // If ReformatDateForMySQL throws, today's date replaces the answer.
                            // That date is formatted by DateTime.ToString under the current
                            // culture and then quoted. Unlike types 1 and 2, the input here does
                            // not pass through StringCleaner.
                            case 3:
                                try
                                {
                                    sData = GalmeNia.Common_thread_safe.ReformatDateForMySQL(sData);
                                    sData = "'" + sData + "'";
                                }
                                catch
                                {
                                    sData = "'" + DateTime.Today.ToString() + "'";
                                }

                                break;
                            default:
                                sData = GalmeNia.Common_thread_safe.StringCleaner(sData);
                                sData = "'" + sData + "'";
                                break;
                        }
                    }

                    // DataTable.Select filters the rows already loaded in dt2. Example: if dt2
                    // holds fields 3 and 7 and the repeater shows fields 3 and 5, field 3 yields
                    // an UPDATE and field 5 yields an INSERT. Field 7 is left as it is.
                    if (dt2.Select("CustomFieldNum = " + iCustomFieldNum.ToString()).Length != 0)
                        sqlstring3 = sqlstring3 + "UPDATE " + strIncomingStudentSubmissionsCustomTableName +
                                     " SET DataField = " + sData +
                                     " WHERE IncomingStudentSubmissionID = " +
                                     iIncomingStudentSubmissionID.ToString() + " AND CustomFieldNum = " +
                                     iCustomFieldNum.ToString() + " AND StuRefNum = " + pStuRefNum + ";";

                    else
                        sqlstring4 = sqlstring4 + "INSERT INTO " +
                                     strIncomingStudentSubmissionsCustomTableName +
                                     " (IncomingStudentSubmissionID, CustomFieldNum, StuRefNum, DataField) "
                                     + "VALUES (" +
                                     iIncomingStudentSubmissionID.ToString() + ", " +
                                     iCustomFieldNum.ToString() + ", " +
                                     pStuRefNum + ", " +
                                     sData + ");";
                } //for

                // Updates go first in the single batch, followed by inserts. When the repeater has
                // no items both strings stay empty and no call is made.
                if (sqlstring3 != "" || sqlstring4 != "")
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlstring3 + sqlstring4);
            }
            else
            {
                // No custom rows exist yet for this submission, so every repeater item is inserted
                // without checking dt2.
                iIncomingStudentSubmissionID = Convert.ToInt32(dt.Rows[0]
                    ["IncomingStudentSubmissionID"]);

                for (int i = 0; i < rpt_custom.Items.Count; i++)
                {
                    int iDataType = Convert.ToInt32(((HiddenField)rpt_custom.Items[i].FindControl("hdn_data_type")).Value);
                    int iCustomFieldNum = Convert.ToInt32(((TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_number")).Text);
                    TextBox txt = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_student_data");
                    DropDownList ddl = (DropDownList)rpt_custom.Items[i].FindControl("ddl_custom_field_student_data");
                    HiddenField hf = (HiddenField)rpt_custom.Items[i].FindControl("hdn_showing_dll");
                    string sData = "";
                    if (hf.Value == "0")
                    {
                        sData = txt.Text;
                    }

                    if (hf.Value == "1")
                    {
                        sData = ddl.SelectedValue;
                    }

                    if (sData == "")
                    {
                        sData = "NULL";
                    }
                    else
                    {
                        switch (iDataType)
                        {
                            case 1:
                                //if a string make sure to clean it up for injection
                                sData = GalmeNia.Common_thread_safe.StringCleaner(sData);
                                sData = "'" + sData + "'";
                                break;
                            case 2:
                                //if we want an integer clean the value
                                sData = GalmeNia.Common_thread_safe.StringCleaner(sData);
                                try
                                {
                                    Convert.ToInt32(sData);
                                    sData = "'" + sData + "'";
                                }
                                catch
                                {
                                    sData = "'0'";
                                }

                                break;
                            case 3:
                                try
                                {
                                    sData = GalmeNia.Common_thread_safe.ReformatDateForMySQL(sData);
                                    sData = "'" + sData + "'";
                                }
                                catch
                                {
                                    sData = "'" + DateTime.Today.ToString() + "'";
                                }

                                break;
                            default:
                                sData = GalmeNia.Common_thread_safe.StringCleaner(sData);
                                sData = "'" + sData + "'";
                                break;
                        }
                    }

                    // An INSERT is built for every item, including those whose value is NULL.
                    // Fields left empty therefore still get a row, with NULL in DataField.
                    sqlstring3 = sqlstring3 + "INSERT INTO " +
                                 strIncomingStudentSubmissionsCustomTableName +
                                 " (IncomingStudentSubmissionID, CustomFieldNum, StuRefNum, DataField) "
                                 + "VALUES (" + iIncomingStudentSubmissionID.ToString() + ", "
                                 + iCustomFieldNum.ToString() + ", " + pStuRefNum + ", " + sData + ");";
                } //for

                // All inserts go out in one call. With an empty repeater the string stays empty
                // and the call is skipped.
                if (sqlstring3 != "") TelmeLio.DataAccess.RunNonQueryTransaction(sqlstring3);
            }
        } //check if null table
    }

    /// <summary>
    /// Streams a stored file to the browser as an attachment. The clicked LinkButton's
    /// CommandArgument carries the link number and must parse as an int, or int.Parse throws before
    /// any query runs.
    /// </summary>
    protected void lb_download_file_Click(object sender, EventArgs e)
    {
        int iLinkNum = int.Parse((sender as LinkButton).CommandArgument);

        string strParentDownloadableTableName = "parent_downloadable_links";
        // The file bytes are read from the database on each click; nothing is cached between
        // requests.
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileContents, FileDescription, FileName FROM "
                                                                    + strParentDownloadableTableName
                                                                    + " WHERE LinkNumber = " + iLinkNum.ToString() + ";");
        // The first matching row supplies the file name, content type and bytes. The FileContents
        // cell is cast to byte[], so the column must come back as binary data.
        string strFilName = dt2.Rows[0]["FileName"].ToString();
        string strFileDescription = dt2.Rows[0]["FileDescription"].ToString();
        byte[] bytFileContents = (byte[])dt2.Rows[0]["FileContents"];

        // Clearing first discards any page output already buffered, so the response body holds
        // only the file bytes.
        Response.Clear();
        Response.Buffer = true;

        // The file name is placed inside double quotes in the header, so names with spaces reach
        // the browser whole.
        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + strFilName + "\"");
        // The FileDescription column is sent as the response's MIME type, so the browser's
        // handling of the download depends on that stored text.
        Response.ContentType = strFileDescription;
        Response.BinaryWrite(bytFileContents);
        // Flush sends the bytes. SuppressContent then stops the page's own markup from being
        // appended. CompleteRequest skips straight to the end of the pipeline without the thread
        // abort that Response.End raises.
        Response.Flush();
        Response.SuppressContent = true;
        HttpContext.Current.ApplicationInstance.CompleteRequest();  
    }

    /// <summary>
    /// Fills rpt_downloadable_content with the links whose IsActive is any non-zero value, ordered
    /// by SortOrder from lowest to highest.
    /// </summary>
    protected void LoadDownloadableContent()
    {
        string strParentDownloadableTableName = "parent_downloadable_links";
        //load downloadable content database
        var dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsActive, SortOrder, LinkDisplayName, SortOrder, " +
                                                         "FileDescription, LinkNumber, FileName FROM "
                                                         + strParentDownloadableTableName
                                                         + " WHERE IsActive != 0 "
                                                         + "ORDER BY SortOrder ASC;");
        // With no active links the repeater is left unbound. The "nothing" label is shown and
        // lbl_relevance is hidden instead.
        if (dt.Rows.Count != 0)
        {
            rpt_downloadable_content.DataSource = dt;
            rpt_downloadable_content.DataBind();
        }
        else
        {
            lbl_downloadable_nothing.Visible = true;
            lbl_relevance.Visible = false;
        }
    }

    /// <summary>
    /// Runs for each repeater item as it is created, including when items are rebuilt on postback.
    /// Registering the download link as a postback control makes it do a full postback rather than
    /// an asynchronous partial one. This matters because lb_download_file_Click writes the file
    /// into the whole response.
    /// </summary>
    protected void rpt_downloadable_content_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        var scriptManager = ScriptManager.GetCurrent(this);

        //view file 
        var lnkView = e.Item.FindControl("lb_download_file") as LinkButton;
        // Header, footer and separator items have no lb_download_file, so FindControl returns null
        // for them and they are skipped.
        if (lnkView != null) scriptManager.RegisterPostBackControl(lnkView);
    }

    /// <summary>
    /// Sends the browser to parent_registration_checklist.aspx by registering a startup script
    /// through ScriptManager, which also works during asynchronous postbacks. The last argument is
    /// false because the script text already includes its own script tags.
    /// </summary>
    protected void btn_redirect_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, typeof(Page), "Redirect",
            "<script language='javascript'> window.location='parent_registration_checklist.aspx'; </script>", false);
    }

    /// <summary>
    /// Saves the main form in several steps. It turns every control into a SQL value literal, and
    /// for "WI" grade 11 it also writes the direct-admissions flag to Students. It then updates the
    /// student's newest submission row, or inserts one if none exists, and passes that row's id to
    /// SavePrimaryContactInfo. state selects the Wisconsin-only step. The method returns true on
    /// every path that finishes without an exception.
    /// </summary>
    protected bool SaveContactAndStudentData(string state)
    {
        string strIncomingStudentSubmissionsTableName =
            SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string strStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");


        // Every free-text field follows the same pattern. The text is trimmed; empty text becomes
        // the bare keyword NULL, and anything else goes through StringCleaner and is wrapped in
        // single quotes. Example: "  Ann " trims to "Ann", which is then cleaned and written
        // inside quotes.
        string strFirstNameData = txt_first_name.Text.Trim();
        if (strFirstNameData == "")
        {
            strFirstNameData = "NULL";
        }
        else
        {
            strFirstNameData = GalmeNia.Common_thread_safe.StringCleaner(strFirstNameData);
            strFirstNameData = "'" + strFirstNameData + "'";
        }

        string strMiNameData = txt_middle_name.Text.Trim();
        if (strMiNameData == "")
        {
            strMiNameData = "NULL";
        }
        else
        {
            strMiNameData = GalmeNia.Common_thread_safe.StringCleaner(strMiNameData);
            strMiNameData = "'" + strMiNameData + "'";
        }

        string strLastNameData = txt_last_name.Text.Trim();
        if (strLastNameData == "")
        {
            strLastNameData = "NULL";
        }
        else
        {
            strLastNameData = GalmeNia.Common_thread_safe.StringCleaner(strLastNameData);
            strLastNameData = "'" + strLastNameData + "'";
        }

        string strSuffixNameData = txt_suffix_name.Text.Trim();
        if (strSuffixNameData == "")
        {
            strSuffixNameData = "NULL";
        }
        else
        {
            strSuffixNameData = GalmeNia.Common_thread_safe.StringCleaner(strSuffixNameData);
            strSuffixNameData = "'" + strSuffixNameData + "'";
        }


        // The date of birth has no try/catch. If ReformatDateForMySQL throws, the method exits
        // here, before any database write.
        var strDateOfBirthData = txt_birth_date.Text.Trim();
        if (strDateOfBirthData == "")
        {
            strDateOfBirthData = "NULL";
        }
        else
        {
            strDateOfBirthData = "'" +
                                 GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_birth_date.Text) +
                                 "'";
        }

        string strPlaceOfBirthData = txt_birth_place.Text.Trim();
        if (strPlaceOfBirthData == "")
        {
            strPlaceOfBirthData = "NULL";
        }
        else
        {
            strPlaceOfBirthData = GalmeNia.Common_thread_safe.StringCleaner(strPlaceOfBirthData);
            strPlaceOfBirthData = "'" + strPlaceOfBirthData + "'";
        }

        // The license plate and cell phone use the same NULL-or-quoted pattern, written in a
        // compact if/else form.
        string strLicensePlateNumberData = txt_license_plate_number.Text.Trim();
        if (strLicensePlateNumberData == "")
            strLicensePlateNumberData = "NULL";
        else
            strLicensePlateNumberData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strLicensePlateNumberData) + "'";

        string strCellPhoneNumberData = txt_cell_phone_number.Text.Trim();
        if (strCellPhoneNumberData == "")
            strCellPhoneNumberData = "NULL";
        else
            strCellPhoneNumberData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strCellPhoneNumberData) + "'";

        // Convert.ToInt16 on a bool gives 1 when checked and 0 when unchecked. These numbers are
        // placed in the SQL without quotes.
        int iIsSMSData = Convert.ToInt16(cb_IsSMS.Checked);
        int iIsEmergencyData = Convert.ToInt16(cb_IsEmergency.Checked);
        int iIsStudentRelated = Convert.ToInt16(cb_IsStudentRelated.Checked);
        int iIsGeneralInfoData = Convert.ToInt16(cb_IsGeneralInfo.Checked);

        string strEmailAddress1Data = txt_email_1.Text.Trim();
        if (strEmailAddress1Data == "")
        {
            strEmailAddress1Data = "NULL";
        }
        else
        {
            strEmailAddress1Data = "'" + GalmeNia.Common_thread_safe.StringCleaner(strEmailAddress1Data) +
                                   "'";
        }

        string strEmailAddress2Data = txt_email_2.Text.Trim();
        if (strEmailAddress2Data == "")
        {
            strEmailAddress2Data = "NULL";
        }
        else
        {
            strEmailAddress2Data = "'" + GalmeNia.Common_thread_safe.StringCleaner(strEmailAddress2Data) +
                                   "'";
        }


        // Race text is passed through StringCleaner before the empty check. Only text that is
        // empty at that point becomes NULL.
        string strRaceData = GalmeNia.Common_thread_safe.StringCleaner(txt_race.Text.Trim());
        if (strRaceData == "")
        {
            strRaceData = "NULL";
        }

        string strLastSchoolAttendedData = txt_last_school_attended.Text.Trim();
        if (strLastSchoolAttendedData == "")
        {
            strLastSchoolAttendedData = "NULL";
        }
        else
        {
            strLastSchoolAttendedData =
                "'" + GalmeNia.Common_thread_safe.StringCleaner(strLastSchoolAttendedData) + "'";
        }

        // SelectedValue is an empty string when the selected item's value is empty or the list has
        // no items. Both cases store NULL for gender, and the same applies to sex and birth
        // country below.
        string strGenderData = ddl_gender.SelectedValue;
        if (strGenderData == "")
        {
            strGenderData = "NULL";
        }
        else
        {
            strGenderData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strGenderData) + "'";
        }

        string strSexData = ddl_sex.SelectedValue;
        if (strSexData == "")
        {
            strSexData = "NULL";
        }
        else
        {
            strSexData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strSexData) + "'";
        }

        string strBirthCountryData = ddl_birth_country.SelectedValue;
        if (strBirthCountryData == "")
        {
            strBirthCountryData = "NULL";
        }
        else
        {
            strBirthCountryData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strBirthCountryData) + "'";
        }


        /*just in case we run a check to make sure incoming student submissions is filled with a submission.
        *  if the parent doesn't press no change then we have to add the information into the new incoming 
        *  student submissions
        */


        String sGrade = txt_grade.Text;

        // The direct-admissions flag is written to Students only when state is exactly "WI" and
        // the grade text is exactly "11". The comparison is an ordinal string match on untrimmed
        // text, so " 11" does not qualify. This write runs in its own call, before the submission
        // row is touched.
        if (state == "WI" && sGrade == "11")
        {
            int bDirectAdmitWI = Convert.ToInt16(cb_direct_admit_wi.Checked);
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + strStudentsTableName + " SET IsDirectAdmissions = " +
                                                      bDirectAdmitWI.ToString()
                                                      + " WHERE StuRefNum = " +
                                                      pStuRefNum + ";");
        }

        // The five race checkboxes are stored as 2 when checked and 1 when unchecked. This differs
        // from the 1/0 used for the contact checkboxes above.
        int iEthnicityIndian;
        int iEthnicityAsian;
        int iEthnicityBlack;
        int iEthnicityPacificIslander;
        int iEthnicityWhite;
        int iEthnicityHispanic;

        if (cb_american_indian.Checked)
            iEthnicityIndian = 2;
        else
            iEthnicityIndian = 1;
        if (cb_asian.Checked)
            iEthnicityAsian = 2;
        else
            iEthnicityAsian = 1;
        if (cb_black.Checked)
            iEthnicityBlack = 2;
        else
            iEthnicityBlack = 1;
        if (cb_pacific_islander.Checked)
            iEthnicityPacificIslander = 2;
        else
            iEthnicityPacificIslander = 1;
        if (cb_white.Checked)
            iEthnicityWhite = 2;
        else
            iEthnicityWhite = 1;

        // Every branch, including default, reads ddl_hispanic the same way, so the stored value
        // does not depend on state. The selected value must be integer text for Convert.ToInt32 to
        // succeed.
        switch (state)
        {
            case "WI":
                iEthnicityHispanic = Convert.ToInt32(ddl_hispanic.SelectedValue);
                break;
            case "IA":
                iEthnicityHispanic = Convert.ToInt32(ddl_hispanic.SelectedValue);
                break;
            case "NE":
                iEthnicityHispanic = Convert.ToInt32(ddl_hispanic.SelectedValue);
                break;
            default:
                iEthnicityHispanic = Convert.ToInt32(ddl_hispanic.SelectedValue);
                break;
        }

        // Finds the student's most recent submission by SubmitDate, using the MySQL LIMIT clause.
        // Whether a row comes back decides between the UPDATE and the INSERT below.
        var dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID FROM " +
                                                             strIncomingStudentSubmissionsTableName +
                                                             " WHERE StuRefNum = " +
                                                             pStuRefNum + " ORDER BY SubmitDate DESC LIMIT 1;");
        // IFNULL substitutes the current time when LastStuRegistrationDate is null, so a returned
        // row always carries a date. Only that column is used here.
        var dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                              "IFNULL(s.LastStuRegistrationDate,NOW()) AS LastStuRegistrationDate" +
                                                              ", s.sturefnum" +
                                                              ", s.firstname" +
                                                              ", s.lastname" +
                                                              " FROM " + strStudentsTableName +
                                                              " s WHERE s.StuRefNum = " +
                                                              pStuRefNum + ";");
        // When the student has no Students row, the bare NOW() is placed into the SQL and
        // evaluated by the database. Otherwise the stored date is reformatted and quoted. Example:
        // no row gives "SubmitDate = NOW()"; a found row gives "SubmitDate = '<reformatted
        // value>'".
        string sLastRegistrationDate = "NOW()";
        if (dt2.Rows.Count > 0)
        {
            sLastRegistrationDate =
                "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(
                    dt2.Rows[0]["LastStuRegistrationDate"].ToString()) + "'";
        }

        int iSubmitKey = 0;
        // The existing row's id becomes iSubmitKey. The UPDATE leaves FirstName, LastName,
        // DateOfBirth and StuRefNum out of its SET list, so those keep the values they had when
        // the row was first inserted.
        if (dt.Rows.Count > 0)
        {
            iSubmitKey = Convert.ToInt32(dt.Rows[0]["IncomingStudentSubmissionID"]);
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + strIncomingStudentSubmissionsTableName
                                                                + " SET " +
                                                                "SubmitDate = " +
                                                                sLastRegistrationDate + " , " +
                                                                "MiddleName = " +
                                                                strMiNameData + " , " +
                                                                "SuffixName = " +
                                                                strSuffixNameData + " , " +
                                                                "Gender = " +
                                                                strGenderData + " , " +
                                                                "Sex = " +
                                                                strSexData + " , " +
                                                                "BirthPlace = " +
                                                                strPlaceOfBirthData + " , " +
                                                                "BirthCountry = " +
                                                                strBirthCountryData + " , " +
                                                                "LastSchoolAttended = " +
                                                                strLastSchoolAttendedData + " , " +
                                                                "LicensePlateNumber = " +
                                                                strLicensePlateNumberData + " , " +
                                                                "CellPhoneNumber = " +
                                                                strCellPhoneNumberData + " , " +
                                                                "IsSMS = " + iIsSMSData.ToString() + " , " +
                                                                "IsEmergency = " + iIsEmergencyData.ToString() +
                                                                " , " +
                                                                "IsStudentRelated = " + iIsStudentRelated.ToString() +
                                                                " , " +
                                                                "IsGeneralInfo = " + iIsGeneralInfoData.ToString() +
                                                                " , " +
                                                                "EmailAddress1 = " +
                                                                strEmailAddress1Data + " , " +
                                                                "EmailAddress2 = " +
                                                                strEmailAddress2Data + " , " +
                                                                "Race = " +
                                                                strRaceData + " , " +
                                                                "EthnicityHispanic = " + iEthnicityHispanic.ToString() + " , " +
                                                                "EthnicityIndian = " + iEthnicityIndian.ToString() + " , " +
                                                                "EthnicityAsian = " + iEthnicityAsian.ToString() + " , " +
                                                                "EthnicityBlack = " + iEthnicityBlack.ToString() + " , " +
                                                                "EthnicityPacificIslander = " + iEthnicityPacificIslander.ToString() + " , " +
                                                                "EthnicityWhite = " + iEthnicityWhite.ToString() +
                                                                " WHERE IncomingStudentSubmissionID = " +
                                                                iSubmitKey.ToString() + ";");
        }
        else
        {
            // A new submission gets every column, including names and date of birth.
            // RunInsertTranReturnIdentity returns the new row's id. The 27 column names and 27
            // values are paired by position, so adding a column means editing both lists in the
            // same order.
            iSubmitKey = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " +
                                                                        strIncomingStudentSubmissionsTableName +
                                                                        " (" +
                                                                        "SubmitDate , " +
                                                                        "StuRefNum , " +
                                                                        "FirstName , " +
                                                                        "MiddleName , " +
                                                                        "LastName , " +
                                                                        "SuffixName , " +
                                                                        "Gender , " +
                                                                        "Sex , " +
                                                                        "DateOfBirth , " +
                                                                        "BirthPlace , " +
                                                                        "BirthCountry , " +
                                                                        "LastSchoolAttended , " +
                                                                        "LicensePlateNumber , " +
                                                                        "CellPhoneNumber , " +
                                                                        "IsSMS , " +
                                                                        "IsEmergency , " +
                                                                        "IsStudentRelated , " +
                                                                        "IsGeneralInfo , " +
                                                                        "EmailAddress1 , " +
                                                                        "EmailAddress2 , " +
                                                                        "Race , " +
                                                                        "EthnicityHispanic , " +
                                                                        "EthnicityIndian , " +
                                                                        "EthnicityAsian , " +
                                                                        "EthnicityBlack , " +
                                                                        "EthnicityPacificIslander , " +
                                                                        "EthnicityWhite " +
                                                                        ") VALUES (" +
                                                                        sLastRegistrationDate + ", " +
                                                                        pStuRefNum + ", " +
                                                                        strFirstNameData + ", " +
                                                                        strMiNameData + ", " +
                                                                        strLastNameData + ", " +
                                                                        strSuffixNameData + ", " +
                                                                        strGenderData + ", " +
                                                                        strSexData + ", " +
                                                                        strDateOfBirthData + ", " +
                                                                        strPlaceOfBirthData + ", " +
                                                                        strBirthCountryData + ", " +
                                                                        strLastSchoolAttendedData + ", " +
                                                                        strLicensePlateNumberData + ", " +
                                                                        strCellPhoneNumberData + ", " +
                                                                        iIsSMSData.ToString() + ", " +
                                                                        iIsEmergencyData.ToString() + ", " +
                                                                        iIsStudentRelated.ToString() + ", " +
                                                                        iIsGeneralInfoData.ToString() + ", " +
                                                                        strEmailAddress1Data + ", " +
                                                                        strEmailAddress2Data + ", " +
                                                                        strRaceData + ", " +
                                                                        iEthnicityHispanic.ToString() + ", " +
                                                                        iEthnicityIndian.ToString() + ", " +
                                                                        iEthnicityAsian.ToString() + ", " +
                                                                        iEthnicityBlack.ToString() + ", " +
                                                                        iEthnicityPacificIslander.ToString() + ", " +
                                                                        iEthnicityWhite.ToString() + ");");
        }

        // Runs after either branch with the id of the row just updated or inserted. It is not
        // reached if any earlier call throws.
        SavePrimaryContactInfo(iSubmitKey);

        // The result is fixed at true; failures surface only as exceptions.
        return true;
    }

    /// <summary>
    /// Follows the same flow as SaveContactAndStudentData but takes no state. It has no
    /// direct-admissions step and writes no ethnicity columns. The UPDATE sets the same contact
    /// fields minus the six ethnicity columns, and the INSERT pairs 21 column names with 21 values
    /// by position. It ends by passing the row id to SavePrimaryContactInfo and returns true when
    /// it finishes.
    /// </summary>
    protected bool SaveContactAndStudentDataRalsavio()
    {
        var strIncomingStudentSubmissionsTableName =
            SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string strIncomingStudentSubmissionsCustomTableName =
            SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
        string strStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        
        // Field conversion matches the other save method: trim, empty to NULL, otherwise
        // StringCleaner plus single quotes.
        string strFirstNameData = txt_first_name.Text.Trim();
        if (strFirstNameData == "")
        {
            strFirstNameData = "NULL";
        }
        else
        {
            strFirstNameData = GalmeNia.Common_thread_safe.StringCleaner(strFirstNameData);
            strFirstNameData = "'" + strFirstNameData + "'";
        }

        string strMiNameData = txt_middle_name.Text.Trim();
        if (strMiNameData == "")
        {
            strMiNameData = "NULL";
        }
        else
        {
            strMiNameData = GalmeNia.Common_thread_safe.StringCleaner(strMiNameData);
            strMiNameData = "'" + strMiNameData + "'";
        }

        string strLastNameData = txt_last_name.Text.Trim();
        if (strLastNameData == "")
        {
            strLastNameData = "NULL";
        }
        else
        {
            strLastNameData = GalmeNia.Common_thread_safe.StringCleaner(strLastNameData);
            strLastNameData = "'" + strLastNameData + "'";
        }

        string strSuffixNameData = txt_suffix_name.Text.Trim();
        if (strSuffixNameData == "")
        {
            strSuffixNameData = "NULL";
        }
        else
        {
            strSuffixNameData = GalmeNia.Common_thread_safe.StringCleaner(strSuffixNameData);
            strSuffixNameData = "'" + strSuffixNameData + "'";
        }


        // As in the other save method, a failing date reformat leaves before any write. Here no
        // write at all precedes it.
        var strDateOfBirthData = txt_birth_date.Text.Trim();
        if (strDateOfBirthData == "")
        {
            strDateOfBirthData = "NULL";
        }
        else
        {
            strDateOfBirthData = "'" +
                                 GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_birth_date.Text) +
                                 "'";
        }

        string strPlaceOfBirthData = txt_birth_place.Text.Trim();
        if (strPlaceOfBirthData == "")
        {
            strPlaceOfBirthData = "NULL";
        }
        else
        {
            strPlaceOfBirthData = GalmeNia.Common_thread_safe.StringCleaner(strPlaceOfBirthData);
            strPlaceOfBirthData = "'" + strPlaceOfBirthData + "'";
        }

        string strLicensePlateNumberData = txt_license_plate_number.Text.Trim();
        if (strLicensePlateNumberData == "")
            strLicensePlateNumberData = "NULL";
        else
            strLicensePlateNumberData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strLicensePlateNumberData) + "'";

        string strCellPhoneNumberData = txt_cell_phone_number.Text.Trim();
        if (strCellPhoneNumberData == "")
            strCellPhoneNumberData = "NULL";
        else
            strCellPhoneNumberData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strCellPhoneNumberData) + "'";

        int iIsSMSData = Convert.ToInt16(cb_IsSMS.Checked);
        int iIsEmergencyData = Convert.ToInt16(cb_IsEmergency.Checked);
        int iIsStudentRelated = Convert.ToInt16(cb_IsStudentRelated.Checked);
        int iIsGeneralInfoData = Convert.ToInt16(cb_IsGeneralInfo.Checked);

        string strEmailAddress1Data = txt_email_1.Text.Trim();
        if (strEmailAddress1Data == "")
        {
            strEmailAddress1Data = "NULL";
        }
        else
        {
            strEmailAddress1Data = "'" + GalmeNia.Common_thread_safe.StringCleaner(strEmailAddress1Data) +
                                   "'";
        }

        string strEmailAddress2Data = txt_email_2.Text.Trim();
        if (strEmailAddress2Data == "")
        {
            strEmailAddress2Data = "NULL";
        }
        else
        {
            strEmailAddress2Data = "'" + GalmeNia.Common_thread_safe.StringCleaner(strEmailAddress2Data) +
                                   "'";
        }


        string strRaceData = GalmeNia.Common_thread_safe.StringCleaner(txt_race.Text.Trim());
        if (strRaceData == "")
        {
            strRaceData = "NULL";
        }

        string strLastSchoolAttendedData = txt_last_school_attended.Text.Trim();
        if (strLastSchoolAttendedData == "")
        {
            strLastSchoolAttendedData = "NULL";
        }
        else
        {
            strLastSchoolAttendedData =
                "'" + GalmeNia.Common_thread_safe.StringCleaner(strLastSchoolAttendedData) + "'";
        }

        string strGenderData = ddl_gender.SelectedValue;
        if (strGenderData == "")
        {
            strGenderData = "NULL";
        }
        else
        {
            strGenderData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strGenderData) + "'";
        }

        string strSexData = ddl_sex.SelectedValue;
        if (strSexData == "")
        {
            strSexData = "NULL";
        }
        else
        {
            strSexData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strSexData) + "'";
        }

        string strBirthCountryData = ddl_birth_country.SelectedValue;
        if (strBirthCountryData == "")
        {
            strBirthCountryData = "NULL";
        }
        else
        {
            strBirthCountryData = "'" + GalmeNia.Common_thread_safe.StringCleaner(strBirthCountryData) + "'";
        }


        /*just in case we run a check to make sure incoming student submissions is filled with a submission.
        *  if the parent doesn't press no change then we have to add the information into the new incoming 
        *  student submissions
        */

        var dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID FROM " +
                                                             strIncomingStudentSubmissionsTableName + " WHERE StuRefNum = " +
                                                             pStuRefNum + " ORDER BY SubmitDate DESC LIMIT 1;");

        var dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                              "IFNULL(s.LastStuRegistrationDate,NOW()) AS LastStuRegistrationDate" +
                                                              ", s.sturefnum" +
                                                              ", s.firstname" +
                                                              ", s.lastname" +
                                                              " FROM " + strStudentsTableName +
                                                              " s WHERE s.StuRefNum = " +
                                                              pStuRefNum + ";");
        // NOW() is the database-side fallback used when the student has no Students row.
        string sLastRegistrationDate = "NOW()";
        if (dt2.Rows.Count > 0)
        {
            sLastRegistrationDate =
                "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(
                    dt2.Rows[0]["LastStuRegistrationDate"].ToString()) + "'";
        }

        int iSubmitKey = 0;
        // This UPDATE does not touch the ethnicity columns. Values written by an earlier save
        // through SaveContactAndStudentData remain in place.
        if (dt.Rows.Count > 0)
        {
            iSubmitKey = Convert.ToInt32(dt.Rows[0]["IncomingStudentSubmissionID"]);
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + strIncomingStudentSubmissionsTableName
                                                                + " SET " +
                                                                "SubmitDate = " +
                                                                sLastRegistrationDate + " , " +
                                                                "MiddleName = " +
                                                                strMiNameData + " , " +
                                                                "SuffixName = " +
                                                                strSuffixNameData + " , " +
                                                                "Gender = " +
                                                                strGenderData + " , " +
                                                                "Sex = " +
                                                                strSexData + " , " +
                                                                "BirthPlace = " +
                                                                strPlaceOfBirthData + " , " +
                                                                "BirthCountry = " +
                                                                strBirthCountryData + " , " +
                                                                "LastSchoolAttended = " +
                                                                strLastSchoolAttendedData + " , " +
                                                                "LicensePlateNumber = " +
                                                                strLicensePlateNumberData + " , " +
                                                                "CellPhoneNumber = " +
                                                                strCellPhoneNumberData + " , " +
                                                                "IsSMS = " + iIsSMSData.ToString() + " , " +
                                                                "IsEmergency = " + iIsEmergencyData.ToString() +
                                                                " , " +
                                                                "IsStudentRelated = " + iIsStudentRelated.ToString() +
                                                                " , " +
                                                                "IsGeneralInfo = " + iIsGeneralInfoData.ToString() +
                                                                " , " +
                                                                "EmailAddress1 = " +
                                                                strEmailAddress1Data + " , " +
                                                                "EmailAddress2 = " +
                                                                strEmailAddress2Data + " , " +
                                                                "Race = " +
                                                                strRaceData +
                                                                " WHERE IncomingStudentSubmissionID = " +
                                                                iSubmitKey.ToString() + ";");
        }
        else
        {
            // The ethnicity columns are absent from this INSERT. A row created here gets whatever
            // the table assigns to omitted columns.
            iSubmitKey = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " +
                                                                        strIncomingStudentSubmissionsTableName +
                                                                        " (" +
                                                                        "SubmitDate , " +
                                                                        "StuRefNum , " +
                                                                        "FirstName , " +
                                                                        "MiddleName , " +
                                                                        "LastName , " +
                                                                        "SuffixName , " +
                                                                        "Gender , " +
                                                                        "Sex , " +
                                                                        "DateOfBirth , " +
                                                                        "BirthPlace , " +
                                                                        "BirthCountry , " +
                                                                        "LastSchoolAttended , " +
                                                                        "LicensePlateNumber , " +
                                                                        "CellPhoneNumber , " +
                                                                        "IsSMS , " +
                                                                        "IsEmergency , " +
                                                                        "IsStudentRelated , " +
                                                                        "IsGeneralInfo , " +
                                                                        "EmailAddress1 , " +
                                                                        "EmailAddress2 , " +
                                                                        "Race " +
                                                                        ") VALUES (" +
                                                                        sLastRegistrationDate + ", " +
                                                                        pStuRefNum + ", " +
                                                                        strFirstNameData + ", " +
                                                                        strMiNameData + ", " +
                                                                        strLastNameData + ", " +
                                                                        strSuffixNameData + ", " +
                                                                        strGenderData + ", " +
                                                                        strSexData + ", " +
                                                                        strDateOfBirthData + ", " +
                                                                        strPlaceOfBirthData + ", " +
                                                                        strBirthCountryData + ", " +
                                                                        strLastSchoolAttendedData + ", " +
                                                                        strLicensePlateNumberData + ", " +
                                                                        strCellPhoneNumberData + ", " +
                                                                        iIsSMSData.ToString() + ", " +
                                                                        iIsEmergencyData.ToString() + ", " +
                                                                        iIsStudentRelated.ToString() + ", " +
                                                                        iIsGeneralInfoData.ToString() + ", " +
                                                                        strEmailAddress1Data + ", " +
                                                                        strEmailAddress2Data + ", " +
                                                                        strRaceData +
                                                                        ");");
        }

        // Receives the same kind of id as in the other save method: either the newest existing
        // submission's id or the identity just inserted.
        SavePrimaryContactInfo(iSubmitKey);

        return true;
    }
    
    /// <summary>
    /// Returns the student's grade as text. The CASE turns grade 0 into the kindergarten group's
    /// description and returns any other grade as is. The inner JOIN means a row comes back only
    /// when the student's KindergartenGroup matches a static_kindergartengroups row, even for
    /// students above kindergarten.
    /// </summary>
    protected string GetStuGradeLevel()
    {
        var strStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string strKindergartenGroupsTableName = "static_kindergartengroups";
        // pStuRefNum is copied into a local and placed in the SQL without quotes.
        string strStuRefNum = pStuRefNum;

        var dtGetGrade = DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "(CASE WHEN " +
            "s.Grade = " +
            "0 THEN " +
            "kg.KindergartenGroupTypeDescription " +
            "ELSE " +
            "s.Grade END" +
            ") AS Grade " +
            "FROM " + strStudentsTableName + " s " +
            "JOIN " + strKindergartenGroupsTableName +
            " kg ON s.KindergartenGroup = " +
            "kg.KindergartenGroupType" +
            " WHERE s.StuRefNum" + 
            " = " + strStuRefNum + ";"
        );

        // Rows[0] requires at least one returned row. Example: Grade 9 returns "9", and Grade 0
        // returns that student's group description text.
        string sGradeLevel = dtGetGrade.Rows[0]["Grade"].ToString();

        // The same string is returned whether it came from a number or a description, so callers
        // compare text, not numbers.
        return sGradeLevel;
    }
    
}
