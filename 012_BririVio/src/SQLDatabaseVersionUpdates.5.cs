/*
 * Holds database update steps for a MySQL schema, each a static method that returns true on
 * success. Most steps split a statement into the text before the table name and the text after it,
 * then pass both with the table name and an integer to ExecuteChange. Within a step each statement
 * runs only while the earlier ones succeeded, so the first failure skips the rest and the step
 * returns false. Some steps act only for certain values of gYearToApply or of lic_State from
 * GetNuggetSpecs. DefaultNewUserPrivs reads every privs row and writes per-building values itself,
 * using the columns that DoUpdate_190124_1 adds.
 */
using System;
using System.Data;
using SolviVex;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{

    /// <summary>
    /// Updates the titles of static course codes.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190122_3()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        // qryText holds the statement text that goes before the table name, and qryWhere holds the
        // text after it; every block below sets both again before its call.
        String qryText = "";
        String qryWhere = "";

        // Each block is guarded by blnResult, so once one title update fails, none of the later
        // ones run and false is returned. Updates whose CODE matches no row still count as success
        // as far as this method goes, because only ExecuteChange's result is checked.
        if (blnResult) // update title of static course code
        {
            // With table static_MCCC_Courses between the two parts, this block forms "UPDATE
            // static_MCCC_Courses SET Title = 'Small Ensemble' WHERE CODE = '05106';".
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Small Ensemble' WHERE CODE = '05106';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Piano' WHERE CODE = '05107';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Visual Arts \u2013 Drawing/Painting' WHERE CODE = '05155';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Visual Arts \u2013 Drawing' WHERE CODE = '05156';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Visual Arts \u2013 Painting' WHERE CODE = '05157';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Visual Arts \u2013 Sculpture' WHERE CODE = '05158';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Printmaking/Graphics' WHERE CODE = '05161';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Fibers and Textile Design' WHERE CODE = '05164';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Crafts' WHERE CODE = '05165';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Media Art \u2013 Cinematography/Video Production' WHERE CODE = '05168';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Multimedia Art' WHERE CODE = '05169';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'IB Visual Arts' WHERE CODE = '05173';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            // The three PLTW computer science titles go to consecutive codes 10014, 10015 and
            // 10016, one statement each.
            qryWhere = " SET Title = 'PLTW Computer Science Essentials' WHERE CODE = '10014';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Computer Science A' WHERE CODE = '10015';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Computer Science Principles' WHERE CODE = '10016';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }

        // Returns true only when all fifteen title updates reported success.
        return blnResult;
    }

    /// <summary>
    /// Updates the titles of static course codes.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190122_4()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        // Same pattern as DoUpdate_190122_3: two text parts joined around the table name, each
        // step guarded by the previous result.
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'Dance Other' WHERE CODE = '05049';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            // The C# literal \\' becomes \' in the SQL text, which MySQL reads as an apostrophe
            // inside the quoted string, so the stored title is Drivers' Education Other.
            qryWhere = " SET Title = 'Drivers\\' Education Other' WHERE CODE = '08199';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Civil Engineering and Architecture' WHERE CODE = '21012';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Principles of Engineering' WHERE CODE = '21004';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Digital Electronics' WHERE CODE = '21008';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            // Code 21014 gets a title here for the static course list, while DoUpdate_190122_5
            // clears 21014 from the ScedCode of courses in MN districts from 2018 on.
            qryWhere = " SET Title = 'PLTW Biotechnical Engineering' WHERE CODE = '21014';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Aerospace Engineering' WHERE CODE = '21013';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Computer Integrated Manufacturing' WHERE CODE = '21010';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Introduction to Engineering Design' WHERE CODE = '21006';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }
        if (blnResult) // update title of static course code
        {
            qryText = "UPDATE ";
            qryWhere = " SET Title = 'PLTW Engineering Design and Development' WHERE CODE = '21007';";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_MCCC_Courses", 1, qryText, qryWhere);
        }

        // Returns true only when all ten title updates reported success.
        return blnResult;
    }

    /// <summary>
    /// Clears the SCED codes not used in MN from the courses of MN districts from 2018 on.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190122_5()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        Int16 lastUsedYear;
        // MAX_BUILDINGS_IN_DISTRICT sets this array's size, but the next call assigns csSpecs to
        // whatever array GetNuggetSpecs returns.
        Lic_Specs_thread_safe.SchoolSpecsData[] csSpecs =
            new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

        // Loads the school specs for gYearToApply over gMyConnection; lastUsedYear receives an out
        // value that this method does not read afterwards.
        csSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply, out lastUsedYear, gMyConnection);

        // Only the first entry's lic_State is checked, and the string comparison is exact and
        // case-sensitive, so only "MN" matches. For any other state, or a year before 2018,
        // nothing runs and the method returns true.
        if (csSpecs[0].lic_State == "MN" && gYearToApply >= 2018)
        {
            if (blnResult) // remove the scedcodes not used in MN
            {
                qryText = "UPDATE ";
                // The part after the table name starts with the alias c, giving "UPDATE Courses c
                // SET c.ScedCode = null WHERE c.ScedCode IN (...)". Rows holding one of the seven
                // listed codes lose their SCED code; rows with other codes are left alone.
                qryWhere = " c SET c.ScedCode = null " +
                    " WHERE c.ScedCode IN ('02061','03155','04066','04067','10017','10018','21014');";
                blnResult = SqlDatabaseVersionUpdates.ExecuteChange("Courses", 4, qryText, qryWhere);
            }
        }

        return blnResult;
    }

    /// <summary>
    /// Removes the early education curriculum and assessment codes no longer used from 2018 on.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190122_6()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        // Before 2018 both deletes are skipped and the method returns true with no change made.
        if (gYearToApply >= 2018)
        {
            if (blnResult) // remove the curriculum codes not used in MN
            {
                qryText = "DELETE FROM ";
                // DELETE removes the five curriculum code rows themselves from the static list.
                // DoUpdate_190122_7 clears the same five codes from course rows whose YearAsOfFall
                // is above 2017.
                qryWhere = " WHERE CurriculumCode IN ('HRC','PEK','PEKCC','SCH','TOTES');";
                blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_earlyeducationcurriculum_mn",
                    2, qryText, qryWhere);
            }
        }

        if (gYearToApply >= 2018)
        {
            if (blnResult) // remove the assessment codes not used in MN
            {
                qryText = "DELETE FROM ";
                // Only the FAST assessment code is removed, and only if the curriculum delete
                // above succeeded, because this block is also guarded by blnResult.
                qryWhere = " WHERE AssessmentCode IN ('FAST');";
                blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_earlyeducationassessment_mn",
                    2, qryText, qryWhere);
            }
        }

        return blnResult;
    }

    /// <summary>
    /// Clears the retired early education curriculum and assessment codes on courses after 2017.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190122_7()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        // Unlike DoUpdate_190122_6, this step does not check gYearToApply; the year limit sits in
        // each WHERE clause instead.
        if (blnResult) // clear the curriculum codes not used in MN
        {
            qryText = "UPDATE ";
            // Sets CurriculumCode to null only where both conditions hold. For example, a row with
            // YearAsOfFall 2017 and code PEK keeps PEK, while a 2018 row with PEK is cleared.
            qryWhere = " SET CurriculumCode = null WHERE YearAsOfFall > 2017 AND CurriculumCode" +
            " IN ('HRC','PEK','PEKCC','SCH','TOTES');";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("CourseEarlyEducationCurriculum_MN", 
                1, qryText, qryWhere);
        }

        if (blnResult) // clear the assessment codes not used in MN
        {
            qryText = "UPDATE ";
            // Mirrors the curriculum block for AssessmentCode, again limited to rows with
            // YearAsOfFall above 2017.
            qryWhere = " SET AssessmentCode = null WHERE YearAsOfFall > 2017 AND AssessmentCode" +
            " IN ('FAST');";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("CourseEarlyEducationAssessment_MN", 
                1, qryText, qryWhere);
        }

        return blnResult;
    }

    /// <summary>
    /// Adds the start and end year columns to the static_earlyeducationstandards_mn table.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190122_8()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // add the start year column
        {
            qryText = "ALTER TABLE ";
            // The start year column goes right after SubjectArea and allows null, so existing rows
            // get null until the update below sets end years.
            qryWhere = " ADD COLUMN `StartYearAsOfFall` smallint(6) default null AFTER `SubjectArea`;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_earlyeducationstandards_mn", 
                1, qryText, qryWhere);
        }

        if (blnResult) // add the end year column
        {
            qryText = "ALTER TABLE ";
            // This column is placed AFTER StartYearAsOfFall, so it depends on the block above
            // having run first; if that block fails, this one is skipped by the blnResult guard.
            qryWhere = " ADD COLUMN `EndYearAsOfFall` smallint(6) default null AFTER `StartYearAsOfFall`;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_earlyeducationstandards_mn", 
                1, qryText, qryWhere);
        }

        if (blnResult) // end the existing standards in 2017
        {
            qryText = "UPDATE ";
            // The UPDATE has no WHERE, so every row in the table at this point gets
            // EndYearAsOfFall 2017. Rows inserted before this update would also receive 2017, so
            // the standards that start in 2018 must be added after it, as DoUpdate_190122_9 does.
            qryWhere = " SET EndYearAsOfFall = 2017;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_earlyeducationstandards_mn", 
                1, qryText, qryWhere);
        }

        return blnResult;
    }

    /// <summary>
    /// Adds the early education standards starting in 2018 and clears the standard codes on courses after 2017.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190122_9()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // add the new standards
        {
            qryText = "INSERT INTO ";
            // The INSERT names no columns, so each tuple's six values must follow the table's
            // column order, including the two year columns that DoUpdate_190122_8 places after
            // SubjectArea. Each row gives 2018 and then null as its second and third values, and
            // there are nine rows in all, from 99.B5.All to 99.B5.8.
            qryWhere = " VALUES " + 
                " ('99',2018,null,'0-5','All four domains in ages birth through five','99.B5.All')," +
                " ('99',2018,null,'0-5','1. Social and Emotional Domain','99.B5.1')," +
                " ('99',2018,null,'0-5','2. Approaches to Learning','99.B5.2')," +
                " ('99',2018,null,'0-5','3. Language, Literacy and Communication Domain','99.B5.3')," +
                " ('99',2018,null,'0-5','4. The Arts Domain','99.B5.4')," +
                " ('99',2018,null,'0-5','5. Social Systems \\- Cognitive Development','99.B5.5')," +
                " ('99',2018,null,'0-5','6. Physical and Movement Development Domain','99.B5.6')," +
                " ('99',2018,null,'0-5','7. Mathematics Domain','99.B5.7')," +
                " ('99',2018,null,'0-5','8. Scientific Thinking Domain','99.B5.8');";
            // Running this step again would add the nine rows a second time unless a key on the
            // table rejects them; this method does not check for existing rows.
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("static_earlyeducationstandards_mn",
                1, qryText, qryWhere);
        }

        if (blnResult) // clear the standard codes on courses after 2017
        {
            qryText = "UPDATE ";
            // This clears StandardCode on every course row with YearAsOfFall above 2017, whatever
            // code the row holds, unlike the listed codes in DoUpdate_190122_7.
            qryWhere = " SET StandardCode = null WHERE YearAsOfFall > 2017 ;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("CourseEarlyEducationStandards_MN",
                1, qryText, qryWhere);
        }

        return blnResult;
    }
    /// <summary>
    /// Adds three privilege columns for each of buildings 01 through 20 to the privs table in a
    /// single ALTER TABLE statement. That makes 60 columns, each a SMALLINT defaulting to 3. Within
    /// a building, MessageCenter follows that building's Communication column, WebPOS follows
    /// MessageCenter and Administrator follows WebPOS, so each clause depends on the one before it
    /// in the same statement. Returns the result of ExecuteChange.
    /// </summary>
    static Boolean DoUpdate_190124_1()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // alter the privileges table to setup the new priviledges
        {
            qryText = "ALTER TABLE ";
            qryWhere = 
                " ADD COLUMN PrivBldg01_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg01_Communication," +
                " ADD COLUMN PrivBldg01_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg01_MessageCenter," +
                " ADD COLUMN PrivBldg01_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg01_WebPOS," +
                " ADD COLUMN PrivBldg02_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg02_Communication," +
                " ADD COLUMN PrivBldg02_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg02_MessageCenter," +
                " ADD COLUMN PrivBldg02_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg02_WebPOS," +
                " ADD COLUMN PrivBldg03_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg03_Communication," +
                " ADD COLUMN PrivBldg03_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg03_MessageCenter," +
                " ADD COLUMN PrivBldg03_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg03_WebPOS," +
                " ADD COLUMN PrivBldg04_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg04_Communication," +
                " ADD COLUMN PrivBldg04_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg04_MessageCenter," +
                " ADD COLUMN PrivBldg04_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg04_WebPOS," +
                " ADD COLUMN PrivBldg05_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg05_Communication," +
                " ADD COLUMN PrivBldg05_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg05_MessageCenter," +
                " ADD COLUMN PrivBldg05_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg05_WebPOS," +
                " ADD COLUMN PrivBldg06_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg06_Communication," +
                " ADD COLUMN PrivBldg06_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg06_MessageCenter," +
                " ADD COLUMN PrivBldg06_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg06_WebPOS," +
                " ADD COLUMN PrivBldg07_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg07_Communication," +
                " ADD COLUMN PrivBldg07_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg07_MessageCenter," +
                " ADD COLUMN PrivBldg07_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg07_WebPOS," +
                " ADD COLUMN PrivBldg08_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg08_Communication," +
                " ADD COLUMN PrivBldg08_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg08_MessageCenter," +
                " ADD COLUMN PrivBldg08_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg08_WebPOS," +
                " ADD COLUMN PrivBldg09_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg09_Communication," +
                " ADD COLUMN PrivBldg09_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg09_MessageCenter," +
                " ADD COLUMN PrivBldg09_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg09_WebPOS," +
                " ADD COLUMN PrivBldg10_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg10_Communication," +
                " ADD COLUMN PrivBldg10_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg10_MessageCenter," +
                " ADD COLUMN PrivBldg10_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg10_WebPOS," +
                " ADD COLUMN PrivBldg11_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg11_Communication," +
                " ADD COLUMN PrivBldg11_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg11_MessageCenter," +
                " ADD COLUMN PrivBldg11_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg11_WebPOS," +
                " ADD COLUMN PrivBldg12_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg12_Communication," +
                " ADD COLUMN PrivBldg12_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg12_MessageCenter," +
                " ADD COLUMN PrivBldg12_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg12_WebPOS," +
                " ADD COLUMN PrivBldg13_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg13_Communication," +
                " ADD COLUMN PrivBldg13_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg13_MessageCenter," +
                " ADD COLUMN PrivBldg13_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg13_WebPOS," +
                " ADD COLUMN PrivBldg14_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg14_Communication," +
                " ADD COLUMN PrivBldg14_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg14_MessageCenter," +
                " ADD COLUMN PrivBldg14_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg14_WebPOS," +
                " ADD COLUMN PrivBldg15_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg15_Communication," +
                " ADD COLUMN PrivBldg15_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg15_MessageCenter," +
                " ADD COLUMN PrivBldg15_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg15_WebPOS," +
                " ADD COLUMN PrivBldg16_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg16_Communication," +
                " ADD COLUMN PrivBldg16_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg16_MessageCenter," +
                " ADD COLUMN PrivBldg16_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg16_WebPOS," +
                " ADD COLUMN PrivBldg17_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg17_Communication," +
                " ADD COLUMN PrivBldg17_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg17_MessageCenter," +
                " ADD COLUMN PrivBldg17_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg17_WebPOS," +
                " ADD COLUMN PrivBldg18_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg18_Communication," +
                " ADD COLUMN PrivBldg18_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg18_MessageCenter," +
                " ADD COLUMN PrivBldg18_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg18_WebPOS," +
                " ADD COLUMN PrivBldg19_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg19_Communication," +
                " ADD COLUMN PrivBldg19_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg19_MessageCenter," +
                " ADD COLUMN PrivBldg19_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg19_WebPOS," +
                " ADD COLUMN PrivBldg20_MessageCenter SMALLINT(6) DEFAULT 3 AFTER PrivBldg20_Communication," +
                " ADD COLUMN PrivBldg20_WebPOS SMALLINT(6) DEFAULT 3 AFTER PrivBldg20_MessageCenter," +
                " ADD COLUMN PrivBldg20_Administrator SMALLINT(6) DEFAULT 3 AFTER PrivBldg20_WebPOS;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("privs", 1, qryText, qryWhere);
        }

        return blnResult;
    }

    /// <summary>
    /// Gives every existing privs row MessageCenter and WebPOS values based on its other
    /// privileges. It does this by calling DefaultNewUserPrivs on gMyConnection, and those columns
    /// must already exist from DoUpdate_190124_1.
    /// </summary>
    static Boolean DoUpdate_190124_2()
    {
        return DefaultNewUserPrivs(gMyConnection); // default messagecenter and webpos privs correctly
    }

    /// <summary>
    /// Reads every privs row and, for each building number, sets MessageCenter from StuGenData and
    /// WebPOS from Lunch. A source value of exactly 3 copies as 3, and any other value becomes 1.
    /// Each row gets its own UPDATE, sent through RunNonQueryTransaction. Any exception, such as
    /// Convert.ToInt16 receiving a database null, stops the loop and returns false. Updates already
    /// sent for earlier rows are not undone by this method. An empty table returns true with
    /// nothing written.
    /// </summary>
    public static Boolean DefaultNewUserPrivs(MySqlConnection myConnection)
    {
        Boolean blnResult = true;

        try
        {
            // qryText holds the table name here, not a statement prefix, and is reused in both the
            // SELECT and each UPDATE.
            String qryText = "privs";
            String qryWhere = "SELECT RecordNum ";
            // The loop relies on privs having PrivBldgNN columns for every number up to
            // MAX_BUILDINGS_IN_DISTRICT. The format "{0:00}" pads to two digits, so i = 3 adds ",
            // PrivBldg03_StuGenData AS genDataPriv03, PrivBldg03_Lunch AS lunchPriv03".
            for (Int16 i = 1; i <= Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++)
            {
                qryWhere = qryWhere + ", PrivBldg" +
                    String.Format("{0:00}", i) + "_StuGenData AS genDataPriv" + String.Format("{0:00}", i) + ", PrivBldg" +
                    String.Format("{0:00}", i) + "_Lunch AS lunchPriv" + String.Format("{0:00}", i);
            }
            // The SELECT ends with UpdateDate and the table name, giving "SELECT RecordNum, ...,
            // UpdateDate FROM privs;" with two aliased columns per building.
            qryWhere = qryWhere + ", UpdateDate FROM " + qryText + ";";

            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(qryWhere, myConnection);

            if (dt.Rows.Count > 0)
            {
                for (int g = 0; g < dt.Rows.Count; g++)
                {
                    // build the privilege update for this user record
                    String studentId = dt.Rows[g]["RecordNum"].ToString();

                    String qryInsert = "UPDATE " + qryText + " SET ";

                    for (Int16 i = 1; i <= Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT; i++)
                    {
                        // The aliases from the SELECT are looked up by the same two-digit suffix.
                        // For example, if genDataPriv01 is 3 and lunchPriv01 is 2, building 01
                        // adds "PrivBldg01_MessageCenter = 3, PrivBldg01_WebPOS = 1, ".
                        if (Convert.ToInt16(dt.Rows[g]["genDataPriv" + String.Format("{0:00}", i)]) == 3)
                        {
                            qryInsert = qryInsert + "PrivBldg" + 
                                String.Format("{0:00}", i) + "_MessageCenter = 3, ";
                        }
                        else
                        {
                            qryInsert = qryInsert + "PrivBldg" + 
                                String.Format("{0:00}", i) + "_MessageCenter = 1, ";
                        }

                        if (Convert.ToInt16(dt.Rows[g]["lunchPriv" + String.Format("{0:00}", i)]) == 3)
                        {
                            qryInsert = qryInsert + "PrivBldg" +
                                String.Format("{0:00}", i) + "_WebPOS = 3, ";
                        }
                        else
                        {
                            qryInsert = qryInsert + "PrivBldg" +
                                String.Format("{0:00}", i) + "_WebPOS = 1, ";
                        }
                    }

                    // Each assignment above ends with ", ", and this UpdateDate assignment follows
                    // the last one, which keeps the SET list valid. The WHERE limits the update to
                    // the row it was built from.
                    qryInsert = qryInsert + " UpdateDate = NOW() WHERE RecordNum = " + studentId + ";";

                    // The return value of this call is not checked, so only an exception marks the
                    // run as failed.
                    DataAccess_thread_safe.RunNonQueryTransaction(qryInsert, myConnection);
                }
            }
        }
        catch (Exception)
        {
            blnResult = false;
        }

        return blnResult;
    }

    /// <summary>
    /// Creates the Fees_Accounts table.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190129_1()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // create table 
        {
            // IF NOT EXISTS makes a rerun leave an existing Fees_Accounts table as it is,
            // including any columns that differ from this definition.
            qryText = "CREATE TABLE IF NOT EXISTS ";
            // AutoSequenceID is the auto-increment primary key. Name, code and UpdateDate are all
            // NOT NULL with no default, and the table uses the latin1 character set.
            qryWhere = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, `FeeAccountName` "+
            "varchar(50) NOT NULL, `FeeAccountCode` varchar(50) NOT NULL, `UpdateDate` datetime NOT NULL, " +
            "PRIMARY KEY(`AutoSequenceID`) ) ENGINE = InnoDB DEFAULT CHARSET = latin1;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("Fees_Accounts",
                2, qryText, qryWhere);
        }

        return blnResult;
    }

    /// <summary>
    /// Creates the App_Security_Settings table.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190129_2()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // create table 
        {
            qryText = "CREATE TABLE IF NOT EXISTS ";
            // AppID is the primary key, so the table holds at most one settings row per AppID.
            // MinPasswordLength defaults to 4, and the numeric, symbol, upper-case and lower-case
            // minimums default to 0.
            qryWhere = " ( `AppID` TINYINT UNSIGNED NOT NULL, `MinPasswordLength` TINYINT UNSIGNED NOT NULL " +
                "DEFAULT 4, `MinNumericCharacters` TINYINT UNSIGNED NOT NULL DEFAULT 0, " +
                "`MinSymbolCharacters` TINYINT UNSIGNED NOT NULL DEFAULT 0, `MinUpperCaseCharacters` " + 
                    "TINYINT UNSIGNED NOT NULL DEFAULT 0, " +
                "`MinLowerCaseCharacters` TINYINT UNSIGNED NOT NULL DEFAULT 0, " +
                    " `UpdateDate` datetime NOT NULL, " +
                "PRIMARY KEY (`AppID`) ) ENGINE = InnoDB;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("App_Security_Settings",
                1, qryText, qryWhere);
        }

        return blnResult;
    }

    /// <summary>
    /// Sets the password columns of the privs, Contacts and StuContactRefOther tables to VARCHAR(50) latin1.
    /// </summary>
    /// <returns>True if operations were successful; otherwise, false.</returns>
    static Boolean DoUpdate_190129_3()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // try to alter the column
        {
            qryText = "ALTER TABLE ";
            // MODIFY COLUMN replaces the whole column definition, so the column ends up as
            // nullable VARCHAR(50) in latin1 with latin1_swedish_ci collation and a null default.
            // Any earlier length, character set or NOT NULL setting is dropped.
            qryWhere = " MODIFY COLUMN `Password` VARCHAR(50) CHARACTER SET latin1 " +
                "COLLATE latin1_swedish_ci DEFAULT NULL;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("privs",
                1, qryText, qryWhere);
        }
        if (blnResult) // try to alter the column
        {
            qryText = "ALTER TABLE ";
            // In Contacts the column changed is SupervisorPassword, not Password; the definition
            // is the same as for privs.
            qryWhere = " MODIFY COLUMN `SupervisorPassword` VARCHAR(50) CHARACTER SET latin1 " +
                "COLLATE latin1_swedish_ci DEFAULT NULL;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("Contacts",
                1, qryText, qryWhere);
        }
        if (blnResult) // try to alter the column
        {
            qryText = "ALTER TABLE ";
            qryWhere = " MODIFY COLUMN `Password` VARCHAR(50) CHARACTER SET latin1 " +
                "COLLATE latin1_swedish_ci DEFAULT NULL;";
            // Runs only if both earlier column changes succeeded, because of the blnResult guard.
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("StuContactRefOther",
                1, qryText, qryWhere);
        }

        return blnResult;
    }

    /// <summary>
    /// Gives AdminPassword in SysInfo_AdminInfo and Password in SysInfo_Teachers and
    /// SysInfo_Substitutes the same nullable VARCHAR(50) latin1 definition as DoUpdate_190129_3.
    /// The integer passed to ExecuteChange is 4 for the first table and 2 for the other two. A
    /// failed change skips those after it and returns false.
    /// </summary>
    static Boolean DoUpdate_190129_4()
    {
        // Declare and initialize local variables.
        Boolean blnResult = true;
        String qryText = "";
        String qryWhere = "";

        if (blnResult) // try to alter the column
        {
            qryText = "ALTER TABLE ";
            qryWhere = " MODIFY COLUMN `AdminPassword` VARCHAR(50) CHARACTER SET latin1 " +
                "COLLATE latin1_swedish_ci DEFAULT NULL;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_AdminInfo",
                4, qryText, qryWhere);
        }
        if (blnResult) // try to alter the column
        {
            qryText = "ALTER TABLE ";
            qryWhere = " MODIFY COLUMN `Password` VARCHAR(50) CHARACTER SET latin1 " +
                "COLLATE latin1_swedish_ci DEFAULT NULL;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_Teachers",
                2, qryText, qryWhere);
        }
        if (blnResult) // try to alter the column
        {
            qryText = "ALTER TABLE ";
            qryWhere = " MODIFY COLUMN `Password` VARCHAR(50) CHARACTER SET latin1 " +
                "COLLATE latin1_swedish_ci DEFAULT NULL;";
            blnResult = SqlDatabaseVersionUpdates.ExecuteChange("SysInfo_Substitutes",
                2, qryText, qryWhere);
        }

        return blnResult;
    }
}
