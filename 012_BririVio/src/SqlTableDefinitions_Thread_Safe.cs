/*
 * Holds the program's table names as string constants. Three helpers put a school-year tag and a
 * zero-padded building number in front of a base name. Maintenance routines clear, drop or thin
 * out tables found by name. Each routine that takes a year range turns every year into a
 * four-digit tag such as "1920" and prefixes a base name with it through GetAYearTablename. It
 * then asks MySQL, with SHOW TABLE STATUS … RLIKE, which tables in the connection's current
 * database have names containing that text, and sends one TRUNCATE, DROP, DELETE or UPDATE per
 * match through SolviVex.DataAccess_thread_safe. Each name handled goes into the ArrayList the
 * routine returns. No routine keeps state between calls; every query and statement of a call goes
 * through the caller's MySqlConnection in the order written, so that connection's current database
 * decides which tables are found.
 */
using System.Collections;
using System.Data;
using System.Linq;

using MySql.Data.MySqlClient;


/// <summary>
/// Every member declared here is static, const or a nested static class, so callers reach it
/// through the class name without an instance. The const strings are fixed at compile time and
/// copied into each calling assembly, so a changed value reaches another assembly only once that
/// assembly is rebuilt. The public static string fields are read at each use and can be reassigned
/// by any code at run time. Changing a string here changes which table callers address; it does not
/// rename anything already in the database.
/// </summary>
public class SqlTableDefinitions_Thread_Safe
{
    /// <summary>
    /// Table types under the names some update steps use: a plain table, and a table kept per year and
    /// building (as GetYearAndBuildingNumTablename names it).
    /// </summary>
    public const short MySQLTable = SqlDatabaseVersionUpdates.TableType_PlainName;
    /// <summary>
    /// Both shorts copy members of SqlDatabaseVersionUpdates. Because they are const, those members
    /// must be compile-time constants there, and comparing a table-type value against either name
    /// here gives the same result as comparing it against the member it copies.
    /// </summary>
    public const short MySQLHistoryOnlyTable = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;

    /// <summary>Base table names, for the Get...Tablename functions.</summary>
    public static class Table
    {
        /// <summary>
        /// Each of the four strings in this nested class is identical to a BaseTable_ constant
        /// further down: BaseTable_Courses, BaseTable_CourseSectionsDays,
        /// BaseTable_SysInfo_DaysCycle and BaseTable_Transcript_Courses. Code using Table.Courses
        /// and code using BaseTable_Courses therefore address the same table, and a change to one
        /// string without the other would split them apart.
        /// </summary>
        public const string Courses = "Courses";
        public const string CourseSectionsDays = "CourseSectionsDays";
        public const string SysInfo_DaysCycle = "SysInfo_DaysCycle";
        public const string Transcript_Courses = "Transcript_Courses";
    }

    ///*****************
    //* BASE TABLES
    ///*****************	

    public const string BaseTable_CustomFields_StudentData = "CustomFields_StudentData";
    public const string BaseTable_CustomFields_TableDescriptions = "CustomFields_TableDescriptions";
    /// <summary>
    /// This string starts with "static_", while the two CustomFields_ strings above do not. Across
    /// this class the Table_ and BaseTable_ prefixes on the constant names do not decide whether
    /// the string starts with "static_": BaseTable_Buildings further down holds "static_buildings".
    /// Read the string itself before relying on the prefix.
    /// </summary>
    public const string Table_CustomFieldDefaults = "static_CustomFieldDefaults";

    /// <summary>
    /// The five health custom-field strings share the HealthCustomFields_ stem. Passed to
    /// GetYearAndBuildingNumTablename with year "1920" and building 5,
    /// BaseTable_HealthCustomFields_StudentData would become
    /// "005_1920_HealthCustomFields_StudentData".
    /// </summary>
    public const string BaseTable_HealthCustomFields_StudentData = "HealthCustomFields_StudentData";
    public const string BaseTable_HealthCustomFields_TableDescriptions = "HealthCustomFields_TableDescriptions";
    public const string BaseTable_HealthCustomFields_TableListing = "HealthCustomFields_TableListing";
    public const string BaseTable_HealthCustomFields_Medications = "HealthCustomFields_Medications";
    public const string BaseTable_HealthCustomFields_Allergies = "HealthCustomFields_Allergies";

    public const string Table_DatabaseVersion = "DatabaseVersion";

    public const string Table_GraduationRequirements = "GraduationRequirements";
    public const string BaseTable_Nugget = "Nugget";


    public const string BaseTable_Prerequisites = "Prerequisites";
    public const string BaseTable_ReportSettings = "ReportSettings";

    public const string Table_SequenceNumbers = "SequenceNumbers";
    public const string BaseTable_SIF_Events = "SIF_Events";
    public const string BaseTable_SIF_RefIds = "SIF_RefIds";
    public const string Table_SIF_Validations = "SIF_validations";
    public const string Table_Log_Parent = "Log_Parent";
    public const string Table_RalvoBex_Events = "RalvoBex_Events";
    public const string Table_RalvoBex_ScheduledUpdateDetails = "RalvoBex_ScheduledUpdateDetails";

    public const string Table_Login_Events = "Login_Events";
    /// <summary>
    /// From here through Table_DigitalEquity_RalvoBex the fields are public static, not const. Any
    /// code can reassign them at run time, and every read sees the current value. They cannot
    /// appear where C# demands a constant, such as a case label, an attribute argument, a default
    /// parameter value or the initializer of another const.
    /// </summary>
    public static string Table_Static_InternetAccessInResidence_RalvoBex = "static_InternetAccessInResidence_RalvoBex";
    public static string Table_Static_InternetAccessTypeInResidence_RalvoBex = "static_InternetAccessTypeInResidence_RalvoBex";
    public static string Table_Static_InternetAccessTypeInResidence_RalvoBex_NE = "static_InternetAccessTypeInResidence_RalvoBex_NE";
    public static string Table_Static_InternetPerformance_RalvoBex = "static_InternetPerformance_RalvoBex";
    public static string Table_Static_InternetPerformance_RalvoBex_NE = "static_InternetPerformance_RalvoBex_NE";
    public static string Table_Static_DigitalDevice_RalvoBex = "static_DigitalDevice_RalvoBex";
    public static string Table_Static_DigitalDevice_RalvoBex_NE = "static_DigitalDevice_RalvoBex_NE";
    public static string Table_Static_DeviceProviderAndAccess_RalvoBex = "static_DeviceProviderAndAccess_RalvoBex";
    public static string Table_Static_DeviceProviderOnly_RalvoBex = "static_DeviceProviderOnly_RalvoBex";
    public static string Table_Static_DeviceAccessOnly_RalvoBex = "static_DeviceAccessOnly_RalvoBex";
    /// <summary>
    /// This _old field's string lacks the "Only" that the field above has, so the two hold
    /// different strings and name different tables.
    /// </summary>
    public static string Table_Static_DeviceAccess_RalvoBex_old = "static_DeviceAccess_RalvoBex";
    public static string Table_DigitalEquity_RalvoBex = "DigitalEquity_RalvoBex";
    /// <summary>
    /// The run of static fields ends on the line above; this field and the ones after it are const
    /// again, with their values inlined into callers at compile time.
    /// </summary>
    public const string Table_App_Security_Settings = "App_Security_Settings";
    public const string BaseTable_EventSchedule = "EventSchedule";
    public const string BaseTable_FlexSchedule = "FlexSchedule";
    public const string BaseTable_FlexScheduleOfferings = "FlexSchedule_Offerings";
    public const string BaseTable_FlexScheduleOfferingsStudents = "FlexSchedule_Offerings_Students";
    public const string BaseTable_FlexScheduleRosters = "FlexSchedule_Rosters";
    public const string BaseTable_FlexScheduleRostersStudents = "FlexSchedule_Rosters_Students";

    public const string BaseTable_ConferenceAppointments = "ConferenceAppointments";
    public const string BaseTable_ScheduleLock = "ScheduleLock";
    public const string BaseTable_PrerequisitesLock = "Lock_Prerequisites";
    public const string BaseTable_Activities_CoachAdvisor = "Activities_CoachAdvisor";
    public const string BaseTable_Activities_CoachAdvisor_Link = "Activities_CoachAdvisor_Link";
    public const string BaseTable_Activities_DefsMain = "Activities_DefsMain";
    public const string BaseTable_Activities_DefsRef = "Activities_DefsRef";
    public const string Table_ActivityTypes_WI = "static_activitytypes_WI";
    public const string BaseTable_Activities_YearSpecificDefs = "Activities_YearSpecificDefs";
    public const string Table_AlternativeEducationProgram_WI = "static_alternativeeducationprogramcodes_wi";
    public const string BaseTable_StarCodes = "StarCodes";
    public const string BaseTable_Static_StarAssignmentCodes = "Static_StarAssignmentCodes"; //separated out from the main starcodes table as part of the star -> poppulate star xml values v2
    public const string Table_StarStaffAssignmentGradeLevels = "StarStaffAssignmentGradeLevels";
    public const string Table_StarCodeDescriptions = "StarCodeDescriptions";
    public const string Table_Static_StarNonlicensedStaffAssignmentCodes = "Static_StarNonlicensedStaffAssignmentCodes";
    public const string BaseTable_Staff_Assignments = "Staff_Assignments";
    /// <summary>
    /// ShrinkTeacherLunchCountTables uses this string unchanged as an RLIKE pattern. Every table in
    /// the current database whose name contains it, with any year or building prefix and any
    /// suffix, is matched there and cleared of the rows its DELETE selects.
    /// </summary>
    public const string BaseTable_TeacherAttendanceCounts = "TeacherAttendanceCounts";
    /// <summary>
    /// ShrinkTeacherLunchCountTables also uses this string unchanged as an RLIKE pattern. From each
    /// matching table it deletes the rows in which all twelve count columns are zero or NULL.
    /// </summary>
    public const string BaseTable_TeacherLunchCounts = "TeacherLunchCounts";
    public const string BaseTable_Attendance = "Attendance";
    public const string BaseTable_AttendanceView = "Attendance_View"; //overlapping perA data
    public const string BaseTable_AttLastLocation = "AttLastLocation";
    public const string BaseTable_Attendance_FormLetterConfiguration = "attendance_formletterconfiguration";
    public const string Table_AttendanceEventCategoryDescriptor_NE = "static_AttendanceEventCategoryDescriptor_NE";
    public const string Table_AttendanceAddCodes_IA = "Static_AttendanceAddCodes_IA";
    public const string Table_AttendanceAddCodes_WI = "Static_AttendanceAddCodes_WI";
    public const string Table_AttendanceAddCodes_MN = "Static_AttendanceAddCodes_MN";
    public const string Table_AttendanceAddCodes_NE = "Static_AttendanceAddCodes_NE";
    public const string Table_AttendanceAddCodes_ND = "Static_AttendanceAddCodes_ND";
    public const string Table_AttendanceAddCodes_XX = "Static_AttendanceAddCodes_XX";
    public const string Table_AttendanceDropCodes_IA = "Static_AttendanceDropCodes_IA";
    public const string Table_AttendanceDropCodes_WI = "Static_AttendanceDropCodes_WI";
    public const string Table_AttendanceDropCodes_MN = "Static_AttendanceDropCodes_MN";
    public const string Table_AttendanceDropCodes_ND = "Static_AttendanceDropCodes_ND";
    public const string Table_AttendanceDropCodes_XX = "Static_AttendanceDropCodes_XX";
    public const string Table_AttendanceDropCodes_NE = "Static_AttendanceDropCodes_NE";
    /// <summary>
    /// This holds the same string as Table_AttendanceDropCodes_NE on the line above, so both
    /// constants address one table. Many _old constants below repeat the string of the Table_
    /// constant beside them in the same way. Editing the string of one member of such a pair
    /// without the other would make the two names point at different tables.
    /// </summary>
    public const string BaseTable_AttendanceDropCodes_NE_old = "Static_AttendanceDropCodes_NE";
    public const string Table_EnrollmentEntryCodes_ia = "static_enrollmententrycodes_ia";
    /// <summary>
    /// Like the attendance pair above, each _ia enrollment-code _old constant here repeats the
    /// string of the Table_ constant directly above it: entry codes on this line, exit codes two
    /// lines down.
    /// </summary>
    public const string BaseTable_EnrollmentEntryCodes_ia_old = "static_enrollmententrycodes_ia";
    public const string Table_EnrollmentExitCodes_ia = "static_enrollmentexitcodes_ia";
    public const string BaseTable_EnrollmentExitCodes_ia_old = "static_enrollmentexitcodes_ia";
    public const string Table_IepStatus_mn = "static_IepStatus_mn";
    public const string Table_CpiDualEnrollmentCodes_ia = "static_CpiDualEnrollmentCodes_ia";
    public const string BaseTable_CpiDualEnrollmentCodes_ia_old = "static_CpiDualEnrollmentCodes_ia";
    public const string Table_IepParentAccess_ia = "static_IepParentAccess_ia";
    public const string Table_IepTypes_ia = "static_IepTypes_ia";
    public const string BaseTable_IepTypes_ia_old = "static_IepTypes_ia";
    public const string Table_ServiceOrFacilityTypes_ia = "static_ServiceOrFacilityTypes_ia";
    public const string BaseTable_ServiceOrFacilityTypes_ia_old = "static_ServiceOrFacilityTypes_ia";
    public const string Table_KindergartenLiteracyAssessments_ia = "static_KindergartenLiteracyAssessments_ia";
    public const string BaseTable_KindergartenLiteracyAssessments_ia_old = "static_KindergartenLiteracyAssessments_ia";
    public const string Table_EllPlacementInstruments_ia = "static_EllPlacementInstruments_ia";
    public const string BaseTable_EllPlacementInstruments_ia_old = "static_EllPlacementInstruments_ia";
    public const string Table_EllStatus_ia = "static_EllStatus_ia";
    public const string BaseTable_EllStatus_ia_old = "static_EllStatus_ia";
    public const string Table_EllPlacementProficiency_ia = "static_ellplacementproficiency_ia";
    public const string BaseTable_EllPlacementProficiency_ia_old = "static_ellplacementproficiency_ia";
    /// <summary>
    /// The _ia ending appears only in the constant names of this ReasonsNoAssessment group. The
    /// strings end in the subject name (Math, Reading, Science, ELDA) with no _ia, and each _old
    /// constant on the following line repeats its neighbour's string.
    /// </summary>
    public const string Table_ReasonsNoAssessmentMath_ia = "static_ReasonsNotAssessed_Math";
    public const string BaseTable_ReasonsNoAssessmentMath_ia_old = "static_ReasonsNotAssessed_Math";
    public const string Table_ReasonsNoAssessmentReading_ia = "static_ReasonsNotAssessed_Reading";
    public const string BaseTable_ReasonsNoAssessmentReading_ia_old = "static_ReasonsNotAssessed_Reading";
    public const string Table_ReasonsNoAssessmentScience_ia = "static_ReasonsNotAssessed_Science";
    public const string BaseTable_ReasonsNoAssessmentScience_ia_old = "static_ReasonsNotAssessed_Science";
    /// <summary>
    /// Unlike the Math, Reading and Science constants above, the ELDA string has no _old twin
    /// declared in this class.
    /// </summary>
    public const string Table_ReasonsNoAssessmentElda_ia = "static_ReasonsNotAssessed_ELDA";
    public const string Table_EnrollmentDestinationCodes_ia = "static_EnrollmentDestinationCodes_ia";
    public const string BaseTable_EnrollmentDestinationCodes_ia_old = "static_EnrollmentDestinationCodes_ia";
    public const string Table_TitleOneSchoolChoice_ia = "static_TitleOneSchoolChoiceTypes_ia";
    public const string BaseTable_TitleOneSchoolChoice_ia_old = "static_TitleOneSchoolChoiceTypes_ia";
    /// <summary>
    /// The string here is "static_programsfactcodes", with no _ne ending, while
    /// Table_ProgramsFactCodes_ne on the next line holds "static_ProgramsFactCodes_ne". The two
    /// constants therefore name different tables even though their names look alike. The _old
    /// constant after them repeats the second string, not this one.
    /// </summary>
    public const string Table_Static_ProgramsFactCodes_NE = "static_programsfactcodes";
    public const string Table_ProgramsFactCodes_ne = "static_ProgramsFactCodes_ne";
    public const string BaseTable_ProgramsFactCodes_ne_old = "static_ProgramsFactCodes_ne";
    /// <summary>
    /// Each of the two SpEd strings here, exit reasons and placement type, is repeated exactly by
    /// the _old constant that follows it.
    /// </summary>
    public const string Table_Static_SpEd_ExitReasons_NE = "static_specialedexitreasons_ne";
    public const string BaseTable_Static_SpEd_ExitReasons_NE_old = "static_specialedexitreasons_ne";
    public const string Table_Static_SpEd_Placement_Type_NE = "static_specialEdPlacementType_ne";
    public const string BaseTable_Static_SpEd_Placement_Type_NE_old = "static_specialEdPlacementType_ne";
    public const string Table_EntryTypeCodes_IA = "static_entrytypes_ia";
    public const string Table_AtRisk_IA = "static_AtRiskOptions_ia";
    /// <summary>
    /// This repeats the string of Table_AtRisk_IA on the line above.
    /// </summary>
    public const string BaseTable_AtRisk_IA_old = "static_AtRiskOptions_ia";
    public const string BaseTable_SB_BenchmarkGroups = "SB_BenchmarkGroups";
    public const string BaseTable_SB_BenchmarkInstances = "SB_BenchmarkInstances";
    public const string Table_bfile_student_holder = "BFileStudents";
    public const string BaseTable_SB_Benchmarks = "SB_Benchmarks";
    public const string BaseTable_student_sb_forms = "student_sb_forms";
    public const string Table_Static_BilingualEslCodes_WI = "static_bilingualeslcodes_wi";
    public const string Table_Static_BilingualEslCodes_RalvoBex_WI = "static_bilingualeslcodes_ralvobex_wi";
    /// <summary>
    /// Table_Buildings and BaseTable_Buildings on the next line hold the same "static_buildings"
    /// string, so either constant reaches the same table.
    /// </summary>
    public const string Table_Buildings = "static_buildings";
    public const string BaseTable_Buildings = "static_buildings";
    public const string Table_District = "static_district";
    public const string Table_District_Hybrid = "static_district_hybrid";
    public const string Table_Building_Settings = "building_settings";
    public const string Table_Building_AlternativeStatus_RalvoBex_NE = "building_settings_AlternativeStatus_RalvoBex_NE";
    public const string Table_Building_UngradedDetail_RalvoBex_NE = "building_settings_UngradedDetail_RalvoBex_NE";
    public const string Table_Static_ClassroomTypeCodes_WI = "static_classroomtype_wi";
    /// <summary>
    /// Same string as Table.Courses in the nested class above; the two are interchangeable in
    /// callers.
    /// </summary>
    public const string BaseTable_Courses = "Courses";
    public const string BaseTable_CourseSections = "CourseSections";
    public const string BaseTable_CourseSectionsDays = "CourseSectionsDays";
    public const string BaseTable_CourseSectionsPeriods = "CourseSectionsPeriods";
    public const string BaseTable_CourseSectionsTerms = "CourseSectionsTerms";
    public const string Table_CourseCareerPathways_WI = "CourseCareerPathways_WI";
    public const string Table_CourseEarlyEducationCurriculum_MN = "CourseEarlyEducationCurriculum_MN";
    public const string Table_CourseEarlyEducationAssessment_MN = "CourseEarlyEducationAssessment_MN";
    public const string Table_CourseEarlyEducationPrograms_MN = "CourseEarlyEducationPrograms_MN";
    public const string Table_CourseEarlyEducationStandards_MN = "CourseEarlyEducationStandards_MN";
    public const string Table_CourseEarlyEducationInstructionalApproach_MN = "CourseEarlyEducationInstructionalApproach_MN";
    public const string Table_CourseEarlyEducationSiteBasedInitiatives_MN = "CourseEarlyEducationSiteBasedInitiatives_MN";
    /// <summary>
    /// Here the _old constant is declared before its current twin rather than after it; the two
    /// strings are identical.
    /// </summary>
    public const string BaseTable_CourseOrigination_IA_old = "static_CourseOrigination_IA";
    public const string Table_CourseOrigination_IA = "static_CourseOrigination_IA";
    public const string Table_Static_Course_EmbeddedWorkBasedLearning_IA = "static_embeddedWorkBasedLearning_IA";
    /// <summary>
    /// This _old string and Table_AccreditationProgramArea_IA on the next line differ only in
    /// letter case. On a MySQL server whose table names are case-sensitive they name two different
    /// tables; on one that folds table names to a single case they name the same table.
    /// </summary>
    public const string BaseTable_AccreditationProgramArea_IA_old = "static_AccreditationProgramArea_IA";
    public const string Table_AccreditationProgramArea_IA = "static_accreditationprogramarea_ia";
    public const string Table_CourseLevelCodes_MN = "static_CourseLevelCodes_MN";
    public const string Table_Static_CourseDeliveryMethodCodes_IA = "static_CourseDeliveryMethodCodes_IA";
    public const string Table_Static_CourseDeliveryModelCodes_NE = "static_CourseDeliveryModelCodes_NE";
    public const string Table_Static_CourseSectionInstructionalDeliveryModes_MN = "static_CourseSectionInstructionalDeliveryModes_MN";
    public const string Table_Static_CourseInstructionMethodCodes_MN = "static_CourseSectionInstructionMethodCodes_MN";
    public const string Table_Static_CourseInstructionMediumCodes_WI = "static_CourseSectionInstructionMediumCodes_WI";
    public const string Table_Static_RalvobexToCwcsCourseCodeCrosswalk_WI = "static_RalvobexToCwcsCourseCodeCrosswalk";
    public const string Table_Static_RalvobexCourses = "static_RalvobexCourses";
    public const string Table_Static_RalvobexCourses_MN = "static_RalvobexCourses_MN";
    public const string Table_Static_MCCC_Courses = "static_MCCC_Courses";
    public const string Table_Static_CourseSubjectAreaCodes_MN = "static_SubjectAreaCodes_MN";
    public const string Table_Static_CourseRecordTypeCodes_MN = "static_CourseRecordTypeCodes_MN";
    public const string BaseTable_EndingDays = "EndingDays";
    public const string Table_CompletedTermCodes_WI = "static_completedtermcodes_wi";
    public const string Table_CompletionStatus_WI = "static_completionstatus_WI";
    public const string Table_CwcsGradeEarned_WI = "static_cwcsgradeearned_WI";
    public const string Table_CredentialCodes_WI = "static_credentialcodes_WI";
    public const string Table_CrisisEvents = "CrisisEvents";
    public const string Table_Static_CrisisEventTypes_NE = "static_crisis_event_types_NE";
    public const string Table_Static_CrisisEventTypes_MN = "static_crisis_event_types_MN";
    public const string BaseTable_CustomFields_TableListing = "CustomFields_TableListing";
    public const string BaseTable_DayNames = "DayNames";
    public const string BaseTable_Students_DayNumbers_View = "students_daynumbers_view";
    public const string BaseTable_LoadDayNamesTable_sp = "LoadDayNamesTable_sp";
    public const string BaseTable_Communication = "Communication";
    public const string BaseTable_IncomingCommunication = "IncomingCommunication";
    public const string BaseTable_Consequences = "Consequences";
    public const string BaseTable_Violations = "Violations";
    public const string BaseTable_Discipline = "Discipline";
    public const string Table_DisciplineUnknownOffender = "Discipline_UnknownOffender";
    public const string BaseTable_IncomingDisciplineReferrals = "IncomingDisciplineReferrals";
    public const string Table_Discipline_Victims = "discipline_victims";
    public const string Table_Discipline_Action_Nonexclusionary_Discipline_DIRS = "discipline_action_nonexclusionary_discipline_DIRS";
    public const string Table_Discipline_Weapons = "discipline_weapons";
    public const string Table_DisciplineRecordComments = "DisciplineRecordComments";
    public const string Table_DisciplineBehavior_RalvoBex_NE = "static_discipline_behavior_ralvobex";
    public const string Table_DisciplineBehavior_RalvoBex_WI = "static_discipline_behavior_ralvobex_wi";
    public const string Table_DisciplineBehavior_DIRS_MN = "static_discipline_behavior_dirs_mn";
    /// <summary>
    /// The same string is held again by BaseTable_DisciplineProblemBehavior two lines down, while
    /// the _XX string on the next line names a separate table.
    /// </summary>
    public const string Table_DisciplineProblemBehavior = "static_discipline_problem_behavior";
    public const string Table_DisciplineProblemBehavior_XX = "static_discipline_problem_behavior_xx";
    public const string BaseTable_DisciplineProblemBehavior = "static_discipline_problem_behavior";
    public const string Table_DisciplineAction_RalvoBex_NE = "static_discipline_action_ralvobex";
    public const string Table_DisciplineAction_RalvoBex_WI = "static_discipline_action_ralvobex_wi";
    public const string Table_DisciplineAction_DIRS_MN = "static_discipline_action_dirs_mn";
    public const string Table_DisciplineActionTaken = "static_discipline_action_taken";
    public const string Table_DisciplineActionTaken_XX = "static_discipline_action_taken_xx";
    public const string Table_DisciplineExpulsionZeroTolerance = "static_discipline_expulsion_zero_tolerance_type";
    public const string Table_DisciplineIncidentLocation = "static_discipline_incident_location";
    public const string Table_DisciplineIncidentLocation_RalvoBex = "static_discipline_incident_location_ralvobex";
    public const string Table_DisciplineIncidentLocation_DIRS_MN = "static_discipline_incident_location_dirs_mn";
    public const string Table_DisciplineInstructionalFormat = "static_discipline_instructional_format";
    public const string Table_DisciplineMotivation = "static_discipline_motiviation";
    public const string Table_DisciplineSeclusionRestraint = "static_discipline_seclusion_restraint_type";
    public const string Table_DisciplineSeverity = "static_discipline_severity";
    public const string Table_DisciplineWeaponActivityType_DIRS_MN = "static_discipline_weapon_activity_type_dirs_mn";
    public const string Table_DisciplineCost_DIRS_MN = "static_discipline_cost_dirs_mn";
    public const string Table_DisciplineDrugType_DIRS_MN = "static_discipline_drug_type_dirs_mn";
    public const string Table_DisciplineBullyingHarassmentType_DIRS_MN = "static_discipline_bullying_harassment_type_dirs_mn";
    public const string Table_DisciplineEducationalSetting_DIRS_MN = "static_discipline_educational_setting_dirs_mn";
    public const string Table_DisciplineNonExclusionaryDisciplineType_DIRS_MN = "static_discipline_nonexclusionary_discipline_type_dirs_mn";
    public const string Table_DisciplineOffenderActivityType_DIRS_MN = "static_discipline_offender_activity_type_dirs_mn";
    public const string Table_DisciplineOffenseType_DIRS_MN = "static_discipline_offense_type_dirs_mn";
    public const string Table_DisciplineReasonableForceAgent_DIRS_MN = "static_discipline_reasonable_force_agent_dirs_mn";
    public const string Table_DisciplineVictimType_DIRS_MN = "static_discipline_victim_type_dirs_mn";
    /// <summary>
    /// BaseTable_WeaponTypes_IA further down holds this same "static_weapontypes_ia" string, so the
    /// discipline constant and that constant reach one table.
    /// </summary>
    public const string Table_DisciplineWeaponTypes_IA = "static_weapontypes_ia";
    public const string Table_DisciplineWeaponTypes_RalvoBex_NE = "static_weapontypes_ralvobex";
    public const string Table_DisciplineWeaponTypes_DIRS_MN = "static_discipline_weapon_type_dirs_mn";
    public const string Table_DisciplineRestraintCategory_RalvoBex_NE = "static_restraint_category_ralvobex_ne";
    public const string Table_DisciplineRestraintCategories = "DisciplineRestraintCategories";
    public const string Table_DisciplineEmergencyExclusionReason_RalvoBex_NE = "static_emergency_exclusion_reason_ralvobex_ne";
    public const string Table_EarlyEducation_MN = "earlyeducation_mn";
    /// <summary>
    /// Each EarlyEducation _old constant in this pair of pairs holds exactly the string of the
    /// Table_ constant that follows it: assessment here and curriculum two lines down.
    /// </summary>
    public const string BaseTable_Static_EarlyEducationAssessment_MN_old = "static_earlyeducationassessment_mn";
    public const string Table_Static_EarlyEducationAssessment_MN = "static_earlyeducationassessment_mn";
    public const string BaseTable_Static_EarlyEducationCurriculum_MN_old = "static_earlyeducationcurriculum_mn";
    public const string Table_Static_EarlyEducationCurriculum_MN = "static_earlyeducationcurriculum_mn";
    public const string Table_Static_EarlyEducationImplementationStatus_MN = "static_earlyeducationimplementationstatus_mn";
    public const string Table_Static_EarlyEducationInstructionalApproach_MN = "static_earlyeducationinstructionalapproach_mn";
    public const string Table_Static_EarlyEducationLocationCode_MN = "static_earlyeducationlocation_mn";
    public const string Table_Static_EarlyEducationProgramType_MN = "static_earlyeducationprogramtype_mn";
    public const string Table_Static_EarlyEducationSiteBasedInitiatives_MN = "static_earlyeducationsitebasedinitiatives_mn";
    public const string Table_Static_EarlyEducationStandardCodes_MN = "static_earlyeducationstandards_mn";
    public const string Table_Static_EarlyEducationProgramName_MN = "static_earlyeducationprogramname_mn";
    public const string Table_Static_EarlyEducationFeeStatus_MN = "static_earlyeducationfeestatus_mn";
    public const string Table_Static_EarlyEducationReasonExited_MN = "static_earlyeducationreasonexited_mn";
    public const string Table_Static_EarlyEducationFundingSource_MN = "static_earlyeducationfundingsource_mn";
    public const string Table_Static_EarlyEducationEmploymentStatus_MN = "static_earlyeducationemploymentstatus_mn";
    public const string Table_Static_EarlyEducationClassroomParticipationType_MN = "static_earlyeducationclassroomparticipationtype_mn";
    public const string Table_Static_EarlyEducationProgramServiceOrProgramReferredFrom_MN = "static_earlyeducationserviceorprogramreferredfrom_mn";
    public const string Table_Static_EarlyEducationProgramServiceOrProgramReferredTo_MN = "static_earlyeducationserviceorprogramreferredto_mn";
    public const string Table_Static_DualEnrollmentCreditCodes_WI = "static_dualenrollmentcreditcodes_wi";
    public const string Table_Static_DualEnrollmentCreditCodes_NE = "static_dualenrollmentcreditcodes_ne";
    public const string Table_EconomicIndicator_MN = "static_economicindicator_mn";
    public const string Table_EducationBackground_SIF = "static_educationbackground_sif";
    public const string Table_EducationalEnvironment_WI = "static_educationalenvironment_wi";
    public const string Table_EllServedCodes_WI = "static_ellservedcodes_WI";
    public const string Table_LiepInstructionalProgram_IA = "static_instructionalprograms_ia";
    public const string Table_LepDuration_NE = "static_lepduration_ne";
    public const string Table_EnglishLearnerStatus_NE = "static_englishLearnerStatus_NE";
    public const string Table_Static_EnglishProficiencyCodes_WI = "static_englishproficiency_wi";
    /// <summary>
    /// The string callers get from this constant is "EnrollmentHistoryV3", not the bare
    /// "EnrollmentHistory" its name suggests. Year or building prefixes from the Get…Tablename
    /// helpers are added in front of that full string, so ("1920", 5) would give
    /// "005_1920_EnrollmentHistoryV3".
    /// </summary>
    public const string BaseTable_EnrollmentHistory = "EnrollmentHistoryV3";
    /// <summary>
    /// Table_EnrollmentHistory_WI and BaseTable_EnrollmentHistory_WI on the next line hold the same
    /// string. The _NE and _IL strings that follow are separate names.
    /// </summary>
    public const string Table_EnrollmentHistory_WI = "EnrollmentHistory_WI";
    public const string BaseTable_EnrollmentHistory_WI = "EnrollmentHistory_WI";
    public const string BaseTable_EnrollmentHistory_NE = "EnrollmentHistory_NE";
    public const string BaseTable_EnrollmentHistory_IL = "EnrollmentHistory_IL";
    public const string Table_EnrollmentTypes_WI = "static_enrollmenttypes_wi";
    public const string Table_EnrollmentTypes_RalvoBex_WI = "static_enrollmenttypes_ralvobex_wi";
    public const string Table_EquivalencyCodes_WI = "static_equivalencycodes_wi";
    public const string BaseTable_Food_Service_Menus = "Food_Service_Menus";
    public const string BaseTable_ContactLunchBalanceView = "ContactLunchBalance_View";
    public const string BaseTable_ContactLunchBalanceStudentsView = "ContactLunchBalanceStudents_View";
    public const string BaseTable_FamilyLunchBalanceView = "FamilyLunchBalance_View";
    public const string BaseTable_ContactLunchTrans = "ContactLunchTransactions";
    public const string Table_Contacts = "Contacts";
    public const string Table_ContactTypes = "static_contacttypes";
    public const string Table_Contacts_Phones = "ContactsPhones";
    public const string Table_PhoneTypes = "static_phonetypes";
    public const string Table_OldAddreses = "OldAddresses";
    public const string Table_Incoming_Contact_Submissions = "IncomingContactSubmissions";
    public const string Table_Incoming_Emergency_Contact_Submissions = "IncomingEmergencyContactSubmissions";
    public const string BaseTable_ContactsAlertConfigurationGrading = "ContactsAlertConfigurationGrading";
    public const string BaseTable_ContactsAlertConfigurationAttendance = "ContactsAlertConfigurationAttendance";
    public const string BaseTable_ContactsAlertConfigurationMissingScores = "ContactsAlertConfigurationMissingScores";
    public const string BaseTable_ContactsAlertConfigurationLunchBalance = "ContactsAlertConfigurationLunchBalance";
    public const string BaseTable_StudentsAlertConfigurationGrading = "StudentsAlertConfigurationGrading";
    public const string BaseTable_StudentsAlertConfigurationAttendance = "StudentsAlertConfigurationAttendance";
    public const string BaseTable_StudentsAlertConfigurationMissingScores = "StudentsAlertConfigurationMissingScores";
    public const string BaseTable_StudentsAlertConfigurationLunchBalance = "StudentsAlertConfigurationLunchBalance";
    public const string BaseTable_ContactForms = "ContactForms";
    public const string BaseTable_ContactFormsContacts = "ContactFormsContacts";
    public const string BaseTable_ContactFormSignatures = "ContactFormSignatures";
    public const string BaseTable_Forms = "Forms";
    public const string BaseTable_FormSignatures = "FormSignatures";
    public const string BaseTable_EmailQueue = "EmailQueue";
    public const string Table_EmailTypes = "static_emailtypes";
    public const string Table_Email_Report_Preferences = "email_report_preferences";
    public const string BaseTable_Fees = "Fees";
    public const string BaseTable_StudentFeeTrans = "StudentFeeTransactions";
    public const string BaseTable_ContactFeeTrans = "ContactFeeTransactions";
    public const string BaseTable_CourseFees = "CourseFees";
    public const string BaseTable_StudentFees = "StudentFees";
    public const string BaseTable_ContactFees = "ContactFees";
    public const string BaseTable_StudentFeeBalanceView = "StudentFeeBalance_View";
    public const string BaseTable_ContactFeeBalanceView = "ContactFeeBalance_View";
    public const string BaseTable_ContactFeeBalanceStudentsView = "ContactFeeBalanceStudents_View";
    public const string BaseTable_FamilyFeeBalanceView = "FamilyFeeBalance_View";
    public const string BaseTable_ContactFeePayments = "ContactFeePayments";
    public const string BaseTable_StudentFeePayments = "StudentFeePayments";
    public const string BaseTable_Fees_Accounts = "Fees_Accounts";
    public const string Table_Foster_Care_IA = "static_enrollmentfostercarecodes_ia";
    public const string Table_Kindergartengroups = "static_kindergartengroups";
    public const string Table_GradeLevelPlacementCodes_IA = "Static_GradeLevelPlacementCodes_IA";
    public const string Table_GradeLevelPlacementCodes_NE = "Static_GradeLevelPlacementCodes_NE";
    public const string Table_GradeLevelPlacementCodes_WI = "Static_GradeLevelPlacementCodes_WI";
    public const string Table_KindergartenLiteracySubtestIDs = "Static_KindergartenLiteracySubtestIDs";
    /// <summary>
    /// The Gradebook_ strings from here on use mixed case and underscores. Three of them are
    /// year-prefixed search texts for the truncation routines at the end of this class:
    /// MissingScores_Publish, ProgressReports_Temp and ProgressReports_Publish.
    /// </summary>
    public const string BaseTable_GradebookAssignments = "Gradebook_Assignments";
    public const string BaseTable_GradebookCategories = "Gradebook_Categories";
    public const string BaseTable_GradebookCourses = "Gradebook_Courses";
    public const string BaseTable_GradebookGradeCutoffs = "Gradebook_GradeCutoffs";
    public const string BaseTable_GradebookGrades = "Gradebook_Grades";
    public const string BaseTable_GradebookLessonPlans = "Gradebook_LessonPlans";
    /// <summary>
    /// TruncatePublishTables prefixes this with a year tag and truncates every table whose name
    /// contains the result. For 2019 the search text is "1920_Gradebook_MissingScores_Publish".
    /// </summary>
    public const string BaseTable_GradebookMissingScoresPublish = "Gradebook_MissingScores_Publish";
    public const string BaseTable_GradebookScores = "Gradebook_Scores";
    public const string BaseTable_GradebookTeacherComments = "Gradebook_TeacherComments";
    public const string BaseTable_GradebookPreferences = "Gradebook_TeacherPreferences";
    public const string BaseTable_GradebookSeatingCharts = "Gradebook_SeatingCharts";
    /// <summary>
    /// "Gradebook_SeatingChartsV2" and "Gradebook_SeatingCharts" on the line above are different
    /// strings, so they name two tables.
    /// </summary>
    public const string BaseTable_GradebookSeatingChartsV2 = "Gradebook_SeatingChartsV2";
    public const string BaseTable_GradebookGradeCalculation = "Gradebook_GradeCalculation";
    public const string BaseTable_GradebookProgressReports = "Gradebook_ProgressReports";
    public const string BaseTable_GradebookProgressReportsOffice = "Gradebook_ProgressReports_Office";
    /// <summary>
    /// TruncateTempTables searches last in each year for this string with the year tag in front,
    /// for example "1920_Gradebook_ProgressReports_Temp", and truncates every matching table.
    /// </summary>
    public const string BaseTable_GradebookProgressReportsTemp = "Gradebook_ProgressReports_Temp";
    /// <summary>
    /// TruncatePublishTables searches for this string with the year tag in front, after the
    /// MissingScores_Publish search for the same year, and truncates each match.
    /// </summary>
    public const string BaseTable_GradebookProgressReportsPublish = "Gradebook_ProgressReports_Publish";
    public const string BaseTable_GradebookProgressReportCourseStudents = "Gradebook_ProgressReport_CourseStudents";
    public const string BaseTable_GradebookProgressReportAdditionalComments = "Gradebook_ProgressReport_AdditionalComments";
    public const string BaseTable_GradebookProgressReportComments = "Gradebook_ProgressReport_Comments";
    public const string BaseTable_Gradebook_SB_BenchmarkResults = "Gradebook_SB_BenchmarkResults";
    public const string BaseTable_Gradebook_SB_StandardResults = "Gradebook_SB_StandardResults";
    public const string BaseTable_Gradebook_SB_BenchmarkCalculation = "Gradebook_SB_BenchmarkCalculation";
    public const string BaseTable_Gradebook_ClassRoomNews = "Gradebook_ClassRoomNews";
    public const string BaseTable_Gradebook_Publish_Course_Comments = "Gradebook_Publish_Course_comments";
    public const string BaseTable_IncomingGrades = "IncomingGrades";
    public const string BaseTable_IncomingGradesAcceptance = "IncomingGradesAcceptance";
    /// <summary>
    /// TruncateTempTables searches for "yyYY_EmailReportCards_Temp", for instance
    /// "1920_EmailReportCards_Temp". That text does not occur inside the mid-term string on the
    /// next line, because after "EmailReportCards" one continues with "_Temp" and the other with
    /// "MidTerm".
    /// </summary>
    public const string BaseTable_EmailReportCardsTemp = "EmailReportCards_Temp"; //wi
    /// <summary>
    /// Searched by TruncateTempTables, with the year tag in front, just before the plain
    /// report-card string.
    /// </summary>
    public const string BaseTable_EmailReportCardsMidTermTemp = "EmailReportCardsMidTerm_Temp"; //wi
    /// <summary>
    /// TruncateTempTables searches for this string first in each year, with the year tag in front.
    /// </summary>
    public const string BaseTable_EmailDisciplineReportsTemp = "EmailDisciplineReports_Temp";
    /// <summary>
    /// TruncateTempTables searches for this string fourth in each year, with the year tag in front.
    /// </summary>
    public const string BaseTable_EmailSchedulesTemp = "EmailSchedules_Temp";
    public const string BaseTable_EmailCommunicationReportsTemp = "EmailCommunicationReports_Temp";   //wi
    public const string Table_GradebookGradeTerms = "static_gradebook_gradeterms";
    public const string Table_CwcsGradeScale = "Static_CwcsGradeScale";
    public const string Table_HealthHistory = "HealthHistory";
    public const string Table_HealthHistoryCodes = "static_healthhistorycodes";
    public const string Table_HealthHistorySubSelections = "static_healthhistorysubselections";
    public const string Table_HealthHistoryPrefs = "HealthHistoryPreferences";
    public const string Table_HealthAccessibility = "healthaccessibility";
    public const string Table_HealthNotes = "HealthNotes";
    public const string Table_HomelessTypes = "static_homelesstypes";
    public const string Table_HomelessTypes_IA = "static_homelesstypes_ia";
    public const string Table_Standards_Narratives = "Standards_Narratives";
    public const string Table_Standards_High = "Standards_High";
    public const string Table_IEPLevels_IA = "static_ieplevels_ia";
    public const string Table_Immunizations = "Immunizations";
    public const string Table_Immunization_codes = "static_immunizations";
    public const string Table_Immunization_compliance_groups = "static_immunizationcompliancegroups";
    public const string Table_Immunizationexemptioncodes = "static_immunizationexemptioncodes";
    public const string Table_Immunization_dosage_codes = "static_immunizationdosagecodes";
    public const string Table_Immunization_Group_Membership = "static_immunizationgroupmembership";
    public const string Table_Vaccine_Codes_IRIS = "static_vaccine_codes_IRIS";
    public const string Table_Vaccine_Codes_WIR2 = "static_vaccine_codes_WIR2";
    public const string BaseTable_Incidents_WI = "Incidents_WI";
    public const string Table_IncidentTypes_WI = "static_incidenttypes_WI";
    public const string Table_ImmigrantIndicatorTypes = "static_immigrantIndicatorTypes";
    public const string Table_ImplementationStatus_RalvoBex = "static_implementationStatus_RalvoBex";
    public const string BaseTable_Integrations = "Integrations";
    public const string BaseTable_Responsibility_JointPowers_MN = "responsibility_JointPowers_MN";
    public const string Table_List_Reports = "ListReports";
    public const string Table_List_Report_Details = "ListReportDetails";
    public const string Table_StudentListCategory = "static_studentlistcategory";
    public const string Table_StudentListCategoryItems = "static_studentlistcategoryitems";
    public const string BaseTable_StudentListItems = "static_studentlistitems";
    public const string Table_Learning_Year_Programs_MN = "LearningYearProgram_MN";
    public const string BaseTable_Staff_Licensed = "Staff_Licensed";
    public const string BaseTable_Staff_Nonlicensed = "Staff_Nonlicensed";
    public const string Table_LunchPOSAllowedAlaCartes = "LunchPOSAllowedAlaCartes";
    public const string Table_LunchPOSSettings = "LunchPOSSettings";
    public const string BaseTable_CashAccounts = "CashAccounts";
    public const string BaseTable_StudentLunchTrans = "StudentLunchTransactions";
    public const string BaseTable_StudentLunchTransDetail = "StudentLunchTransactionsDetail";
    public const string Table_Static_StudentLunch = "static_lunchstatus";
    public const string Table_Static_LunchEligibilityNotificationReasons = "static_lunch_eligibility_notification_reasons";
    public const string BaseTable_Marss = "Marss";
    public const string Table_Static_Marss_Status_End_Codes = "static_marss_status_end_codes";
    public const string Table_Standards_Results_Types = "static_standards_resulttypes";
    public const string Table_Standards_Proficiency_Types = "static_standards_proficiencytypes";
    public const string Table_Static_marssgradelevels = "static_marssgradelevels";
    public const string Table_Static_GradeLevels = "static_gradelevels";
    public const string BaseTable_MealPrices_AlaCarteDefs = "MealPrices_AlaCarteDefs";
    public const string BaseTable_MealPrices_MealDefs = "MealPrices_MealDefs";
    public const string BaseTable_MealPrices_PricingGroups = "MealPrices_PricingGroups";
    public const string BaseTable_MealsApplications = "meals_applications";
    public const string BaseTable_MealsApplicationsChildren = "meals_applications_children";
    public const string BaseTable_MealsApplicationsAdults = "meals_applications_adults";
    public const string BaseTable_StudentMedicalEmergencyPlans = "student_medical_emergency_plans";
    public const string BaseTable_StudentIndividualHealthPlans = "student_individual_health_plans";
    public const string BaseTable_StudentHealthForms = "student_health_forms";
    public const string Table_Static_HealthFormType = "static_health_form_type";
    public const string BaseTable_StudentMedications = "student_medications";
    public const string BaseTable_StudentMedAppointments = "studentmedicationappointments";
    public const string BaseTable_StudentMedDailyAppointments = "studentmedicationdailyappointments";
    public const string BaseTable_StudentMedTrans = "studentmedicationtransactions";
    public const string Table_Static_Medications = "static_medications";
    public const string Table_Static_MedAppointmentActions = "static_medappointmentactions";
    public const string Table_Static_MedTransactionTypes = "static_medtransactiontypes";
    public const string Table_Medications_UserDefined = "medications_user_defined";
    public const string Table_Static_MilitaryConnectedStatus_IA = "static_militaryconnectedstatuscodes_ia";
    public const string Table_Static_ModifiedTermCodes_WI = "static_modifiedtermcodes_wi";
    public const string Table_PayerTypeCodes_WI = "static_payertypecodes_WI";
    public const string BaseTable_PeriodAttendance = "PeriodAttendance";
    public const string BaseTable_PeriodAttendance_FormLetterConfiguration = "periodattendance_formletterconfiguration";
    public const string BaseTable_incoming_peratt_hotline = "incoming_peratt_hotline";
    public const string BaseTable_PerkinsCodes = "PerkinsCodes";
    public const string Table_PerkinsProgramCodes = "static_perkinsprogramcodes";
    public const string BaseTable_PerkinsCourseCodes = "static_perkinscoursecodes";
    public const string Table_PerkinsTechnicalSkillsAssessments = "static_PerkinsTechnicalSkillsAssessments";
    public const string Table_PostGraduationPlan_IA = "static_postgraduationplan_ia";
    public const string Table_PostGraduationLocation_IA = "static_postgraduationlocation_ia";
    public const string Table_PostGraduateActivity_NE = "static_postgraduateactivity_ne";
    public const string Table_PostGraduateActivityDetermination_NE = "static_postgraduateactivitydetermination_ne";
    public const string Table_PreschoolAttendance = "static_preschool_attendance_ia";
    /// <summary>
    /// This holds the same string as Table_PreschoolAttendance on the line above.
    /// </summary>
    public const string BaseTable_PreschoolAttendance_old = "static_preschool_attendance_ia";
    public const string Table_PrimaryDisabilityCodes_RalvoBex = "static_primarydisCodes_RalvoBex";
    public const string Table_PrimaryDisabilityCodes_IA = "static_primarydisCodes_IA";
    public const string Table_PrimaryDisabilityCodes_MN = "static_primarydisCodes_MN";
    public const string Table_PrimaryDisabilityCodes_NE = "static_primarydisCodes_NE";
    public const string Table_PrimaryDisabilityCodes_WI = "static_primarydisCodes_WI";
    /// <summary>
    /// This repeats the string of Table_PrimaryDisabilityCodes_WI on the line above. The other
    /// PrimaryDisabilityCodes strings differ only in their endings and have no _old twins here.
    /// </summary>
    public const string BaseTable_PrimaryDisabilityCodes_WI_old = "static_primarydisCodes_WI";
    public const string Table_PrimaryDisabilityCodes_Other = "static_primarydisCodes_Other";
    /// <summary>
    /// The string "1617_Privs" has the shape GetAYearTablename gives for base "Privs" and year tag
    /// "1617", but here it is written out as a fixed name. It also differs in case from "privs" on
    /// the next line.
    /// </summary>
    public const string Table_PrivilegesOld = "1617_Privs";
    public const string Table_Privileges = "privs";
    public const string Table_ProgramHistory = "ProgramHistory";
    public const string Table_Programs_IA = "static_programs_ia";
    public const string Table_SubjectAreas_SCED_IA = "static_subject_areas_sced_ia";
    public const string Table_WorkBasedLearning_Experience_IA = "static_work_based_learning_experience_ia";
    public const string Table_STEMProgramCodes_Experience_IA = "static_stem_program_codes_ia";
    public const string Table_Programs_WI_RalvoBex = "static_programs_ralvobex";
    public const string Table_Programs_NE_RalvoBex = "static_programs_ralvobex_ne";
    public const string Table_Programs_MN_RalvoBex = "static_programs_ralvobex_mn";
    public const string Table_Programs_IndustryRecognizedCredentialCategories_IA = "static_programs_industryRecognizedCredentialCategories_ia";
    public const string Table_Programs_IndustryRecognizedCredentials_IA = "static_programs_industryRecognizedCredentials_ia";
    public const string Table_Programs_Rule18Location_NE_RalvoBex = "static_programs_rule18Location_ralvobex_ne";
    public const string Table_Programs_SAAP_MN_RalvoBex = "static_programs_saap_ralvobex_mn";
    public const string Table_Programs_GiftedTalentedParticipation_MN_RalvoBex = "static_programs_gifted_talented_participation_ralvobex_mn";
    public const string Table_Programs_PreschoolScreener_MN_RalvoBex = "static_programs_preschool_screener_ralvobex_mn";
    public const string Table_Programs_PreschoolScreeningExitStatusMN_RalvoBex = "static_programs_preschool_screening_exit_status_ralvobex_mn";
    public const string Table_Programs_CTE_CareerEducationProgram_WI_RalvoBex = "static_programs_cte_careerEducationProgram_ralvobex_wi";
    public const string Table_Programs_CTE_CareerPathway_WI_RalvoBex = "static_programs_cte_careerPathway_ralvobex_wi";
    public const string Table_Programs_CTE_CareerPathway_NE_RalvoBex = "static_programs_cte_careerPathway_ralvobex_ne";
    public const string Table_Programs_CTE_CareerPathwayStatus_WI = "static_Programs_CTE_careerPathwayStatus_WI";
    public const string Table_Programs_CTE_CertificatedProgramStatus_WI = "static_Programs_CTE_certificatedProgramStatus_WI";
    public const string Table_Programs_CTE_ProgramAreas_WI = "static_Programs_CTE_programAreas_WI";
    public const string Table_Programs_CTE_IacCodes_WI = "static_Programs_CTE_iacCodes_WI";
    public const string Table_Programs_CTE_IacCodesToCareerPathwayCrosswalk_WI = "static_Programs_CTE_IacCodesToCareerPathwayCrosswalk_WI";
    public const string Table_Programs_CTE_IacCodesToCareerPathwayCrosswalkV2_WI = "static_Programs_CTE_IacCodesToCareerPathwayCrosswalkV2_WI";
    public const string Table_Programs_CTE_TechnicalSkillsAttainment_NE_RalvoBex = "static_programs_cte_technicalSkillsAttainment_ralvobex_ne";
    public const string Table_Programs_CTE_ParticipationLevel_NE_RalvoBex = "static_programs_cte_participationLevel_ralvobex_ne";
    public const string Table_Programs_EE_EarlyLearningSetting_NE_RalvoBex = "static_programs_ee_earlyLearningSetting_ralvobex_ne";
    public const string Table_Programs_Homeless_PrimaryNightTimeResidence_MN_RalvoBex = "static_programs_homeless_primaryNightTimeResidence_ralvobex_mn";
    public const string Table_Programs_Homeless_PrimaryNightTimeResidence_NE_RalvoBex = "static_programs_homeless_primaryNightTimeResidence_ralvobex_ne";
    public const string Table_Programs_Homeless_PrimaryNightTimeResidence_WI_RalvoBex = "static_programs_homeless_primaryNightTimeResidence_ralvobex_wi";
    public const string Table_Programs_TitleI_Service_NE_RalvoBex = "static_programs_titleI_service_ralvobex_ne";
    public const string Table_Programs_TitleI_PartAParticipant_NE_RalvoBex = "static_programs_titleI_partA_ralvobex_ne";
    public const string Table_Programs_ReasonExited_NE_RalvoBex = "static_programs_reason_exited_ralvobex_ne";
    public const string Table_Programs_LIEP_Monitored_RalvoBex = "static_programs_liep_monitored_ralvobex_WI";
    public const string Table_NeglectedOrDelinquentServices = "neglected_or_delinquent_services";
    public const string Table_Student_TitleI_Services = "student_titleI_services";
    public const string Table_Programs_NeglectedOrDelinquentPrograms_RalvoBex = "static_programs_neglected_or_delinquent_programs_ralvobex_MN";
    public const string Table_Programs_NeglectedOrDelinquentProgramOutcomes_RalvoBex = "static_programs_neglected_or_delinquent_program_outcomes_ralvobex_MN";
    public const string Table_Programs_NeglectedOrDelinquentProgramProgress_RalvoBex = "static_programs_neglected_or_delinquent_program_progress_ralvobex_MN";
    public const string Table_Programs_NeglectedOrDelinquentProgramServices_RalvoBex = "static_programs_neglected_or_delinquent_program_services_ralvobex_MN";
    public const string Table_Programs_LIEP_LanguageInstructionProgram_WI_RalvoBex = "static_programs_liep_languageInstructionProgram_ralvobex_WI";
    public const string Table_Programs_LIEP_ProgramServices_WI_RalvoBex = "static_programs_liep_programServices_ralvobex_WI";
    public const string Table_Ralvobex_Modality_of_Learning_Programs = "ralvobex_modality_of_learning_program_defs";
    public const string BaseTable_ProgramFacts = "ProgramsFact";
    public const string Table_Static_ProgramsFactParticipation_NE = "static_programsfactparticipationcodes";
    public const string Table_Static_ProgramsFactTechSkills_NE = "static_programsfacttechskillscodes";
    public const string Table_ProgramScheduleCodes_WI = "static_programschedulecodes_WI";
    public const string Table_PromotionCodes_WI = "static_PromotionCodes_WI";
    /// <summary>
    /// TruncatePurchTables searches for this string with the year tag in front, for example
    /// "1920_PurchBreakfast", before searching for the lunch string on the next line.
    /// </summary>
    public const string BaseTable_PurchBreakfast = "PurchBreakfast";
    /// <summary>
    /// TruncatePurchTables searches for this string second in each year, with the year tag in
    /// front, for example "1920_PurchLunch".
    /// </summary>
    public const string BaseTable_PurchLunch = "PurchLunch";
    public const string Table_RaceComboCodes_wi = "static_racecodes_wi";
    public const string Table_RaceComboCodes_ne = "static_racecodes_ne";
    /// <summary>
    /// The string ends in "_mn", while Table_AncestryEthnicOriginCodes on the next line has no
    /// ending at all, so these two constants name different tables.
    /// </summary>
    public const string Table_AncestryEthnicOriginCodes_mn_old = "static_ancestryEthnicOriginCodes_mn";
    public const string Table_AncestryEthnicOriginCodes = "static_ancestryEthnicOriginCodes";
    public const string Table_TribalAffiliationCodes = "static_tribalAffiliationCodes";
    public const string Table_AncestryEthnicOrigin = "ancestryEthnicOrigin";
    public const string Table_TribalAffiliation = "tribalAffiliation";
    public const string Table_ReasonOutOfDistrict_wi = "static_reasonoutofdistrictcodes_wi";
    public const string Table_RelationshipToStudent_SIF = "static_relationshiptostudent_sif";
    public const string BaseTable_Removals = "Removals";
    public const string BaseTable_Removals_WI = "Removals_WI";
    public const string Table_RemovalTypes_WI = "static_removaltypes_WI";
    /// <summary>
    /// Each RemovalTypes and RemovalReasons Table_ constant in these four lines is repeated exactly
    /// by the _old constant right after it.
    /// </summary>
    public const string Table_RemovalTypes_IA = "static_RemovalTypes_IA";
    public const string BaseTable_RemovalTypes_IA_old = "static_RemovalTypes_IA";
    public const string Table_RemovalReasons_IA = "static_RemovalReasons_IA";
    public const string BaseTable_RemovalReasons_IA_old = "static_RemovalReasons_IA";
    public const string BaseTable_WeaponTypes_IA = "static_weapontypes_ia";
    public const string Table_ResidencyStatusCodes_NE = "static_residentstatuscodes_ne";
    public const string Table_StudentResidencyHistory = "student_residency_history";
    public const string BaseTable_ReportCardMessages = "ReportCardMessages";
    public const string BaseTable_SB_ResultDefs = "SB_ResultDefs";
    public const string BaseTable_Activities_Commendations = "Activities_Commendations";
    public const string Table_SpecialEdHistory = "SpecialEdHistory";
    public const string Table_Disabilities = "Disabilities";
    public const string Table_Static_SpecialEdHistoryRecordTypes = "static_SpecialEdHistoryRecordTypes";
    public const string Table_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI = "static_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI";
    public const string Table_SpecialEdPartCTransitionDelayReason_NE = "static_SpecialEdPartCTransitionDelayReason_NE";
    public const string Table_SpecialEdPlacementType_RalvoBex = "static_SpecialEdPlacementType_RalvoBex";
    public const string Table_SpecialEdProgramLevel_RalvoBex = "static_SpecialEdProgramLevel_RalvoBex";
    public const string Table_SpecialEdReasonExited_RalvoBex_NE = "static_SpecialEdReasonExited_RalvoBex";
    public const string Table_SpecialEdReasonExited_RalvoBex_WI = "static_SpecialEdReasonExited_RalvoBex_WI";
    public const string Table_SpecialEdServices_RalvoBex = "static_SpecialEdServices_RalvoBex";
    public const string Table_SpecialEdSettings_RalvoBex_NE = "static_SpecialEdSettings_RalvoBex";
    public const string Table_SpecialEdSettings_RalvoBex_WI = "static_SpecialEdSettings_RalvoBex_WI";
    public const string Table_SpecialEdInstructionalSettings_RalvoBex_MN = "static_SpecialEdInstructionalSettings_RalvoBex_MN";
    public const string Table_SpecialEdEvaluationStatus_RalvoBex_MN = "static_SpecialEdEvaluationStatus_RalvoBex_MN";
    public const string Table_SpecialEdLevels_IA = "static_SpecialEdLevels_IA";




    public const string Table_StandardAddressedCodes_MN = "static_StandardAddressedCodes_MN";
    public const string Table_Standards_Basic = "Standards_Basic";
    public const string BaseTable_SB_StandardInstances = "SB_StandardInstances";
    public const string BaseTable_SB_Standards = "SB_Standards";
    public const string BaseTable_ScheduleGrades = "ScheduleGrades";
    public const string BaseTable_ScheduleGradesOther = "ScheduleGradesOther";
    public const string BaseTable_Activities_Student = "Activities_Student";
    public const string BaseTable_SB_BenchmarkResults = "SB_BenchmarkResults";
    public const string BaseTable_SB_StandardResults = "SB_StandardResults";
    public const string BaseTable_SB_BenchmarkResultsCalculated = "SB_BenchmarkResultsCalculated";
    public const string BaseTable_SB_StandardResultsCalculated = "SB_StandardResultsCalculated";
    public const string BaseTable_Incoming_BenchmarkResults = "Incoming_BenchmarkResults";
    public const string BaseTable_Incoming_BenchmarkResultsAcceptance = "Incoming_BenchmarkResultsAcceptance";
    public const string BaseTable_Incoming_StandardResults = "Incoming_StandardResults";
    public const string BaseTable_Incoming_StandardResultsAcceptance = "Incoming_StandardResultsAcceptance";
    public const string BaseTable_Incoming_BenchmarkResultsCalculated = "Incoming_BenchmarkResultsCalculated";
    public const string BaseTable_Incoming_StandardResultsCalculated = "Incoming_StandardResultsCalculated";
    /// <summary>
    /// TruncatePhotoTables searches for this string with the year tag in front, for example
    /// "1920_Students". On every matching table it sets PhotoFilePath to NULL in all rows instead
    /// of truncating.
    /// </summary>
    public const string BaseTable_Students = "Students";
    public const string Table_StuContactRef = "StuContactRef";
    public const string Table_StuContactRefOther = "StuContactRefOther";
    public const string BaseTable_StudentBusInfo = "studentbusinfo";
    public const string Table_BusLocationTypes = "static_buslocationtypes";
    public const string BaseTable_StudentLunch = "StudentLunch";
    public const string BaseTable_StudentLunchBalanceView = "StudentLunchBalance_View";
    public const string Table_Static_StudentSectionPrograms_WI = "static_studentSectionPrograms_WI";
    public const string Table_StudentSectionPrograms = "studentSectionPrograms";
    public const string Table_CourseSectionPrograms = "courseSectionPrograms";
    public const string BaseTable_IncomingStudentSubmissions = "IncomingStudentSubmissions";
    public const string BaseTable_IncomingStudentSubmissionsCustomFields = "IncomingStudentSubmissionsCustomFields";
    public const string BaseTable_IncomingStudentSubmissionsHealthCustomFields = "IncomingStudentSubmissionsHealthCustomFields";
    public const string BaseTable_IncomingNewStudentsExistingContact = "IncomingNewStudentsExistingContact";
    public const string Table_Incoming_Enrollment_Forms = "IncomingEnrollmentForms";
    public const string Table_Incoming_NewStudents = "IncomingNewStudents";
    public const string Table_Incoming_NewContacts = "IncomingNewContacts";
    public const string BaseTable_Family_Enrollment_Settings = "Family_Enrollment_Settings";
    public const string BaseTable_SB_SubjectAreas = "SB_SubjectAreas";
    public const string Table_BellSchedules = "BellSchedules";
    public const string Table_ClassPeriods = "ClassPeriods";
    public const string Table_Static_ClassPeriodTypes = "Static_ClassPeriodTypes";
    /// <summary>
    /// Table_sysinfo_admininfo near the end of this class holds "sysinfo_admininfo", which differs
    /// from this string only in letter case. Whether both reach one table depends on the server's
    /// table-name case setting.
    /// </summary>
    public const string BaseTable_SysInfo_AdminInfo = "SysInfo_AdminInfo";
    public const string BaseTable_SysInfo_Comments = "SysInfo_Comments";
    public const string BaseTable_SysInfo_Cutoffs = "SysInfo_Cutoffs";
    /// <summary>
    /// Same string as Table.SysInfo_DaysCycle in the nested class above.
    /// </summary>
    public const string BaseTable_SysInfo_DaysCycle = "SysInfo_DaysCycle";
    public const string BaseTable_SysInfo_FeeNoticeMsg = "SysInfo_FeeNoticeMsg";
    public const string BaseTable_SysInfo_GradeValues = "SysInfo_GradeValues";
    public const string Table_Static_GradeValues_MN = "static_GradeValues_MN";
    public const string BaseTable_SysInfo_LunchCounts = "SysInfo_LunchCounts";
    public const string BaseTable_SysInfo_LunchNoticeMsg = "SysInfo_LunchNoticeMsg";
    public const string BaseTable_SysInfo_SchoolData = "SysInfo_SchoolData";
    public const string BaseTable_SysInfo_schooldata_optional_fields_IA = "SysInfo_SchoolData_OptionalFields_IA";
    public const string BaseTable_SysInfo_Reasons = "SysInfo_Reasons";
    public const string BaseTable_SysInfo_RCFormatOptions = "SysInfo_ReportCardFormattingOptions";
    public const string BaseTable_SysInfo_RCFormatOptionsHeaders = "SysInfo_ReportCardFormattingOptionsHeaderSeries";
    public const string BaseTable_SysInfo_RestrictCAESubDate = "SysInfo_RestrictCAESubmissionDate";
    public const string BaseTable_SysInfo_Rooms = "SysInfo_Rooms";
    /// <summary>
    /// This string and the TermDates one on the next line begin with "Sysinfo_" with a lower-case
    /// i, unlike most SysInfo_ strings around them. On a server with case-sensitive table names,
    /// callers must use exactly this spelling.
    /// </summary>
    public const string BaseTable_SysInfo_StudentSubmissionSettings = "Sysinfo_StudentSubmissionSettings";
    public const string BaseTable_SysInfo_TermDates = "Sysinfo_TermDates";
    public const string BaseTable_SysInfo_AdminDashboardSettings = "SysInfo_AdminDashboardSettings";
    public const string BaseTable_SysInfo_ParentMobileApp = "SysInfo_ParentMobileApp";
    public const string BaseTable_SysInfo_Conferences = "SysInfo_Conferences";
    public const string BaseTable_SysInfo_ConferencesParent = "SysInfo_ConferencesParent";
    public const string BaseTable_Sysinfo_GradeAcceptanceSettings = "Sysinfo_GradeAcceptanceSettings";
    public const string BaseTable_SysInfo_AtRiskLevelSettings = "SysInfo_AtRiskLevelSettings";
    public const string Table_AtRiskTypes = "static_AtRiskTypes";
    public const string BaseTable_SysInfo_Tags = "SysInfo_Tags";
    /// <summary>
    /// The nineteen _old strings from here to SysInfo_SpecialAtt_12 differ only in their last two
    /// characters.
    /// </summary>
    public const string BaseTable_SysInfo_SpecialAtt_KA_old = "SysInfo_SpecialAtt_KA";
    public const string BaseTable_SysInfo_SpecialAtt_KB_old = "SysInfo_SpecialAtt_KB";
    public const string BaseTable_SysInfo_SpecialAtt_KC_old = "SysInfo_SpecialAtt_KC";
    public const string BaseTable_SysInfo_SpecialAtt_KD_old = "SysInfo_SpecialAtt_KD";
    public const string BaseTable_SysInfo_SpecialAtt_EC_old = "SysInfo_SpecialAtt_EC";
    public const string BaseTable_SysInfo_SpecialAtt_HK_old = "SysInfo_SpecialAtt_HK";
    public const string BaseTable_SysInfo_SpecialAtt_KG_old = "SysInfo_SpecialAtt_KG";
    public const string BaseTable_SysInfo_SpecialAtt_01_old = "SysInfo_SpecialAtt_01";
    public const string BaseTable_SysInfo_SpecialAtt_02_old = "SysInfo_SpecialAtt_02";
    public const string BaseTable_SysInfo_SpecialAtt_03_old = "SysInfo_SpecialAtt_03";
    public const string BaseTable_SysInfo_SpecialAtt_04_old = "SysInfo_SpecialAtt_04";
    public const string BaseTable_SysInfo_SpecialAtt_05_old = "SysInfo_SpecialAtt_05";
    public const string BaseTable_SysInfo_SpecialAtt_06_old = "SysInfo_SpecialAtt_06";
    public const string BaseTable_SysInfo_SpecialAtt_07_old = "SysInfo_SpecialAtt_07";
    public const string BaseTable_SysInfo_SpecialAtt_08_old = "SysInfo_SpecialAtt_08";
    public const string BaseTable_SysInfo_SpecialAtt_09_old = "SysInfo_SpecialAtt_09";
    public const string BaseTable_SysInfo_SpecialAtt_10_old = "SysInfo_SpecialAtt_10";
    public const string BaseTable_SysInfo_SpecialAtt_11_old = "SysInfo_SpecialAtt_11";
    public const string BaseTable_SysInfo_SpecialAtt_12_old = "SysInfo_SpecialAtt_12";
    /// <summary>
    /// "SysInfo_SpecialAtt" is the common prefix of all nineteen _old strings above. Used as an
    /// unanchored RLIKE pattern, as the routines below use their patterns, it would match each of
    /// those tables as well as itself.
    /// </summary>
    public const string Table_SysInfo_SpecialAtt = "SysInfo_SpecialAtt";
    public const string BaseTable_SysInfo_StudyData = "SysInfo_StudyData";
    public const string BaseTable_SysInfo_Teachers = "SysInfo_Teachers";
    public const string BaseTable_SysInfo_Teachers_Buildings = "SysInfo_Teachers_Buildings";
    public const string BaseTable_SysInfo_Substitutes = "SysInfo_Substitutes";
    public const string BaseTable_SysInfo_Substitutes_Buildings = "SysInfo_Substitutes_Buildings";
    public const string BaseTable_SysInfo_Substitutes_Teachers = "SysInfo_Substitutes_Teachers";
    /// <summary>
    /// The string begins "Sysinfo_" with a lower-case i; it is unrelated to "static_gradelevels"
    /// held by Table_Static_GradeLevels.
    /// </summary>
    public const string Table_SysInfo_GradeLevels = "Sysinfo_GradeLevels";
    //Static tables
    public const string Table_TeacherRoles_WI = "static_teacherroles_WI";
    /// <summary>
    /// The static code-table strings from here on mix lower-case and capitalised spellings, for
    /// example "static_teacherroles_WI" and "static_classroom_position_ralvobex_wi", so copy them
    /// exactly rather than retyping them.
    /// </summary>
    public const string Table_Static_ClassroomPosition_RalvoBex_WI = "static_classroom_position_ralvobex_wi";
    public const string Table_ClassroomPosition_NE = "static_classroomposition_ne";
    public const string Table_StaffClassifications_NE = "static_staffclassifications_ne";
    public const string Table_StaffContactTypes_NE = "static_staffContactTypes_ne";
    public const string Table_StaffTypes_IA = "static_stafftypes_ia";
    public const string Table_TestStatusCodes_WI = "static_teststatuscodes_WI";
    public const string Table_TestScores = "TestScores";
    public const string Table_TestScorePreferences = "TestScorePreferences";
    public const string Table_ThirdPartyCodes_WI = "static_thirdpartycodes_wi";
    public const string Table_Visas = "static_visas";
    public const string Table_VisitLog_Main = "VisitLog_Main";
    public const string Table_VisitLog_Actions = "VisitLog_Actions";
    public const string Table_VisitLog_Reasons = "VisitLog_Reasons";
    public const string Table_VisitLog_ReasonsList = "static_healthvisitlogreasons";
    public const string Table_VisitLog_ActionsList = "static_healthvisitlogactions";
    public const string Table_VisitLog_Reasons_UserDefined = "HealthVisitLogReasons_UserDefined";
    public const string Table_VisitLog_Actions_UserDefined = "HealthVisitLogActions_UserDefined";
    public const string Table_Templates_StudentInfoForms = "Templates_StudentInfoForms";
    public const string Table_Templates_StandardsBenchmarksForms = "Templates_StandardsBenchmarkForms";
    public const string Table_Templates_ReportCardForms = "Templates_ReportCardForms";
    public const string Table_WISEdata_Inclusion = "static_wisedata_inclusion";
    public const string BaseTable_RalvoBex_LEAs = "static_RalvoBex_LEAs";
    /// <summary>
    /// This string ends in "_NE" and so differs from the unsuffixed LEAs string on the line above
    /// and from Table_RalvoBex_LEAs below.
    /// </summary>
    public const string Table_RalvoBex_LEAs_NE_old = "static_RalvoBex_LEAs_NE";
    /// <summary>
    /// Holds the same string as BaseTable_RalvoBex_LEAs above.
    /// </summary>
    public const string Table_RalvoBex_LEAs = "static_RalvoBex_LEAs";
    public const string BaseTable_RalvoBex_Schools = "static_RalvoBex_schools";
    /// <summary>
    /// Like the LEAs _NE constant, this string carries an "_NE" ending and is a separate table from
    /// the unsuffixed schools string.
    /// </summary>
    public const string Table_RalvoBex_Schools_NE = "static_RalvoBex_schools_NE";
    /// <summary>
    /// Holds the same string as BaseTable_RalvoBex_Schools above.
    /// </summary>
    public const string Table_RalvoBex_Schools = "static_RalvoBex_schools";
    public const string Table_RalvoBex_PostSecondaryInstitutions = "static_RalvoBex_PostSecondaryInstitutions";
    public const string Table_RalvoBex_CommunityProviders = "static_RalvoBex_CommunityProviders_WI";
    public const string Table_DAM_Student_Colleges_Selected = "DAM_Student_Colleges_Selected";
    public const string Table_MN_DAM_PostSecondaryInstitutions = "static_MN_DAM_PostSecondaryInstitutions";
    public const string Table_MN_DAM_School_ACT_Ids = "static_MN_DAM_School_ACT_Ids";
    public const string Table_DAM_Tier_Overrides = "MN_DAM_Tier_Overrides";
    public const string Table_WI_DAW_MathCourses = "static_wi_daw_mathcourses";
    public const string Table_WorldLanguageCodes_WI = "static_worldlanguagecodes_wi";
    public const string BaseTable_Transcript_Base = "Transcript_Base";
    public const string BaseTable_Begin_Year_Checklist = "BeginningOfYearChecklist";
    public const string BaseTable_Transcript_Carnegie = "Transcript_Carnegie";
    /// <summary>
    /// Same string as Table.Transcript_Courses in the nested class above.
    /// </summary>
    public const string BaseTable_Transcript_Courses = "Transcript_Courses";
    public const string BaseTable_Transcript_Grades = "Transcript_Grades";
    public const string BaseTable_Transcript_Students = "Transcript_Students";
    public const string BaseTable_Transcript_Attendance = "Transcript_Attendance";
    public const string BaseTable_TranscriptContactPositionTitle = "TranscriptContactPositionTitle";
    public const string Table_EducationLocations_IA = "Static_EducationLocations_IA";
    public const string Table_Payschools = "Payschools";
    public const string Table_Payschools_Log = "Payschools_Log";
    public const string Table_Preferences = "Preferences";
    public const string Table_PreferencesTeacher = "PreferencesTeacher";
    public const string Table_Static_Terms = "Static_Terms";
    public const string Table_Static_Term_Types = "Static_TermTypes";
    public const string Table_Static_TimeUnits = "Static_TimeUnits";

    public const string Table_CreditRequirementsCourses = "creditrequirements_courses";
    public const string Table_CreditRequirements_GraduationYears = "creditrequirements_graduationyears";
    public const string Table_CreditRequirements_SubGroups = "creditrequirements_subgroups";
    public const string Table_CreditRequirements_SubjectAreas = "creditrequirements_subjectareas";

    public const string Table_Static_Test_Categories = "static_test_categories";
    public const string Table_Static_Test_Codes = "Static_TestCodes";
    public const string Table_Static_Test_Codes_Not_Importable = "static_testcodes_nonimportable";
    public const string Table_Static_Test_Codes_Iowa_Assessments_Skill_Domains = "static_IowaAssessmentsSkillDomains";
    public const string Table_Static_Test_Subject_Areas = "static_test_subject_areas";
    public const string Table_Static_Languages_NCES = "static_languages_nces";
    public const string Table_Static_Languages_IA_Biliteracy_Seal = "static_languages_ia_biliteracy_seal";
    public const string Table_Static_Languages_Biliteracy_Seal = "static_languages_biliteracy_seal";
    public const string Table_Static_Languages_ISO = "static_languages_iso";
    public const string Table_Static_Languages_MN = "static_languages_mn";
    public const string Table_Static_LanguageInstructionProgramServices_NE = "static_languageInstructionProgramServices_NE";
    public const string Table_Static_LanguageInstructionProgramServices_MN = "static_languageInstructionProgramServices_MN";
    public const string Table_Static_WorldLanguage_AssessmentCategory_MN = "Static_WorldLanguage_AssessmentCategory_MN";
    public const string Table_WorldLanguage_Multilingual_Languages_MN = "WorldLanguage_Multilingual_Languages_MN";
    public const string Table_Static_SpEd_RelatedServices_NE = "static_specialedrelatedservices_ne";
    public const string Table_Static_SpEd_Settings_NE = "static_specialedsettings_ne";
    public const string Table_Static_GradingSchemes = "static_gradingschemes";
    public const string Table_Static_GradingSchemesDetail = "static_GradingSchemesDetail";
    public const string Table_Static_GradingTermCrosswalk = "static_GradingTermCrosswalk";
    public const string Table_Static_AttendenceAMPMCodes = "static_attendanceampmcodes";
    public const string Table_Static_FeeTransactionTypes = "static_feetransactiontypes";
    public const string Table_Static_LunchDeterminationCutoffs = "static_lunchdeterminationcutoffs";
    public const string Table_Static_LunchTransactionTypes = "static_lunchtransactiontypes";

    public const string BaseTable_ScheduleAidMatrix = "schedulingaidmatrix";
    public const string BaseTable_ScheduleAidWorkArea = "schedulingaidworkarea";
    public const string Table_Static_Diplomas_ia = "static_diplomas_ia";
    public const string Table_Static_DiplomaTypes_ia = "static_diplomatypes_ia";
    public const string Table_Static_Counties_IA = "static_counties_ia";
    public const string Table_Static_Countries = "Static_Countries";
    public const string Table_Static_States = "Static_States";
    public const string Table_Static_State_County_FIPS_Codes = "static_state_county_fips_codes";
    public const string Table_Static_Years_In_US_Schools = "Static_YearsInUSSchools_wi";

    public const string Table_Static_SchoolDistrictDestinationCategories_IA = "Static_SchoolDistrictDestinationCategories_IA";
    public const string Table_Static_DiplomaTypes_SD = "static_diplomatypes_SD";
    public const string Table_Phone_call_log = "phone_call_log";
    public const string Table_phone_recordings = "phone_recordings";
    public const string Table_phone_saved_recordings = "phone_saved_recordings";
    public const string Table_PhoneSMS_Settings = "phonesms_settings";
    public const string Table_Phone_CallerID_Settings = "phone_CallerID_Settings";
    public const string Table_phone_SMS_Log = "phone_sms_log";
    public const string Table_MessageCenter_phone_number_status = "messagecenter_phone_number_status";
    public const string Table_message_center_queue_v2 = "message_center_queue_v2";
    public const string Table_MessageCenter_Messages = "MessageCenter_Messages";
    public const string Table_MessageCenter_Email_Messages = "MessageCenter_Email_Messages";
    public const string Table_MessageCenter_Email_Log = "messagecenter_email_log";
    public const string BaseTable_MessageCenter_Attend_Notifi = "messagecenter_attend_notification";
    public const string Table_message_center_languages = "static_message_center_languages";
    public const string Table_SMS_Messages = "SMSMessages";
    public const string Table_message_center_queue = "message_center_queue";
    public const string Table_Mobile_sessions = "mobile_sessions";
    public const string Table_Mobile_Admin_DeviceIDs = "mobile_admin_deviceids";
    public const string Table_Mobile_CoachAdv_DeviceIDs = "mobile_coachAdv_deviceids";
    public const string Table_Mobile_Parent_DeviceIDs = "mobile_parent_deviceids";
    public const string Table_Mobile_Push_Notifications = "mobile_Push_Notifications";
    public const string Table_Mobile_Family_Push_log = "mobile_Family_Push_log";
    public const string Table_Push_Notification_Queue = "push_notification_queue";
    public const string Table_External_Communication_Detail_Log = "ExternalCommunicationDetailLog";
    public const string Table_TaskManager = "TaskManager";
    public const string Table_uploadedFiles = "uploadedfiles";
    public const string Table_ParentMoblieAppUploadedFiles = "ParentMobileAppUploadedFiles";
    public const string Table_Parent_Downloadable_Links = "parent_downloadable_links";
    public const string Table_uploadedPendingFiles = "uploadedpendingfiles";
    public const string Table_ImageLibFiles = "imagelibfiles";
    /// <summary>
    /// TruncatePhotoTables searches for this string with the year tag in front, for example
    /// "1920_StudentPhotos", and truncates each match before it clears photo paths in that year's
    /// Students tables.
    /// </summary>
    public const string BaseTable_StudentPhotos = "StudentPhotos";
    /// <summary>
    /// Each of the two preschool program-type Table_ constants here is repeated exactly by the _old
    /// constant after it.
    /// </summary>
    public const string Table_Preschool_Program_One_Types = "Static_PreschoolProgramOneTypes";
    public const string BaseTable_Preschool_Program_One_Types_old = "Static_PreschoolProgramOneTypes";
    public const string Table_Preschool_Program_Two_Types = "Static_PreschoolProgramTwoTypes";
    public const string BaseTable_Preschool_Program_Two_Types_old = "Static_PreschoolProgramTwoTypes";
    public const string BaseTable_gradebook_competency_assessments = "gradebook_competency_assessments";
    public const string BaseTable_gradebook_competency_benchmarkgroups = "gradebook_competency_benchmarkgroups";
    public const string BaseTable_gradebook_competency_benchmarks = "gradebook_competency_benchmarks";
    public const string BaseTable_gradebook_competency_resultdefs = "gradebook_competency_resultdefs";
    public const string BaseTable_gradebook_competency_standards = "gradebook_competency_standards";
    public const string BaseTable_gradebook_competency_subjectareas = "gradebook_competency_subjectareas";
    public const string BaseTable_gradebook_competency_benchmarkresults = "gradebook_competency_benchmarkresults";
    public const string BaseTable_gradebook_competency_assessmentresults = "gradebook_competency_assessmentresults";
    public const string BaseTable_OnlinePayments = "OnlinePayments";
    public const string Table_OnlinePayment_settings = "OnlinePayment_settings";
    public const string Table_Onlinepayments_Lunch_Recurring = "Onlinepayments_Lunch_Recurring";
    public const string Table_Onlinepayments_Fees_Recurring = "Onlinepayments_Fees_Recurring";
    public const string Table_Static_dev_schema_changes = "static_dev_schema_changes"; // wi8259 - Student Info Form cleanup
    /// <summary>
    /// From here through Table_GeneralStore_Item_Brands every string is written entirely in lower
    /// case with a "generalstore_" start.
    /// </summary>
    public const string Table_GeneralStore_Inventory_Items = "generalstore_inventory_items"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Categories = "generalstore_categories"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Settings = "generalstore_settings"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_orders = "generalstore_orders"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_order_details = "generalstore_order_details"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_order_details_community_education = "generalstore_order_details_community_education"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_order_details_fundraisers = "generalstore_order_details_fundraisers"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_order_details_fundraisers_product_add_ons = "generalstore_order_details_fundraisers_product_add_ons"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_order_details_events = "generalstore_order_details_events"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_order_status_log = "generalstore_order_status_log"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_cart = "generalstore_users_cart"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_cart_apparel_accessories = "generalstore_users_cart_apparel_accessories"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_cart_community_education = "generalstore_users_cart_community_education"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_cart_events = "generalstore_users_cart_events"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_cart_fundraisers = "generalstore_users_cart_fundraisers"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_cart_fundraisers_product_add_ons = "generalstore_users_cart_fundraisers_product_add_ons"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_favorites = "generalstore_users_favorites"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Sizes = "generalstore_sizes"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Colors = "generalstore_colors"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Colors_Parent = "generalstore_colors_parent"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_item_photos = "generalstore_item_photos"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_transactions = "generalstore_transactions"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_item_pricing = "generalstore_item_pricing"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_AboutUs = "generalstore_aboutus"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Item_Collections = "generalstore_item_collections"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Item_Collection_Items = "generalstore_item_collection_items"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Gender = "generalstore_gender"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_Categories_Sub = "generalstore_categories_sub"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_faqs = "generalstore_faqs"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_SingleSignOn_Accounts = "generalstore_singlesignon_accounts"; // Resource=8638 -> Scope=9660
    public const string Table_GeneralStore_users_children = "generalstore_users_children";
    public const string Table_GeneralStore_Item_Brands = "generalstore_item_brands";

    // webstore base tables
    public const string Table_GeneralStore_Community_Education = "generalstore_community_education";
    public const string Table_GeneralStore_Community_Education_Sessions = "generalstore_community_education_sessions";
    public const string Table_GeneralStore_Community_Education_Session_Dates = "generalstore_community_education_session_dates";
    public const string Table_GeneralStore_Community_Education_Locations = "generalstore_community_education_locations";
    public const string Table_GeneralStore_Community_Education_Instructors = "generalstore_community_education_instructors";
    public const string Table_GeneralStore_Community_Education_Forms = "generalstore_community_education_forms";
    public const string Table_GeneralStore_Community_Education_Types = "generalstore_community_education_types";
    
    public const string Table_GeneralStore_Community_Education_Waitlist = "generalstore_community_education_waitlist";

    public const string Table_GeneralStore_Fundraiser = "generalstore_fundraiser";
    public const string Table_GeneralStore_Fundraiser_Causes = "generalstore_fundraiser_causes";
    public const string Table_GeneralStore_Fundraiser_Locations = "generalstore_fundraiser_locations";
    public const string Table_GeneralStore_Fundraiser_Organizers = "generalstore_fundraiser_organizers";
    public const string Table_GeneralStore_Fundraiser_Products = "generalstore_fundraiser_products";
    public const string Table_GeneralStore_Fundraiser_Product_Add_Ons = "generalstore_fundraiser_product_add_ons";

    public const string Table_GeneralStore_Event = "generalstore_event";
    public const string Table_GeneralStore_Event_Locations = "generalstore_event_locations";
    public const string Table_GeneralStore_Event_Types = "generalstore_event_types";
    public const string Table_GeneralStore_Event_Ticket_Tiers = "generalstore_event_ticket_tiers";

    public const string Table_GeneralStore_Apparel_Display = "generalstore_apparel_display";
    public const string Table_GeneralStore_Accessories_Display = "generalstore_accessories_display";
    public const string Table_GeneralStore_Community_Education_Display = "generalstore_community_education_display";
    public const string Table_GeneralStore_Events_Display = "generalstore_events_display";
    public const string Table_GeneralStore_Fundraising_Display = "generalstore_fundraising_display";

    public const string BaseTable_StudentGATE_Transactions = "StudentGATEtransactions";

    #region Community_Message_Center_*

    // Base Tables (bt)
    //
    public const string BaseTable_Community_Message_Center_User_Bookmarks = "Community_Message_Center_User_Bookmarks";
    /// <summary>
    /// The two base-table strings in this region and the core strings below start with a
    /// capitalised "Community_Message_Center_".
    /// </summary>
    public const string BaseTable_Community_Message_Center_Admin_Settings = "Community_Message_Center_Admin_Settings";

    // Core (c)
    //
    public const string Table_Community_Message_Center_Users = "Community_Message_Center_Users";
    public const string Table_Community_Message_Center_Phones = "Community_Message_Center_Phones";
    public const string Table_Community_Message_Center_Emails = "Community_Message_Center_Emails";
    public const string Table_Community_Message_Center_Groups = "Community_Message_Center_Groups";
    public const string Table_Community_Message_Center_User_Groups = "Community_Message_Center_User_Groups";
    public const string Table_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
    public const string Table_Community_Message_Center_Favorite_Groups = "Community_Message_Center_Favorite_Groups";

    /// <summary>
    /// From here to the end of the region the strings begin with a lower-case
    /// "community_message_center_". On a server where table names are case-sensitive, each constant
    /// must be used with exactly its own spelling.
    /// </summary>
    public const string Table_Community_Message_Center_Queue = "community_message_center_queue";
    public const string Table_Community_Message_Center_messages = "community_message_center_messages";
    public const string Table_Community_Message_Center_Email_Messages = "community_message_center_email_messages";
    public const string Table_Community_Message_Center_email_log = "community_message_center_email_log";
    public const string Table_Community_Message_Center_phone_call_log = "community_message_center_phone_call_log";
    public const string Table_Community_Message_Center_phone_sms_log = "community_message_center_phone_sms_log";
    public const string Table_Community_Message_Center_uploadedfiles = "community_message_center_uploadedfiles";
    public const string Table_Community_Message_Center_application_security = "community_message_center_application_security";
    public const string Table_Community_Message_Center_Recipients = "community_message_center_recipients";
    public const string Table_Static_Community_Message_Center_message_statuses = "static_community_message_center_message_statuses";

    #endregion Community_Message_Center_*

    public const string Table_GenderIdentities_UserDefined = "genderIdentities_user_defined"; //HRIS 8848 - Made GenderIdentity user defined
    public const string Table_PersonalGenderPronouns_user_defined = "PersonalGenderPronouns_user_defined"; //HRIS 9065 - Added Personal Pronoun options

    public const string BaseTable_Code_Descriptor_Mappings = "code_descriptor_mappings";

    public const string BaseTable_RalvoBex_Descriptors = "ralvobex_descriptors";
    public const string BaseTable_RalvoBex_Programs = "ralvobex_programs";

    /// <summary>
    /// The last three fields are public static strings, not const, so they can be reassigned at run
    /// time. "sysinfo_admininfo" differs only in letter case from BaseTable_SysInfo_AdminInfo.
    /// </summary>
    public static string Table_sysinfo_admininfo = "sysinfo_admininfo";
    public static string Table_BetaTestParticipation = "beta_testing";
    public static string Table_IntegrationsWorkLog = "integrations_work_log";

    ///****************
    ///* SHARED METHODS
    ///****************
    /// 
    public static string GetAYearTablename(string in_baseTableName, string yearXXYY)
    {
        // Joins the year tag and the base name with one underscore, year first: ("Attendance",
        // "1920") gives "1920_Attendance". Nothing checks the tag's length or form, and string
        // concatenation treats a null argument as empty, so GetAYearTablename("Attendance", null)
        // returns "_Attendance" without throwing. Every year-driven routine below builds its
        // search text through this method.
        return yearXXYY + "_" + in_baseTableName;
    }

    /// <summary>
    /// Puts the building number in front of a base name, padded to at least three digits and
    /// followed by an underscore.
    /// </summary>
    public static string GetABuildingNumTablename(string in_baseTableName, int dbBldgNum)
    {
        // PadLeft only adds zeros on the left until the text is three characters long and never
        // shortens it. Building 5 gives "005_", building 42 gives "042_", building 1234 keeps all
        // four digits as "1234_", and -5 becomes "0-5_" because the minus sign counts toward the
        // width.
        return dbBldgNum.ToString().PadLeft(3, '0') + "_" + in_baseTableName;
    }

    /// <summary>
    /// Names tables kept per year and per building by nesting the two single-prefix helpers, so the
    /// building prefix ends up outermost.
    /// </summary>
    public static string GetYearAndBuildingNumTablename(string in_baseTableName,
                                                        string yearXXYY,
                                                        int dbBldgNum)
    {

        // The year prefix is applied first and the building prefix is placed in front of the
        // result. With ("Attendance", "1920", 5), the inner call gives "1920_Attendance" and the
        // outer one "005_1920_Attendance". Reversing the nesting would give "1920_005_Attendance",
        // a different table name.
        return GetABuildingNumTablename(GetAYearTablename(in_baseTableName, yearXXYY),
                                                        dbBldgNum);
    }



    
    // These return an arraylist of tables modified
    public static ArrayList TruncatePublishTables(int firstYearToTruncate,
                                          int lastYearToTruncate,
                                          MySqlConnection myConnection)
    {
        // Collects the name of every table this call truncated, in the order truncated. Callers
        // get an empty list when nothing matched or when firstYearToTruncate is greater than
        // lastYearToTruncate, because the loop body then never runs.
        ArrayList altered_tables = new ArrayList();
        // The range is inclusive at both ends, and each start year becomes a pair of two-digit
        // values. i = 2019 gives 2019 % 100 = 19 and 2020 % 100 = 20, so "1920". i = 2099 gives
        // "9900", and i = 2005 gives "0506" because the 00 format keeps leading zeros. A range of
        // 2018 to 2019 handles "1819" and then "1920".
        for (int i = firstYearToTruncate; i <= lastYearToTruncate; i++)
        {
            //parse the year off of the bldg num
            string yearXXYY = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            string regexPattern = GetAYearTablename(
                        BaseTable_GradebookMissingScoresPublish, yearXXYY);

            // SHOW TABLE STATUS without FROM lists the tables of the connection's current
            // database, one row each, and the WHERE keeps rows whose Name passes the RLIKE test.
            // RLIKE is an unanchored regular-expression search, so
            // "1920_Gradebook_MissingScores_Publish" matches that exact name and also any name
            // that contains it, such as "005_1920_Gradebook_MissingScores_Publish". Letters,
            // digits and underscores are literal in the expression, so the text matches only
            // itself.
            DataTable matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // An empty result means no table name contains that year's text; nothing is truncated
            // or recorded, and the method goes on to the second pattern for the same year.
            foreach (DataRow row in matches.Rows)
            {
                // Name is the table-name column that SHOW TABLE STATUS returns. It is placed into
                // the TRUNCATE statement exactly as MySQL reported it.
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // The name is added only after the TRUNCATE call has returned. MySQL's TRUNCATE
                // TABLE removes every row, resets the AUTO_INCREMENT counter and commits
                // implicitly, so an enclosing transaction cannot bring the rows back. Without a
                // try/catch, an exception from the call ends the method before the list is
                // returned, and tables already truncated earlier in the loop are not restored.
                altered_tables.Add(name);

            }

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            regexPattern = GetAYearTablename(
                        BaseTable_GradebookProgressReportsPublish, yearXXYY);

            // The same year tag is combined with the second base name, so for 2019 the search text
            // becomes "1920_Gradebook_ProgressReports_Publish".
            matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Each matching table is truncated and recorded after those of the MissingScores
            // pattern for the same year.
            foreach (DataRow row in matches.Rows)
            {
                // As above, the reported name goes straight into the statement text.
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // Names are appended pattern by pattern inside each year. For two years the list
                // reads: year one's MissingScores matches, year one's ProgressReports matches,
                // then the same two groups for year two.
                altered_tables.Add(name);

            }
        }
        // The ArrayList stores each name as an object, so callers cast each element back to
        // string.
        return altered_tables;
    }

    // These return an arraylist of tables modified
    public static ArrayList DropBackupTables(
                                            string baseTableName,
                                            int firstYearToDelete,
                                          int lastYearToDelete,
                                          MySqlConnection myConnection)
    {
        // Holds the name of every table dropped, in drop order. It stays empty when nothing
        // matched or when firstYearToDelete exceeds lastYearToDelete.
        ArrayList altered_tables = new ArrayList();
        // Uses the same inclusive loop and year tag as the truncation routines (2020 gives
        // "2021"), but the base name comes from the caller here instead of from a constant.
        for (int i = firstYearToDelete; i <= lastYearToDelete; i++)
        {
            //parse the year off of the bldg num
            string yearXXYY = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            string regexPattern = GetAYearTablename(
                        baseTableName, yearXXYY) + "_[0-9][0-9][0-9][0-9][0-9][0-9]_[0-9][0-9][0-9][0-9][0-9][0-9]";

            // The search text adds an underscore, six digit classes, another underscore and six
            // more digit classes after the year-prefixed base name. For base "Attendance" and 2019
            // it matches "1920_Attendance_123456_654321" and, because RLIKE is unanchored, also
            // "005_1920_Attendance_123456_654321". It does not match a name that ends at the base,
            // such as "1920_Attendance" or "005_1920_Attendance". MySqlHelper.EscapeString escapes
            // quote and backslash characters so the text stays one SQL string literal; regex
            // characters are not escaped, so a '.' in baseTableName still matches any character.
            DataTable matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + MySqlHelper.EscapeString(regexPattern)
                + "';", myConnection);

            // Every row returned is a table about to be dropped; an empty result skips to the next
            // year.
            foreach (DataRow row in matches.Rows)
            {
                // The reported name is used as it stands in the DROP statement.
                string name = row["Name"].ToString();
                //run drop
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DROP TABLE "
                    + name + ";", myConnection);

                // DROP TABLE removes the table with its data and commits implicitly. The name
                // joins the list only after the call has returned. An exception ends the method,
                // and the drops already done stay in effect.
                altered_tables.Add(name);

            }
        }
        // Returns the dropped names as objects in an ArrayList, in the order the drops ran.
        return altered_tables;
    }



    /// <summary>
    /// Truncates five year-named working-table families per year in a fixed order:
    /// EmailDisciplineReports_Temp, EmailReportCardsMidTerm_Temp, EmailReportCards_Temp,
    /// EmailSchedules_Temp and Gradebook_ProgressReports_Temp.
    /// </summary>
    public static ArrayList TruncateTempTables(int firstYearToTruncate,
                                         int lastYearToTruncate,
                                         MySqlConnection myConnection)
    {
        // The names of all truncated tables are collected here in that per-year order; the list is
        // empty for a reversed range or when nothing matches.
        ArrayList altered_tables = new ArrayList();
        // Each year in the inclusive range runs five SHOW TABLE STATUS queries, so a three-year
        // range issues fifteen queries plus one TRUNCATE for each table found.
        for (int i = firstYearToTruncate; i <= lastYearToTruncate; i++)
        {
            //parse the year off of the bldg num
            string yearXXYY = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            string regexPattern = GetAYearTablename(
                        BaseTable_EmailDisciplineReportsTemp, yearXXYY);

            // For 2019 the search text is "1920_EmailDisciplineReports_Temp". Building-prefixed
            // copies such as "007_1920_EmailDisciplineReports_Temp" match too, because RLIKE
            // searches anywhere in the name.
            DataTable matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Each discipline-report match is emptied and recorded before the mid-term search
            // runs.
            foreach (DataRow row in matches.Rows)
            {
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // The name is recorded only once TRUNCATE has returned, which makes the list a
                // record of completed truncations.
                altered_tables.Add(name);

            }

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            regexPattern = GetAYearTablename(
                        BaseTable_EmailReportCardsMidTermTemp, yearXXYY);

            // The mid-term text "1920_EmailReportCardsMidTerm_Temp" is searched before the plain
            // report-card text. Since "1920_EmailReportCards_Temp" does not occur inside the
            // mid-term name, the next search does not pick up the mid-term tables again.
            matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Mid-term matches are emptied here, one TRUNCATE per table.
            foreach (DataRow row in matches.Rows)
            {
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // These names follow the discipline-report names of the same year in the list.
                altered_tables.Add(name);

            }

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            regexPattern = GetAYearTablename(
                        BaseTable_EmailReportCardsTemp, yearXXYY);

            // For 2019 this searches "1920_EmailReportCards_Temp", again matching any
            // building-prefixed copy.
            matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Every plain report-card match is truncated in turn.
            foreach (DataRow row in matches.Rows)
            {
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // The name is appended only after its TRUNCATE has returned.
                altered_tables.Add(name);

            }

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            regexPattern = GetAYearTablename(
                        BaseTable_EmailSchedulesTemp, yearXXYY);

            // The schedules text for 2019 is "1920_EmailSchedules_Temp".
            matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Each schedules match is emptied here, one table at a time.
            foreach (DataRow row in matches.Rows)
            {
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // These names come fourth in the year's part of the list.
                altered_tables.Add(name);

            }

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            regexPattern = GetAYearTablename(
                        BaseTable_GradebookProgressReportsTemp, yearXXYY);

            // Gradebook_ProgressReports_Temp is the fifth and last search of each year, so its
            // matches end that year's part of the list before the next year begins.
            matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Each match has all its rows removed by one TRUNCATE.
            foreach (DataRow row in matches.Rows)
            {
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // This is the last append for the current year.
                altered_tables.Add(name);

            }
        }
        // Returns all names from every year, as objects in an ArrayList.
        return altered_tables;
    }

    

    /// <summary>
    /// Truncates the breakfast and lunch purchase tables for each year in the range, breakfast
    /// first, and returns the names it emptied.
    /// </summary>
    public static ArrayList TruncatePurchTables(int firstYearToTruncate,
                                          int lastYearToTruncate,
                                          MySqlConnection myConnection)
    {
        // The list is empty when nothing matches or when firstYearToTruncate is greater than
        // lastYearToTruncate.
        ArrayList altered_tables = new ArrayList();
        // For a range of 2019 to 2020 the tags are "1920" and then "2021", with two searches each.
        for (int i = firstYearToTruncate; i <= lastYearToTruncate; i++)
        {
            //parse the year off of the bldg num
            string yearXXYY = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            string regexPattern = GetAYearTablename(
                        BaseTable_PurchBreakfast, yearXXYY);

            // For 2019 the breakfast text is "1920_PurchBreakfast"; every table name containing
            // it, with or without a building prefix, is returned.
            DataTable matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Each breakfast match is emptied before the lunch search for the same year runs.
            foreach (DataRow row in matches.Rows)
            {
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // The name is added after its TRUNCATE has returned.
                altered_tables.Add(name);

            }

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            regexPattern = GetAYearTablename(
                        BaseTable_PurchLunch, yearXXYY);

            // For 2019 the lunch text is "1920_PurchLunch".
            matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Each lunch match is truncated in turn.
            foreach (DataRow row in matches.Rows)
            {
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // Lunch names follow the breakfast names of the same year in the list.
                altered_tables.Add(name);

            }
        }
        // Returns the truncated names as objects in an ArrayList.
        return altered_tables;
    }

    /// <summary>
    /// Takes no year range. Each base name is used unchanged as the RLIKE pattern, so tables of
    /// every year and building whose names contain it are thinned in one call. Rows are deleted
    /// selectively rather than whole tables being truncated.
    /// </summary>
    public static ArrayList ShrinkTeacherLunchCountTables(MySqlConnection myConnection)
    {
        // Receives the name of every table visited, attendance-count tables first and then
        // lunch-count tables.
        ArrayList altered_tables = new ArrayList();

        // Used with no prefix, the text matches the bare "TeacherAttendanceCounts" as well as
        // names like "005_1920_TeacherAttendanceCounts".
        string regexPatternA = BaseTable_TeacherAttendanceCounts;

        // The query runs against the connection's current database and returns one row per table
        // whose name contains the text.
        DataTable matchesA =
            SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SHOW TABLE STATUS WHERE Name RLIKE "
            + "'"
            + regexPatternA
            + "';", myConnection);

        // Each matching table gets one DELETE that removes the rows whose Value column holds an
        // empty string; rows where Value is NULL are not matched by that comparison and stay.
        foreach (DataRow row in matchesA.Rows)
        {
            // The reported name goes unquoted into the DELETE statement.
            string name = row["Name"].ToString();
            //delete them FROM the table
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM "
                + name + " WHERE Value='';", myConnection);
            // The name is added for every matched table, whether or not the DELETE removed any
            // rows, so the list reports tables visited, not tables changed.
            altered_tables.Add(name);
        }

        // The lunch-count search runs after all attendance-count tables are done and, like that
        // search, matches the text anywhere in a name.
        string regexPatternB = BaseTable_TeacherLunchCounts;

        // Returns every table in the current database whose name contains "TeacherLunchCounts".
        DataTable matchesB =
            SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SHOW TABLE STATUS WHERE Name RLIKE "
            + "'"
            + regexPatternB
            + "';", myConnection);

        // Each term (countN!=0 and countN IS NOT NULL) is always true or false: for a NULL count,
        // countN!=0 is NULL, and NULL AND FALSE is FALSE. The OR of the twelve terms is therefore
        // definite, and the leading ! negates it, so a row is deleted exactly when every one of
        // count1 to count12 is zero or NULL.
        foreach (DataRow row in matchesB.Rows)
        {
            // For example, a row with count1 = 0, count2 = NULL and the other ten counts at 0 has
            // twelve false terms, so the negation is true and the row is deleted. A row whose
            // count7 is 3 has one true term and is kept.
            string name = row["Name"].ToString();
            //delete them FROM the table
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM "
                + name + " WHERE !((count1!=0 and count1 IS NOT NULL) OR (count2!=0 and count2 IS NOT NULL) OR (count3!=0 and count3 IS NOT NULL) OR (count4!=0 and count4 IS NOT NULL) OR (count5!=0 and count5 IS NOT NULL) OR (count6!=0 and count6 IS NOT NULL) OR (count7!=0 and count7 IS NOT NULL) OR (count8!=0 and count8 IS NOT NULL) OR (count9!=0 and count9 IS NOT NULL) OR (count10!=0 and count10 IS NOT NULL) OR (count11!=0 and count11 IS NOT NULL) OR (count12!=0 and count12 IS NOT NULL));", myConnection);
            // As with the attendance tables, every matched name is recorded even if no row
            // qualified.
            altered_tables.Add(name);
        }
        // Returns attendance-count names followed by lunch-count names, as objects.
        return altered_tables;
    }

    // These return an arraylist of tables modified
    public static ArrayList TruncatePhotoTables(int firstYearToTruncate,
                                          int lastYearToTruncate,
                                          MySqlConnection myConnection)
    {
        // Collects StudentPhotos names that were truncated and Students names whose photo paths
        // were cleared, per year in that order. It stays empty for a reversed range or when
        // nothing matches.
        ArrayList altered_tables = new ArrayList();
        // Inclusive range with the same tag rule: 2021 gives "2122".
        for (int i = firstYearToTruncate; i <= lastYearToTruncate; i++)
        {
            //parse the year off of the bldg num
            string yearXXYY = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);

            //The tables are suffixed by something in the form "XXXXXX_YYYYYY" 
            //where X is building mumber and y is the day+month+year of last modification
            //in military time. Use this pattern to easily detect which tables exist in FROM a given bldg

            string regexPattern = GetAYearTablename(
                        BaseTable_StudentPhotos, yearXXYY);

            // For 2019 the photo text is "1920_StudentPhotos"; building-prefixed copies match as
            // well.
            DataTable matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Each photo table found is emptied completely.
            foreach (DataRow row in matches.Rows)
            {
                // The reported name goes unquoted into the TRUNCATE.
                string name = row["Name"].ToString();
                //run truncate
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("TRUNCATE TABLE "
                    + name + ";", myConnection);

                // The name is recorded after the TRUNCATE has returned, before the Students search
                // for the same year runs.
                altered_tables.Add(name);

            }

            // and for the Students tables too

            regexPattern = GetAYearTablename(
                        BaseTable_Students, yearXXYY);

            // For 2019 the text is "1920_Students". RLIKE finds it anywhere in a name, so
            // building-prefixed Students tables such as "005_1920_Students" are included.
            matches =
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SHOW TABLE STATUS WHERE Name RLIKE "
                + "'"
                + regexPattern
                + "';", myConnection);

            // Students tables are updated instead of truncated, so their rows survive this method.
            foreach (DataRow row in matches.Rows)
            {
                // The UPDATE has no WHERE, so it sets PhotoFilePath to NULL in every row of the
                // table and leaves all other columns alone. This is done once per matching table
                // per year.
                string name = row["Name"].ToString();
                //clear out the path
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE "
                    + name +
                    " SET PhotoFilePath = NULL;"
, myConnection);
                //We *could* pass in year and remove this table name, but the overhead of looping via calling functions twice is greater than hardcoding it
                altered_tables.Add(name);

            }
            
        }
        // Returns photo-table and Students-table names together in one ArrayList, in the order
        // each year processed them.
        return altered_tables;
    }
}
