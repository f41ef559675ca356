public partial class SqlDatabaseVersionUpdates
{
    /// <summary>
    /// Rebuilds static_vaccine_codes_WIR2 from nothing in three ordered steps: drop it, create it
    /// with a fixed column layout, then fill it with one multi-row insert. Each step goes through
    /// ExecuteChange with the same table name and the second argument 1. Each step runs only when
    /// every step before it reported success. The method takes no input and keeps no state beyond
    /// its locals. It returns that combined success, so a caller sees one true or false for the
    /// whole rebuild. Because the first step discards the old table, any rows added to it by other
    /// code are lost each time this runs.
    /// </summary>
    private static bool DoUpdate_210216_1()
    {
        // Acts as a gate across the three steps. It starts true so the first block runs, and each
        // call's result is stored back into it, so a false from any step skips every later block.
        // Traced: if the drop returns true and the create returns false, the insert block is
        // skipped and the method returns false, leaving the old table dropped and no new one
        // created. If only the insert fails, the freshly created table stays but is left empty. No
        // step is retried, and nothing done by an earlier step is undone when a later one fails.
        bool statusOk = true;
        // Holds the part of each statement that comes before the table name: "DROP TABLE IF EXISTS
        // ", "CREATE TABLE " and "INSERT INTO  " in turn. Each of these ends in whitespace, so
        // whatever follows stays a separate word. The empty start value only gives the local a
        // value, because every block overwrites it before calling ExecuteChange.
        string sqlStart = "";
        // Holds the rest of each statement: a lone ";" for the drop, the column list and table
        // options for the create, and the VALUES list for the insert. Every block assigns it
        // together with sqlStart, so the two always describe the same step. Changing one without
        // the other gives a statement whose halves belong to different steps, which MySQL will
        // reject or misread.
        string sqlEnd = "";

        // statusOk is still true here, so this test never skips the drop. It keeps the first step
        // in the same shape as the two that follow, and a step added above it would be gated like
        // the rest.
        if (statusOk)
        {
            // IF EXISTS makes MySQL accept the drop when the table is missing, so the rebuild also
            // works on a database where the table was never created, instead of failing at the
            // first step. Because the method starts with this drop, running the whole method again
            // does not stack a second copy of the rows: the old table and its rows are discarded
            // before the create and insert repeat. Indexes, triggers or layout changes made to the
            // table elsewhere are discarded with it.
            sqlStart = "DROP TABLE IF EXISTS ";
            // The drop needs nothing after the table name except this terminator, since DROP TABLE
            // takes no column list or table options.
            sqlEnd = ";";
            // The same table name string appears in all three calls. Renaming the table means
            // changing every occurrence; otherwise the create and insert would act on a different
            // table from the one just dropped. A false result here stops the method before the
            // create, so a table that could not be dropped is not touched by the later steps.
            statusOk = ExecuteChange("static_vaccine_codes_WIR2", 1, sqlStart, sqlEnd);
        }

        // Reached only after the drop succeeded. This matters because the create below has no IF
        // NOT EXISTS: if the old table were still present, MySQL would reject the CREATE TABLE
        // with an error instead of replacing the table.
        if (statusOk)
        {
            // A plain CREATE TABLE fails when a table of that name exists, so this step relies on
            // the drop above having removed it. The layout is defined only here. The insert that
            // follows supplies values by position, so adding, removing or reordering a column in
            // the list below shifts every value, and the change must be matched in each tuple of
            // the VALUES list.
            sqlStart = "CREATE TABLE ";
            // Column widths bound what the rows below may hold. CVX_Code takes up to 3 characters
            // ('107' fills it) and CPT_Code up to 5 ('90715' fills it). In strict SQL mode a
            // longer value makes the whole INSERT fail; otherwise MySQL truncates it with a
            // warning. Only Notes may be NULL, so the other columns need '' for an absent value.
            // The defaults on ZENRETIX_Code, Priority and ZENRETIX_DoseCode apply only to inserts
            // that leave those columns out. There is no primary key or unique index, so the
            // repeated rows below are accepted, and nothing stops a second insert from doubling
            // the data. With latin1, text must fit that character set.
            sqlEnd = " ( " +
                        " `VaccineGroup` varchar(25) NOT NULL, " +
                        " `Vaccine` varchar(75) NOT NULL, " +
                        " `Description` varchar(150) NOT NULL, " +
                        " `TradeName` varchar(50) NOT NULL, " +
                        " `CVX_Code` varchar(3) NOT NULL, " +
                        " `CPT_Code` varchar(5) NOT NULL, " +
                        " `NDC_Code` varchar(25) NOT NULL, " +
                        " `MVX_Code` varchar(10) NOT NULL, " +
                        " `ZENRETIX_Code` varchar(10) NOT NULL DEFAULT '', " +
                        " `Priority` varchar(1) NOT NULL DEFAULT '4', " +
                        " `ZENRETIX_DoseCode` varchar(10) NOT NULL DEFAULT '', " +
                        " `Notes` varchar(150) DEFAULT NULL " +
                        " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
            // Its result decides whether the insert runs. When the create fails there is no table
            // to insert into, and skipping the insert avoids a second error. The method then
            // returns false with the table absent, because the drop before it had already
            // succeeded.
            statusOk = ExecuteChange("static_vaccine_codes_WIR2", 1, sqlStart, sqlEnd);
        }

        // Runs only after both the drop and the create succeeded, so the rows always land in a
        // freshly created, empty table and never in one that still holds earlier data. Every tuple
        // supplies all twelve values, so no column default is used. For example, the first tuple
        // gives '' even for Priority, so that row's Priority is empty rather than '4'.
        if (statusOk)
        {
            // The statement has no column list after the table name, so MySQL maps values to
            // columns by their order in the table, which is the twelve columns declared in the
            // create above. Each tuple must therefore supply exactly twelve values. A tuple with
            // eleven or thirteen makes MySQL reject the whole statement with a column count error,
            // and none of the rows are stored.
            sqlStart = "INSERT INTO  ";
            // Worked example of the positional mapping, using the BCG row. 'BCG' goes to
            // VaccineGroup, Vaccine and Description, '' to TradeName, '19' to CVX_Code and '90728'
            // to CPT_Code. '' goes to NDC_Code and MVX_Code, '44' to ZENRETIX_Code and '4' to
            // Priority, and '' to ZENRETIX_DoseCode and Notes. Notes therefore holds '' rather
            // than NULL. Values are literal SQL text, not parameters, so a single quote inside a
            // value must be doubled before it is added. Each tuple ends with ", " except the last,
            // which closes the statement with ";".
            sqlEnd = " VALUES " +
                       " ('', 'Not Specified', 'Not Specified', '', '', '', '', '', '', '', '', ''), " +
                       " ('Adeno', 'Adeno, unspecified formulation', 'Recorded as CVX 55', '', '82', '', '', '', '57', '4', '', ''), " +
                       " ('BCG', 'BCG', 'BCG', '', '19', '90728', '', '', '44', '4', '', ''), " +
                       " ('Cholera', 'Cholera, unspecified formulation', 'Cholera, unspecified formulation', '', '26', '90725', '', '', '65', '4', '', ''), " +
                       " ('DTP/aP', 'DTaP, unspecified formulation', 'Recorded as CVX 20', '', '107', '', '', '', '1', '2', '', ''), " +
                       " ('Encephalitis', 'Japanese Enceph, unspecified formulation', 'Japanese Enceph, unspecified formulation', '', '129', '', '', '', '59', '4', '', ''), " +
                       " ('HepA', 'Hep A, unspecified formulation', 'Hep A, unspecified formulation', '', '85', '90730', '', '', '12', '4', '', ''), " +
                       " ('HepA', 'Hep A-Peds, unspecified formulation', 'Recorded as CVX 85', '', '31', '', '', '', '12', '4', '', ''), " +
                       " ('HepB', 'Hep B, unspecified formulation', 'Hep B, unspecified formulation', '', '45', '90731', '', '', '13', '4', '', ''), " +
                       " ('HepB', 'Hep B-Dialysis 3 dose', 'Hepatitis B Dialysis 3 dose', '', '44', '90740', '', '', '13', '4', '', ''), " +
                       " ('HepB', 'Hep B, adolescent/high risk infant', 'Hep B, adolescent/high risk infant', '', '42', '90745', '', '', '13', '4', '', ''), " +
                       " ('HepB', 'HepB-Unspecified', '', '', '', '', '', '', '13', '4', '', ''), " +
                       " ('Hib', 'Hib, unspecified formulation', 'Hib,unspecified formulation', '', '17', '90737', '', '', '15', '4', '', ''), " +
                       " ('HPV', 'HPV, unspecified formulation', 'HPV, unspecified formulation', '', '137', '', '', '', '20', '4', '', ''), " +
                       " ('Ig', 'IG, unspecified formulation', 'IG, upsecified formulation', '', '14', '90399', '', '', '46', '4', '', ''), " +
                       " ('lg', 'Rho(D) IM or IV', 'Rho(D), unspecified formulation', '', '156', '', '', '', '46', '4', '', ''), " +
                       " ('lg', 'Rho(D), unspecified formulation', 'Rho(D), unspecified formulation', '', '159', '', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'Varicella IG', '', '', '', '90396', '', '', '46', '4', '', ''), " +
                       " ('Influenza', 'Influenza-Whole Virus', 'Influenza whole virus', '', '16', '90659', '', '', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza, unspecified formulation', 'Influenza, unspecified formulation', '', '88', '90724', '', '', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Nasal, unspecified formulation', 'Influenza Nasal, unspecified formulation', '', '151', '', '', '', '22', '4', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1 all formulations', 'H1N1 all formulations', '', '128', '90663', '', '', '33', '4', '', ''), " +
                       " ('Mumps', 'Rubella-Mumps, NOS', '', '', '', '90709', '', '', '37', '4', '', ''), " +
                       " ('Meningo', 'Meningococcal-MCV4', 'MCV4, unspecified formulation [groups A, C, Y and W-135]', '', '147', '90734', '', '', '54', '4', '', ''), " +
                       " ('Meningo', 'Meningococcal, unspecified formulation', 'Meningococcal, unspecified formulation', '', '108', '', '', '', '106', '4', '', ''), " +
                       " ('Meningo B', 'Meningococcal B, unspecified\u000B formulation', 'Meningococcal B, unspecified\u000B formulation', '', '164', '', '', '', '52', '4', '', ''), " +
                       " ('Pertussis', 'Pertussis', 'Pertussis vaccine', '', '11', '', '', '', '61', '4', '', ''), " +
                       " ('Polio', 'Polio, unspecified formulation', 'Polio, unspecified formulation', '', '89', '', '', '', '103', '4', '', ''), " +
                       " ('Pneumococcal', 'Pneumococcal, unspecified formulation', 'Pneumococcal, unspecified formulation', '', '109', '', '', '', '105', '4', '', ''), " +
                       " ('Pneumococcal', 'Pneumococcal Conjugate, unspecified', 'Pneumococcal Conjugate, unspecified formulation', '', '152', '', '', '', '105', '4', '', ''), " +
                       " ('Rabies', 'Rabies-intramuscular', 'Rabies intramuscular', '', '18', '90675', '', '', '51', '4', '', ''), " +
                       " ('Rabies', 'Rabies, unspecified formulation', 'Rabies, unspecified formulation', '', '90', '90726', '', '', '51', '4', '', ''), " +
                       " ('Rotavirus', 'Rotavirus, unspecified formulation', '(between 10/16/1999 and 02/01/2006)', '', '122', '90680', '', '', '21', '4', '', ''), " +
                       " ('Rubella', 'Rubella-Mumps NOS', 'Rubella-Mumps, NOS', '', '', '90709', '', '', '38', '4', '', ''), " +
                       " ('Td', 'Td (adult) not adsorbed', 'Td (adult) not adsorbed', '', '138', '', '', '', '4', '4', '', ''), " +
                       " ('Td', 'Td (adult) unspecified formulation', 'Td (adult) unspecified formulation', '', '139', '', '', '', '4', '4', '', ''), " +
                       " ('Tetanus', 'Tetanus toxoid, not adsorbed', 'Tetanus toxoid, not adsorbed', '', '142', '', '', '', '41', '4', '', ''), " +
                       " ('Tetanus', 'Tetanus toxoid, unspecified formulation', '', '', '112', '', '', '', '41', '4', '', ''), " +
                       " ('Typhoid', 'Typhoid, unspecified formulation', 'Typhoid, unspecified formulation (after 7/1/2005, no CPT code is associated with this vaccine group)', '', '91', '90714', '', '', '49', '4', '', ''), " +
                       " ('Yellow Fever', 'Yellow fever', 'Yellow fever US or yellow fever alternate', '', '', '90717', '', '', '50', '4', '', ''), " +
                       " ('Yellow Fever', 'Yellow fever, unspecified formulation', 'Yellow fever, unspecified formulation', '', '184', '', '', '', '50', '4', '', ''), " +
                       " ('Zoster', 'Zoster, unspecified formulation', 'Zoster, unspecified formulation', '', '188', '', '', '', '64', '4', '', ''), " +
                       " ('Smallpox', 'Smallpox', 'Smallpox', 'ACAM2000', '75', '', '', 'PMC', '63', '4', '', ''), " +
                       " ('Hib', 'Hib-PRP-T', 'Hemophilus influenza b PRP-T 4 dose', 'ActHib', '48', '90648', '', 'PMC', '15', '2', '', ''), " +
                       " ('Pertussis', 'TdaP > 7 Years', 'TdaP > 7 years', 'Adacel', '115', '90715', '', 'PMC', '61', '4', '', ''), " +
                       " ('Td', 'TdaP > 7 Years', 'TdaP > 7 years', 'Adacel', '115', '90715', '', 'PMC', '4', '4', '', ''), " +
                       " ('Adeno', 'Adeno T4', 'Adenovirus type 4, live oral', 'Adeno T4', '54', '90476', '', 'WAL', '57', '4', '', ''), " +
                       " ('Adeno', 'Adeno T7', 'Adenovirus type 7, live oral', 'Adeno T7', '55', '90477', '', 'WAL', '57', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 6 month to 3 year dosage', 'AFLURIA', '141', '90657', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 3 years and up dosage', 'AFLURIA', '141', '90658', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent P-Free 6-35M', 'Influenza, injectable, quadrivalent, preservative free 6 month to 3 year dosage', 'AFLURIA Quad PF 6-35M', '161', '90685', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent P-Free', 'Influenza, injectable, quadrivalent, preservative free 3 years and up dosage', 'AFLURIA Quad, P-Free', '150', '90686', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent', 'Influenza virus vaccine, quadrivalent, split virus, when administered to individuals 6-35 months of age, for intramuscular use', 'AFLURIA Quadrivalent', '158', '90687', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent', 'Influenza virus vaccine, quadrivalent, split virus, when administered to individuals 3+ years of age, for intramuscular use', 'AFLURIA Quadrivalent', '158', '90688', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 6 month to 3 year dosage', 'AFLURIA, P-free', '140', '90655', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 3 years and up dosage', 'AFLURIA, P-free', '140', '90656', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 6 month to 3 year dosage', 'Agriflu, P-free', '140', '90655', '', 'NOV', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 3 years and up dosage', 'Agriflu, P-free', '140', '90656', '', 'NOV', '22', '4', '', ''), " +
                       " ('Anthrax', 'Anthrax', 'Anthrax', 'Anthrax', '24', '90581', '', 'MIP', '58', '4', '', ''), " +
                       " ('Measles', 'Measles', 'Measles live', 'Attenuvax', '5', '90705', '', 'MSD', '36', '4', '', ''), " +
                       " ('Ig', 'Botulism', 'Botulism Immune Globulin', 'BabyBIG', '', '90288', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'TiG', 'Tetanus Ig human', 'BayTet', '13', '90389', '', '', '46', '4', '', ''), " +
                       " ('BCG', 'BCG-BC', 'Bacillus Calmette-Guerin bladder cancer', 'BCG-Cancer', '19', '90586', '', 'OTC', '43', '4', '', ''), " +
                       " ('BCG', 'BCG-TB', 'Bacillus Calmette-Guerin TB', 'BCG-TB', '19', '90585', '', 'OTC', '45', '4', '', ''), " +
                       " ('Meningo B', 'Meningococcal B, OMV', 'Meningococcal B, recombinant,\u000B OMV, adjuvanted', 'Bexsero', '163', '90620', '', 'SKB', '52', '2', '', ''), " +
                       " ('Mumps', 'Rubella-Mumps', 'Rubella and mumps live', 'Biavax II', '38', '', '', 'MSD', '40', '4', '', ''), " +
                       " ('Rubella', 'Rubella-Mumps', 'Rubella and mumps live', 'Biavax II', '38', '', '', 'MSD', '40', '4', '', ''), " +
                       " ('Ig', 'Botulism', 'Botulism Immune Globulin', 'BIG', '', '90288', '', '', '46', '4', '', ''), " +
                       " ('Anthrax', 'Anthrax', 'Anthrax', 'BioThrax', '24', '90581', '', 'MIP', '58', '4', '', ''), " +
                       " ('Pertussis', 'TdaP > 7 Years', 'TdaP > 7 years', 'Boostrix', '115', '90715', '', 'SKB', '5', '4', '', ''), " +
                       " ('Td', 'TdaP > 7 Years', 'TdaP > 7 years', 'Boostrix', '115', '90715', '', 'SKB', '5', '4', '', ''), " +
                       " ('Ig', 'Botulinum-antitoxin', 'Botulinum antitoxin equine', 'Botulinum-antitoxin', '27', '90287', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'Botulism', 'Botulism Immune Globulin', 'Botulism', '', '90288', '', '', '46', '4', '', ''), " +
                       " ('DTP/aP', 'DTaP', 'Diphtheria, tetanus, acellular pertussis', 'Certiva', '20', '90700', '', 'WAL', '1', '2', '', ''), " +
                       " ('DTP/aP', 'DTaP', 'Diphtheria, tetanus, acellular pertussis', 'Certiva', '20', '90700', '', 'BAH', '1', '2', '', ''), " +
                       " ('HPV', 'HPV, Bivalent', 'Human Papilloma Virus', 'Cervarix', '118', '90650', '', 'SKB', '20', '2', '', ''), " +
                       " ('Ig', 'CMV-IgIV', 'Cytomegalovirus Ig IV human', 'CMV-IgIV', '29', '90291', '', '', '46', '4', '', ''), " +
                       " ('HepB', 'HepB-Hib', 'HepB-Hib Combination', 'Comvax', '51', '90748', '', 'MSD', '14', '2', '', ''), " +
                       " ('Hib', 'HepB-Hib', 'HepB-Hib combination', 'Comvax', '51', '90748', '', 'MSD', '14', '2', '', ''), " +
                       " ('DTP/aP', 'DTAP, 5 pertussis antigens', 'Diphtheria, tetanus, acellular pertussis, 5 antigens', 'DAPTACEL', '106', '', '', 'PMC', '1', '2', '', ''), " +
                       " ('Td', 'Td Preservative-Free', 'Td preservative free â€“ CPT code is effective for immunizations given on or after 7/1/2005', 'DECAVAC', '113', '90714', '', 'PMC', '4', '4', '', ''), " +
                       " ('Ig', 'Diphteria-antitoxin', 'Diphtheria antitoxin, equine', 'Diphteria-antitoxin', '12', '90296', '', '', '46', '4', '', ''), " +
                       " ('Diphtheria', 'Diphtheria', 'Diphtheria', 'Diphtheria', '', '90719', '', 'PD', '42', '4', '', ''), " +
                       " ('Smallpox', 'Smallpox', 'Vaccinia(Smallpox) dry', 'Dryvax', '75', '', '', 'WAL', '63', '4', '', ''), " +
                       " ('DTP/aP', 'DT', 'Diphtheria tetanus pediatric', 'DT', '28', '90702', '', 'PMC', '3', '2', '', ''), " +
                       " ('DTP/aP', 'DTP', 'Diphtheria, tetanus, whole cell pertussis', 'DTP', '1', '90701', '', 'PMC', '2', '2', '', ''), " +
                       " ('HepB', 'HepB adult', 'Hepatitis B adult dose 1ml', 'Engerix-B Adult', '43', '90743', '', 'SKB', '13', '2', '', ''), " +
                       " ('HepB', 'HepB adult', 'Hepatitis B adult dose 1ml', 'Engerix-B Adult', '43', '90746', '', 'SKB', '13', '2', '', ''), " +
                       " ('HepB', 'HepB-Dialysis 4 dose', '', 'Engerix-B dialysis', '44', '90747', '', 'SKB', '13', '2', '', ''), " +
                       " ('HepB', 'HepB pediatric', 'Hepatitis B pediatric/adolescent .5ml', 'Engerix-B Peds', '8', '90744', '', 'SKB', '13', '2', '', ''), " +
                       " ('Ig', 'IgIV', 'Ig IV human', 'Flebogamma', '87', '90283', '', '', '46', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 6 month to 3 year dosage', 'Flu-Imune', '141', '90657', '', 'WAL', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 3 years and up dosage', 'Flu-Imune', '141', '90658', '', 'WAL', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 6 month to 3 year dosage', 'Flu-Shield', '141', '90657', '', 'WAL', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 3 years and up dosage', 'Flu-Shield', '141', '90658', '', 'WAL', '22', '4', '', ''), " +
                       " ('Influenza', 'influenza Trivalent Adjuvanted', 'Influenza trivalent adjuvanted', 'FLUAD', '168', '90653', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent P-Free', 'Influenza, injectable, quadrivalent, preservative free 3 years and up dosage', 'Fluarix Quadrivalent, P-Free', '150', '90686', '', 'SKB', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 6 month to 3 year dosage', 'Fluarix, P-free', '140', '90655', '', 'SKB', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 3 years and up dosage', 'Fluarix, P-free', '140', '90656', '', 'SKB', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Recombinant P-Free', 'Influenza, recombinant, injectable, preservative free', 'Flublok', '155', '90673', '', 'PSC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quad Recombinant P-Free', 'Influenza Quadrivalent Recombinant P-Free', 'Flublok Quadrivalent', '185', '90682', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza MDCK Preservative-Free', 'Influenza, injectable, MDCK, preservative free', 'Flucelvax', '153', '90661', '', 'NOV', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza MDCK Quadrivalent', 'Influenza, MDCK, Quadrivalent', 'Flucelvax Quadrivalent', '186', '90756', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza MDCK Quadrivalent P-Free', 'Influenza MDCK Quadrivalent Preservative Free', 'Flucelvax Quadrivalent, P-Free', '171', '90674', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 6 month to 3 year dosage', 'FluLaval', '141', '90657', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 3 years and up dosage', 'FluLaval', '141', '90658', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent P-Free', 'Influenza, injectable, quadrivalent, preservative free 3 years and up dosage', 'FluLaval Quad, P-Free', '150', '90686', '', 'IDB', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent', 'Influenza virus vaccine, quadrivalent, split virus, when administered to individuals 6-35 months of age, for intramuscular use', 'FluLaval Quadrivalent', '158', '90687', '', 'IDB', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent', 'Influenza virus vaccine, quadrivalent, split virus, when administered to individuals 3+ years of age, for intramuscular use', 'FluLaval Quadrivalent', '158', '90688', '', 'IDB', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 3 years and up dosage', 'FluLaval, P-free', '140', '90656', '', 'SKB', '22', '4', '', ''), " +
                       " ('Influenza', 'Flu-Nasal', 'Influenza live, for intranasal use', 'FluMist', '111', '90660', '', 'MED', '22', '4', '', ''), " +
                       " ('Influenza', 'Flu-Nasal Quadrivalent', 'Influenza quadrivalent live, for intranasal use', 'FluMist Quadrivalent', '149', '90672', '', 'MED', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 6 month to 3 year dosage', 'Fluogen', '141', '90657', '', 'PD', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 3 years and up dosage', 'Fluogen', '141', '90658', '', 'PD', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 6 month to 3 year dosage', 'Fluvirin', '141', '90657', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 3 years and up dosage', 'Fluvirin', '141', '90658', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 6 month to 3 year dosage', 'Fluvirin, P-free', '140', '90655', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 3 years and up dosage', 'Fluvirin, P-free', '140', '90656', '', 'SEQ', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 6 month to 3 year dosage', 'Fluzone', '141', '90657', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza', 'Influenza split virus 3 years and up dosage', 'Fluzone', '141', '90658', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza High Dose', 'Influenza split virus increased antigen content', 'Fluzone High-Dose', '135', '90662', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Intradermal', 'Influenza, seasonal, intradermal, p-free', 'Fluzone Intradermal', '144', '90654', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Intradermal Quadrivalent P-Free', 'Influenza, intradermal, quadrivalent, preservative free', 'Fluzone Intradermal Quad', '166', '90630', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent', 'Influenza virus vaccine, quadrivalent, split virus, when administered to individuals 6-35 months of age, for intramuscular use', 'Fluzone Quad', '158', '90687', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent', 'Influenza virus vaccine, quadrivalent, split virus, when administered to individuals 3+ years of age, for intramuscular use', 'Fluzone Quad', '158', '90688', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent P-Free 6-35M', 'Influenza, injectable, quadrivalent, preservative free 6 month to 3 year dosage', 'Fluzone Quad PF 6-35M', '161', '90685', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Quadrivalent P-Free', 'Influenza, injectable, quadrivalent, preservative free 3 years and up dosage', 'Fluzone Quadrivalent, P-Free', '150', '90686', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 6 month to 3 year dosage', 'Fluzone, P-free', '140', '90655', '', 'PMC', '22', '4', '', ''), " +
                       " ('Influenza', 'Influenza Preservative-Free', 'Influenza preservative free 3 years and up dosage', 'Fluzone, P-free', '140', '90656', '', 'PMC', '22', '4', '', ''), " +
                       " ('HPV', 'HPV, Quadrivalent', 'Human Papilloma Virus', 'Gardasil', '62', '90649', '', 'MSD', '20', '2', '', ''), " +
                       " ('HPV', 'HPV, 9-valent', 'Human Papilloma Virus, 9-valent', 'Gardasil 9', '165', '90651', '', 'MSD', '20', '2', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1', 'H1N1 monovalent inactivated', 'H1N1 CSL', '127', '90668', '', 'CSL', '33', '4', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1-Nasal', 'H1N1 live, for intranasal use', 'H1N1 MED Nasal', '125', '90664', '', 'MED', '33', '4', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1', 'H1N1 monovalent inactivated', 'H1N1 NOV', '127', '90668', '', 'NOV', '33', '4', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1, P-free', 'H1N1 monovalent inactivated preservative free', 'H1N1 P-free CSL', '126', '90666', '', 'CSL', '33', '4', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1, P-free', 'H1N1 monovalent inactivated preservative free', 'H1N1 P-free NOV', '126', '90666', '', 'NOV', '33', '4', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1, P-free', 'H1N1 monovalent inactivated preservative free', 'H1N1 P-free SAN', '126', '90666', '', 'PMC', '33', '4', '', ''), " +
                       " ('Influenza A H1N1', 'Novel Influenza A H1N1', 'H1N1 monovalent inactivated', 'H1N1 SAN', '127', '90668', '', 'PMC', '33', '4', '', ''), " +
                       " ('HepA', 'HepA adult', 'Hepatitis A adult', 'Havrix-Adult', '52', '90632', '', 'SKB', '12', '2', '', ''), " +
                       " ('HepA', 'HepA-Ped 2 Dose', 'Hepatitis A pediatric/adolescent 2 dose', 'Havrix-Peds 2 Dose', '83', '90633', '', 'SKB', '12', '2', '', ''), " +
                       " ('HepA', 'HepA -Peds', 'Hepatitis A pediatric/adolescent 3 dose', 'Havrix-Peds 3 Dose', '84', '90634', '', 'SKB', '12', '2', '', ''), " +
                       " ('HepA', 'HepA -Peds', 'Hepatitis A pediatric/adolescent 3 dose', 'Havrix-Peds 3 Dose', '84', '90634', '', 'MSD', '12', '2', '', ''), " +
                       " ('Ig', 'HBIg', 'Hepatitis B Ig human', 'HBIg', '30', '90371', '', '', '46', '4', '', ''), " +
                       " ('HepB', 'HepB-CpG', 'Hepatitis B, adult dosage (2 dose schedule), for intramuscular use', 'Heplisav-B', '189', '90739', '', 'DVX', '13', '2', '', ''), " +
                       " ('Hib', 'Hib-HbOC', 'Hemophilus influenza b HbOC 4 dose', 'Hib-TITER', '47', '90645', '', 'WAL', '15', '4', '', ''), " +
                       " ('Hib', 'Hib-PRP-T', 'Hemophilus influenza b PRP-T 4 dose', 'Hiberix', '48', '90648', '', 'SKB', '15', '2', '', ''), " +
                       " ('Ig', 'TiG', 'Tetanus Ig human', 'HyperTET', '13', '90389', '', 'GRF', '46', '4', '', ''), " +
                       " ('Ig', 'Ig', 'Ig human', 'Ig', '86', '90281', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'IgIV', 'Ig IV human', 'IgIV', '87', '90283', '', '', '46', '4', '', ''), " +
                       " ('Rabies', 'Rabies-intradermal', 'Rabies intradermal', 'Imovax Rabies ID', '40', '90676', '', 'PMC', '51', '4', '', ''), " +
                       " ('Rabies', 'Rabies-intramuscular, Diploid cell culture', 'Rabies intramuscular, Diploid cell culture', 'Imovax Rabies IM', '175', '90675', '', 'PMC', '51', '4', '', ''), " +
                       " ('DTP/aP', 'DTaP', 'Diphtheria, tetanus, acellular pertussis', 'Infanrix', '20', '90700', '', 'SKB', '1', '2', '', ''), " +
                       " ('Polio', 'Polio injectable', 'Poliovirus inactivated IPV', 'IPOL', '10', '90713', '', 'PMC', '6', '4', '', ''), " +
                       " ('Encephalitis', 'Japanese Encephalitis-IM', 'Japanese encephalitis for Intramuscular use', 'Ixiaro', '134', '90738', '', 'VAL', '59', '4', '', ''), " +
                       " ('Encephalitis', 'Japanese Encephalitis-SC', 'Japanese encephalitis for Subcutaneous use', 'JE-Vax', '39', '90735', '', 'JPN', '59', '4', '', ''), " +
                       " ('DTP/aP', 'DTaP-IPV', 'DTaP-IPV combination', 'KINRIX', '130', '90696', '', 'SKB', '27', '2', '', ''), " +
                       " ('Polio', 'DTaP-IPV', 'DTaP-IPV', 'KINRIX', '130', '90696', '', 'SKB', '27', '2', '', ''), " +
                       " ('Lyme', 'Lyme', 'Lyme disease', 'LYMErix', '66', '90665', '', 'SKB', '60', '4', '', ''), " +
                       " ('Measles', 'Measles-Rubella', 'Measles and rubella live', 'M-R-VAX', '4', '90708', '', 'MSD', '39', '4', '', ''), " +
                       " ('Rubella', 'Measles-Rubella', 'Measles and rubella live', 'M-R-VAX', '4', '90708', '', 'MSD', '39', '4', '', ''), " +
                       " ('Measles', 'Measles', 'Measles live 1964-1974 (Eli Lilly)', 'Measles', '5', '90705', '', 'MSD', '36', '4', '', ''), " +
                       " ('Measles', '', '', 'Measles-Rubella (MERU)', '4', '90708', '', 'MSD', '36', '4', '', ''), " +
                       " ('Rubella', 'Measles-Rubella', 'Measles and rubella live', 'Measles-Rubella (MERU)', '4', '90708', '', 'MSD', '39', '4', '', ''), " +
                       " ('Meningo', 'Meningococcal-MCV4P', 'Meningococcal polysaccharide [groups A, C, Y and W-135] diphtheria toxoid conjugate vaccine', 'Menactra', '114', '90734', '', 'PMC', '54', '4', '', ''), " +
                       " ('Hib', 'Meningococcal C/Y-HIB PRP', 'Meningococcal-Hib combination', 'MenHibrix', '148', '90644', '', 'SKB', '15', '2', '', ''), " +
                       " ('Meningo', 'Meningococcal C/Y-HIB PRP', 'Meningococcal-Hib combination', 'MenHibrix', '148', '90644', '', 'SKB', '55', '2', '', ''), " +
                       " ('Meningo', 'Meningococcal-MPSV4', 'Meningococcal polysaccharide', 'MENOMUNE', '32', '90733', '', 'PMC', '18', '4', '', ''), " +
                       " ('Meningo', 'Meningococcal-MCV4O', 'Meningococcal oligosaccharide [groups A, C, Y and W-135] diphtheria toxoid conjugate vaccine', 'Menveo', '136', '90734', '', 'NOV', '54', '4', '', ''), " +
                       " ('Rubella', 'Rubella', 'Rubella live', 'Meruvax II', '6', '90706', '', 'MSD', '38', '4', '', ''), " +
                       " ('MMR', 'MMR', 'Measles, mumps and rubella live', 'MMR II', '3', '90707', '', 'MSD', '8', '4', '', ''), " +
                       " ('Mumps', 'Mumps', 'Mumps 1950-1978', 'Mumps', '7', '90704', '', 'MSD', '37', '4', '', ''), " +
                       " ('Mumps', 'Rubella-Mumps', 'Rubella and mumps live', 'Mumps-Rubella (MURU)', '38', '', '', 'MSD', '40', '4', '', ''), " +
                       " ('Rubella', 'Rubella-Mumps', 'Rubella and mumps live', 'Mumps-Rubella (MURU)', '38', '', '', 'MSD', '40', '4', '', ''), " +
                       " ('Mumps', 'Mumps', 'Mumps live', 'Mumpsvax', '7', '90704', '', 'MSD', '37', '4', '', ''), " +
                       " ('Hib', 'Hib-PRP-T', 'Hemophilus influenza b PRP-T 4 dose', 'OmniHib', '48', '90648', '', 'PMC', '15', '2', '', ''), " +
                       " ('Polio', 'Polio oral', 'Poliovirus OPV live oral', 'ORIMUNE', '2', '90712', '', 'WAL', '7', '4', '', ''), " +
                       " ('DTP/aP', 'DTAP-HepB-Polio', 'DTAP-HepB-Polio combination', 'Pediarix', '110', '90723', '', 'SKB', '25', '2', '', ''), " +
                       " ('HepB', 'DTAP-HepB-Polio', 'DTAP-HepB-Polio combination', 'Pediarix', '110', '90723', '', 'SKB', '25', '2', '', ''), " +
                       " ('Polio', 'DTAP-HepB-Polio', 'DTAP-HepB-Polio combination', 'Pediarix', '110', '90723', '', 'SKB', '25', '2', '', ''), " +
                       " ('Hib', 'Hib-OMP', 'Hemophilus influenza b OMP 3 dose', 'PedvaxHIB', '49', '90647', '', 'MSD', '15', '2', '', ''), " +
                       " ('DTP/aP', 'DtaP-Hib-IPV', 'DtaP-Hib-IPV combination', 'Pentacel', '120', '90698', '', 'PMC', '26', '2', '', ''), " +
                       " ('Hib', 'DtaP-Hib-IPV', 'DtaP-Hib-IPV combination', 'Pentacel', '120', '90698', '', 'PMC', '26', '2', '', ''), " +
                       " ('Polio', 'DtaP-Hib-IPV', 'DtaP-Hib-IPV combination', 'Pentacel', '120', '90698', '', 'PMC', '26', '2', '', ''), " +
                       " ('Plague', 'Plague', 'Plague', 'Plague', '23', '90727', '', 'GRE', '62', '4', '', ''), " +
                       " ('Pneumo-Poly', 'Pneumococcal 23', 'Pneumococcal polysaccharide 23 valent', 'Pneumovax 23', '33', '90732', '', 'MSD', '17', '4', '', ''), " +
                       " ('Pneumo-Poly', 'Pneumococcal 23', 'Pneumococcal polysaccharide 23 valent', 'PNU-IMUNE 23', '33', '90732', '', 'WAL', '17', '4', '', ''), " +
                       " ('Pneumococcal', 'Pneumo-Conjugate 7', 'Pneumococcal conjugate polyvalent', 'Prevnar', '100', '90669', '', 'WAL', '16', '4', '', ''), " +
                       " ('Pneumococcal', 'Pneumo-Conjugate 13', 'Pneumococcal 13-valent conjugate', 'Prevnar 13', '133', '90670', '', 'PFR', '16', '4', '', ''), " +
                       " ('Hib', 'Hib-PRP-D', 'Hemophilus influenza b PRP-D booster', 'ProHIBit', '46', '90646', '', 'PMC', '15', '2', '', ''), " +
                       " ('MMR', 'MMRV', 'Measles, mumps, rubella, varicella live', 'ProQuad', '94', '90710', '', 'MSD', '9', '4', '', ''), " +
                       " ('Varicella', 'MMRV', '', 'ProQuad', '94', '90710', '', 'MSD', '9', '4', '', ''), " +
                       " ('DTP/aP', 'DTaP-IPV', 'DTaP-IPV combination', 'Quadracel', '130', '90696', '', 'PMC', '53', '2', '', ''), " +
                       " ('Rabies', 'Rabies-intramuscular, Fibroblast culture', 'Rabies intramuscular, Fibroblast culture', 'RabAvert', '176', '90675', '', 'SKB', '51', '4', '', ''), " +
                       " ('HepB', 'HepB pediatric', 'Hepatitis B pediatric/adolescent .5ml', 'Recombivax Peds', '8', '90744', '', 'MSD', '13', '2', '', ''), " +
                       " ('HepB', 'HepB adult', 'Hepatitis B adult dose 1ml', 'Recombivax-Adult', '43', '90743', '', 'MSD', '13', '2', '', ''), " +
                       " ('HepB', 'HepB adult', 'Hepatitis B adult dose 1ml', 'Recombivax-Adult', '43', '90746', '', 'MSD', '13', '2', '', ''), " +
                       " ('HepB', 'HepB-Dialysis 4 dose', 'Hepatitis B Dialysis 4 dose', 'Recombivax-Dialysis', '44', '90747', '', 'MSD', '13', '2', '', ''), " +
                       " ('IG-RSV', 'RSV-IgIV', 'Respiratory syncytial virus Ig IV', 'Respigam', '71', '90379', '', '', '48', '4', '', ''), " +
                       " ('Ig', 'Rho(D)Full', 'Rho(D)Ig Rhlg human full-dose', 'Rho(D)Full', '157', '90384', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'Rho(D)IV', 'Rho(D)Ig Rhlg human IV', 'Rho(D)IV', '', '90386', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'Rho(D)Mini', 'Rho(D)Ig Rhlg human mini-dose', 'Rho(D)Mini', '157', '90385', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'RIg', 'Rabies Ig human', 'Rig', '34', '90375', '', '', '46', '4', '', ''), " +
                       " ('Ig', 'RIg-HT', 'Rabies Ig heat treated human', 'RIg-HT', '34', '90376', '', '', '46', '4', '', ''), " +
                       " ('Rotavirus', 'Rotavirus, monovalent', '', 'ROTARIX', '119', '90681', '', 'SKB', '21', '4', '', ''), " +
                       " ('Rotavirus', 'Rotavirus, Tet', 'Rotavirus tetravalent live oral (removed on 10/16/1999)', 'RotaShield', '74', '90680', '', 'WAL', '21', '4', '', ''), " +
                       " ('Rotavirus', 'Rotavirus, Pent', 'Rotavirus pentavalent (after 02/02/2006)', 'RotaTeq', '116', '90680', '', 'MSD', '21', '4', '', ''), " +
                       " ('IG-RSV', 'RSV-IgIV', 'Respiratory syncytial virus Ig IV', 'RSV-IgIV', '71', '90379', '', '', '48', '4', '', ''), " +
                       " ('Rubella', 'Rubella', 'Rubella live', 'Rubella', '6', '90706', '', 'MSD', '38', '4', '', ''), " +
                       " ('Zoster', 'Zoster (shingles), recombinant', 'Zoster (shingles), recombinant', 'Shingrix', '187', '90750', '', 'SKB', '64', '4', '', ''), " +
                       " ('Yellow Fever', 'Yellow fever - alt', 'Alternate yellow fever vaccine', 'Stamaril', '183', '90717', '', 'PMC', '50', '4', '', ''), " +
                       " ('IG-RSV', 'RSV-IgIM', 'Respiratory syncytial virus Ig', 'Synagis', '93', '90378', '', '', '48', '4', '', ''), " +
                       " ('Td', 'Td', 'Tetanus and diphtheria adult', 'Td', '9', '90718', '', 'PMC', '4', '4', '', ''), " +
                       " ('Td', 'Td', 'Tetanus and diphtheria adult', 'Td', '9', '90718', '', 'MBL', '4', '4', '', ''), " +
                       " ('Td', 'Td Preservative-Free', 'Td preservative free â€“ CPT code is effective for immunizations given on or after 7/1/2005', 'Td P-free', '113', '90714', '', 'PMC', '4', '4', '', ''), " +
                       " ('Td', 'Td Preservative-Free', 'Td preservative free â€“ CPT code is effective for immunizations given on or after 7/1/2005', 'TENIVAC', '113', '90714', '', 'PMC', '4', '4', '', ''), " +
                       " ('DTP/aP', 'DTP-Hib', 'DTP â€“ Hib combination', 'Tetramune', '22', '90720', '', 'WAL', '28', '2', '', ''), " +
                       " ('Hib', 'DTP-Hib', 'DTP â€“ Hib combination', 'Tetramune', '22', '90720', '', 'WAL', '28', '2', '', ''), " +
                       " ('Ig', 'TiG', 'Tetanus Ig human', 'TiG', '13', '90389', '', '', '46', '4', '', ''), " +
                       " ('DTP/aP', 'DTaP-Hib', 'DtaP-Hib combination', 'TriHIBit', '50', '90721', '', 'PMC', '29', '2', '', ''), " +
                       " ('Hib', 'DTaP-Hib', 'DtaP-Hib combination', 'TriHIBit', '50', '90721', '', 'PMC', '29', '2', '', ''), " +
                       " ('DTP/aP', 'DTaP', 'Diphtheria, tetanus, acellular pertussis', 'Tripedia', '20', '90700', '', 'PMC', '1', '2', '', ''), " +
                       " ('Meningo B', 'Meningococcal B, recombinant', 'Meningococcal B, fully recombinant', 'Trumenba', '162', '90621', '', 'PFR', '52', '2', '', ''), " +
                       " ('Tetanus', 'Tetanus', 'Tetanus', 'TT', '35', '90703', '', 'PMC', '41', '4', '', ''), " +
                       " ('HepA', 'HepA-HepB Adult', 'Hepatitis A & Hepatitis B adult', 'Twinrix', '104', '90636', '', 'SKB', '30', '2', '', ''), " +
                       " ('HepB', 'HepA-HepB Adult', 'Hepatitis A & Hepatitis B adult', 'Twinrix', '104', '90636', '', 'SKB', '30', '2', '', ''), " +
                       " ('Typhoid', 'Typhoid-ViCPs', 'Typoid VI capsular polysaccharide', 'Typhim Vi', '101', '90691', '', 'PMC', '49', '4', '', ''), " +
                       " ('Typhoid', 'Typhoid-HP', 'Typhoid heat and phenol inactivated', 'Typhoid', '41', '90692', '', '', '49', '4', '', ''), " +
                       " ('Typhoid', 'Typhoid-AKD', 'Typhoid acetone-killed, dried (military)', 'Typhoid-AKD', '53', '90693', '', '', '49', '4', '', ''), " +
                       " ('Smallpox', 'Vaccinia (Smallpox), diluted', 'Vaccinia (smallpox), diluted', 'Vaccinia (smallpox), diluted', '105', '', '', '', '63', '4', '', ''), " +
                       " ('Ig', 'Vaccinia immune globulin VIG', 'VacciniaIg human', 'Vaccinia-Ig', '79', '90393', '', '', '46', '4', '', ''), " +
                       " ('HepA', 'HepA adult', 'Hepatitis A adult', 'VAQTA-Adult', '52', '90632', '', 'MSD', '12', '2', '', ''), " +
                       " ('HepA', 'HepA-Ped 2 Dose', 'Hepatitis A pediatric/adolescent 2 dose', 'VAQTA-Peds 2 Dose', '83', '90633', '', 'MSD', '12', '2', '', ''), " +
                       " ('Varicella', 'Varicella', 'Varicella live', 'Varivax', '21', '90716', '', 'MSD', '10', '4', '', ''), " +
                       " ('Ig', 'VZIG (IND)', '', 'VariZIG', '117', '90396', '', 'CNJ', '46', '4', '', ''), " +
                       " ('Cholera', 'Cholera, live attenuated', 'Cholera, live attenuated', 'Vaxchora', '174', '90625', '', 'PAX', '65', '4', '', ''), " +
                       " ('Typhoid', 'Typhoid-oral', 'Typhoid oral', 'Vivotif Berna/Ty21a', '25', '90690', '', '', '49', '4', '', ''), " +
                       " ('Ig', 'VZIg', 'Varicella-zoster Ig human', 'VZIg', '36', '90396', '', '', '46', '4', '', ''), " +
                       " ('Yellow Fever', 'Yellow Fever US', 'Yellow Fever live', 'YF-VAX', '37', '90717', '', 'PMC', '50', '4', '', ''), " +
                       " ('Zoster', 'Zoster (shingles), live', 'Zoster (shingles), live', 'Zostavax', '121', '90736', '', 'MSD', '64', '4', '', '');";
            // Sends the whole list as one statement, whose length counts against the server's
            // max_allowed_packet limit as rows are added. A CVX_Code value is not unique in this
            // data. CVX '110' has one row each under DTP/aP, HepB and Polio, all with CPT '90723'
            // and ZENRETIX_Code '25'. CVX '20' appears with MVX 'WAL' and 'BAH', and '' appears in
            // several rows, including the first. A lookup by CVX_Code alone can therefore return
            // several rows. If this call fails, the method returns false and the new table stays
            // empty.
            statusOk = ExecuteChange("static_vaccine_codes_WIR2", 1, sqlStart, sqlEnd);
        }

        // Returns true only when the drop, the create and the insert all reported success. A false
        // result does not say which step failed, and by then earlier steps may already have
        // changed the database. Calling the method again starts over from the drop, which removes
        // whatever the failed attempt left behind.
        return statusOk;
    }
}
