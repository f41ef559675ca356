/*
 * Reads and writes per-building license settings kept as one binary blob in a year-specific Nugget
 * table. In that blob each building has a 2048-byte block, and every byte after the first is
 * shifted by an amount that depends on its position. GetNuggetSpecs fetches the blob, unshifts
 * each block with DecryptScratchArea and unpacks fixed offsets into SchoolSpecsData entries.
 * SetNuggetSpecs packs the same offsets, shifts them with EncryptScratchArea and replaces the
 * table contents through SendNuggetDataToMySql. Multi-byte numbers are stored in the reverse of
 * BitConverter's order and strings as zero-terminated ASCII. GetBuildings rereads three fields of
 * the same blob into a DataTable, CreateBuildingListForAllYears merges those across school years,
 * and the other methods read integration or admin settings or adjust a first-day number.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

using TelmeLio;
using SolviVex;
using PrireTia;
using GalmeNia;

public class Lic_Specs_thread_safe
{

    /// <summary>
    /// Sizes the building arrays in GetNuggetSpecs, GetABuildingSpecsByIndex_thread_Safe and
    /// GetBuildings. It is a mutable static, so a change at runtime affects every later call.
    /// </summary>
    public static short MAX_BUILDINGS_IN_DISTRICT = 20;
    
    /// <summary>
    /// One building's decoded block. Each field maps to a fixed byte offset listed in
    /// GetNuggetSpecs and SetNuggetSpecs. Array slots past the stored building count keep default
    /// values: null strings, zeros and false.
    /// </summary>
    public struct SchoolSpecsData
    {
        /// <summary>
        /// Byte 0 of the block, which the shift routines skip, so it is stored exactly as given.
        /// </summary>
        public byte lic_LicenseVersion;
        /// <summary>
        /// Stored in the single byte at offset 1, so only a value from 0 to 255 round-trips.
        /// </summary>
        public byte lic_yearAsOfFall;
        /// <summary>
        /// Four bytes at offset 2, in reversed byte order.
        /// </summary>
        public int lic_ClientNum;
        public string lic_Name;
        public string lic_Address;
        public string lic_City;
        public string lic_State;
        public string lic_Zip;
        public short buildingNumbers;
        
        public short lic_StateRpting;
        public bool lic_PERIOD_ATT;
        public bool lic_Health;
        public bool lic_Discipline;
        public bool lic_Lunch;
        public bool lic_ATTENDANCE_ONLY;
        public bool lic_OnlineCourseReg;
        public bool lic_OnlineAtt;
        public bool lic_OnlineParent;
        public bool lic_StdsAndBenchmarks;
        public bool lic_Communication;
        public bool lic_OnlineGradeBook;
        public bool lic_TeacherConferenceScheduler;
        public bool lic_CommunityMessenger;
        public bool lic_TuitionFees;
        public bool lic_Activities;
        public bool lic_GeneralStore;
        
        /// <summary>
        /// After a read this holds the building number re-rendered to at least three digits, for
        /// example "7" becomes "007".
        /// </summary>
        public string lic_Number;
        public string lic_DistNum;
        public string lic_DistType;
        /// <summary>
        /// Two-byte integer at offset 1120, in reversed byte order.
        /// </summary>
        public short lic_BldgIndex;
        public string lic_NCESBldgNum;
        public bool lic_HRLnoDF;
        public bool lic_HRL1allA;
        public bool lic_HRL1noC;
        public bool lic_HRL2noC;
        public short lic_NumOfHonorRolls;
        /// <summary>
        /// Stored as a four-byte float, so the value loses precision on a round trip: 3.3 reads
        /// back as about 3.2999999523.
        /// </summary>
        public double lic_HR1_Cutoff;
        public double lic_HR2_Cutoff;
        public double lic_HR3_Cutoff;
        public double lic_HR4_Cutoff;

        /// <summary>
        /// The four honor names sit in 20-byte slots spaced 21 bytes apart, starting at offset
        /// 1856.
        /// </summary>
        public string lic_HonorName1;
        public string lic_HonorName2;
        public string lic_HonorName3;
        public string lic_HonorName4;
    }
        
    /// <summary>
    /// Drops the building count. The returned array always has MAX_BUILDINGS_IN_DISTRICT slots, so
    /// callers that must tell real entries from defaults need the out overload.
    /// </summary>
    public static SchoolSpecsData[] GetNuggetSpecs(string yearXXYY, MySqlConnection myConnection)
    {
        short junk;
        return GetNuggetSpecs(yearXXYY, out junk, myConnection);
    }

    public static SchoolSpecsData[] GetNuggetSpecs(int yearAsOfFall, out short numOfZENRETIX_Buildings, MySqlConnection myConnection)
    {
        // Builds the four-digit year key from the last two digits of the fall year and of the next
        // year: 2023 gives "2324" and 1999 gives "9900".
        string yearXXYY = string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);
        return GetNuggetSpecs(yearXXYY, out numOfZENRETIX_Buildings, myConnection);
    }

    /// <summary>
    /// Opens myConnection itself and closes it before returning. The connection must therefore be
    /// closed on entry, since MySqlConnection.Open throws on a connection that is already open.
    /// </summary>
    public static SchoolSpecsData[] GetNuggetSpecs(string yearXXYY, out short numOfZENRETIX_Buildings, MySqlConnection myConnection)
    {
        // Fixed at MAX_BUILDINGS_IN_DISTRICT entries no matter how many blocks the blob holds;
        // entries that are not filled keep default values.
        SchoolSpecsData[] return_data = new SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

        // These are field lengths and byte offsets within one 2048-byte block. SetNuggetSpecs
        // repeats the same table and GetBuildings hard-codes three of these values, so a layout
        // change must be made in all three places.
        short lic_LicenseVersion_len = 1;
        short lic_Name_len = 41;
        short lic_Address_len = 29;
        short lic_City_len = 21;
        short lic_State_len = 2;
        short lic_Zip_len = 11;
        short lic_Number_len = 10;
        short lic_DistNum_len = 10;
        short lic_NCESBldgNum_len = 20;
        short lic_ClientNum_pos = 2;
        short lic_StateRpting_pos = 48;
        short lic_PERIOD_ATT_pos = 96;
        short lic_Health_pos = 114;
        short lic_Discipline_pos = 140;
        short lic_Lunch_pos = 188;
        short lic_ATTENDANCE_ONLY_pos = 206;
        short lic_OnlineCourseReg_pos = 304;
        short lic_OnlineAtt_pos = 308;
        short lic_OnlineParent_pos = 314;
        short lic_StdsAndBenchmarks_pos = 322;
        short lic_OnlineGradeBook_pos = 332;
        short lic_TeacherConferenceScheduler_pos = 354;
        short lic_CommunityMessenger_pos = 355;
        short lic_TuitionFees_pos = 360;
        short lic_Activities_pos = 364;
        short lic_GeneralStore_pos = 370;
        short lic_Name_pos = 376;
        short lic_Address_pos = 444;
        short lic_City_pos = 502;
        short lic_State_pos = 644;
        short lic_Zip_pos = 726;
        short lic_Number_pos = 878;
        short lic_DistNum_pos = 942;
        short lic_DistType_pos = 1092;
        short lic_BldgIndex_pos = 1120;
        short lic_NCESBldgNum_pos = 1280;
        short lic_HRLnoDF_pos = 1542;
        short lic_HRL1allA_pos = 1578;
        short lic_HRL1noC_pos = 1596;
        short lic_HRL2noC_pos = 1602;
        short lic_NumOfHonorRolls_pos = 1640;
        short lic_HR1_Cutoff_pos = 1688;
        short lic_HR2_Cutoff_pos = 1722;
        short lic_HR3_Cutoff_pos = 1762;
        short lic_HR4_Cutoff_pos = 1804;
        short lic_HonorName1_pos = 1856;

        // Size of one building block; the blob length divided by this gives the building count.
        short scratchArea = 2048;

        byte[] tempData = new byte[scratchArea * Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // Reused for every building: each pass first overwrites all 2048 bytes from tempData and
        // only then decodes.
        byte[] tempBytes = new byte[scratchArea];

        // Note: building zero is the district summary or main district building.

        myConnection.Open();
        // Takes the first column of the first row of the year table as the whole blob. An empty
        // table makes Rows[0] throw.
        tempData = (byte[])MySqlHelper.ExecuteDataset(myConnection, "SELECT * FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Nugget", yearXXYY)).Tables[0].Rows[0][0];
        // Integer division ignores a trailing partial block, so 6200 bytes gives 3 buildings. The
        // count must not exceed MAX_BUILDINGS_IN_DISTRICT, because return_data has only that many
        // slots.
        numOfZENRETIX_Buildings= (short)(tempData.Length / scratchArea);
        for (ushort i = 0; i < numOfZENRETIX_Buildings; i++)
        {
            // Holds one field at a time; 100 bytes covers the longest field, the 41-byte name.
            // Clearing it after each field stops a shorter field from picking up stale bytes and
            // leaves a zero after every string for ByteArrayToTrunkString.
            byte[] temp_byte = new byte[100];
            Buffer.BlockCopy(tempData, i * scratchArea, tempBytes, 0, scratchArea);
            // Must run before any field is read, because every byte after the first is stored
            // shifted.
            DecryptScratchArea(tempBytes, scratchArea);
            Buffer.BlockCopy(tempBytes, 0, temp_byte, 0, lic_LicenseVersion_len);
            return_data[i].lic_LicenseVersion = temp_byte[0];
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, lic_ClientNum_pos, temp_byte, 0, 4);
            // The four bytes are stored in reverse of BitConverter's order, so
            // ByteArrayToTrunkIntArray flips them back before conversion; SetNuggetSpecs reverses
            // them on the way in.
            return_data[i].lic_ClientNum = BitConverter.ToInt32(ByteArrayToTrunkIntArray(temp_byte, 4), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            // The fall-year byte sits at offset 1, between the version byte and the client number.
            Buffer.BlockCopy(tempBytes, 1, temp_byte, 0, 1);
            return_data[i].lic_yearAsOfFall = temp_byte[0];
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Name_pos, temp_byte, 0, lic_Name_len);
            return_data[i].lic_Name = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Address_pos, temp_byte, 0, lic_Address_len);
            return_data[i].lic_Address = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_City_pos, temp_byte, 0, lic_City_len);
            return_data[i].lic_City = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_State_pos, temp_byte, 0, lic_State_len);
            return_data[i].lic_State = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Zip_pos, temp_byte, 0, lic_Zip_len);
            return_data[i].lic_Zip = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_StateRpting_pos, temp_byte, 0, 2);
            return_data[i].lic_StateRpting = BitConverter.ToInt16(ByteArrayToTrunkIntArray(temp_byte, 2), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_PERIOD_ATT_pos, temp_byte, 0, 1);
            // Convert.ToBoolean on a byte treats any nonzero value as true.
            return_data[i].lic_PERIOD_ATT = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Health_pos, temp_byte, 0, 1);
            return_data[i].lic_Health = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Discipline_pos, temp_byte, 0, 1);
            return_data[i].lic_Discipline = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Lunch_pos, temp_byte, 0, 1);
            return_data[i].lic_Lunch = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_ATTENDANCE_ONLY_pos, temp_byte, 0, 1);
            return_data[i].lic_ATTENDANCE_ONLY = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_OnlineCourseReg_pos, temp_byte, 0, 1);
            return_data[i].lic_OnlineCourseReg = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_OnlineAtt_pos, temp_byte, 0, 1);
            return_data[i].lic_OnlineAtt = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_OnlineParent_pos, temp_byte, 0, 1);
            return_data[i].lic_OnlineParent = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_StdsAndBenchmarks_pos, temp_byte, 0, 1);
            return_data[i].lic_StdsAndBenchmarks = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_OnlineGradeBook_pos, temp_byte, 0, 1);
            return_data[i].lic_OnlineGradeBook = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_TeacherConferenceScheduler_pos, temp_byte, 0, 1);
            // This flag and the tuition, activities and store flags are true only for a byte of
            // exactly 1. SetNuggetSpecs writes only 1 or 0, so both rules agree on data it wrote.
            return_data[i].lic_TeacherConferenceScheduler = Convert.ToBoolean(temp_byte[0] == 1);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_CommunityMessenger_pos, temp_byte, 0, 1);
            return_data[i].lic_CommunityMessenger = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_TuitionFees_pos, temp_byte, 0, 1);
            return_data[i].lic_TuitionFees = Convert.ToBoolean(temp_byte[0] == 1);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Activities_pos, temp_byte, 0, 1);
            return_data[i].lic_Activities = Convert.ToBoolean(temp_byte[0] == 1);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_GeneralStore_pos, temp_byte, 0, 1);
            return_data[i].lic_GeneralStore = Convert.ToBoolean(temp_byte[0] == 1);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_Number_pos, temp_byte, 0, lic_Number_len);
            return_data[i].lic_Number = ByteArrayToTrunkString(temp_byte);
            // Convert.ToInt16 needs a numeric string within short range. An empty or non-numeric
            // building-number field throws FormatException and ends the whole read.
            Int16 numBuilding = Convert.ToInt16(return_data[i].lic_Number);
            string strbuildnum = numBuilding.ToString();
            // PadLeft only adds characters, so numbers of four or more digits keep their length.
            strbuildnum = strbuildnum.PadLeft(3, '0');
            return_data[i].lic_Number = strbuildnum;    // Force three digits
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_DistNum_pos, temp_byte, 0, lic_DistNum_len);
            return_data[i].lic_DistNum = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            // Reads four bytes; when none of them is zero, the string is four characters long.
            Buffer.BlockCopy(tempBytes, (int)lic_DistType_pos, temp_byte, 0, 4);
            return_data[i].lic_DistType = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_BldgIndex_pos, temp_byte, 0, 2);
            return_data[i].lic_BldgIndex = BitConverter.ToInt16(ByteArrayToTrunkIntArray(temp_byte, 2), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_NCESBldgNum_pos, temp_byte, 0, lic_NCESBldgNum_len);
            return_data[i].lic_NCESBldgNum = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HRLnoDF_pos, temp_byte, 0, 1);
            return_data[i].lic_HRLnoDF = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HRL1allA_pos, temp_byte, 0, 1);
            return_data[i].lic_HRL1allA = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HRL1noC_pos, temp_byte, 0, 1);
            return_data[i].lic_HRL1noC = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HRL2noC_pos, temp_byte, 0, 1);
            return_data[i].lic_HRL2noC = Convert.ToBoolean(temp_byte[0]);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_NumOfHonorRolls_pos, temp_byte, 0, 2);
            return_data[i].lic_NumOfHonorRolls = BitConverter.ToInt16(ByteArrayToTrunkIntArray(temp_byte, 2), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HR1_Cutoff_pos, temp_byte, 0, 4);
            // Stored as a four-byte float and widened to double here.
            return_data[i].lic_HR1_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(temp_byte, 4), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HR2_Cutoff_pos, temp_byte, 0, 4);
            return_data[i].lic_HR2_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(temp_byte, 4), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HR3_Cutoff_pos, temp_byte, 0, 4);
            return_data[i].lic_HR3_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(temp_byte, 4), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HR4_Cutoff_pos, temp_byte, 0, 4);
            return_data[i].lic_HR4_Cutoff = BitConverter.ToSingle(ByteArrayToTrunkIntArray(temp_byte, 4), 0);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            // Honor names are 20-byte fields at offsets 1856, 1877, 1898 and 1919, each leaving
            // one byte before the next.
            Buffer.BlockCopy(tempBytes, (int)lic_HonorName1_pos, temp_byte, 0, 20);
            return_data[i].lic_HonorName1 = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HonorName1_pos + 21, temp_byte, 0, 20);
            return_data[i].lic_HonorName2 = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HonorName1_pos + 42, temp_byte, 0, 20);
            return_data[i].lic_HonorName3 = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
            Buffer.BlockCopy(tempBytes, (int)lic_HonorName1_pos + 63, temp_byte, 0, 20);
            return_data[i].lic_HonorName4 = ByteArrayToTrunkString(temp_byte);
            Array.Clear(temp_byte, 0, temp_byte.Length);
        }
        myConnection.Close();
        return return_data;
    }

    /// <summary>
    /// Compares numerically, so "7" matches "007". If no entry among the first
    /// numOfZENRETIX_Buildings matches, entry 0 is returned. A non-numeric value on either side
    /// throws FormatException.
    /// </summary>
    public static SchoolSpecsData GetABuildingSpecsByBldgNum(string stu_building, short numOfZENRETIX_Buildings, SchoolSpecsData[] theSpecs)
    {
        short thebldg = 0;
        for (short i=0 ; i < numOfZENRETIX_Buildings; i++)
        {
            if (Convert.ToInt32(theSpecs[i].lic_Number) == Convert.ToInt32(stu_building))
            {
                thebldg = i;
                break;
            }
        }
        return theSpecs[thebldg];
    }

    public static bool IsSIFEnabledClient(string yearXXYY, MySqlConnection myConnection)
    {
        // Reads the IsEnableSifEvents column of the first row that LoadAdminSettings returns for
        // argument 0. Convert.ToBoolean throws on a DBNull value.
        return Convert.ToBoolean(Common_thread_safe.LoadAdminSettings(0, yearXXYY, myConnection).Rows[0]["IsEnableSifEvents"]);
    }

    /// <summary>
    /// Packs the first numOfZENRETIX_Buildings entries of Specs in the layout GetNuggetSpecs reads,
    /// then replaces the table contents. Returns true only when SendNuggetDataToMySql reports 1.
    /// The blob length is exactly numOfZENRETIX_Buildings times 2048, so the next read yields that
    /// many buildings.
    /// </summary>
    public static bool SetNuggetSpecs(string yearXXYY, short numOfZENRETIX_Buildings, SchoolSpecsData[] Specs, MySqlConnection myConnection)
    {
        short lic_LicenseVersion_len = 1;
        short lic_Name_len = 41;
        short lic_Address_len = 29;
        short lic_City_len = 21;
        short lic_State_len = 2;
        short lic_Zip_len = 11;
        short lic_Number_len = 10;
        short lic_DistNum_len = 10;
        short lic_NCESBldgNum_len = 20;
        short lic_ClientNum_pos = 2;
        short lic_StateRpting_pos = 48;
        short lic_PERIOD_ATT_pos = 96;
        short lic_Health_pos = 114;
        short lic_Discipline_pos = 140;
        short lic_Lunch_pos = 188;
        short lic_ATTENDANCE_ONLY_pos = 206;
        short lic_OnlineCourseReg_pos = 304;
        short lic_OnlineAtt_pos = 308;
        short lic_OnlineParent_pos = 314;
        short lic_StdsAndBenchmarks_pos = 322;
        short lic_OnlineGradeBook_pos = 332;
        short lic_TeacherConferenceScheduler_pos = 354;
        short lic_CommunityMessenger_pos = 355;
        short lic_TuitionFees_pos = 360;
        short lic_Activities_pos = 364;
        short lic_GeneralStore_pos = 370;
        short lic_Name_pos = 376;
        short lic_Address_pos = 444;
        short lic_City_pos = 502;
        short lic_State_pos = 644;
        short lic_Zip_pos = 726;
        short lic_Number_pos = 878;
        short lic_DistNum_pos = 942;
        short lic_DistType_pos = 1092;
        short lic_BldgIndex_pos = 1120;
        short lic_NCESBldgNum_pos = 1280;
        short lic_HRLnoDF_pos = 1542;
        short lic_HRL1allA_pos = 1578;
        short lic_HRL1noC_pos = 1596;
        short lic_HRL2noC_pos = 1602;
        short lic_NumOfHonorRolls_pos = 1640;
        short lic_HR1_Cutoff_pos = 1688;
        short lic_HR2_Cutoff_pos = 1722;
        short lic_HR3_Cutoff_pos = 1762;
        short lic_HR4_Cutoff_pos = 1804;
        short lic_HonorName1_pos = 1856;

        short scratchArea = 2048;

        // Sized from the caller's count, not from MAX_BUILDINGS_IN_DISTRICT.
        byte[] tempData = new byte[scratchArea * numOfZENRETIX_Buildings];
        byte[] tempBytes = new byte[scratchArea];

        // Note: building zero is the district summary or main district building.

        for (ushort i = 0; i < numOfZENRETIX_Buildings; i++)
        {
            // Byte 0 is written unshifted because EncryptScratchArea starts at index 1.
            Buffer.BlockCopy(new byte[] { Specs[i].lic_LicenseVersion }, 0, tempBytes, 0, lic_LicenseVersion_len);
            byte[] clientNumBytes = BitConverter.GetBytes(Specs[i].lic_ClientNum);
            // Reversed so the bytes land in the order that ByteArrayToTrunkIntArray undoes on
            // read.
            Array.Reverse(clientNumBytes);
            Buffer.BlockCopy(clientNumBytes, 0, tempBytes, (int)lic_ClientNum_pos, 4);
            Buffer.BlockCopy(new byte[] { Specs[i].lic_yearAsOfFall }, 0, tempBytes, 1, 1);
            // StringToByteArray returns length + 1 bytes, but only length of them are copied. A
            // string of exactly length characters is therefore stored with no terminating zero,
            // and the read still stops because it copies into a cleared buffer. A longer string
            // throws inside StringToByteArray.
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_Name, lic_Name_len), 0, tempBytes, (int)lic_Name_pos, lic_Name_len);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_Address, lic_Address_len), 0, tempBytes, (int)lic_Address_pos, lic_Address_len);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_City, lic_City_len), 0, tempBytes, (int)lic_City_pos, lic_City_len);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_State, lic_State_len), 0, tempBytes, (int)lic_State_pos, lic_State_len);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_Zip, lic_Zip_len), 0, tempBytes, (int)lic_Zip_pos, lic_Zip_len);
            byte[] stateRptingBytes = BitConverter.GetBytes(Specs[i].lic_StateRpting);
            Array.Reverse(stateRptingBytes);
            Buffer.BlockCopy(stateRptingBytes, 0, tempBytes, (int)lic_StateRpting_pos, 2);
            // BitConverter.GetBytes on a bool yields one byte, 1 or 0.
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_PERIOD_ATT), 0, tempBytes, (int)lic_PERIOD_ATT_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_Health), 0, tempBytes, (int)lic_Health_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_Discipline), 0, tempBytes, (int)lic_Discipline_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_Lunch), 0, tempBytes, (int)lic_Lunch_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_ATTENDANCE_ONLY), 0, tempBytes, (int)lic_ATTENDANCE_ONLY_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_OnlineCourseReg), 0, tempBytes, (int)lic_OnlineCourseReg_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_OnlineAtt), 0, tempBytes, (int)lic_OnlineAtt_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_OnlineParent), 0, tempBytes, (int)lic_OnlineParent_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_StdsAndBenchmarks), 0, tempBytes, (int)lic_StdsAndBenchmarks_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_OnlineGradeBook), 0, tempBytes, (int)lic_OnlineGradeBook_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_TeacherConferenceScheduler), 0, tempBytes, (int)lic_TeacherConferenceScheduler_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_CommunityMessenger), 0, tempBytes, (int)lic_CommunityMessenger_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_TuitionFees), 0, tempBytes, (int)lic_TuitionFees_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_Activities), 0, tempBytes, (int)lic_Activities_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_GeneralStore), 0, tempBytes, (int)lic_GeneralStore_pos, 1);
            // lic_Number is written as held, so after a GetNuggetSpecs round trip the three-digit
            // form such as "007" is what gets stored.
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_Number, lic_Number_len), 0, tempBytes, (int)lic_Number_pos, lic_Number_len);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_DistNum, lic_DistNum_len), 0, tempBytes, (int)lic_DistNum_pos, lic_DistNum_len);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_DistType, 4), 0, tempBytes, (int)lic_DistType_pos, 4);
            byte[] bldgIndexBytes = BitConverter.GetBytes(Specs[i].lic_BldgIndex);
            Array.Reverse(bldgIndexBytes);
            Buffer.BlockCopy(bldgIndexBytes, 0, tempBytes, (int)lic_BldgIndex_pos, 2);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_NCESBldgNum, lic_NCESBldgNum_len), 0, tempBytes, (int)lic_NCESBldgNum_pos, lic_NCESBldgNum_len);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_HRLnoDF), 0, tempBytes, (int)lic_HRLnoDF_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_HRL1allA), 0, tempBytes, (int)lic_HRL1allA_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_HRL1noC), 0, tempBytes, (int)lic_HRL1noC_pos, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(Specs[i].lic_HRL2noC), 0, tempBytes, (int)lic_HRL2noC_pos, 1);
            byte[] numOfHonorRollsBytes = BitConverter.GetBytes(Specs[i].lic_NumOfHonorRolls);
            Array.Reverse(numOfHonorRollsBytes);
            Buffer.BlockCopy(numOfHonorRollsBytes, 0, tempBytes, (int)lic_NumOfHonorRolls_pos, 2);
            // Narrowed to float before packing, to match the four-byte float read in
            // GetNuggetSpecs.
            byte[] hr1CutoffBytes = BitConverter.GetBytes(Convert.ToSingle(Specs[i].lic_HR1_Cutoff));
            Array.Reverse(hr1CutoffBytes);
            Buffer.BlockCopy(hr1CutoffBytes, 0, tempBytes, (int)lic_HR1_Cutoff_pos, 4);
            byte[] hr2CutoffBytes = BitConverter.GetBytes(Convert.ToSingle(Specs[i].lic_HR2_Cutoff));
            Array.Reverse(hr2CutoffBytes);
            Buffer.BlockCopy(hr2CutoffBytes, 0, tempBytes, (int)lic_HR2_Cutoff_pos, 4);
            byte[] hr3CutoffBytes = BitConverter.GetBytes(Convert.ToSingle(Specs[i].lic_HR3_Cutoff));
            Array.Reverse(hr3CutoffBytes);
            Buffer.BlockCopy(hr3CutoffBytes, 0, tempBytes, (int)lic_HR3_Cutoff_pos, 4);
            byte[] hr4CutoffBytes = BitConverter.GetBytes(Convert.ToSingle(Specs[i].lic_HR4_Cutoff));
            Array.Reverse(hr4CutoffBytes);
            Buffer.BlockCopy(hr4CutoffBytes, 0, tempBytes, (int)lic_HR4_Cutoff_pos, 4);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_HonorName1, 20), 0, tempBytes, (int)lic_HonorName1_pos, 20);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_HonorName2, 20), 0, tempBytes, (int)lic_HonorName1_pos + 21, 20);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_HonorName3, 20), 0, tempBytes, (int)lic_HonorName1_pos + 42, 20);
            Buffer.BlockCopy(StringToByteArray(Specs[i].lic_HonorName4, 20), 0, tempBytes, (int)lic_HonorName1_pos + 63, 20);
            // Shifts tempBytes in place before it is copied into the blob. The same buffer is
            // reused, without clearing, for the next building.
            EncryptScratchArea(tempBytes, scratchArea);
            // Block i lands at offset i times 2048, which is where GetNuggetSpecs reads it from.
            Buffer.BlockCopy(tempBytes, 0, tempData, i * scratchArea, scratchArea);
        }

        return SendNuggetDataToMySql(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Nugget", yearXXYY), tempData, myConnection) == 1;
    }

    private static int SendNuggetDataToMySql(string tableName, byte[] LicenseData, MySqlConnection myConnection)
    {
        // Deletes every row and then inserts the whole blob as a single LicenseData row, leaving
        // the one-row shape GetNuggetSpecs expects. The blob is passed as a parameter, while the
        // table name is joined into both statements as text.
        DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + tableName + ";", myConnection);
        MySqlCommand cmd = new MySqlCommand() { CommandText = "INSERT INTO " + tableName + " (LicenseData) VALUES (@LicenseData);" };
        cmd.Parameters.AddWithValue("@LicenseData", LicenseData);
        // The result is whatever SendMySQLCommand returns for the insert; SetNuggetSpecs treats
        // only 1 as success.
        return DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);
    }

    /// <summary>
    /// Decodes every building in order to return one. An index from the stored count up to
    /// MAX_BUILDINGS_IN_DISTRICT minus 1 returns a default entry. Any index outside 0 to
    /// MAX_BUILDINGS_IN_DISTRICT minus 1 throws IndexOutOfRangeException.
    /// </summary>
    public static SchoolSpecsData GetABuildingSpecsByIndex_thread_Safe(int in_index, string yearXXYY, MySqlConnection myConnection)
    {
        // Replaced by the array that GetNuggetSpecs returns.
        SchoolSpecsData[] mySchoolSpecsData = new SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        short numOfZENRETIX_Buildings = 0;
        mySchoolSpecsData = GetNuggetSpecs(yearXXYY, out numOfZENRETIX_Buildings, myConnection);
        return mySchoolSpecsData[in_index];
    }

    public static SchoolSpecsData GetClientSpecs(string yearXXYY, MySqlConnection myConnection)
    {
        // Returns the entry decoded from the first block of the blob.
        return GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection);
    }

    /// <summary>
    /// True only when all of these hold: the year's Integrations table exists, it has a row for the
    /// RalvoBex vendor ID, that row's IsEnabled is true, and OauthUrl, ClientKey and ClientSecret
    /// are all non-empty. A missing table or row gives false. Only the first matching row is
    /// examined.
    /// </summary>
    public static bool IsRalvoBexEnabledClient(MySqlConnection myConnection, string yearXXYY)
    {
        bool result = false;
        string integrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        if (SqlGenericFunctions_thread_safe.TableExists(integrationsTablename, myConnection))
        {
            DataTable myData = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsEnabled, OauthUrl, ClientKey, ClientSecret " +
                                " FROM " + integrationsTablename + " WHERE VendorID=" + ((int)Common_thread_safe.ExternalApiVendorsList.RalvoBex).ToString() + ";", myConnection);
            if (myData.Rows.Count > 0)
            {
                // Convert.ToBoolean throws on a DBNull value, so a NULL IsEnabled ends the check
                // with an exception rather than false.
                bool isEnabled = Convert.ToBoolean(myData.Rows[0]["IsEnabled"]);
                // ToString on a DBNull value gives an empty string, so a NULL column counts as
                // empty.
                string oauth = myData.Rows[0]["OauthUrl"].ToString();
                string clientKey = myData.Rows[0]["ClientKey"].ToString();
                string clientSecret = myData.Rows[0]["ClientSecret"].ToString();
                if (isEnabled == true && oauth != "" && clientKey != "" && clientSecret != "")
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Makes the same checks as IsRalvoBexEnabledClient, and in addition IsMcccEnabled must be
    /// true.
    /// </summary>
    public static bool IsRalvoBexAndMcccEnabledClient(MySqlConnection myConnection, string yearXXYY)
    {
        bool result = false;
        string integrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        if (SqlGenericFunctions_thread_safe.TableExists(integrationsTablename, myConnection))
        {
            DataTable myData = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsEnabled, IsMcccEnabled, OauthUrl, ClientKey, ClientSecret " +
                                " FROM " + integrationsTablename + " WHERE VendorID=" + ((int)Common_thread_safe.ExternalApiVendorsList.RalvoBex).ToString() + ";", myConnection);
            if (myData.Rows.Count > 0)
            {
                bool isEnabled = Convert.ToBoolean(myData.Rows[0]["IsEnabled"]);
                bool isMcccEnabled = Convert.ToBoolean(myData.Rows[0]["IsMcccEnabled"]);
                string oauth = myData.Rows[0]["OauthUrl"].ToString();
                string clientKey = myData.Rows[0]["ClientKey"].ToString();
                string clientSecret = myData.Rows[0]["ClientSecret"].ToString();
                if (isEnabled == true && isMcccEnabled == true && oauth != "" && clientKey != "" && clientSecret != "")
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Checks only that the first matching row has IsRealTimeEnabled set to true. IsEnabled and the
    /// credential columns are selected here but their values are not tested.
    /// </summary>
    public static bool IsRalvoBexRealTimeEnabledClient(MySqlConnection myConnection, string yearXXYY)
    {
        bool result = false;
        string integrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        if (SqlGenericFunctions_thread_safe.TableExists(integrationsTablename, myConnection))
        {
            DataTable myData = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsEnabled, IsRealTimeEnabled, OauthUrl, ClientKey, ClientSecret " +
                                " FROM " + integrationsTablename + " WHERE VendorID=" + ((int)Common_thread_safe.ExternalApiVendorsList.RalvoBex).ToString() + ";", myConnection);
            if (myData.Rows.Count > 0 && Convert.ToBoolean(myData.Rows[0]["IsRealTimeEnabled"]))
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Undoes EncryptScratchArea. For each index i from 1 to sizeOfArea minus 1 it subtracts (53 +
    /// 13 * i) modulo 256, leaving byte 0 as it is. For i = 1 the amount is 66; for i = 20 it is
    /// 313, which truncates to 57.
    /// </summary>
    public static void DecryptScratchArea(byte[] theArea, long sizeOfArea)
    {
        long i;
        short rndm0 = 53;
        short rndm1 = 13;

        for (i = 1; i < sizeOfArea; i++)
        {
            // Byte arithmetic wraps, so this routine and EncryptScratchArea round-trip every byte
            // value.
            theArea[i] -= (byte)(rndm0 + rndm1 * i);
        }
    }
    /// <summary>
    /// Adds the same per-position amounts that DecryptScratchArea subtracts; for example, a zero
    /// byte at index 2 becomes 79.
    /// </summary>
    public static void EncryptScratchArea(byte[] theArea, long sizeOfArea)
    {
        long i;
        short rndm0 = 53;
        short rndm1 = 13;

        for (i = 1; i < sizeOfArea; i++)
        {
            theArea[i] += (byte)(rndm0 + rndm1 * i);
        }
    }

    /// <summary>
    /// Copies the first numOfBytes bytes and reverses them, so {1,2,3,4} becomes {4,3,2,1}. The
    /// input must hold at least numOfBytes bytes.
    /// </summary>
    public static byte[] ByteArrayToTrunkIntArray(byte[] array, short numOfBytes)
    {
        byte[] ret = new byte[numOfBytes];

        for (int i = 0; i < numOfBytes; i++)
        {
            ret[i] = array[i];
        }
        Array.Reverse(ret);
        return (ret);
    }

    /// <summary>
    /// Stops at the first zero byte, or uses the whole array if there is none, and decodes that
    /// prefix as ASCII. Bytes above 127 decode as '?', and a leading zero gives an empty string.
    /// </summary>
    public static string ByteArrayToTrunkString(byte[] array)
    {
        int len = 0;
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] == 0)
            {
                break;
            }
            len++;
        }
        byte[] ret = new byte[len];
        
        for (int i=0; i < len; i++)
        {
            ret[i] = array[i];
        }

        return (System.Text.Encoding.ASCII.GetString(ret));
    }

    public static byte[] StringToByteArray(string in_str, int length)
    {
        
        // Returns length + 1 bytes with the ASCII text at the front and zeros after it; characters
        // outside ASCII become '?'. A string longer than length overruns the array and throws
        // IndexOutOfRangeException. A null string makes GetBytes throw ArgumentNullException.
        byte[] ret = new byte[length + 1];  //  Allows for a trailing zero
        byte[] strreturn;
       strreturn= System.Text.Encoding.ASCII.GetBytes(in_str);
        for (int i = 0; i < strreturn.Length; i++)
        {
            ret[i] = strreturn[i];
        }
        ret[strreturn.Length] = 0;     //  ensures trailing zero
        
        return (ret);
        
    }

    /// <summary>
    /// Starts from first_day_of_school_number. For the listed school_lic_number values it either
    /// adds 46 or, when the building, specs-year or grade conditions hold, replaces the value with
    /// a fixed number. Every other input returns first_day_of_school_number unchanged.
    /// </summary>
    public static int GetClientFirstDayRegularSession(int stuDBBuildingNum, int gradeLevel, int school_lic_number, string yearXXYY, int school_specs_year, int first_day_of_school_number, MySqlConnection myConnection)
    {
        int schoolDayOffset = first_day_of_school_number;
        switch (school_lic_number)
        {
            case 1195:
            case 1194:
            case 1193:
            case 2007:
            case 2076:
            case 2608:
                // Relative case: school_lic_number 2007 with a first day of 10 returns 56.
                schoolDayOffset = first_day_of_school_number + 46;
                break;
            case 1102:
                // Absolute replacement: before 2014 the result is 29 whatever first day was passed
                // in; from 2014 onward the input is returned.
                if (school_specs_year < 2014)
                {
                    schoolDayOffset = 29;
                }
                break;
            case 288:
                // Applies only to buildings 10, 20 and 60, and only for specs year 2012.
                switch (stuDBBuildingNum)
                {
                    case 10:
                    case 20:
                    case 60:
                        if (school_specs_year == 2012)
                        {
                            schoolDayOffset = 21;
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 1502:
            case 2843:
            case 1427:
                if (school_specs_year == 2012)
                {
                    schoolDayOffset = 21;
                }
                break;
            case 514:
            case 2935:
            case 3000:
                // Needs building 20 and a specs year of 2016 or 2017.
                if (stuDBBuildingNum == 20)
                {
                    if (school_specs_year == 2016 || school_specs_year == 2017)
                    {
                        schoolDayOffset = 5;
                    }
                }
                break;
            case 584:
            case 2073:
                // Needs both specs year 2018 and grade level 0.
                if ((school_specs_year == 2018)&&(gradeLevel == 0))
                {
                    schoolDayOffset = 3;
                }
                break;
            default:
                schoolDayOffset = first_day_of_school_number;
                break;
        }

        return schoolDayOffset;
    }

    public static DataTable GetBuildings(string current_school_year, MySqlConnection myConnection)
    {
        // An empty database name makes the other overload query the table in the connection's
        // current database.
        return GetBuildings(current_school_year, "", myConnection);
    }

    /// <summary>
    /// Decodes only the building number, name and client number from each block. Blocks whose
    /// number is 0 or less are left out, and numbers are padded to three digits as in
    /// GetNuggetSpecs.
    /// </summary>
    public static DataTable GetBuildings(string current_school_year, string database_name, MySqlConnection myConnection)
    {
        // These values are used as follows: 10 is the building-number length, 41 the name length,
        // 376 the name offset and 878 the building-number offset. They are the same values
        // GetNuggetSpecs uses for lic_Number and lic_Name.
        short lic_Name_len = 10;
        short buildingNumber_offset = 41;
        short lic_Name_len1 = 376;
        short lic_DistNum_len = 878;
        short scratchArea = 2048;

        byte[] tempData = new byte[scratchArea * MAX_BUILDINGS_IN_DISTRICT];
        byte[] tempBytes = new byte[scratchArea];

        string query;
        // Backticks in either name are doubled so each stays a single quoted identifier. The table
        // is the year key followed by "_Nugget", for example "2324_Nugget".
        if (database_name == "")
        {
            query = "SELECT * FROM `" + current_school_year.Replace("`", "``") + "_Nugget`";
        }
        else
        {
            query = "SELECT * FROM `" + database_name.Replace("`", "``") + "`.`" + current_school_year.Replace("`", "``") + "_Nugget`";
        }

        // The same one-row, first-column blob that GetNuggetSpecs reads; an empty result throws.
        tempData = (byte[])DataAccess_thread_safe.RunSqlQuerywithDataTable(query
            , myConnection).Rows[0][0];
        Int16 numOfZENRETIX_Buildings = (Int16)(tempData.Length / scratchArea);

        DataTable dt = new DataTable();
        DataColumn dc;

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BuildingNumber";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BuildingName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "BuildingClientNumber";
        dt.Columns.Add(dc);

        for (ushort i = 0; i < numOfZENRETIX_Buildings; i++)
        {
            // Created fresh for each block, so the number read sees zeros after its 10 bytes. The
            // 41-byte name copy then covers the number bytes entirely.
            byte[] temp_byte = new byte[100];
            Buffer.BlockCopy(tempData, i * scratchArea, tempBytes, 0, scratchArea);
            DecryptScratchArea(tempBytes, scratchArea);
            Buffer.BlockCopy(tempBytes, (int)lic_DistNum_len, temp_byte, 0, lic_Name_len);
            // Throws FormatException when the number field is empty or non-numeric, which stops
            // the whole listing.
            Int16 intBldgNum = Convert.ToInt16(ByteArrayToTrunkString(temp_byte));
            Buffer.BlockCopy(tempBytes, (int)lic_Name_len1, temp_byte, 0, (int)buildingNumber_offset);
            string strBldgName = ByteArrayToTrunkString(temp_byte).ToString();

            // The client number comes from offset 2, read with the same byte reversal as
            // GetNuggetSpecs.
            Buffer.BlockCopy(tempBytes, 2, temp_byte, 0, 4);
            int intBldgClientNum = BitConverter.ToInt32(ByteArrayToTrunkIntArray(temp_byte, 4), 0);

            // Building numbers of zero or less are skipped, so a block numbered 0 never appears in
            // the table.
            if (intBldgNum > 0)
            {
                DataRow dr = dt.NewRow();
                string strBldgNum = intBldgNum.ToString();
                strBldgNum = strBldgNum.PadLeft(3, '0');
                dr["BuildingNumber"] = strBldgNum;
                dr["BuildingName"] = strBldgName;
                dr["BuildingClientNumber"] = intBldgClientNum;
                dt.Rows.Add(dr);
            }
            Array.Clear(temp_byte, 0, temp_byte.Length);
        }

        return dt;
    }

    /// <summary>
    /// Scans school years 2009 through 2027 and merges each year's GetBuildings result, keyed on
    /// BuildingNumber. When a number appears in several years, the row from the earliest year is
    /// kept, with its name and client number. Example: 2009 lists 001 and 002 and 2010 lists 002
    /// and 003; the result is 001 and 002 from 2009 plus 003. If no year yields a row, the returned
    /// table has no columns.
    /// </summary>
    public static DataTable CreateBuildingListForAllYears(string database_name, MySqlConnection myConnection)
    {
        DataTable allBuildings = new DataTable();

        DataTable tempBuilding;

        bool fIsTableCloned = false;

        for (short yr = 2009; yr <= 2027; yr++)
        {
            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist((short)yr, database_name, myConnection))
            {
                // The year key is built as in the int overload of GetNuggetSpecs, so 2009 gives
                // "0910".
                tempBuilding = GetBuildings(string.Format("{0:00}{1:00}", yr % 100, (yr + 1) % 100), database_name, myConnection);
                if (fIsTableCloned)
                {
                    if (tempBuilding.Rows.Count > 0)
                    {
                        foreach (DataRow buildingToAdd in tempBuilding.Rows)
                        {
                            bool hasBldgBeenAdded = false;
                            // A linear scan of the rows merged so far.
                            foreach (DataRow existingBuilding in allBuildings.Rows)
                            {
                                if (String.Equals(buildingToAdd["BuildingNumber"].ToString(), existingBuilding["BuildingNumber"].ToString()))
                                {
                                    hasBldgBeenAdded = true;
                                    break;
                                }
                            }
                            if (hasBldgBeenAdded == false)
                            {
                                allBuildings.ImportRow(buildingToAdd);
                            }
                        }
                    }
                }
                else
                { //first loop (probably)
                    if (tempBuilding.Rows.Count > 0)
                    {
                        // Clone copies only the columns, so the first non-empty year defines the
                        // schema and its rows are then imported one by one.
                        allBuildings = tempBuilding.Clone();

                        foreach (DataRow ndr in tempBuilding.Rows)
                        {
                            allBuildings.ImportRow(ndr);
                        }
                        fIsTableCloned = true;
                    }
                }
            }
        }
        return allBuildings;
    }

    public static DataTable CreateBuildingListForAllYears(MySqlConnection myConnection)
    {
        // Uses an empty database name, so GetBuildings queries the connection's current database.
        return CreateBuildingListForAllYears("", myConnection);
    }
}
