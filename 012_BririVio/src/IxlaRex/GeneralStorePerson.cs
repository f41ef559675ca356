/*
 * Represents a member of a store account's family and builds lists of them from MySQL queries run
 * through TelmeLio.DataAccess. LoadFamilyMembers selects the children rows whose FamRefNum matches
 * the logged-in user. It turns each DataRow into a person through LoadPersonFromDataRow and
 * returns them ordered by last name, then first name. LoadWaitlistClassesForUser instead returns
 * one placeholder person whose CommunityEdClasses list holds each waitlisted class session for
 * that user, built from joined rows. Both queries embed the user ID as an escaped string literal.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using MySql.Data.MySqlClient;

namespace IxlaRex
{
    public class GeneralStorePerson
    {
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string grade { get; set; }
        public string birthdate { get; set; }
        public string Age { get; set; }
        public string StoreFamilyMemberID { get; set; }

        public string AutoSequenceID { get; set; }
        public string FamRefNum { get; set; }
        public string StuRefNum { get; set; }

        public string ShirtSize { get; set; }

        // Additional properties for class signups
        public List<GeneralStorePersonCommunityEdClass> CommunityEdClasses { get; set; }

        /// <summary>
        /// Every string property starts as empty and the class list starts non-null, so callers can
        /// read values or call Add without null checks.
        /// </summary>
        public GeneralStorePerson()
        {
            FullName = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            grade = string.Empty;
            birthdate = string.Empty;
            Age = string.Empty;
            AutoSequenceID = string.Empty;
            StoreFamilyMemberID = string.Empty;
            FamRefNum = string.Empty;
            StuRefNum = string.Empty;
            ShirtSize = string.Empty;
            CommunityEdClasses = new List<GeneralStorePersonCommunityEdClass>();
        }
        /// <summary>
        /// Each property reads the column of the given name, so a query feeding this method should
        /// alias its columns to these names (Grade, GeneralStoreDateOfBirth, CurrentAge and so on).
        /// CommunityEdClasses is left empty for the caller to fill.
        /// </summary>
        public static GeneralStorePerson LoadPersonFromDataRow(DataRow row)
        {
            var person = new GeneralStorePerson
            {
                FullName = row.GetStringSafe("FullName"),
                FirstName = row.GetStringSafe("FirstName"),
                LastName = row.GetStringSafe("LastName"),
                grade = row.GetStringSafe("Grade"),
                birthdate = row.GetStringSafe("GeneralStoreDateOfBirth"),
                Age = row.GetStringSafe("CurrentAge"),
                AutoSequenceID = row.GetStringSafe("AutoSequenceID"),
                StoreFamilyMemberID = row.GetStringSafe("StoreFamilyMemberID"),
                FamRefNum = row.GetStringSafe("FamRefNum"),
                StuRefNum = row.GetStringSafe("StuRefNum"),
                ShirtSize = row.GetStringSafe("ShirtSize"),
                CommunityEdClasses = new List<GeneralStorePersonCommunityEdClass>()
            };
            
            return person;
        }

        public static List<GeneralStorePerson> LoadFamilyMembers(string logged_in_UserID)
        {
            var familyMembers = new List<GeneralStorePerson>();
            
            string personTable = "generalstore_users_children";
            // Null is replaced by an empty string before escaping, and the escaped text is
            // concatenated between single quotes in the WHERE clause below.
            string safeUserID = MySqlHelper.EscapeString(logged_in_UserID ?? string.Empty);
            // Age is whole years: days since birth divided by 365.25 and truncated, so 3653 days
            // gives 10.001 and then 10; a missing birth date yields 0. The birth date comes back
            // as text in MM/DD/YYYY form, for example 03/07/2015. DISTINCT drops fully identical
            // rows.
            var personDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT
																						uc.AutoSequenceID,
																						uc.FamRefNum,
																						uc.StuRefNum,
																						uc.AutoSequenceID AS StoreFamilyMemberID,
																						uc.FirstName AS FirstName,
																						uc.LastName  AS LastName,
																						CONCAT(uc.FirstName, ' ', uc.LastName) AS FullName,
																						IF(uc.DateOfBirth IS NULL,
																							0,
																							TRUNCATE(DATEDIFF(CURDATE(), uc.DateOfBirth) / 365.25, 0)) AS Age,
																						uc.Grade,
																						DATE_FORMAT(uc.DateOfBirth, '%m/%d/%Y') AS GeneralStoreDateOfBirth
																					FROM " + personTable + @" uc
																					WHERE uc.FamRefNum = '" + safeUserID + @"'
																					ORDER BY LastName, FirstName;");

            // With no rows the loop is skipped and an empty list is returned, never null.
            if (personDataTable.Rows.Count > 0)
            {
                foreach (DataRow row in personDataTable.Rows)
                {
                    var person = LoadPersonFromDataRow(row);
                    familyMembers.Add(person);
                }
            }
            
            return familyMembers;
        }

        /// <summary>
        /// Returns a synthetic person that is not read from any table and serves only as a
        /// container; its name fields are fixed text and its other string properties stay empty
        /// from the constructor.
        /// </summary>
        public static GeneralStorePerson LoadWaitlistClassesForUser(string logged_in_UserID)
        {
            var waitlistPerson = new GeneralStorePerson
            {
                FullName = "Waitlisted ",
                FirstName = "Waitlisted",
                LastName = "",
                CommunityEdClasses = new List<GeneralStorePersonCommunityEdClass>()
            };
            
            string safeUserID = MySqlHelper.EscapeString(logged_in_UserID ?? string.Empty);
            // Inner joins drop any waitlist entry whose session, class, instructor or location row
            // has no match. CONCAT_WS skips the NULLs from unmatched CASE branches, so a session
            // flagged for Monday and Wednesday yields "Mon, Wed". IsWaitlisted is the constant 1
            // on every row.
            var waitlistDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT 
					ce.CommunityEducationID,
                    wl.SessionID,
					ce.CommunityEducationName,
                    wl.FamRefNum,
                    wl.StoreFamilyMemberID,
					ce.CommunityEducationImage,
					CONCAT(cei.FirstName, ' ', cei.LastName) AS InstructorName,
					s.SessionNumber,
					s.StartDate,
					s.EndDate,
					ce.Fee,
					cel.Address1,
					cel.Address2,
					cel.City,
					cel.State,
					cel.Zip,
					CONCAT_WS(', ',
						CASE WHEN s.IsSunday = 1 THEN 'Sun' END,
						CASE WHEN s.IsMonday = 1 THEN 'Mon' END,
						CASE WHEN s.IsTuesday = 1 THEN 'Tue' END,
						CASE WHEN s.IsWednesday = 1 THEN 'Wed' END,
						CASE WHEN s.IsThursday = 1 THEN 'Thu' END,
						CASE WHEN s.IsFriday = 1 THEN 'Fri' END,
						CASE WHEN s.IsSaturday = 1 THEN 'Sat' END
					) AS DaysOfWeek,
					1 AS IsWaitlisted,
					ce.IsGradeRange, 
					ce.MinGrade,
					ce.MaxGrade,
					ce.MinAge,
					ce.MaxAge
				FROM 
					generalstore_community_education_waitlist wl
				JOIN 
					generalstore_community_education_sessions s ON wl.SessionID = s.SessionID
				JOIN 
					generalstore_community_education ce ON s.CommunityEducationID = ce.CommunityEducationID
				JOIN 
					generalstore_community_education_instructors cei ON ce.InstructorID = cei.InstructorID
				JOIN 
					generalstore_community_education_locations cel ON ce.LocationID = cel.LocationID
				WHERE 
					wl.FamRefNum = '" + safeUserID + @"';");

            if (waitlistDataTable.Rows.Count > 0)
            {
                foreach (DataRow row in waitlistDataTable.Rows)
                {
                    // Each joined row, in the order the query returns it, becomes one class entry
                    // with no sorting or deduplication, so a session waitlisted for two family
                    // members appears twice.
                    var waitlistedClass = new GeneralStorePersonCommunityEdClass(row);
                    waitlistPerson.CommunityEdClasses.Add(waitlistedClass);
                }
            }
            
            return waitlistPerson;
        }
    }
}
