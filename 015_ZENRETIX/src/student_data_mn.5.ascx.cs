/*
 * Loads and edits several kinds of per-student data for one user control: early education records,
 * ancestry/ethnic origin rows, lunch status transactions and custom fields. Each loader builds a
 * MySQL statement around pStuRefNum, runs it through the DataAccess helpers and binds the
 * resulting DataTable to a grid or list, then refreshes the matching UpdatePanel. The ancestry
 * handlers share the grid's EditIndex and the hidden field hdn_concurrency_ancestry, which holds
 * the index of a row to paint red after a failed concurrent update, or -1 for none. Adding an
 * ancestry row runs in a fixed order: insert a placeholder dated 1900-01-01, reload, then post
 * back an Edit command. Cancelling an edit deletes that placeholder again. Editing an existing row
 * compares the UpdateDate the user loaded with the one now in the database before it writes
 * anything.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using System.Drawing;
using TelmeLio;
using System.Net.Mail;
using System.Web.UI.WebControls.Expressions;
using System.Collections.Generic;
using Telerik.Web.Data.Extensions;
using AjaxControlToolkit;
using Ionic.Zlib;
using Ionic.Zip;
using BririVio;
using System.Security.Policy;
using Google.Apis.Classroom.v1.Data;
using System.Linq;
using Twilio;
using Twilio.Exceptions;
using PrireTia;
using MySql.Data.MySqlClient;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Reads the early education records for the current student and school year and binds them to
    /// rlv_early_education. When add_row is true, a row of default values is first written to the
    /// database through LoadOneRow and the records are queried again, so the bound table holds the
    /// new record with its database-assigned AutoSequenceID and UpdateDate.
    /// </summary>
    protected void LoadStudentEarlyEducationData(bool add_row)
    {
        // The main table and its six code tables, which the query joins to turn stored codes into
        // display descriptions.
        string tablename = "earlyeducation_mn";
        string program_codes_tablename = "static_earlyeducationprogramname_mn";
        string fee_codes_tablename = "static_earlyeducationfeestatus_mn";
        string type_codes_tablename = "static_relationshiptostudent_sif";
        string education_codes_tablename = "static_educationbackground_sif";
        string employment_codes_tablename = "static_earlyeducationemploymentstatus_mn";
        string classroom_codes_tablename = "static_earlyeducationclassroomparticipationtype_mn";
        // The year comes from session state. Convert.ToInt16 turns a missing (null) session value
        // into 0 and throws if the stored value is not numeric or does not fit in a short.
        short report_year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        System.Data.DataTable dt;
        // LEFT JOINs keep a record even when one of its codes has no match in a code table; the
        // matching *Desc column then comes back as DBNull. The relationship, education, employment
        // and participation code tables are each joined twice under separate aliases, once for
        // registering person 1 and once for person 2. Dates come back as m/d/Y strings, and
        // UpdateDate uses %c/%e, so 3 July 2024 at 14:05:09 reads "7/3/2024 14:05:09 PM".
        // pStuRefNum goes through Convert.ToInt64 first, so a non-numeric value throws before any
        // query runs.
        string query = "SELECT " +
                       "   ec.AutoSequenceID , " +
                       "   ec.RecordType , " +
                       "   DATE_FORMAT(ec.RegistrationDate, '%m/%d/%Y') AS RegistrationDate , " +
                       "   ec.ProgramName, " +
                       "   ecpn.ProgramName as ProgramNameDesc, " +
                       "   ec.CountOfClasses, " +
                       "   ec.FeeStatus, " +
                       "   ec.CountyOfResidence, " +
                       "   ec.McKinneyVentoHomeless, " +
                       "   ec.ImmunizationsUpToDate, " +
                       "   ec.SpecialNeeds, " +
                       "   ecfee.FeeName as FeeStatusDesc, " +
                       "   ec.FundingSource_Pathway, " +
                       "   ec.FundingSource_ParentFee, " +
                       "   ec.FundingSource_SR, " +
                       "   ec.FundingSource_ECFE, " +
                       "   ec.FundingSource_ECSE, " +
                       "   ec.FundingSource_HeadStart, " +
                       "   ec.FundingSource_EarlyHeadStart, " +
                       "   ec.FundingSource_Title1, " +
                       "   ec.FundingSource_NonDHSFundedChildcare, " +
                       "   ec.FundingSource_OtherDistrict, " +
                       "   ec.FundingSource_OtherCounty, " +
                       "   ec.FundingSource_CommunityScholarship, " +
                       "   ec.FundingSource_PrivateFoundationGrant, " +
                       "   ec.RegisteringPerson1_LastName, " +
                       "   ec.RegisteringPerson1_FirstName, " +
                       "   DATE_FORMAT(ec.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth , " +
                       "   ec.RegisteringPerson1_Type, " +
                       "   ecrpt1.TypeName as RegisteringPerson1_TypeDesc, " +
                       "   ec.RegisteringPerson1_EducationBackground, " +
                       "   ecrpeb1.BackgroundShortName as RegisteringPerson1_EducationBackgroundDesc, " +
                       "   ec.RegisteringPerson1_EmploymentStatus, " +
                       "   ecrpes1.EmploymentShortName as RegisteringPerson1_EmploymentStatusDesc, " +
                       "   ec.RegisteringPerson1_HouseholdIncome, " +
                       "   ec.RegisteringPerson1_NumPeopleInHousehold, " +
                       "   ec.RegisteringPerson1_ReceiveInterpretAssist, " +
                       "   ec.RegisteringPerson1_ClassroomParticipationType, " +
                       "   ecrpcpt1.ParticipationName as RegisteringPerson1_ClassroomParticipationTypeDesc, " +
                       "   ec.RegisteringPerson2_LastName, " +
                       "   ec.RegisteringPerson2_FirstName, " +
                       "   DATE_FORMAT(ec.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth , " +
                       "   ec.RegisteringPerson2_Type, " +
                       "   ecrpt2.TypeName as RegisteringPerson2_TypeDesc, " +
                       "   ec.RegisteringPerson2_EducationBackground, " +
                       "   ecrpeb2.BackgroundShortName as RegisteringPerson2_EducationBackgroundDesc, " +
                       "   ec.RegisteringPerson2_EmploymentStatus, " +
                       "   ecrpes2.EmploymentShortName as RegisteringPerson2_EmploymentStatusDesc, " +
                       "   ec.RegisteringPerson2_HouseholdIncome, " +
                       "   ec.RegisteringPerson2_NumPeopleInHousehold, " +
                       "   ec.RegisteringPerson2_ReceiveInterpretAssist, " +
                       "   ec.RegisteringPerson2_ClassroomParticipationType, " +
                       "   ecrpcpt2.ParticipationName as RegisteringPerson2_ClassroomParticipationTypeDesc, " +
                       "   DATE_FORMAT(ec.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                       "FROM " + tablename + " ec " +
                       "LEFT JOIN " + program_codes_tablename + " ecpn ON ec.ProgramName = ecpn.ProgramCode " +
                       "LEFT JOIN " + fee_codes_tablename + " ecfee ON ec.FeeStatus = ecfee.FeeCode " +
                       "LEFT JOIN " + type_codes_tablename + " ecrpt1 ON ec.RegisteringPerson1_Type = ecrpt1.TypeCode " +
                       "LEFT JOIN " + type_codes_tablename + " ecrpt2 ON ec.RegisteringPerson2_Type = ecrpt2.TypeCode " +
                       "LEFT JOIN " + education_codes_tablename + " ecrpeb1 ON ec.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode " +
                       "LEFT JOIN " + education_codes_tablename + " ecrpeb2 ON ec.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode " +
                       "LEFT JOIN " + employment_codes_tablename + " ecrpes1 ON ec.RegisteringPerson1_EmploymentStatus = ecrpes1.EmploymentCode " +
                       "LEFT JOIN " + employment_codes_tablename + " ecrpes2 ON ec.RegisteringPerson2_EmploymentStatus = ecrpes2.EmploymentCode " +
                       "LEFT JOIN " + classroom_codes_tablename + " ecrpcpt1 ON ec.RegisteringPerson1_ClassroomParticipationType = ecrpcpt1.ParticipationCode " +
                       "LEFT JOIN " + classroom_codes_tablename + " ecrpcpt2 ON ec.RegisteringPerson2_ClassroomParticipationType = ecrpcpt2.ParticipationCode " +
                       "WHERE StuRefNum = " + System.Convert.ToInt64(pStuRefNum).ToString() + " AND Year = " + report_year.ToString() + ";";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        if (add_row)
        {
            // NewRow gives a row with the query's column set. Only the columns that LoadOneRow
            // reads are filled; AutoSequenceID, the *Desc columns and UpdateDate stay DBNull.
            DataRow database_row = dt.NewRow();
            database_row["RecordType"] = "EE";
            // An empty RegistrationDate is later written as SQL NULL by LoadOneRow, not as an
            // empty string.
            database_row["RegistrationDate"] = "";
            database_row["ProgramName"] = "00";
            database_row["CountOfClasses"] = 1;
            database_row["FeeStatus"] = "00";
            database_row["CountyOfResidence"] = "";
            // Every flag column receives a real bool here, because LoadOneRow passes each of them
            // to Convert.ToBoolean, which throws on DBNull.
            database_row["McKinneyVentoHomeless"] = false;
            database_row["ImmunizationsUpToDate"] = true;
            database_row["SpecialNeeds"] = false;
            database_row["FundingSource_Pathway"] = "";
            database_row["FundingSource_ParentFee"] = false;
            database_row["FundingSource_SR"] = false;
            database_row["FundingSource_ECFE"] = false;
            database_row["FundingSource_ECSE"] = false;
            database_row["FundingSource_HeadStart"] = false;
            database_row["FundingSource_EarlyHeadStart"] = false;
            database_row["FundingSource_Title1"] = false;
            database_row["FundingSource_NonDHSFundedChildcare"] = false;
            database_row["FundingSource_OtherDistrict"] = false;
            database_row["FundingSource_OtherCounty"] = false;
            database_row["FundingSource_CommunityScholarship"] = false;
            database_row["FundingSource_PrivateFoundationGrant"] = false;
            database_row["RegisteringPerson1_LastName"] = "";
            database_row["RegisteringPerson1_FirstName"] = "";
            database_row["RegisteringPerson1_DateOfBirth"] = "1/1/1970";
            database_row["RegisteringPerson1_Type"] = "1735";
            database_row["RegisteringPerson1_EducationBackground"] = "0000";
            database_row["RegisteringPerson1_EmploymentStatus"] = "00";
            database_row["RegisteringPerson1_HouseholdIncome"] = "";
            database_row["RegisteringPerson1_NumPeopleInHousehold"] = 0;
            database_row["RegisteringPerson1_ReceiveInterpretAssist"] = false;
            database_row["RegisteringPerson1_ClassroomParticipationType"] = "00";
            database_row["RegisteringPerson2_LastName"] = "";
            database_row["RegisteringPerson2_FirstName"] = "";
            // Person 2's date of birth is left empty, so LoadOneRow stores NULL for it.
            database_row["RegisteringPerson2_DateOfBirth"] = "";
            database_row["RegisteringPerson2_Type"] = "0000";
            database_row["RegisteringPerson2_EducationBackground"] = "0000";
            database_row["RegisteringPerson2_EmploymentStatus"] = "00";
            database_row["RegisteringPerson2_HouseholdIncome"] = "";
            database_row["RegisteringPerson2_NumPeopleInHousehold"] = 0;
            database_row["RegisteringPerson2_ReceiveInterpretAssist"] = false;
            database_row["RegisteringPerson2_ClassroomParticipationType"] = "00";

            // The row is attached to the table before it is written. The table is later replaced
            // by the second query, so the list shows what the database returns.
            dt.Rows.Add(database_row);

            // Writes the default row as a new database record for this student and report year.
            LoadOneRow(database_row);

            // Re-runs the same select as above, with only the column order slightly changed, so
            // the new record now comes back with its AutoSequenceID and the UpdateDate set by
            // Now().
            query = "SELECT " +
                       "   ec.AutoSequenceID , " +
                       "   ec.RecordType , " +
                       "   DATE_FORMAT(ec.RegistrationDate, '%m/%d/%Y') AS RegistrationDate , " +
                       "   ec.ProgramName, " +
                       "   ecpn.ProgramName as ProgramNameDesc, " +
                       "   ec.CountOfClasses, " +
                       "   ec.FeeStatus, " +
                       "   ecfee.FeeName as FeeStatusDesc, " +
                       "   ec.CountyOfResidence, " +
                       "   ec.McKinneyVentoHomeless, " +
                       "   ec.ImmunizationsUpToDate, " +
                       "   ec.SpecialNeeds, " +
                       "   ec.FundingSource_Pathway, " +
                       "   ec.FundingSource_ParentFee, " +
                       "   ec.FundingSource_SR, " +
                       "   ec.FundingSource_ECFE, " +
                       "   ec.FundingSource_ECSE, " +
                       "   ec.FundingSource_HeadStart, " +
                       "   ec.FundingSource_EarlyHeadStart, " +
                       "   ec.FundingSource_Title1, " +
                       "   ec.FundingSource_NonDHSFundedChildcare, " +
                       "   ec.FundingSource_OtherDistrict, " +
                       "   ec.FundingSource_OtherCounty, " +
                       "   ec.FundingSource_CommunityScholarship, " +
                       "   ec.FundingSource_PrivateFoundationGrant, " +
                       "   ec.RegisteringPerson1_LastName, " +
                       "   ec.RegisteringPerson1_FirstName, " +
                       "   DATE_FORMAT(ec.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth , " +
                       "   ec.RegisteringPerson1_Type, " +
                       "   ecrpt1.TypeName as RegisteringPerson1_TypeDesc, " +
                       "   ec.RegisteringPerson1_EducationBackground, " +
                       "   ecrpeb1.BackgroundShortName as RegisteringPerson1_EducationBackgroundDesc, " +
                       "   ec.RegisteringPerson1_EmploymentStatus, " +
                       "   ecrpes1.EmploymentShortName as RegisteringPerson1_EmploymentStatusDesc, " +
                       "   ec.RegisteringPerson1_HouseholdIncome, " +
                       "   ec.RegisteringPerson1_NumPeopleInHousehold, " +
                       "   ec.RegisteringPerson1_ReceiveInterpretAssist, " +
                       "   ec.RegisteringPerson1_ClassroomParticipationType, " +
                       "   ecrpcpt1.ParticipationName as RegisteringPerson1_ClassroomParticipationTypeDesc, " +
                       "   ec.RegisteringPerson2_LastName, " +
                       "   ec.RegisteringPerson2_FirstName, " +
                       "   DATE_FORMAT(ec.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth , " +
                       "   ec.RegisteringPerson2_Type, " +
                       "   ecrpt2.TypeName as RegisteringPerson2_TypeDesc, " +
                       "   ec.RegisteringPerson2_EducationBackground, " +
                       "   ecrpeb2.BackgroundShortName as RegisteringPerson2_EducationBackgroundDesc, " +
                       "   ec.RegisteringPerson2_EmploymentStatus, " +
                       "   ecrpes2.EmploymentShortName as RegisteringPerson2_EmploymentStatusDesc, " +
                       "   ec.RegisteringPerson2_HouseholdIncome, " +
                       "   ec.RegisteringPerson2_NumPeopleInHousehold, " +
                       "   ec.RegisteringPerson2_ReceiveInterpretAssist, " +
                       "   ec.RegisteringPerson2_ClassroomParticipationType, " +
                       "   ecrpcpt2.ParticipationName as RegisteringPerson2_ClassroomParticipationTypeDesc, " +
                       "   DATE_FORMAT(ec.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                       "FROM " + tablename + " ec " +
                       "LEFT JOIN " + program_codes_tablename + " ecpn ON ec.ProgramName = ecpn.ProgramCode " +
                       "LEFT JOIN " + fee_codes_tablename + " ecfee ON ec.FeeStatus = ecfee.FeeCode " +
                       "LEFT JOIN " + type_codes_tablename + " ecrpt1 ON ec.RegisteringPerson1_Type = ecrpt1.TypeCode " +
                       "LEFT JOIN " + type_codes_tablename + " ecrpt2 ON ec.RegisteringPerson2_Type = ecrpt2.TypeCode " +
                       "LEFT JOIN " + education_codes_tablename + " ecrpeb1 ON ec.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode " +
                       "LEFT JOIN " + education_codes_tablename + " ecrpeb2 ON ec.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode " +
                       "LEFT JOIN " + employment_codes_tablename + " ecrpes1 ON ec.RegisteringPerson1_EmploymentStatus = ecrpes1.EmploymentCode " +
                       "LEFT JOIN " + employment_codes_tablename + " ecrpes2 ON ec.RegisteringPerson2_EmploymentStatus = ecrpes2.EmploymentCode " +
                       "LEFT JOIN " + classroom_codes_tablename + " ecrpcpt1 ON ec.RegisteringPerson1_ClassroomParticipationType = ecrpcpt1.ParticipationCode " +
                       "LEFT JOIN " + classroom_codes_tablename + " ecrpcpt2 ON ec.RegisteringPerson2_ClassroomParticipationType = ecrpcpt2.ParticipationCode " +
                       "WHERE StuRefNum = " + System.Convert.ToInt64(pStuRefNum).ToString() + " AND Year = " + report_year.ToString() + ";";
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        }

        // Clearing EditIndexes before Rebind makes every item, including the new one, render in
        // its non-edit template.
        rlv_early_education.DataSource = dt;
        rlv_early_education.DataBind();
        rlv_early_education.EditIndexes.Clear();
        rlv_early_education.Rebind();
    }

    /// <summary>
    /// Writes one early education record from a DataRow as a single INSERT for pStuRefNum and the
    /// session year. String columns go through MySqlHelper.EscapeString and are wrapped in single
    /// quotes. Booleans are appended through bool.ToString(), giving "True" or "False", which MySQL
    /// reads as the TRUE and FALSE keywords. UpdateDate is always set to Now() on the server.
    /// </summary>
    protected void LoadOneRow(DataRow dr)
    {
        string tablename = "earlyeducation_mn";
        short report_year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string stu_refnum = pStuRefNum;
        string record_type = MySqlHelper.EscapeString(dr["RecordType"].ToString());
        // An empty date becomes the keyword NULL. The date values are concatenated without quotes,
        // so NULL stores a SQL null, not the text "NULL".
        string registration_date = dr["RegistrationDate"].ToString();  if (registration_date == "") { registration_date = "NULL"; }
        string program_name = MySqlHelper.EscapeString(dr["ProgramName"].ToString());
        // CountOfClasses is placed into the statement unquoted, so the column must hold a number.
        string count_of_count_of_classes = dr["CountOfClasses"].ToString();
        string fee_status = MySqlHelper.EscapeString(dr["FeeStatus"].ToString());
        string county_of_residence = MySqlHelper.EscapeString(dr["CountyOfResidence"].ToString());
        // Convert.ToBoolean throws InvalidCastException on DBNull, so every flag column read below
        // must hold a value before this method is called.
        bool mckinney_vento_homeless = System.Convert.ToBoolean(dr["McKinneyVentoHomeless"]);
        bool immunizations_upto_date = System.Convert.ToBoolean(dr["ImmunizationsUpToDate"]);
        bool special_needs = System.Convert.ToBoolean(dr["SpecialNeeds"]);
        string funding_source_pathway = MySqlHelper.EscapeString(dr["FundingSource_Pathway"].ToString());
        bool funding_source_parent_fee = System.Convert.ToBoolean(dr["FundingSource_ParentFee"]);
        bool funding_source_sr = System.Convert.ToBoolean(dr["FundingSource_SR"]);
        bool funding_source_ecfe = System.Convert.ToBoolean(dr["FundingSource_ECFE"]);
        bool funding_source_ecse = System.Convert.ToBoolean(dr["FundingSource_ECSE"]);
        bool funding_source_headstart = System.Convert.ToBoolean(dr["FundingSource_HeadStart"]);
        bool funding_source_early_headstart = System.Convert.ToBoolean(dr["FundingSource_EarlyHeadStart"]);
        bool funding_source_title1 = System.Convert.ToBoolean(dr["FundingSource_Title1"]);
        bool funding_source_non_dhs_childcare = System.Convert.ToBoolean(dr["FundingSource_NonDHSFundedChildcare"]);
        bool funding_source_other_district = System.Convert.ToBoolean(dr["FundingSource_OtherDistrict"]);
        bool funding_source_other_county = System.Convert.ToBoolean(dr["FundingSource_OtherCounty"]);
        bool funding_source_community_scholarship = System.Convert.ToBoolean(dr["FundingSource_CommunityScholarship"]);
        bool funding_source_private_foundation_grant = System.Convert.ToBoolean(dr["FundingSource_PrivateFoundationGrant"]);
        string registering_person1_lastname = MySqlHelper.EscapeString(dr["RegisteringPerson1_LastName"].ToString());
        string registering_person1_firstname = MySqlHelper.EscapeString(dr["RegisteringPerson1_FirstName"].ToString());
        // Same empty-to-NULL rule as the registration date, applied to each registering person's
        // date of birth.
        string registering_person1_dateofbirth = dr["RegisteringPerson1_DateOfBirth"].ToString(); if (registering_person1_dateofbirth == "") { registering_person1_dateofbirth = "NULL"; }
        string registering_person1_type = MySqlHelper.EscapeString(dr["RegisteringPerson1_Type"].ToString());
        string registering_person1_educationbackground = MySqlHelper.EscapeString(dr["RegisteringPerson1_EducationBackground"].ToString());
        string registering_person1_employmentstatus = MySqlHelper.EscapeString(dr["RegisteringPerson1_EmploymentStatus"].ToString());
        string registering_person1_householdincome = MySqlHelper.EscapeString(dr["RegisteringPerson1_HouseholdIncome"].ToString());
        // The household count is escaped and written inside quotes like a string, and MySQL
        // converts it to the column's type.
        string registering_person1_num_people_in_household = MySqlHelper.EscapeString(dr["RegisteringPerson1_NumPeopleInHousehold"].ToString());
        bool registering_person1_receive_interpret_assist = System.Convert.ToBoolean(dr["RegisteringPerson1_ReceiveInterpretAssist"]);
        string registering_person1_classroom_participation_type = MySqlHelper.EscapeString(dr["RegisteringPerson1_ClassroomParticipationType"].ToString());
        string registering_person2_lastname = MySqlHelper.EscapeString(dr["RegisteringPerson2_LastName"].ToString());
        string registering_person2_firstname = MySqlHelper.EscapeString(dr["RegisteringPerson2_FirstName"].ToString());
        string registering_person2_dateofbirth = dr["RegisteringPerson2_DateOfBirth"].ToString(); if (registering_person2_dateofbirth == "") { registering_person2_dateofbirth = "NULL"; }
        string registering_person2_type = MySqlHelper.EscapeString(dr["RegisteringPerson2_Type"].ToString());
        string registering_person2_educationbackground = MySqlHelper.EscapeString(dr["RegisteringPerson2_EducationBackground"].ToString());
        string registering_person2_employmentstatus = MySqlHelper.EscapeString(dr["RegisteringPerson2_EmploymentStatus"].ToString());
        string registering_person2_householdincome = MySqlHelper.EscapeString(dr["RegisteringPerson2_HouseholdIncome"].ToString());
        string registering_person2_num_people_in_household = MySqlHelper.EscapeString(dr["RegisteringPerson2_NumPeopleInHousehold"].ToString());
        bool registering_person2_receive_interpret_assist = System.Convert.ToBoolean(dr["RegisteringPerson2_ReceiveInterpretAssist"]);
        string registering_person2_classroom_participation_type = MySqlHelper.EscapeString(dr["RegisteringPerson2_ClassroomParticipationType"].ToString());

        string sqlStmt = "INSERT INTO " + tablename +
                " (" + "StuRefNum" +
                ", " + " Year" +
                ", " + " RecordType" +
                ", " + " RegistrationDate" +
                ", " + " ProgramName" +
                ", " + " CountOfClasses" +
                ", " + " FeeStatus" +
                ", " + " CountyOfResidence" +
                ", " + " McKinneyVentoHomeless" +
                ", " + " ImmunizationsUpToDate" +
                ", " + " SpecialNeeds" +
                ", " + " FundingSource_Pathway" +
                ", " + " FundingSource_ParentFee" +
                ", " + " FundingSource_SR" +
                ", " + " FundingSource_ECFE" +
                ", " + " FundingSource_ECSE" +
                ", " + " FundingSource_HeadStart" +
                ", " + " FundingSource_EarlyHeadStart" +
                ", " + " FundingSource_Title1" +
                ", " + " FundingSource_NonDHSFundedChildcare" +
                ", " + " FundingSource_OtherDistrict" +
                ", " + " FundingSource_OtherCounty" +
                ", " + " FundingSource_CommunityScholarship" +
                ", " + " FundingSource_PrivateFoundationGrant" +
                ", " + " RegisteringPerson1_LastName" +
                ", " + " RegisteringPerson1_FirstName" +
                ", " + " RegisteringPerson1_DateOfBirth" +
                ", " + " RegisteringPerson1_Type" +
                ", " + " RegisteringPerson1_EducationBackground" +
                ", " + " RegisteringPerson1_EmploymentStatus" +
                ", " + " RegisteringPerson1_HouseholdIncome" +
                ", " + " RegisteringPerson1_NumPeopleInHousehold" +
                ", " + " RegisteringPerson1_ReceiveInterpretAssist" +
                ", " + " RegisteringPerson1_ClassroomParticipationType" +
                ", " + " RegisteringPerson2_LastName" +
                ", " + " RegisteringPerson2_FirstName" +
                ", " + " RegisteringPerson2_DateOfBirth" +
                ", " + " RegisteringPerson2_Type" +
                ", " + " RegisteringPerson2_EducationBackground" +
                ", " + " RegisteringPerson2_EmploymentStatus" +
                ", " + " RegisteringPerson2_HouseholdIncome" +
                ", " + " RegisteringPerson2_NumPeopleInHousehold" +
                ", " + " RegisteringPerson2_ReceiveInterpretAssist" +
                ", " + " RegisteringPerson2_ClassroomParticipationType" +
                ", " + " UpdateDate" +
                " ) " +
                " VALUES " +
                "(" + System.Convert.ToInt64(stu_refnum).ToString() +
                ", " + report_year.ToString() +
                ", '" + record_type + "'" +
                ", " + registration_date +
                ", '" + program_name + "'" +
                ", " + count_of_count_of_classes +
                ", '" + fee_status + "'" +
                ", '" + county_of_residence + "'" +
                ", " + mckinney_vento_homeless.ToString() +
                ", " + immunizations_upto_date.ToString() +
                ", " + special_needs.ToString() +
                ", '" + funding_source_pathway + "'" +
                ", " + funding_source_parent_fee.ToString() +
                ", " + funding_source_sr.ToString() +
                ", " + funding_source_ecfe.ToString() +
                ", " + funding_source_ecse.ToString() +
                ", " + funding_source_headstart.ToString() +
                ", " + funding_source_early_headstart.ToString() +
                ", " + funding_source_title1.ToString() +
                ", " + funding_source_non_dhs_childcare.ToString() +
                ", " + funding_source_other_district.ToString() +
                ", " + funding_source_other_county.ToString() +
                ", " + funding_source_community_scholarship.ToString() +
                ", " + funding_source_private_foundation_grant.ToString() +
                ", '" + registering_person1_lastname + "'" +
                ", '" + registering_person1_firstname + "'" +
                ", " + registering_person1_dateofbirth +
                ", '" + registering_person1_type + "'" +
                ", '" + registering_person1_educationbackground + "'" +
                ", '" + registering_person1_employmentstatus + "'" +
                ", '" + registering_person1_householdincome + "'" +
                ", '" + registering_person1_num_people_in_household + "'" +
                ", " + registering_person1_receive_interpret_assist.ToString() +
                ", '" + registering_person1_classroom_participation_type + "'" +
                ", '" + registering_person2_lastname + "'" +
                ", '" + registering_person2_firstname + "'" +
                ", " + registering_person2_dateofbirth +
                ", '" + registering_person2_type + "'" +
                ", '" + registering_person2_educationbackground + "'" +
                ", '" + registering_person2_employmentstatus + "'" +
                ", '" + registering_person2_householdincome + "'" +
                ", '" + registering_person2_num_people_in_household + "'" +
                ", " + registering_person2_receive_interpret_assist.ToString() +
                ", '" + registering_person2_classroom_participation_type + "'" +
                ", Now() " +
                " );";

        // The whole record goes out as one statement, so either every column is inserted or none
        // is.
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlStmt);
    }

    /// <summary>
    /// Binds the student's ancestry rows to gv_ancestryEthnicOrigin and, if
    /// hdn_concurrency_ancestry names a row, paints that row red. Every ancestry handler below
    /// calls this method after it changes EditIndex or the data.
    /// </summary>
    protected void LoadStudentAncestryEthnicOrigin()
    {
        string tablename = "ancestryEthnicOrigin";
        string ancestry_codes_tablename = "static_ancestryEthnicOriginCodes";
        System.Data.DataTable dt;

        // This is an inner join, so an ancestry row shows up only when its AncestryCode exists in
        // the code table. UpdateDate is formatted here exactly as RowUpdating formats it, because
        // the two strings are compared as text.
        string query = "SELECT a.AutoSequenceID, a.AncestryCode, ac.AncestryDescription, DATE_FORMAT(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tablename + " a join " + ancestry_codes_tablename + " ac on ac.AncestryCode = a.AncestryCode WHERE StuRefNum = " + System.Convert.ToInt64(pStuRefNum).ToString() + ";";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        gv_ancestryEthnicOrigin.DataSource = dt;
        gv_ancestryEthnicOrigin.DataBind();

        // The hidden field must hold an integer: -1 means nothing to highlight, and any other
        // value must be a valid row index. For example, "2" paints the third row red. An empty
        // value makes Convert.ToInt32 throw.
        int concurrency_row_id = System.Convert.ToInt32(hdn_concurrency_ancestry.Value);
        if (concurrency_row_id >= 0)
        { gv_ancestryEthnicOrigin.Rows[concurrency_row_id].BackColor = Color.Red; }

        update_panel_ancestry.Update();
    }

    /// <summary>
    /// Puts a row into edit mode. The grid is rebound after EditIndex is set, because the edit
    /// template's controls (ddl_ancestry, txt_ancestry) exist only after that bind. The dropdown is
    /// then filled and preselected with the row's current code.
    /// </summary>
    protected void gv_ancestryEthnicOrigin_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_ancestryEthnicOrigin.EditIndex = e.NewEditIndex;
        LoadStudentAncestryEthnicOrigin();
        GridViewRow row = gv_ancestryEthnicOrigin.Rows[gv_ancestryEthnicOrigin.EditIndex];

        // Load Ancestry ddl
        System.Web.UI.WebControls.DropDownList ddl_ancestry = (System.Web.UI.WebControls.DropDownList)row.FindControl("ddl_ancestry");
        TextBox txt_ancestry = (TextBox)row.FindControl("txt_ancestry");
        // The current code is read from the row's text box before the dropdown is bound, because
        // the dropdown starts out empty.
        string orig_ancestry_code = txt_ancestry.Text;
        txt_ancestry.Focus();

        // The code list is loaded for "MN" and exposed as text/value columns, which the bindings
        // below depend on.
        System.Data.DataTable dt = NorleTro.Student.LoadAncestryEthnicOriginCodes("MN");
        ddl_ancestry.DataTextField = "text";
        ddl_ancestry.DataValueField = "value";
        ddl_ancestry.DataSource = dt;
        ddl_ancestry.DataBind();
        // Setting SelectedValue after DataBind to a value that is not in the list throws
        // ArgumentOutOfRangeException, so the row's code must be in the loaded code list.
        ddl_ancestry.SelectedValue = orig_ancestry_code;
    }

    /// <summary>
    /// Leaves edit mode. A row created by btn_add_ancestry_Click carries UpdateDate 1900-01-01,
    /// which the grid shows as "1/1/1900 00:00:00 AM". Cancelling on such a row deletes it, so an
    /// add that is abandoned leaves no placeholder behind.
    /// </summary>
    protected void gv_ancestryEthnicOrigin_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        string tablename = "ancestryEthnicOrigin";
        // The row is read before EditIndex is reset, because its text boxes hold the record number
        // and date that decide whether to delete.
        GridViewRow row = gv_ancestryEthnicOrigin.Rows[gv_ancestryEthnicOrigin.EditIndex];
        string new_row_date = ((TextBox)row.FindControl("txt_ancestry_update_date")).Text;
        if (new_row_date.Contains("1/1/1900"))
        {
            int row_num = System.Convert.ToInt32(((TextBox)row.FindControl("txt_ancestry_record_number")).Text);
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE AutoSequenceID = " + row_num.ToString() + ";");
        }

        // Setting -1 leaves edit mode; the reload then shows the grid without the deleted
        // placeholder.
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
    }

    /// <summary>
    /// Deletes one ancestry record, found by the AutoSequenceID held in the row's
    /// txt_ancestry_record_number box. The grid is reloaded only after a successful delete. On any
    /// exception, the page instead shows a browser alert pointing to the error log.
    /// </summary>
    protected void gv_ancestryEthnicOrigin_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string tablename = "ancestryEthnicOrigin";

        int sequence_id = System.Convert.ToInt32(((TextBox)gv_ancestryEthnicOrigin.Rows[e.RowIndex].FindControl("txt_ancestry_record_number")).Text);
        string ddlStmt = "DELETE FROM " + tablename + " WHERE AutoSequenceID = " + sequence_id.ToString() + ";";

        try
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(ddlStmt);
            LoadStudentAncestryEthnicOrigin();
        }
        catch
        {
            string DatabaseErrorCode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            int DatabaseErrorNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string DatabaseErrorMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string DatabaseStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string DatabaseSource = SolviVex.DataAccess_thread_safe.DatabaseSource;
            string script = "<script language='javascript'>alert('There was an error while trying to delete this Ancestry row.  Please see error log file.'); </script>";
            // The key "DeleteAncestry" lets ScriptManager add this alert block only once per
            // response.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteAncestry", script, false);
        }
    }

    /// <summary>
    /// Saves an edited ancestry row with an optimistic concurrency check. The UpdateDate text shown
    /// in the grid must equal the one now in the database, or nothing is written. A successful save
    /// sets UpdateDate to NOW(), which changes the stamp and makes other users' open copies of the
    /// row fail this same check.
    /// </summary>
    protected void gv_ancestryEthnicOrigin_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string tablename = "ancestryEthnicOrigin";
        string currUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        GridViewRow row = gv_ancestryEthnicOrigin.Rows[e.RowIndex];
        Int64 row_index = row.RowIndex;
        // Cleared first, so the reload after a successful save paints no row red; only the
        // conflict branch sets it again.
        hdn_concurrency_ancestry.Value = "-1";

        string row_num = System.Convert.ToInt64(((TextBox)row.FindControl("txt_ancestry_record_number")).Text).ToString();
        string new_ancestry = ((System.Web.UI.WebControls.DropDownList)row.FindControl("ddl_ancestry")).SelectedValue;
        string orig_updatedate = ((TextBox)row.FindControl("txt_ancestry_update_date")).Text;

        string query = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tablename + " WHERE AutoSequenceID = " + row_num + ";";
        // Rows[0] assumes the record still exists; the query selects by its primary
        // AutoSequenceID.
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        string database_updatedate = dt.Rows[0]["UpdateDate"].ToString();

        // Check to make sure the row has not been modified after it was last loaded. Don't let a user revert someone else's changes!
        if (orig_updatedate == database_updatedate)
        {
            // StuRefNum is written again along with the new code, and the current user and NOW()
            // are stored for the next concurrency check.
            string ddlStmt = "UPDATE " + tablename + " SET " +
                                  " StuRefNum = " + System.Convert.ToInt64(pStuRefNum).ToString() +
                                ", AncestryCode = '" + MySqlHelper.EscapeString(new_ancestry ?? "") + "'" +
                                ", UpdateUsername = '" + MySqlHelper.EscapeString(currUser ?? "") + "'" +
                                ", UpdateDate = NOW() " +
                                "WHERE AutoSequenceID = " + row_num + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(ddlStmt);

            // Log event
            if (PrireTia.Common.IsRalvoBexState())
            {
                short report_year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // Builds a four-digit year pair from the report year, each part as two digits. For
                // example, 2023 gives 23 and 24, so "2324"; 2099 gives "9900", because 2100 % 100
                // is 0.
                string ay = String.Format("{0:00}{1:00}", (report_year % 100), ((report_year + 1) % 100));

                // One connection object is created here and passed to the lookup and logging calls
                // below.
                MySql.Data.MySqlClient.MySqlConnection active_conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, ay))
                {
                    string stateid = DalmeVia.Utilities.GetStateIdFromRefNum(active_conn, pStuRefNum, ay, state);
                    // The event is logged as a DELETE of StudentExpanded, and only for students
                    // that IsInterestingRalvoBexStudent selects for the derived year.
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(active_conn, "DELETE", "StudentExpanded", true, stateid, pStuRefNum, currUser, ay, "Student Data - ANCESTRY: ");
                }
            }
        }
        else
        {
            // Conflict path: shows an alert, stores this row's index so the reload paints it red,
            // and leaves edit mode without writing. The return skips the reset and reload that the
            // success path runs below.
            string script = "<script language='javascript'>alert('The data has already been updated by another user.'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", script, false);
            hdn_concurrency_ancestry.Value = row_index.ToString();
            gv_ancestryEthnicOrigin.EditIndex = -1;
            LoadStudentAncestryEthnicOrigin();
            return;
        }
        // Success path: leaves edit mode and reloads. The hidden field is -1, so no row is
        // highlighted.
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
    }

    /// <summary>
    /// Adds an ancestry row for the student with the code 'not-specified' and the marker UpdateDate
    /// '1900-01-01', which RowCancelingEdit uses to delete the row if the edit is abandoned. After
    /// the reload, the row with the largest AutoSequenceID is taken as the new one, and a startup
    /// script posts back an Edit command for it, so RowEditing runs next and fills its dropdown.
    /// </summary>
    protected void btn_add_ancestry_Click(Object sender, EventArgs e)
    {
        string tablename = "ancestryEthnicOrigin";
        string currUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The 1900-01-01 date is the marker that RowCancelingEdit matches as "1/1/1900" in the
        // formatted grid value.
        string ddlStmt = "INSERT INTO " + tablename + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + System.Convert.ToInt64(pStuRefNum).ToString() + ", 'not-specified', '" + MySqlHelper.EscapeString(currUser ?? "") + "', '1900-01-01')";
        TelmeLio.DataAccess.RunNonQueryTransaction(ddlStmt);
        LoadStudentAncestryEthnicOrigin();

        // Find the row that is not committed to the database and make it editable immediately
        long highest_sequence_num = -1;
        int highest_row = -1;
        string sequenceNum_str = "";

        // Scans every displayed row for the largest record number. For example, with ids 14, 9 and
        // 21 in display order, highest_row ends as 2 and the script posts "Edit$2".
        for (int rownum = 0; rownum < gv_ancestryEthnicOrigin.Rows.Count; rownum++)
        {
            sequenceNum_str = ((TextBox)gv_ancestryEthnicOrigin.Rows[rownum].FindControl("txt_ancestry_record_number")).Text;

            if (highest_sequence_num < System.Convert.ToInt32(sequenceNum_str))
            {
                highest_sequence_num = System.Convert.ToInt32(sequenceNum_str);
                highest_row = rownum;
            }
        }
        // With no rows displayed, highest_row stays -1 and no script is registered.
        if (highest_row >= 0)
        {
            // The first __doPostBack argument must equal the grid's client-side unique name in the
            // rendered page, or the Edit command will not reach this grid.
            string script = "<script language='javascript'>__doPostBack('ctl00$ContentPlaceHolder_main$tab_container1$tab_panel_race$gv_ancestryEthnicOrigin','Edit$" + highest_row.ToString() + "');</script>";
            ScriptManager.RegisterStartupScript(this, typeof(Page), "AutoEditScript", script, false);
        }
    }

    /// <summary>
    /// Binds the student's lunch status transactions. Column 0 is shown only when sensitive_Privs
    /// equals 1.
    /// </summary>
    protected void LoadStudentLunchTransactions()
    {
        System.Data.DataTable dt;
        dt = SelroTro.Lunch.LoadStudentLunchStatusTransactions(pStuRefNum);
        gv_lunch_trans.Columns[0].Visible = (sensitive_Privs == 1);
        gv_lunch_trans.DataSource = dt;
        gv_lunch_trans.DataBind();
        update_panel_students.Update();
    }

    /// <summary>
    /// Fills ddl_lunch_status from static_lunchstatus, then removes the item whose value is "A" so
    /// it cannot be chosen.
    /// </summary>
    protected void LoadLunchStatus()
    {
        string ddlStmt = "SELECT LunchStatusCode AS value, LunchStatusCodeDescription AS text FROM " + "static_lunchstatus" + ";";
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(ddlStmt);
        ddl_lunch_status.DataTextField = "text";
        ddl_lunch_status.DataValueField = "value";
        ddl_lunch_status.DataSource = dt;
        ddl_lunch_status.DataBind();
        ddl_lunch_status.Items.Remove(ddl_lunch_status.Items.FindByValue("A"));
    }

    /// <summary>
    /// Only data rows are checked; header and footer rows have no cb_deleted box. A checked row
    /// gets column 0 disabled and is shown in italics.
    /// </summary>
    protected void gv_lunch_trans_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            var info = (CheckBox)e.Row.FindControl("cb_deleted");
            if (info.Checked)
            {
                e.Row.Cells[0].Enabled = false;
                e.Row.Font.Italic = true;
            }
        }
    }

    /// <summary>
    /// Soft-deletes a lunch transaction by setting IsBeenDeleted = 1 instead of removing the row.
    /// The WHERE clause matches both the AutoSequenceID and the current student, so only a row
    /// belonging to this student can be flagged.
    /// </summary>
    protected void gv_lunch_trans_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The table name is resolved through GetAYearTablename rather than written directly.
        string TableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string sqlUpdate;

        GridViewRow row = gv_lunch_trans.Rows[e.RowIndex];
        string sequence_id = System.Convert.ToInt64(((TextBox)row.FindControl("txt_sequence_id")).Text).ToString();
        sqlUpdate = "UPDATE " + TableName + " SET IsBeenDeleted = 1 WHERE AutoSequenceID = " + sequence_id + " AND StuRefNum = " + System.Convert.ToInt64(pStuRefNum).ToString() + ";";
        DataAccess.RunNonQueryTransaction(sqlUpdate);

        LoadStudentLunchTransactions();
    }

    /// <summary>
    /// Shows the custom fields set for the current year with this student's stored values. When
    /// LoggedIntoDistrict is true, the tab is disabled and nothing is loaded; otherwise the tab is
    /// enabled again before loading.
    /// </summary>
    protected void LoadStudentCustomFields()
    {
        if (Lic_Specs.LoggedIntoDistrict())
        {
            tab_panel_custom.Enabled = false;
            update_panel_custom.Update();
            return;
        }
        tab_panel_custom.Enabled = true;

        string metadata_tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string year_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
        string students_tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

        // Joining the listing with IsCurrentYear = 1 keeps only fields active this year. The LEFT
        // JOIN to student data keeps fields this student has no value for; their DataField and
        // UpdateDate come back null. Rows are ordered by the listing's SortOrder.
        string query = "SELECT m.CustomFieldNum, m.ColumnName, m.AdditionalInformation, s.DataField, m.DataType, m.Length, y.IsCurrentYear, y.SortOrder, DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + metadata_tablename + " m JOIN " + year_tablename + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 LEFT JOIN " + students_tablename + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + System.Convert.ToInt64(pStuRefNum).ToString() + " ORDER BY y.SortOrder;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        gv_custom_fields.DataSource = dt;
        gv_custom_fields.DataBind();
        update_panel_custom.Update();
    }
}
