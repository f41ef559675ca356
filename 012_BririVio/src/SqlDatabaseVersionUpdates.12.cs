/*
 * Applies a series of database changes, each a private static step that returns true on success.
 * The steps replace an assignment code lookup for years 2020 onward, blank one TeachingMode value,
 * retype one-character custom field definitions in each building's table, add grade range and
 * conference appointment columns, and fill missing contact usernames from last names. Each step
 * writes its SQL as a prefix and a suffix and hands them, with a table name and an
 * Enumerations.DbType value, to ExecuteChange, whose bool result it returns. Inside a step, a
 * later statement runs only if the one before reported success. The steps read gYearToApply and
 * gBuildingsList and assign no shared fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public partial class SqlDatabaseVersionUpdates
{

    /// <summary>
    /// Empties the assignment code lookup for the target year except for the '000000' row, then
    /// reloads it from the literal list below. For any year before 2020 it returns true without
    /// sending anything to the database.
    /// </summary>
    private static bool DoUpdate_210205_2()
    {
        // bSuccess chains the two statements. It starts true, so the delete can run, and the
        // insert runs only if the delete reported success. Its final value is what the caller
        // receives.
        bool bSuccess = true;
        // Both query parts start empty and are overwritten before each ExecuteChange call, so no
        // text from the delete can carry into the insert.
        string sQueryA = "";
        // The suffix holds everything after the table name. For the insert that is the whole
        // VALUES list, which is why it is a separate variable rather than one fixed string.
        string sQueryB = "";

        // Year gate. With gYearToApply at 2019 the block is skipped and the method returns the
        // initial true, so older years keep whatever codes they already have. With 2020 or any
        // later value, both statements are attempted.
        if (gYearToApply >= 2020)
        {
            // bSuccess still holds its initial true here, so the delete runs whenever the year
            // gate passes.
            if (bSuccess)
            {
                // The prefix and suffix only read as one DELETE statement with a table name
                // between them. The table name and the eYear scope go to ExecuteChange as separate
                // arguments.
                sQueryA = "DELETE FROM ";
                // Keeps only the '000000' row. The insert list below does not contain '000000', so
                // a second run of this method ends with the same rows as the first: the second
                // delete clears what the first insert added. Codes are compared as text, so the
                // leading zeros must match exactly.
                sQueryB = " WHERE AssignmentCode != '000000';";
                // If the delete fails, bSuccess becomes false and the insert below is skipped. The
                // new codes are then never added on top of an old set that was not cleared.
                bSuccess = ExecuteChange("Static_StarAssignmentCodes", (int)Enumerations.DbType.eYear, sQueryA, sQueryB);
            }

            // Reached with bSuccess true only after the delete succeeded. If the insert then
            // fails, the table is left holding just the rows the delete spared, and false goes
            // back to the caller.
            if (bSuccess)
            {
                // The INSERT has no column list, so each tuple must supply values in the table's
                // own column order: the six-character code first, then its description.
                sQueryA = "INSERT INTO ";
                // One multi-row VALUES list sent as a single statement. Codes are quoted strings,
                // so leading zeros such as those in '000110' are stored as written rather than
                // dropped as they would be for a number. An apostrophe inside a description would
                // have to be doubled to stay within its literal. The statement's closing semicolon
                // comes after the last tuple.
                sQueryB = " VALUES " +
                    "  ('000110', 'Director, Secondary Local Vocational Program'), " +
                    "  ('000111', 'Assistant Director, Local Vocational Program'), " +
                    "  ('000115', 'Director, Secondary Vocational Center'), " +
                    "  ('000670', 'Support Service Facilitator'), " +
                    "  ('000690', 'Career Accomodation Specialist'), " +
                    "  ('000710', 'Vocational Evaluator'), " +
                    "  ('000745', 'Teacher-Coordinator Work Experience/ Disadvantaged'), " +
                    "  ('000750', 'Teacher-Coordinator Work Experience/ Handicapped'), " +
                    "  ('000754', 'Teacher-Coordinator Work Experience/ Career Exploration (WECEP) - Special Education'), " +
                    "  ('000755', 'Teacher-Coordinator Work Experience/ Career Exploration (WECEP)'), " +
                    "  ('000790', 'Technical Tutor'), " +
                    "  ('001050', 'Employment Placement Specialist'), " +
                    "  ('009095', 'Teacher-Coordinator Diversified Occupations Co-op Program'), " +
                    "  ('010001', 'Agriculture Exploration/ Introduction to Agriculture'), " +
                    "  ('010300', 'Agriculture Mechanics Technology'), " +
                    "  ('010400', 'Agriculture Business Management'), " +
                    "  ('010410', 'Agricultural Economics'), " +
                    "  ('010500', 'Horticulture Landscaping Management'), " +
                    "  ('010700', 'Forestry and Natural Resources Management'), " +
                    "  ('019090', 'Teacher-Coordinator Agriculture Co-op Program'), " +
                    "  ('019901', 'Agriculture Combined Program'), " +
                    "  ('019910', 'Animal Science and Technology'), " +
                    "  ('020102', 'Art History and Appreciation'), " +
                    "  ('020207', 'Media Arts/ Photography (arts)'), " +
                    "  ('020300', 'Elementary Art'), " +
                    "  ('020400', 'Middle School/ Junior High Visual Arts'), " +
                    "  ('020501', 'Foundations of Studio Arts'), " +
                    "  ('020502', 'Single of Mixed Media Studio Art'), " +
                    "  ('020601', 'Commercial Arts/ Graphic Design'), " +
                    "  ('020603', 'Visual Arts and Technology'), " +
                    "  ('021337', 'Dramatic Literature (Performing Arts)'), " +
                    "  ('021503', 'Oral Interpretation (Performing Arts)'), " +
                    "  ('021509', 'TV or Film Production (arts)'), " +
                    "  ('021510', 'Media Production or Studies (arts)'), " +
                    "  ('021603', 'Theatre Arts'), " +
                    "  ('021610', 'Dance'), " +
                    "  ('022300', 'Classroom/ General Music'), " +
                    "  ('022401', 'Vocal Music'), " +
                    "  ('022501', 'Band'), " +
                    "  ('022502', 'Orchestra'), " +
                    "  ('040800', 'Marketing Occupations'), " +
                    "  ('049090', 'Teacher-Coordinator Marketing Occupations Co-op Programs'), " +
                    "  ('050100', 'Comprehensive Language Arts'), " +
                    "  ('050194', 'Elementary Reading'), " +
                    "  ('050199', 'Secondary Reading'), " +
                    "  ('050300', 'Literature'), " +
                    "  ('050337', 'Dramatic Literature (Communication Arts)'), " +
                    "  ('050372', 'Mass Media Communications'), " +
                    "  ('050380', 'Advanced Placement English'), " +
                    "  ('050390', 'International Baccalaureate English'), " +
                    "  ('050400', 'Composition'), " +
                    "  ('050402', 'Creative Writing'), " +
                    "  ('050403', 'Journalism/ Media Literacy'), " +
                    "  ('050405', 'Technical Writing'), " +
                    "  ('050501', 'Public Speaking'), " +
                    "  ('050503', 'Oral Interpretation (Communication Arts)'), " +
                    "  ('050507', 'Film Studies'), " +
                    "  ('050508', 'Oral Communication/ Discussion'), " +
                    "  ('050509', 'Film/ Radio/ TV Broadcasting'), " +
                    "  ('060105', 'Latin'), " +
                    "  ('060106', 'Greek'), " +
                    "  ('060125', 'Latin, Advanced Placement'), " +
                    "  ('060201', 'American Sign Language'), " +
                    "  ('060202', 'Arabic'), " +
                    "  ('060203', 'Chinese'), " +
                    "  ('060206', 'English as a Second Language'), " +
                    "  ('060208', 'French'), " +
                    "  ('060209', 'German'), " +
                    "  ('060212', 'Hebrew'), " +
                    "  ('060213', 'Italian'), " +
                    "  ('060214', 'Japanese'), " +
                    "  ('060218', 'Russian'), " +
                    "  ('060219', 'Spanish'), " +
                    "  ('060221', 'Ojibwe'), " +
                    "  ('060222', 'Dakota'), " +
                    "  ('060253', 'Chinese, Advanced Placement'), " +
                    "  ('060254', 'Japanese, Advanced Placement'), " +
                    "  ('060258', 'French, Advanced Placement'), " +
                    "  ('060259', 'German, Advanced Placement'), " +
                    "  ('060359', 'Spanish, Advanced Placement'), " +
                    "  ('060401', 'Exploratory Language/ Culture Program'), " +
                    "  ('063000', 'ESL/ ELL Communication Arts and Literature'), " +
                    "  ('063001', 'ESL/ ELL Mathematics'), " +
                    "  ('063002', 'ESL/ ELL Visual Arts'), " +
                    "  ('063003', 'ESL/ ELL Natural Sciences'), " +
                    "  ('063004', 'ESL/ ELL Performing Arts'), " +
                    "  ('063005', 'ESL/ ELL Social Studies'), " +
                    "  ('063006', 'ESL/ ELL World Languages'), " +
                    "  ('063007', 'ESL/ ELL Reading'), " +
                    "  ('069991', 'Other Languages not Listed'), " +
                    "  ('070002', 'Public Affairs/ Community Service Occupations'), " +
                    "  ('070101', 'Dental Assisting'), " +
                    "  ('070208', 'Allied Health'), " +
                    "  ('070300', 'Health Science and Technology Education'), " +
                    "  ('070303', 'Nursing Services'), " +
                    "  ('070907', 'Emergency Medical Technician'), " +
                    "  ('072100', 'Medical Careers'), " +
                    "  ('079090', 'Teacher-Coordinator Health Occupation Co-op Programs'), " +
                    "  ('080100', 'Health Education/ Personal Wellness'), " +
                    "  ('080102', 'Bilingual Health Education'), " +
                    "  ('080106', 'Safety, First Aid, and/ or First Responder'), " +
                    "  ('080300', 'General Physical Education'), " +
                    "  ('080302', 'Swimming'), " +
                    "  ('080306', 'Individual, Dual, and Team Sports'), " +
                    "  ('080310', 'Physical Conditioning/ Fitness'), " +
                    "  ('080610', 'Dance (Physical Education)'), " +
                    "  ('080700', 'Driver and Traffic Safety Classroom'), " +
                    "  ('080710', 'Driver and Traffic Safety Behind-the-Wheel'), " +
                    "  ('090100', 'General Family and Consumer Sciences'), " +
                    "  ('090101', 'Vocational - Consumer and Homemaking Occupations'), " +
                    "  ('090102', 'Child Development/ Parenting'), " +
                    "  ('090103', 'Clothing and Textiles'), " +
                    "  ('090104', 'Family Resources Management, Consumer Economics, Personal Finance'), " +
                    "  ('090106', 'Family Living'), " +
                    "  ('090107', 'Foods and Nutrition'), " +
                    "  ('090109', 'Housing and Home Furnishings'), " +
                    "  ('090112', 'Vocational - Consumer and Homaking Occupations/ Option 4'), " +
                    "  ('090121', 'Vocational - Individual/ Family Life and Parenting'), " +
                    "  ('090200', 'Early Childhood Careers'), " +
                    "  ('090201', 'Vocational - Child Care, Guidance, and Education Occupations'), " +
                    "  ('090204', 'Housing Occupations'), " +
                    "  ('090214', 'Fashion, Apparel, and Textile Occupations'), " +
                    "  ('090300', 'Creative Design Careers'), " +
                    "  ('090320', 'Tourism Occupations'), " +
                    "  ('091100', 'Building Care and Maintenance Occupations'), " +
                    "  ('092602', 'Cosmetology Occupations'), " +
                    "  ('092900', 'Hospitality Services Careers'), " +
                    "  ('092902', 'Foods Occupations'), " +
                    "  ('093500', 'Upholstery Occupations'), " +
                    "  ('099090', 'Teacher-Coordinator Service or FACS Occupations Co-Op Program'), " +
                    "  ('100100', 'Basic Building Construction Processes (non-vocational)'), " +
                    "  ('100150', 'Computer Assisted Design (CAD) Drafting (non-vocational)'), " +
                    "  ('100207', 'Electricity (non-vocational)'), " +
                    "  ('100208', 'Electronics (non-vocational)'), " +
                    "  ('100350', 'Media Arts and Technology'), " +
                    "  ('100500', 'Elementary Industrial Technology Education'), " +
                    "  ('100600', 'General Industrial Technology Education'), " +
                    "  ('100690', 'Principals of Technology or Tech Systems'), " +
                    "  ('100800', 'Home and Building Maintenance'), " +
                    "  ('101300', 'Manufacturing and Metalwork Technology and Systems'), " +
                    "  ('101600', 'Energy, Power, and Transportation Technology and Systems'), " +
                    "  ('101701', 'Technical Drawing/ Drafting'), " +
                    "  ('101901', 'Woodworking Technology'), " +
                    "  ('102100', 'Communication Technologies (non-vocational)'), " +
                    "  ('102400', 'Computer Programming and Technologies'), " +
                    "  ('102500', 'Technology - Media Production'), " +
                    "  ('110100', 'Elementary Math'), " +
                    "  ('110200', '7th Grade Math'), " +
                    "  ('110210', '8th Grade Math'), " +
                    "  ('110301', 'Algebra/ Integrated Math I'), " +
                    "  ('110502', 'General or Consumer Math'), " +
                    "  ('110505', 'Basic Mathematics'), " +
                    "  ('110600', 'Calculus'), " +
                    "  ('110601', 'Pre-Calculus/ Integrated Math IV'), " +
                    "  ('110610', 'Calculus, Advanced Placement or International Baccalaureate'), " +
                    "  ('111101', 'Pre-Algebra'), " +
                    "  ('111102', 'Bilingual Math'), " +
                    "  ('111200', 'Geometry/ Integrated Math II'), " +
                    "  ('111300', 'Advanced Algebra/ Integrated Math III'), " +
                    "  ('111500', 'Probability and Statistics'), " +
                    "  ('119990', 'Mathematics in Computer Programming and Technologies'), " +
                    "  ('119991', 'Other Math Classes'), " +
                    "  ('130010', 'Elementary Science'), " +
                    "  ('130100', 'Integrated Science'), " +
                    "  ('130102', 'Bilingual Science'), " +
                    "  ('130210', 'Life Science'), " +
                    "  ('130215', 'Biology, Second Level'), " +
                    "  ('130216', 'General Biology'), " +
                    "  ('130290', 'Biology, Advanced Placement or International Baccalaureate'), " +
                    "  ('130295', 'Biology Special Topics'), " +
                    "  ('130310', 'Physical Science (Physics)'), " +
                    "  ('130320', 'Physical Science (Chemistry)'), " +
                    "  ('130333', 'General Chemistry'), " +
                    "  ('130351', 'General Physics'), " +
                    "  ('130352', 'Advanced Physics'), " +
                    "  ('130355', 'Astronomy (Physics)'), " +
                    "  ('130356', 'Astronomy (Earth and Space)'), " +
                    "  ('130359', 'Physics, Advanced Placement or International Baccalaureate'), " +
                    "  ('130390', 'Chemistry, Advanced Placement or International Baccalaureate'), " +
                    "  ('130395', 'Chemistry Special Topics'), " +
                    "  ('130412', 'Earth Science'), " +
                    "  ('130413', 'Aeronautics/ Aviation'), " +
                    "  ('130502', 'Environmental Science (Life)'), " +
                    "  ('130503', 'Environmental Science (Chemistry)'), " +
                    "  ('130504', 'Environmental Science (Earth and Space)'), " +
                    "  ('140100', 'Accounting - Vocational'), " +
                    "  ('140102', 'Accounting/ Bookkeeping (non-vocational)'), " +
                    "  ('140120', 'Banking and Finance'), " +
                    "  ('140200', 'Data Processing'), " +
                    "  ('140301', 'Office Procedures'), " +
                    "  ('140310', 'Business Communications'), " +
                    "  ('140320', 'Sales/ Marketing'), " +
                    "  ('140325', 'Business Economics'), " +
                    "  ('140330', 'Business Organization/ Management'), " +
                    "  ('140500', 'Business Simulation Occupations'), " +
                    "  ('140710', 'Administrative Support Occupations'), " +
                    "  ('149090', 'Teacher-Coordinator Business Occupations Co-Op Programs'), " +
                    "  ('149918', 'Personal and Business Law'), " +
                    "  ('149922', 'Financial Management'), " +
                    "  ('149982', 'Business Math'), " +
                    "  ('149991', 'Other Business Classes'), " +
                    "  ('150100', 'Elementary Social Studies'), " +
                    "  ('150101', 'Other Social Studies Classes'), " +
                    "  ('150102', 'Anthropology/ Archeology'), " +
                    "  ('150110', 'American Indian History, Language, and Culture'), " +
                    "  ('150600', 'Economics (Social Studies)'), " +
                    "  ('150700', 'Geography'), " +
                    "  ('150800', 'History'), " +
                    "  ('151000', 'Political Science (Civics, American Government)'), " +
                    "  ('151090', 'Social Studies, Advanced Placement or International Baccalaureate'), " +
                    "  ('151102', 'Bilingual Social Studies'), " +
                    "  ('151103', 'Psychology'), " +
                    "  ('151200', 'Sociology'), " +
                    "  ('151300', 'Philosophy'), " +
                    "  ('159991', 'Integrated Social Studies'), " +
                    "  ('160000', 'Teacher-Coordinator Work Based Learning'), " +
                    "  ('160100', 'Life Skills/ Self-Management'), " +
                    "  ('160250', 'Career and College Readiness'), " +
                    "  ('160300', 'Study Skills'), " +
                    "  ('170300', 'Transportation Careers'), " +
                    "  ('170301', 'Auto Body Repair Occupations'), " +
                    "  ('170302', 'Auto Mechanics'), " +
                    "  ('170303', 'Vehicle Services Occupations'), " +
                    "  ('170321', 'Metal Fabricatioon Occupations'), " +
                    "  ('170322', 'Auto/ Truck Service and Repair'), " +
                    "  ('170400', 'Aviation Occupations'), " +
                    "  ('170700', 'Commercial Art '), " +
                    "  ('170900', 'Commercial Photography'), " +
                    "  ('171000', 'Construction Occupations'), " +
                    "  ('171016', 'Construction Occupations/ Finishing Trades'), " +
                    "  ('171020', 'Construction Occupations/ Planning and Management'), " +
                    "  ('171100', 'Construction Careers'), " +
                    "  ('171200', 'Truck/ Diesel Mechanics'), " +
                    "  ('171300', 'Drafting Occupations'), " +
                    "  ('171310', 'Electromechanical Technology Occupations'), " +
                    "  ('171500', 'Electronics Occupations'), " +
                    "  ('171502', 'Communications Technology Occupations'), " +
                    "  ('171508', 'Media Production'), " +
                    "  ('171510', 'Broadcast/ Media Occupations'), " +
                    "  ('171512', 'Information Technology Careers'), " +
                    "  ('171515', 'Communications Media Occupations'), " +
                    "  ('171600', 'Communications Technological Careers'), " +
                    "  ('171700', 'Manufacturing Careers'), " +
                    "  ('171710', 'Manufacturing Technology'), " +
                    "  ('171720', 'Principles of Technology'), " +
                    "  ('171730', 'Mechanical Technology Occupations'), " +
                    "  ('171900', 'Graphic Arts'), " +
                    "  ('172300', 'Metal/ Material Processing Occupations'), " +
                    "  ('172302', 'Machine Shop Operations'), " +
                    "  ('172305', 'Sheet Metal Working and Fabrication'), " +
                    "  ('172306', 'Welding Occupations'), " +
                    "  ('172350', 'Metals Fabrication'), " +
                    "  ('173100', 'Small Engine Mechanics'), " +
                    "  ('173101', 'Recreational Vehicle Repair'), " +
                    "  ('173601', 'Cabinet Making'), " +
                    "  ('178803', 'Truck/ Bus Driving Occupations'), " +
                    "  ('179090', 'Teacher-Coordinator Trade and Industrial Arts Co-op Programs'), " +
                    "  ('179960', 'Jewelry Goldsmithing and Silversmithing'), " +
                    "  ('180100', 'General Elementary Education'), " +
                    "  ('180101', 'Kindergarten'), " +
                    "  ('180102', 'PreKindergarten'), " +
                    "  ('180103', 'Preschool'), " +
                    "  ('180104', 'Voluntary Pre-K Program'), " +
                    "  ('180160', 'Bilingual Elementary Education'), " +
                    "  ('180170', 'Immersion Elementary Education'), " +
                    "  ('180401', 'ECFE Parent Educator'), " +
                    "  ('180403', 'ECFE Child Education'), " +
                    "  ('180750', 'School Readiness'), " +
                    "  ('180755', 'School Readiness Plus Program'), " +
                    "  ('190200', 'Emotional Behavior Disorders'), " +
                    "  ('190201', 'Learning Disabilities'), " +
                    "  ('190202', 'Autism Spectrum Disorders'), " +
                    "  ('190300', 'Physical Disability'), " +
                    "  ('190301', 'Other Health Disabilities'), " +
                    "  ('190302', 'Developmental Adapted Physical Education'), " +
                    "  ('190480', 'Oral/ Aural Deaf Education'), " +
                    "  ('190490', 'Deaf/ Blind'), " +
                    "  ('190497', 'Deaf/ Hard of Hearing'), " +
                    "  ('190498', 'Blind/ Visually Impaired'), " +
                    "  ('190500', 'Early Childhood Special Education'), " +
                    "  ('190700', 'Traumatic Brain Injury'), " +
                    "  ('194000', 'Emotional Behavior Disorders - Communication Arts and Literature'), " +
                    "  ('194001', 'Emotional Behavior Disorders - Mathematics'), " +
                    "  ('194002', 'Emotional Behavior Disorders - Visual Arts'), " +
                    "  ('194003', 'Emotional Behavior Disorders - Science'), " +
                    "  ('194004', 'Emotional Behavior Disorders - Performing Arts'), " +
                    "  ('194005', 'Emotional Behavior Disorders - Social Studies'), " +
                    "  ('194006', 'Emotional Behavior Disorders - World Languages'), " +
                    "  ('194007', 'Emotional Behavior Disorders - Reading'), " +
                    "  ('194010', 'Learning Disabilities - Communication Arts and Literature'), " +
                    "  ('194011', 'Learning Disabilities - Mathematics'), " +
                    "  ('194012', 'Learning Disabilities - Visual Arts'), " +
                    "  ('194013', 'Learning Disabilities - Science'), " +
                    "  ('194014', 'Learning Disabilities - Performing Arts'), " +
                    "  ('194015', 'Learning Disabilities - Social Studies'), " +
                    "  ('194016', 'Learning Disabilities - World Languages'), " +
                    "  ('194017', 'Learning Disabilities - Reading'), " +
                    "  ('194020', 'Autism Spectrum Disorders - Communication Arts and Literature'), " +
                    "  ('194021', 'Autism Spectrum Disorders - Mathematics'), " +
                    "  ('194022', 'Autism Spectrum Disorders - Visual Arts'), " +
                    "  ('194023', 'Autism Spectrum Disorders - Science'), " +
                    "  ('194024', 'Autism Spectrum Disorders - Performing Arts'), " +
                    "  ('194025', 'Autism Spectrum Disorders - Social Studies'), " +
                    "  ('194026', 'Autism Spectrum Disorders - World Languages'), " +
                    "  ('194027', 'Autism Spectrum Disorders - Reading'), " +
                    "  ('194030', 'Physical Disability - Communication Arts and Literature'), " +
                    "  ('194031', 'Physical Disability - Mathematics'), " +
                    "  ('194032', 'Physical Disability - Visual Arts'), " +
                    "  ('194033', 'Physical Disability - Science'), " +
                    "  ('194034', 'Physical Disability - Performing Arts'), " +
                    "  ('194035', 'Physical Disability - Social Studies'), " +
                    "  ('194036', 'Physical Disability - World Languages'), " +
                    "  ('194037', 'Physical Disability - Reading'), " +
                    "  ('194040', 'Other Health Disabilities - Communication Arts and Literature'), " +
                    "  ('194041', 'Other Health Disabilities - Mathematics'), " +
                    "  ('194042', 'Other Health Disabilities - Visual Arts'), " +
                    "  ('194043', 'Other Health Disabilities - Science'), " +
                    "  ('194044', 'Other Health Disabilities - Performing Arts'), " +
                    "  ('194045', 'Other Health Disabilities - Social Studies'), " +
                    "  ('194046', 'Other Health Disabilities - World Languages'), " +
                    "  ('194047', 'Other Health Disabilities - Reading'), " +
                    "  ('194050', 'Oral/ Aural Deaf Education - Communication Arts and Literature'), " +
                    "  ('194051', 'Oral/ Aural Deaf Education - Mathematics'), " +
                    "  ('194052', 'Oral/ Aural Deaf Education - Visual Arts'), " +
                    "  ('194053', 'Oral/ Aural Deaf Education - Science'), " +
                    "  ('194054', 'Oral/ Aural Deaf Education - Performing Arts'), " +
                    "  ('194055', 'Oral/ Aural Deaf Education - Social Studies'), " +
                    "  ('194056', 'Oral/ Aural Deaf Education - World Languages'), " +
                    "  ('194057', 'Oral/ Aural Deaf Education - Reading'), " +
                    "  ('194060', ' Deaf/ Blind - Communication Arts and Literature'), " +
                    "  ('194061', 'Deaf/ Blind - Mathematics'), " +
                    "  ('194062', 'Deaf/ Blind - Visual Arts'), " +
                    "  ('194063', 'Deaf/ Blind - Science'), " +
                    "  ('194064', 'Deaf/ Blind - Performing Arts'), " +
                    "  ('194065', 'Deaf/ Blind - Social Studies'), " +
                    "  ('194066', 'Deaf/ Blind - World Languages'), " +
                    "  ('194067', 'Deaf/ Blind - Reading'), " +
                    "  ('194070', 'Deaf/ Hard of Hearing - Communication Arts and Literature'), " +
                    "  ('194071', 'Deaf/ Hard of Hearing - Mathematics'), " +
                    "  ('194072', 'Deaf/ Hard of Hearing - Visual Arts'), " +
                    "  ('194073', 'Deaf/ Hard of Hearing - Science'), " +
                    "  ('194074', 'Deaf/ Hard of Hearing - Performing Arts'), " +
                    "  ('194075', 'Deaf/ Hard of Hearing - Social Studies'), " +
                    "  ('194076', 'Deaf/ Hard of Hearing - World Languages'), " +
                    "  ('194077', 'Deaf/ Hard of Hearing - Reading'), " +
                    "  ('194080', 'Blind/ Visually Impaired - Communication Arts and Literature'), " +
                    "  ('194081', 'Blind/ Visually Impaired - Mathematics'), " +
                    "  ('194082', 'Blind/ Visually Impaired - Visual Arts'), " +
                    "  ('194083', 'Blind/ Visually Impaired - Science'), " +
                    "  ('194084', 'Blind/ Visually Impaired - Performing Arts'), " +
                    "  ('194085', 'Blind/ Visually Impaired - Social Studies'), " +
                    "  ('194086', 'Blind/ Visually Impaired - World Languages'), " +
                    "  ('194087', 'Blind/ Visually Impaired - Reading'), " +
                    "  ('194090', 'Traumatic Brain Injury - Communication Arts and Literature'), " +
                    "  ('194091', 'Traumatic Brain Injury - Mathematics'), " +
                    "  ('194092', 'Traumatic Brain Injury - Visual Arts'), " +
                    "  ('194093', 'Traumatic Brain Injury - Science'), " +
                    "  ('194094', 'Traumatic Brain Injury - Performing Arts'), " +
                    "  ('194095', 'Traumatic Brain Injury - Social Studies'), " +
                    "  ('194096', 'Traumatic Brain Injury - World Languages'), " +
                    "  ('194097', 'Traumatic Brain Injury - Reading'), " +
                    "  ('194120', 'Academic and Behavioral Strategist - Communication Arts and Literature'), " +
                    "  ('194121', 'Academic and Behavioral Strategist - Mathematics'), " +
                    "  ('194122', 'Academic and Behavioral Strategist - Visual Arts'), " +
                    "  ('194123', 'Academic and Behavioral Strategist - Science'), " +
                    "  ('194124', 'Academic and Behavioral Strategist - Performing Arts'), " +
                    "  ('194125', 'Academic and Behavioral Strategist - Social Studies'), " +
                    "  ('194126', 'Academic and Behavioral Strategist - World Languages'), " +
                    "  ('194127', 'Academic and Behavioral Strategist - Reading'), " +
                    "  ('194130', 'Development Disabilities - Mild to Moderate - Communication Arts and Literature'), " +
                    "  ('194131', 'Development Disabilities - Mild to Moderate - Mathematics'), " +
                    "  ('194132', 'Development Disabilities - Mild to Moderate - Visual Arts'), " +
                    "  ('194133', 'Development Disabilities - Mild to Moderate - Science'), " +
                    "  ('194134', 'Development Disabilities - Mild to Moderate - Performing Arts'), " +
                    "  ('194135', 'Development Disabilities - Mild to Moderate - Social Studies'), " +
                    "  ('194136', 'Development Disabilities - Mild to Moderate - World Languages'), " +
                    "  ('194137', 'Development Disabilities - Mild to Moderate - Reading'), " +
                    "  ('194140', 'Developmental Disabilities - Moderate to Severe - Communication Arts and Literature'), " +
                    "  ('194141', 'Developmental Disabilities - Moderate to Severe - Mathematics'), " +
                    "  ('194142', 'Developmental Disabilities - Moderate to Severe - Visual Arts'), " +
                    "  ('194143', 'Developmental Disabilities - Moderate to Severe - Science'), " +
                    "  ('194144', 'Developmental Disabilities - Moderate to Severe - Performing Arts'), " +
                    "  ('194145', 'Developmental Disabilities - Moderate to Severe - Social Studies'), " +
                    "  ('194146', 'Developmental Disabilities - Moderate to Severe - World Languages'), " +
                    "  ('194147', 'Developmental Disabilities - Moderate to Severe - Reading'), " +
                    "  ('199000', 'Special Education Teacher on Special Assignment'), " +
                    "  ('199803', 'Developmental Disabilities - Mild to Moderate'), " +
                    "  ('199804', 'Developmental Disabilities - Moderate to Severe'), " +
                    "  ('199810', 'Academic and Behavioral Strategist'), " +
                    "  ('200100', 'Introduction to Agriculture'), " +
                    "  ('200300', 'Horticulture/ Animal or Crop Production'), " +
                    "  ('200501', 'Agricultural Management'), " +
                    "  ('200505', 'Natural Resources Management'), " +
                    "  ('300100', 'Elementary Keyboarding and Basic Computer Operations'), " +
                    "  ('300373', 'Media and Informational Production'), " +
                    "  ('301100', 'Keyboarding and Basic Computer Operations'), " +
                    "  ('301200', 'General Business Computer Applications'), " +
                    "  ('301300', 'Computer Programming'), " +
                    "  ('301400', 'Computer Hardware Technology'), " +
                    "  ('301500', 'Network Technology'), " +
                    "  ('301605', 'Media Literacy'), " +
                    "  ('301700', 'Web Page Design'), " +
                    "  ('890099', 'Teacher on Special Assignment - Instructional'), " +
                    "  ('890100', 'Adult Basic Education'), " +
                    "  ('890200', 'Gifted Education Teacher'), " +
                    "  ('890300', 'Homebound Teacher'), " +
                    "  ('890450', 'Math, Science, Technology Integrated Curriculum'), " +
                    "  ('890500', 'Humanities'), " +
                    "  ('890600', 'Homeroom/ Advisory'), " +
                    "  ('890700', 'Grad Standards Instructor'), " +
                    "  ('890800', 'Tutor'), " +
                    "  ('890900', 'Instructional Media Specialist'), " +
                    "  ('899999', 'Reserve Teacher'), " +
                    "  ('900088', 'ALC/ ALP Administrator'), " +
                    "  ('900099', 'Administrator on Special Assignment'), " +
                    "  ('916500', 'Supervisor, General Education Areas'), " +
                    "  ('917000', 'Supervisor, Special Education Areas'), " +
                    "  ('920001', 'Superintendent'), " +
                    "  ('920002', 'Assistant Superintendent'), " +
                    "  ('931001', 'Principal, Elementary'), " +
                    "  ('931002', 'Assistant Principal, Elementary'), " +
                    "  ('932001', 'Principal, Secondary'), " +
                    "  ('932002', 'Assistant Principal, Secondary'), " +
                    "  ('933000', 'Principal, K-12 Building'), " +
                    "  ('933001', 'Principal, Middle School'), " +
                    "  ('933002', 'Assistant Principal, Middle School'), " +
                    "  ('933010', 'Assistant Principal, K-12 Building'), " +
                    "  ('940200', 'Speech Language Pathologist'), " +
                    "  ('940300', 'Guidance and Counseling, Secondary'), " +
                    "  ('940301', 'Guidance and Counseling, Middle School'), " +
                    "  ('940302', 'Guidance and Counseling, Elmentary'), " +
                    "  ('940400', 'Librarian'), " +
                    "  ('940500', 'School Psychologist'), " +
                    "  ('940700', 'School Social Worker'), " +
                    "  ('940800', 'School Nurse'), " +
                    "  ('941000', 'Media Generalist'), " +
                    "  ('950100', 'Program Coordinator, ECFE'), " +
                    "  ('950150', 'Program Coordinator, Voluntary Pre-K Program'), " +
                    "  ('950200', 'Program Coordinator, School Readiness'), " +
                    "  ('950250', 'Program Coordinator, School Readiness Plus'), " +
                    "  ('950500', 'Program Coordinator, Gifted Education'), " +
                    "  ('960200', 'Curriculum Director'), " +
                    "  ('960300', 'Special Education Director'), " +
                    "  ('960301', 'Special Education, Assistant Director'), " +
                    "  ('960400', 'Secondary Education Director or Supervisor'), " +
                    "  ('960500', 'Elementary Education Director or Supervisor'), " +
                    "  ('960650', 'Support Services Director'), " +
                    "  ('960700', 'Community Education Director'), " +
                    "  ('990099', 'Teacher on Special Assignment - Non-instructional'), " +
                    "  ('990120', 'Program Coordinator (non-Q Comp)'), " +
                    "  ('990130', 'Program Coordinator, Q Comp Program'), " +
                    "  ('990150', 'Teacher Prep'), " +
                    "  ('990200', 'Staff Development'), " +
                    "  ('990220', 'Teacher Mentor (non-Q Comp)'), " +
                    "  ('990230', 'Q Comp Program, Teacher Mentor'), " +
                    "  ('990260', 'Teacher Coach/ Peer Reviewer (non-Q Comp)'), " +
                    "  ('990270', 'Q Comp Program, Teacher Coach/ Peer Reviewer'), " +
                    "  ('990300', 'Monitoring, Study Hall, Computer Lab, Etc.'), " +
                    "  ('990310', 'Academic Interventionist'), " +
                    "  ('990320', 'Technology Integration Specialist'), " +
                    "  ('990330', 'Facilitator/ Monitor Online Curriculum (non-instructional)'), " +
                    "  ('990340', 'Gifted Education Coach'), " +
                    "  ('990350', 'Grant Coordinator'), " +
                    "  ('990360', 'Behavior Interventionist'), " +
                    "  ('990410', 'Curriculum Development and Design/ Standards'), " +
                    "  ('990420', 'Assessment/ Testing Coordinator'), " +
                    "  ('990500', 'Program Coordinator, Special Education'), " +
                    "  ('990700', 'Teacher Leader (non-Q Comp)'), " +
                    "  ('990710', 'Q Comp Program, Teacher Leader'), " +
                    "  ('990800', 'Charter School Leadership'), " +
                    "  ('990850', 'Dean of Students, Administrative'), " +
                    "  ('990900', 'Dean of Students'); ";
                // Passes the same table name and DbType as the delete, so the insert is aimed at
                // the table the delete just emptied.
                bSuccess = ExecuteChange("Static_StarAssignmentCodes", (int)Enumerations.DbType.eYear, sQueryA, sQueryB);
            }
        }
        // Returns true when the year gate skipped everything or both statements succeeded. Returns
        // false when either statement failed.
        return bSuccess;
    }

    /// <summary>
    /// Replaces the TeachingMode value 'A' with an empty string across the Staff_Assignments table
    /// in the eSisPlus scope, using one UPDATE.
    /// </summary>
    private static bool DoUpdate_210205_3()
    {
        // Starts true, so the single update below runs on every call; the method has no year or
        // building condition.
        bool bSuccess = true;
        // The prefix here is the verb UPDATE, with the table name expected to follow it.
        string sQueryA = "";
        // The suffix carries the SET and WHERE clauses that follow the table name.
        string sQueryB = "";

        // Guarding on bSuccess keeps the same step shape as the multi-statement updates, so
        // another statement could be appended under its own guard.
        if (bSuccess)
        {
            sQueryA = "UPDATE ";
            // Only rows holding exactly 'A' change; rows with NULL or any other value are
            // untouched. After one run no 'A' rows remain, so a repeat call matches nothing.
            sQueryB = " SET TeachingMode = '' WHERE TeachingMode = 'A';";
            // The table is resolved with the eSisPlus scope rather than the eYear scope used by
            // the assignment code step. This call's result is the method's result.
            bSuccess = ExecuteChange("Staff_Assignments", (int)Enumerations.DbType.eSisPlus, sQueryA, sQueryB);
        }

        // Reports the single update's outcome unchanged.
        return bSuccess;
    }

    /// <summary>
    /// Walks every row of gBuildingsList. For each building it sets DataType to 10 on custom field
    /// descriptions whose DataType is 1 and Length is 1, in that building's own table.
    /// </summary>
    private static bool DoUpdate_210210_1()
    {
        // Set by each building's update in turn; see the loop below for how its final value is
        // reached.
        bool bSuccess = true;
        string sQueryA = "";
        // Both query parts are rewritten inside the loop on every pass, although their text is the
        // same for every building.
        string sQueryB = "";

        // The row count is read once before the loop. With no buildings the loop body never runs
        // and the method returns true without touching the database.
        int iNumberOfBuildings = gBuildingsList.Rows.Count;

        // CustomFields_TableDescriptions: Convert Single Character fields from Text to TrueFalse
        if (bSuccess)
        {
            // Sends one UPDATE per building, in the order the rows appear in gBuildingsList, and
            // reassigns bSuccess on each pass.
            for (int iIndex = 0; iIndex < iNumberOfBuildings; iIndex++)
            {
                // BuildingNumber is converted with Convert.ToInt16. A DBNull value throws
                // InvalidCastException and a value outside -32768 to 32767 throws
                // OverflowException. Neither is caught here, so either exception leaves the method
                // before any later building is processed.
                short iBuildingNumber = Convert.ToInt16(gBuildingsList.Rows[iIndex]["BuildingNumber"]);
                // Combines the base name with the eSchoolPlus scope, gYearToApply and the building
                // number to get that building's table name. Because the name is already resolved,
                // it is passed on with eTable instead of a scope type.
                string sTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("CustomFields_TableDescriptions", (int)Enumerations.DbType.eSchoolPlus, gYearToApply, iBuildingNumber);

                // UPDATE with no alias, so the WHERE clause refers to the building table's own
                // DataType and Length columns.
                sQueryA = "UPDATE ";
                // Length=1 limits the change to one-character fields: a DataType 1 field with
                // Length 2 keeps DataType 1. Converted rows no longer match DataType=1, so running
                // the step again changes nothing further.
                sQueryB = " SET DataType=10 WHERE DataType =1 AND Length=1;";
                // eTable goes with the name resolved above, unlike the other steps, which pass a
                // base name with a scope type.
                bSuccess = ExecuteChange(sTableName, (int)Enumerations.DbType.eTable, sQueryA, sQueryB);
            }
        }

        // With at least one building, this is the result of the last building's update.
        return bSuccess;
    }

    /// <summary>
    /// Adds Min_Grade_Level and Max_Grade_Level to static_buildings in the year scope. Both are
    /// non-null small integers.
    /// </summary>
    private static bool DoUpdate_210210_2()
    {
        bool bSuccess = true;
        string sQueryA = "";
        // The suffix holds both ADD COLUMN clauses, so the two columns arrive in one ALTER TABLE
        // statement.
        string sQueryB = "";

        // Single guarded step; bSuccess is still true here.
        if (bSuccess)
        {
            // ALTER TABLE prefix, with the table name expected to follow it.
            sQueryA = "ALTER TABLE ";
            // Existing rows receive the defaults 0 and 12, so every building's range starts at 0
            // through 12 until edited. The AFTER clause places Max_Grade_Level directly after
            // Min_Grade_Level, so Min must be added earlier in the same statement. A second run
            // would ask the database to add columns that already exist.
            sQueryB = " ADD COLUMN `Min_Grade_Level` SMALLINT(6) NOT NULL DEFAULT 0, " +
                " ADD COLUMN `Max_Grade_Level` SMALLINT(6) NOT NULL DEFAULT 12 AFTER `Min_Grade_Level`;";
            // Year scope, the same as the assignment code lookup, so the columns land in the table
            // for the year that ExecuteChange resolves.
            bSuccess = ExecuteChange("static_buildings", (int)Enumerations.DbType.eYear, sQueryA, sQueryB);
        }

        // True only if the ALTER TABLE reported success.
        return bSuccess;
    }

    /// <summary>
    /// Adds RoomNumber, IsParentAttend and Comments to ConferenceAppointments in the eSisPlus
    /// scope, using one ALTER TABLE.
    /// </summary>
    private static bool DoUpdate_210210_3()
    {
        bool bSuccess = true;
        string sQueryA = "";
        // The suffix carries all three ADD COLUMN clauses, joined by commas.
        string sQueryB = "";

        // Single guarded step; bSuccess has not changed since it was initialized.
        if (bSuccess)
        {
            sQueryA = "ALTER TABLE ";
            // Each AFTER names the column it follows: RoomNumber after AppointmentEnd,
            // IsParentAttend after StuRefNum, and Comments after IsParentAttend. IsParentAttend
            // must therefore be added before Comments in this list. AppointmentEnd and StuRefNum
            // must already exist or the statement fails. Existing rows get 0 for RoomNumber and
            // IsParentAttend. Comments has no NOT NULL or default, so existing rows hold NULL
            // there.
            sQueryB = " ADD COLUMN `RoomNumber` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `AppointmentEnd`, " +
                " ADD COLUMN `IsParentAttend` TINYINT(1) NOT NULL DEFAULT 0 AFTER `StuRefNum`, " +
                " ADD COLUMN `Comments` TEXT AFTER IsParentAttend;";
            // Same eSisPlus scope as Staff_Assignments.
            bSuccess = ExecuteChange("ConferenceAppointments", (int)Enumerations.DbType.eSisPlus, sQueryA, sQueryB);
        }

        // Returns the ALTER TABLE outcome; false means none of the three columns should be assumed
        // present.
        return bSuccess;
    }

    /// <summary>
    /// Gives contacts without a username one taken from their trimmed last name.
    /// </summary>
    private static bool DoUpdate_210210_4()
    {
        bool bSuccess = true;
        string sQueryA = "";
        // The suffix holds the SET and WHERE clauses that follow the table name.
        string sQueryB = "";

        // Single guarded step that runs on every call.
        if (bSuccess)
        {
            // UPDATE prefix, followed by the Contacts table name that ExecuteChange receives
            // separately.
            sQueryA = "UPDATE ";
            // Example: a row with Username NULL, LastName ' Example ' and a non-empty
            // SupervisorPassword gets Username 'Example', because TRIM strips leading and trailing
            // spaces. Rows whose LastName or SupervisorPassword is NULL are skipped, since a
            // comparison with NULL is never true. A row whose Username is an empty string also
            // stays as it is, because only IS NULL matches. Two contacts with the same last name
            // receive the same username. After one run, the filled rows no longer match.
            sQueryB = " SET Username = TRIM(LastName) WHERE Username IS NULL AND LastName <> '' AND SupervisorPassword <> '';";
            // Contacts is passed with eTable as a plain name, with no per-building or per-year
            // resolution beforehand.
            bSuccess = ExecuteChange("Contacts", (int)Enumerations.DbType.eTable, sQueryA, sQueryB);
        }

        // Returns the single update's outcome.
        return bSuccess;
    }

}
