/*
 * Sends one student's special education program associations for a school year to the RalvoBex API
 * and writes the outcome of each into a report table that callers share across students. It first
 * reads the vendor's integration row to decide whether special education posting is on. It then
 * loads the student's qualifying history rows, joined to the student, contact and disability code
 * tables. Each row passes checks for begin date, last evaluation date, FAPE school and end date
 * before an association object is built and posted. Each post attempt, each failed check and the
 * one-time disabled notice become rows in dt_detail through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.IO;
using System.Xml.Serialization;
using JMCD;
using SolviVex;
using ZENRETIXModels;
using HtmlAgilityPack;
using GalmeNia;
using ZENRETIXSessions_thread_safe;
using FileHelpers;
using Ionic.Zip;
using System.ServiceProcess;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Net.Http.Headers;
using Newtonsoft.Json.Serialization;


using keepTouch;
using Newtonsoft.Json;
using System.Net.Mail;
using Ionic.Zlib;
using System.Web.Http;
using System.Web.UI;
using Hangfire;
using MelbeLix.Sdk.Paths;
using Newtonsoft.Json.Linq;
using System.Net.Sockets;

using static Hipchat.Net.Models.Emails;

using ZENRETIX;
using Telerik.Document.SpreadsheetStreaming.Formats.Xls.Biff;
using RestSharp;
using System.Web.UI.WebControls;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using KellermanSoftware.MailMerge;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.PeopleService.v1;
using Swashbuckle.Swagger.XmlComments;


using Telerik.Web.UI;
using System.Web.Services;
using System.CodeDom.Compiler;
using DormeRel.Sdk.Client;
using LantaVo_thread_safe;
using DormeRel.Sdk.Api;
using RestSharp.Authenticators;
using System.Net.Http.Formatting;
using ICSharpCode.SharpZipLib.Zip;
using IxteZa;
using PelvoDex;
using FileHelpers.Dynamic;
using Stream = System.IO.Stream;
using System.ServiceModel.Channels;
using System.Web.Helpers;
using System.Data.Entity.Infrastructure;
using BririVio;
using System.Reflection.Emit;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.ApiModels;
using Telerik.Reporting.Processing;

using Telerik.Web.UI.GridExcelBuilder;
using System.Security.Claims;
using ZENRETIXAssign_thread_safe;
using System.Security.Cryptography;
using DormeRel.Sdk.Models.Changes;


public partial class ralvobex_wi : ralvobex_zenretix
{

	#region StudentSpecialEducationProgramAssociation v5
    
    /// <summary>
    /// Posts every special education history row of one student for one school year to the state's
    /// RalvoBex service, and adds one report row to dt_detail for each result or validation problem.
    /// When the enabled integration row has special education turned off, it adds a single
    /// "disabled" notice instead. dt_AllDescriptors and dt_detail are passed by ref so that
    /// descriptor lookups and report rows build up across calls for many students.
    /// </summary>
    public static void SendOneStudentSpecialEducationProgramAssociations_v6(
		MySqlConnection myConnection,
		string stateId, 
		string stuRefNum, 
		string DbBuildingNumber,
		ref DataTable dt_AllDescriptors,
		string yearXXYY,
		DormeRel.Sdk.Client.Configuration clientConfigV7,
		ref DataTable dt_detail
		)
	{
	    
		// The student and integration table names depend on the year, while the contact, history
		// and disability code tables use fixed names across years.
		string s3_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string scro_tbl = "StuContactRefOther";
		string specialedhistory_tbl = "SpecialEdHistory";
		// The disability code table is joined six times below, once for the primary code and once
		// for each of five secondary codes. Each alias is limited to codes whose start and end
		// fall years bracket the current one.
		string disabilityCodes_tbl = "static_primarydisCodes_WI";
		string int2_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
		// Reads only an enabled integration row for this vendor. The vendor id is the Vendors enum
		// value cast to int and concatenated into the SQL.
		DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, ApiUrl FROM " + int2_tbl + " WHERE IsEnabled=1 AND VendorID=" + (int)Vendors.WI_DPI_RalvoBexAPI_v5_0_0 + ";", myConnection);

		string leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
		// Defaults to true, so when no enabled integration row for this vendor exists the posting
		// still runs. Only a matching row's IsSpecialEdEnabled value can turn it off.
		bool bSpecialEdEnabled = true;
		if (dt.Rows.Count > 0)
		{
			// If several enabled rows match, only the first one is consulted.
			bSpecialEdEnabled = Convert.ToBoolean(dt.Rows[0]["IsSpecialEdEnabled"]);
		}
		if (bSpecialEdEnabled)
		{
			// Builds the fall year from the first two digits: yearXXYY "2425" gives "2024", which
			// parses to 2024. The later Substring(2, 2) needs yearXXYY to have at least four
			// characters.
			short yearMMYY = Convert.ToInt16("20" + (yearXXYY.Substring(0, 2)));
			// The school day calendar for the year is loaded once and reused by the begin and end
			// date checks for every history row.
			DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myConnection);

			// Selects only this student's history rows with SpecialEdStatus 1 and RecordType SSEPA
			// for the fall year, excluding grade 98 and students whose StuContactRefOther StateId
			// is empty. The reference number is escaped with MySqlHelper.EscapeString, and null
			// becomes an empty string. Dates come back as month/day/year strings without leading
			// zeros, such as 9/3/2024, and DateTime.Parse reads them below.
			DataTable dt2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                "Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                                ", s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName " +
                                ", IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName " +
                                ", s.StudentID AS LocalId , h.AutoSequenceID , h.SpecialEdStatus " +
                                ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
                                ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate " +
                                ", Date_Format(h.LastEvaluationDate, '%c/%e/%Y') AS LastEvaluationDate " +
                                ", h.ReasonExited AS ReasonExitedDescriptor " +
                                ", scro.StateId " +
                                ", h.IepStatus " +
                                ", Date_Format(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate " +
                                ", Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
                                ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                ", h.ParentallyPlacedPrivate " +
                                ", h.ShortenedSchoolDayIndicator " +
                                ", IFNULL(SchoolHoursPerWeek, 0) AS SchoolHoursPerWeek " +
                                ", IFNULL(ReductionInHoursPerWeekComparedToPeers, 0) AS ReductionInHoursPerWeekComparedToPeers " +
                                ", h.RccPlacementType " +
                                ", h.RccProviderType " +
                                ", h.RccProvider_inState " +
                                ", h.RccFacilityName_outOfState " +
                                ", h.RccCity_outOfState " +
                                ", h.RccState_outOfState " +
                                ", h.PrimaryDisability " +
                                ", dis.DisabilityDescriptor as PrimaryDisabilityDesc " +
                                ", h.SecondaryDisability1 " +
                                ", sdis1.DisabilityDescriptor as SecondaryDisability1Desc " +
                                ", h.SecondaryDisability2 " +
                                ", sdis2.DisabilityDescriptor as SecondaryDisability2Desc " +
                                ", h.SecondaryDisability3 " +
                                ", sdis3.DisabilityDescriptor as SecondaryDisability3Desc " +
                                ", h.SecondaryDisability4 " +
                                ", sdis4.DisabilityDescriptor as SecondaryDisability4Desc " +
                                ", h.SecondaryDisability5 " +
                                ", sdis5.DisabilityDescriptor as SecondaryDisability5Desc " +
                                ", h.Setting " +
                                ", h.FapeResponsibleSchool " +
                                " FROM " + specialedhistory_tbl + " h " +
                                " JOIN " + s3_tbl + " s ON s.StuRefNum = h.StuRefNum " +
                                " JOIN " + scro_tbl + " scro ON s.StuRefNum = scro.StuRefNum " +
                                " LEFT JOIN " + disabilityCodes_tbl + " dis " +
                                " ON h.PrimaryDisability = dis.CodeID " +
                                " AND (dis.StartYearAsOfFall IS NULL OR dis.StartYearAsOfFall <= " + yearMMYY + ") " +
                                " AND (dis.EndYearAsOfFall IS NULL OR dis.EndYearAsOfFall >= " + yearMMYY + ") " +
                                " LEFT JOIN " + disabilityCodes_tbl + " sdis1 " +
                                " ON h.SecondaryDisability1 = sdis1.CodeID " +
                                " AND (sdis1.StartYearAsOfFall IS NULL OR sdis1.StartYearAsOfFall <= " + yearMMYY + ") " +
                                " AND (sdis1.EndYearAsOfFall IS NULL OR sdis1.EndYearAsOfFall >= " + yearMMYY + ") " +
                                " LEFT JOIN " + disabilityCodes_tbl + " sdis2 " +
                                " ON h.SecondaryDisability2 = sdis2.CodeID " +
                                " AND (sdis2.StartYearAsOfFall IS NULL OR sdis2.StartYearAsOfFall <= " + yearMMYY + ") " +
                                " AND (sdis2.EndYearAsOfFall IS NULL OR sdis2.EndYearAsOfFall >= " + yearMMYY + ") " +
                                " LEFT JOIN " + disabilityCodes_tbl + " sdis3 " +
                                " ON h.SecondaryDisability3 = sdis3.CodeID " +
                                " AND (sdis3.StartYearAsOfFall IS NULL OR sdis3.StartYearAsOfFall <= " + yearMMYY + ") " +
                                " AND (sdis3.EndYearAsOfFall IS NULL OR sdis3.EndYearAsOfFall >= " + yearMMYY + ") " +
                                " LEFT JOIN " + disabilityCodes_tbl + " sdis4 " +
                                " ON h.SecondaryDisability4 = sdis4.CodeID " +
                                " AND (sdis4.StartYearAsOfFall IS NULL OR sdis4.StartYearAsOfFall <= " + yearMMYY + ") " +
                                " AND (sdis4.EndYearAsOfFall IS NULL OR sdis4.EndYearAsOfFall >= " + yearMMYY + ") " +
                                " LEFT JOIN " + disabilityCodes_tbl + " sdis5 " +
                                " ON h.SecondaryDisability5 = sdis5.CodeID " +
                                " AND (sdis5.StartYearAsOfFall IS NULL OR sdis5.StartYearAsOfFall <= " + yearMMYY + ") " +
                                " AND (sdis5.EndYearAsOfFall IS NULL OR sdis5.EndYearAsOfFall >= " + yearMMYY + ") " +
                                " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
                                " AND h.SpecialEdStatus = 1 " +
                                " AND h.RecordType = 'SSEPA' " +
                                " AND h.YearAsOfFall = " + yearMMYY + 
                                " AND s.Grade!=98 " +
                                " AND scro.StateId <> '' ;", myConnection);


            // With "2425", yearYYYY is 2024 and yearYYYYPLUS1 is 2025. The first picks descriptor
            // names, and the second decides whether a last evaluation date is required.
            short yearYYYY = Convert.ToInt16("20" + (yearXXYY.Substring(0, 2)));
			short yearYYYYPLUS1 = Convert.ToInt16("20" + (yearXXYY.Substring(2, 2)));

			// One API client serves all rows of this call and is configured by clientConfigV7.
			DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramAssociationsApi postStuSpeciala = new DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);

			// When no history rows match, nothing is posted and no report row is added for this
			// student.
			if (dt2.Rows.Count > 0)
			{
				//
				// Post the data
				//
				for (int i = 0; i < dt2.Rows.Count; i++)
				{
                    //AutoSequenceID is the unique id
                    string autoSequenceID = dt2.Rows[i]["AutoSequenceID"].ToString();
                    // The names only feed the ERROR_STU label of the report rows.
                    string stuLastName = dt2.Rows[i]["LastName"].ToString();
                    string stuFirstName = dt2.Rows[i]["FirstName"].ToString();
                    // The education organization reference is the school id that GetSchoolId looks
                    // up from the row's BuildingNumber for this year.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference edOrgRef = new DormeRel.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference
                        (Common_thread_safe.GetSchoolId(dt2.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY));
                    // The student reference is built from the stateId argument. The StateId column
                    // read by the query only acts as a filter.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference studentReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference(stateId);

                    // The program reference uses a fixed number and the name Special Education.
                    // The program type descriptor value depends on the fall year: "2526" gives
                    // 2025 and SPED, while "2627" gives 2026 and Special Education.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexProgramReference programReference =
                        new DormeRel.Sdk.v6.Models.Resources.RalvoBexProgramReference(48856, "Special Education", GetDescriptorURLandValue("ProgramTypeDescriptor", yearYYYY < 2026 ? "SPED" : "Special Education",
                        DateTime.Now, yearXXYY, myConnection));

					// The raw begin date string is also appended to every report label, so a
					// report row can be matched to its history record.
					string begin_date = dt2.Rows[i]["SpecialEdBeginDate"].ToString();

                    // The begin date must pass ProgramHistory's check against the school calendar.
                    // Otherwise the row gets a code 000 report entry and no association is built
                    // or posted.
                    if (ProgramHistory.IsValidProgramAssociationBeginDate(begin_date, dt_days, yearXXYY, myConnection))
                    {
                        // The constructor takes the four required parts. The remaining fields are
                        // set below only when their source values are present.
                        DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation stuprogassoc = 
                            new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation(
                                beginDate: DateTime.Parse(begin_date), 
                                educationOrganizationReference: edOrgRef,
                                programReference: programReference,
                                studentReference: studentReference);

                        // IDEA eligibility is sent as true for every association built here.
                        stuprogassoc.IdeaEligibility = true;
                        stuprogassoc.ProgramReference = programReference;

                        // Id is set to null before the object is posted and written to the report.
                        stuprogassoc.Id = null;

                        // Trimmed, so a date made only of whitespace counts as missing.
                        string last_evaluation_date = dt2.Rows[i]["LastEvaluationDate"].ToString().Trim();
                        // A last evaluation date is required unless the school year ends before
                        // 2021. For example, "1920" gives 2020 and passes without one, while
                        // "2021" gives 2021 and needs one.
                        if (last_evaluation_date != "" || yearYYYYPLUS1 < 2021)
                        {
                            stuprogassoc.BeginDate = DateTime.Parse(begin_date);

                            // The setting descriptor is attached only when the history row has a
                            // value. An empty or null setting leaves the field unset.
                            string setting = dt2.Rows[i]["Setting"].ToString().Trim();
                            if (!string.IsNullOrEmpty(setting))
                            {
                                // This lookup overload takes the descriptor type, the value, the
                                // current time, the year and the connection.
                                stuprogassoc.SpecialEducationSettingDescriptor = GetDescriptorURLandValue("SpecialEducationSettingDescriptor", setting, 
                                    DateTime.Now, yearXXYY, myConnection);
                            }

                            // A FAPE responsible school value must be present to go on. An empty
                            // or null value leads to the code 000 report branch further down, and
                            // nothing is posted.
                            if (dt2.Rows[i]["FapeResponsibleSchool"].ToString() != "")
                            {
                                // Once converted, a value of 0 or below skips the Wi extension,
                                // but the row still goes on to the end date check and the post.
                                int schoolExternalId = Convert.ToInt32(dt2.Rows[i]["FapeResponsibleSchool"]);
                                if (schoolExternalId > 0)
                                {
                                    // extensions are nested, depending on enityType and resource name
                                    // the format of nested extensions is to use the 2-character abbreviation and 
                                    // extensions tacked on to parent for this entityType

                                    DormeRel.Sdk.v6.Models.Resources.WiStudentSpecialEducationProgramAssociationExtension wisspe =
                                        new DormeRel.Sdk.v6.Models.Resources.WiStudentSpecialEducationProgramAssociationExtension(
                                                new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference(schoolExternalId)
                                                );

                                    // The extensions wrapper is created with null and then given
                                    // the Wi extension, which carries the FAPE school reference.
                                    DormeRel.Sdk.v6.Models.Resources.StudentSpecialEducationProgramAssociationExtensions extSSEPAs =
                                        new DormeRel.Sdk.v6.Models.Resources.StudentSpecialEducationProgramAssociationExtensions(null);
                                    extSSEPAs.Wi = wisspe;

                                    stuprogassoc.Ext = extSSEPAs;
                                }
                                  
                                // The end date may be empty, and IsValidProgramAssociationEndDate
                                // decides whether that passes. Only a non-empty value is parsed
                                // onto the association.
                                string end_date = dt2.Rows[i]["SpecialEdEndDate"].ToString().Trim();
                                // If the end date check fails, the post is skipped and a code 000
                                // report row is added with the JSON built so far.
                                if (ProgramHistory.IsValidProgramAssociationEndDate(end_date, dt_days, yearXXYY, myConnection))
                                {
                                    if (!string.IsNullOrEmpty(end_date))
                                    {
                                        stuprogassoc.EndDate = DateTime.Parse(end_date);
                                    }
                                    // Here last_evaluation_date can be empty only for years ending
                                    // before 2021, and in that case the field is left unset.
                                    if (!string.IsNullOrEmpty(last_evaluation_date))
                                    {
                                        stuprogassoc.LastEvaluationDate = DateTime.Parse(last_evaluation_date);
                                    }
                                    // IEP begin and end dates are optional and are set only when
                                    // present.
                                    string ieb = dt2.Rows[i]["IepBeginDate"].ToString().Trim();
                                    if (!string.IsNullOrEmpty(ieb))
                                    {
                                        stuprogassoc.IepBeginDate = DateTime.Parse(ieb);
                                    }
                                    string ie = dt2.Rows[i]["IepEndDate"].ToString().Trim();
                                    if (!string.IsNullOrEmpty(ie))
                                    {
                                        stuprogassoc.IepEndDate = DateTime.Parse(ie);
                                    }
                                    string reasonExitedDescriptor = dt2.Rows[i]["ReasonExitedDescriptor"].ToString().Trim();
                                    // A reason exited value of "0" means no exit reason and leaves
                                    // the descriptor unset. Any other value is looked up.
                                    if (reasonExitedDescriptor != "0")
                                    {
                                        // The resource name depends on the fall year: "2425" gives
                                        // 2024 and ReasonExitedDescriptor, while "2526" gives 2025
                                        // and SpecialEducationExitReasonDescriptors.
                                        string resourceType = yearYYYY < 2025 ? "ReasonExitedDescriptor" : "SpecialEducationExitReasonDescriptors";
                                        // Unlike the other descriptor lookups in this method, this
                                        // overload takes the shared dt_AllDescriptors and
                                        // dt_detail by ref instead of the year and connection.
                                        stuprogassoc.ReasonExitedDescriptor = ralvobex_zenretix.GetDescriptorURLandValue(resourceType, reasonExitedDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                    }

                                    string primaryDisability = dt2.Rows[i]["PrimaryDisability"].ToString().Trim();
                                    // A primary disability of N means none. The disability list,
                                    // the post and its report row all sit inside this branch, so
                                    // such a row is neither posted nor reported.
                                    if (primaryDisability != "N")
                                    {
                                        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability> disabilitys = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability>();
                                        // Disability descriptors are built as a fixed URI prefix
                                        // plus the stored code, not looked up. The fourth
                                        // constructor argument is the order value, 1 for the
                                        // primary code.
                                        DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability disability = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                            "uri://dpi.wi.gov/DisabilityDescriptor#" + primaryDisability, null, null, 1, null);
                                        disabilitys.Add(disability);

                                        // Each of the five secondary slots is added only when its
                                        // code is not N, so the list holds between one and six
                                        // entries.
                                        string secondaryDisability = dt2.Rows[i]["SecondaryDisability1"].ToString().Trim();
                                        if (secondaryDisability != "N")
                                        {
                                            DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability disability2 = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability, null, null, 2, null);
                                            disabilitys.Add(disability2);
                                        }
                                        // The same variable is reused for slot 2, and the pattern
                                        // repeats for slots 3 to 5.
                                        secondaryDisability = dt2.Rows[i]["SecondaryDisability2"].ToString().Trim();
                                        if (secondaryDisability != "N")
                                        {
                                            DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability disability3 = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability, null, null, 2, null);
                                            disabilitys.Add(disability3);
                                        }
                                        secondaryDisability = dt2.Rows[i]["SecondaryDisability3"].ToString().Trim();
                                        if (secondaryDisability != "N")
                                        {
                                            DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability disability4 = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability, null, null, 3, null);
                                            disabilitys.Add(disability4);
                                        }
                                        secondaryDisability = dt2.Rows[i]["SecondaryDisability4"].ToString().Trim();
                                        if (secondaryDisability != "N")
                                        {
                                            DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability disability5 = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability, null, null, 4, null);
                                            disabilitys.Add(disability5);
                                        }
                                        secondaryDisability = dt2.Rows[i]["SecondaryDisability5"].ToString().Trim();
                                        if (secondaryDisability != "N")
                                        {
                                            DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability disability6 = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability, null, null, 5, null);
                                            disabilitys.Add(disability6);
                                        }
                                       
                                        // The list is attached only after all slots are checked,
                                        // so it holds every non-N code in slot order.
                                        stuprogassoc.Disabilities = disabilitys;

                                        // POST
                                        int iStatusCode = 0;
                                        // The status stays 0 and msg stays empty unless the call
                                        // returns or throws an ApiException. Any other exception
                                        // leaves this method uncaught.
                                        string msg = "";
                                        try
                                        {
                                            // The WithHttpInfo call returns a response wrapper so
                                            // its status code can be recorded. The response body
                                            // is not used.
                                            var postResult = postStuSpeciala.PostStudentSpecialEducationProgramAssociationWithHttpInfo(stuprogassoc);
                                            iStatusCode = postResult.StatusCode;
                                        }
                                        catch (DormeRel.Sdk.Client.ApiException ex)
                                        {
                                            // An SDK ApiException supplies the HTTP error code and
                                            // message instead of ending the loop, so later history
                                            // rows are still posted.
                                            iStatusCode = ex.ErrorCode;
                                            msg = ex.Message;
                                        }

                                        // One report row is written per post attempt, whether it
                                        // succeeded or not. For example, a 200 response with no
                                        // exception gives ERROR "200 " and ERROR_CODE "200".
                                        DataRow dr = dt_detail.NewRow();
                                        dr["ERROR_STU"] = "Student: " + stuLastName + ", " + stuFirstName + "   " + begin_date;
                                        dr["ERROR"] = iStatusCode + " " + msg;
                                        dr["ERROR_CODE"] = iStatusCode.ToString();
                                        // Stores the association as serialized by ToJson after all
                                        // its fields were set.
                                        dr["JSON_SENT"] = stuprogassoc.ToJson();
                                        // Each report row goes through this helper with the same
                                        // resource type and the action Post, passing dt_detail by
                                        // ref.
                                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociationSpecialEducationProgramService, "Post", ref dt_detail);
                                    }
                                    else
                                    {
                                        // Validation rows carry code 000, meaning no request was
                                        // sent for this history row.
                                        DataRow dr = dt_detail.NewRow();
                                        dr["ERROR_STU"] = "SSEPA: " + stuLastName + ", " + stuFirstName + "   " + begin_date;
                                        dr["ERROR"] = "Primary disability is required.";
                                        dr["ERROR_CODE"] = "000";
                                        dr["JSON_SENT"] = stuprogassoc.ToJson();
                                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociationSpecialEducationProgramService, "Post", ref dt_detail);
                                    }


                                }                                
                            }
                            else
                            {
                                // Reached when FapeResponsibleSchool is empty or null in the
                                // history row. The JSON holds only the fields set up to this
                                // point.
                                DataRow dr = dt_detail.NewRow();
                                dr["ERROR_STU"] = "SSEPA Student: " + stuLastName + ", " + stuFirstName + "   " + begin_date;
                                dr["ERROR"] = "FAPE Responsible School is required.";
                                dr["ERROR_CODE"] = "000";
                                dr["JSON_SENT"] = stuprogassoc.ToJson();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociationSpecialEducationProgramService, "Post", ref dt_detail);
                            }
                        }
                        else
                        {
                            // Reached when the last evaluation date is empty for a school year
                            // ending in 2021 or later.
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "SSEPA Student: " + stuLastName + ", " + stuFirstName + "   " + begin_date;
                            dr["ERROR"] = "Last Evaluation Date is required.";
                            dr["ERROR_CODE"] = "000";
                            dr["JSON_SENT"] = stuprogassoc.ToJson();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociationSpecialEducationProgramService, "Post", ref dt_detail);
                        }
  
                    }
					else
					{
						// JSON_SENT stays unset here because the begin date failed and no
						// association object was built.
						DataRow dr = dt_detail.NewRow();
						dr["ERROR_STU"] = "SSEPA Student: " + stuLastName + ", " + stuFirstName + "  Begin Date: " + begin_date;
						dr["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
						dr["ERROR_CODE"] = "000";
						Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociationSpecialEducationProgramService, "Post", ref dt_detail);
					}
                }
            }
        }
		else
		{
			//
			// add a message that programs are disabled
			//
			bool bAddMessage = false;
			// Scans the existing report rows so the disabled notice appears only once in
			// dt_detail, even when this method runs for many students.
			for (int i = 0; i < dt_detail.Rows.Count; i++)
			{
				if (dt_detail.Rows[i]["ERROR"].ToString().Contains("Posting of Special Education resources is disabled"))
				{
					// True means the notice is already present and must not be added again.
					bAddMessage = true;
				}
			}
			if (!bAddMessage)
			{
				// The notice row sets only ERROR here. No student label, code or JSON value is
				// filled in.
				DataRow dr = dt_detail.NewRow();
				dr["ERROR"] = "Posting of Special Education resources is disabled.  To enable, select File-Administrator Options and click the RalvoBex Settings link.";
				Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociationSpecialEducationProgramService, "Post", ref dt_detail);
			}
		}

		return;
	}
	#endregion

}
