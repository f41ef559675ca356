/*
 * Runs part of a student submission page: emergency contact list actions, a chain of ethnicity and
 * ancestry questions, and a medications lookup. Each ethnicity radio list enables the checkbox
 * list under it when answered Y and clears and disables it otherwise. Answering one question
 * enables the next, in this order: Hispanic, American Indian, state certified, Asian, Black,
 * Pacific, White. LoadAncestryEthnicOrigin sets the shared field pStuRefNum and fills the controls
 * from stored flags (0 unset, 1 no, 2 yes) and ancestry codes. UpdateAncestryEthnicOrigin and
 * lb_copy_designation_data_OnClick write back through a single RunNonQueryTransaction batch, and
 * the copy handler then reloads the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class student_submission : System.Web.UI.Page
{
    /// <summary>
    /// Each dropdown value packs two ids around the first "X" as
    /// "&lt;AutoSequenceID&gt;X&lt;FamRefNum&gt;". For "15X203", IndexOf returns 2, so the first
    /// part is "15" and the rest after position 3 is "203". The contact info is reloaded only when
    /// SaveEmergencyContactInfo returns true, but the panel is refreshed either way.
    /// </summary>
    protected void ddl_emergency_contacts_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        string vEmergencyContactValue = ddl_emergency_contacts.SelectedValue;
        // A value with no "X" makes IndexOf return -1, and Substring(0, -1) then throws
        // ArgumentOutOfRangeException, so every item value must contain the separator.
        int iSplitLocation = vEmergencyContactValue.IndexOf("X");
        int iSplitPointPlus = iSplitLocation + 1;
        int iLengthOfString = vEmergencyContactValue.Length;
        string vAutoSequenceID = vEmergencyContactValue.Substring(0, iSplitLocation);
        string vFamRefNum = vEmergencyContactValue.Substring(iSplitPointPlus, iLengthOfString - iSplitPointPlus);

        if (SaveEmergencyContactInfo(pEmergencyContactValue))
        {
            LoadEmergencyContactInfo();
        }
        // Refreshes the update panel so the changed controls are sent back to the page on a
        // partial postback, whether or not the save succeeded.
        update_panel_main.Update();
    }

    /// <summary>
    /// Adds an unsaved entry by inserting a "-" item with value "0X0" at the top and selecting it
    /// before LoadEmergencyContactInfo runs, so the load sees the placeholder as the current
    /// selection. Each click inserts another placeholder. "0X0" splits by the same rule as stored
    /// values, into ids 0 and 0.
    /// </summary>
    protected void btn_add_emergency_contacts_OnClick(object sender, System.EventArgs e)
    {
        ddl_emergency_contacts.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-", "0X0"));
        ddl_emergency_contacts.SelectedIndex = 0;
        LoadEmergencyContactInfo();
        update_panel_main.Update();
    }

    protected void btn_delete_emergency_contacts_OnClick(object sender, System.EventArgs e)
    {
        string vEmergencyContactsTableName = "IncomingEmergencyContactSubmissions";
        string vEmergencyContactValue = ddl_emergency_contacts.SelectedValue;

        // The "0X0" placeholder exists only in the dropdown, so it is taken out of the list and no
        // delete is sent to the database. ListItem equality compares text and value, so Remove
        // finds the first "-" / "0X0" item.
        if (vEmergencyContactValue == "0X0")
        {
            ddl_emergency_contacts.Items.Remove(new System.Web.UI.WebControls.ListItem("-", "0X0"));
        }
        else
        {
            int iSplitLocation = vEmergencyContactValue.IndexOf("X");
            int iSplitPointPlus = iSplitLocation + 1;
            int iLengthOfString = vEmergencyContactValue.Length;
            string vAutoSequenceID = vEmergencyContactValue.Substring(0, iSplitLocation);
            string vFamRefNum = vEmergencyContactValue.Substring(iSplitPointPlus, iLengthOfString - iSplitPointPlus);

            long lAutoSequenceID;
            long lFamRefNum;
            // The DELETE runs only when both halves parse as long. Because the parsed longs are
            // what get concatenated, the statement can only carry numbers. If either half fails to
            // parse, nothing is deleted, but the lists below are still reloaded.
            if (long.TryParse(vAutoSequenceID, out lAutoSequenceID) && long.TryParse(vFamRefNum, out lFamRefNum))
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + vEmergencyContactsTableName + " WHERE AutoSequenceID = " + lAutoSequenceID + " AND FamRefNum = " + lFamRefNum + ";");
            }
        }

        // Rebuilds the dropdown first so that the info load that follows works from the refreshed
        // selection.
        LoadEmergencyContacts();
        LoadEmergencyContactInfo();
    }

    /// <summary>
    /// Any answer other than "Y", including no selection, disables the ten Hispanic checkboxes and
    /// unticks them, so a "no" answer never leaves hidden ticks. Answering at all unlocks the
    /// American Indian question, the next one in the chain. The indexed clears need at least ten
    /// items or they throw ArgumentOutOfRangeException.
    /// </summary>
    protected void rbl_hispanic_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (rbl_hispanic.SelectedValue == "Y")
        {
            cbl_hispanic.Enabled = true;
        }
        else
        {
            cbl_hispanic.Enabled = false;

            cbl_hispanic.Items[0].Selected = false;
            cbl_hispanic.Items[1].Selected = false;
            cbl_hispanic.Items[2].Selected = false;
            cbl_hispanic.Items[3].Selected = false;
            cbl_hispanic.Items[4].Selected = false;
            cbl_hispanic.Items[5].Selected = false;
            cbl_hispanic.Items[6].Selected = false;
            cbl_hispanic.Items[7].Selected = false;
            cbl_hispanic.Items[8].Selected = false;
            cbl_hispanic.Items[9].Selected = false;
        }

        rbl_american_indian.Enabled = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// Works the same way as the Hispanic handler over six checkboxes, and unlocks the
    /// state-certified question that follows.
    /// </summary>
    protected void rbl_american_indian_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (rbl_american_indian.SelectedValue == "Y")
        {
            cbl_american_indian.Enabled = true;
        }
        else
        {
            cbl_american_indian.Enabled = false;

            cbl_american_indian.Items[0].Selected = false;
            cbl_american_indian.Items[1].Selected = false;
            cbl_american_indian.Items[2].Selected = false;
            cbl_american_indian.Items[3].Selected = false;
            cbl_american_indian.Items[4].Selected = false;
            cbl_american_indian.Items[5].Selected = false;
        }

        rbl_american_indian_sc.Enabled = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// This question has no checkbox list, so answering it only unlocks the Asian question.
    /// </summary>
    protected void rbl_american_indian_sc_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        string vAmericanIndianStateCertified = rbl_american_indian_sc.SelectedValue;
        rbl_asian.Enabled = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// Works the same way for the eleven Asian checkboxes, and unlocks the Black question.
    /// </summary>
    protected void rbl_asian_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (rbl_asian.SelectedValue == "Y")
        {
            cbl_asian.Enabled = true;
        }
        else
        {
            cbl_asian.Enabled = false;

            cbl_asian.Items[0].Selected = false;
            cbl_asian.Items[1].Selected = false;
            cbl_asian.Items[2].Selected = false;
            cbl_asian.Items[3].Selected = false;
            cbl_asian.Items[4].Selected = false;
            cbl_asian.Items[5].Selected = false;
            cbl_asian.Items[6].Selected = false;
            cbl_asian.Items[7].Selected = false;
            cbl_asian.Items[8].Selected = false;
            cbl_asian.Items[9].Selected = false;
            cbl_asian.Items[10].Selected = false;
        }

        rbl_black.Enabled = true;
    }

    /// <summary>
    /// Works the same way for the nine Black checkboxes, and unlocks the Pacific question.
    /// </summary>
    protected void rbl_black_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (rbl_black.SelectedValue == "Y")
        {
            cbl_black.Enabled = true;
        }
        else
        {
            cbl_black.Enabled = false;

            cbl_black.Items[0].Selected = false;
            cbl_black.Items[1].Selected = false;
            cbl_black.Items[2].Selected = false;
            cbl_black.Items[3].Selected = false;
            cbl_black.Items[4].Selected = false;
            cbl_black.Items[5].Selected = false;
            cbl_black.Items[6].Selected = false;
            cbl_black.Items[7].Selected = false;
            cbl_black.Items[8].Selected = false;
        }

        rbl_pacific.Enabled = true;
    }

    /// <summary>
    /// Pacific has no checkbox list, so answering it only unlocks the White question and refreshes
    /// the panel.
    /// </summary>
    protected void rbl_pacific_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        string vPacific = rbl_pacific.SelectedValue;
        rbl_white.Enabled = true;

        update_panel_main.Update();
    }

    /// <summary>
    /// Builds one SQL batch from the current controls. Every question except the American Indian
    /// pair adds exactly one StuContactRefOther UPDATE, writing 2 for "Y" and 1 for anything else.
    /// Each ticked checkbox under a "Y" answer adds an ancestry INSERT tagged "parent". The batch
    /// runs in this order: delete every ancestry row of the student, insert the current codes,
    /// apply the flag updates, then stamp LastStuEthnicityCheckDate. The delete must come first so
    /// that saving replaces the codes instead of piling up duplicates. It relies on pStuRefNum
    /// already holding the current student.
    /// </summary>
    protected void UpdateAncestryEthnicOrigin()
    {
        string vAncestryTableName = "ancestryEthnicOrigin";
        string vStuContactRefOtherTableName = "StuContactRefOther";
        // The Students table name is resolved through SqlTableDefinitions rather than fixed,
        // unlike the ancestry and StuContactRefOther names.
        string vStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string vUpdateUsername = "parent";
        string vAncestryCode = "";
        string vAncestryUpdateStatement = "";
        string vStuContactRefOtherUpdateStatement = "";

        // Checkbox values are only read under a "Y" answer, so ticks left in a list answered "N"
        // would not be saved even if present.
        if (rbl_hispanic.SelectedValue == "Y")
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityHispanic = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

            for (int i1 = 0; i1 < cbl_hispanic.Items.Count; i1++)
            {
                if (cbl_hispanic.Items[i1].Selected == true)
                {
                    vAncestryCode = cbl_hispanic.Items[i1].Value;
                    // The checkbox value goes into the SQL inside single quotes as the
                    // AncestryCode string. Several ticks in one list give several INSERT
                    // statements appended one after another.
                    vAncestryUpdateStatement = vAncestryUpdateStatement + "INSERT INTO " + vAncestryTableName + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", '" + vAncestryCode + "', '" + vUpdateUsername + "', NOW());";
                }
            }
        }
        else
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityHispanic = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }

        // The two American Indian answers combine across four blocks. N/N gives EthnicityIndian 1
        // and NorthAmerican 0. Y/N gives 2 and 1 plus codes. N/Y gives 2 and 0. Y/Y gives 2 and 1
        // plus codes. EthnicityIndian is 2 when either answer is Y, and
        // EthnicityNorthAmericanIndian follows the first answer. If either list has no selection,
        // none of the four blocks match and both columns keep their stored values.
        if ((rbl_american_indian.SelectedValue == "N") && (rbl_american_indian_sc.SelectedValue == "N"))
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityIndian = " + 1 + " , EthnicityNorthAmericanIndian = 0 , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }

        // Codes from cbl_american_indian are saved only when the first answer is "Y", whatever the
        // state-certified answer is.
        if ((rbl_american_indian.SelectedValue == "Y") && (rbl_american_indian_sc.SelectedValue == "N"))
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityIndian = " + 2 + " , EthnicityNorthAmericanIndian = 1 , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

            for (int i1 = 0; i1 < cbl_american_indian.Items.Count; i1++)
            {
                if (cbl_american_indian.Items[i1].Selected == true)
                {
                    vAncestryCode = cbl_american_indian.Items[i1].Value;
                    vAncestryUpdateStatement = vAncestryUpdateStatement + "INSERT INTO " + vAncestryTableName + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", '" + vAncestryCode + "', '" + vUpdateUsername + "', NOW());";
                }
            }
        }

        if ((rbl_american_indian.SelectedValue == "N") && (rbl_american_indian_sc.SelectedValue == "Y"))
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityIndian = " + 2 + " , EthnicityNorthAmericanIndian = 0 , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }

        if ((rbl_american_indian.SelectedValue == "Y") && (rbl_american_indian_sc.SelectedValue == "Y"))
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityIndian = " + 2 + " , EthnicityNorthAmericanIndian = 1 , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

            for (int i1 = 0; i1 < cbl_american_indian.Items.Count; i1++)
            {
                if (cbl_american_indian.Items[i1].Selected == true)
                {
                    vAncestryCode = cbl_american_indian.Items[i1].Value;
                    vAncestryUpdateStatement = vAncestryUpdateStatement + "INSERT INTO " + vAncestryTableName + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", '" + vAncestryCode + "', '" + vUpdateUsername + "', NOW());";
                }
            }
        }

        if (rbl_asian.SelectedValue == "Y")
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityAsian = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

            for (int i1 = 0; i1 < cbl_asian.Items.Count; i1++)
            {
                if (cbl_asian.Items[i1].Selected == true)
                {
                    vAncestryCode = cbl_asian.Items[i1].Value;
                    vAncestryUpdateStatement = vAncestryUpdateStatement + "INSERT INTO " + vAncestryTableName + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", '" + vAncestryCode + "', '" + vUpdateUsername + "', NOW());";
                }
            }
        }
        else
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityAsian = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }

        if (rbl_black.SelectedValue == "Y")
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityBlack = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

            for (int i1 = 0; i1 < cbl_black.Items.Count; i1++)
            {
                if (cbl_black.Items[i1].Selected == true)
                {
                    vAncestryCode = cbl_black.Items[i1].Value;
                    vAncestryUpdateStatement = vAncestryUpdateStatement + "INSERT INTO " + vAncestryTableName + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", '" + vAncestryCode + "', '" + vUpdateUsername + "', NOW());";
                }
            }
        }
        else
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityBlack = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }

        // Pacific and White have no ancestry checkboxes, so only their flag is written.
        if (rbl_pacific.SelectedValue == "Y")
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityPacificIslander = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityPacificIslander = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }

        if (rbl_white.SelectedValue == "Y")
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityWhite = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            vStuContactRefOtherUpdateStatement = vStuContactRefOtherUpdateStatement + "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityWhite = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }

        // LastStuEthnicityCheckDate is set to the database's NOW() on every save, even when no
        // answer changed.
        string vAncestryDeleteStatement = "DELETE FROM " + vAncestryTableName + " WHERE StuRefNum = " + pStuRefNum + ";";
        string vDateUpdateStatement = "UPDATE " + vStudentsTableName + " SET LastStuEthnicityCheckDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

        // The order here is the order the statements run in within the transaction: delete,
        // inserts, flag updates, date stamp.
        string vRunStatement = vAncestryDeleteStatement + vAncestryUpdateStatement + vStuContactRefOtherUpdateStatement + vDateUpdateStatement;

        if (vRunStatement != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(vRunStatement);
        }
    }

    /// <summary>
    /// Loads the selected student's identity labels, ethnicity answers and ancestry ticks. It also
    /// shows the copy-from-previous link when a previous student exists, because
    /// lb_copy_designation_data_OnClick reads the item at SelectedIndex - 1. It assigns pStuRefNum,
    /// which the update, copy and medications methods then use.
    /// </summary>
    protected void LoadAncestryEthnicOrigin()
    {
        int vStudentNamesItemCount = ddl_student_names.Items.Count;
        int vStudentNamesSelectedIndex = ddl_student_names.SelectedIndex;

        if ((vStudentNamesItemCount > 1) && (vStudentNamesSelectedIndex > 0)) //If there is more than one student to choose from and the student chosen is not the first of the list, show the commands that allow the user to copy the data from the previous student in the list.
        {
            ph_copy_designation_data.Visible = true;
        }
        else
        {
            ph_copy_designation_data.Visible = false;
        }

        string vStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string vAncestryTableName = "ancestryEthnicOrigin";
        string vStaticAncestryTableName = "static_ancestryEthnicOriginCodes";
        string vStuContactRefOtherTableName = "StuContactRefOther";

        rbl_hispanic.Focus();

        pStuRefNum = GetStuRefNum();
        // The LEFT JOIN to the ancestry table returns one row per stored ancestry code, with the
        // student and flag columns repeated. A student with no codes still gives one row with an
        // empty AncestryCode. The StuContactRefOther join is an inner join, so a student without
        // that row gives zero rows, and Rows[0] below throws. DATE_FORMAT turns 2011-04-07 into
        // "04/07/11".
        DataTable vPopulateLanguages = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.FirstName , s.MiddleName , s.LastName , " + "DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS DateOfBirth , s.DbBuildingNumber , " + "scro.EthnicityHispanic , scro.EthnicityIndian , scro.EthnicityAsian , scro.EthnicityBlack , scro.EthnicityPacificIslander , scro.EthnicityWhite , scro.EthnicityNorthAmericanIndian , " + "a.AutoSequenceID , a.AncestryCode , ac.AncestryDescription " + "FROM " + vStudentsTableName + " s " + "JOIN " + vStuContactRefOtherTableName + " scro ON s.StuRefNum = scro.StuRefNum " + "LEFT JOIN " + vAncestryTableName + " a ON s.StuRefNum = a.StuRefNum " + "LEFT JOIN " + vStaticAncestryTableName + " ac ON ac.AncestryCode = a.AncestryCode " + "WHERE s.StuRefNum = " + pStuRefNum + ";");

        lbl_first_name_designation_form_data.Text = vPopulateLanguages.Rows[0]["FirstName"].ToString();
        lbl_middle_name_designation_form_data.Text = vPopulateLanguages.Rows[0]["MiddleName"].ToString();
        lbl_last_name_designation_form_data.Text = vPopulateLanguages.Rows[0]["LastName"].ToString();
        lbl_date_of_birth_designation_form_data.Text = vPopulateLanguages.Rows[0]["DateOfBirth"].ToString();

        rbl_hispanic.Enabled = true;
        // Convert.ToInt32 throws on a DBNull flag, so the columns must hold numbers. Only 0, 1 and
        // 2 are handled. Any other value leaves the radio list and its checkboxes as they were.
        int iEthnicityHispanic = Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityHispanic"]);
        switch (iEthnicityHispanic)
        {
            case 0:
                // NULL
                rbl_hispanic.Items[0].Selected = false;
                rbl_hispanic.Items[1].Selected = false;
                cbl_hispanic.Enabled = false;
                break;
            case 1:
                // No
                rbl_hispanic.Items[0].Selected = false;
                rbl_hispanic.Items[1].Selected = true;
                cbl_hispanic.Enabled = false;
                break;
            case 2:
                // Yes
                rbl_hispanic.Items[0].Selected = true;
                rbl_hispanic.Items[1].Selected = false;
                cbl_hispanic.Enabled = true;
                break;
        }

        // This flag is treated as 0 or 1 and drives the first American Indian radio. Either case
        // enables the radio list, and that in turn lets the next switch enable the state-certified
        // question when its own flag is 0.
        int iNorthAmericanIndian1 = Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityNorthAmericanIndian"]);
        switch (iNorthAmericanIndian1)
        {
            case 0:
                rbl_american_indian.Enabled = true;
                rbl_american_indian.Items[0].Selected = false;
                rbl_american_indian.Items[1].Selected = true;
                cbl_american_indian.Enabled = false;
                break;
            case 1:
                rbl_american_indian.Enabled = true;
                rbl_american_indian.Items[0].Selected = true;
                rbl_american_indian.Items[1].Selected = false;
                cbl_american_indian.Enabled = true;
                break;
        }

        int iNorthAmericanIndian2 = Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityIndian"]);
        switch (iNorthAmericanIndian2)
        {
            case 0:
                // An unset flag (0) enables a question only when the one before it is enabled.
                // This repeats on load the chain the change handlers build one answer at a time.
                if (rbl_american_indian.Enabled)
                {
                    rbl_american_indian_sc.Enabled = true;
                }
                else
                {
                    rbl_american_indian_sc.Enabled = false;
                }
                rbl_american_indian_sc.Items[0].Selected = false;
                rbl_american_indian_sc.Items[1].Selected = false;
                break;
            case 1:
                rbl_american_indian_sc.Enabled = true;
                rbl_american_indian_sc.Items[0].Selected = false;
                rbl_american_indian_sc.Items[1].Selected = true;
                break;
            case 2:
                rbl_american_indian_sc.Enabled = true;
                rbl_american_indian_sc.Items[0].Selected = true;
                rbl_american_indian_sc.Items[1].Selected = false;
                break;
        }

        int iAsian = Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityAsian"]);
        switch (iAsian)
        {
            case 0:
                if (rbl_american_indian_sc.Enabled)
                {
                    rbl_asian.Enabled = true;
                }
                else
                {
                    rbl_asian.Enabled = false;
                }
                rbl_asian.Enabled = false;
                rbl_asian.Items[0].Selected = false;
                rbl_asian.Items[1].Selected = false;
                cbl_asian.Enabled = false;
                break;
            case 1:
                rbl_asian.Enabled = true;
                rbl_asian.Items[0].Selected = false;
                rbl_asian.Items[1].Selected = true;
                cbl_asian.Enabled = false;
                break;
            case 2:
                rbl_asian.Enabled = true;
                rbl_asian.Items[0].Selected = true;
                rbl_asian.Items[1].Selected = false;
                cbl_asian.Enabled = true;
                break;
        }

        int iBlack = Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityBlack"]);
        switch (iBlack)
        {
            case 0:
                // Follows the same chain rule: with an unset Black flag, the Black question is
                // usable only if the Asian question ended up enabled.
                if (rbl_asian.Enabled)
                {
                    rbl_black.Enabled = true;
                }
                else
                {
                    rbl_black.Enabled = false;
                }
                rbl_black.Items[0].Selected = false;
                rbl_black.Items[1].Selected = false;
                cbl_black.Enabled = false;
                break;
            case 1:
                rbl_black.Enabled = true;
                rbl_black.Items[0].Selected = false;
                rbl_black.Items[1].Selected = true;
                cbl_black.Enabled = false;
                break;
            case 2:
                rbl_black.Enabled = true;
                rbl_black.Items[0].Selected = true;
                rbl_black.Items[1].Selected = false;
                cbl_black.Enabled = true;
                break;
        }

        int iPacificIslander = Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityPacificIslander"]);
        switch (iPacificIslander)
        {
            case 0:
                // Same chain rule for Pacific, which depends on the Black question's enabled
                // state.
                if (rbl_black.Enabled)
                {
                    rbl_pacific.Enabled = true;
                }
                else
                {
                    rbl_pacific.Enabled = false;
                }
                rbl_pacific.Items[0].Selected = false;
                rbl_pacific.Items[1].Selected = false;
                break;
            case 1:
                rbl_pacific.Enabled = true;
                rbl_pacific.Items[0].Selected = false;
                rbl_pacific.Items[1].Selected = true;
                break;
            case 2:
                rbl_pacific.Enabled = true;
                rbl_pacific.Items[0].Selected = true;
                rbl_pacific.Items[1].Selected = false;
                break;
        }

        int iWhite = Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityWhite"]);
        switch (iWhite)
        {
            case 0:
                // Same chain rule for White, which depends on the Pacific question's enabled
                // state.
                if (rbl_pacific.Enabled)
                {
                    rbl_white.Enabled = true;
                }
                else
                {
                    rbl_white.Enabled = false;
                }
                rbl_white.Items[0].Selected = false;
                rbl_white.Items[1].Selected = false;
                break;
            case 1:
                rbl_white.Enabled = true;
                rbl_white.Items[0].Selected = false;
                rbl_white.Items[1].Selected = true;
                break;
            case 2:
                rbl_white.Enabled = true;
                rbl_white.Items[0].Selected = true;
                rbl_white.Items[1].Selected = false;
                break;
        }

        string vBuildingNumber = vPopulateLanguages.Rows[0]["DbBuildingNumber"].ToString();
        // The district label uses the building spec at index 0. The school label looks up the
        // student's building after padding it to three digits, so "7" becomes "007".
        lbl_district_designation_form_data.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
        lbl_school_designation_form_data.Text = Lic_Specs.GetABuildingSpecsByBldgNum(vBuildingNumber.PadLeft(3, '0')).lic_Name;

        // These checkboxes must all be cleared before they are populated.
        cbl_hispanic.Items[0].Selected = false;
        cbl_hispanic.Items[1].Selected = false;
        cbl_hispanic.Items[2].Selected = false;
        cbl_hispanic.Items[3].Selected = false;
        cbl_hispanic.Items[4].Selected = false;
        cbl_hispanic.Items[5].Selected = false;
        cbl_hispanic.Items[6].Selected = false;
        cbl_hispanic.Items[7].Selected = false;
        cbl_hispanic.Items[8].Selected = false;
        cbl_hispanic.Items[9].Selected = false;

        cbl_american_indian.Items[0].Selected = false;
        cbl_american_indian.Items[1].Selected = false;
        cbl_american_indian.Items[2].Selected = false;
        cbl_american_indian.Items[3].Selected = false;
        cbl_american_indian.Items[4].Selected = false;
        cbl_american_indian.Items[5].Selected = false;

        cbl_asian.Items[0].Selected = false;
        cbl_asian.Items[1].Selected = false;
        cbl_asian.Items[2].Selected = false;
        cbl_asian.Items[3].Selected = false;
        cbl_asian.Items[4].Selected = false;
        cbl_asian.Items[5].Selected = false;
        cbl_asian.Items[6].Selected = false;
        cbl_asian.Items[7].Selected = false;
        cbl_asian.Items[8].Selected = false;
        cbl_asian.Items[9].Selected = false;
        cbl_asian.Items[10].Selected = false;

        cbl_black.Items[0].Selected = false;
        cbl_black.Items[1].Selected = false;
        cbl_black.Items[2].Selected = false;
        cbl_black.Items[3].Selected = false;
        cbl_black.Items[4].Selected = false;
        cbl_black.Items[5].Selected = false;
        cbl_black.Items[6].Selected = false;
        cbl_black.Items[7].Selected = false;
        cbl_black.Items[8].Selected = false;

        // Each joined row ticks at most one checkbox, chosen by the AncestryCode prefix: hl- for
        // Hispanic, ai- for American Indian, as- for Asian and bl- for Black. An empty code from
        // the LEFT JOIN, or any code not listed, matches no case and ticks nothing. The clears
        // above ensure that only codes stored now appear ticked.
        for (int i1 = 0; i1 < vPopulateLanguages.Rows.Count; i1++)
        {
            string vEthnicityVariableCode = vPopulateLanguages.Rows[i1]["AncestryCode"].ToString();
            switch (vEthnicityVariableCode)
            {
                case "hl-notindicated":
                    cbl_hispanic.Items[0].Selected = true;
                    break;
                case "hl-guatemalan":
                    cbl_hispanic.Items[1].Selected = true;
                    break;
                case "hl-salvadoran":
                    cbl_hispanic.Items[2].Selected = true;
                    break;
                case "hl-other":
                    cbl_hispanic.Items[3].Selected = true;
                    break;
                case "hl-colombian":
                    cbl_hispanic.Items[4].Selected = true;
                    break;
                case "hl-mexican":
                    cbl_hispanic.Items[5].Selected = true;
                    break;
                case "hl-spanish":
                    cbl_hispanic.Items[6].Selected = true;
                    break;
                case "hl-unknown":
                    cbl_hispanic.Items[7].Selected = true;
                    break;
                case "hl-ecuadorian":
                    cbl_hispanic.Items[8].Selected = true;
                    break;
                case "hl-puertorican":
                    cbl_hispanic.Items[9].Selected = true;
                    break;
                case "ai-notindicated":
                    cbl_american_indian.Items[0].Selected = true;
                    break;
                case "ai-cherokee":
                    cbl_american_indian.Items[1].Selected = true;
                    break;
                case "ai-other":
                    cbl_american_indian.Items[2].Selected = true;
                    break;
                case "ai-ojibwe":
                    cbl_american_indian.Items[3].Selected = true;
                    break;
                case "ai-dakota":
                    cbl_american_indian.Items[4].Selected = true;
                    break;
                case "ai-unknown":
                    cbl_american_indian.Items[5].Selected = true;
                    break;
                case "as-notindicated":
                    cbl_asian.Items[0].Selected = true;
                    break;
                case "as-indian":
                    cbl_asian.Items[1].Selected = true;
                    break;
                case "as-burmese":
                    cbl_asian.Items[2].Selected = true;
                    break;
                case "as-chinese":
                    cbl_asian.Items[3].Selected = true;
                    break;
                case "as-filipino":
                    cbl_asian.Items[4].Selected = true;
                    break;
                case "as-hmong":
                    cbl_asian.Items[5].Selected = true;
                    break;
                case "as-karen":
                    cbl_asian.Items[6].Selected = true;
                    break;
                case "as-korean":
                    cbl_asian.Items[7].Selected = true;
                    break;
                case "as-vietnamese":
                    cbl_asian.Items[8].Selected = true;
                    break;
                case "as-other":
                    cbl_asian.Items[9].Selected = true;
                    break;
                case "as-unknown":
                    cbl_asian.Items[10].Selected = true;
                    break;
                case "bl-notindicated":
                    cbl_black.Items[0].Selected = true;
                    break;
                case "bl-africanamerican":
                    cbl_black.Items[1].Selected = true;
                    break;
                case "bl-ethiopianoromo":
                    cbl_black.Items[2].Selected = true;
                    break;
                case "bl-ethiopianother":
                    cbl_black.Items[3].Selected = true;
                    break;
                case "bl-liberian":
                    cbl_black.Items[4].Selected = true;
                    break;
                case "bl-nigerian":
                    cbl_black.Items[5].Selected = true;
                    break;
                case "bl-somali":
                    cbl_black.Items[6].Selected = true;
                    break;
                case "bl-other":
                    cbl_black.Items[7].Selected = true;
                    break;
                case "bl-unknown":
                    cbl_black.Items[8].Selected = true;
                    break;
            }
        }
    }

    /// <summary>
    /// Copies the ethnicity answers of the student listed just before the current one. It takes the
    /// item at SelectedIndex - 1 and treats the text before the first '-' of its value as that
    /// student's StuRefNum, so "1234-5" gives "1234". At index 0 the lookup uses -1 and throws,
    /// which is why LoadAncestryEthnicOrigin hides the link there.
    /// </summary>
    protected void lb_copy_designation_data_OnClick(object sender, System.EventArgs e)
    {
        string vAncestryTableName = "ancestryEthnicOrigin";
        string vStuContactRefOtherTableName = "StuContactRefOther";
        string vUpdateUsername = "parent";

        int iStudentNamesSelectedIndex = ddl_student_names.SelectedIndex;
        int iStudentNamesObjectSelectionIndex = iStudentNamesSelectedIndex - 1;

        string vStuRefNumAndAutoSequenceID = ddl_student_names.Items[iStudentNamesObjectSelectionIndex].Value;
        string[] vStuRefNumAndAutoSequenceIDDestructured = vStuRefNumAndAutoSequenceID.Split('-');
        string vPreviousStudentsStuRefNum = vStuRefNumAndAutoSequenceIDDestructured[0];

        DataTable vPopulateLanguages = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite , EthnicityNorthAmericanIndian FROM " + vStuContactRefOtherTableName + " WHERE StuRefNum = " + vPreviousStudentsStuRefNum + ";");

        // All seven flags are copied unchanged in one UPDATE on the current pStuRefNum. Rows[0]
        // requires the previous student to have a StuContactRefOther row.
        string vStuContactRefOtherUpdateStatement = "UPDATE " + vStuContactRefOtherTableName + " SET EthnicityHispanic = " + Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityHispanic"]).ToString() + " , EthnicityIndian = " + Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityIndian"]).ToString() + " , EthnicityAsian = " + Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityAsian"]).ToString() + " , EthnicityBlack = " + Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityBlack"]).ToString() + " , EthnicityPacificIslander = " + Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityPacificIslander"]).ToString() + " , EthnicityWhite = " + Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityWhite"]).ToString() + " , EthnicityNorthAmericanIndian = " + Convert.ToInt32(vPopulateLanguages.Rows[0]["EthnicityNorthAmericanIndian"]).ToString() + " WHERE StuRefNum = " + pStuRefNum + ";";

        DataTable vPreviousStudensAncestryInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AncestryCode FROM " + vAncestryTableName + " WHERE StuRefNum = " + vPreviousStudentsStuRefNum + ";");
        string vAncestryInsertStatement = "";

        // Each ancestry code of the previous student becomes a new INSERT for the current student
        // under "parent". With no codes, the batch only deletes, and the current student is left
        // with none.
        for (int i1 = 0; i1 < vPreviousStudensAncestryInfo.Rows.Count; i1++)
        {
            string vAncestryCode = vPreviousStudensAncestryInfo.Rows[i1]["AncestryCode"].ToString();
            vAncestryInsertStatement = vAncestryInsertStatement + "INSERT INTO " + vAncestryTableName + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", '" + vAncestryCode + "', '" + vUpdateUsername + "', NOW());";
        }

        string vAncestryDeleteStatement = "DELETE FROM " + vAncestryTableName + " WHERE StuRefNum = " + pStuRefNum + ";";
        // The flags UPDATE goes first, then the delete, then the inserts. The delete has to come
        // before the inserts so the copied codes replace the current student's codes instead of
        // adding to them.
        string vRunStatement = vStuContactRefOtherUpdateStatement + vAncestryDeleteStatement + vAncestryInsertStatement;

        if (vRunStatement != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(vRunStatement);
        }

        // Repopulate the designation form.
        LoadAncestryEthnicOrigin();
    }

    /// <summary>
    /// Returns the current student's medication rows from a table whose name is resolved through
    /// SqlTableDefinitions, filtered on pStuRefNum. When there are none, it returns a new empty
    /// table with five string columns (AutoSequenceID, Medication, Dosage, HowOften, Conditions),
    /// so the result always carries those column names.
    /// </summary>
    protected DataTable GetStudentMedications()
    {
        string vMedicationsCustomFieldsTableName = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");

        DataTable vRunSQLQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + vMedicationsCustomFieldsTableName + " WHERE StuRefNum = " + pStuRefNum + ";");
        if (vRunSQLQuery.Rows.Count > 0)
        {
            return vRunSQLQuery;
        }
        else
        {
            return new DataTable
            {
                Columns =
                {
                    new DataColumn("AutoSequenceID"),
                    new DataColumn("Medication"),
                    new DataColumn("Dosage"),
                    new DataColumn("HowOften"),
                    new DataColumn("Conditions"),
                }
            };
        }
    }
}
