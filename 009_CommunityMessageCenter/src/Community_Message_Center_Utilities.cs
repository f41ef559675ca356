/*
 * Housekeeping helpers for the message-center tables: hard-deleting user rows, purging rows
 * soft-deleted 30 or more days ago, checking email and phone uniqueness across users, returning
 * Base64 avatars and reporting whether a user is the last administrator. Every query goes through
 * DataAccess, either as concatenated SQL text or as a parameterized MySqlCommand. Each avatar
 * getter reads its row once, and when no stored image exists the matching Generate helper draws
 * one from the names in that same DataTable, writes it back to the row and returns it, so later
 * calls find the stored bytes. IsEmailAddressUnique can call DeleteAllUserData, so a uniqueness
 * check may remove another user's data.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalvoNor;
using System.Text.RegularExpressions;

public class Community_Message_Center_Utilities
{
    /// <summary>
    /// Removes one user's rows from the users, emails, phones and user-group tables in a single
    /// batched call. Returns silently when the ID is not an integer, and logs rather than rethrows
    /// any exception, so callers are not told whether the delete happened.
    /// </summary>
    public static void DeleteAllUserData(string UserAutoSequenceID)
    {
        try
        {
            int userID;
            // The parsed int, not the raw string, is what gets concatenated into the statements,
            // so only a plain integer reaches the SQL text.
            if (!int.TryParse(UserAutoSequenceID, out userID))
            {
                return;
            }

            string strUsers_tablename = "Community_Message_Center_Users";
            string strEmails_tablename = "Community_Message_Center_Emails";
            string strPhones_tablename = "Community_Message_Center_Phones";
            string strUserGroups_tablename = "Community_Message_Center_User_Groups";

            string sqlCommand = "DELETE FROM " + strUsers_tablename + " WHERE (`UserAutoSequenceID`='" + userID + "');";
            sqlCommand += "DELETE FROM " + strEmails_tablename + " WHERE (`UserAutoSequenceID`='" + userID + "');";
            sqlCommand += "DELETE FROM " + strPhones_tablename + " WHERE (`UserAutoSequenceID`='" + userID + "');";
            sqlCommand += "DELETE FROM " + strPhones_tablename + " WHERE (`UserAutoSequenceID`='" + userID + "');";
            sqlCommand += "DELETE FROM " + strUserGroups_tablename + " WHERE (`UserAutoSequenceID`='" + userID + "');";

            // All DELETE statements are joined into one string and handed over in a single call.
            DataAccess.RunNonQueryTransaction(sqlCommand);
        }
        catch (Exception ex)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
        }
    }

    /// <summary>
    /// Purges users and groups whose IsDeleted flag is 1 and whose UpdateDate is on or before
    /// midnight 30 days before today, together with their dependent rows. A row flagged and last
    /// updated 31 days ago qualifies, while one updated 29 days ago waits for a later run.
    /// Exceptions are not caught here and reach the caller.
    /// </summary>
    public static void TrashRemoval()
    {
        string strUsers_tablename = "Community_Message_Center_Users";
        string strUserBookmarks_tablename = "Community_Message_Center_User_Bookmarks";
        string strEmails_tablename = "Community_Message_Center_Emails";
        string strPhones_tablename = "Community_Message_Center_Phones";
        string strmessages_tablename = "Community_Message_Center_Favorite_Groups";
        string strFavoriteContacts_tablename = "Community_Message_Center_Favorite_Contacts";
        string strUserGroups_tablename = "Community_Message_Center_User_Groups";
        string strGroups_tablename = "Community_Message_Center_Groups";

        //User trash removal
        DataTable userData = DataAccess.RunSqlQuerywithDataTable("SELECT UserAutoSequenceID FROM " + strUsers_tablename + " WHERE IsDeleted = 1 AND UpdateDate <= DATE_SUB(CURDATE(),INTERVAL " + Convert.ToInt16(30) + " DAY);");

        // With no qualifying users, no statement is sent at all.
        if (userData.Rows.Count > 0)
        {
            string bUserSQLStatement = "";
            string bBookmarkSQLStatement = "";
            string bEmailSQLStatement = "";
            string bPhoneSQLStatement = "";
            string bMessageSQLStatement = "";
            string bFavoriteContactsSQLStatement = "";
            string bUserGroupsSQLStatement = "";

            // Each ID adds one DELETE per table, and the statements are grouped by table. For IDs
            // 7 and 9 the final batch runs both user-row deletes first, then both bookmark
            // deletes, then emails, phones, favorite groups, favorite contacts and user-group
            // links.
            for (int x = 0; x < userData.Rows.Count; x++)
            {
                // Converted to int before concatenation, so the statement text only ever holds a
                // number.
                int userAutoSequenceID = Convert.ToInt32(userData.Rows[x]["UserAutoSequenceID"]);

                bUserSQLStatement += "DELETE FROM " + strUsers_tablename + " WHERE UserAutoSequenceID = " + userAutoSequenceID + ";";
                bBookmarkSQLStatement += "DELETE FROM " + strUserBookmarks_tablename + " WHERE UserAutoSequenceID = " + userAutoSequenceID + ";";
                bEmailSQLStatement += "DELETE FROM " + strEmails_tablename + " WHERE UserAutoSequenceID = " + userAutoSequenceID + ";";
                bPhoneSQLStatement += "DELETE FROM " + strPhones_tablename + " WHERE UserAutoSequenceID = " + userAutoSequenceID + ";";
                bMessageSQLStatement += "DELETE FROM " + strmessages_tablename + " WHERE UserAutoSequenceID = " + userAutoSequenceID + ";";
                bFavoriteContactsSQLStatement += "DELETE FROM " + strFavoriteContacts_tablename + " WHERE UserAutoSequenceID = " + userAutoSequenceID + ";";
                bUserGroupsSQLStatement += "DELETE FROM " + strUserGroups_tablename + " WHERE UserAutoSequenceID = " + userAutoSequenceID + ";";
            }

            DataAccess.RunNonQueryTransaction(bUserSQLStatement + bBookmarkSQLStatement + bEmailSQLStatement + bPhoneSQLStatement + bMessageSQLStatement + bFavoriteContactsSQLStatement + bUserGroupsSQLStatement);
        }

        //Group trash removal
        DataTable groupData = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID FROM " + strGroups_tablename + " WHERE IsDeleted = 1 AND UpdateDate <= DATE_SUB(CURDATE(),INTERVAL " + Convert.ToInt16(30) + " DAY);");

        // Group deletion is a separate batch sent after the user batch, so a failure here leaves
        // the user purge already sent.
        if (groupData.Rows.Count > 0)
        {
            string bGroupSQLStatement = "";
            string bGroupUserMapStatement = "";


            for (int x = 0; x < groupData.Rows.Count; x++)
            {
                int autoSequenceID = Convert.ToInt32(groupData.Rows[x]["AutoSequenceID"]);

                bGroupSQLStatement += "DELETE FROM " + strGroups_tablename + " WHERE AutoSequenceID = " + autoSequenceID + ";";
                // Links in the user-group table are matched by GroupID here, whereas the user
                // purge matches them by UserAutoSequenceID, so a link row goes when either its
                // user or its group is purged.
                bGroupUserMapStatement += "DELETE FROM " + strUserGroups_tablename + " WHERE GroupID = " + autoSequenceID + ";";
            }

            DataAccess.RunNonQueryTransaction(bGroupSQLStatement + bGroupUserMapStatement);
        }
    }

    /// <summary>
    /// Returns false only when another user already holds this address and the first matching row
    /// is verified. When that first match is unverified, the other user's data is deleted through
    /// DeleteAllUserData and the address is reported unique, so this check has a side effect. No
    /// match returns true.
    /// </summary>
    public static bool IsEmailAddressUnique(string emailAddress, int user_id)
    {
        bool isUnique = true;
        string strEmails_tablename = "Community_Message_Center_Emails";

        // Excluding user_id lets a user re-save an address they already own without it counting as
        // taken.
        MySqlCommand cmd = new MySqlCommand("SELECT UserAutoSequenceID, Email, IsVerified FROM " + strEmails_tablename + " WHERE Email = @email AND UserAutoSequenceID <> @userID;");

        cmd.Parameters.AddWithValue("@email", emailAddress);
        cmd.Parameters.AddWithValue("@userID", user_id);

        DataTable emailTable = DataAccess.RunQueryCommandwithDataTable(cmd);

        if (emailTable.Rows.Count > 0)
        {
            // Only Rows[0] is examined; if several other users share the address, the rest are
            // neither checked nor removed.
            if (Convert.ToBoolean(emailTable.Rows[0]["IsVerified"]) == true)
            {
                isUnique = false;
            }
            else
            {
                DeleteAllUserData(emailTable.Rows[0]["UserAutoSequenceID"].ToString());
                isUnique = true;
            }
        }
        return isUnique;
    }

    /// <summary>
    /// Returns false when any other user has a phone row with exactly this number string. Numbers
    /// are compared as stored, so two differently formatted versions of one number count as
    /// different.
    /// </summary>
    public static bool IsPhoneUnique(string phoneNumber, int user_id)
    {
        bool isUnique = true;
        string strPhones_tablename = "Community_Message_Center_Phones";

        MySqlCommand cmd = new MySqlCommand("SELECT Number FROM " + strPhones_tablename + " WHERE Number = @number AND UserAutoSequenceID <> @userID;");
        cmd.Parameters.AddWithValue("@number", phoneNumber);
        cmd.Parameters.AddWithValue("@userID", user_id);

        DataTable phoneTable = DataAccess.RunQueryCommandwithDataTable(cmd);

        if (phoneTable.Rows.Count > 0)
            isUnique = false;

        return isUnique;
    }

    /// <summary>
    /// Returns the user's avatar as Base64: the stored bytes when present and non-empty, otherwise
    /// a freshly generated and saved image. Any exception, including a missing user row where
    /// Rows[0] throws, is swallowed and yields the Base64 of an empty array, which is an empty
    /// string.
    /// </summary>
    public static string GetUserAvatar(int UserAutoSequenceID)
    {
        byte[] userAvatar;
        string strUsers_tablename = "Community_Message_Center_Users";
        string sqlCommand = "Select UserAutoSequenceID, User_Avatar, FirstName, LastName FROM " + strUsers_tablename + " WHERE (`UserAutoSequenceID`='" + UserAutoSequenceID + "');";

        try
        {
            DataTable dt_userAvart = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // A NULL column and a zero-length blob both lead to generation, and both pass the same
            // DataTable so the helper can read the names without a second query.
            if (dt_userAvart.Rows[0]["User_Avatar"] != System.DBNull.Value)
            {
                userAvatar = (byte[])dt_userAvart.Rows[0]["User_Avatar"];

                if (userAvatar.Length != 0)
                {
                    return Convert.ToBase64String(userAvatar);
                }
                else
                {
                    return Convert.ToBase64String(GenerateNewUserAvatar(dt_userAvart));
                }
            }
            else
            {
                return Convert.ToBase64String(GenerateNewUserAvatar(dt_userAvart));
            }
        }
        catch
        {
        }

        return Convert.ToBase64String(new byte[0]);
    }

    /// <summary>
    /// Builds an avatar from first and last name, stores it in User_Avatar and returns the bytes.
    /// Relies on Rows[0] carrying the UserAutoSequenceID, FirstName and LastName columns selected
    /// by GetUserAvatar.
    /// </summary>
    protected static byte[] GenerateNewUserAvatar(DataTable dt_userAvart)
    {
        string strUsers_tablename = "Community_Message_Center_Users";
        string avatarFirstName = string.Empty;
        string avatarLastName = string.Empty;

        if (dt_userAvart.Rows[0]["FirstName"] != System.DBNull.Value)
        {
            avatarFirstName = dt_userAvart.Rows[0]["FirstName"].ToString();
        }

        if (dt_userAvart.Rows[0]["LastName"] != System.DBNull.Value)
        {
            avatarLastName = dt_userAvart.Rows[0]["LastName"].ToString();
        }

        // If either name is NULL or empty, nothing is stored and an empty array comes back, so the
        // next GetUserAvatar call tries generation again.
        if (avatarFirstName.Length > 0 && avatarLastName.Length > 0)
        {
            string userAutoSequenceID = dt_userAvart.Rows[0]["UserAutoSequenceID"].ToString();
            Random rand = new Random();
            // Next(0, 6) picks a category from 0 to 5 inclusive for Generate_Avatar, so
            // regenerating can produce a different look.
            int cat = rand.Next(0, 6);

            //Resize to 150px wide
            byte[] Photo = Graphics_Utilities.ResizeUploadedImages(Graphics_Utilities.Generate_Avatar(avatarFirstName, avatarLastName, cat), 150, 150);

            MySqlCommand cmd = new MySqlCommand();

            cmd.CommandText = "UPDATE " + strUsers_tablename +
                                " SET User_Avatar = @User_Avatar" +
                                " WHERE UserAutoSequenceID = @UserAutoSequenceID;";

            cmd.Parameters.AddWithValue("@User_Avatar", Photo);
            cmd.Parameters.AddWithValue("@UserAutoSequenceID", userAutoSequenceID);

            // Writing the picture back is what stops later GetUserAvatar calls from regenerating
            // it.
            TelmeLio.DataAccess.SendMySQLCommand(cmd);

            return Photo;
        }
        else
        {
            //Return empty array if user doesn't have first or last names entered. 
            return new byte[0];
        }
    }

    /// <summary>
    /// Same flow as GetUserAvatar for a group row, with GroupName as the text source; a missing row
    /// or any failure gives an empty Base64 string.
    /// </summary>
    public static string GetGroupAvatar(int AutoSequenceID)
    {
        byte[] Group_Avatar;
        string strGroup_tablename = "Community_Message_Center_Groups";
        string sqlCommand = "Select AutoSequenceID, Group_Avatar, GroupName FROM " + strGroup_tablename + " WHERE (`AutoSequenceID`='" + AutoSequenceID + "');";

        try
        {
            DataTable dt_userAvart = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            if (dt_userAvart.Rows[0]["Group_Avatar"] != System.DBNull.Value)
            {
                Group_Avatar = (byte[])dt_userAvart.Rows[0]["Group_Avatar"];

                if (Group_Avatar.Length != 0)
                {
                    return Convert.ToBase64String(Group_Avatar);
                }
                else
                {
                    return Convert.ToBase64String(GenerateNewGroupAvatar(dt_userAvart));
                }
            }
            else
            {
                return Convert.ToBase64String(GenerateNewGroupAvatar(dt_userAvart));
            }
        }
        catch
        {
        }

        return Convert.ToBase64String(new byte[0]);
    }

    /// <summary>
    /// Derives two name parts from GroupName and stores the generated avatar in Group_Avatar. A
    /// NULL GroupName, or one of two characters or fewer, leaves both parts empty, so an empty
    /// array is returned and nothing is written.
    /// </summary>
    protected static byte[] GenerateNewGroupAvatar(DataTable dt_userAvart)
    {
        string strGroup_tablename = "Community_Message_Center_Groups";
        string avatarFirstName = string.Empty;
        string avatarLastName = string.Empty;

        if (dt_userAvart.Rows[0]["GroupName"] != System.DBNull.Value)
        {
            string groupName = dt_userAvart.Rows[0]["GroupName"].ToString();

            if (groupName.Length > 2) 
            {
                avatarFirstName = groupName.Substring(0, 1);
                avatarLastName = groupName.Substring(1, 2);

                avatarFirstName = dt_userAvart.Rows[0]["GroupName"].ToString();

                // When the name contains a space, the first two space-separated words become the
                // two parts; "Chess Club Team" yields "Chess" and "Club".
                string[] names = groupName.Split(' ');
                int length = names.Count();

                if (length > 1)
                {
                    avatarFirstName = names[0];
                    avatarLastName = names[1];
                }
            }
        }

        if (avatarFirstName.Length > 0 && avatarLastName.Length > 0)
        {
            string autoSequenceID = dt_userAvart.Rows[0]["AutoSequenceID"].ToString();
            Random rand = new Random();
            int cat = rand.Next(0, 6);

            //Resize to 150px wide
            byte[] Photo = Graphics_Utilities.ResizeUploadedImages(Graphics_Utilities.Generate_Avatar(avatarFirstName, avatarLastName, cat), 150, 150);

            MySqlCommand cmd = new MySqlCommand();

            cmd.CommandText = "UPDATE " + strGroup_tablename +
                                " SET Group_Avatar = @Group_Avatar" +
                                " WHERE AutoSequenceID = @AutoSequenceID;";

            cmd.Parameters.AddWithValue("@Group_Avatar", Photo);
            cmd.Parameters.AddWithValue("@AutoSequenceID", autoSequenceID);

            TelmeLio.DataAccess.SendMySQLCommand(cmd);

            return Photo;
        }
        else
        {
            //Return empty array if the group name doesn't yield two name parts. 
            return new byte[0];
        }
    }

    /// <summary>
    /// Returns true only when exactly one verified, non-deleted administrator exists and this
    /// user's IsAdministrator flag is set.
    /// </summary>
    public static bool UserIsOnlyAdmin(int UserAutoSequenceID)
    {
        bool rtnVal = false;
        string strUsers_tablename = "Community_Message_Center_Users";
        int adminCount = Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS AdminCount FROM " + strUsers_tablename + " WHERE IsVerified=1 AND IsDeleted = 0 AND IsAdministrator = 1;").Rows[0]["AdminCount"]);

        // The && short-circuits, so the per-user query only runs when the count is exactly 1; a
        // missing user row then makes Rows[0] throw.
        if (adminCount == 1 && Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsAdministrator FROM " + strUsers_tablename + " WHERE UserAutoSequenceID = '" + UserAutoSequenceID + "'").Rows[0]["IsAdministrator"]) == true)
        {
            rtnVal = true;
        }

        return rtnVal;
    }
}
