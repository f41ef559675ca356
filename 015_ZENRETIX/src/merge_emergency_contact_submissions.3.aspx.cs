/*
 * Builds the review view for one pending emergency contact submission by setting the page's
 * labels, placeholder visibility, checkboxes and accept button. One query returns the submitted
 * values beside the family's stored contact, its phone rows with IDs 1 to 8, their phone type
 * descriptions and the student's name. The method then compares each stored and submitted pair as
 * text. A differing field is shown and pre-checked, and an equal one is hidden and unchecked. A
 * differing non-empty email that fails the address check is shown in red and left unchecked. A
 * second query, read only when nothing differs, picks the no-change message.
 */
using GalmeNia;
using TelmeLio;
using SolviVex;
using System;
using System.Data;
using System.Linq;
using System.Web;
using Telerik.Web.UI;

public partial class merge_emergency_contact_submissions : System.Web.UI.Page
{
    /// <summary>
    /// auto_sequence_id picks the submission by its AutoSequenceID and goes into the SQL as an
    /// integer. The method needs at least one result row. If no such submission exists, or no
    /// Contacts row matches its FamRefNum (that join is an inner JOIN), the first Rows[0] access
    /// throws before any control is changed. Only the first row is ever read. Calling the method
    /// again for another submission rewrites every label, placeholder and checkbox it touches, and
    /// the page fields it sets.
    /// </summary>
    protected void LoadExistingEmergencyContactInfo(int auto_sequence_id)
    {
        // Table names are plain string literals spliced into both queries, except the students
        // table, whose name comes from SqlTableDefinitions.GetAYearTablename. That same tstudents
        // value feeds both the comparison query and the primary-contact check, so both read the
        // same students table.
        var tcontacts = "Contacts";
        // ContactsPhones is joined eight times below, once for each phone ID from 1 to 8.
        var tcontactphones = "ContactsPhones";
        var tincominpemergencycontactsubmissions = "IncomingEmergencyContactSubmissions";
        // static_phonetypes is joined sixteen times below: x1 to x8 describe the stored phone
        // types and z1 to z8 the submitted ones.
        var tphonetype = "static_phonetypes";
        var tstudents = SqlTableDefinitions.GetAYearTablename("Students");
        // StuContactRef is read only by the primary-contact check, never by the comparison query.
        var tstucontactref = "StuContactRef";

        // Returns one row per match: i is the submission, c the stored contact joined on
        // FamRefNum, and s the student. The student is left-joined, so a missing student yields
        // StuRefNum 0 and a fixed message in place of the name. cpN is the family's ContactsPhones
        // row whose ID equals N, left-joined so an absent phone gives NULLs. Stored columns carry
        // the suffix Original and submitted ones Merge. Every later Rows[0][...] lookup depends on
        // those aliases, and a renamed alias makes the DataRow indexer throw an ArgumentException.
        DataTable dt_proposed_changes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum " +
        ", IFNULL(s.StuRefNum, 0) AS StuRefNum " +
        ", (CASE WHEN s.StuRefNum IS NULL THEN 'Student record does not exist.' ELSE CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) END) AS StudentName " +
        ", c.Title AS TitleOriginal " +
        ", i.Title AS TitleMerge " +
        ", c.FirstName AS FirstNameOriginal " +
        ", i.FirstName AS FirstNameMerge " +
        ", c.LastName AS LastNameOriginal " +
        ", i.LastName AS LastNameMerge " +
        ", c.Address AS AddressOriginal " +
        ", i.Address AS AddressMerge " +
        ", c.Address2 AS Address2Original " +
        ", i.Address2 AS Address2Merge " +
        ", c.City AS CityOriginal " +
        ", i.City AS CityMerge " +
        ", c.State AS StateOriginal " +
        ", i.State AS StateMerge " +
        ", c.Zip AS ZipOriginal " +
        ", i.Zip AS ZipMerge " +
        ", c.Email AS EmailOriginal " +
        ", i.Email AS EmailMerge " +
        ", c.Email2 AS Email2Original " +
        ", i.Email2 AS Email2Merge " +
        ", c.Email3 AS Email3Original " +
        ", i.Email3 AS Email3Merge " +
        ", c.Email4 AS Email4Original " +
        ", i.Email4 AS Email4Merge " +
        ", c.Email5 AS Email5Original " +
        ", i.Email5 AS Email5Merge " +
        ", c.Email6 AS Email6Original " +
        ", i.Email6 AS Email6Merge " +
        ", c.Email7 AS Email7Original " +
        ", i.Email7 AS Email7Merge " +
        ", c.Email8 AS Email8Original " +
        ", i.Email8 AS Email8Merge " +
        ", DATE_FORMAT(i.DateTime, '%c/%e/%Y %h:%i %p') AS DateTime " +

        ", IFNULL(cp1.Type, 0) AS PhoneType1Original " +
        ", IFNULL(x1.PhoneTypeDescription, '') AS PhoneTypeDesc1Original " +
        ", IFNULL(i.PhoneType1, 0) AS PhoneType1Merge " +
        ", IFNULL(z1.PhoneTypeDescription, '') AS PhoneTypeDesc1Merge " +
        ", cp1.Number AS PhoneNumber1Original " +
        ", i.Phone1 AS PhoneNumber1Merge " +
        ", cp1.Description AS PhoneDescription1Original " +
        ", i.Description1 AS PhoneDescription1Merge " +

        ", IFNULL(cp2.Type, 0) AS PhoneType2Original " +
        ", IFNULL(x2.PhoneTypeDescription, '') AS PhoneTypeDesc2Original " +
        ", IFNULL(i.PhoneType2, 0) AS PhoneType2Merge " +
        ", IFNULL(z2.PhoneTypeDescription, '') AS PhoneTypeDesc2Merge " +
        ", cp2.Number AS PhoneNumber2Original " +
        ", i.Phone2 AS PhoneNumber2Merge " +
        ", cp2.Description AS PhoneDescription2Original " +
        ", i.Description2 AS PhoneDescription2Merge " +

        ", IFNULL(cp3.Type, 0) AS PhoneType3Original " +
        ", IFNULL(x3.PhoneTypeDescription, '') AS PhoneTypeDesc3Original " +
        ", IFNULL(i.PhoneType3, 0) AS PhoneType3Merge " +
        ", IFNULL(z3.PhoneTypeDescription, '') AS PhoneTypeDesc3Merge " +
        ", cp3.Number AS PhoneNumber3Original " +
        ", i.Phone3 AS PhoneNumber3Merge " +
        ", cp3.Description AS PhoneDescription3Original " +
        ", i.Description3 AS PhoneDescription3Merge " +

        ", IFNULL(cp4.Type, 0) AS PhoneType4Original " +
        ", IFNULL(x4.PhoneTypeDescription, '') AS PhoneTypeDesc4Original " +
        ", IFNULL(i.PhoneType4, 0) AS PhoneType4Merge " +
        ", IFNULL(z4.PhoneTypeDescription, '') AS PhoneTypeDesc4Merge " +
        ", cp4.Number AS PhoneNumber4Original " +
        ", i.Phone4 AS PhoneNumber4Merge " +
        ", cp4.Description AS PhoneDescription4Original " +
        ", i.Description4 AS PhoneDescription4Merge " +

        ", IFNULL(cp5.Type, 0) AS PhoneType5Original " +
        ", IFNULL(x5.PhoneTypeDescription, '') AS PhoneTypeDesc5Original " +
        ", IFNULL(i.PhoneType5, 0) AS PhoneType5Merge " +
        ", IFNULL(z5.PhoneTypeDescription, '') AS PhoneTypeDesc5Merge " +
        ", cp5.Number AS PhoneNumber5Original " +
        ", i.Phone5 AS PhoneNumber5Merge " +
        ", cp5.Description AS PhoneDescription5Original " +
        ", i.Description5 AS PhoneDescription5Merge " +

        ", IFNULL(cp6.Type, 0) AS PhoneType6Original " +
        ", IFNULL(x6.PhoneTypeDescription, '') AS PhoneTypeDesc6Original " +
        ", IFNULL(i.PhoneType6, 0) AS PhoneType6Merge " +
        ", IFNULL(z6.PhoneTypeDescription, '') AS PhoneTypeDesc6Merge " +
        ", cp6.Number AS PhoneNumber6Original " +
        ", i.Phone6 AS PhoneNumber6Merge " +
        ", cp6.Description AS PhoneDescription6Original " +
        ", i.Description6 AS PhoneDescription6Merge " +

        ", IFNULL(cp7.Type, 0) AS PhoneType7Original " +
        ", IFNULL(x7.PhoneTypeDescription, '') AS PhoneTypeDesc7Original " +
        ", IFNULL(i.PhoneType7, 0) AS PhoneType7Merge " +
        ", IFNULL(z7.PhoneTypeDescription, '') AS PhoneTypeDesc7Merge " +
        ", cp7.Number AS PhoneNumber7Original " +
        ", i.Phone7 AS PhoneNumber7Merge " +
        ", cp7.Description AS PhoneDescription7Original " +
        ", i.Description7 AS PhoneDescription7Merge " +

        ", IFNULL(cp8.Type, 0) AS PhoneType8Original " +
        ", IFNULL(x8.PhoneTypeDescription, '') AS PhoneTypeDesc8Original " +
        ", IFNULL(i.PhoneType8, 0) AS PhoneType8Merge " +
        ", IFNULL(z8.PhoneTypeDescription, '') AS PhoneTypeDesc8Merge " +
        ", cp8.Number AS PhoneNumber8Original " +
        ", i.Phone8 AS PhoneNumber8Merge " +
        ", cp8.Description AS PhoneDescription8Original " +
        ", i.Description8 AS PhoneDescription8Merge " +

        ", cp1.`Rank` AS PhoneRankOriginal1 " +
        ", cp2.`Rank` AS PhoneRankOriginal2 " +
        ", cp3.`Rank` AS PhoneRankOriginal3 " +
        ", cp4.`Rank` AS PhoneRankOriginal4 " +
        ", cp5.`Rank` AS PhoneRankOriginal5 " +
        ", cp6.`Rank` AS PhoneRankOriginal6 " +
        ", cp7.`Rank` AS PhoneRankOriginal7 " +
        ", cp8.`Rank` AS PhoneRankOriginal8 " +

        ", IFNULL(cp1.IsSMS,0) AS Phone_IsSMSOriginal_1 " +
        ", IFNULL(cp2.IsSMS,0) AS Phone_IsSMSOriginal_2 " +
        ", IFNULL(cp3.IsSMS,0) AS Phone_IsSMSOriginal_3 " +
        ", IFNULL(cp4.IsSMS,0) AS Phone_IsSMSOriginal_4 " +
        ", IFNULL(cp5.IsSMS,0) AS Phone_IsSMSOriginal_5 " +
        ", IFNULL(cp6.IsSMS,0) AS Phone_IsSMSOriginal_6 " +
        ", IFNULL(cp7.IsSMS,0) AS Phone_IsSMSOriginal_7 " +
        ", IFNULL(cp8.IsSMS,0) AS Phone_IsSMSOriginal_8 " +
        ", IFNULL(cp1.IsEmergency, 0) AS Phone_IsEmergencyOriginal_1 " +
        ", IFNULL(cp2.IsEmergency, 0) AS Phone_IsEmergencyOriginal_2 " +
        ", IFNULL(cp3.IsEmergency, 0) AS Phone_IsEmergencyOriginal_3 " +
        ", IFNULL(cp4.IsEmergency, 0) AS Phone_IsEmergencyOriginal_4 " +
        ", IFNULL(cp5.IsEmergency, 0) AS Phone_IsEmergencyOriginal_5 " +
        ", IFNULL(cp6.IsEmergency, 0) AS Phone_IsEmergencyOriginal_6 " +
        ", IFNULL(cp7.IsEmergency, 0) AS Phone_IsEmergencyOriginal_7 " +
        ", IFNULL(cp8.IsEmergency, 0) AS Phone_IsEmergencyOriginal_8 " +
        ", IFNULL(cp1.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_1 " +
        ", IFNULL(cp2.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_2 " +
        ", IFNULL(cp3.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_3 " +
        ", IFNULL(cp4.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_4 " +
        ", IFNULL(cp5.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_5 " +
        ", IFNULL(cp6.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_6 " +
        ", IFNULL(cp7.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_7 " +
        ", IFNULL(cp8.IsStudentRelated, 0) AS Phone_IsStudentRelatedOriginal_8 " +
        ", IFNULL(cp1.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_1 " +
        ", IFNULL(cp2.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_2 " +
        ", IFNULL(cp3.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_3 " +
        ", IFNULL(cp4.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_4 " +
        ", IFNULL(cp5.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_5 " +
        ", IFNULL(cp6.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_6 " +
        ", IFNULL(cp7.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_7 " +
        ", IFNULL(cp8.IsGeneralInfo, 0) AS Phone_IsGeneralInfoOriginal_8 " +
        ", i.IsSMS1 AS IsSMS1Merge " +
        ", i.IsSMS2 AS IsSMS2Merge " +
        ", i.IsSMS3 AS IsSMS3Merge " +
        ", i.IsSMS4 AS IsSMS4Merge " +
        ", i.IsSMS5 AS IsSMS5Merge " +
        ", i.IsSMS6 AS IsSMS6Merge " +
        ", i.IsSMS7 AS IsSMS7Merge " +
        ", i.IsSMS8 AS IsSMS8Merge " +
        ", i.IsEmergency1 AS IsEmergency1Merge " +
        ", i.IsEmergency2 AS IsEmergency2Merge " +
        ", i.IsEmergency3 AS IsEmergency3Merge " +
        ", i.IsEmergency4 AS IsEmergency4Merge " +
        ", i.IsEmergency5 AS IsEmergency5Merge " +
        ", i.IsEmergency6 AS IsEmergency6Merge " +
        ", i.IsEmergency7 AS IsEmergency7Merge " +
        ", i.IsEmergency8 AS IsEmergency8Merge " +
        ", i.IsStudentRelated1 AS IsStudentRelated1Merge " +
        ", i.IsStudentRelated2 AS IsStudentRelated2Merge " +
        ", i.IsStudentRelated3 AS IsStudentRelated3Merge " +
        ", i.IsStudentRelated4 AS IsStudentRelated4Merge " +
        ", i.IsStudentRelated5 AS IsStudentRelated5Merge " +
        ", i.IsStudentRelated6 AS IsStudentRelated6Merge " +
        ", i.IsStudentRelated7 AS IsStudentRelated7Merge " +
        ", i.IsStudentRelated8 AS IsStudentRelated8Merge " +
        ", i.IsGeneralInfo1 AS IsGeneralInfo1Merge " +
        ", i.IsGeneralInfo2 AS IsGeneralInfo2Merge " +
        ", i.IsGeneralInfo3 AS IsGeneralInfo3Merge " +
        ", i.IsGeneralInfo4 AS IsGeneralInfo4Merge " +
        ", i.IsGeneralInfo5 AS IsGeneralInfo5Merge " +
        ", i.IsGeneralInfo6 AS IsGeneralInfo6Merge " +
        ", i.IsGeneralInfo7 AS IsGeneralInfo7Merge " +
        ", i.IsGeneralInfo8 AS IsGeneralInfo8Merge " +
        "FROM " + tincominpemergencycontactsubmissions + " i " +
        "JOIN " + tcontacts + " c ON i.FamRefNum = c.FamRefNum " +
        "LEFT JOIN " + tstudents + " s ON s.StuRefNum = i.StuRefNum " +
        "LEFT JOIN " + tphonetype + " z1 ON i.PhoneType1 = z1.PhoneType " +
        "LEFT JOIN " + tphonetype + " z2 ON i.PhoneType2 = z2.PhoneType " +
        "LEFT JOIN " + tphonetype + " z3 ON i.PhoneType3 = z3.PhoneType " +
        "LEFT JOIN " + tphonetype + " z4 ON i.PhoneType4 = z4.PhoneType " +
        "LEFT JOIN " + tphonetype + " z5 ON i.PhoneType5 = z5.PhoneType " +
        "LEFT JOIN " + tphonetype + " z6 ON i.PhoneType6 = z6.PhoneType " +
        "LEFT JOIN " + tphonetype + " z7 ON i.PhoneType7 = z7.PhoneType " +
        "LEFT JOIN " + tphonetype + " z8 ON i.PhoneType8 = z8.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 " +
        "LEFT JOIN " + tphonetype + " x1 ON cp1.Type = x1.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = 2 " +
        "LEFT JOIN " + tphonetype + " x2 ON cp2.Type = x2.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp3 ON c.FamRefNum = cp3.FamRefNum AND cp3.ID = 3 " +
        "LEFT JOIN " + tphonetype + " x3 ON cp3.Type = x3.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp4 ON c.FamRefNum = cp4.FamRefNum AND cp4.ID = 4 " +
        "LEFT JOIN " + tphonetype + " x4 ON cp4.Type = x4.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp5 ON c.FamRefNum = cp5.FamRefNum AND cp5.ID = 5 " +
        "LEFT JOIN " + tphonetype + " x5 ON cp5.Type = x5.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp6 ON c.FamRefNum = cp6.FamRefNum AND cp6.ID = 6 " +
        "LEFT JOIN " + tphonetype + " x6 ON cp6.Type = x6.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp7 ON c.FamRefNum = cp7.FamRefNum AND cp7.ID = 7 " +
        "LEFT JOIN " + tphonetype + " x7 ON cp7.Type = x7.PhoneType " +
        "LEFT JOIN " + tcontactphones + " cp8 ON c.FamRefNum = cp8.FamRefNum AND cp8.ID = 8 " +
        "LEFT JOIN " + tphonetype + " x8 ON cp8.Type = x8.PhoneType " +
        "WHERE i.AutoSequenceID = " + auto_sequence_id.ToString() + ";");

        // The student name comes from the query's CASE, so a submission with no matching student
        // shows that fixed message instead of last name, comma, first name. With a matching
        // student whose name parts are NULL, IFNULL turns each part into an empty string, leaving
        // just a comma and a space. Text values are HTML-encoded before they reach a label, so
        // characters such as < and & become entities before display.
        lbl_student_name.Text = "Proposed Emergency Contact Modifications for Student:  " + HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["StudentName"].ToString());
        // The header shows the stored (Original) name, not the submitted one. DBNull.ToString
        // returns an empty string, so a NULL first name leaves the last name followed by a comma
        // and a space.
        lbl_contact_name.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["LastNameOriginal"].ToString() + ", " +  dt_proposed_changes.Rows[0]["FirstNameOriginal"].ToString());
        // Only the first address line appears in the header; Address2 is shown only in its own
        // comparison row further down.
        lbl_contact_address.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["AddressOriginal"].ToString());
        // City, state and zip are joined as city, comma, state, two spaces, zip. Missing parts
        // keep their separators, so an entirely empty stored address renders as a comma followed
        // by three spaces.
        lbl_contact_address2.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["CityOriginal"].ToString() + ", " + dt_proposed_changes.Rows[0]["StateOriginal"].ToString() + "  " + dt_proposed_changes.Rows[0]["ZipOriginal"].ToString());
        // DateTime is already text produced by DATE_FORMAT in the query: month and day without
        // leading zeros, a four-digit year, then a two-digit 12-hour hour, minutes and AM or PM.
        lbl_contact_submission_datetime.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["DateTime"].ToString());
        // pFamRefNum must be set before the primary-contact query below, which splices
        // this.pFamRefNum into its SQL text. If these assignments moved below that query, it would
        // use whatever value the field held before.
        pFamRefNum = dt_proposed_changes.Rows[0]["FamRefNum"].ToString();
        // pStuRefNum holds the text 0, not an empty string, when no student row matched, because
        // the query wraps StuRefNum in IFNULL.
        pStuRefNum = dt_proposed_changes.Rows[0]["StuRefNum"].ToString();


        // Starts false and is only ever set to true. A difference in any one of the 72 field
        // comparisons below is enough to enable the accept button at the end.
        bool b_has_change = false; // we will set this to true if we find any change between original and merged values.
        // Read only in the no-change branch near the end, where it chooses between two messages.
        // It does not stop any field from being shown or checked.
        bool b_this_is_also_a_primary_contact = false; // if we find that this emergency contact is a primary contact for any of his/her siblings....

        // Check If the Contact is also a Primary Contact for a Student
        DataTable dt_check_if_primary = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scr.* FROM " + tstucontactref + " scr JOIN " + tstudents + " s ON scr.StuRefNum = s.StuRefNum WHERE scr.RecordType = 1 AND s.IsMember = 1 AND scr.FamRefNum = " + this.pFamRefNum + ";");
        // Only the row count matters; the selected columns are never read. The flag is set when at
        // least one StuContactRef row for this family number has RecordType 1 and joins to a
        // student whose IsMember is 1. Zero rows leave it false.
        if (dt_check_if_primary.Rows.Count > 0)
        {
            // Setting the flag blocks nothing in this method; it only swaps the no-change message
            // further down.
            b_this_is_also_a_primary_contact = true;
        }

        //
        // compare the Title from the original and merged records
        //
        string title_original = dt_proposed_changes.Rows[0]["TitleOriginal"].ToString();
        string title_merge = dt_proposed_changes.Rows[0]["TitleMerge"].ToString();
        // Comparisons use C# string inequality on the ToString results, which is ordinal and
        // case-sensitive: Mr and mr differ, as do Mr and Mr followed by a space. DBNull turns into
        // an empty string, so a NULL on one side and empty text on the other count as equal and
        // the row stays hidden.
        if (title_original != title_merge)
        {
            // A differing field shows its placeholder and starts checked, so it is selected by
            // default. Every block below sets both Visible and Checked in each branch, so state
            // left from an earlier call cannot carry into this submission.
            ph_title.Visible = true;
            cb_title.Checked = true;
            // Once set, b_has_change is never reset within this method.
            b_has_change = true;
        }
        else
		{
            // An equal field is hidden and also unchecked, so a row the reviewer cannot see is
            // never left selected.
            ph_title.Visible = false;
            cb_title.Checked = false;
        }

        //
        // compare the First Name from the original and merged records
        //
        string first_name_original = dt_proposed_changes.Rows[0]["FirstNameOriginal"].ToString();
        string first_name_merge = dt_proposed_changes.Rows[0]["FirstNameMerge"].ToString();
        // Example: stored Jo and submitted Jo with a trailing space differ, so this row is shown
        // and checked even though the two names can look the same once rendered.
        if (first_name_original != first_name_merge)
        {
            ph_first_name.Visible = true;
            cb_first_name.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_first_name.Visible = false;
            cb_first_name.Checked = false;
        }

        //
        // compare the Last Name from the original and merged records
        //
        string last_name_original = dt_proposed_changes.Rows[0]["LastNameOriginal"].ToString();
        string last_name_merge = dt_proposed_changes.Rows[0]["LastNameMerge"].ToString();
        // The page header above keeps showing LastNameOriginal even when this block reports a
        // different submitted last name.
        if (last_name_original != last_name_merge)
        {
            ph_last_name.Visible = true;
            cb_last_name.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_last_name.Visible = false;
            cb_last_name.Checked = false;
        }

        //
        // compare the Address from the original and merged records
        //
        string address_original = dt_proposed_changes.Rows[0]["AddressOriginal"].ToString();
        string address_merge = dt_proposed_changes.Rows[0]["AddressMerge"].ToString();
        // AddressOriginal is the value already shown in the header's first address line. Here it
        // is compared with AddressMerge as raw text, so an abbreviation against the spelled-out
        // word counts as a change.
        if (address_original != address_merge)
        {
            ph_address.Visible = true;
            cb_address.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_address.Visible = false;
            cb_address.Checked = false;
        }

        //
        // compare the Address2 from the original and merged records
        //
        string address2_original = dt_proposed_changes.Rows[0]["Address2Original"].ToString();
        string address2_merge = dt_proposed_changes.Rows[0]["Address2Merge"].ToString();
        // Address2 is often NULL or empty on both sides; either way both read as empty text and
        // the row stays hidden.
        if (address2_original != address2_merge)
        {
            ph_address2.Visible = true;
            cb_address2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_address2.Visible = false;
            cb_address2.Checked = false;
        }

        //
        // compare the City from the original and merged records
        //
        string city_original = dt_proposed_changes.Rows[0]["CityOriginal"].ToString();
        string city_merge = dt_proposed_changes.Rows[0]["CityMerge"].ToString();
        // City, State and Zip are compared one at a time. A change to any one of them shows only
        // that row, even though the header joins all three on one line.
        if (city_original != city_merge)
        {
            ph_city.Visible = true;
            cb_city.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_city.Visible = false;
            cb_city.Checked = false;
        }

        //
        // compare the State from the original and merged records
        //
        string state_original = dt_proposed_changes.Rows[0]["StateOriginal"].ToString();
        string state_merge = dt_proposed_changes.Rows[0]["StateMerge"].ToString();
        // State is compared exactly as stored, so a short code against a spelled-out name counts
        // as a change.
        if (state_original != state_merge)
        {
            ph_state.Visible = true;
            cb_state.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_state.Visible = false;
            cb_state.Checked = false;
        }

        //
        // compare the Zip from the original and merged records
        //
        string zip_original = dt_proposed_changes.Rows[0]["ZipOriginal"].ToString();
        string zip_merge = dt_proposed_changes.Rows[0]["ZipMerge"].ToString();
        // Zip is compared as text: a five-digit zip and the same zip with a suffix differ, as do
        // values that differ only by surrounding spaces.
        if (zip_original != zip_merge)
        {
            ph_zip.Visible = true;
            cb_zip.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_zip.Visible = false;
            cb_zip.Checked = false;
        }
        
        //
        // compare the Email from the original and merged records
        //
        string email_original = dt_proposed_changes.Rows[0]["EmailOriginal"].ToString();
        string email_merge = dt_proposed_changes.Rows[0]["EmailMerge"].ToString();
        // Unlike the fields above, a differing email with a non-empty submitted value is also
        // passed to Common_thread_safe.CheckEmail. The result affects only the checkbox and the
        // red marking, not whether the row is shown.
        if (email_original != email_merge)
        {
            ph_email.Visible = true;
            cb_email.Checked = true;
            // The invalid label and black color are reset first. This clears a red marking left
            // from an earlier call when this address turns out valid or empty.
            lbl_email_Invalid.Visible = false;
            lbl_email_merge.ForeColor = System.Drawing.Color.Black;
            // b_has_change is set before validation, so an address that fails the check still
            // counts as a change and keeps the accept button enabled.
            b_has_change = true;
            // An empty submitted email skips CheckEmail and stays checked, so removing an address
            // is offered like any other change. Example: a stored address and a submitted empty
            // value give a visible row, checked, in black, with no invalid label.
            if(!string.IsNullOrEmpty(email_merge))
            {
                if(Common_thread_safe.CheckEmail(email_merge))
                {
                    // Checked is already true from above, so a passing address leaves the
                    // pre-selection as it was.
                    cb_email.Checked = true;
                }
                else
                {
                    // When CheckEmail returns false, the row stays visible, the submitted value
                    // turns red, the invalid label appears and the box is unchecked. The address
                    // is therefore not selected by default.
                    lbl_email_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email_Invalid.Visible = true;
                    cb_email.Checked = false;
                }
            }
        }
        else
        {
            // Validation runs only on the differing path: a stored address equal to the submitted
            // one is hidden without CheckEmail ever being called.
            ph_email.Visible = false;
            cb_email.Checked = false;
        }
        //
        // compare the Email2 from the original and merged records
        //
        string email2_original = dt_proposed_changes.Rows[0]["Email2Original"].ToString();
        string email2_merge = dt_proposed_changes.Rows[0]["Email2Merge"].ToString();
        // Email2 through Email8 repeat the Email block, each with its own placeholder, checkbox,
        // invalid label and merge label. A change to the email rules has to be made in all eight
        // copies.
        if (email2_original != email2_merge)
        {
            ph_email2.Visible = true;
            cb_email2.Checked = true;
            lbl_email2_Invalid.Visible = false;
            lbl_email2_merge.ForeColor = System.Drawing.Color.Black;
            // As in the first slot, the change flag is raised before the address is checked, so
            // validation never disables the accept button.
            b_has_change = true;
            // Outcomes for every email slot: equal gives hidden and unchecked; differing and empty
            // gives checked; differing and passing gives checked in black; differing and failing
            // gives unchecked in red.
            if (!string.IsNullOrEmpty(email2_merge))
            {
                if (Common_thread_safe.CheckEmail(email2_merge))
                {
                    cb_email2.Checked = true;
                }
                else
                {
                    lbl_email2_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email2_Invalid.Visible = true;
                    cb_email2.Checked = false;
                }
            }
        }
        else
        {
            ph_email2.Visible = false;
            cb_email2.Checked = false;
        }

        //
        // compare the Email3 from the original and merged records
        //
        string email3_original = dt_proposed_changes.Rows[0]["Email3Original"].ToString();
        string email3_merge = dt_proposed_changes.Rows[0]["Email3Merge"].ToString();
        // Case matters here too: a submitted address that differs from the stored one only in
        // letter case is a change and is passed to CheckEmail.
        if (email3_original != email3_merge)
        {
            ph_email3.Visible = true;
            cb_email3.Checked = true;
            lbl_email3_Invalid.Visible = false;
            lbl_email3_merge.ForeColor = System.Drawing.Color.Black;
            b_has_change = true;
            if (!string.IsNullOrEmpty(email3_merge))
            {
                if (Common_thread_safe.CheckEmail(email3_merge))
                {
                    cb_email3.Checked = true;
                }
                else
                {
                    // Each slot's checkbox is decided by its own value alone; a failure here
                    // leaves every other email slot untouched.
                    lbl_email3_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email3_Invalid.Visible = true;
                    cb_email3.Checked = false;
                }
            }
        }
        else
        {
            ph_email3.Visible = false;
            cb_email3.Checked = false;
        }

        //
        // compare the Email4 from the original and merged records
        //
        string email4_original = dt_proposed_changes.Rows[0]["Email4Original"].ToString();
        string email4_merge = dt_proposed_changes.Rows[0]["Email4Merge"].ToString();
        // Example for slot 4: a stored NULL or empty value and a non-empty submitted value differ.
        // The row is shown, checked and black, and CheckEmail then decides whether it stays that
        // way or turns red and unchecked.
        if (email4_original != email4_merge)
        {
            ph_email4.Visible = true;
            cb_email4.Checked = true;
            lbl_email4_Invalid.Visible = false;
            lbl_email4_merge.ForeColor = System.Drawing.Color.Black;
            b_has_change = true;
            if (!string.IsNullOrEmpty(email4_merge))
            {
                if (Common_thread_safe.CheckEmail(email4_merge))
                {
                    cb_email4.Checked = true;
                }
                else
                {
                    lbl_email4_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email4_Invalid.Visible = true;
                    cb_email4.Checked = false;
                }
            }
        }
        else
        {
            ph_email4.Visible = false;
            cb_email4.Checked = false;
        }

        //
        // compare the Email5 from the original and merged records
        //
        string email5_original = dt_proposed_changes.Rows[0]["Email5Original"].ToString();
        string email5_merge = dt_proposed_changes.Rows[0]["Email5Merge"].ToString();
        // Example for slot 5: stored value present, submitted value NULL. DBNull.ToString gives
        // empty text, so the pair differs, IsNullOrEmpty is true, validation is skipped and the
        // clearing stays checked.
        if (email5_original != email5_merge)
        {
            ph_email5.Visible = true;
            cb_email5.Checked = true;
            lbl_email5_Invalid.Visible = false;
            lbl_email5_merge.ForeColor = System.Drawing.Color.Black;
            b_has_change = true;
            if (!string.IsNullOrEmpty(email5_merge))
            {
                if (Common_thread_safe.CheckEmail(email5_merge))
                {
                    cb_email5.Checked = true;
                }
                else
                {
                    lbl_email5_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email5_Invalid.Visible = true;
                    cb_email5.Checked = false;
                }
            }
        }
        else
        {
            ph_email5.Visible = false;
            cb_email5.Checked = false;
        }

        //
        // compare the Email6 from the original and merged records
        //
        string email6_original = dt_proposed_changes.Rows[0]["Email6Original"].ToString();
        string email6_merge = dt_proposed_changes.Rows[0]["Email6Merge"].ToString();
        // A leading or trailing space makes the submitted address differ from the stored one.
        // Whether CheckEmail then accepts the spaced value decides the checkbox.
        if (email6_original != email6_merge)
        {
            ph_email6.Visible = true;
            cb_email6.Checked = true;
            lbl_email6_Invalid.Visible = false;
            lbl_email6_merge.ForeColor = System.Drawing.Color.Black;
            b_has_change = true;
            if (!string.IsNullOrEmpty(email6_merge))
            {
                if (Common_thread_safe.CheckEmail(email6_merge))
                {
                    cb_email6.Checked = true;
                }
                else
                {
                    lbl_email6_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email6_Invalid.Visible = true;
                    cb_email6.Checked = false;
                }
            }
        }
        else
        {
            ph_email6.Visible = false;
            cb_email6.Checked = false;
        }

        //
        // compare the Email7 from the original and merged records
        //
        string email7_original = dt_proposed_changes.Rows[0]["Email7Original"].ToString();
        string email7_merge = dt_proposed_changes.Rows[0]["Email7Merge"].ToString();
        if (email7_original != email7_merge)
        {
            ph_email7.Visible = true;
            cb_email7.Checked = true;
            lbl_email7_Invalid.Visible = false;
            lbl_email7_merge.ForeColor = System.Drawing.Color.Black;
            b_has_change = true;
            if (!string.IsNullOrEmpty(email7_merge))
            {
                if (Common_thread_safe.CheckEmail(email7_merge))
                {
                    cb_email7.Checked = true;
                }
                else
                {
                    lbl_email7_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email7_Invalid.Visible = true;
                    cb_email7.Checked = false;
                }
            }
        }
        else
        {
            ph_email7.Visible = false;
            cb_email7.Checked = false;
        }

        //
        // compare the Email8 from the original and merged records
        //
        string email8_original = dt_proposed_changes.Rows[0]["Email8Original"].ToString();
        string email8_merge = dt_proposed_changes.Rows[0]["Email8Merge"].ToString();
        // Email8 is the last email slot. The phone fields that follow have no validation step,
        // only the show-and-check pattern.
        if (email8_original != email8_merge)
        {
            ph_email8.Visible = true;
            cb_email8.Checked = true;
            lbl_email8_Invalid.Visible = false;
            lbl_email8_merge.ForeColor = System.Drawing.Color.Black;
            b_has_change = true;
            if (!string.IsNullOrEmpty(email8_merge))
            {
                if (Common_thread_safe.CheckEmail(email8_merge))
                {
                    cb_email8.Checked = true;
                }
                else
                {
                    lbl_email8_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email8_Invalid.Visible = true;
                    cb_email8.Checked = false;
                }
            }
        }
        else
        {
            ph_email8.Visible = false;
            cb_email8.Checked = false;
        }

        // Grab the original ranks for the contact's phones. We don't need to display as these will remain unchanged by the merge.
        this.phone_rank_original_1 = dt_proposed_changes.Rows[0]["PhoneRankOriginal1"].ToString();
        // A NULL rank, as when the family has no phone with that ID, becomes empty text. These
        // eight values are stored in page fields and are not read again in this method.
        this.phone_rank_original_2 = dt_proposed_changes.Rows[0]["PhoneRankOriginal2"].ToString();
        this.phone_rank_original_3 = dt_proposed_changes.Rows[0]["PhoneRankOriginal3"].ToString();
        this.phone_rank_original_4 = dt_proposed_changes.Rows[0]["PhoneRankOriginal4"].ToString();
        this.phone_rank_original_5 = dt_proposed_changes.Rows[0]["PhoneRankOriginal5"].ToString();
        this.phone_rank_original_6 = dt_proposed_changes.Rows[0]["PhoneRankOriginal6"].ToString();
        this.phone_rank_original_7 = dt_proposed_changes.Rows[0]["PhoneRankOriginal7"].ToString();
        this.phone_rank_original_8 = dt_proposed_changes.Rows[0]["PhoneRankOriginal8"].ToString();

        //
        // compare the Phone_1 from the original and merged records
        //
        string phone1_original = dt_proposed_changes.Rows[0]["PhoneNumber1Original"].ToString();
        // Phone slot N pairs the family's ContactsPhones row with ID N (cpN in the query) with the
        // submission's PhoneN columns. Slots are matched by that ID, not by position among the
        // family's phones. An empty stored slot has a NULL number, read as empty text, so it
        // equals an empty submitted number and stays hidden.
        string phone1_merge = dt_proposed_changes.Rows[0]["PhoneNumber1Merge"].ToString();
        // Numbers are compared as raw text, so the same number written with different spacing or
        // punctuation counts as a change.
        if (phone1_original != phone1_merge)
        {
            ph_phone1.Visible = true;
            cb_phone1.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone1.Visible = false;
            cb_phone1.Checked = false;
        }


        //
        // compare the Phone_Type_1 from the original and merged records
        //
        string phone_type1_original = dt_proposed_changes.Rows[0]["PhoneType1Original"].ToString();
        string phone_type1_merge = dt_proposed_changes.Rows[0]["PhoneType1Merge"].ToString();
        // Both type codes are wrapped in IFNULL(...,0) in the query, so a missing type reads as 0
        // on either side. Example: no stored phone 1 and no submitted type give 0 and 0, so the
        // row is hidden. A nonzero submitted type against no stored phone gives 0 against that
        // code, so the row is shown and checked.
        if (phone_type1_original != phone_type1_merge)
        {
            ph_phone_type1.Visible = true;
            cb_phone_type1.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type1.Visible = false;
            cb_phone_type1.Checked = false;
        }

        //
        // compare the Phone_Description_1 from the original and merged records
        //
        string phone_description1_original = dt_proposed_changes.Rows[0]["PhoneDescription1Original"].ToString();
        string phone_description1_merge = dt_proposed_changes.Rows[0]["PhoneDescription1Merge"].ToString();
        // Descriptions have no IFNULL, but NULL still reads as empty text through DBNull.ToString,
        // so NULL and empty text are treated alike.
        if (phone_description1_original != phone_description1_merge)
        {
            ph_phone_description1.Visible = true;
            cb_phone_description1.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description1.Visible = false;
            cb_phone_description1.Checked = false;
        }

        //
        // compare the Phone_IsSMS_1 from the original and merged records
        //
        string phone_IsSMS_1_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_1"].ToString();
        string phone_IsSMS_1_merge = dt_proposed_changes.Rows[0]["IsSMS1Merge"].ToString();
        // Stored flags are IFNULL'd to 0, while submitted flags are read as stored. Both are
        // compared through ToString, so equality depends on the two columns yielding the same text
        // for the same value.
        if (phone_IsSMS_1_original != phone_IsSMS_1_merge)
        {
            ph_IsSMS1.Visible = true;
            cb_IsSMS1.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS1.Visible = false;
            cb_IsSMS1.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_1 from the original and merged records
        //
        string phone_IsEmergerncy_1_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_1"].ToString();
        string phone_IsEmergerncy_1_merge = dt_proposed_changes.Rows[0]["IsEmergency1Merge"].ToString();
        // Each of the four flags per slot is compared on its own. Changing only the emergency flag
        // of phone 1 shows just this row and checks just cb_IsEmergency1.
        if (phone_IsEmergerncy_1_original != phone_IsEmergerncy_1_merge)
        {
            ph_IsEmergency1.Visible = true;
            cb_IsEmergency1.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency1.Visible = false;
            cb_IsEmergency1.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_1 from the original and merged records
        //
        string phone_IsStudentRelated_1_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_1"].ToString();
        string phone_IsStudentRelated_1_merge = dt_proposed_changes.Rows[0]["IsStudentRelated1Merge"].ToString();
        // A slot with no stored phone contributes 0 for every stored flag. A submitted flag whose
        // text matches that 0 is therefore hidden.
        if (phone_IsStudentRelated_1_original != phone_IsStudentRelated_1_merge)
        {
            ph_IsStudentRelated1.Visible = true;
            cb_IsStudentRelated1.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated1.Visible = false;
            cb_IsStudentRelated1.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_1 from the original and merged records
        //
        string phone_IsGeneralInfo_1_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_1"].ToString();
        string phone_IsGeneralInfo_1_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo1Merge"].ToString();
        // This is the last of the seven comparisons for slot 1: number, type, description and four
        // flags. Slots 2 to 8 repeat the same seven, each with its own controls.
        if (phone_IsGeneralInfo_1_original != phone_IsGeneralInfo_1_merge)
        {
            ph_IsGeneralInfo1.Visible = true;
            cb_IsGeneralInfo1.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo1.Visible = false;
            cb_IsGeneralInfo1.Checked = false;
        }
        //
        // compare the Phone_2 from the original and merged records
        //
        string phone2_original = dt_proposed_changes.Rows[0]["PhoneNumber2Original"].ToString();
        string phone2_merge = dt_proposed_changes.Rows[0]["PhoneNumber2Merge"].ToString();
        // Example for slot 2: stored number present, submitted number empty. The pair differs, so
        // the row is shown and checked, presenting the removal of that number as a selectable
        // change.
        if (phone2_original != phone2_merge)
        {
            ph_phone2.Visible = true;
            cb_phone2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone2.Visible = false;
            cb_phone2.Checked = false;
        }
        //
        // compare the Phone_Type_2 from the original and merged records
        //
        string phone_type2_original = dt_proposed_changes.Rows[0]["PhoneType2Original"].ToString();
        string phone_type2_merge = dt_proposed_changes.Rows[0]["PhoneType2Merge"].ToString();
        // Type codes are compared, not their descriptions. Two codes that share a description text
        // in static_phonetypes still count as different.
        if (phone_type2_original != phone_type2_merge)
        {
            ph_phone_type2.Visible = true;
            cb_phone_type2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type2.Visible = false;
            cb_phone_type2.Checked = false;
        }

        //
        // compare the Phone_Description_2 from the original and merged records
        //
        string phone_description2_original = dt_proposed_changes.Rows[0]["PhoneDescription2Original"].ToString();
        string phone_description2_merge = dt_proposed_changes.Rows[0]["PhoneDescription2Merge"].ToString();
        if (phone_description2_original != phone_description2_merge)
        {
            ph_phone_description2.Visible = true;
            cb_phone_description2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description2.Visible = false;
            cb_phone_description2.Checked = false;
        }

        //
        // compare the Phone_IsSMS_2 from the original and merged records
        //
        string phone_IsSMS_2_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_2"].ToString();
        string phone_IsSMS_2_merge = dt_proposed_changes.Rows[0]["IsSMS2Merge"].ToString();
        // Slot 2 flags use the same pairing as slot 1: the stored side is IFNULL'd and the
        // submitted side is read raw.
        if (phone_IsSMS_2_original != phone_IsSMS_2_merge)
        {
            ph_IsSMS2.Visible = true;
            cb_IsSMS2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS2.Visible = false;
            cb_IsSMS2.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_2 from the original and merged records
        //
        string phone_IsEmergerncy_2_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_2"].ToString();
        string phone_IsEmergerncy_2_merge = dt_proposed_changes.Rows[0]["IsEmergency2Merge"].ToString();
        if (phone_IsEmergerncy_2_original != phone_IsEmergerncy_2_merge)
        {
            ph_IsEmergency2.Visible = true;
            cb_IsEmergency2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency2.Visible = false;
            cb_IsEmergency2.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_2 from the original and merged records
        //
        string phone_IsStudentRelated_2_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_2"].ToString();
        string phone_IsStudentRelated_2_merge = dt_proposed_changes.Rows[0]["IsStudentRelated2Merge"].ToString();
        if (phone_IsStudentRelated_2_original != phone_IsStudentRelated_2_merge)
        {
            ph_IsStudentRelated2.Visible = true;
            cb_IsStudentRelated2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated2.Visible = false;
            cb_IsStudentRelated2.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_2 from the original and merged records
        //
        string phone_IsGeneralInfo_2_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_2"].ToString();
        string phone_IsGeneralInfo_2_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo2Merge"].ToString();
        // Slot 2 is complete after this block. Each slot has its own placeholders, so a change in
        // slot 2 never reveals a slot 1 row.
        if (phone_IsGeneralInfo_2_original != phone_IsGeneralInfo_2_merge)
        {
            ph_IsGeneralInfo2.Visible = true;
            cb_IsGeneralInfo2.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo2.Visible = false;
            cb_IsGeneralInfo2.Checked = false;
        }

        //
        // compare the Phone_3 from the original and merged records
        //
        string phone3_original = dt_proposed_changes.Rows[0]["PhoneNumber3Original"].ToString();
        string phone3_merge = dt_proposed_changes.Rows[0]["PhoneNumber3Merge"].ToString();
        // Example for slot 3: the family has no ContactsPhones row with ID 3, and the submission
        // also leaves slot 3 empty with its type and flags at values whose text is 0. Then number,
        // type, description and all four flags match, and all seven slot 3 rows stay hidden.
        if (phone3_original != phone3_merge)
        {
            ph_phone3.Visible = true;
            cb_phone3.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone3.Visible = false;
            cb_phone3.Checked = false;
        }
        
        //
        // compare the Phone_Type_3 from the original and merged records
        //
        string phone_type3_original = dt_proposed_changes.Rows[0]["PhoneType3Original"].ToString();
        string phone_type3_merge = dt_proposed_changes.Rows[0]["PhoneType3Merge"].ToString();
        if (phone_type3_original != phone_type3_merge)
        {
            ph_phone_type3.Visible = true;
            cb_phone_type3.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type3.Visible = false;
            cb_phone_type3.Checked = false;
        }
        
        //
        // compare the Phone_Description_3 from the original and merged records
        //
        string phone_description3_original = dt_proposed_changes.Rows[0]["PhoneDescription3Original"].ToString();
        string phone_description3_merge = dt_proposed_changes.Rows[0]["PhoneDescription3Merge"].ToString();
        if (phone_description3_original != phone_description3_merge)
        {
            ph_phone_description3.Visible = true;
            cb_phone_description3.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description3.Visible = false;
            cb_phone_description3.Checked = false;
        }

        //
        // compare the Phone_IsSMS_3 from the original and merged records
        //
        string phone_IsSMS_3_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_3"].ToString();
        string phone_IsSMS_3_merge = dt_proposed_changes.Rows[0]["IsSMS3Merge"].ToString();
        if (phone_IsSMS_3_original != phone_IsSMS_3_merge)
        {
            ph_IsSMS3.Visible = true;
            cb_IsSMS3.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS3.Visible = false;
            cb_IsSMS3.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_3 from the original and merged records
        //
        string phone_IsEmergerncy_3_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_3"].ToString();
        string phone_IsEmergerncy_3_merge = dt_proposed_changes.Rows[0]["IsEmergency3Merge"].ToString();
        // The slot 3 emergency flag is compared independently of the number. A submission that
        // keeps the number but flips this flag shows only this row.
        if (phone_IsEmergerncy_3_original != phone_IsEmergerncy_3_merge)
        {
            ph_IsEmergency3.Visible = true;
            cb_IsEmergency3.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency3.Visible = false;
            cb_IsEmergency3.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_3 from the original and merged records
        //
        string phone_IsStudentRelated_3_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_3"].ToString();
        string phone_IsStudentRelated_3_merge = dt_proposed_changes.Rows[0]["IsStudentRelated3Merge"].ToString();
        if (phone_IsStudentRelated_3_original != phone_IsStudentRelated_3_merge)
        {
            ph_IsStudentRelated3.Visible = true;
            cb_IsStudentRelated3.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated3.Visible = false;
            cb_IsStudentRelated3.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_3 from the original and merged records
        //
        string phone_IsGeneralInfo_3_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_3"].ToString();
        string phone_IsGeneralInfo_3_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo3Merge"].ToString();
        if (phone_IsGeneralInfo_3_original != phone_IsGeneralInfo_3_merge)
        {
            ph_IsGeneralInfo3.Visible = true;
            cb_IsGeneralInfo3.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo3.Visible = false;
            cb_IsGeneralInfo3.Checked = false;
        }

        //
        // compare the Phone_4 from the original and merged records
        //
        string phone4_original = dt_proposed_changes.Rows[0]["PhoneNumber4Original"].ToString();
        string phone4_merge = dt_proposed_changes.Rows[0]["PhoneNumber4Merge"].ToString();
        // Slots 4 to 8 repeat the same seven comparisons. A field added to the phone slots needs a
        // new alias in the query, a comparison block here and display lines below, for each of the
        // eight slots.
        if (phone4_original != phone4_merge)
        {
            ph_phone4.Visible = true;
            cb_phone4.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone4.Visible = false;
            cb_phone4.Checked = false;
        }

        //
        // compare the Phone_Type_4 from the original and merged records
        //
        string phone_type4_original = dt_proposed_changes.Rows[0]["PhoneType4Original"].ToString();
        string phone_type4_merge = dt_proposed_changes.Rows[0]["PhoneType4Merge"].ToString();
        // A stored phone 4 whose Type is NULL reads as 0, the same as a missing phone 4.
        if (phone_type4_original != phone_type4_merge)
        {
            ph_phone_type4.Visible = true;
            cb_phone_type4.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type4.Visible = false;
            cb_phone_type4.Checked = false;
        }

        //
        // compare the Phone_Description_4 from the original and merged records
        //
        string phone_description4_original = dt_proposed_changes.Rows[0]["PhoneDescription4Original"].ToString();
        string phone_description4_merge = dt_proposed_changes.Rows[0]["PhoneDescription4Merge"].ToString();
        if (phone_description4_original != phone_description4_merge)
        {
            ph_phone_description4.Visible = true;
            cb_phone_description4.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description4.Visible = false;
            cb_phone_description4.Checked = false;
        }

        //
        // compare the Phone_IsSMS_4 from the original and merged records
        //
        string phone_IsSMS_4_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_4"].ToString();
        string phone_IsSMS_4_merge = dt_proposed_changes.Rows[0]["IsSMS4Merge"].ToString();
        if (phone_IsSMS_4_original != phone_IsSMS_4_merge)
        {
            ph_IsSMS4.Visible = true;
            cb_IsSMS4.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS4.Visible = false;
            cb_IsSMS4.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_4 from the original and merged records
        //
        string phone_IsEmergerncy_4_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_4"].ToString();
        string phone_IsEmergerncy_4_merge = dt_proposed_changes.Rows[0]["IsEmergency4Merge"].ToString();
        if (phone_IsEmergerncy_4_original != phone_IsEmergerncy_4_merge)
        {
            ph_IsEmergency4.Visible = true;
            cb_IsEmergency4.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency4.Visible = false;
            cb_IsEmergency4.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_4 from the original and merged records
        //
        string phone_IsStudentRelated_4_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_4"].ToString();
        string phone_IsStudentRelated_4_merge = dt_proposed_changes.Rows[0]["IsStudentRelated4Merge"].ToString();
        if (phone_IsStudentRelated_4_original != phone_IsStudentRelated_4_merge)
        {
            ph_IsStudentRelated4.Visible = true;
            cb_IsStudentRelated4.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated4.Visible = false;
            cb_IsStudentRelated4.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_4 from the original and merged records
        //
        string phone_IsGeneralInfo_4_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_4"].ToString();
        string phone_IsGeneralInfo_4_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo4Merge"].ToString();
        if (phone_IsGeneralInfo_4_original != phone_IsGeneralInfo_4_merge)
        {
            ph_IsGeneralInfo4.Visible = true;
            cb_IsGeneralInfo4.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo4.Visible = false;
            cb_IsGeneralInfo4.Checked = false;
        }

        //
        // compare the Phone_5 from the original and merged records
        //
        string phone5_original = dt_proposed_changes.Rows[0]["PhoneNumber5Original"].ToString();
        string phone5_merge = dt_proposed_changes.Rows[0]["PhoneNumber5Merge"].ToString();
        if (phone5_original != phone5_merge)
        {
            ph_phone5.Visible = true;
            cb_phone5.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone5.Visible = false;
            cb_phone5.Checked = false;
        }

        //
        // compare the Phone_Type_5 from the original and merged records
        //
        string phone_type5_original = dt_proposed_changes.Rows[0]["PhoneType5Original"].ToString();
        string phone_type5_merge = dt_proposed_changes.Rows[0]["PhoneType5Merge"].ToString();
        // Type codes are compared by their ToString text, so the match is exact string equality of
        // the two codes.
        if (phone_type5_original != phone_type5_merge)
        {
            ph_phone_type5.Visible = true;
            cb_phone_type5.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type5.Visible = false;
            cb_phone_type5.Checked = false;
        }

        //
        // compare the Phone_Description_5 from the original and merged records
        //
        string phone_description5_original = dt_proposed_changes.Rows[0]["PhoneDescription5Original"].ToString();
        string phone_description5_merge = dt_proposed_changes.Rows[0]["PhoneDescription5Merge"].ToString();
        if (phone_description5_original != phone_description5_merge)
        {
            ph_phone_description5.Visible = true;
            cb_phone_description5.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description5.Visible = false;
            cb_phone_description5.Checked = false;
        }

        //
        // compare the Phone_IsSMS_5 from the original and merged records
        //
        string phone_IsSMS_5_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_5"].ToString();
        string phone_IsSMS_5_merge = dt_proposed_changes.Rows[0]["IsSMS5Merge"].ToString();
        if (phone_IsSMS_5_original != phone_IsSMS_5_merge)
        {
            ph_IsSMS5.Visible = true;
            cb_IsSMS5.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS5.Visible = false;
            cb_IsSMS5.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_5 from the original and merged records
        //
        string phone_IsEmergerncy_5_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_5"].ToString();
        string phone_IsEmergerncy_5_merge = dt_proposed_changes.Rows[0]["IsEmergency5Merge"].ToString();
        if (phone_IsEmergerncy_5_original != phone_IsEmergerncy_5_merge)
        {
            ph_IsEmergency5.Visible = true;
            cb_IsEmergency5.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency5.Visible = false;
            cb_IsEmergency5.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_5 from the original and merged records
        //
        string phone_IsStudentRelated_5_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_5"].ToString();
        string phone_IsStudentRelated_5_merge = dt_proposed_changes.Rows[0]["IsStudentRelated5Merge"].ToString();
        if (phone_IsStudentRelated_5_original != phone_IsStudentRelated_5_merge)
        {
            ph_IsStudentRelated5.Visible = true;
            cb_IsStudentRelated5.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated5.Visible = false;
            cb_IsStudentRelated5.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_5 from the original and merged records
        //
        string phone_IsGeneralInfo_5_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_5"].ToString();
        string phone_IsGeneralInfo_5_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo5Merge"].ToString();
        if (phone_IsGeneralInfo_5_original != phone_IsGeneralInfo_5_merge)
        {
            ph_IsGeneralInfo5.Visible = true;
            cb_IsGeneralInfo5.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo5.Visible = false;
            cb_IsGeneralInfo5.Checked = false;
        }

        //
        // compare the Phone_6 from the original and merged records
        //
        string phone6_original = dt_proposed_changes.Rows[0]["PhoneNumber6Original"].ToString();
        string phone6_merge = dt_proposed_changes.Rows[0]["PhoneNumber6Merge"].ToString();
        // Example for slot 6: the family has a phone with ID 6, and the submission puts that
        // number in slot 5 and leaves slot 6 empty. Both slot 5 and slot 6 then differ, because
        // slots are compared by ID and not by matching numbers across slots.
        if (phone6_original != phone6_merge)
        {
            ph_phone6.Visible = true;
            cb_phone6.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone6.Visible = false;
            cb_phone6.Checked = false;
        }

        //
        // compare the Phone_Type_6 from the original and merged records
        //
        string phone_type6_original = dt_proposed_changes.Rows[0]["PhoneType6Original"].ToString();
        string phone_type6_merge = dt_proposed_changes.Rows[0]["PhoneType6Merge"].ToString();
        if (phone_type6_original != phone_type6_merge)
        {
            ph_phone_type6.Visible = true;
            cb_phone_type6.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type6.Visible = false;
            cb_phone_type6.Checked = false;
        }

        //
        // compare the Phone_Description_6 from the original and merged records
        //
        string phone_description6_original = dt_proposed_changes.Rows[0]["PhoneDescription6Original"].ToString();
        string phone_description6_merge = dt_proposed_changes.Rows[0]["PhoneDescription6Merge"].ToString();
        if (phone_description6_original != phone_description6_merge)
        {
            ph_phone_description6.Visible = true;
            cb_phone_description6.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description6.Visible = false;
            cb_phone_description6.Checked = false;
        }

        //
        // compare the Phone_IsSMS_6 from the original and merged records
        //
        string phone_IsSMS_6_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_6"].ToString();
        string phone_IsSMS_6_merge = dt_proposed_changes.Rows[0]["IsSMS6Merge"].ToString();
        if (phone_IsSMS_6_original != phone_IsSMS_6_merge)
        {
            ph_IsSMS6.Visible = true;
            cb_IsSMS6.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS6.Visible = false;
            cb_IsSMS6.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_6 from the original and merged records
        //
        string phone_IsEmergerncy_6_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_6"].ToString();
        string phone_IsEmergerncy_6_merge = dt_proposed_changes.Rows[0]["IsEmergency6Merge"].ToString();
        if (phone_IsEmergerncy_6_original != phone_IsEmergerncy_6_merge)
        {
            ph_IsEmergency6.Visible = true;
            cb_IsEmergency6.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency6.Visible = false;
            cb_IsEmergency6.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_6 from the original and merged records
        //
        string phone_IsStudentRelated_6_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_6"].ToString();
        string phone_IsStudentRelated_6_merge = dt_proposed_changes.Rows[0]["IsStudentRelated6Merge"].ToString();
        if (phone_IsStudentRelated_6_original != phone_IsStudentRelated_6_merge)
        {
            ph_IsStudentRelated6.Visible = true;
            cb_IsStudentRelated6.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated6.Visible = false;
            cb_IsStudentRelated6.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_6 from the original and merged records
        //
        string phone_IsGeneralInfo_6_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_6"].ToString();
        string phone_IsGeneralInfo_6_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo6Merge"].ToString();
        if (phone_IsGeneralInfo_6_original != phone_IsGeneralInfo_6_merge)
        {
            ph_IsGeneralInfo6.Visible = true;
            cb_IsGeneralInfo6.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo6.Visible = false;
            cb_IsGeneralInfo6.Checked = false;
        }

        //
        // compare the Phone_7 from the original and merged records
        //
        string phone7_original = dt_proposed_changes.Rows[0]["PhoneNumber7Original"].ToString();
        string phone7_merge = dt_proposed_changes.Rows[0]["PhoneNumber7Merge"].ToString();
        // Slot 7 follows the same rules; each of its seven rows is decided by its own pair alone.
        if (phone7_original != phone7_merge)
        {
            ph_phone7.Visible = true;
            cb_phone7.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone7.Visible = false;
            cb_phone7.Checked = false;
        }

        //
        // compare the Phone_Type_7 from the original and merged records
        //
        string phone_type7_original = dt_proposed_changes.Rows[0]["PhoneType7Original"].ToString();
        string phone_type7_merge = dt_proposed_changes.Rows[0]["PhoneType7Merge"].ToString();
        if (phone_type7_original != phone_type7_merge)
        {
            ph_phone_type7.Visible = true;
            cb_phone_type7.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type7.Visible = false;
            cb_phone_type7.Checked = false;
        }

        //
        // compare the Phone_Description_7 from the original and merged records
        //
        string phone_description7_original = dt_proposed_changes.Rows[0]["PhoneDescription7Original"].ToString();
        string phone_description7_merge = dt_proposed_changes.Rows[0]["PhoneDescription7Merge"].ToString();
        if (phone_description7_original != phone_description7_merge)
        {
            ph_phone_description7.Visible = true;
            cb_phone_description7.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description7.Visible = false;
            cb_phone_description7.Checked = false;
        }

        //
        // compare the Phone_IsSMS_7 from the original and merged records
        //
        string phone_IsSMS_7_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_7"].ToString();
        string phone_IsSMS_7_merge = dt_proposed_changes.Rows[0]["IsSMS7Merge"].ToString();
        if (phone_IsSMS_7_original != phone_IsSMS_7_merge)
        {
            ph_IsSMS7.Visible = true;
            cb_IsSMS7.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS7.Visible = false;
            cb_IsSMS7.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_7 from the original and merged records
        //
        string phone_IsEmergerncy_7_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_7"].ToString();
        string phone_IsEmergerncy_7_merge = dt_proposed_changes.Rows[0]["IsEmergency7Merge"].ToString();
        if (phone_IsEmergerncy_7_original != phone_IsEmergerncy_7_merge)
        {
            ph_IsEmergency7.Visible = true;
            cb_IsEmergency7.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency7.Visible = false;
            cb_IsEmergency7.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_7 from the original and merged records
        //
        string phone_IsStudentRelated_7_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_7"].ToString();
        string phone_IsStudentRelated_7_merge = dt_proposed_changes.Rows[0]["IsStudentRelated7Merge"].ToString();
        if (phone_IsStudentRelated_7_original != phone_IsStudentRelated_7_merge)
        {
            ph_IsStudentRelated7.Visible = true;
            cb_IsStudentRelated7.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated7.Visible = false;
            cb_IsStudentRelated7.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_7 from the original and merged records
        //
        string phone_IsGeneralInfo_7_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_7"].ToString();
        string phone_IsGeneralInfo_7_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo7Merge"].ToString();
        if (phone_IsGeneralInfo_7_original != phone_IsGeneralInfo_7_merge)
        {
            ph_IsGeneralInfo7.Visible = true;
            cb_IsGeneralInfo7.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo7.Visible = false;
            cb_IsGeneralInfo7.Checked = false;
        }

        //
        // compare the Phone_8 from the original and merged records
        //
        string phone8_original = dt_proposed_changes.Rows[0]["PhoneNumber8Original"].ToString();
        string phone8_merge = dt_proposed_changes.Rows[0]["PhoneNumber8Merge"].ToString();
        // Slot 8 is the last slot the query joins. A family phone with an ID above 8 is never read
        // and never compared here.
        if (phone8_original != phone8_merge)
        {
            ph_phone8.Visible = true;
            cb_phone8.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone8.Visible = false;
            cb_phone8.Checked = false;
        }

        //
        // compare the Phone_Type_8 from the original and merged records
        //
        string phone_type8_original = dt_proposed_changes.Rows[0]["PhoneType8Original"].ToString();
        string phone_type8_merge = dt_proposed_changes.Rows[0]["PhoneType8Merge"].ToString();
        if (phone_type8_original != phone_type8_merge)
        {
            ph_phone_type8.Visible = true;
            cb_phone_type8.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_type8.Visible = false;
            cb_phone_type8.Checked = false;
        }

        //
        // compare the Phone_Description_8 from the original and merged records
        //
        string phone_description8_original = dt_proposed_changes.Rows[0]["PhoneDescription8Original"].ToString();
        string phone_description8_merge = dt_proposed_changes.Rows[0]["PhoneDescription8Merge"].ToString();
        if (phone_description8_original != phone_description8_merge)
        {
            ph_phone_description8.Visible = true;
            cb_phone_description8.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_phone_description8.Visible = false;
            cb_phone_description8.Checked = false;
        }

        //
        // compare the Phone_IsSMS_8 from the original and merged records
        //
        string phone_IsSMS_8_original = dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_8"].ToString();
        string phone_IsSMS_8_merge = dt_proposed_changes.Rows[0]["IsSMS8Merge"].ToString();
        // The slot 8 flags close the comparisons. Like every other value, they come from the same
        // single result row.
        if (phone_IsSMS_8_original != phone_IsSMS_8_merge)
        {
            ph_IsSMS8.Visible = true;
            cb_IsSMS8.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsSMS8.Visible = false;
            cb_IsSMS8.Checked = false;
        }

        //
        // compare the Phone_IsEmergerncy_8 from the original and merged records
        //
        string phone_IsEmergerncy_8_original = dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_8"].ToString();
        string phone_IsEmergerncy_8_merge = dt_proposed_changes.Rows[0]["IsEmergency8Merge"].ToString();
        if (phone_IsEmergerncy_8_original != phone_IsEmergerncy_8_merge)
        {
            ph_IsEmergency8.Visible = true;
            cb_IsEmergency8.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsEmergency8.Visible = false;
            cb_IsEmergency8.Checked = false;
        }

        //
        // compare the Phone_IsStudentRelated_8 from the original and merged records
        //
        string phone_IsStudentRelated_8_original = dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_8"].ToString();
        string phone_IsStudentRelated_8_merge = dt_proposed_changes.Rows[0]["IsStudentRelated8Merge"].ToString();
        if (phone_IsStudentRelated_8_original != phone_IsStudentRelated_8_merge)
        {
            ph_IsStudentRelated8.Visible = true;
            cb_IsStudentRelated8.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsStudentRelated8.Visible = false;
            cb_IsStudentRelated8.Checked = false;
        }

        //
        // compare the Phone_IsGeneralInfo_8 from the original and merged records
        //
        string phone_IsGeneralInfo_8_original = dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_8"].ToString();
        string phone_IsGeneralInfo_8_merge = dt_proposed_changes.Rows[0]["IsGeneralInfo8Merge"].ToString();
        // This is the last of the 72 comparisons; after it, b_has_change reflects all of them.
        if (phone_IsGeneralInfo_8_original != phone_IsGeneralInfo_8_merge)
        {
            ph_IsGeneralInfo8.Visible = true;
            cb_IsGeneralInfo8.Checked = true;
            b_has_change = true;
        }
        else
        {
            ph_IsGeneralInfo8.Visible = false;
            cb_IsGeneralInfo8.Checked = false;
        }


        // With nothing differing, the no-change placeholder is shown and the accept button is
        // disabled, whatever the primary-contact flag says.
        if (b_has_change == false)
		{
            // Display a message that there are no changes:
            ph_nochange.Visible = true;

            // The primary-contact flag only changes which message appears. When there are changes,
            // this method ignores the flag and enables the button.
            if (b_this_is_also_a_primary_contact == true)
			{
                // This text appears only when no field differs and this family number is also a
                // primary contact for a member student.
                lbl_nochange.Text = "This Emergency contact is a Primary contact for another student, so the information could not be edited. Please click on Reject button to remove the request.";
            }
			else
			{
                // The plain no-change text, used when the primary-contact check found no rows.
                lbl_nochange.Text = "No Changes.";
            }
            // Disable Approve Button indicating that there are no changes:
            btn_accept.Enabled = false;
        }
		else
		{
            // The no-change placeholder is hidden explicitly, so a message made visible by an
            // earlier call does not stay on screen.
            ph_nochange.Visible = false;
            // The accept button is enabled only here, when at least one comparison found a
            // difference.
            btn_accept.Enabled = true;
        }
        


        //
        // Display the changes
        //

        lbl_title_original.Text = HttpUtility.HtmlEncode(title_original);
        // Labels are filled for every field, including those whose placeholders were hidden above.
        // The comparisons used the raw text; HTML encoding is applied only here, for display.
        lbl_title_merge.Text = HttpUtility.HtmlEncode(title_merge);

        lbl_first_name_original.Text = HttpUtility.HtmlEncode(first_name_original);
        lbl_first_name_merge.Text = HttpUtility.HtmlEncode(first_name_merge);

        lbl_last_name_original.Text = HttpUtility.HtmlEncode(last_name_original);
        lbl_last_name_merge.Text = HttpUtility.HtmlEncode(last_name_merge);

        lbl_address_original.Text = HttpUtility.HtmlEncode(address_original);
        lbl_address_merge.Text = HttpUtility.HtmlEncode(address_merge);

        lbl_address2_original.Text = HttpUtility.HtmlEncode(address2_original);
        lbl_address2_merge.Text = HttpUtility.HtmlEncode(address2_merge);

        lbl_city_original.Text = HttpUtility.HtmlEncode(city_original);
        lbl_city_merge.Text = HttpUtility.HtmlEncode(city_merge);

        lbl_state_original.Text = HttpUtility.HtmlEncode(state_original);
        lbl_state_merge.Text = HttpUtility.HtmlEncode(state_merge);

        lbl_zip_original.Text = HttpUtility.HtmlEncode(zip_original);
        // Address labels show the stored and submitted values as they are; the header line at the
        // top shows only the stored city, state and zip.
        lbl_zip_merge.Text = HttpUtility.HtmlEncode(zip_merge);

        lbl_email_original.Text = HttpUtility.HtmlEncode(email_original);
        // The merge label text is set after its ForeColor was chosen in the email check. Text and
        // color are separate properties, so setting the text keeps any red marking.
        lbl_email_merge.Text = HttpUtility.HtmlEncode(email_merge);

        lbl_email2_original.Text = HttpUtility.HtmlEncode(email2_original);
        // Email2 to Email8 labels follow the same pattern, and each merge label keeps the color
        // set in its own email block.
        lbl_email2_merge.Text = HttpUtility.HtmlEncode(email2_merge);

        lbl_email3_original.Text = HttpUtility.HtmlEncode(email3_original);
        lbl_email3_merge.Text = HttpUtility.HtmlEncode(email3_merge);

        lbl_email4_original.Text = HttpUtility.HtmlEncode(email4_original);
        lbl_email4_merge.Text = HttpUtility.HtmlEncode(email4_merge);

        lbl_email5_original.Text = HttpUtility.HtmlEncode(email5_original);
        lbl_email5_merge.Text = HttpUtility.HtmlEncode(email5_merge);

        lbl_email6_original.Text = HttpUtility.HtmlEncode(email6_original);
        lbl_email6_merge.Text = HttpUtility.HtmlEncode(email6_merge);

        lbl_email7_original.Text = HttpUtility.HtmlEncode(email7_original);
        lbl_email7_merge.Text = HttpUtility.HtmlEncode(email7_merge);

        lbl_email8_original.Text = HttpUtility.HtmlEncode(email8_original);
        lbl_email8_merge.Text = HttpUtility.HtmlEncode(email8_merge);

        lbl_phone1_original.Text = HttpUtility.HtmlEncode(phone1_original);
        lbl_phone1_merge.Text = HttpUtility.HtmlEncode(phone1_merge);
        // Type descriptions come from the static_phonetypes joins, x for stored and z for
        // submitted, and read as empty text when a code has no row there. The numeric code is
        // shown in its own label beside the description.
        lbl_phone_type_desc1_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc1Original"].ToString());
        lbl_phone_type1_original.Text = HttpUtility.HtmlEncode(phone_type1_original);
        lbl_phone_type_desc1_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc1Merge"].ToString());
        // The submitted type label shows IFNULL(i.PhoneType1, 0), so a submission with no type
        // shows 0.
        lbl_phone_type1_merge.Text = HttpUtility.HtmlEncode(phone_type1_merge);
        lbl_phone_description1_original.Text = HttpUtility.HtmlEncode(phone_description1_original);
        lbl_phone_description1_merge.Text = HttpUtility.HtmlEncode(phone_description1_merge);
        // Flags display as True or False from Convert.ToBoolean, where 0 gives False and any other
        // number gives True; those two words need no HTML encoding. Convert.ToBoolean requires a
        // non-null value. IFNULL in the query guarantees this for the stored side, while the
        // submitted side relies on the submission's flag columns holding values.
        lbl_IsSMS1_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_1"]).ToString();
        // The submitted flag is converted straight from the raw column value, without the IFNULL
        // the stored flag gets.
        lbl_IsSMS1_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS1Merge"]).ToString();
        lbl_IsEmergency1_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_1"]).ToString();
        lbl_IsEmergency1_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency1Merge"]).ToString();
        lbl_Student_Related1_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_1"]).ToString();
        lbl_Student_Related1_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated1Merge"]).ToString();
        lbl_IsGeneralInfo1_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_1"]).ToString();
        lbl_IsGeneralInfo1_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo1Merge"]).ToString();

        // Slots 2 to 8 repeat slot 1's display lines, each with its own labels and columns.
        lbl_phone2_original.Text = HttpUtility.HtmlEncode(phone2_original);
        lbl_phone2_merge.Text = HttpUtility.HtmlEncode(phone2_merge);
        lbl_phone_type_desc2_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc2Original"].ToString());
        lbl_phone_type2_original.Text = HttpUtility.HtmlEncode(phone_type2_original);
        lbl_phone_type_desc2_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc2Merge"].ToString());
        lbl_phone_type2_merge.Text = HttpUtility.HtmlEncode(phone_type2_merge);
        lbl_phone_description2_original.Text = HttpUtility.HtmlEncode(phone_description2_original);
        lbl_phone_description2_merge.Text = HttpUtility.HtmlEncode(phone_description2_merge);
        lbl_IsSMS2_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_2"]).ToString();
        lbl_IsSMS2_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS2Merge"]).ToString();
        lbl_IsEmergency2_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_2"]).ToString();
        lbl_IsEmergency2_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency2Merge"]).ToString();
        lbl_Student_Related2_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_2"]).ToString();
        lbl_Student_Related2_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated2Merge"]).ToString();
        lbl_IsGeneralInfo2_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_2"]).ToString();
        lbl_IsGeneralInfo2_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo2Merge"]).ToString();

        // Stored type labels use the IFNULL'd code, so a slot with no stored phone shows code 0
        // with an empty description.
        lbl_phone3_original.Text = HttpUtility.HtmlEncode(phone3_original);
        lbl_phone3_merge.Text = HttpUtility.HtmlEncode(phone3_merge);
        lbl_phone_type_desc3_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc3Original"].ToString());
        lbl_phone_type3_original.Text = HttpUtility.HtmlEncode(phone_type3_original);
        lbl_phone_type_desc3_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc3Merge"].ToString());
        lbl_phone_type3_merge.Text = HttpUtility.HtmlEncode(phone_type3_merge);
        lbl_phone_description3_original.Text = HttpUtility.HtmlEncode(phone_description3_original);
        lbl_phone_description3_merge.Text = HttpUtility.HtmlEncode(phone_description3_merge);
        lbl_IsSMS3_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_3"]).ToString();
        lbl_IsSMS3_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS3Merge"]).ToString();
        lbl_IsEmergency3_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_3"]).ToString();
        lbl_IsEmergency3_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency3Merge"]).ToString();
        lbl_Student_Related3_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_3"]).ToString();
        lbl_Student_Related3_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated3Merge"]).ToString();
        lbl_IsGeneralInfo3_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_3"]).ToString();
        lbl_IsGeneralInfo3_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo3Merge"]).ToString();

        // Phone numbers are displayed exactly as stored or submitted; nothing here formats them.
        lbl_phone4_original.Text = HttpUtility.HtmlEncode(phone4_original);
        lbl_phone4_merge.Text = HttpUtility.HtmlEncode(phone4_merge);
        lbl_phone_type_desc4_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc4Original"].ToString());
        lbl_phone_type4_original.Text = HttpUtility.HtmlEncode(phone_type4_original);
        lbl_phone_type_desc4_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc4Merge"].ToString());
        lbl_phone_type4_merge.Text = HttpUtility.HtmlEncode(phone_type4_merge);
        lbl_phone_description4_original.Text = HttpUtility.HtmlEncode(phone_description4_original);
        lbl_phone_description4_merge.Text = HttpUtility.HtmlEncode(phone_description4_merge);
        lbl_IsSMS4_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_4"]).ToString();
        lbl_IsSMS4_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS4Merge"]).ToString();
        lbl_IsEmergency4_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_4"]).ToString();
        lbl_IsEmergency4_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency4Merge"]).ToString();
        lbl_Student_Related4_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_4"]).ToString();
        lbl_Student_Related4_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated4Merge"]).ToString();
        lbl_IsGeneralInfo4_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_4"]).ToString();
        lbl_IsGeneralInfo4_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo4Merge"]).ToString();

        lbl_phone5_original.Text = HttpUtility.HtmlEncode(phone5_original);
        lbl_phone5_merge.Text = HttpUtility.HtmlEncode(phone5_merge);
        lbl_phone_type_desc5_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc5Original"].ToString());
        lbl_phone_type5_original.Text = HttpUtility.HtmlEncode(phone_type5_original);
        lbl_phone_type_desc5_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc5Merge"].ToString());
        lbl_phone_type5_merge.Text = HttpUtility.HtmlEncode(phone_type5_merge);
        lbl_phone_description5_original.Text = HttpUtility.HtmlEncode(phone_description5_original);
        lbl_phone_description5_merge.Text = HttpUtility.HtmlEncode(phone_description5_merge);
        lbl_IsSMS5_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_5"]).ToString();
        lbl_IsSMS5_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS5Merge"]).ToString();
        lbl_IsEmergency5_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_5"]).ToString();
        lbl_IsEmergency5_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency5Merge"]).ToString();
        lbl_Student_Related5_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_5"]).ToString();
        lbl_Student_Related5_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated5Merge"]).ToString();
        lbl_IsGeneralInfo5_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_5"]).ToString();
        lbl_IsGeneralInfo5_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo5Merge"]).ToString();

        lbl_phone6_original.Text = HttpUtility.HtmlEncode(phone6_original);
        lbl_phone6_merge.Text = HttpUtility.HtmlEncode(phone6_merge);
        lbl_phone_type_desc6_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc6Original"].ToString());
        lbl_phone_type6_original.Text = HttpUtility.HtmlEncode(phone_type6_original);
        lbl_phone_type_desc6_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc6Merge"].ToString());
        lbl_phone_type6_merge.Text = HttpUtility.HtmlEncode(phone_type6_merge);
        lbl_phone_description6_original.Text = HttpUtility.HtmlEncode(phone_description6_original);
        lbl_phone_description6_merge.Text = HttpUtility.HtmlEncode(phone_description6_merge);
        lbl_IsSMS6_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_6"]).ToString();
        lbl_IsSMS6_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS6Merge"]).ToString();
        lbl_IsEmergency6_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_6"]).ToString();
        lbl_IsEmergency6_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency6Merge"]).ToString();
        lbl_Student_Related6_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_6"]).ToString();
        lbl_Student_Related6_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated6Merge"]).ToString();
        lbl_IsGeneralInfo6_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_6"]).ToString();
        lbl_IsGeneralInfo6_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo6Merge"]).ToString();

        lbl_phone7_original.Text = HttpUtility.HtmlEncode(phone7_original);
        lbl_phone7_merge.Text = HttpUtility.HtmlEncode(phone7_merge);
        lbl_phone_type_desc7_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc7Original"].ToString());
        lbl_phone_type7_original.Text = HttpUtility.HtmlEncode(phone_type7_original);
        lbl_phone_type_desc7_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc7Merge"].ToString());
        lbl_phone_type7_merge.Text = HttpUtility.HtmlEncode(phone_type7_merge);
        lbl_phone_description7_original.Text = HttpUtility.HtmlEncode(phone_description7_original);
        lbl_phone_description7_merge.Text = HttpUtility.HtmlEncode(phone_description7_merge);
        lbl_IsSMS7_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_7"]).ToString();
        lbl_IsSMS7_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS7Merge"]).ToString();
        lbl_IsEmergency7_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_7"]).ToString();
        lbl_IsEmergency7_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency7Merge"]).ToString();
        lbl_Student_Related7_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_7"]).ToString();
        lbl_Student_Related7_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated7Merge"]).ToString();
        lbl_IsGeneralInfo7_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_7"]).ToString();
        lbl_IsGeneralInfo7_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo7Merge"]).ToString();

        // Slot 8's labels are the last ones filled before the panel refresh.
        lbl_phone8_original.Text = HttpUtility.HtmlEncode(phone8_original);
        lbl_phone8_merge.Text = HttpUtility.HtmlEncode(phone8_merge);
        lbl_phone_type_desc8_original.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc8Original"].ToString());
        lbl_phone_type8_original.Text = HttpUtility.HtmlEncode(phone_type8_original);
        lbl_phone_type_desc8_merge.Text = HttpUtility.HtmlEncode(dt_proposed_changes.Rows[0]["PhoneTypeDesc8Merge"].ToString());
        lbl_phone_type8_merge.Text = HttpUtility.HtmlEncode(phone_type8_merge);
        lbl_phone_description8_original.Text = HttpUtility.HtmlEncode(phone_description8_original);
        lbl_phone_description8_merge.Text = HttpUtility.HtmlEncode(phone_description8_merge);
        lbl_IsSMS8_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsSMSOriginal_8"]).ToString();
        lbl_IsSMS8_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsSMS8Merge"]).ToString();
        lbl_IsEmergency8_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsEmergencyOriginal_8"]).ToString();
        lbl_IsEmergency8_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsEmergency8Merge"]).ToString();
        lbl_Student_Related8_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsStudentRelatedOriginal_8"]).ToString();
        lbl_Student_Related8_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsStudentRelated8Merge"]).ToString();
        lbl_IsGeneralInfo8_original.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["Phone_IsGeneralInfoOriginal_8"]).ToString();
        lbl_IsGeneralInfo8_merge.Text = System.Convert.ToBoolean(dt_proposed_changes.Rows[0]["IsGeneralInfo8Merge"]).ToString();

        // Called once, after every label, placeholder, checkbox and button change above, so the
        // refreshed panel carries all of them to the browser.
        update_panel_main.Update();
    }
}
