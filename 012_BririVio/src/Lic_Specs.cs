/*
 * Decodes the license record kept as one binary blob in a school year's Nugget table into an array
 * of SchoolSpecsData, one entry per 2048-byte building block, and answers feature and per-client
 * questions from it. SetSessionSchoolSpecsForYear has to run first: it stores the array, the
 * building count, the fall year and three four-digit year strings in the ASP.NET session, and the
 * lookups below read them back from there. Most checks go through CurrentBuildingSpecs, which
 * picks the entry at the session's "buildingIndex", and then compare its client number against
 * fixed lists; a few also depend on the school year. Where a session key is absent, Convert-based
 * reads treat it as 0, while direct casts and ToString calls throw. Overloads without a connection
 * argument create a new MySqlConnection and hand it to an overload that takes one.
 */
using System;
using System.Web;
using MySql.Data.MySqlClient;
using System.Data;
using TelmeLio;
using SolviVex;

//-----------------------------------------------------------------//
//-----------------------------------------------------------------//
//															       //
// Purpose:  License Specifications and corresponding options setup//
//			in the license file created using LPrep.               //
//                                                                 //
//-----------------------------------------------------------------//
//-----------------------------------------------------------------//
public class Lic_Specs : Lic_Specs_thread_safe
{
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static void SetSessionSchoolSpecsForYear(int yearAsOfFall)
    {
        // Stored as a boxed int. Later readers convert it with Convert.ToInt16 or Convert.ToInt32,
        // so a missing entry reads as year 0 there.
        System.Web.HttpContext.Current.Session["schoolSpecsYear"] = yearAsOfFall;  //example: 2009

        //----------------------------------------------------//
        // Set current sql years(s) the user validated as
        // part of logging in
        //----------------------------------------------------//
        string currentSQLYear = string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);//example: 0910
        // Each year is reduced modulo 100 and printed with two digits, so a fall year of 1999
        // gives "9900", because the century wrap yields 00, not 100. This string picks the year
        // table for the read below, and the session-based overloads further down pass it on as
        // yearXXYY.
        System.Web.HttpContext.Current.Session["currentSQLYear"] = currentSQLYear;
        // Uses the same pattern shifted back one year. For a fall year of 2000 it gives "9900",
        // because 1999 % 100 is 99.
        string lastSQLYear = string.Format("{0:00}{1:00}", (yearAsOfFall - 1) % 100, yearAsOfFall % 100);  //example: 0809
        System.Web.HttpContext.Current.Session["lastSQLYear"] = lastSQLYear;
        // Uses the same pattern shifted forward one year. A fall year of 2098 gives "9900", since
        // 2100 % 100 is 0.
        string nextSQLYear = string.Format("{0:00}{1:00}", (yearAsOfFall + 1) % 100, (yearAsOfFall + 2) % 100);  //example: 1011
        System.Web.HttpContext.Current.Session["nextSQLYear"] = nextSQLYear;
        //----------------------------------------------------//
        MySqlConnection connection = new MySqlConnection(DataAccess.ConnectionString());

        // The array is sized for the district maximum, and only the first numOfZENRETIX_Buildings
        // entries are filled. The rest keep default values.
        SchoolSpecsData[] CURRENT_NUGGET_SPECS = new SchoolSpecsData[MAX_BUILDINGS_IN_DISTRICT];
        // Filled from the blob length rather than from any field in the license, so it counts
        // 2048-byte blocks.
        short numOfZENRETIX_Buildings;
        // Serves both as the length of the version byte and, in the year read below, as the offset
        // of the year byte, so changing it moves that field too.
        short ZENRETIX_LIC_ID_LEN = 1;
        // The *_LEN values are copy lengths for the text fields. Each copy lands in the 100-byte
        // tempByte, so none may exceed 100, or BlockCopy throws ArgumentException.
        short ZENRETIX_LIC_CLT_LEN = 41;
        short ZENRETIX_LIC_ADR_LEN = 29;
        short ZENRETIX_LIC_CITY_LEN = 21;
        short ZENRETIX_LIC_STATE_LEN = 2;
        short ZENRETIX_LIC_ZIP_LEN = 11;
        short ZENRETIX_LIC_BLD_NUM_LEN = 10;
        short ZENRETIX_LIC_DIS_NUM_LEN = 10;
        short ZENRETIX_LIC_NCESBldgNum_LEN = 20;
        // The *_BYPOS values are byte offsets inside one decrypted 2048-byte block. Each offset
        // plus the number of bytes copied from it must stay within 2048. The highest use is the
        // fourth honor name, which ends before 1856 + 63 + 20 = 1939.
        short ZENRETIX_LIC_CLIENTNUM_BYPOS = 2;
        short ZENRETIX_LIC_ST_RPT_BYPOS = 48;
        short ZENRETIX_LIC_PERIOD_ATT_BYPOS = 96;
        short ZENRETIX_LIC_HEALTH_BYPOS = 114;
        short ZENRETIX_LIC_DISCIPLINE_BYPOS = 140;
        short ZENRETIX_LIC_LUNCH_BYPOS = 188;
        short ZENRETIX_LIC_ATTENDANCE_ONLY_BYPOS = 206;
        short ZENRETIX_LIC_OnlineCourseReg_BYPOS = 304;
        short ZENRETIX_LIC_OnlineAtt_BYPOS = 308;
        short ZENRETIX_LIC_OnlineParent_BYPOS = 314;
        short ZENRETIX_LIC_StdsAndBenchmarks_BYPOS = 322;
        short ZENRETIX_LIC_OnlineGradeBook_BYPOS = 332;
        short ZENRETIX_LIC_TeacherConference_BYPOS = 354;
        short ZENRETIX_LIC_CommunityMessenger_BYPOS = 355;
        short ZENRETIX_LIC_TuitionFees_BYPOS = 360;
        short ZENRETIX_LIC_Activities_BYPOS = 364;
        short ZENRETIX_LIC_GeneralStore_BYPOS = 370;
        short ZENRETIX_LIC_CLT_BYPOS = 376;
        short ZENRETIX_LIC_ADR_BYPOS = 444;
        short ZENRETIX_LIC_CITY_BYPOS = 502;
        short ZENRETIX_LIC_STATE_BYPOS = 644;
        short ZENRETIX_LIC_ZIP_BYPOS = 726;
        short ZENRETIX_LIC_BLD_NUM_BYPOS = 878;
        short ZENRETIX_LIC_DIS_NUM_BYPOS = 942;
        short ZENRETIX_LIC_DIST_TYPE_BYPOS = 1092;
        short ZENRETIX_LIC_BLDGINDEX_BYPOS = 1120;
        short ZENRETIX_LIC_NCESBldgNum_BYPOS = 1280;
        short ZENRETIX_LIC_HRLnoDF_BYPOS = 1542;
        short ZENRETIX_LIC_HRL1allA_BYPOS = 1578;
        short ZENRETIX_LIC_HRL1noC_BYPOS = 1596;
        short ZENRETIX_LIC_HRL2noC_BYPOS = 1602;
        short ZENRETIX_LIC_NumOfHonorRolls_BYPOS = 1640;
        short ZENRETIX_LIC_HR1_Cutoff_BYPOS = 1688;
        short ZENRETIX_LIC_HR2_Cutoff_BYPOS = 1722;
        short ZENRETIX_LIC_HR3_Cutoff_BYPOS = 1762;
        short ZENRETIX_LIC_HR4_Cutoff_BYPOS = 1804;
        short ZENRETIX_LIC_HonorName_BYPOS = 1856;
        // Size of one building's block. The blob is a concatenation of these blocks, so three
        // buildings take 6144 bytes.
        short queryBufferLength = 2048;
        byte[] queryBuffer = new byte[queryBufferLength * MAX_BUILDINGS_IN_DISTRICT];
        // Reused for every building. Each pass overwrites all 2048 bytes before decryption, so
        // nothing carries over from the previous block.
        byte[] scratchBuffer = new byte[queryBufferLength];

        // ExecuteDataset is given this connection directly, so it is opened here and closed only
        // after the session writes at the end.
        connection.Open();
        //read all the rows in table "Nugget" and only one of these rows contain the license byte array
        queryBuffer = (byte[])MySqlHelper.ExecuteDataset(connection, "SELECT * FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Nugget", currentSQLYear)).Tables[0].Rows[0][0];
        // Integer division counts whole blocks only. 6144 bytes give 3 buildings, while 5000 bytes
        // give 2 and the last 904 bytes are never read.
        numOfZENRETIX_Buildings = (short)(queryBuffer.Length / queryBufferLength);

        // Each k indexes CURRENT_NUGGET_SPECS, so the blob must not hold more blocks than
        // MAX_BUILDINGS_IN_DISTRICT, or the array write throws IndexOutOfRangeException.
        for (short k = 0; k < numOfZENRETIX_Buildings; k++)
        {
            // A fresh 100-byte staging buffer for each building. Every field is copied into its
            // start after the buffer is zeroed.
            byte[] tempByte = new byte[100];
            //copy each building array of license into scratch buffer
            Buffer.BlockCopy(queryBuffer, k * queryBufferLength, scratchBuffer, 0, queryBufferLength);
            // All reads below take their bytes from scratchBuffer, so this call has to leave the
            // decoded block in that same buffer.
            DecryptScratchArea(scratchBuffer, queryBufferLength);
            // every building

            Buffer.BlockCopy(scratchBuffer, 0, tempByte, 0, ZENRETIX_LIC_ID_LEN);
            // The first byte of the block is kept as a number from 0 to 255.
            CURRENT_NUGGET_SPECS[k].lic_LicenseVersion = tempByte[0];

            // Zeroing before each copy keeps a short field from inheriting a longer field's tail.
            // For example, the 2-byte state copied after the 21-byte city would otherwise still
            // carry city bytes 2 through 20 in tempByte.
            Array.Clear(tempByte, 0, tempByte.Length);
            // BitConverter builds the int from these four bytes in the machine's byte order, which
            // is little-endian on x86 and x64.
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_CLIENTNUM_BYPOS, tempByte, 0, sizeof(int));
            // read only four bytes starting tempByte[2] since that is where 4 byte client number starts
            CURRENT_NUGGET_SPECS[k].lic_ClientNum = BitConverter.ToInt32(ByteArrayToTrunkIntArray(tempByte, 4), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_ID_LEN, tempByte, 0, ZENRETIX_LIC_ID_LEN);
            // Offset and length both use ZENRETIX_LIC_ID_LEN, so this is the single byte at offset
            // 1, with a range of 0 to 255, unlike the four-digit yearAsOfFall parameter.
            CURRENT_NUGGET_SPECS[k].lic_yearAsOfFall = tempByte[0];

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_CLT_BYPOS, tempByte, 0, ZENRETIX_LIC_CLT_LEN);
            // Text fields are copied at their full fixed width, and the whole 100-byte tempByte,
            // zeroed past the copied bytes, is passed to ByteArrayToTrunkString.
            CURRENT_NUGGET_SPECS[k].lic_Name = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_ADR_BYPOS, tempByte, 0, ZENRETIX_LIC_ADR_LEN);
            CURRENT_NUGGET_SPECS[k].lic_Address = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_CITY_BYPOS, tempByte, 0, ZENRETIX_LIC_CITY_LEN);
            CURRENT_NUGGET_SPECS[k].lic_City = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_STATE_BYPOS, tempByte, 0, ZENRETIX_LIC_STATE_LEN);
            CURRENT_NUGGET_SPECS[k].lic_State = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_ZIP_BYPOS, tempByte, 0, ZENRETIX_LIC_ZIP_LEN);
            CURRENT_NUGGET_SPECS[k].lic_Zip = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            // read only two bytes starting at tempByte[48] since that is where the client's state number starts
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_ST_RPT_BYPOS, tempByte, 0, sizeof(short));
            // BitConverter.ToInt16 yields a signed 16-bit value, so the result lies between -32768
            // and 32767.
            CURRENT_NUGGET_SPECS[k].lic_StateRpting = BitConverter.ToInt16(ByteArrayToTrunkIntArray(tempByte, 2), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_PERIOD_ATT_BYPOS, tempByte, 0, sizeof(bool));
            // Convert.ToBoolean on a byte is true for any nonzero value, so a stored 1 and a
            // stored 255 both give true.
            CURRENT_NUGGET_SPECS[k].lic_PERIOD_ATT = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HEALTH_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_Health = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_DISCIPLINE_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_Discipline = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_LUNCH_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_Lunch = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_ATTENDANCE_ONLY_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_ATTENDANCE_ONLY = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_OnlineCourseReg_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_OnlineCourseReg = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_OnlineAtt_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_OnlineAtt = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_OnlineParent_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_OnlineParent = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_StdsAndBenchmarks_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_StdsAndBenchmarks = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_OnlineGradeBook_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_OnlineGradeBook = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_TeacherConference_BYPOS, tempByte, 0, sizeof(bool));
            // Unlike the flags above, this one is true only when the byte is exactly 1. A stored 2
            // or 255 reads as false.
            CURRENT_NUGGET_SPECS[k].lic_TeacherConferenceScheduler = Convert.ToBoolean(1 == tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_CommunityMessenger_BYPOS, tempByte, 0, sizeof(bool));
            // Sitting between two exactly-1 flags, this one keeps the any-nonzero rule.
            CURRENT_NUGGET_SPECS[k].lic_CommunityMessenger = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_TuitionFees_BYPOS, tempByte, 0, sizeof(bool));
            // Tuition fees, activities and the general store use the same exactly-1 rule as the
            // conference scheduler.
            CURRENT_NUGGET_SPECS[k].lic_TuitionFees = Convert.ToBoolean(1 == tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_Activities_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_Activities = Convert.ToBoolean(1 == tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_GeneralStore_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_GeneralStore = Convert.ToBoolean(1 == tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_BLD_NUM_BYPOS, tempByte, 0, ZENRETIX_LIC_BLD_NUM_LEN);
            CURRENT_NUGGET_SPECS[k].lic_Number = ByteArrayToTrunkString(tempByte);
            // Parses the building number text. Text that is not a whole number throws
            // FormatException, and values past 32767 throw OverflowException, which ends the whole
            // load before the session is written.
            short licNumber = Convert.ToInt16(CURRENT_NUGGET_SPECS[k].lic_Number);
            string theNumberWithPadding = licNumber.ToString() ;
            // PadLeft only widens: 7 becomes "007" and 12 becomes "012", while 1234 stays "1234".
            // Parsing first also drops leading zeros, so "0012" ends as "012".
            theNumberWithPadding = theNumberWithPadding.PadLeft(3, '0');
            // The padded form replaces the raw text. It matches the form
            // GetABuildingSpecsByBldgNum(int) builds when it pads its argument to three digits.
            CURRENT_NUGGET_SPECS[k].lic_Number = theNumberWithPadding ;

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_DIS_NUM_BYPOS, tempByte, 0, ZENRETIX_LIC_DIS_NUM_LEN);
            // Kept as raw text. Unlike the building number, it is neither parsed nor padded.
            CURRENT_NUGGET_SPECS[k].lic_DistNum = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            // Four bytes of text, with a length given inline rather than by a named constant.
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_DIST_TYPE_BYPOS, tempByte, 0, 4);
            CURRENT_NUGGET_SPECS[k].lic_DistType = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_BLDGINDEX_BYPOS, tempByte, 0, sizeof(short));
            // Two bytes read as a signed 16-bit building index.
            CURRENT_NUGGET_SPECS[k].lic_BldgIndex = BitConverter.ToInt16(ByteArrayToTrunkIntArray(tempByte, 2), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_NCESBldgNum_BYPOS, tempByte, 0, ZENRETIX_LIC_NCESBldgNum_LEN);
            CURRENT_NUGGET_SPECS[k].lic_NCESBldgNum = ByteArrayToTrunkString(tempByte);

            //test whether honor roll module is actived.
            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HRLnoDF_BYPOS, tempByte, 0, sizeof(bool));
            // Any nonzero byte sets each of these honor roll flags, as with the module flags
            // above.
            CURRENT_NUGGET_SPECS[k].lic_HRLnoDF = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HRL1allA_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_HRL1allA = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HRL1noC_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_HRL1noC = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HRL2noC_BYPOS, tempByte, 0, sizeof(bool));
            CURRENT_NUGGET_SPECS[k].lic_HRL2noC = Convert.ToBoolean(tempByte[0]);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_NumOfHonorRolls_BYPOS, tempByte, 0, sizeof(short));
            // Stored as a signed 16-bit count.
            CURRENT_NUGGET_SPECS[k].lic_NumOfHonorRolls = BitConverter.ToInt16(ByteArrayToTrunkIntArray(tempByte, 2), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HR1_Cutoff_BYPOS, tempByte, 0, sizeof(float));
            // Four bytes read as an IEEE 754 single-precision float. The four cutoffs sit at 1688,
            // 1722, 1762 and 1804.
            CURRENT_NUGGET_SPECS[k].lic_HR1_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(tempByte, 4), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HR2_Cutoff_BYPOS, tempByte, 0, sizeof(float));
            CURRENT_NUGGET_SPECS[k].lic_HR2_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(tempByte, 4), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HR3_Cutoff_BYPOS, tempByte, 0, sizeof(float));
            CURRENT_NUGGET_SPECS[k].lic_HR3_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(tempByte, 4), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HR4_Cutoff_BYPOS, tempByte, 0, sizeof(float));
            CURRENT_NUGGET_SPECS[k].lic_HR4_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(tempByte, 4), 0);

            Array.Clear(tempByte, 0, tempByte.Length);
            // The four honor names are each 20 bytes, copied at a stride of 21 bytes, so the byte
            // at 1876, between the first and second name, is never read.
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HonorName_BYPOS, tempByte, 0, 20);
            CURRENT_NUGGET_SPECS[k].lic_HonorName1 = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            // The second name starts at 1856 + 21 = 1877.
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HonorName_BYPOS + 21, tempByte, 0, 20);
            CURRENT_NUGGET_SPECS[k].lic_HonorName2 = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HonorName_BYPOS + 42, tempByte, 0, 20);
            CURRENT_NUGGET_SPECS[k].lic_HonorName3 = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
            // The fourth name covers 1856 + 63 = 1919 through 1938.
            Buffer.BlockCopy(scratchBuffer, ZENRETIX_LIC_HonorName_BYPOS + 63, tempByte, 0, 20);
            CURRENT_NUGGET_SPECS[k].lic_HonorName4 = ByteArrayToTrunkString(tempByte);

            Array.Clear(tempByte, 0, tempByte.Length);
        }

        // The lookups below cast this entry back to SchoolSpecsData[], so any other type stored
        // under "Specs" makes them throw InvalidCastException.
        System.Web.HttpContext.Current.Session["Specs"] = CURRENT_NUGGET_SPECS;           // this is a temporary solution; really need to have a list of all buildings that is kept in session and locked on for what individual building is being looked at.
        // Kept as a boxed short. GetABuildingSpecsByBldgNum(string) unboxes it with a (short)
        // cast, which throws InvalidCastException if any other numeric type is stored here.
        System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"] = numOfZENRETIX_Buildings;
        connection.Close();
        connection.Dispose();
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static SchoolSpecsData[] GetNuggetSpecs(int yearAsOfFall, out short numOfZENRETIX_Buildings)
    {
        // Uses the same two-digit formatting as the session year strings, so 2019 gives "1920".
        string yearXXYY = string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);//example: 0910

        // Only the year format differs; the string overload does the work.
        return GetNuggetSpecs(yearXXYY, out numOfZENRETIX_Buildings);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static SchoolSpecsData[] GetNuggetSpecs(string yearXXYY, out short numOfZENRETIX_Buildings)
    {
        // The connection is created closed and handed to the overload that takes a connection, so
        // each call gets its own connection rather than a shared one.
        MySqlConnection localConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetNuggetSpecs(yearXXYY, out numOfZENRETIX_Buildings, localConnection);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool SetNuggetSpecs(string yearXXYY, short numOfZENRETIX_Buildings, SchoolSpecsData[] Specs)
    {
        // Same pattern for writing: a fresh, unopened connection per call.
        MySqlConnection localConnection = new MySqlConnection(DataAccess.ConnectionString());
        return SetNuggetSpecs(yearXXYY, numOfZENRETIX_Buildings, Specs, localConnection);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    private static int SendNuggetDataToMySql(string tableName, byte[] LicenseData)
    {
        // Emptying the table first keeps it at a single row, which suits the reader taking only
        // row 0. The delete and the insert are separate calls, so if the insert fails the table is
        // left with no rows.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tableName + ";");
        MySqlCommand cmd = new MySqlCommand() { CommandText = "INSERT INTO " + tableName + " (LicenseData) VALUES (@LicenseData);" };     // store license data to database located in table Nugget
        // The blob travels as a command parameter, so its binary bytes are never placed into the
        // SQL text.
        cmd.Parameters.AddWithValue("@LicenseData", LicenseData);
        // Returns the value SendMySQLCommand reports for the insert.
        return DataAccess.SendMySQLCommand(cmd);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static SchoolSpecsData GetABuildingSpecsByIndex(int in_index)
    {
        SchoolSpecsData[] ALL_SPECS_IN_DISTRICT = (SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"];
        // Throws if the session has no "Specs" entry or if in_index is outside the array. Entries
        // past numOfZENRETIX_Buildings hold only default values.
        return ALL_SPECS_IN_DISTRICT[in_index];
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    // Get the specs of the current building the user is connected to.
    public static SchoolSpecsData CurrentBuildingSpecs()
    {
        // Convert.ToInt16 turns a missing "buildingIndex" into 0. Without one, the first entry is
        // used, which is the same index LoggedIntoDistrict treats as the district.
        return GetABuildingSpecsByIndex(Convert.ToInt16(System.Web.HttpContext.Current.Session["buildingIndex"]));
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static SchoolSpecsData GetABuildingSpecsByBldgNum(string stu_building)
    {
        // Unlike the index lookup, this one needs both "Specs" and "numOfZENRETIX_Buildings" in
        // the session.
        SchoolSpecsData[] ALL_SPECS_IN_DISTRICT = (SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"];
        // Direct unboxing: a missing entry throws NullReferenceException and a boxed int throws
        // InvalidCastException, so the value must be the short stored by
        // SetSessionSchoolSpecsForYear.
        short tempTotalDBss = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        // Hands the building text, the building count and the array to the three-argument overload
        // that does the matching.
        return GetABuildingSpecsByBldgNum(stu_building, tempTotalDBss, ALL_SPECS_IN_DISTRICT);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static SchoolSpecsData GetABuildingSpecsByBldgNum(int bldgNum)
    {
        // Pads to three digits so the text matches the stored lic_Number form: 5 becomes "005",
        // and 120 stays "120".
        SchoolSpecsData specs = GetABuildingSpecsByBldgNum(bldgNum.ToString().PadLeft(3, '0'));
        return specs;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static int GetClientNumAsLong()
    {
        // Every per-client switch below keys on this value, so each of them depends on the session
        // state that CurrentBuildingSpecs needs.
        return CurrentBuildingSpecs().lic_ClientNum;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool LoggedIntoDistrict()
    {
        // Index 0 marks the district login. A missing "buildingIndex" also converts to 0, and so
        // returns true.
        return (Convert.ToInt16(System.Web.HttpContext.Current.Session["buildingIndex"]) == 0);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool Lic_Health()
    {
        // Taken from the license flag of the current building.
        return CurrentBuildingSpecs().lic_Health;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool Lic_Fees()
    {
        // Returns true for every client and building; no license field is consulted.
        return true;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool Lic_Communication()
    {
        // Also true unconditionally.
        return true;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsShowPercentagesClient(int courseNum, short bldg_num)
    {
        // ToString on a missing "currentSQLYear" entry throws NullReferenceException, so the
        // session must have been set up first.
        string currentYearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection localConnection = new MySqlConnection(DataAccess.ConnectionString());    // use a local connection because this function is in shared class
        // The client number comes from the current building, while bldg_num picks the settings
        // table, so the two can refer to different buildings.
        int client_number = GetClientNumAsLong();

        return IsShowPercentagesClient(courseNum, bldg_num, currentYearXXYY, localConnection, client_number);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsShowPercentagesClient(int courseNum, short bldg_num, string yearXXYY, MySqlConnection myConnection, int client_number)
    {
        // The table value read next replaces this, and the client check after it can only turn the
        // result to false.
        bool showPercentage = true; ;

        //assume show percentage is true unless found otherwise
        string tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, bldg_num);
        // Reads the column from the first row of the year-and-building settings table. An empty
        // table throws IndexOutOfRangeException, and a DBNull value makes Convert.ToBoolean throw
        // InvalidCastException.
        showPercentage = Convert.ToBoolean(DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsShowGradePercentages FROM " + tableName + ";", myConnection).Rows[0]["IsShowGradePercentages"]);

        // For clients 625 and 1936, the listed course numbers force false whatever the table says.
        // Client 625 with course 501 gets false, while course 600 keeps the table's value. For any
        // other client, the table value stands.
        if (     //625 and 1936 wanted percentage not to show in these subjects
             (client_number == 625 || client_number == 1936) &&

                                                           (courseNum == 210 ||      //Language Arts
                                                            courseNum == 215 ||      //English
                                                            courseNum == 225 ||      //English Lang Arts
                                                            courseNum == 240 ||      //English 1
                                                            courseNum == 250 ||      //English 2
                                                            courseNum == 255 ||      //Sophomore English
                                                            courseNum == 275 ||      //English 3
                                                            courseNum == 280 ||      //English 4
                                                            courseNum == 310 ||      //Social Studies
                                                            courseNum == 320 ||      //World History
                                                            courseNum == 340 ||      //U S History
                                                            courseNum == 360 ||      //Economics and Government
                                                            courseNum == 415 ||      //Mathematics
                                                            courseNum == 420 ||      //Algebra
                                                            courseNum == 425 ||      //Geom./Algebra Recliner
                                                            courseNum == 440 ||      //Geometry
                                                            courseNum == 470 ||      //Algebra 2
                                                            courseNum == 475 ||      //Pre Calculus/Cal/Trig
                                                            courseNum == 500 ||      //Science
                                                            courseNum == 501 ||      //Biology
                                                            courseNum == 502 ||      //Physics
                                                            courseNum == 503 ||      //Chemistry
                                                            courseNum == 504 ||      //Earth Science
                                                            courseNum == 505 ||      //Advanced Biology
                                                            courseNum == 506 ||      //AP Biology
                                                            courseNum == 507 ||      //AP Physics
                                                            courseNum == 508 ||      //AP Chemistry
                                                            courseNum == 509 ||      //Environmental Science
                                                            courseNum == 510 ||      //Dual Credit/Pre-AP Pre-Calculus
                                                            courseNum == 511 ||      //Dual Credit/Pre-AP Bio
                                                            courseNum == 512 ||      //Dual Credit/Pre-AP Chemistry
                                                            courseNum == 513 ||      //Dual Credit/Pre-AP Physics
                                                            courseNum == 514 ||      //Dual Credit/Pre-AP Env Sci
                                                            courseNum == 515 ||      //Dual Credit/Pre-AP Anatomy
                                                            courseNum == 516 ||      //AP History
                                                            courseNum == 517 ||      //Dual Credit/Pre-AP US History
                                                            courseNum == 518 ||      //Dual Credit/Pre-AP World History
                                                            courseNum == 520 ||      //Life Skills English/Lang Arts
                                                            courseNum == 525 ||      //Life Skills Math
                                                            courseNum == 540 ||      //Life Skills Social Studies
                                                            courseNum == 541 ||      //Life Skills Science					
                                                            courseNum == 550 ||       //English/Language Arts
                                                            courseNum == 551 ||      //Language Arts Recliner
                                                            courseNum == 570 ||      //Social Studies
                                                            courseNum == 575 ||      //Science
                                                            courseNum == 580   //Mathematics
                                                            ))
        {
            showPercentage = false;
        }

        return showPercentage;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static string GetClientRoundDigitStr_OverallPercentage(int client_number)
    {
        // This is a .NET numeric format string. "N2" shows two decimals, so 87.456 prints as
        // 87.46, and "N0" prints it as 87.
        string roundDigitStr_OverallPercentage = "N2";
        if (client_number == 561 || client_number == 2593)
        {
            // Only clients 561 and 2593 get whole-number percentages.
            roundDigitStr_OverallPercentage = "N0";
        }

        return roundDigitStr_OverallPercentage;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool Is_MI_LI_Count_Half_Client(int client_number)
    {
        // Temporarily not using this
        return false;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool Is_BetaTestFamilyApp_Client()
    {
        // True for every caller; no client or license data is read.
        return true;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//  
    public static bool Is_TeacherConferences_Client(string buildingNum)
    {
        // The lookup goes by building number through the session array, not by the current
        // building.
        bool isTeacherConferenceClient = GetABuildingSpecsByBldgNum(buildingNum).lic_TeacherConferenceScheduler;
        // Years before 2022 always count as enabled, whatever the license says: 2021 gives true,
        // while 2022 uses the flag. A missing "schoolSpecsYear" converts to 0 and also gives true.
        if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) < 2022)
        {
            isTeacherConferenceClient = true;
        }

        return isTeacherConferenceClient;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//  
    public static bool Is_TeacherConferences_Client()
    {
        // Same rule as the building-number overload, but for the building in "buildingIndex".
        bool isTeacherConferenceClient = CurrentBuildingSpecs().lic_TeacherConferenceScheduler;
        if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) < 2022)
        {
            isTeacherConferenceClient = true;
        }

        return isTeacherConferenceClient;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsShowEditSchedulesForDaySpanClient()
    {
        bool isShowEditSchedulesForDaySpanClient = false;
        // Only the ten listed client numbers enable this; for example, 2870 gives true and 2871
        // gives false.
        switch (GetClientNumAsLong())
        {
            case 2834:
            case 2835:
            case 2836:
            case 2837:
            case 2840:
            case 2841:
            case 2842:
            case 2870:
            case 2893:
            case 2910:
                isShowEditSchedulesForDaySpanClient = true;
                break;
        }

        return isShowEditSchedulesForDaySpanClient;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsCompetencyGradingClient()
    {
        // Constant true.
        return true;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsResponsibilityGPAClient()
    {
        bool isResponsibilityGPAClient = false;

        // A missing "schoolSpecsYear" converts to 0, which leaves only client 1001 true.
        int yearAsOfFall = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Client 1001 qualifies in every year, and the others depend on the year. For example,
        // 1980 is true for 2011 through 2014 inclusive and false for 2015, while 1088 is true from
        // 2014 on.
        switch (GetClientNumAsLong())
        {
            case 1001:
                isResponsibilityGPAClient = true;
                break;
            case 1980:
                if (yearAsOfFall >= 2011 && yearAsOfFall <= 2014)
                {
                    isResponsibilityGPAClient = true;
                }
                break;
            case 1088:
                if (yearAsOfFall >= 2014)
                {
                    isResponsibilityGPAClient = true;
                }
                break;
            case 2088:
                if (yearAsOfFall >= 2017)
                {
                    isResponsibilityGPAClient = true;
                }
                break;
            case 1364:
                if (yearAsOfFall >= 2017)
                {
                    isResponsibilityGPAClient = true;
                }
                break;
        }

        return isResponsibilityGPAClient;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsSIFEnabledClient()
    {
        // Reads the column from the first row returned by LoadAdminSettings(0). An empty result
        // throws, and a DBNull value makes Convert.ToBoolean throw.
        return Convert.ToBoolean(PrireTia.Common.LoadAdminSettings(0).Rows[0]["IsEnableSifEvents"]);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsRalvoBexEnabledClient()
    {
        // The session's current year string picks the year. Each of these session overloads throws
        // if "currentSQLYear" is missing.
        return IsRalvoBexEnabledClient(System.Web.HttpContext.Current.Session["currentSQLYear"].ToString());
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsRalvoBexEnabledClient(string yearXXYY)
    {
        // A fresh, unopened connection is passed with the year to the connection overload.
        MySqlConnection localMySqlConnection = new MySqlConnection(DataAccess.ConnectionString());  // set up a local connection for this function/class
        return IsRalvoBexEnabledClient(localMySqlConnection, yearXXYY);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsRalvoBexAndMcccEnabledClient()
    {
        // Same chain as above: the session year, then a new connection, then the overload that
        // takes both.
        return IsRalvoBexAndMcccEnabledClient(System.Web.HttpContext.Current.Session["currentSQLYear"].ToString());
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsRalvoBexAndMcccEnabledClient(string yearXXYY)
    {
        MySqlConnection localMySqlConnection = new MySqlConnection(DataAccess.ConnectionString());  // set up a local connection for this function/class
        return IsRalvoBexAndMcccEnabledClient(localMySqlConnection, yearXXYY);
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsRalvoBexRealTimeEnabledClient()
    {
        // Same session-year chain as the two checks above.
        return IsRalvoBexRealTimeEnabledClient(System.Web.HttpContext.Current.Session["currentSQLYear"].ToString());
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsRalvoBexRealTimeEnabledClient(string yearXXYY)
    {
        MySqlConnection localMySqlConnection = new MySqlConnection(DataAccess.ConnectionString());  // set up a local connection for this function/class

        return IsRalvoBexRealTimeEnabledClient(localMySqlConnection, yearXXYY);
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsHideHomeroomModuleInTeacherSWClient()
    {
        // Starts false; only the six listed clients turn it to true.
        bool isHideHomeroomModuleInTeacherSWClient = false;

        switch (GetClientNumAsLong())
        {
            case 170:
            case 256:
            case 1224:
            case 1904:
            case 1919:
            case 2556:
                isHideHomeroomModuleInTeacherSWClient = true;
                break;
        }

        return isHideHomeroomModuleInTeacherSWClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsHideDisciplineModuleInTeacherSWClient()
    {
        bool isHideDisciplineModuleInTeacherSWClient = false;

        // The switch holds only a default branch, so the result is false for every client. The
        // call to GetClientNumAsLong still runs and still needs the session set up.
        switch (GetClientNumAsLong())
        {
            default:
                break;
        }

        return isHideDisciplineModuleInTeacherSWClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsHideAttendanceModuleInTeacherSWClient()
    {
        bool isHideAttendanceModuleInTeacherSWClient = false;

        // Same shape: false for every client.
        switch (GetClientNumAsLong())
        {
            default:
                break;
        }

        return isHideAttendanceModuleInTeacherSWClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsHideMissingAScoreMessageClient()
    {
        bool isHideMissingAScoreMessageClient = false;

        // Only client 1148 gets true.
        switch (GetClientNumAsLong())
        {
            case 1148:
                isHideMissingAScoreMessageClient = true;
                break;
        }

        return isHideMissingAScoreMessageClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsShowAttCommentToTeacherClient()
    {
        // Starts true; clients 1048, 1049 and 1357 are the only ones set to false.
        bool isShowAttCommentToTeacherClient = true;

        switch (GetClientNumAsLong())
        {
            case 1048:
            case 1049:
            case 1357:
                isShowAttCommentToTeacherClient = false;
                break;
        }

        return isShowAttCommentToTeacherClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsHideDisciplineReferralNotificationsInTeacherSWClient()
    {
        bool isHideDisciplineReferralNotificationsInTeacherSWClient = false;

        // True only for the five listed clients.
        switch (GetClientNumAsLong())
        {
            case 193:
            case 1745:
            case 2204:
            case 2216:
            case 2858:
                isHideDisciplineReferralNotificationsInTeacherSWClient = true;
                break;
        }

        return isHideDisciplineReferralNotificationsInTeacherSWClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsShowReasonsAndCommentsClient()
    {
        // True by default; the three listed clients share one branch that sets false.
        bool isShowReasonsAndCommentsClient = true ;

        switch (GetClientNumAsLong())
        {
            case 1410:
                case 1412:
                case 2213:
                    isShowReasonsAndCommentsClient = false ;
                break;

        }

        return isShowReasonsAndCommentsClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static int GetCumInfoGPATerm(int in_theGPAterm, int client_number)
    {
        // Any term other than 4 or 6, and any client other than the two below, comes back
        // unchanged.
        int theCumInfoGPATerm = in_theGPAterm;

        // For clients 2567 and 1312, term 4 maps to 0 and term 6 maps to 5. For example, term 5
        // stays 5, and term 4 for client 100 stays 4.
        if (client_number == 2567 || client_number == 1312)
        {
            if (in_theGPAterm == 4)           //in php page: "Cuminfocum" //in sql: "GPA2"
            {
                theCumInfoGPATerm = 0;      // to match/use: "CumInfocum.GPA2"
            }
            else if (in_theGPAterm == 6)     //in php page: "CumInfocur" //in sql: "GPA3"
            {
                theCumInfoGPATerm = 5;       // to match/use: "CumInfocur.GPA3"
            }
        }

        return theCumInfoGPATerm;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static int RoundGPAToXPlacesClientSetting(int client_number)
    {
        //with the advent of weighted, unweighted, and raw gpa calculations
        //it is now possible to not want to round to 3 places, but 2 instead.
        int roundGPAToXPlaces = 0;

        // The starting 0 is always replaced: the four listed clients get 2, and the default branch
        // gives 3 to everyone else.
        switch (client_number)
        {
            case 1204:
            case 1212:
            case 1519:
            case 2410:
                      roundGPAToXPlaces = 2;
                break;
            default:
                roundGPAToXPlaces = 3;
                break;
        }

        return roundGPAToXPlaces;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsDefaultAttendanceEntryToPeriod0InTeacherSWClient()
    {
        bool isDefaultAttendanceEntryToPeriod0InTeacherSWClient = false;

        // True only for the four listed clients.
        switch (GetClientNumAsLong())
        {
            case 2590:
            case 2803:
            case 2865:
            case 2869:
                isDefaultAttendanceEntryToPeriod0InTeacherSWClient = true;
                break;
        }

        return isDefaultAttendanceEntryToPeriod0InTeacherSWClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsAllowTeacherToChangeAttEvenIfReasonClient()
    {
        bool isAllowTeacherToChangeAttEvenIfReasonClient = false;

        // True for the four listed clients, false otherwise.
        switch (GetClientNumAsLong())
        {        //These 4 schools all asked to be able to change any AB/TA regardless if they have an auto reason or perodal reason assigned to it
            case 1253:
            case 2077:
            case 2323:
            case 2973:
                isAllowTeacherToChangeAttEvenIfReasonClient = true;
                break;
        }

        return isAllowTeacherToChangeAttEvenIfReasonClient;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static bool IsAllowExcusedAbsenceTeacherAttClient()
    {
        // Starts true; client 2977 alone is set to false.
        bool isAllowExcusedAbsenceTeacherAttClient = true;

        switch (GetClientNumAsLong())
        {
            case 2977:
                isAllowExcusedAbsenceTeacherAttClient = false;
                break;
        }

        return isAllowExcusedAbsenceTeacherAttClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsAllowUnexcusedTardyTeacherAttClient()
    {
        // Only a default branch, so the result is true for every client.
        bool isAllowUnexcusedTardyTeacherAttClient = true;

        switch (GetClientNumAsLong())
        {
            default:
                break;
        }

        return isAllowUnexcusedTardyTeacherAttClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsAllowRejectMergeDisciplineReferralsClient()
    {
        // Only a default branch here too, so the result is true for every client.
        bool isAllowRejectMergeDisciplineReferralsClient = true;

        switch (GetClientNumAsLong())
        {
            default:
                break;
        }

        return isAllowRejectMergeDisciplineReferralsClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsIncludePeriod0InPeriodAttFormLetterCompareClient()
    {
        // True only for client 1048.
        bool isIncludePeriod0InPeriodAttFormLetterCompareClient = false;

        switch (GetClientNumAsLong())
        {
            case 1048:
                isIncludePeriod0InPeriodAttFormLetterCompareClient = true;
                break;
        }

        return isIncludePeriod0InPeriodAttFormLetterCompareClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsPrintHonorRollMessageForThisGradeLevelClient(int grade)
    {
        //We aren't printing the honor roll letters for 8th or lower.


        bool isPrintHonorRollMessageForThisGradeLevelClient = true;
        // For clients 480, 1212 and 2957, grades below 9 return false, so grade 8 gives false and
        // grade 9 gives true. Every other client gets true for any grade value, including zero or
        // negative ones.
        switch (GetClientNumAsLong())
        {
            case 480:
            case 1212:
            case 2957:
                if (grade < 9)
                {
                    isPrintHonorRollMessageForThisGradeLevelClient = false;
                }

                break;
        }

        return isPrintHonorRollMessageForThisGradeLevelClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsGardeNixAttClient()
    {
        bool isGardeNixAttClient = false;

        // True only for client 1923.
        switch (GetClientNumAsLong())
        {
            case 1923:
                isGardeNixAttClient = true;
                break;
        }

        return isGardeNixAttClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static bool IsObveDexAdditionalScoreTypesClient()
    {
        bool isObveDexAdditionalScoreTypesClient = false;

        // True only for client 7170.
        switch (GetClientNumAsLong())
        {
            case 7170:
                isObveDexAdditionalScoreTypesClient = true;
                break;
        }


        return isObveDexAdditionalScoreTypesClient;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static string GetClientBuildingACTCode()
    {
        string buildingACTCode = "";

        // The code depends only on the client number, not on the building, so every building of
        // one client gets the same six-digit string. Clients not listed fall to the default
        // branch.
        switch (GetClientNumAsLong())
        {
            case 1508:
                buildingACTCode = "160345";
                break;
            case 2204:
                buildingACTCode = "160350";
                break;
            case 1266:
                buildingACTCode = "164050";
                break;
            case 1443:
                buildingACTCode = "160450";
                break;
            case 1445:
                buildingACTCode = "162090";
                break;
            case 1617:
                buildingACTCode = "160545";
                break;
            case 1220:
                buildingACTCode = "162420";
                break;
            case 1868:
                buildingACTCode = "164675";
                break;
            case 2365:
                buildingACTCode = "160157";
                break;

            case 1064:
                buildingACTCode = "161425";
                break;
            case 1021:
                buildingACTCode = "162265";
                break;

            default:
                buildingACTCode = "000000";
                break;
        }

        return buildingACTCode;
    }
    //*****************************************************//
    //*****************************************************//
    //***************************************************** 
    public static int GetClientFirstDayRegularSession(int stuDBBuildingNum, int gradeLevel, int first_day_of_school_number)
    {
        // Starts from the caller's day number. Each client case either shifts it, replaces it with
        // a fixed number, or leaves it alone when its inner year, building or grade test fails.
        // stuDBBuildingNum and gradeLevel are read only inside some of the cases.
        int theMond = first_day_of_school_number;
        // some clients want their first session dates adjusted past a certain day
        // so this is used to set those custom dates.
        switch (CurrentBuildingSpecs().lic_ClientNum)
        {
            case 1193:
            case 1194:
            case 1195:
            case 2007:
            case 2076:
            case 2608:
                // A shift, not a fixed value: a first day of 10 becomes 56.
                theMond = first_day_of_school_number + 46;
                break;
            case 1102:
                // Before 2014 the result is the fixed number 29, regardless of the input. From
                // 2014 on, the input is returned unchanged.
                if (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) < 2014)
                {
                    theMond = 29;
                }
                break;
            case 288:
                // Only buildings 10, 20 and 60 of this client are adjusted, and only in 2012;
                // other buildings keep the input.
                switch (stuDBBuildingNum)
                {//different adjustments per building in the district
                    case 10:
                    case 20:
                    case 60:
                        if (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) == 2012)
                        {
                            theMond = 21; ;
                        }

                        break;
                }

                break;
            case 1427:
            case 1502:
            case 2843:
                // These three clients get 21 only in 2012, for any building.
                if (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) == 2012)
                {
                    theMond = 21; ;
                }

                break;
            case 514:
            case 2935:
            case 3000:
                // Only building 20 in 2016 or 2017 gets 5; any other building or year keeps the
                // input.
                switch (stuDBBuildingNum)
                {
                    case 20:
                        {
                            int theYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
                            if (theYear == 2016 || theYear == 2017)
                            {
                                theMond = 5 ;
                            }

                            break;
                        }
                }

                break;
            case 584:
            case 2073:
                // The result becomes 3 only in 2018 and only for grade level 0; other grades in
                // 2018 keep the input.
                if (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) == 2018)
                {
                    switch (gradeLevel)
                    {
                        case 0:
                            {
                                theMond = 3;// this will make it so that the Banner not graduating stops displaying to parents      
                                break;
                            }
                    }
                }

                break;
            default:
                // Reassigns the value already set at the start, so clients not listed get their
                // input back.
                theMond = first_day_of_school_number;
                break;
        }

        return theMond;
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static DataTable GetBuildings(string current_school_year)
    {
        // Passes an empty database name to the two-argument overload.
        return GetBuildings(current_school_year, "");
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static DataTable GetBuildings(string current_school_year, string database_name)
    {
        // A new, unopened connection for the overload that takes one.
        MySqlConnection localConnection = new MySqlConnection(DataAccess.ConnectionString()); // use a local connection because this function is in shared class
        return GetBuildings(current_school_year, database_name, localConnection);
    }
    //*****************************************************//
    //***************************************************** //
    //*****************************************************//
    public static DataTable CreateBuildingListForAllYears()
    {
        // Passes an empty database name to the one-argument overload.
        return CreateBuildingListForAllYears("");
    }
    //*****************************************************//
    //*****************************************************//
    //*****************************************************//
    public static DataTable CreateBuildingListForAllYears(string database_name)
    {
        // A new, unopened connection for the overload that takes one.
        MySqlConnection localConnection = new MySqlConnection(DataAccess.ConnectionString()); // use a local connection because this function is in shared class
        return CreateBuildingListForAllYears(database_name, localConnection);
    }
}
