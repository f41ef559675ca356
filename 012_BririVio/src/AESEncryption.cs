using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using MySql.Data.MySqlClient;

/// <summary>
/// Encrypts the passwords and data the applications store (AES-256-CBC, a random IV in front of
/// the cipher text, Base64). Keys are not in the code: the key of an application id is appSettings
/// "AESKey_" + the id's name, else the shared appSettings "AESKey", so every application that
/// shares the key reads what another wrote.
/// </summary>
public class AESEncryption
{
    /// <summary>
    /// The applications and kinds of secret a password belongs to.
    /// </summary>
    public enum AppAESIDs : short
    {
        AESEncryptApp = 1, AESID_Substitute, AESID_Teacher, AESIDs_, AES_InTouch, AES_ParentPortal, AWSEmpStaff, AWSParent, AWSStudent,
        ActivitiessClassroom, AdminAccess, Application_SupportZENRETIX, CONTACT_PASSWORD, CoachAdvisor, CommunityMessenger,
        Community_Message_Center, Contact, ContactFamilyInformation, ContactLoginId, DecryptStudentPassword, DefaultClient, EPORTFOLIO,
        EduClimber, EfriksPortal, Event_Gate, FamilyVUE, Full_Site, GRADEBOOK_PORTAL, Gradebook, HomeroomStudentContactInfo,
        Islamic_School_GATE, MobileApp, NextSteps, ODBC_DC, Online, PARENT, PASSWORD_SCRStudentOtherPassword, PASSWORD_TeacherRegistration,
        PORTAL_CONTACTS, PORTAL_PARENTS_STUDENTS, PORTAL_STUDENTS, PORTAL_TEACHERS, PP, PP_MVC_Basic, Parent, ParentAppAES, ParentPortal,
        ParentPortalLogin, ParentSystem, ParentVue, Parent_Portal, Parental_Engagement, PrintElectronicIDBadge, Rijndael, SHAREDCLASSLIBRARY,
        SIS, SIS_Beta, STUDENT, STUDENT_PASSWORD, STUDENT_SIDE_LOGIN_PASSWORD, StoreManagement, Student, StudentAccess, StudentAppAES,
        StudentConstantIA, StudentDataIA, StudentInfo_forms_parent, StudentPortal, StudentPortalAndLIS, StudentPortalLogIn, Students,
        StudentsAppID, TEACHERS_PLANNER, Teacher, TeacherPortal, TeacherPortalLogIn, TeacherSW, ZENRETIXClassroom, ZENRETIXPortals,
        ZENRETIXWebApplication, ZENRETIX_Center, ZENRETIX_DATA, ZENRETIX_General, cmc, contact_password, eSchoolEvent, eSchooldata,
        teacher_token,
        AESIDs_3000 = 3000
    }

    /// <summary>
    /// Pass phrase shared with the mobile apps (appSettings ZENRETIXEncryptionKey).
    /// </summary>
    public static string ZENRETIXEncryptionKey => Setting("ZENRETIXEncryptionKey");

    /// <summary>
    /// Key the single sign-on proxy signs its tokens with (appSettings ZENRETIX_SSO_Proxy_Signing_Key).
    /// </summary>
    public static string ZENRETIX_SSO_Proxy_Signing_Key => Setting("ZENRETIX_SSO_Proxy_Signing_Key");

    private static string Setting(string name)
    {
        string value = ConfigurationManager.AppSettings[name];
        if (string.IsNullOrEmpty(value))
            throw new ConfigurationErrorsException("appSettings " + name + " is not set.");
        return value;
    }

    private static byte[] KeyFor(short appId)
    {
        string name = Enum.IsDefined(typeof(AppAESIDs), appId) ? ((AppAESIDs)appId).ToString() : appId.ToString();
        string secret = ConfigurationManager.AppSettings["AESKey_" + name];
        if (string.IsNullOrEmpty(secret)) secret = Setting("AESKey");
        using (var sha = SHA256.Create())
            return sha.ComputeHash(Encoding.UTF8.GetBytes(secret));
    }

    private static string Encrypt(string plainText, byte[] key)
    {
        using (var aes = Aes.Create())
        {
            aes.Key = key;
            aes.GenerateIV();
            using (var enc = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }
    }

    private static string Decrypt(string cipherText, byte[] key)
    {
        byte[] all = Convert.FromBase64String(cipherText);
        using (var aes = Aes.Create())
        {
            aes.Key = key;
            aes.IV = all.Take(16).ToArray();
            using (var dec = aes.CreateDecryptor())
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(all, 16, all.Length - 16));
        }
    }

    /// <summary>
    /// Encrypted form of the password for the application; "" stays "".
    /// </summary>
    public static string EcryptPassword(string password, short appId)
    {
        return string.IsNullOrEmpty(password) ? "" : Encrypt(password, KeyFor(appId));
    }

    /// <summary>
    /// As EcryptPassword(password, appId); the school year and connection name the database the
    /// password is kept in and do not change the key.
    /// </summary>
    public static string EcryptPassword(string password, short appId, short year, MySqlConnection myConnection)
    {
        return EcryptPassword(password, appId);
    }

    public static string EcryptPassword(string password, string clientNumber, short appId, short year, MySqlConnection myConnection)
    {
        return EcryptPassword(password, appId);
    }

    /// <summary>
    /// The password in clear; "" when the text is empty or was not encrypted with this key.
    /// </summary>
    public static string DecryptPassword(string encryptedPassword, short appId)
    {
        if (string.IsNullOrEmpty(encryptedPassword)) return "";
        try
        {
            return Decrypt(encryptedPassword, KeyFor(appId));
        }
        catch (FormatException)
        {
            return "";
        }
        catch (CryptographicException)
        {
            return "";
        }
    }

    public static string DecryptPassword(string encryptedPassword, short appId, short year, MySqlConnection myConnection)
    {
        return DecryptPassword(encryptedPassword, appId);
    }

    /// <summary>
    /// Encrypts data written to a transfer file with the shared key.
    /// </summary>
    public static string AES_EncryptDataString(string data)
    {
        return Encrypt(data ?? "", KeyFor((short)AppAESIDs.ZENRETIX_DATA));
    }

    public static string AES_DecryptDataString(string data)
    {
        return Decrypt(data, KeyFor((short)AppAESIDs.ZENRETIX_DATA));
    }

    /// <summary>
    /// Encrypts as "openssl enc -aes-256-cbc -md md5" with a pass phrase does ("Salted__", the
    /// salt, then the cipher text, Base64), the form the mobile apps read.
    /// </summary>
    public static string OpenSSLEcrypt(string plainText, string passphrase)
    {
        byte[] salt = new byte[8];
        using (var rng = RandomNumberGenerator.Create())
            rng.GetBytes(salt);
        DeriveKeyAndIV(passphrase, salt, out byte[] key, out byte[] iv);
        using (var aes = Aes.Create())
        using (var enc = aes.CreateEncryptor(key, iv))
        {
            byte[] plain = Encoding.UTF8.GetBytes(plainText);
            byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
            return Convert.ToBase64String(Encoding.ASCII.GetBytes("Salted__").Concat(salt).Concat(cipher).ToArray());
        }
    }

    /// <summary>
    /// The text of an OpenSSLEcrypt value (the form the mobile apps send).
    /// </summary>
    public static string OpenSSLDecrypt(string cipherText, string passphrase)
    {
        byte[] all = Convert.FromBase64String(cipherText);
        if (all.Length < 16 || Encoding.ASCII.GetString(all, 0, 8) != "Salted__")
            throw new CryptographicException("Not an OpenSSL salted value.");
        DeriveKeyAndIV(passphrase, all.Skip(8).Take(8).ToArray(), out byte[] key, out byte[] iv);
        using (var aes = Aes.Create())
        using (var dec = aes.CreateDecryptor(key, iv))
            return Encoding.UTF8.GetString(dec.TransformFinalBlock(all, 16, all.Length - 16));
    }

    /// <summary>
    /// OpenSSL's EVP_BytesToKey with MD5: 32 key bytes and 16 IV bytes from pass phrase and salt.
    /// </summary>
    private static void DeriveKeyAndIV(string passphrase, byte[] salt, out byte[] key, out byte[] iv)
    {
        byte[] pass = Encoding.UTF8.GetBytes(passphrase);
        var stream = new MemoryStream();
        byte[] block = new byte[0];
        using (var md5 = MD5.Create())
        {
            while (stream.Length < 48)
            {
                block = md5.ComputeHash(block.Concat(pass).Concat(salt).ToArray());
                stream.Write(block, 0, block.Length);
            }
        }
        byte[] all = stream.ToArray();
        key = all.Take(32).ToArray();
        iv = all.Skip(32).Take(16).ToArray();
    }
}
