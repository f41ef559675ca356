/*
 * Holds event-processing entry points that take a database connection, student identifiers, an
 * event type, a year and an API configuration, yet each one returns false without reading its
 * inputs or changing any table. All but the academic-record method carry Obsolete with error set
 * to true, so using them from ordinary code is a compile error.
 * ProcessOneRalvoBexEvent_StudentAcademicRecord can still be called, and it reports false.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using static BririVio.eventTypes;
using BririVio;
using DormeRel.Sdk.v6.Models.Resources;
using DormeRel.Sdk.Models.Identities;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

public partial class ralvobex_wi : ralvobex_zenretix
{

    #region No Longer in use or Not used in YY
    //***********************************************************************************
    // Student (Create/Update)
    // WI Components: driving_tables & V7 /Student
    //***********************************************************************************
    [Obsolete("No Longer in use or Not used in YY", true)]
    public static Boolean ProcessOneRalvoBexEvent_Student(MySqlConnection myConnection, string stuRefNum, string eventType, string yearXXYY, 
        Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Returns false without using any argument; dt_detail is taken by ref but left unchanged.
        return (false);
    }

    #endregion
    //***********************************************************************************
    // StudentAcademicRecord (Create/Update)
    // WI Components: driving_tables & V7 /StudentAcademicRecord & /Section & /GradingPeriod & /AcademicWeek
    //***********************************************************************************
    public static Boolean ProcessOneRalvoBexEvent_StudentAcademicRecord(MySqlConnection myConnection, string stuRefNum, string stateId, string dbBldgNum, string eventType, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // This method is not marked Obsolete, so callers compile and always get false.
        // dt_AllDescriptors and dt_detail are passed by ref but left unchanged.
        return (false);
    }


    #region No Longer in use or Not used in WI

    //***********************************************************************************
    // StudentExpanded (Create/Update)
    // WI Components: driving_tables & V7 /Student
    //***********************************************************************************
    [Obsolete("No Longer in use or Not used in WI", true)]
    public static Boolean ProcessOneRalvoBexEvent_StudentExpanded(MySqlConnection myConnection, string stuRefNum, string stateId, string building_number, string eventType, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Returns false without reading the connection or the identifiers.
        return (false);
    }

    //***********************************************************************************
    // ipa_sds_stu_wsp (Create/Update/Delete)
    // WI Components: driving_tables & V6.2 /v6.2/StudentHomelessAssociation
    //***********************************************************************************
    [Obsolete("No Longer in use or Not used in WI", true)]
    public static Boolean ProcessOneRalvoBexEvent_StudentHomelessProgramAssociation(MySqlConnection myConnection, string stuRefNum, string stateId, string building_number, string eventType, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, out string http_code, out string error_message)
    {
       // C# requires both out strings to be assigned before returning, so they are set to empty. A
       // caller sees empty code and message text together with false.
       http_code = "";
        error_message = "";
        return (false);
    }

    #endregion
    //***********************************************************************************
    // ipa_sds_stu_rel (Create/Update/Delete)
    // WI Components: driving_tables & V6.2 /v6.2/Parent & /v6.2/StudentParentAssociation
    //***********************************************************************************
    [Obsolete("No Longer in use or Not used in WI", true)]
    public static Boolean ProcessOneRalvoBexEvent_StudentParentAssociationRecord(MySqlConnection myConnection, string stuRefNum, string stateId, string eventType, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Returns false and writes nothing to dt_detail.
        return (false);
    }

    //***********************************************************************************
    // comp_model_parents (Create/Update)
    // WI Components: driving_tables & V7 /Student & /Parent & V6.2 /v6.2/StudentParentAssociation
    //***********************************************************************************
    [Obsolete("No Longer in use or Not used in WI", true)]
    public static Boolean ProcessOneRalvoBexEvent_StudentParents(MySqlConnection myConnection, string stuRefNum, string stateId, string eventType, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Returns false without using the connection, the ids or the configuration.
        return (false);
    }

    //***********************************************************************************
    // StudentProgramAssociation (Create/Update/Delete)
    // WI Components: driving_tables & V7 /StudentProgramAssociation & /Program
    //***********************************************************************************
    [Obsolete("No Longer in use or Not used in WI", true)]
    public static Boolean ProcessOneRalvoBexEvent_StudentProgramAssociation(MySqlConnection myConnection, string stuRefNum, string stateId, string dbBldgNum, string eventType, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Returns false; dbBldgNum and the other inputs are ignored.
        return (false);
    }

    /// <summary>
    /// error is true, so referencing this method is a compile error rather than a warning.
    /// </summary>
    [Obsolete("No Longer in use or Not used in WI", true)]
    public static Boolean ProcessOneRalvoBexEvent_StudentSchoolAssociation(MySqlConnection myConnection, string stuRefNum, string stateId, string building_number, string dbBldgNum, string eventType, string entryDate_old, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_summary, ref DataTable dt_detail)
    {
        // dt_summary and dt_detail are taken by ref but never modified, and the result is always
        // false.
        return (false);
    }
}
