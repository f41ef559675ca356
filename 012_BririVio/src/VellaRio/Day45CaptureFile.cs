using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace VellaRio
{
    /// <summary>
    /// The Day 45 capture file: per year, the buildings whose Day 45 date and
    /// membership have been captured, and the buildings not ready yet.
    /// One file per year: Day45_XXYY.json.
    /// </summary>
    public class Day45CaptureFile
    {
        /// <summary>
        /// Written on every save; Load does not check it.
        /// </summary>
        public const int CurrentSchema = 1;

        public const string FilePrefix = "Day45_";
        public const string FileExtension = ".json";

        public const string Why_Waiting = "waiting";
        public const string Why_NoDay45 = "no_day45";
        public const string Why_NoCalendar = "no_calendar";
        /// <summary>
        /// Used together with the two reasons FindSchoolDayNumber can give, no_day45 and
        /// no_calendar.
        /// </summary>
        public const string Why_NotRead = "not_read";

        public const string DateNow_None = "none";

        [JsonProperty("schema")]
        public int Schema { get; set; }

        [JsonProperty("year")]
        public string Year { get; set; }

        [JsonProperty("buildings")]
        public List<Day45CaptureBuilding> Buildings { get; set; }

        [JsonProperty("notYet")]
        public List<Day45NotYet> NotYet { get; set; }

        public Day45CaptureFile()
        {
            Schema = Day45CaptureFile.CurrentSchema;
            Year = "";
            Buildings = new List<Day45CaptureBuilding>();
            NotYet = new List<Day45NotYet>();
        }

        public static string FileName(string yearXXYY)
        {
            return Day45CaptureFile.FilePrefix + yearXXYY + Day45CaptureFile.FileExtension;
        }

        /// <summary>
        /// Reads the file for a year; a missing file is an empty capture, not an error.
        /// </summary>
        public static Day45CaptureFile Load(string logFolderFull, string yearXXYY)
        {
            string filePath = Path.Combine(logFolderFull, Day45CaptureFile.FileName(yearXXYY));
            if (File.Exists(filePath) == false)
            {
                Day45CaptureFile empty = new Day45CaptureFile();
                empty.Year = yearXXYY;
                return empty;
            }
            string json = File.ReadAllText(filePath, Encoding.UTF8);
            Day45CaptureFile loaded = JsonConvert.DeserializeObject<Day45CaptureFile>(json);
            // A file whose year field differs from the requested year is an error instead of being
            // read as that year.
            if (loaded == null || loaded.Year != yearXXYY)
            {
                throw new InvalidDataException("The Day 45 capture file is not for " + yearXXYY);
            }
            // Lists left as null by the JSON are set to empty, so callers can use Find and Sort
            // without a null check.
            if (loaded.Buildings == null) { loaded.Buildings = new List<Day45CaptureBuilding>(); }
            if (loaded.NotYet == null) { loaded.NotYet = new List<Day45NotYet>(); }
            return loaded;
        }

        /// <summary>
        /// Writes the file (building numbers ascending) through a temp file and a
        /// move, so a crash in the middle of a save leaves the previous file.
        /// </summary>
        public void Save(string logFolderFull)
        {
            // Ordinal sort on the three-digit strings, so "009" comes before "011"; unpadded
            // numbers would sort as text.
            Buildings.Sort(delegate (Day45CaptureBuilding a, Day45CaptureBuilding b) { return String.CompareOrdinal(a.Number, b.Number); });
            NotYet.Sort(delegate (Day45NotYet a, Day45NotYet b) { return String.CompareOrdinal(a.Number, b.Number); });

            Directory.CreateDirectory(logFolderFull);
            string filePath = Path.Combine(logFolderFull, Day45CaptureFile.FileName(Year));
            string tempFilePath = filePath + ".tmp";
            // UTF-8 without a byte order mark.
            File.WriteAllText(tempFilePath, JsonConvert.SerializeObject(this, Formatting.Indented), new UTF8Encoding(false));
            if (File.Exists(filePath))
            {
                // File.Replace needs the target to exist, so a first save uses Move instead.
                File.Replace(tempFilePath, filePath, null);
            }
            else
            {
                File.Move(tempFilePath, filePath);
            }
        }

        /// <summary>
        /// The captured row for a building, if it has one.
        /// </summary>
        public Day45CaptureBuilding Captured(string number)
        {
            // Compares Number as text, so it must be in the same three-digit form as the stored
            // value; null when there is no match.
            return Buildings.Find(delegate (Day45CaptureBuilding b) { return b.Number == number; });
        }

        /// <summary>
        /// The not-yet record for a building, if it has one.
        /// </summary>
        public Day45NotYet Waiting(string number)
        {
            // Null when the building has no not-yet record.
            return NotYet.Find(delegate (Day45NotYet b) { return b.Number == number; });
        }
    }

    /// <summary>
    /// One building that has captured its Day 45 date.
    /// </summary>
    public class Day45CaptureBuilding
    {
        /// <summary>
        /// Three digits, e.g. '011'.
        /// </summary>
        [JsonProperty("number")]
        public string Number { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("day45Date")]
        public string Day45Date { get; set; }

        [JsonProperty("dayNumber")]
        public int DayNumber { get; set; }

        [JsonProperty("membership")]
        public int Membership { get; set; }

        [JsonProperty("rule")]
        public string Rule { get; set; }

        [JsonProperty("capturedUtc")]
        public string CapturedUtc { get; set; }

        [JsonProperty("daysAfter")]
        public int DaysAfter { get; set; }

        [JsonProperty("dateNow")]
        public string DateNow { get; set; }

        [JsonProperty("dateCheckedUtc")]
        public string DateCheckedUtc { get; set; }
    }

    /// <summary>
    /// A building judged not ready yet for capture, with the reason and when it
    /// was checked.
    /// </summary>
    public class Day45NotYet
    {
        /// <summary>
        /// Three digits, same style as Day45CaptureBuilding.Number.
        /// </summary>
        [JsonProperty("number")]
        public string Number { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("why")]
        public string Why { get; set; }

        [JsonProperty("day45Date")]
        public string Day45Date { get; set; }

        [JsonProperty("checkedUtc")]
        public string CheckedUtc { get; set; }
    }
}
