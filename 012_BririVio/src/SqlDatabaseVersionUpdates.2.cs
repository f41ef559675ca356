/*
 * Looks up an update record's name, runs the one parameterless routine registered for it, and
 * reports back the routine's boolean result and an error count. ApplyUpdate first hands the
 * record, the year, the buildings table and the open MySQL connection to PopulateGlobalVariables.
 * It then picks the routine by exact string match on updateName in one large switch. The DoUpdate_
 * routines take no arguments, so only that earlier call receives these four inputs. After the
 * chosen routine returns, the count is read from the class-level field gNumberOfErrorsDuringUpdate
 * and passed out with the routine's result.
 */
using System;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data;
using System.Net.Mail;
using System.Web;
using System.Web.SessionState;

public partial class SqlDatabaseVersionUpdates {

    /// <summary>
    /// Dispatches one update by name. updateToApply must not be null, because its updateName is
    /// read for the switch. The other three arguments are only forwarded to
    /// PopulateGlobalVariables. The return value is whatever the matched DoUpdate_ routine returns,
    /// or false when no case matches. The out parameter is assigned on every normal exit, including
    /// the unmatched path. There is no try/catch here, so an exception from PopulateGlobalVariables
    /// or from a routine propagates to the caller, and the out value is then never assigned.
    /// </summary>
    public static bool ApplyUpdate(SqlDatabaseVersionUpdates.DatabaseUpdatesRec updateToApply, Int16 yearToApply, DataTable buildingsInYear, out Int16 numberOfErrorsDuringUpdate, MySqlConnection myConnection) {

        // Starts as false and is overwritten only by a matched case. An unrecognised name
        // therefore leaves it false, and the method returns false for it.
        bool DidUpdateFailedOccurred = false;
        // Written only in the default branch, where it holds the text passed to PromptProgrammer.
        // On every matched path it stays empty and is never read.
        string UpdateMessage = "";

        // Runs before the switch, so it has completed by the time any DoUpdate_ routine starts.
        // Moving the dispatch above this call would run a routine before this call has been given
        // the record, year, table and connection.
        SqlDatabaseVersionUpdates.PopulateGlobalVariables(updateToApply, yearToApply, buildingsInYear, myConnection);

        // A C# string switch compares the whole value with ordinal, case-sensitive equality and
        // does no trimming or prefix matching. For example, "180601_1" selects the next case,
        // while "180601_01", "180601_1 " or a lowercase letter variant falls through to default. A
        // null updateName matches no label and also reaches default. The compiler rejects
        // duplicate labels, so each name maps to exactly one routine.
        switch (updateToApply.updateName) {
        // Every case follows this shape: call the named routine, store its boolean in
        // DidUpdateFailedOccurred, and break. C# does not allow fall-through between non-empty
        // cases, so each break is required. Each case runs exactly one routine per call.
        case ("180601_1"):
            DidUpdateFailedOccurred = DoUpdate_180601_1();
            break;
        case ("180607_1"):
            DidUpdateFailedOccurred = DoUpdate_180607_1();
            break;
        case ("180611_1"):
            DidUpdateFailedOccurred = DoUpdate_180611_1();
            break;
        case ("180611_2"):
            DidUpdateFailedOccurred = DoUpdate_180611_2();
            break;
        case ("180614_1"):
            DidUpdateFailedOccurred = DoUpdate_180614_1();
            break;
        case ("180614_2"):
            DidUpdateFailedOccurred = DoUpdate_180614_2();
            break;
        case ("180614_3"):
            DidUpdateFailedOccurred = DoUpdate_180614_3();
            break;
        case ("180614_4"):
            DidUpdateFailedOccurred = DoUpdate_180614_4();
            break;
        case ("180614_5"):
            DidUpdateFailedOccurred = DoUpdate_180614_5();
            break;
        case ("180614_6"):
            DidUpdateFailedOccurred = DoUpdate_180614_6();
            break;
        case ("180614_7"):
            DidUpdateFailedOccurred = DoUpdate_180614_7();
            break;
        case ("180619_1"):
            DidUpdateFailedOccurred = DoUpdate_180619_1();
            break;
        case ("180619_2"):
            DidUpdateFailedOccurred = DoUpdate_180619_2();
            break;
        case ("180619_3"):
            DidUpdateFailedOccurred = DoUpdate_180619_3();
            break;
        case ("180619_4"):
            DidUpdateFailedOccurred = DoUpdate_180619_4();
            break;
        case ("180619_5"):
            DidUpdateFailedOccurred = DoUpdate_180619_5();
            break;
        case ("180619_6"):
            DidUpdateFailedOccurred = DoUpdate_180619_6();
            break;
        case ("180621_1"):
            DidUpdateFailedOccurred = DoUpdate_180621_1();
            break;
        case ("180621_2"):
            DidUpdateFailedOccurred = DoUpdate_180621_2();
            break;
        case ("180621_3"):
            DidUpdateFailedOccurred = DoUpdate_180621_3();
            break;
        case ("180626_1"):
            DidUpdateFailedOccurred = DoUpdate_180626_1();
            break;
        case ("180626_2"):
            DidUpdateFailedOccurred = DoUpdate_180626_2();
            break;
        case ("180626_3"):
            DidUpdateFailedOccurred = DoUpdate_180626_3();
            break;
        case ("180626_4"):
            DidUpdateFailedOccurred = DoUpdate_180626_4();
            break;
        case ("180626_5"):
            DidUpdateFailedOccurred = DoUpdate_180626_5();
            break;
        case ("180626_6"):
            DidUpdateFailedOccurred = DoUpdate_180626_6();
            break;
        case ("180626_7"):
            DidUpdateFailedOccurred = DoUpdate_180626_7();
            break;
        case ("180702_1"):
            DidUpdateFailedOccurred = DoUpdate_180702_1();
            break;
        case ("180704_1"):
            DidUpdateFailedOccurred = DoUpdate_180704_1();
            break;
        case ("180704_2"):
            DidUpdateFailedOccurred = DoUpdate_180704_2();
            break;
        case ("180704_3"):
            DidUpdateFailedOccurred = DoUpdate_180704_3();
            break;
        case ("180705_1"):
            DidUpdateFailedOccurred = DoUpdate_180705_1();
            break;
        case ("180709_1"):
            DidUpdateFailedOccurred = DoUpdate_180709_1();
            break;
        case ("180709_2"):
            DidUpdateFailedOccurred = DoUpdate_180709_2();
            break;
        case ("180709_3"):
            DidUpdateFailedOccurred = DoUpdate_180709_3();
            break;
        case ("180709_4"):
            DidUpdateFailedOccurred = DoUpdate_180709_4();
            break;
        case ("180726_1"):
            DidUpdateFailedOccurred = DoUpdate_180726_1();
            break;
        case ("180726_2"):
            DidUpdateFailedOccurred = DoUpdate_180726_2();
            break;
        case ("180726_3"):
            DidUpdateFailedOccurred = DoUpdate_180726_3();
            break;
        case ("180726_4"):
            DidUpdateFailedOccurred = DoUpdate_180726_4();
            break;
        case ("180727_1"):
            DidUpdateFailedOccurred = DoUpdate_180727_1();
            break;
        case ("180727_2"):
            DidUpdateFailedOccurred = DoUpdate_180727_2();
            break;
        case ("180727_3"):
            DidUpdateFailedOccurred = DoUpdate_180727_3();
            break;
        case ("180727_4"):
            DidUpdateFailedOccurred = DoUpdate_180727_4();
            break;
        case ("180727_5"):
            DidUpdateFailedOccurred = DoUpdate_180727_5();
            break;
        case ("180727_6"):
            DidUpdateFailedOccurred = DoUpdate_180727_6();
            break;
        case ("180727_7"):
            DidUpdateFailedOccurred = DoUpdate_180727_7();
            break;
        case ("180803_1"):
            DidUpdateFailedOccurred = DoUpdate_180803_1();
            break;
        case ("180824_1"):
            DidUpdateFailedOccurred = DoUpdate_180824_1();
            break;
        case ("180824_2"):
            DidUpdateFailedOccurred = DoUpdate_180824_2();
            break;
        case ("180828_1"):
            DidUpdateFailedOccurred = DoUpdate_180828_1();
            break;
        case ("180828_2"):
            DidUpdateFailedOccurred = DoUpdate_180828_2();
            break;
        case ("180828_3"):
            DidUpdateFailedOccurred = DoUpdate_180828_3();
            break;
        case ("180905_1"):
            DidUpdateFailedOccurred = DoUpdate_180905_1();
            break;
        case ("180905_2"):
            DidUpdateFailedOccurred = DoUpdate_180905_2();
            break;
        case ("180905_3"):
            DidUpdateFailedOccurred = DoUpdate_180905_3();
            break;
        case ("180905_4"):
            DidUpdateFailedOccurred = DoUpdate_180905_4();
            break;
        case ("180905_5"):
            DidUpdateFailedOccurred = DoUpdate_180905_5();
            break;
        case ("180905_6"):
            DidUpdateFailedOccurred = DoUpdate_180905_6();
            break;
        case ("180905_7"):
            DidUpdateFailedOccurred = DoUpdate_180905_7();
            break;
        case ("180915_1"):
            DidUpdateFailedOccurred = DoUpdate_180915_1();
            break;
        case ("180924_1"):
            DidUpdateFailedOccurred = DoUpdate_180924_1();
            break;
        case ("180924_2"):
            DidUpdateFailedOccurred = DoUpdate_180924_2();
            break;
        case ("180924_3"):
            DidUpdateFailedOccurred = DoUpdate_180924_3();
            break;
        case ("180924_4"):
            DidUpdateFailedOccurred = DoUpdate_180924_4();
            break;
        case ("180924_5"):
            DidUpdateFailedOccurred = DoUpdate_180924_5();
            break;
        case ("180928_1"):
            DidUpdateFailedOccurred = DoUpdate_180928_1();
            break;
        case ("180928_2"):
            DidUpdateFailedOccurred = DoUpdate_180928_2();
            break;
        case ("180928_3"):
            DidUpdateFailedOccurred = DoUpdate_180928_3();
            break;
        case ("181010_1"):
            DidUpdateFailedOccurred = DoUpdate_181010_1();
            break;
        case ("181010_2"):
            DidUpdateFailedOccurred = DoUpdate_181010_2();
            break;
        case ("181018_1"):
            DidUpdateFailedOccurred = DoUpdate_181018_1();
            break;
        case ("181024_1"):
            DidUpdateFailedOccurred = DoUpdate_181024_1();
            break;
        case ("181024_2"):
            DidUpdateFailedOccurred = DoUpdate_181024_2();
            break;
        case ("181101_1"):
            DidUpdateFailedOccurred = DoUpdate_181101_1();
            break;
        case ("181108_1"):
            DidUpdateFailedOccurred = DoUpdate_181108_1();
            break;
        case ("181113_1"):
            DidUpdateFailedOccurred = DoUpdate_181113_1();
            break;
        case ("181120_1"):
            DidUpdateFailedOccurred = DoUpdate_181120_1();
            break;
        case ("181120_2"):
            DidUpdateFailedOccurred = DoUpdate_181120_2();
            break;
        case ("181120_3"):
            DidUpdateFailedOccurred = DoUpdate_181120_3();
            break;
        case ("181120_4"):
            DidUpdateFailedOccurred = DoUpdate_181120_4();
            break;
        case ("181120_5"):
            DidUpdateFailedOccurred = DoUpdate_181120_5();
            break;
        case ("181120_6"):
            DidUpdateFailedOccurred = DoUpdate_181120_6();
            break;
        case ("181120_7"):
            DidUpdateFailedOccurred = DoUpdate_181120_7();
            break;
        case ("181128_1"):
            DidUpdateFailedOccurred = DoUpdate_181128_1();
            break;
        case ("181205_1"):
            DidUpdateFailedOccurred = DoUpdate_181205_1();
            break;
        case ("181205_2"):
            DidUpdateFailedOccurred = DoUpdate_181205_2();
            break;
        case ("190102_1"):
            DidUpdateFailedOccurred = DoUpdate_190102_1();
            break;
        case ("190102_2"):
            DidUpdateFailedOccurred = DoUpdate_190102_2();
            break;
        case ("190102_3"):
            DidUpdateFailedOccurred = DoUpdate_190102_3();
            break;
        case ("190102_4"):
            DidUpdateFailedOccurred = DoUpdate_190102_4();
            break;
        case ("190122_1"):
            DidUpdateFailedOccurred = DoUpdate_190122_1();
            break;
        case ("190122_2"):
            DidUpdateFailedOccurred = DoUpdate_190122_2();
            break;
        case ("190122_3"):
            DidUpdateFailedOccurred = DoUpdate_190122_3();
            break;
        case ("190122_4"):
            DidUpdateFailedOccurred = DoUpdate_190122_4();
            break;
        case ("190122_5"):
            DidUpdateFailedOccurred = DoUpdate_190122_5();
            break;
        case ("190122_6"):
            DidUpdateFailedOccurred = DoUpdate_190122_6();
            break;
        case ("190122_7"):
            DidUpdateFailedOccurred = DoUpdate_190122_7();
            break;
        case ("190122_8"):
            DidUpdateFailedOccurred = DoUpdate_190122_8();
            break;
        case ("190122_9"):
            DidUpdateFailedOccurred = DoUpdate_190122_9();
            break;
        case ("190124_1"):
            DidUpdateFailedOccurred = DoUpdate_190124_1();
            break;
        case ("190124_2"):
            DidUpdateFailedOccurred = DoUpdate_190124_2();
            break;
        case ("190129_1"):
            DidUpdateFailedOccurred = DoUpdate_190129_1();
            break;
        case ("190129_2"):
            DidUpdateFailedOccurred = DoUpdate_190129_2();
            break;
        case ("190129_3"):
            DidUpdateFailedOccurred = DoUpdate_190129_3();
            break;
        case ("190129_4"):
            DidUpdateFailedOccurred = DoUpdate_190129_4();
            break;
        case ("190207_1"):
            DidUpdateFailedOccurred = DoUpdate_190207_1();
            break;
        case ("190207_2"):
            DidUpdateFailedOccurred = DoUpdate_190207_2();
            break;
        case ("190207_3"):
            DidUpdateFailedOccurred = DoUpdate_190207_3();
            break;
        case ("190207_4"):
            DidUpdateFailedOccurred = DoUpdate_190207_4();
            break;
        case ("190207_5"):
            DidUpdateFailedOccurred = DoUpdate_190207_5();
            break;
        case ("190207_6"):
            DidUpdateFailedOccurred = DoUpdate_190207_6();
            break;
        case ("190207_7"):
            DidUpdateFailedOccurred = DoUpdate_190207_7();
            break;
        case ("190207_8"):
            DidUpdateFailedOccurred = DoUpdate_190207_8();
            break;
        case ("190207_9"):
            DidUpdateFailedOccurred = DoUpdate_190207_9();
            break;
        // Labels are matched on the whole string, so "190207_10" and "190207_1" are distinct keys.
        // A name of "190207_10" never selects the "190207_1" case, even though that text is its
        // prefix.
        case ("190207_10"):
            DidUpdateFailedOccurred = DoUpdate_190207_10();
            break;
        case ("190207_11"):
            DidUpdateFailedOccurred = DoUpdate_190207_11();
            break;
        case ("190212_1"):
            DidUpdateFailedOccurred = DoUpdate_190212_1();
            break;
        case ("190218_1"):
            DidUpdateFailedOccurred = DoUpdate_190218_1();
            break;
        case ("190227_1"):
            DidUpdateFailedOccurred = DoUpdate_190227_1();
            break;
        case ("190227_2"):
            DidUpdateFailedOccurred = DoUpdate_190227_2();
            break;
        case ("190304_1"):
            DidUpdateFailedOccurred = DoUpdate_190304_1();
            break;
        case ("190304_2"):
            DidUpdateFailedOccurred = DoUpdate_190304_2();
            break;
        case ("190304_3"):
            DidUpdateFailedOccurred = DoUpdate_190304_3();
            break;
        case ("190304_4"):
            DidUpdateFailedOccurred = DoUpdate_190304_4();
            break;
        case ("190307_1"):
            DidUpdateFailedOccurred = DoUpdate_190307_1();
            break;
        case ("190307_2"):
            DidUpdateFailedOccurred = DoUpdate_190307_2();
            break;
        case ("190307_3"):
            DidUpdateFailedOccurred = DoUpdate_190307_3();
            break;
        case ("190307_4"):
            DidUpdateFailedOccurred = DoUpdate_190307_4();
            break;
        case ("190315_1"):
            DidUpdateFailedOccurred = DoUpdate_190315_1();
            break;
        case ("190315_2"):
            DidUpdateFailedOccurred = DoUpdate_190315_2();
            break;
        case ("190318_1"):
            DidUpdateFailedOccurred = DoUpdate_190318_1();
            break;
        case ("190403_1"):
            DidUpdateFailedOccurred = DoUpdate_190403_1();
            break;
        case ("190403_2"):
            DidUpdateFailedOccurred = DoUpdate_190403_2();
            break;
        case ("190403_3"):
            DidUpdateFailedOccurred = DoUpdate_190403_3();
            break;
        case ("190403_4"):
            DidUpdateFailedOccurred = DoUpdate_190403_4();
            break;
        case ("190403_5"):
            DidUpdateFailedOccurred = DoUpdate_190403_5();
            break;
        case ("190403_6"):
            DidUpdateFailedOccurred = DoUpdate_190403_6();
            break;
        case ("190408_1"):
            DidUpdateFailedOccurred = DoUpdate_190408_1();
            break;
        case ("190408_2"):
            DidUpdateFailedOccurred = DoUpdate_190408_2();
            break;
        case ("190408_3"):
            DidUpdateFailedOccurred = DoUpdate_190408_3();
            break;
        case ("190417_1"):
            DidUpdateFailedOccurred = DoUpdate_190417_1();
            break;
        case ("190417_2"):
            DidUpdateFailedOccurred = DoUpdate_190417_2();
            break;
        case ("190418_1"):
            DidUpdateFailedOccurred = DoUpdate_190418_1();
            break;
        case ("190418_2"):
            DidUpdateFailedOccurred = DoUpdate_190418_2();
            break;
        case ("190418_3"):
            DidUpdateFailedOccurred = DoUpdate_190418_3();
            break;
        case ("190418_4"):
            DidUpdateFailedOccurred = DoUpdate_190418_4();
            break;
        case ("190426_1"):
            DidUpdateFailedOccurred = DoUpdate_190426_1();
            break;
        case ("190430_1"):
            DidUpdateFailedOccurred = DoUpdate_190430_1();
            break;
        case ("190430_2"):
            DidUpdateFailedOccurred = DoUpdate_190430_2();
            break;
        case ("190430_3"):
            DidUpdateFailedOccurred = DoUpdate_190430_3();
            break;
        case ("190430_4"):
            DidUpdateFailedOccurred = DoUpdate_190430_4();
            break;
        case ("190430_5"):
            DidUpdateFailedOccurred = DoUpdate_190430_5();
            break;
        case ("190503_1"):
            DidUpdateFailedOccurred = DoUpdate_190124_2();
            break;
        case ("190509_1"):
            DidUpdateFailedOccurred = DoUpdate_190509_1();
            break;
        case ("190509_2"):
            DidUpdateFailedOccurred = DoUpdate_190509_2();
            break;
        case ("190509_4"):
            DidUpdateFailedOccurred = DoUpdate_190509_4();
            break;
        case ("190509_5"):
            DidUpdateFailedOccurred = DoUpdate_190509_5();
            break;
        case ("190509_6"):
            DidUpdateFailedOccurred = DoUpdate_190509_6();
            break;
        case ("190509_7"):
            DidUpdateFailedOccurred = DoUpdate_190509_7();
            break;
        case ("190509_8"):
            DidUpdateFailedOccurred = DoUpdate_190509_8();
            break;
        case ("190510_1"):
            DidUpdateFailedOccurred = DoUpdate_190510_1();
            break;
        case ("190514_1"):
            DidUpdateFailedOccurred = DoUpdate_190514_1();
            break;
        case ("190515_1"):
            DidUpdateFailedOccurred = DoUpdate_190515_1();
            break;
        case ("190516_1"):
            DidUpdateFailedOccurred = DoUpdate_190516_1();
            break;
        case ("190519_1"):
            DidUpdateFailedOccurred = DoUpdate_190519_1();
            break;
        case ("190521_1"):
            DidUpdateFailedOccurred = DoUpdate_190521_1();
            break;
        case ("190521_2"):
            DidUpdateFailedOccurred = DoUpdate_190521_2();
            break;
        case ("190521_3"):
            DidUpdateFailedOccurred = DoUpdate_190521_3();
            break;
        case ("190603_1"):
            DidUpdateFailedOccurred = DoUpdate_190603_1();
            break;
        case ("190603_2"):
            DidUpdateFailedOccurred = DoUpdate_190603_2();
            break;
        case ("190603_3"):
            DidUpdateFailedOccurred = DoUpdate_190603_3();
            break;
        case ("190603_4"):
            DidUpdateFailedOccurred = DoUpdate_190603_4();
            break;
        case ("190603_5"):
            DidUpdateFailedOccurred = DoUpdate_190603_5();
            break;
        case ("190603_6"):
            DidUpdateFailedOccurred = DoUpdate_190603_6();
            break;
        case ("190603_7"):
            DidUpdateFailedOccurred = DoUpdate_190603_7();
            break;
        case ("190603_8"):
            DidUpdateFailedOccurred = DoUpdate_190603_8();
            break;
        case ("190603_9"):
            DidUpdateFailedOccurred = DoUpdate_190603_9();
            break;
        case ("190610_1"):
            DidUpdateFailedOccurred = DoUpdate_190610_1();
            break;
        case ("190610_2"):
            DidUpdateFailedOccurred = DoUpdate_190610_2();
            break;
        case ("190612_1"):
            DidUpdateFailedOccurred = DoUpdate_190612_1();
            break;
        case ("190614_1"):
            DidUpdateFailedOccurred = DoUpdate_190614_1();
            break;
        case ("190614_2"):
            DidUpdateFailedOccurred = DoUpdate_190614_2();
            break;
        case ("190614_3"):
            DidUpdateFailedOccurred = DoUpdate_190614_3();
            break;
        case ("190614_4"):
            DidUpdateFailedOccurred = DoUpdate_190614_4();
            break;
        case ("190614_5"):
            DidUpdateFailedOccurred = DoUpdate_190614_5();
            break;
        case ("190614_6"):
            DidUpdateFailedOccurred = DoUpdate_190614_6();
            break;
        case ("190614_7"):
            DidUpdateFailedOccurred = DoUpdate_190614_7();
            break;
        case ("190618_1"):
            DidUpdateFailedOccurred = DoUpdate_190618_1();
            break;
        case ("190618_2"):
            DidUpdateFailedOccurred = DoUpdate_190618_2();
            break;
        case ("190619_1"):
            DidUpdateFailedOccurred = DoUpdate_190619_1();
            break;
        case ("190619_2"):
            DidUpdateFailedOccurred = DoUpdate_190619_2();
            break;
        case ("190625_1"):
            DidUpdateFailedOccurred = DoUpdate_190625_1();
            break;
        case ("190625_2"):
            DidUpdateFailedOccurred = DoUpdate_190625_2();
            break;
        case ("190625_3"):
            DidUpdateFailedOccurred = DoUpdate_190625_3();
            break;
        case ("190625_4"):
            DidUpdateFailedOccurred = DoUpdate_190625_4();
            break;
        case ("190625_5"):
            DidUpdateFailedOccurred = DoUpdate_190625_5();
            break;
        case ("190625_6"):
            DidUpdateFailedOccurred = DoUpdate_190625_6();
            break;
        case ("190625_7"):
            DidUpdateFailedOccurred = DoUpdate_190625_7();
            break;
        case ("190625_8"):
            DidUpdateFailedOccurred = DoUpdate_190625_8();
            break;
        case ("190625_9"):
            DidUpdateFailedOccurred = DoUpdate_190625_9();
            break;
        case ("190625_10"):
            DidUpdateFailedOccurred = DoUpdate_190625_10();
            break;
        case ("190625_11"):
            DidUpdateFailedOccurred = DoUpdate_190625_11();
            break;
        case ("190628_1"):
            DidUpdateFailedOccurred = DoUpdate_190628_1();
            break;
        case ("190628_2"):
            DidUpdateFailedOccurred = DoUpdate_190628_2();
            break;
        case ("190703_1"):
            DidUpdateFailedOccurred = DoUpdate_190703_1();
            break;
        case ("190703_2"):
            DidUpdateFailedOccurred = DoUpdate_190703_2();
            break;
        case ("190703_3"):
            DidUpdateFailedOccurred = DoUpdate_190703_3();
            break;
        case ("190703_4"):
            DidUpdateFailedOccurred = DoUpdate_190703_4();
            break;
        case ("190703_6"):
            DidUpdateFailedOccurred = DoUpdate_190703_6();
            break;
        case ("190703_7"):
            DidUpdateFailedOccurred = DoUpdate_190703_7();
            break;
        case ("190703_8"):
            DidUpdateFailedOccurred = DoUpdate_190703_8();
            break;
        case ("190703_9"):
            DidUpdateFailedOccurred = DoUpdate_190703_9();
            break;
        case ("190703_10"):
            DidUpdateFailedOccurred = DoUpdate_190703_10();
            break;
        case ("190706_1"):
            DidUpdateFailedOccurred = DoUpdate_190706_1();
            break;
        case ("190706_2"):
            DidUpdateFailedOccurred = DoUpdate_190706_2();
            break;
        case ("190706_3"):
            DidUpdateFailedOccurred = DoUpdate_190706_3();
            break;
        case ("190706_4"):
            DidUpdateFailedOccurred = DoUpdate_190706_4();
            break;
        case ("190712_1"):
            DidUpdateFailedOccurred = DoUpdate_190712_1();
            break;
        case ("190712_2"):
            DidUpdateFailedOccurred = DoUpdate_190712_2();
            break;
        case ("190715_1"):
            DidUpdateFailedOccurred = DoUpdate_190715_1();
            break;
        case ("190715_2"):
            DidUpdateFailedOccurred = DoUpdate_190715_2();
            break;
        case ("190715_3"):
            DidUpdateFailedOccurred = DoUpdate_190715_3();
            break;
        case ("190717_1"):
            DidUpdateFailedOccurred = DoUpdate_190717_1();
            break;
        case ("190717_2"):
            DidUpdateFailedOccurred = DoUpdate_190717_2();
            break;
        case ("190717_3"):
            DidUpdateFailedOccurred = DoUpdate_190717_3();
            break;
        case ("190718_1"):
            DidUpdateFailedOccurred = DoUpdate_190718_1();
            break;
        case ("190723_1"):
            DidUpdateFailedOccurred = DoUpdate_190723_1();
            break;
        case ("190723_2"):
            DidUpdateFailedOccurred = DoUpdate_190723_2();
            break;
        case ("190723_3"):
            DidUpdateFailedOccurred = DoUpdate_190723_3();
            break;
        case ("190723_4"):
            DidUpdateFailedOccurred = DoUpdate_190723_4();
            break;
        case ("190724_1"):
            DidUpdateFailedOccurred = DoUpdate_190724_1();
            break;
        case ("190724_2"):
            DidUpdateFailedOccurred = DoUpdate_190724_2();
            break;
        case ("190725_1"):
            DidUpdateFailedOccurred = DoUpdate_190725_1();
            break;
        case ("190730_1"):
            DidUpdateFailedOccurred = DoUpdate_190730_1();
            break;
        case ("190730_2"):
            DidUpdateFailedOccurred = DoUpdate_190730_2();
            break;
        case ("190801_1"):
            DidUpdateFailedOccurred = DoUpdate_190801_1();
            break;
        case ("190802_1"):
            DidUpdateFailedOccurred = DoUpdate_190802_1();
            break;
        case ("190802_2"):
            DidUpdateFailedOccurred = DoUpdate_190802_2();
            break;
        case ("190802_3"):
            DidUpdateFailedOccurred = DoUpdate_190802_3();
            break;
        case ("190806_1"):
            DidUpdateFailedOccurred = DoUpdate_190806_1();
            break;
        case ("190820_1"):
            DidUpdateFailedOccurred = DoUpdate_190820_1();
            break;
        case ("190826_1"):
            DidUpdateFailedOccurred = DoUpdate_190826_1();
            break;
        case ("190826_2"):
            DidUpdateFailedOccurred = DoUpdate_190826_2();
            break;
        case ("190826_3"):
            DidUpdateFailedOccurred = DoUpdate_190826_3();
            break;
        case ("190826_4"):
            DidUpdateFailedOccurred = DoUpdate_190826_4();
            break;
        case ("190826_5"):
            DidUpdateFailedOccurred = DoUpdate_190826_5();
            break;
        case ("190826_6"):
            DidUpdateFailedOccurred = DoUpdate_190826_6();
            break;
        case ("190826_7"):
            DidUpdateFailedOccurred = DoUpdate_190826_7();
            break;
        case ("190826_8"):
            DidUpdateFailedOccurred = DoUpdate_190826_8();
            break;
        case ("190826_9"):
            DidUpdateFailedOccurred = DoUpdate_190826_9();
            break;
        case ("190828_1"):
            DidUpdateFailedOccurred = DoUpdate_190828_1();
            break;
        case ("190828_2"):
            DidUpdateFailedOccurred = DoUpdate_190828_2();
            break;
        case ("190828_3"):
            DidUpdateFailedOccurred = DoUpdate_190828_3();
            break;
        case ("190829_1"):
            DidUpdateFailedOccurred = DoUpdate_190829_1();
            break;
        case ("190829_2"):
            DidUpdateFailedOccurred = DoUpdate_190829_2();
            break;
        case ("190829_3"):
            DidUpdateFailedOccurred = DoUpdate_190829_3();
            break;
        case ("190830_1"):
            DidUpdateFailedOccurred = DoUpdate_190830_1();
            break;
        case ("190905_1"):
            DidUpdateFailedOccurred = DoUpdate_190905_1();
            break;
        case ("190905_2"):
            DidUpdateFailedOccurred = DoUpdate_190905_2();
            break;
        case ("190905_3"):
            DidUpdateFailedOccurred = DoUpdate_190905_3();
            break;
        case ("190909_1"):
            DidUpdateFailedOccurred = DoUpdate_190909_1();
            break;
        case ("190909_2"):
            DidUpdateFailedOccurred = DoUpdate_190909_2();
            break;
        case ("190916_1"):
            DidUpdateFailedOccurred = DoUpdate_190916_1();
            break;
        case ("190916_2"):
            DidUpdateFailedOccurred = DoUpdate_190916_2();
            break;
        case ("190916_3"):
            DidUpdateFailedOccurred = DoUpdate_190916_3();
            break;
        case ("190916_4"):
            DidUpdateFailedOccurred = DoUpdate_190916_4();
            break;
        case ("190916_5"):
            DidUpdateFailedOccurred = DoUpdate_190916_5();
            break;
        case ("190916_6"):
            DidUpdateFailedOccurred = DoUpdate_190916_6();
            break;
        case ("190916_7"):
            DidUpdateFailedOccurred = DoUpdate_190916_7();
            break;
        case ("190916_8"):
            DidUpdateFailedOccurred = DoUpdate_190916_8();
            break;
        case ("190916_9"):
            DidUpdateFailedOccurred = DoUpdate_190916_9();
            break;
        case ("190916_10"):
            DidUpdateFailedOccurred = DoUpdate_190916_10();
            break;
        case ("190916_11"):
            DidUpdateFailedOccurred = DoUpdate_190916_11();
            break;
        case ("190920_1"):
            DidUpdateFailedOccurred = DoUpdate_190920_1();
            break;
        case ("190920_2"):
            DidUpdateFailedOccurred = DoUpdate_190920_2();
            break;
        case ("190920_3"):
            DidUpdateFailedOccurred = DoUpdate_190920_3();
            break;
        case ("190920_4"):
            DidUpdateFailedOccurred = DoUpdate_190920_4();
            break;
        case ("190924_1"):
            DidUpdateFailedOccurred = DoUpdate_190924_1();
            break;
        case ("190927_1"):
            DidUpdateFailedOccurred = DoUpdate_190927_1();
            break;
        case ("190927_2"):
            DidUpdateFailedOccurred = DoUpdate_190927_2();
            break;
        case ("191008_1"):
            DidUpdateFailedOccurred = DoUpdate_191008_1();
            break;
        case ("191008_2"):
            DidUpdateFailedOccurred = DoUpdate_191008_2();
            break;
        case ("191009_1"):
            DidUpdateFailedOccurred = DoUpdate_191009_1();
            break;
        case ("191009_2"):
            DidUpdateFailedOccurred = DoUpdate_191009_2();
            break;
        case ("191009_3"):
            DidUpdateFailedOccurred = DoUpdate_191009_3();
            break;
        case ("191009_4"):
            DidUpdateFailedOccurred = DoUpdate_191009_4();
            break;
        case ("191009_5"):
            DidUpdateFailedOccurred = DoUpdate_191009_5();
            break;
        case ("191009_6"):
            DidUpdateFailedOccurred = DoUpdate_191009_6();
            break;
        case ("191009_7"):
            DidUpdateFailedOccurred = DoUpdate_191009_7();
            break;
        case ("191009_8"):
            DidUpdateFailedOccurred = DoUpdate_191009_8();
            break;
        case ("191017_1"):
            DidUpdateFailedOccurred = DoUpdate_191017_1();
            break;
        case ("191018_1"):
            DidUpdateFailedOccurred = DoUpdate_191018_1();
            break;
        case ("191022_1"):
            DidUpdateFailedOccurred = DoUpdate_191022_1();
            break;
        case ("191022_2"):
            DidUpdateFailedOccurred = DoUpdate_191022_2();
            break;
        case ("191029_1"):
            DidUpdateFailedOccurred = DoUpdate_191029_1();
            break;
        case ("191029_4"):
            DidUpdateFailedOccurred = DoUpdate_191029_4();
            break;
        case ("191101_1"):
            DidUpdateFailedOccurred = DoUpdate_191101_1();
            break;
        case ("191101_2"):
            DidUpdateFailedOccurred = DoUpdate_191101_2();
            break;
        case ("191101_3"):
            DidUpdateFailedOccurred = DoUpdate_191101_3();
            break;
        case ("191101_4"):
            DidUpdateFailedOccurred = DoUpdate_191101_4();
            break;
        case ("191120_2"):
            DidUpdateFailedOccurred = DoUpdate_191120_2();
            break;
        case ("191120_3"):
            DidUpdateFailedOccurred = DoUpdate_191120_3();
            break;
        case ("191122_1"):
            DidUpdateFailedOccurred = DoUpdate_191122_1();
            break;
        case ("191122_2"):
            DidUpdateFailedOccurred = DoUpdate_191122_2();
            break;
        case ("191122_3"):
            DidUpdateFailedOccurred = DoUpdate_191122_3();
            break;
        case ("191122_4"):
            DidUpdateFailedOccurred = DoUpdate_191122_4();
            break;
        case ("191126_1"):
            DidUpdateFailedOccurred = DoUpdate_191126_1();
            break;
        case ("191209_1"):
            DidUpdateFailedOccurred = DoUpdate_191209_1();
            break;
        case ("191212_1"):
            DidUpdateFailedOccurred = DoUpdate_191212_1();
            break;
        case ("191212_2"):
            DidUpdateFailedOccurred = DoUpdate_191212_2();
            break;
        case ("191212_3"):
            DidUpdateFailedOccurred = DoUpdate_191212_3();
            break;
        case ("191212_4"):
            DidUpdateFailedOccurred = DoUpdate_191212_4();
            break;
        case ("191213_1"):
            DidUpdateFailedOccurred = DoUpdate_191213_1();
            break;
        case ("191213_2"):
            DidUpdateFailedOccurred = DoUpdate_191213_2();
            break;
        case ("191216_1"):
            DidUpdateFailedOccurred = DoUpdate_191216_1();
            break;
        case ("191216_2"):
            DidUpdateFailedOccurred = DoUpdate_191216_2();
            break;
        case ("191216_3"):
            DidUpdateFailedOccurred = DoUpdate_191216_3();
            break;
        case ("200113_1"):
            DidUpdateFailedOccurred = DoUpdate_200113_1();
            break;
        case ("200113_2"):
            DidUpdateFailedOccurred = DoUpdate_200113_2();
            break;
        case ("200130_1"):
            DidUpdateFailedOccurred = DoUpdate_200130_1();
            break;
        case ("200130_2"):
            DidUpdateFailedOccurred = DoUpdate_200130_2();
            break;
        case ("200206_1"):
            DidUpdateFailedOccurred = DoUpdate_200206_1();
            break;
        case ("200206_2"):
            DidUpdateFailedOccurred = DoUpdate_200206_2();
            break;
        case ("200207_1"):
            DidUpdateFailedOccurred = DoUpdate_200207_1();
            break;
        case ("200210_1"):
            DidUpdateFailedOccurred = DoUpdate_200210_1();
            break;
        case ("200211_1"):
            DidUpdateFailedOccurred = DoUpdate_200211_1();
            break;
        case ("200211_2"):
            DidUpdateFailedOccurred = DoUpdate_200211_2();
            break;
        case ("200211_3"):
            DidUpdateFailedOccurred = DoUpdate_200211_3();
            break;
        case ("200213_1"):
            DidUpdateFailedOccurred = DoUpdate_200213_1();
            break;
        case ("200213_2"):
            DidUpdateFailedOccurred = DoUpdate_200213_2();
            break;
        case ("200213_3"):
            DidUpdateFailedOccurred = DoUpdate_200213_3();
            break;
        case ("200213_4"):
            DidUpdateFailedOccurred = DoUpdate_200213_4();
            break;
        case ("200213_5"):
            DidUpdateFailedOccurred = DoUpdate_200213_5();
            break;
        case ("200213_6"):
            DidUpdateFailedOccurred = DoUpdate_200213_6();
            break;
        case ("200213_7"):
            DidUpdateFailedOccurred = DoUpdate_200213_7();
            break;
        case ("200213_8"):
            DidUpdateFailedOccurred = DoUpdate_200213_8();
            break;
        case ("200213_9"):
            DidUpdateFailedOccurred = DoUpdate_200213_9();
            break;
        case ("200213_10"):
            DidUpdateFailedOccurred = DoUpdate_200213_10();
            break;
        case ("200213_11"):
            DidUpdateFailedOccurred = DoUpdate_200213_11();
            break;
        case ("200213_12"):
            DidUpdateFailedOccurred = DoUpdate_200213_12();
            break;
        case ("200213_13"):
            DidUpdateFailedOccurred = DoUpdate_200213_13();
            break;
        case ("200213_14"):
            DidUpdateFailedOccurred = DoUpdate_200213_14();
            break;
        case ("200220_1"):
            DidUpdateFailedOccurred = DoUpdate_200220_1();
            break;
        case ("200220_2"):
            DidUpdateFailedOccurred = DoUpdate_200220_2();
            break;
        case ("200220_3"):
            DidUpdateFailedOccurred = DoUpdate_200220_3();
            break;
        case ("200220_4"):
            DidUpdateFailedOccurred = DoUpdate_200220_4();
            break;
        case ("200220_5"):
            DidUpdateFailedOccurred = DoUpdate_200220_5();
            break;
        case ("200310_1"):
            DidUpdateFailedOccurred = DoUpdate_200310_1();
            break;
        case ("200310_2"):
            DidUpdateFailedOccurred = DoUpdate_200310_2();
            break;
        case ("200313_1"):
            DidUpdateFailedOccurred = DoUpdate_200313_1();
            break;
        case ("200318_1"):
            DidUpdateFailedOccurred = DoUpdate_200318_1();
            break;
        case ("200318_2"):
            DidUpdateFailedOccurred = DoUpdate_200318_2();
            break;
        case ("200318_3"):
            DidUpdateFailedOccurred = DoUpdate_200318_3();
            break;
        case ("200318_4"):
            DidUpdateFailedOccurred = DoUpdate_200318_4();
            break;
        case ("200318_5"):
            DidUpdateFailedOccurred = DoUpdate_200318_5();
            break;
        case ("200318_6"):
            DidUpdateFailedOccurred = DoUpdate_200318_6();
            break;
        case ("200318_7"):
            DidUpdateFailedOccurred = DoUpdate_200318_7();
            break;
        case ("200323_1"):
            DidUpdateFailedOccurred = DoUpdate_200323_1();
            break;
        case ("200323_2"):
            DidUpdateFailedOccurred = DoUpdate_200323_2();
            break;
        case ("200323_3"):
            DidUpdateFailedOccurred = DoUpdate_200323_3();
            break;
        case ("200323_4"):
            DidUpdateFailedOccurred = DoUpdate_200323_4();
            break;
        case ("200323_5"):
            DidUpdateFailedOccurred = DoUpdate_200323_5();
            break;
        case ("200323_6"):
            DidUpdateFailedOccurred = DoUpdate_200323_6();
            break;
        case ("200326_1"):
            DidUpdateFailedOccurred = DoUpdate_200326_1();
            break;
        case ("200327_1"):
            DidUpdateFailedOccurred = DoUpdate_200327_1();
            break;
        case ("200401_1"):
            DidUpdateFailedOccurred = DoUpdate_200401_1();
            break;
        case ("200402_1"):
            DidUpdateFailedOccurred = DoUpdate_200402_1();
            break;
        case ("200402_2"):
            DidUpdateFailedOccurred = DoUpdate_200402_2();
            break;
        case ("200402_3"):
            DidUpdateFailedOccurred = DoUpdate_200402_3();
            break;
        case ("200402_4"):
            DidUpdateFailedOccurred = DoUpdate_200402_4();
            break;
        case ("200403_1"):
            DidUpdateFailedOccurred = DoUpdate_200403_1();
            break;
        case ("200403_2"):
            DidUpdateFailedOccurred = DoUpdate_200403_2();
            break;
        case ("200403_3"):
            DidUpdateFailedOccurred = DoUpdate_200403_3();
            break;
        case ("200403_4"):
            DidUpdateFailedOccurred = DoUpdate_200403_4();
            break;
        case ("200403_5"):
            DidUpdateFailedOccurred = DoUpdate_200403_5();
            break;
        case ("200409_1"):
            DidUpdateFailedOccurred = DoUpdate_200409_1();
            break;
        case ("200413_1"):
            DidUpdateFailedOccurred = DoUpdate_200413_1();
            break;
        case ("200413_2"):
            DidUpdateFailedOccurred = DoUpdate_200413_2();
            break;
        case ("200413_3"):
            DidUpdateFailedOccurred = DoUpdate_200413_3();
            break;
        case ("200413_4"):
            DidUpdateFailedOccurred = DoUpdate_200413_4();
            break;
        case ("200414_1"):
            DidUpdateFailedOccurred = DoUpdate_200414_1();
            break;
        case ("200416_1"):
            DidUpdateFailedOccurred = DoUpdate_200416_1();
            break;
        case ("200416_2"):
            DidUpdateFailedOccurred = DoUpdate_200416_2();
            break;
        case ("200416_3"):
            DidUpdateFailedOccurred = DoUpdate_200416_3();
            break;
        case ("200417_1"):
            DidUpdateFailedOccurred = DoUpdate_200417_1();
            break;
        case ("200417_2"):
            DidUpdateFailedOccurred = DoUpdate_200417_2();
            break;
        case ("200417_3"):
            DidUpdateFailedOccurred = DoUpdate_200417_3();
            break;
        case ("200417_4"):
            DidUpdateFailedOccurred = DoUpdate_200417_4();
            break;
        case ("200417_5"):
            DidUpdateFailedOccurred = DoUpdate_200417_5();
            break;
        case ("200504_1"):
            DidUpdateFailedOccurred = DoUpdate_200504_1();
            break;
        case ("200504_2"):
            DidUpdateFailedOccurred = DoUpdate_200504_2();
            break;
        case ("200504_3"):
            DidUpdateFailedOccurred = DoUpdate_200504_3();
            break;
        case ("200504_4"):
            DidUpdateFailedOccurred = DoUpdate_200504_4();
            break;
        case ("200504_5"):
            DidUpdateFailedOccurred = DoUpdate_200504_5();
            break;
        case ("200504_6"):
            DidUpdateFailedOccurred = DoUpdate_200504_6();
            break;
        case ("200504_7"):
            DidUpdateFailedOccurred = DoUpdate_200504_7();
            break;
        case ("200504_8"):
            DidUpdateFailedOccurred = DoUpdate_200504_8();
            break;
        case ("200504_9"):
            DidUpdateFailedOccurred = DoUpdate_200504_9();
            break;
        case ("200504_10"):
            DidUpdateFailedOccurred = DoUpdate_200504_10();
            break;
        case ("200504_11"):
            DidUpdateFailedOccurred = DoUpdate_200504_11();
            break;
        case ("200504_12"):
            DidUpdateFailedOccurred = DoUpdate_200504_12();
            break;
        case ("200504_13"):
            DidUpdateFailedOccurred = DoUpdate_200504_13();
            break;
        case ("200507_1"):
            DidUpdateFailedOccurred = DoUpdate_200507_1();
            break;
        case ("200507_2"):
            DidUpdateFailedOccurred = DoUpdate_200507_2();
            break;
        case ("200507_3"):
            DidUpdateFailedOccurred = DoUpdate_200507_3();
            break;
        case ("200513_1"):
            DidUpdateFailedOccurred = DoUpdate_200513_1();
            break;
        case ("200519_1"):
            DidUpdateFailedOccurred = DoUpdate_200519_1();
            break;
        case ("200526_1"):
            DidUpdateFailedOccurred = DoUpdate_200526_1();
            break;
        case ("200526_2"):
            DidUpdateFailedOccurred = DoUpdate_200526_2();
            break;
        case ("200528_1"):
            DidUpdateFailedOccurred = DoUpdate_200528_1();
            break;
        case ("200528_2"):
            DidUpdateFailedOccurred = DoUpdate_200528_2();
            break;
        case ("200528_3"):
            DidUpdateFailedOccurred = DoUpdate_200528_3();
            break;
        case ("200528_4"):
            DidUpdateFailedOccurred = DoUpdate_200528_4();
            break;
        case ("200603_1"):
            DidUpdateFailedOccurred = DoUpdate_200603_1();
            break;
        case ("200604_1"):
            DidUpdateFailedOccurred = DoUpdate_200604_1();
            break;
        case ("200604_2"):
            DidUpdateFailedOccurred = DoUpdate_200604_2();
            break;
        case ("200611_1"):
            DidUpdateFailedOccurred = DoUpdate_200611_1();
            break;
        case ("200612_1"):
            DidUpdateFailedOccurred = DoUpdate_200612_1();
            break;
        case ("200612_2"):
            DidUpdateFailedOccurred = DoUpdate_200612_2();
            break;
        case ("200612_3"):
            DidUpdateFailedOccurred = DoUpdate_200612_3();
            break;
        case ("200612_4"):
            DidUpdateFailedOccurred = DoUpdate_200612_4();
            break;
        case ("200612_5"):
            DidUpdateFailedOccurred = DoUpdate_200612_5();
            break;
        case ("200616_1"):
            DidUpdateFailedOccurred = DoUpdate_200616_1();
            break;
        case ("200616_2"):
            DidUpdateFailedOccurred = DoUpdate_200616_2();
            break;
        case ("200616_3"):
            DidUpdateFailedOccurred = DoUpdate_200616_3();
            break;
        case ("200616_4"):
            DidUpdateFailedOccurred = DoUpdate_200616_4();
            break;
        case ("200618_1"):
            DidUpdateFailedOccurred = DoUpdate_200618_1();
            break;
        case ("200618_2"):
            DidUpdateFailedOccurred = DoUpdate_200618_2();
            break;
        case ("200618_3"):
            DidUpdateFailedOccurred = DoUpdate_200618_3();
            break;
        case ("200618_4"):
            DidUpdateFailedOccurred = DoUpdate_200618_4();
            break;
        case ("200618_5"):
            DidUpdateFailedOccurred = DoUpdate_200618_5();
            break;
        case ("200618_6"):
            DidUpdateFailedOccurred = DoUpdate_200618_6();
            break;
        case ("200623_1"):
            DidUpdateFailedOccurred = DoUpdate_200623_1();
            break;
        case ("200623_2"):
            DidUpdateFailedOccurred = DoUpdate_200623_2();
            break;
        case ("200623_3"):
            DidUpdateFailedOccurred = DoUpdate_200623_3();
            break;
        case ("200623_4"):
            DidUpdateFailedOccurred = DoUpdate_200623_4();
            break;
        case ("200623_5"):
            DidUpdateFailedOccurred = DoUpdate_200623_5();
            break;
        case ("200623_6"):
            DidUpdateFailedOccurred = DoUpdate_200623_6();
            break;
        case ("200623_8"):
            DidUpdateFailedOccurred = DoUpdate_200623_8();
            break;
        case ("200629_1"):
            DidUpdateFailedOccurred = DoUpdate_200629_1();
            break;
        case ("200629_2"):
            DidUpdateFailedOccurred = DoUpdate_200629_2();
            break;
        case ("200629_3"):
            DidUpdateFailedOccurred = DoUpdate_200629_3();
            break;
        case ("200629_4"):
            DidUpdateFailedOccurred = DoUpdate_200629_4();
            break;
        case ("200701_1"):
            DidUpdateFailedOccurred = DoUpdate_200701_1();
            break;
        case ("200706_1"):
            DidUpdateFailedOccurred = DoUpdate_200706_1();
            break;
        case ("200706_2"):
            DidUpdateFailedOccurred = DoUpdate_200706_2();
            break;
        case ("200706_3"):
            DidUpdateFailedOccurred = DoUpdate_200706_3();
            break;
        case ("200706_4"):
            DidUpdateFailedOccurred = DoUpdate_200706_4();
            break;
        case ("200706_5"):
            DidUpdateFailedOccurred = DoUpdate_200706_5();
            break;
        case ("200706_6"):
            DidUpdateFailedOccurred = DoUpdate_200706_6();
            break;
        case ("200713_1"):
            DidUpdateFailedOccurred = DoUpdate_200713_1();
            break;
        case ("200713_2"):
            DidUpdateFailedOccurred = DoUpdate_200713_2();
            break;
        case ("200713_3"):
            DidUpdateFailedOccurred = DoUpdate_200713_3();
            break;
        case ("200713_4"):
            DidUpdateFailedOccurred = DoUpdate_200713_4();
            break;
        case ("200713_5"):
            DidUpdateFailedOccurred = DoUpdate_200713_5();
            break;
        case ("200713_6"):
            DidUpdateFailedOccurred = DoUpdate_200713_6();
            break;
        case ("200713_7"):
            DidUpdateFailedOccurred = DoUpdate_200713_7();
            break;
        case ("200717_1"):
            DidUpdateFailedOccurred = DoUpdate_200717_1();
            break;
        case ("200722_1"):
            DidUpdateFailedOccurred = DoUpdate_200722_1();
            break;
        case ("200722_2"):
            DidUpdateFailedOccurred = DoUpdate_200722_2();
            break;
        case ("200722_3"):
            DidUpdateFailedOccurred = DoUpdate_200722_3();
            break;
        case ("200722_4"):
            DidUpdateFailedOccurred = DoUpdate_200722_4();
            break;
        case ("200722_5"):
            DidUpdateFailedOccurred = DoUpdate_200722_5();
            break;
        case ("200722_6"):
            DidUpdateFailedOccurred = DoUpdate_200722_6();
            break;
        case ("200724_1"):
            DidUpdateFailedOccurred = DoUpdate_200724_1();
            break;
        case ("200724_2"):
            DidUpdateFailedOccurred = DoUpdate_200724_2();
            break;
        case ("200730_2"):
            DidUpdateFailedOccurred = DoUpdate_200730_2();
            break;
        case ("200730_3"):
            DidUpdateFailedOccurred = DoUpdate_200730_3();
            break;
        case ("200730_4"):
            DidUpdateFailedOccurred = DoUpdate_200730_4();
            break;
        case ("200730_5"):
            DidUpdateFailedOccurred = DoUpdate_200730_5();
            break;
        case ("200730_6"):
            DidUpdateFailedOccurred = DoUpdate_200730_6();
            break;
        case ("200730_7"):
            DidUpdateFailedOccurred = DoUpdate_200730_7();
            break;
        case ("200730_8"):
            DidUpdateFailedOccurred = DoUpdate_200730_8();
            break;
        case ("200730_9"):
            DidUpdateFailedOccurred = DoUpdate_200730_9();
            break;
        case ("200730_10"):
            DidUpdateFailedOccurred = DoUpdate_200730_10();
            break;
        case ("200730_11"):
            DidUpdateFailedOccurred = DoUpdate_200730_11();
            break;
        case ("200730_12"):
            DidUpdateFailedOccurred = DoUpdate_200730_12();
            break;
        case ("200730_13"):
            DidUpdateFailedOccurred = DoUpdate_200730_13();
            break;
        case ("200730_14"):
            DidUpdateFailedOccurred = DoUpdate_200730_14();
            break;
        case ("200730_15"):
            DidUpdateFailedOccurred = DoUpdate_200730_15();
            break;
        case ("200730_16"):
            DidUpdateFailedOccurred = DoUpdate_200730_16();
            break;
        case ("200731_1"):
            DidUpdateFailedOccurred = DoUpdate_200731_1();
            break;
        case ("200806_1"):
            DidUpdateFailedOccurred = DoUpdate_200806_1();
            break;
        case ("200806_2"):
            DidUpdateFailedOccurred = DoUpdate_200806_2();
            break;
        case ("200806_3"):
            DidUpdateFailedOccurred = DoUpdate_200806_3();
            break;
        case ("200806_4"):
            DidUpdateFailedOccurred = DoUpdate_200806_4();
            break;
        case ("200806_5"):
            DidUpdateFailedOccurred = DoUpdate_200806_5();
            break;
        case ("200811_1"):
            DidUpdateFailedOccurred = DoUpdate_200811_1();
            break;
        case ("200814_1"):
            DidUpdateFailedOccurred = DoUpdate_200814_1();
            break;
        case ("200821_1"):
            DidUpdateFailedOccurred = DoUpdate_200821_1();
            break;
        case ("200821_2"):
            DidUpdateFailedOccurred = DoUpdate_200821_2();
            break;
        case ("200821_3"):
            DidUpdateFailedOccurred = DoUpdate_200821_3();
            break;
        case ("200821_4"):
            DidUpdateFailedOccurred = DoUpdate_200821_4();
            break;
        case ("200821_5"):
            DidUpdateFailedOccurred = DoUpdate_200821_5();
            break;
        case ("200821_6"):
            DidUpdateFailedOccurred = DoUpdate_200821_6();
            break;
        case ("200821_7"):
            DidUpdateFailedOccurred = DoUpdate_200821_7();
            break;
        case ("200824_1"):
            DidUpdateFailedOccurred = DoUpdate_200824_1();
            break;
        case ("200824_2"):
            DidUpdateFailedOccurred = DoUpdate_200824_2();
            break;
        case ("200824_3"):
            DidUpdateFailedOccurred = DoUpdate_200824_3();
            break;
        case ("200827_1"):
            DidUpdateFailedOccurred = DoUpdate_200827_1();
            break;
        case ("200827_2"):
            DidUpdateFailedOccurred = DoUpdate_200827_2();
            break;
        case ("200827_3"):
            DidUpdateFailedOccurred = DoUpdate_200827_3();
            break;
        case ("200827_4"):
            DidUpdateFailedOccurred = DoUpdate_200827_4();
            break;
        case ("200827_5"):
            DidUpdateFailedOccurred = DoUpdate_200827_5();
            break;
        // The order of case labels has no effect on which case runs: "200903_2" listed before
        // "200831_1" is selected only by an exact name match. New cases can go anywhere in the
        // switch, as long as the label text is unique.
        case ("200903_2"):
            DidUpdateFailedOccurred = DoUpdate_200903_2();
            break;
        case ("200903_1"):
            DidUpdateFailedOccurred = DoUpdate_200903_1();
            break;
        case ("200902_2"):
            DidUpdateFailedOccurred = DoUpdate_200902_2();
            break;
        case ("200902_1"):
            DidUpdateFailedOccurred = DoUpdate_200902_1();
            break;
        case ("200831_1"):
            DidUpdateFailedOccurred = DoUpdate_200831_1();
            break;
        case ("200907_1"):
            DidUpdateFailedOccurred = DoUpdate_200907_1();
            break;
        case ("200907_2"):
            DidUpdateFailedOccurred = DoUpdate_200907_2();
            break;
        case ("200907_3"):
            DidUpdateFailedOccurred = DoUpdate_200907_3();
            break;
        case ("200909_1"):
            DidUpdateFailedOccurred = DoUpdate_200909_1();
            break;
        case ("200909_2"):
            DidUpdateFailedOccurred = DoUpdate_200909_2();
            break;
        case ("200909_3"):
            DidUpdateFailedOccurred = DoUpdate_200909_3();
            break;
        case ("200909_4"):
            DidUpdateFailedOccurred = DoUpdate_200909_4();
            break;
        case ("200909_5"):
            DidUpdateFailedOccurred = DoUpdate_200909_5();
            break;
        case ("200909_6"):
            DidUpdateFailedOccurred = DoUpdate_200909_6();
            break;
        case ("200910_1"):
            DidUpdateFailedOccurred = DoUpdate_200910_1();
            break;
        case ("200910_2"):
            DidUpdateFailedOccurred = DoUpdate_200910_2();
            break;
        case ("200911_1"):
            DidUpdateFailedOccurred = DoUpdate_200911_1();
            break;
        case ("200911_2"):
            DidUpdateFailedOccurred = DoUpdate_200911_2();
            break;
        case ("200914_1"):
            DidUpdateFailedOccurred = DoUpdate_200914_1();
            break;
        case ("200914_2"):
            DidUpdateFailedOccurred = DoUpdate_200914_2();
            break;
        case ("200914_3"):
            DidUpdateFailedOccurred = DoUpdate_200914_3();
            break;
        case ("200914_4"):
            DidUpdateFailedOccurred = DoUpdate_200914_4();
            break;
        case ("200917_1"):
            DidUpdateFailedOccurred = DoUpdate_200917_1();
            break;
        case ("200917_2"):
            DidUpdateFailedOccurred = DoUpdate_200917_2();
            break;
        case ("200917_3"):
            DidUpdateFailedOccurred = DoUpdate_200917_3();
            break;
        case ("200917_4"):
            DidUpdateFailedOccurred = DoUpdate_200917_4();
            break;
        case ("200921_1"):
            DidUpdateFailedOccurred = DoUpdate_200921_1();
            break;
        case ("200925_1"):
            DidUpdateFailedOccurred = DoUpdate_200925_1();
            break;
        case ("200925_2"):
            DidUpdateFailedOccurred = DoUpdate_200925_2();
            break;
        case ("200925_3"):
            DidUpdateFailedOccurred = DoUpdate_200925_3();
            break;
        case ("200925_4"):
            DidUpdateFailedOccurred = DoUpdate_200925_4();
            break;
        case ("201005_1"):
            DidUpdateFailedOccurred = DoUpdate_201005_1();
            break;
        case ("201008_1"):
            DidUpdateFailedOccurred = DoUpdate_201008_1();
            break;
        case ("201008_2"):
            DidUpdateFailedOccurred = DoUpdate_201008_2();
            break;
        case ("201008_3"):
            DidUpdateFailedOccurred = DoUpdate_201008_3();
            break;
        case ("201008_4"):
            DidUpdateFailedOccurred = DoUpdate_201008_4();
            break;
        case ("201019_1"):
            DidUpdateFailedOccurred = DoUpdate_201019_1();
            break;
        case ("201019_2"):
            DidUpdateFailedOccurred = DoUpdate_201019_2();
            break;
        case ("201019_3"):
            DidUpdateFailedOccurred = DoUpdate_201019_3();
            break;
        case ("201021_1"):
            DidUpdateFailedOccurred = DoUpdate_201021_1();
            break;
        case ("201021_2"):
            DidUpdateFailedOccurred = DoUpdate_201021_2();
            break;
        case ("201021_3"):
            DidUpdateFailedOccurred = DoUpdate_201021_3();
            break;
        case ("201021_4"):
            DidUpdateFailedOccurred = DoUpdate_201021_4();
            break;
        case ("201027_1"):
            DidUpdateFailedOccurred = DoUpdate_201027_1();
            break;
        case ("201027_2"):
            DidUpdateFailedOccurred = DoUpdate_201027_2();
            break;
        case ("201027_3"):
            DidUpdateFailedOccurred = DoUpdate_201027_3();
            break;
        case ("201027_4"):
            DidUpdateFailedOccurred = DoUpdate_201027_4();
            break;
        case ("201027_5"):
            DidUpdateFailedOccurred = DoUpdate_201027_5();
            break;
        case ("201029_1"):
            DidUpdateFailedOccurred = DoUpdate_201029_1();
            break;
        case ("201029_2"):
            DidUpdateFailedOccurred = DoUpdate_201029_2();
            break;
        case ("201106_1"):
            DidUpdateFailedOccurred = DoUpdate_201106_1();
            break;
        case ("201106_2"):
            DidUpdateFailedOccurred = DoUpdate_201106_2();
            break;
        case ("201106_3"):
            DidUpdateFailedOccurred = DoUpdate_201106_3();
            break;
        case ("201106_4"):
            DidUpdateFailedOccurred = DoUpdate_201106_4();
            break;
        case ("201106_5"):
            DidUpdateFailedOccurred = DoUpdate_201106_5();
            break;
        case ("201106_6"):
            DidUpdateFailedOccurred = DoUpdate_201106_6();
            break;
        case ("201106_7"):
            DidUpdateFailedOccurred = DoUpdate_201106_7();
            break;
        case ("201106_8"):
            DidUpdateFailedOccurred = DoUpdate_201106_8();
            break;
        case ("201110_1"):
            DidUpdateFailedOccurred = DoUpdate_201110_1();
            break;
        case ("201113_1"):
            DidUpdateFailedOccurred = DoUpdate_201113_1();
            break;
        case ("201113_2"):
            DidUpdateFailedOccurred = DoUpdate_201113_2();
            break;
        case ("201113_3"):
            DidUpdateFailedOccurred = DoUpdate_201113_3();
            break;
        case ("201113_4"):
            DidUpdateFailedOccurred = DoUpdate_201113_4();
            break;
        case ("201113_5"):
            DidUpdateFailedOccurred = DoUpdate_201113_5();
            break;
        case ("201119_1"):
            DidUpdateFailedOccurred = DoUpdate_201119_1();
            break;
        case ("201203_1"):
            DidUpdateFailedOccurred = DoUpdate_201203_1();
            break;
        case ("201203_2"):
            DidUpdateFailedOccurred = DoUpdate_201203_2();
            break;
        case ("201204_1"):
            DidUpdateFailedOccurred = DoUpdate_201204_1();
            break;
        case ("201209_1"):
            DidUpdateFailedOccurred = DoUpdate_201209_1();
            break;
        case ("201209_2"):
            DidUpdateFailedOccurred = DoUpdate_201209_2();
            break;
        case ("201209_3"):
            DidUpdateFailedOccurred = DoUpdate_201209_3();
            break;
        case ("201209_4"):
            DidUpdateFailedOccurred = DoUpdate_201209_4();
            break;
        case ("201209_5"):
            DidUpdateFailedOccurred = DoUpdate_201209_5();
            break;
        case ("201209_6"):
            DidUpdateFailedOccurred = DoUpdate_201209_6();
            break;
        case ("201209_7"):
            DidUpdateFailedOccurred = DoUpdate_201209_7();
            break;
        case ("201217_1"):
            DidUpdateFailedOccurred = DoUpdate_201217_1();
            break;
        case ("201217_2"):
            DidUpdateFailedOccurred = DoUpdate_201217_2();
            break;
        case ("201217_3"):
            DidUpdateFailedOccurred = DoUpdate_201217_3();
            break;
        case ("201217_4"):
            DidUpdateFailedOccurred = DoUpdate_201217_4();
            break;
        case ("201217_5"):
            DidUpdateFailedOccurred = DoUpdate_201217_5();
            break;
        case ("201217_6"):
            DidUpdateFailedOccurred = DoUpdate_201217_6();
            break;
        case ("201217_7"):
            DidUpdateFailedOccurred = DoUpdate_201217_7();
            break;
        case ("210105_1"):
            DidUpdateFailedOccurred = DoUpdate_210105_1();
            break;
        case ("210106_1"):
            DidUpdateFailedOccurred = DoUpdate_210106_1();
            break;
        case ("210106_2"):
            DidUpdateFailedOccurred = DoUpdate_210106_2();
            break;
        case ("210106_3"):
            DidUpdateFailedOccurred = DoUpdate_210106_3();
            break;
        case ("210106_4"):
            DidUpdateFailedOccurred = DoUpdate_210106_4();
            break;
        case ("210111_1"):
            DidUpdateFailedOccurred = DoUpdate_210111_1();
            break;
        case ("210111_2"):
            DidUpdateFailedOccurred = DoUpdate_210111_2();
            break;
        case ("210114_1"):
            DidUpdateFailedOccurred = DoUpdate_210114_1();
            break;
        case ("210114_2"):
            DidUpdateFailedOccurred = DoUpdate_210114_2();
            break;
        case ("210114_3"):
            DidUpdateFailedOccurred = DoUpdate_210114_3();
            break;
        case ("210115_1"):
            DidUpdateFailedOccurred = DoUpdate_210115_1();
            break;
        case ("210115_2"):
            DidUpdateFailedOccurred = DoUpdate_210115_2();
            break;
        case ("210119_1"):
            DidUpdateFailedOccurred = DoUpdate_210119_1();
            break;
        case ("210119_2"):
            DidUpdateFailedOccurred = DoUpdate_210119_2();
            break;
        case ("210121_1"):
            DidUpdateFailedOccurred = DoUpdate_210121_1();
            break;
        case ("210121_2"):
            DidUpdateFailedOccurred = DoUpdate_210121_2();
            break;
        case ("210121_3"):
            DidUpdateFailedOccurred = DoUpdate_210121_3();
            break;
        case ("210121_4"):
            DidUpdateFailedOccurred = DoUpdate_210121_4();
            break;
        case ("210121_5"):
            DidUpdateFailedOccurred = DoUpdate_210121_5();
            break;
        case ("210121_6"):
            DidUpdateFailedOccurred = DoUpdate_210121_6();
            break;
        case ("210127_1"):
            DidUpdateFailedOccurred = DoUpdate_210127_1();
            break;
        case ("210127_2"):
            DidUpdateFailedOccurred = DoUpdate_210127_2();
            break;
        case ("210127_3"):
            DidUpdateFailedOccurred = DoUpdate_210127_3();
            break;
        case ("210128_1"):
            DidUpdateFailedOccurred = DoUpdate_210128_1();
            break;
        case ("210201_1"):
            DidUpdateFailedOccurred = DoUpdate_210201_1();
            break;
        case ("210201_2"):
            DidUpdateFailedOccurred = DoUpdate_210201_2();
            break;
        case ("210203_1"):
            DidUpdateFailedOccurred = DoUpdate_210203_1();
            break;
        case ("210203_2"):
            DidUpdateFailedOccurred = DoUpdate_210203_2();
            break;
        case ("210205_1"):
            DidUpdateFailedOccurred = DoUpdate_210205_1();
            break;
        case ("210205_2"):
            DidUpdateFailedOccurred = DoUpdate_210205_2();
            break;
        case ("210205_3"):
            DidUpdateFailedOccurred = DoUpdate_210205_3();
            break;
        case ("210210_1"):
            DidUpdateFailedOccurred = DoUpdate_210210_1();
            break;
        case ("210210_2"):
            DidUpdateFailedOccurred = DoUpdate_210210_2();
            break;
        case ("210210_3"):
            DidUpdateFailedOccurred = DoUpdate_210210_3();
            break;
        case ("210210_4"):
            DidUpdateFailedOccurred = DoUpdate_210210_4();
            break;
        case ("210216_1"):
            DidUpdateFailedOccurred = DoUpdate_210216_1();
            break;
        case ("210217_1"):
            DidUpdateFailedOccurred = DoUpdate_210217_1();
            break;
        case ("210217_2"):
            DidUpdateFailedOccurred = DoUpdate_210217_2();
            break;
        case ("210217_3"):
            DidUpdateFailedOccurred = DoUpdate_210217_3();
            break;
        case ("210224_1"):
            DidUpdateFailedOccurred = DoUpdate_210224_1();
            break;
        case ("210224_2"):
            DidUpdateFailedOccurred = DoUpdate_210224_2();
            break;
        case ("210224_3"):
            DidUpdateFailedOccurred = DoUpdate_210224_3();
            break;
        case ("210224_4"):
            DidUpdateFailedOccurred = DoUpdate_210224_4();
            break;
        case ("210224_5"):
            DidUpdateFailedOccurred = DoUpdate_210224_5();
            break;
        case ("210224_6"):
            DidUpdateFailedOccurred = DoUpdate_210224_6();
            break;
        case ("210224_7"):
            DidUpdateFailedOccurred = DoUpdate_210224_7();
            break;
        case ("210224_8"):
            DidUpdateFailedOccurred = DoUpdate_210224_8();
            break;
        case ("210224_9"):
            DidUpdateFailedOccurred = DoUpdate_210224_9();
            break;
        case ("210224_10"):
            DidUpdateFailedOccurred = DoUpdate_210224_10();
            break;
        case ("210224_11"):
            DidUpdateFailedOccurred = DoUpdate_210224_11();
            break;
        case ("210224_12"):
            DidUpdateFailedOccurred = DoUpdate_210224_12();
            break;
        case ("210224_13"):
            DidUpdateFailedOccurred = DoUpdate_210224_13();
            break;
        case ("210224_14"):
            DidUpdateFailedOccurred = DoUpdate_210224_14();
            break;
        case ("210224_15"):
            DidUpdateFailedOccurred = DoUpdate_210224_15();
            break;
        case ("210224_16"):
            DidUpdateFailedOccurred = DoUpdate_210224_16();
            break;
        case ("210224_17"):
            DidUpdateFailedOccurred = DoUpdate_210224_17();
            break;
        case ("210224_18"):
            DidUpdateFailedOccurred = DoUpdate_210224_18();
            break;
        case ("210224_19"):
            DidUpdateFailedOccurred = DoUpdate_210224_19();
            break;
        case ("210224_20"):
            DidUpdateFailedOccurred = DoUpdate_210224_20();
            break;
        case ("210224_21"):
            DidUpdateFailedOccurred = DoUpdate_210224_21();
            break;
        case ("210224_22"):
            DidUpdateFailedOccurred = DoUpdate_210224_22();
            break;
        case ("210224_23"):
            DidUpdateFailedOccurred = DoUpdate_210224_23();
            break;
        case ("210224_24"):
            DidUpdateFailedOccurred = DoUpdate_210224_24();
            break;
        case ("210224_25"):
            DidUpdateFailedOccurred = DoUpdate_210224_25();
            break;
        case ("210224_26"):
            DidUpdateFailedOccurred = DoUpdate_210224_26();
            break;
        case ("210224_27"):
            DidUpdateFailedOccurred = DoUpdate_210224_27();
            break;
        case ("210224_28"):
            DidUpdateFailedOccurred = DoUpdate_210224_28();
            break;
        case ("210224_29"):
            DidUpdateFailedOccurred = DoUpdate_210224_29();
            break;
        // The part after the underscore is matched as text, not as a number in a range. Here only
        // "210224_50" itself selects this case, and a name such as "210224_30" would reach
        // default.
        case ("210224_50"):
            DidUpdateFailedOccurred = DoUpdate_210224_50();
            break;
        // These labels appear after the "210224_" group, which changes nothing at run time,
        // because the switch selects by exact equality, not by position.
        case ("210223_1"):
            DidUpdateFailedOccurred = DoUpdate_210223_1();
            break;
        case ("210223_2"):
            DidUpdateFailedOccurred = DoUpdate_210223_2();
            break;
        case ("210309_1"):
            DidUpdateFailedOccurred = DoUpdate_210309_1();
            break;
        case ("210309_2"):
            DidUpdateFailedOccurred = DoUpdate_210309_2();
            break;
        case ("210309_3"):
            DidUpdateFailedOccurred = DoUpdate_210309_3();
            break;
        case ("210309_4"):
            DidUpdateFailedOccurred = DoUpdate_210309_4();
            break;
        case ("210309_5"):
            DidUpdateFailedOccurred = DoUpdate_210309_5();
            break;
        case ("210309_6"):
            DidUpdateFailedOccurred = DoUpdate_210309_6();
            break;
        case ("210309_7"):
            DidUpdateFailedOccurred = DoUpdate_210309_7();
            break;
        case ("210309_8"):
            DidUpdateFailedOccurred = DoUpdate_210309_8();
            break;
        case ("210311_1"):
            DidUpdateFailedOccurred = DoUpdate_210311_1();
            break;
        case ("210311_2"):
            DidUpdateFailedOccurred = DoUpdate_210311_2();
            break;
        case ("210311_3"):
            DidUpdateFailedOccurred = DoUpdate_210311_3();
            break;
        case ("210312_1"):
            DidUpdateFailedOccurred = DoUpdate_210312_1();
            break;
        case ("210316_1"):
            DidUpdateFailedOccurred = DoUpdate_210316_1();
            break;
        case ("210316_2"):
            DidUpdateFailedOccurred = DoUpdate_210316_2();
            break;
        case ("210316_3"):
            DidUpdateFailedOccurred = DoUpdate_210316_3();
            break;
        case ("210316_4"):
            DidUpdateFailedOccurred = DoUpdate_210316_4();
            break;
        case ("210316_5"):
            DidUpdateFailedOccurred = DoUpdate_210316_5();
            break;
        case ("210322_1"):
            DidUpdateFailedOccurred = DoUpdate_210322_1();
            break;
        case ("210329_1"):
            DidUpdateFailedOccurred = DoUpdate_210329_1();
            break;
        case ("210331_1"):
            DidUpdateFailedOccurred = DoUpdate_210331_1();
            break;
        case ("210406_1"):
            DidUpdateFailedOccurred = DoUpdate_210406_1();
            break;
        case ("210406_2"):
            DidUpdateFailedOccurred = DoUpdate_210406_2();
            break;
        case ("210406_3"):
            DidUpdateFailedOccurred = DoUpdate_210406_3();
            break;
        case ("210406_4"):
            DidUpdateFailedOccurred = DoUpdate_210406_4();
            break;
        case ("210414_1"):
            DidUpdateFailedOccurred = DoUpdate_210414_1();
            break;
        case ("210414_3"):
            DidUpdateFailedOccurred = DoUpdate_210414_3();
            break;
        case ("210414_8"):
            DidUpdateFailedOccurred = DoUpdate_210414_8();
            break;
        case ("210414_9"):
            DidUpdateFailedOccurred = DoUpdate_210414_9();
            break;
        case ("210414_10"):
            DidUpdateFailedOccurred = DoUpdate_210414_10();
            break;
        case ("210414_11"):
            DidUpdateFailedOccurred = DoUpdate_210414_11();
            break;
        case ("210415_1"):
            DidUpdateFailedOccurred = DoUpdate_210415_1();
            break;
        case ("210415_2"):
            DidUpdateFailedOccurred = DoUpdate_210415_2();
            break;
        case ("210415_3"):
            DidUpdateFailedOccurred = DoUpdate_210415_3();
            break;
        case ("210420_1"):
            DidUpdateFailedOccurred = DoUpdate_210420_1();
            break;
        case ("210422_1"):
            DidUpdateFailedOccurred = DoUpdate_210422_1();
            break;
        case ("210422_2"):
            DidUpdateFailedOccurred = DoUpdate_210422_2();
            break;
        case ("210426_1"):
            DidUpdateFailedOccurred = DoUpdate_210426_1();
            break;
        case ("210426_2"):
            DidUpdateFailedOccurred = DoUpdate_210426_2();
            break;
        case ("210428_1"):
            DidUpdateFailedOccurred = DoUpdate_210428_1();
            break;
        case ("210428_2"):
            DidUpdateFailedOccurred = DoUpdate_210428_2();
            break;
        case ("210428_3"):
            DidUpdateFailedOccurred = DoUpdate_210428_3();
            break;
        case ("210429_1"):
            DidUpdateFailedOccurred = DoUpdate_210429_1();
            break;
        case ("210429_2"):
            DidUpdateFailedOccurred = DoUpdate_210429_2();
            break;
        case ("210430_1"):
            DidUpdateFailedOccurred = DoUpdate_210430_1();
            break;
        case ("210505_1"):
            DidUpdateFailedOccurred = DoUpdate_210505_1();
            break;
        case ("210505_2"):
            DidUpdateFailedOccurred = DoUpdate_210505_2();
            break;
        case ("210505_3"):
            DidUpdateFailedOccurred = DoUpdate_210505_3();
            break;
        case ("210506_1"):
            DidUpdateFailedOccurred = DoUpdate_210506_1();
            break;
        case ("210510_1"):
            DidUpdateFailedOccurred = DoUpdate_210510_1();
            break;
        case ("210510_2"):
            DidUpdateFailedOccurred = DoUpdate_210510_2();
            break;
        case ("210510_3"):
            DidUpdateFailedOccurred = DoUpdate_210510_3();
            break;
        case ("210510_4"):
            DidUpdateFailedOccurred = DoUpdate_210510_4();
            break;
        case ("210512_1"):
            DidUpdateFailedOccurred = DoUpdate_210512_1();
            break;
        case ("210512_2"):
            DidUpdateFailedOccurred = DoUpdate_210512_2();
            break;
        case ("210512_3"):
            DidUpdateFailedOccurred = DoUpdate_210512_3();
            break;
        case ("210512_4"):
            DidUpdateFailedOccurred = DoUpdate_210512_4();
            break;
        case ("210513_1"):
            DidUpdateFailedOccurred = DoUpdate_210513_1();
            break;
        case ("210514_1"):
            DidUpdateFailedOccurred = DoUpdate_210514_1();
            break;
        case ("210514_2"):
            DidUpdateFailedOccurred = DoUpdate_210514_2();
            break;
        case ("210514_3"):
            DidUpdateFailedOccurred = DoUpdate_210514_3();
            break;
        case ("210518_1"):
            DidUpdateFailedOccurred = DoUpdate_210518_1();
            break;
        case ("210518_2"):
            DidUpdateFailedOccurred = DoUpdate_210518_2();
            break;
        case ("210518_3"):
            DidUpdateFailedOccurred = DoUpdate_210518_3();
            break;
        case ("210518_4"):
            DidUpdateFailedOccurred = DoUpdate_210518_4();
            break;
        case ("210518_5"):
            DidUpdateFailedOccurred = DoUpdate_210518_5();
            break;
        case ("210518_6"):
            DidUpdateFailedOccurred = DoUpdate_210518_6();
            break;
        case ("210518_7"):
            DidUpdateFailedOccurred = DoUpdate_210518_7();
            break;
        case ("210518_8"):
            DidUpdateFailedOccurred = DoUpdate_210518_8();
            break;
        case ("210520_1"):
            DidUpdateFailedOccurred = DoUpdate_210520_1();
            break;
        case ("210521_1"):
            DidUpdateFailedOccurred = DoUpdate_210521_1();
            break;
        case ("210525_1"):
            DidUpdateFailedOccurred = DoUpdate_210525_1();
            break;
        case ("210525_2"):
            DidUpdateFailedOccurred = DoUpdate_210525_2();
            break;
        case ("210527_1"):
            DidUpdateFailedOccurred = DoUpdate_210527_1();
            break;
        case ("210527_10"):
            DidUpdateFailedOccurred = DoUpdate_210527_10();
            break;
        case ("210528_2"):
            DidUpdateFailedOccurred = DoUpdate_210528_2();
            break;
        case ("210528_3"):
            DidUpdateFailedOccurred = DoUpdate_210528_3();
            break;
        case ("210528_4"):
            DidUpdateFailedOccurred = DoUpdate_210528_4();
            break;
        case ("210528_5"):
            DidUpdateFailedOccurred = DoUpdate_210528_5();
            break;
        case ("210528_6"):
            DidUpdateFailedOccurred = DoUpdate_210528_6();
            break;
        case ("210602_1"):
            DidUpdateFailedOccurred = DoUpdate_210602_1();
            break;
        case ("210602_2"):
            DidUpdateFailedOccurred = DoUpdate_210602_2();
            break;
        case ("210602_3"):
            DidUpdateFailedOccurred = DoUpdate_210602_3();
            break;
        case ("210602_4"):
            DidUpdateFailedOccurred = DoUpdate_210602_4();
            break;
        case ("210602_9"):
            DidUpdateFailedOccurred = DoUpdate_210602_9();
            break;
        case ("210602_10"):
            DidUpdateFailedOccurred = DoUpdate_210602_10();
            break;
        case ("210606_1"):
            DidUpdateFailedOccurred = DoUpdate_210606_1();
            break;
        case ("210623_1"):
            DidUpdateFailedOccurred = DoUpdate_210623_1();
            break;
        case ("210623_4"):
            DidUpdateFailedOccurred = DoUpdate_210623_4();
            break;
        case ("210623_5"):
            DidUpdateFailedOccurred = DoUpdate_210623_5();
            break;
        case ("210623_6"):
            DidUpdateFailedOccurred = DoUpdate_210623_6();
            break;
        case ("210623_7"):
            DidUpdateFailedOccurred = DoUpdate_210623_7();
            break;
        case ("210623_8"):
            DidUpdateFailedOccurred = DoUpdate_210623_8();
            break;
        case ("210623_9"):
            DidUpdateFailedOccurred = DoUpdate_210623_9();
            break;
        case ("210625_1"):
            DidUpdateFailedOccurred = DoUpdate_210625_1();
            break;
        case ("210630_1"):
            DidUpdateFailedOccurred = DoUpdate_210630_1();
            break;
        case ("210705_1"):
            DidUpdateFailedOccurred = DoUpdate_210705_1();
            break;
        case ("210705_2"):
            DidUpdateFailedOccurred = DoUpdate_210705_2();
            break;
        case ("210705_3"):
            DidUpdateFailedOccurred = DoUpdate_210705_3();
            break;
        case ("210705_4"):
            DidUpdateFailedOccurred = DoUpdate_210705_4();
            break;
        case ("210705_5"):
            DidUpdateFailedOccurred = DoUpdate_210705_5();
            break;
        case ("210705_6"):
            DidUpdateFailedOccurred = DoUpdate_210705_6();
            break;
        case ("210705_7"):
            DidUpdateFailedOccurred = DoUpdate_210705_7();
            break;
        case ("210705_8"):
            DidUpdateFailedOccurred = DoUpdate_210705_8();
            break;
        case ("210705_9"):
            DidUpdateFailedOccurred = DoUpdate_210705_9();
            break;
        case ("210708_1"):
            DidUpdateFailedOccurred = DoUpdate_210708_1();
            break;
        case ("210713_1"):
            DidUpdateFailedOccurred = DoUpdate_210713_1();
            break;
        case ("210713_2"):
            DidUpdateFailedOccurred = DoUpdate_210713_2();
            break;
        case ("210713_3"):
            DidUpdateFailedOccurred = DoUpdate_210713_3();
            break;
        case ("210713_4"):
            DidUpdateFailedOccurred = DoUpdate_210713_4();
            break;
        case ("210713_5"):
            DidUpdateFailedOccurred = DoUpdate_210713_5();
            break;
        case ("210713_7"):
            DidUpdateFailedOccurred = DoUpdate_210713_7();
            break;
        case ("210713_8"):
            DidUpdateFailedOccurred = DoUpdate_210713_8();
            break;
        case ("210713_9"):
            DidUpdateFailedOccurred = DoUpdate_210713_9();
            break;
        case ("210715_1"):
            DidUpdateFailedOccurred = DoUpdate_210715_1();
            break;
        case ("210715_2"):
            DidUpdateFailedOccurred = DoUpdate_210715_2();
            break;
        case ("210715_3"):
            DidUpdateFailedOccurred = DoUpdate_210715_3();
            break;
        case ("210715_4"):
            DidUpdateFailedOccurred = DoUpdate_210715_4();
            break;
        case ("210715_5"):
            DidUpdateFailedOccurred = DoUpdate_210715_5();
            break;
        case ("210715_6"):
            DidUpdateFailedOccurred = DoUpdate_210715_6();
            break;
        case ("210716_1"):
            DidUpdateFailedOccurred = DoUpdate_210716_1();
            break;
        case ("210716_2"):
            DidUpdateFailedOccurred = DoUpdate_210716_2();
            break;
        case ("210716_3"):
            DidUpdateFailedOccurred = DoUpdate_210716_3();
            break;
        case ("210720_1"):
            DidUpdateFailedOccurred = DoUpdate_210720_1();
            break;
        case ("210720_2"):
            DidUpdateFailedOccurred = DoUpdate_210720_2();
            break;
        case ("210720_3"):
            DidUpdateFailedOccurred = DoUpdate_210720_3();
            break;
        case ("210720_4"):
            DidUpdateFailedOccurred = DoUpdate_210720_4();
            break;
        case ("210720_5"):
            DidUpdateFailedOccurred = DoUpdate_210720_5();
            break;
        case ("210720_6"):
            DidUpdateFailedOccurred = DoUpdate_210720_6();
            break;
        case ("210720_7"):
            DidUpdateFailedOccurred = DoUpdate_210720_7();
            break;
        case ("210720_8"):
            DidUpdateFailedOccurred = DoUpdate_210720_8();
            break;
        case ("210720_9"):
            DidUpdateFailedOccurred = DoUpdate_210720_9();
            break;
        case ("210720_10"):
            DidUpdateFailedOccurred = DoUpdate_210720_10();
            break;
        case ("210720_11"):
            DidUpdateFailedOccurred = DoUpdate_210720_11();
            break;
        case ("210720_12"):
            DidUpdateFailedOccurred = DoUpdate_210720_12();
            break;
        case ("210720_13"):
            DidUpdateFailedOccurred = DoUpdate_210720_13();
            break;
        case ("210720_14"):
            DidUpdateFailedOccurred = DoUpdate_210720_14();
            break;
        case ("210720_15"):
            DidUpdateFailedOccurred = DoUpdate_210720_15();
            break;
        case ("210720_16"):
            DidUpdateFailedOccurred = DoUpdate_210720_16();
            break;
        case ("210720_17"):
            DidUpdateFailedOccurred = DoUpdate_210720_17();
            break;
        case ("210720_18"):
            DidUpdateFailedOccurred = DoUpdate_210720_18();
            break;
        case ("210720_19"):
            DidUpdateFailedOccurred = DoUpdate_210720_19();
            break;
        case ("210720_20"):
            DidUpdateFailedOccurred = DoUpdate_210720_20();
            break;
        case ("210720_21"):
            DidUpdateFailedOccurred = DoUpdate_210720_21();
            break;
        case ("210720_22"):
            DidUpdateFailedOccurred = DoUpdate_210720_22();
            break;
        case ("210720_23"):
            DidUpdateFailedOccurred = DoUpdate_210720_23();
            break;
        case ("210720_24"):
            DidUpdateFailedOccurred = DoUpdate_210720_24();
            break;
        case ("210720_25"):
            DidUpdateFailedOccurred = DoUpdate_210720_25();
            break;
        case ("210720_26"):
            DidUpdateFailedOccurred = DoUpdate_210720_26();
            break;
        case ("210720_27"):
            DidUpdateFailedOccurred = DoUpdate_210720_27();
            break;
        case ("210722_1"):
            DidUpdateFailedOccurred = DoUpdate_210722_1();
            break;
        case ("210722_2"):
            DidUpdateFailedOccurred = DoUpdate_210722_2();
            break;
        case ("210723_1"):
            DidUpdateFailedOccurred = DoUpdate_210723_1();
            break;
        case ("210728_1"):
            DidUpdateFailedOccurred = DoUpdate_210728_1();
            break;
        case ("210729_1"):
            DidUpdateFailedOccurred = DoUpdate_210729_1();
            break;
        case ("210801_1"):
            DidUpdateFailedOccurred = DoUpdate_210801_1();
            break;
        case ("210801_2"):
            DidUpdateFailedOccurred = DoUpdate_210801_2();
            break;
        case ("210802_1"):
            DidUpdateFailedOccurred = DoUpdate_210802_1();
            break;
        case ("210802_2"):
            DidUpdateFailedOccurred = DoUpdate_210802_2();
            break;
        case ("210802_3"):
            DidUpdateFailedOccurred = DoUpdate_210802_3();
            break;
        case ("210803_1"):
            DidUpdateFailedOccurred = DoUpdate_210803_1();
            break;
        case ("210803_2"):
            DidUpdateFailedOccurred = DoUpdate_210803_2();
            break;
        case ("210803_3"):
            DidUpdateFailedOccurred = DoUpdate_210803_3();
            break;
        case ("210803_4"):
            DidUpdateFailedOccurred = DoUpdate_210803_4();
            break;
        case ("210803_5"):
            DidUpdateFailedOccurred = DoUpdate_210803_5();
            break;
        case ("210803_6"):
            DidUpdateFailedOccurred = DoUpdate_210803_6();
            break;
        case ("210803_7"):
            DidUpdateFailedOccurred = DoUpdate_210803_7();
            break;
        case ("210804_1"):
            DidUpdateFailedOccurred = DoUpdate_210804_1();
            break;
        case ("210805_1"):
            DidUpdateFailedOccurred = DoUpdate_210805_1();
            break;
        case ("210805_2"):
            DidUpdateFailedOccurred = DoUpdate_210805_2();
            break;
        case ("210810_1"):
            DidUpdateFailedOccurred = DoUpdate_210810_1();
            break;
        case ("210811_1"):
            DidUpdateFailedOccurred = DoUpdate_210811_1();
            break;
        case ("210812_3"):
            DidUpdateFailedOccurred = DoUpdate_210812_3();
            break;
        case ("210812_4"):
            DidUpdateFailedOccurred = DoUpdate_210812_4();
            break;
        case ("210812_6"):
            DidUpdateFailedOccurred = DoUpdate_210812_6();
            break;
        case ("210813_1"):
            DidUpdateFailedOccurred = DoUpdate_210813_1();
            break;
        case ("210813_3"):
            DidUpdateFailedOccurred = DoUpdate_210813_3();
            break;
        case ("210816_1"):
            DidUpdateFailedOccurred = DoUpdate_210816_1();
            break;
        case ("210817_1"):
            DidUpdateFailedOccurred = DoUpdate_210817_1();
            break;
        case ("210818_1"):
            DidUpdateFailedOccurred = DoUpdate_210818_1();
            break;
        case ("210818_2"):
            DidUpdateFailedOccurred = DoUpdate_210818_2();
            break;
        case ("210818_3"):
            DidUpdateFailedOccurred = DoUpdate_210818_3();
            break;
        case ("210819_1"):
            DidUpdateFailedOccurred = DoUpdate_210819_1();
            break;
        case ("210819_2"):
            DidUpdateFailedOccurred = DoUpdate_210819_2();
            break;
        // Placing the "210815_" group after later-looking keys does not affect dispatch. Each key
        // is compared independently against the update name.
        case ("210815_1"):
            DidUpdateFailedOccurred = DoUpdate_210815_1();
            break;
        case ("210815_2"):
            DidUpdateFailedOccurred = DoUpdate_210815_2();
            break;
        case ("210815_3"):
            DidUpdateFailedOccurred = DoUpdate_210815_3();
            break;
        case ("210815_4"):
            DidUpdateFailedOccurred = DoUpdate_210815_4();
            break;
        case ("210815_5"):
            DidUpdateFailedOccurred = DoUpdate_210815_5();
            break;
        case ("210815_6"):
            DidUpdateFailedOccurred = DoUpdate_210815_6();
            break;
        case ("210815_7"):
            DidUpdateFailedOccurred = DoUpdate_210815_7();
            break;
        case ("210815_8"):
            DidUpdateFailedOccurred = DoUpdate_210815_8();
            break;
        case ("210815_9"):
            DidUpdateFailedOccurred = DoUpdate_210815_9();
            break;
        case ("210815_10"):
            DidUpdateFailedOccurred = DoUpdate_210815_10();
            break;
        case ("210817_2"):
            DidUpdateFailedOccurred = DoUpdate_210817_2();
            break;
        case ("210823_1"):
            DidUpdateFailedOccurred = DoUpdate_210823_1();
            break;
        case ("210824_1"):
            DidUpdateFailedOccurred = DoUpdate_210824_1();
            break;
        case ("210824_2"):
            DidUpdateFailedOccurred = DoUpdate_210824_2();
            break;
        case ("210824_3"):
            DidUpdateFailedOccurred = DoUpdate_210824_3();
            break;
        case ("210825_1"):
            DidUpdateFailedOccurred = DoUpdate_210825_1();
            break;
        case ("210901_1"):
            DidUpdateFailedOccurred = DoUpdate_210901_1();
            break;
        case ("210902_1"):
            DidUpdateFailedOccurred = DoUpdate_210902_1();
            break;
        case ("210902_2"):
            DidUpdateFailedOccurred = DoUpdate_210902_2();
            break;
        case ("210902_3"):
            DidUpdateFailedOccurred = DoUpdate_210902_3();
            break;
        case ("210909_1"):
            DidUpdateFailedOccurred = DoUpdate_210909_1();
            break;
        case ("210910_1"):
            DidUpdateFailedOccurred = DoUpdate_210910_1();
            break;
        case ("210914_1"):
            DidUpdateFailedOccurred = DoUpdate_210914_1();
            break;
        case ("210915_1"):
            DidUpdateFailedOccurred = DoUpdate_210915_1();
            break;
        case ("210922_1"):
            DidUpdateFailedOccurred = DoUpdate_210922_1();
            break;
        case ("210922_2"):
            DidUpdateFailedOccurred = DoUpdate_210922_2();
            break;
        case ("210927_1"):
            DidUpdateFailedOccurred = DoUpdate_210927_1();
            break;
        case ("210929_1"):
            DidUpdateFailedOccurred = DoUpdate_210929_1();
            break;
        case ("210929_2"):
            DidUpdateFailedOccurred = DoUpdate_210929_2();
            break;
        case ("211004_1"):
            DidUpdateFailedOccurred = DoUpdate_211004_1();
            break;
        case ("211004_2"):
            DidUpdateFailedOccurred = DoUpdate_211004_2();
            break;
        case ("211006_1"):
            DidUpdateFailedOccurred = DoUpdate_211006_1();
            break;
        case ("211006_2"):
            DidUpdateFailedOccurred = DoUpdate_211006_2();
            break;
        case ("211006_3"):
            DidUpdateFailedOccurred = DoUpdate_211006_3();
            break;
        case ("211006_4"):
            DidUpdateFailedOccurred = DoUpdate_211006_4();
            break;
        case ("211006_5"):
            DidUpdateFailedOccurred = DoUpdate_211006_5();
            break;
        case ("211011_1"):
            DidUpdateFailedOccurred = DoUpdate_211011_1();
            break;
        case ("211011_2"):
            DidUpdateFailedOccurred = DoUpdate_211011_2();
            break;
        case ("211012_1"):
            DidUpdateFailedOccurred = DoUpdate_211012_1();
            break;
        case ("211013_1"):
            DidUpdateFailedOccurred = DoUpdate_211013_1();
            break;
        case ("211013_2"):
            DidUpdateFailedOccurred = DoUpdate_211013_2();
            break;
        case ("211013_3"):
            DidUpdateFailedOccurred = DoUpdate_211013_3();
            break;
        case ("211013_4"):
            DidUpdateFailedOccurred = DoUpdate_211013_4();
            break;
        case ("211014_1"):
            DidUpdateFailedOccurred = DoUpdate_211014_1();
            break;
        case ("211014_2"):
            DidUpdateFailedOccurred = DoUpdate_211014_2();
            break;
        case ("211015_1"):
            DidUpdateFailedOccurred = DoUpdate_211015_1();
            break;
        case ("211018_1"):
            DidUpdateFailedOccurred = DoUpdate_211018_1();
            break;
        case ("211020_1"):
            DidUpdateFailedOccurred = DoUpdate_211020_1();
            break;
        case ("211020_2"):
            DidUpdateFailedOccurred = DoUpdate_211020_2();
            break;
        case ("211020_3"):
            DidUpdateFailedOccurred = DoUpdate_211020_3();
            break;
        case ("211020_4"):
            DidUpdateFailedOccurred = DoUpdate_211020_4();
            break;
        case ("211020_8"):
            DidUpdateFailedOccurred = DoUpdate_211020_8();
            break;
        case ("211021_1"):
            DidUpdateFailedOccurred = DoUpdate_211021_1();
            break;
        case ("211101_1"):
            DidUpdateFailedOccurred = DoUpdate_211101_1();
            break;
        case ("211103_1"):
            DidUpdateFailedOccurred = DoUpdate_211103_1();
            break;
        case ("211104_1"):
            DidUpdateFailedOccurred = DoUpdate_211104_1();
            break;
        case ("211110_1"):
            DidUpdateFailedOccurred = DoUpdate_211110_1();
            break;
        case ("211110_2"):
            DidUpdateFailedOccurred = DoUpdate_211110_2();
            break;
        case ("211110_3"):
            DidUpdateFailedOccurred = DoUpdate_211110_3();
            break;
        case ("211117_6"):
            DidUpdateFailedOccurred = DoUpdate_211117_6();
            break;
        case ("211130_1"):
            DidUpdateFailedOccurred = DoUpdate_211130_1();
            break;
        case ("211130_2"):
            DidUpdateFailedOccurred = DoUpdate_211130_2();
            break;
        case ("211208_1"):
            DidUpdateFailedOccurred = DoUpdate_211208_1();
            break;
        case ("211208_2"):
            DidUpdateFailedOccurred = DoUpdate_211208_2();
            break;
        case ("211208_3"):
            DidUpdateFailedOccurred = DoUpdate_211208_3();
            break;
        case ("211208_4"):
            DidUpdateFailedOccurred = DoUpdate_211208_4();
            break;
        case ("211209_1"):
            DidUpdateFailedOccurred = DoUpdate_211209_1();
            break;
        case ("211217_1"):
            DidUpdateFailedOccurred = DoUpdate_211217_1();
            break;
        case ("211220_1"):
            DidUpdateFailedOccurred = DoUpdate_211220_1();
            break;
        case ("211220_2"):
            DidUpdateFailedOccurred = DoUpdate_211220_2();
            break;
        case ("211220_3"):
            DidUpdateFailedOccurred = DoUpdate_211220_3();
            break;
        case ("211223_1"):
            DidUpdateFailedOccurred = DoUpdate_211223_1();
            break;
        case ("211223_2"):
            DidUpdateFailedOccurred = DoUpdate_211223_2();
            break;
        case ("211223_3"):
            DidUpdateFailedOccurred = DoUpdate_211223_3();
            break;
        case ("211230_1"):
            DidUpdateFailedOccurred = DoUpdate_211230_1();
            break;
        case ("211230_2"):
            DidUpdateFailedOccurred = DoUpdate_211230_2();
            break;
        case ("220104_1"):
            DidUpdateFailedOccurred = DoUpdate_220104_1();
            break;
        case ("220107_1"):
            DidUpdateFailedOccurred = DoUpdate_220107_1();
            break;
        case ("220111_1"):
            DidUpdateFailedOccurred = DoUpdate_220111_1();
            break;
        case ("220111_2"):
            DidUpdateFailedOccurred = DoUpdate_220111_2();
            break;
        case ("220111_3"):
            DidUpdateFailedOccurred = DoUpdate_220111_3();
            break;
        case ("220111_4"):
            DidUpdateFailedOccurred = DoUpdate_220111_4();
            break;
        case ("220111_5"):
            DidUpdateFailedOccurred = DoUpdate_220111_5();
            break;
        case ("220113_1"):
            DidUpdateFailedOccurred = DoUpdate_220113_1();
            break;
        case ("220117_1"):
            DidUpdateFailedOccurred = DoUpdate_220117_1();
            break;
        case ("220117_2"):
            DidUpdateFailedOccurred = DoUpdate_220117_2();
            break;
        case ("220119_1"):
            DidUpdateFailedOccurred = DoUpdate_220119_1();
            break;
        case ("220119_2"):
            DidUpdateFailedOccurred = DoUpdate_220119_2();
            break;
        case ("220128_1"):
            DidUpdateFailedOccurred = DoUpdate_220128_1();
            break;
        case ("220201_1"):
            DidUpdateFailedOccurred = DoUpdate_220201_1();
            break;
        case ("220202_1"):
            DidUpdateFailedOccurred = DoUpdate_220202_1();
            break;
        case ("220209_1"):
            DidUpdateFailedOccurred = DoUpdate_220209_1();
            break;
        case ("220209_2"):
            DidUpdateFailedOccurred = DoUpdate_220209_2();
            break;
        case ("220209_3"):
            DidUpdateFailedOccurred = DoUpdate_220209_3();
            break;
        case ("220209_4"):
            DidUpdateFailedOccurred = DoUpdate_220209_4();
            break;
        case ("220209_5"):
            DidUpdateFailedOccurred = DoUpdate_220209_5();
            break;
        case ("220209_6"):
            DidUpdateFailedOccurred = DoUpdate_220209_6();
            break;
        case ("220209_7"):
            DidUpdateFailedOccurred = DoUpdate_220209_7();
            break;
        case ("220209_8"):
            DidUpdateFailedOccurred = DoUpdate_220209_8();
            break;
        case ("220209_9"):
            DidUpdateFailedOccurred = DoUpdate_220209_9();
            break;
        case ("220217_1"):
            DidUpdateFailedOccurred = DoUpdate_220217_1();
            break;
        case ("220217_2"):
            DidUpdateFailedOccurred = DoUpdate_220217_2();
            break;
        case ("220217_3"):
            DidUpdateFailedOccurred = DoUpdate_220217_3();
            break;
        case ("220218_1"):
            DidUpdateFailedOccurred = DoUpdate_220218_1();
            break;
        case ("220218_2"):
            DidUpdateFailedOccurred = DoUpdate_220218_2();
            break;
        case ("220223_1"):
            DidUpdateFailedOccurred = DoUpdate_220223_1();
            break;
        case ("220223_2"):
            DidUpdateFailedOccurred = DoUpdate_220223_2();
            break;
        case ("220223_3"):
            DidUpdateFailedOccurred = DoUpdate_220223_3();
            break;
        case ("220223_4"):
            DidUpdateFailedOccurred = DoUpdate_220223_4();
            break;
        case ("220223_5"):
            DidUpdateFailedOccurred = DoUpdate_220223_5();
            break;
        case ("220225_1"):
            DidUpdateFailedOccurred = DoUpdate_220225_1();
            break;
        case ("220303_1"):
            DidUpdateFailedOccurred = DoUpdate_220303_1();
            break;
        case ("220304_1"):
            DidUpdateFailedOccurred = DoUpdate_220304_1();
            break;
        case ("220304_2"):
            DidUpdateFailedOccurred = DoUpdate_220304_2();
            break;
        case ("220304_3"):
            DidUpdateFailedOccurred = DoUpdate_220304_3();
            break;
        case ("220304_4"):
            DidUpdateFailedOccurred = DoUpdate_220304_4();
            break;
        case ("220309_1"):
            DidUpdateFailedOccurred = DoUpdate_220309_1();
            break;
        case ("220309_2"):
            DidUpdateFailedOccurred = DoUpdate_220309_2();
            break;
        case ("220309_3"):
            DidUpdateFailedOccurred = DoUpdate_220309_3();
            break;
        case ("220309_4"):
            DidUpdateFailedOccurred = DoUpdate_220309_4();
            break;
        case ("220309_5"):
            DidUpdateFailedOccurred = DoUpdate_220309_5();
            break;
        case ("220309_6"):
            DidUpdateFailedOccurred = DoUpdate_220309_6();
            break;
        case ("220309_7"):
            DidUpdateFailedOccurred = DoUpdate_220309_7();
            break;
        case ("220309_8"):
            DidUpdateFailedOccurred = DoUpdate_220309_8();
            break;
        case ("220309_9"):
            DidUpdateFailedOccurred = DoUpdate_220309_9();
            break;
        case ("220310_1"):
            DidUpdateFailedOccurred = DoUpdate_220310_1();
            break;
        case ("220310_2"):
            DidUpdateFailedOccurred = DoUpdate_220310_2();
            break;
        case ("220310_3"):
            DidUpdateFailedOccurred = DoUpdate_220310_3();
            break;
        case ("220310_4"):
            DidUpdateFailedOccurred = DoUpdate_220310_4();
            break;
        case ("220310_5"):
            DidUpdateFailedOccurred = DoUpdate_220310_5();
            break;
        case ("220310_6"):
            DidUpdateFailedOccurred = DoUpdate_220310_6();
            break;
        case ("220310_7"):
            DidUpdateFailedOccurred = DoUpdate_220310_7();
            break;
        case ("220310_9"):
            DidUpdateFailedOccurred = DoUpdate_220310_9();
            break;
        case ("220310_11"):
            DidUpdateFailedOccurred = DoUpdate_220310_11();
            break;
        case ("220311_1"):
            DidUpdateFailedOccurred = DoUpdate_220311_1();
            break;
        case ("220311_2"):
            DidUpdateFailedOccurred = DoUpdate_220311_2();
            break;
        case ("220317_1"):
            DidUpdateFailedOccurred = DoUpdate_220317_1();
            break;
        case ("220318_13"):
            DidUpdateFailedOccurred = DoUpdate_220318_13();
            break;
        case ("220323_1"):
            DidUpdateFailedOccurred = DoUpdate_220323_1();
            break;
        case ("220323_2"):
            DidUpdateFailedOccurred = DoUpdate_220323_2();
            break;
        case ("220328_1"):
            DidUpdateFailedOccurred = DoUpdate_220328_1();
            break;
        case ("220404_1"):
            DidUpdateFailedOccurred = DoUpdate_220404_1();
            break;
        case ("220404_2"):
            DidUpdateFailedOccurred = DoUpdate_220404_2();
            break;
        case ("220411_1"):
            DidUpdateFailedOccurred = DoUpdate_220411_1();
            break;
        case ("220420_1"):
            DidUpdateFailedOccurred = DoUpdate_220420_1();
            break;
        case ("220420_2"):
            DidUpdateFailedOccurred = DoUpdate_220420_2();
            break;
        case ("220422_1"):
            DidUpdateFailedOccurred = DoUpdate_220422_1();
            break;
        case ("220425_1"):
            DidUpdateFailedOccurred = DoUpdate_220425_1();
            break;
        case ("220425_2"):
            DidUpdateFailedOccurred = DoUpdate_220425_2();
            break;
        case ("220425_3"):
            DidUpdateFailedOccurred = DoUpdate_220425_3();
            break;
        case ("220425_4"):
            DidUpdateFailedOccurred = DoUpdate_220425_4();
            break;
        case ("220425_5"):
            DidUpdateFailedOccurred = DoUpdate_220425_5();
            break;
        case ("220425_6"):
            DidUpdateFailedOccurred = DoUpdate_220425_6();
            break;
        case ("220427_1"):
            DidUpdateFailedOccurred = DoUpdate_220427_1();
            break;
        case ("220428_1"):
            DidUpdateFailedOccurred = DoUpdate_220428_1();
            break;
        case ("220428_2"):
            DidUpdateFailedOccurred = DoUpdate_220428_2();
            break;
        case ("220502_1"):
            DidUpdateFailedOccurred = DoUpdate_220502_1();
            break;
        case ("220504_1"):
            DidUpdateFailedOccurred = DoUpdate_220504_1();
            break;
        case ("220504_2"):
            DidUpdateFailedOccurred = DoUpdate_220504_2();
            break;
        case ("220504_3"):
            DidUpdateFailedOccurred = DoUpdate_220504_3();
            break;
        case ("220504_4"):
            DidUpdateFailedOccurred = DoUpdate_220504_4();
            break;
        case ("220504_5"):
            DidUpdateFailedOccurred = DoUpdate_220504_5();
            break;
        case ("220511_1"):
            DidUpdateFailedOccurred = DoUpdate_220511_1();
            break;
        case ("220511_2"):
            DidUpdateFailedOccurred = DoUpdate_220511_2();
            break;
        case ("220511_3"):
            DidUpdateFailedOccurred = DoUpdate_220511_3();
            break;
        case ("220516_1"):
            DidUpdateFailedOccurred = DoUpdate_220516_1();
            break;
        case ("220516_2"):
            DidUpdateFailedOccurred = DoUpdate_220516_2();
            break;
        case ("220519_1"):
            DidUpdateFailedOccurred = DoUpdate_220519_1();
            break;
        case ("220519_2"):
            DidUpdateFailedOccurred = DoUpdate_220519_2();
            break;
        case ("220519_3"):
            DidUpdateFailedOccurred = DoUpdate_220519_3();
            break;
        case ("220519_4"):
            DidUpdateFailedOccurred = DoUpdate_220519_4();
            break;
        case ("220519_5"):
            DidUpdateFailedOccurred = DoUpdate_220519_5();
            break;
        case ("220523_1"):
            DidUpdateFailedOccurred = DoUpdate_220523_1();
            break;
        case ("220527_1"):
            DidUpdateFailedOccurred = DoUpdate_220527_1();
            break;
        case ("220527_2"):
            DidUpdateFailedOccurred = DoUpdate_220527_2();
            break;
        case ("220527_3"):
            DidUpdateFailedOccurred = DoUpdate_220527_3();
            break;
        case ("220527_4"):
            DidUpdateFailedOccurred = DoUpdate_220527_4();
            break;
        case ("220527_5"):
            DidUpdateFailedOccurred = DoUpdate_220527_5();
            break;
        case ("220531_1"):
            DidUpdateFailedOccurred = DoUpdate_220531_1();
            break;
        case ("220531_2"):
            DidUpdateFailedOccurred = DoUpdate_220531_2();
            break;
        case ("220531_3"):
            DidUpdateFailedOccurred = DoUpdate_220531_3();
            break;
        case ("220531_4"):
            DidUpdateFailedOccurred = DoUpdate_220531_4();
            break;
        case ("220601_1"):
            DidUpdateFailedOccurred = DoUpdate_220601_1();
            break;
        case ("220601_2"):
            DidUpdateFailedOccurred = DoUpdate_220601_2();
            break;
        case ("220601_3"):
            DidUpdateFailedOccurred = DoUpdate_220601_3();
            break;
        case ("220601_4"):
            DidUpdateFailedOccurred = DoUpdate_220601_4();
            break;
        case ("220601_5"):
            DidUpdateFailedOccurred = DoUpdate_220601_5();
            break;
        case ("220606_1"):
            DidUpdateFailedOccurred = DoUpdate_220606_1();
            break;
        case ("220607_1"):
            DidUpdateFailedOccurred = DoUpdate_220607_1();
            break;
        case ("220607_2"):
            DidUpdateFailedOccurred = DoUpdate_220607_2();
            break;
        case ("220607_3"):
            DidUpdateFailedOccurred = DoUpdate_220607_3();
            break;
        case ("220607_4"):
            DidUpdateFailedOccurred = DoUpdate_220607_4();
            break;
        case ("220608_1"):
            DidUpdateFailedOccurred = DoUpdate_220608_1();
            break;
        case ("220608_2"):
            DidUpdateFailedOccurred = DoUpdate_220608_2();
            break;
        case ("220608_3"):
            DidUpdateFailedOccurred = DoUpdate_220608_3();
            break;
        case ("220608_4"):
            DidUpdateFailedOccurred = DoUpdate_220608_4();
            break;
        case ("220620_1"):
            DidUpdateFailedOccurred = DoUpdate_220620_1();
            break;
        case ("220620_2"):
            DidUpdateFailedOccurred = DoUpdate_220620_2();
            break;
        case ("220621_2"):
            DidUpdateFailedOccurred = DoUpdate_220621_2();
            break;
        case ("220621_3"):
            DidUpdateFailedOccurred = DoUpdate_220621_3();
            break;
        case ("220621_4"):
            DidUpdateFailedOccurred = DoUpdate_220621_4();
            break;
        case ("220621_5"):
            DidUpdateFailedOccurred = DoUpdate_220621_5();
            break;
        case ("220623_1"):
            DidUpdateFailedOccurred = DoUpdate_220623_1();
            break;
        case ("220623_2"):
            DidUpdateFailedOccurred = DoUpdate_220623_2();
            break;
        case ("220623_3"):
            DidUpdateFailedOccurred = DoUpdate_220623_3();
            break;
        case ("220623_4"):
            DidUpdateFailedOccurred = DoUpdate_220623_4();
            break;
        case ("220627_1"):
            DidUpdateFailedOccurred = DoUpdate_220627_1();
            break;
        case ("220628_1"):
            DidUpdateFailedOccurred = DoUpdate_220628_1();
            break;
        case ("220629_1"):
            DidUpdateFailedOccurred = DoUpdate_220629_1();
            break;
        case ("220629_2"):
            DidUpdateFailedOccurred = DoUpdate_220629_2();
            break;
        case ("220629_3"):
            DidUpdateFailedOccurred = DoUpdate_220629_3();
            break;
        case ("220629_4"):
            DidUpdateFailedOccurred = DoUpdate_220629_4();
            break;
        case ("220629_5"):
            DidUpdateFailedOccurred = DoUpdate_220629_5();
            break;
        case ("220705_1"):
            DidUpdateFailedOccurred = DoUpdate_220705_1();
            break;
        case ("220705_2"):
            DidUpdateFailedOccurred = DoUpdate_220705_2();
            break;
        case ("220706_1"):
            DidUpdateFailedOccurred = DoUpdate_220706_1();
            break;
        case ("220706_2"):
            DidUpdateFailedOccurred = DoUpdate_220706_2();
            break;
        case ("220706_3"):
            DidUpdateFailedOccurred = DoUpdate_220706_3();
            break;
        case ("220707_1"):
            DidUpdateFailedOccurred = DoUpdate_220707_1();
            break;
        case ("220707_2"):
            DidUpdateFailedOccurred = DoUpdate_220707_2();
            break;
        case ("220707_3"):
            DidUpdateFailedOccurred = DoUpdate_220707_3();
            break;
        case ("220711_1"):
            DidUpdateFailedOccurred = DoUpdate_220711_1();
            break;
        case ("220712_1"):
            DidUpdateFailedOccurred = DoUpdate_220712_1();
            break;
        case ("220712_2"):
            DidUpdateFailedOccurred = DoUpdate_220712_2();
            break;
        case ("220712_3"):
            DidUpdateFailedOccurred = DoUpdate_220712_3();
            break;
        case ("220712_4"):
            DidUpdateFailedOccurred = DoUpdate_220712_4();
            break;
        case ("220713_2"):
            DidUpdateFailedOccurred = DoUpdate_220713_2();
            break;
        case ("220713_3"):
            DidUpdateFailedOccurred = DoUpdate_220713_3();
            break;
        case ("220714_1"):
            DidUpdateFailedOccurred = DoUpdate_220714_1();
            break;
        case ("220721_1"):
            DidUpdateFailedOccurred = DoUpdate_220721_1();
            break;
        case ("220721_2"):
            DidUpdateFailedOccurred = DoUpdate_220721_2();
            break;
        case ("220726_1"):
            DidUpdateFailedOccurred = DoUpdate_220726_1();
            break;
        case ("220726_2"):
            DidUpdateFailedOccurred = DoUpdate_220726_2();
            break;
        case ("220727_1"):
            DidUpdateFailedOccurred = DoUpdate_220727_1();
            break;
        case ("220727_3"):
            DidUpdateFailedOccurred = DoUpdate_220727_3();
            break;
        case ("220728_1"):
            DidUpdateFailedOccurred = DoUpdate_220728_1();
            break;
        case ("220729_1"):
            DidUpdateFailedOccurred = DoUpdate_220729_1();
            break;
        case ("220802_1"):
            DidUpdateFailedOccurred = DoUpdate_220802_1();
            break;
        case ("220802_2"):
            DidUpdateFailedOccurred = DoUpdate_220802_2();
            break;
        case ("220802_3"):
            DidUpdateFailedOccurred = DoUpdate_220802_3();
            break;
        case ("220803_2"):
            DidUpdateFailedOccurred = DoUpdate_220803_2();
            break;
        case ("220803_3"):
            DidUpdateFailedOccurred = DoUpdate_220803_3();
            break;
        case ("220803_4"):
            DidUpdateFailedOccurred = DoUpdate_220803_4();
            break;
        case ("220808_1"):
            DidUpdateFailedOccurred = DoUpdate_220808_1();
            break;
        case ("220809_1"):
            DidUpdateFailedOccurred = DoUpdate_220809_1();
            break;
        case ("220810_1"):
            DidUpdateFailedOccurred = DoUpdate_220810_1();
            break;
        case ("220818_2"):
            DidUpdateFailedOccurred = DoUpdate_220818_2();
            break;
        case ("220818_3"):
            DidUpdateFailedOccurred = DoUpdate_220818_3();
            break;
        case ("220818_4"):
            DidUpdateFailedOccurred = DoUpdate_220818_4();
            break;
        case ("220823_1"):
            DidUpdateFailedOccurred = DoUpdate_220823_1();
            break;
        case ("220823_2"):
            DidUpdateFailedOccurred = DoUpdate_220823_2();
            break;
        case ("220825_1"):
            DidUpdateFailedOccurred = DoUpdate_220825_1();
            break;
        case ("220829_1"):
            DidUpdateFailedOccurred = DoUpdate_220829_1();
            break;
        case ("220829_2"):
            DidUpdateFailedOccurred = DoUpdate_220829_2();
            break;
        case ("220829_3"):
            DidUpdateFailedOccurred = DoUpdate_220829_3();
            break;
        case ("220830_1"):
            DidUpdateFailedOccurred = DoUpdate_220830_1();
            break;
        case ("220830_2"):
            DidUpdateFailedOccurred = DoUpdate_220830_2();
            break;
        case ("220901_1"):
            DidUpdateFailedOccurred = DoUpdate_220901_1();
            break;
        case ("220901_2"):
            DidUpdateFailedOccurred = DoUpdate_220901_2();
            break;
        case ("220907_2"):
            DidUpdateFailedOccurred = DoUpdate_220907_2();
            break;
        case ("220907_3"):
            DidUpdateFailedOccurred = DoUpdate_220907_3();
            break;
        case ("220908_2"):
            DidUpdateFailedOccurred = DoUpdate_220908_2();
            break;
        case ("220913_1"):
            DidUpdateFailedOccurred = DoUpdate_220913_1();
            break;
        case ("220913_2"):
            DidUpdateFailedOccurred = DoUpdate_220913_2();
            break;
        case ("220914_1"):
            DidUpdateFailedOccurred = DoUpdate_220914_1();
            break;
        case ("220914_2"):
            DidUpdateFailedOccurred = DoUpdate_220914_2();
            break;
        case ("220914_3"):
            DidUpdateFailedOccurred = DoUpdate_220914_3();
            break;
        case ("220915_1"):
            DidUpdateFailedOccurred = DoUpdate_220915_1();
            break;
        case ("220921_1"):
            DidUpdateFailedOccurred = DoUpdate_220921_1();
            break;
        case ("220921_2"):
            DidUpdateFailedOccurred = DoUpdate_220921_2();
            break;
        case ("220921_3"):
            DidUpdateFailedOccurred = DoUpdate_220921_3();
            break;
        case ("220921_5"):
            DidUpdateFailedOccurred = DoUpdate_220921_5();
            break;
        case ("220926_1"):
            DidUpdateFailedOccurred = DoUpdate_220926_1();
            break;
        case ("220927_1"):
            DidUpdateFailedOccurred = DoUpdate_220927_1();
            break;
        case ("220928_1"):
            DidUpdateFailedOccurred = DoUpdate_220928_1();
            break;
        case ("220929_1"):
            DidUpdateFailedOccurred = DoUpdate_220929_1();
            break;
        case ("220929_2"):
            DidUpdateFailedOccurred = DoUpdate_220929_2();
            break;
        case ("220929_3"):
            DidUpdateFailedOccurred = DoUpdate_220929_3();
            break;
        case ("220930_1"):
            DidUpdateFailedOccurred = DoUpdate_220930_1();
            break;
        case ("220930_2"):
            DidUpdateFailedOccurred = DoUpdate_220930_2();
            break;
        case ("221004_1"):
            DidUpdateFailedOccurred = DoUpdate_221004_1();
            break;
        case ("221004_2"):
            DidUpdateFailedOccurred = DoUpdate_221004_2();
            break;
        case ("221005_1"):
            DidUpdateFailedOccurred = DoUpdate_221005_1();
            break;
        case ("221005_2"):
            DidUpdateFailedOccurred = DoUpdate_221005_2();
            break;
        case ("221005_3"):
            DidUpdateFailedOccurred = DoUpdate_221005_3();
            break;
        case ("221007_1"):
            DidUpdateFailedOccurred = DoUpdate_221007_1();
            break;
        case ("221007_2"):
            DidUpdateFailedOccurred = DoUpdate_221007_2();
            break;
        case ("221010_1"):
            DidUpdateFailedOccurred = DoUpdate_221010_1();
            break;
        case ("221010_2"):
            DidUpdateFailedOccurred = DoUpdate_221010_2();
            break;
        case ("221010_3"):
            DidUpdateFailedOccurred = DoUpdate_221010_3();
            break;
        case ("221010_4"):
            DidUpdateFailedOccurred = DoUpdate_221010_4();
            break;
        case ("221012_1"):
            DidUpdateFailedOccurred = DoUpdate_221012_1();
            break;
        case ("221012_2"):
            DidUpdateFailedOccurred = DoUpdate_221012_2();
            break;
        case ("221012_3"):
            DidUpdateFailedOccurred = DoUpdate_221012_3();
            break;
        case ("221012_5"):
            DidUpdateFailedOccurred = DoUpdate_221012_5();
            break;
        case ("221012_6"):
            DidUpdateFailedOccurred = DoUpdate_221012_6();
            break;
        case ("221019_3"):
            DidUpdateFailedOccurred = DoUpdate_221019_3();
            break;
        case ("221019_4"):
            DidUpdateFailedOccurred = DoUpdate_221019_4();
            break;
        case ("221019_5"):
            DidUpdateFailedOccurred = DoUpdate_221019_5();
            break;
        case ("221019_6"):
            DidUpdateFailedOccurred = DoUpdate_221019_6();
            break;
        case ("221019_7"):
            DidUpdateFailedOccurred = DoUpdate_221019_7();
            break;
        case ("221019_8"):
            DidUpdateFailedOccurred = DoUpdate_221019_8();
            break;
        case ("221019_9"):
            DidUpdateFailedOccurred = DoUpdate_221019_9();
            break;
        case ("221019_10"):
            DidUpdateFailedOccurred = DoUpdate_221019_10();
            break;
        case ("221019_11"):
            DidUpdateFailedOccurred = DoUpdate_221019_11();
            break;
        case ("221020_1"):
            DidUpdateFailedOccurred = DoUpdate_221020_1();
            break;
        case ("221020_2"):
            DidUpdateFailedOccurred = DoUpdate_221020_2();
            break;
        case ("221024_1"):
            DidUpdateFailedOccurred = DoUpdate_221024_1();
            break;
        case ("221026_1"):
            DidUpdateFailedOccurred = DoUpdate_221026_1();
            break;
        case ("221026_2"):
            DidUpdateFailedOccurred = DoUpdate_221026_2();
            break;
        case ("221026_3"):
            DidUpdateFailedOccurred = DoUpdate_221026_3();
            break;
        case ("221103_1"):
            DidUpdateFailedOccurred = DoUpdate_221103_1();
            break;
        case ("221104_1"):
            DidUpdateFailedOccurred = DoUpdate_221104_1();
            break;
        case ("221104_2"):
            DidUpdateFailedOccurred = DoUpdate_221104_2();
            break;
        case ("221110_2"):
            DidUpdateFailedOccurred = DoUpdate_221110_2();
            break;
        case ("221110_3"):
            DidUpdateFailedOccurred = DoUpdate_221110_3();
            break;
        case ("221110_4"):
            DidUpdateFailedOccurred = DoUpdate_221110_4();
            break;
        case ("221114_1"):
            DidUpdateFailedOccurred = DoUpdate_221114_1();
            break;
        case ("221121_1"):
            DidUpdateFailedOccurred = DoUpdate_221121_1();
            break;
        case ("221121_2"):
            DidUpdateFailedOccurred = DoUpdate_221121_2();
            break;
        case ("221121_3"):
            DidUpdateFailedOccurred = DoUpdate_221121_3();
            break;
        case ("221205_1"):
            DidUpdateFailedOccurred = DoUpdate_221205_1();
            break;
        case ("221207_1"):
            DidUpdateFailedOccurred = DoUpdate_221207_1();
            break;
        case ("221208_1"):
            DidUpdateFailedOccurred = DoUpdate_221208_1();
            break;
        case ("221212_1"):
            DidUpdateFailedOccurred = DoUpdate_221212_1();
            break;
        case ("221214_2"):
            DidUpdateFailedOccurred = DoUpdate_221214_2();
            break;
        case ("221214_3"):
            DidUpdateFailedOccurred = DoUpdate_221214_3();
            break;
        case ("221215_1"):
            DidUpdateFailedOccurred = DoUpdate_221215_1();
            break;
        case ("221215_2"):
            DidUpdateFailedOccurred = DoUpdate_221215_2();
            break;
        case ("221216_1"):
            DidUpdateFailedOccurred = DoUpdate_221216_1();
            break;
        case ("221220_1"):
            DidUpdateFailedOccurred = DoUpdate_221220_1();
            break;
        case ("221220_2"):
            DidUpdateFailedOccurred = DoUpdate_221220_2();
            break;
        case ("221221_1"):
            DidUpdateFailedOccurred = DoUpdate_221221_1();
            break;
        case ("230105_1"):
            DidUpdateFailedOccurred = DoUpdate_230105_1();
            break;
        case ("230109_1"):
            DidUpdateFailedOccurred = DoUpdate_230109_1();
            break;
        case ("230112_1"):
            DidUpdateFailedOccurred = DoUpdate_230112_1();
            break;
        case ("230118_1"):
            DidUpdateFailedOccurred = DoUpdate_230118_1();
            break;
        case ("230118_2"):
            DidUpdateFailedOccurred = DoUpdate_230118_2();
            break;
        case ("230118_6"):
            DidUpdateFailedOccurred = DoUpdate_230118_6();
            break;
        case ("230125_1"):
            DidUpdateFailedOccurred = DoUpdate_230125_1();
            break;
        case ("230127_1"):
            DidUpdateFailedOccurred = DoUpdate_230127_1();
            break;
        case ("230131_2"):
            DidUpdateFailedOccurred = DoUpdate_230131_2();
            break;
        case ("230202_2"):
            DidUpdateFailedOccurred = DoUpdate_230202_2();
            break;
        case ("230202_3"):
            DidUpdateFailedOccurred = DoUpdate_230202_3();
            break;
        case ("230203_1"):
            DidUpdateFailedOccurred = DoUpdate_230203_1();
            break;
        case ("230206_1"):
            DidUpdateFailedOccurred = DoUpdate_230206_1();
            break;
        case ("230207_1"):
            DidUpdateFailedOccurred = DoUpdate_230207_1();
            break;
        case ("230207_2"):
            DidUpdateFailedOccurred = DoUpdate_230207_2();
            break;
        case ("230210_1"):
            DidUpdateFailedOccurred = DoUpdate_230210_1();
            break;
        case ("230215_2"):
            DidUpdateFailedOccurred = DoUpdate_230215_2();
            break;
        case ("230227_1"):
            DidUpdateFailedOccurred = DoUpdate_230227_1();
            break;
        case ("230301_3"):
            DidUpdateFailedOccurred = DoUpdate_230301_3();
            break;
        case ("230301_4"):
            DidUpdateFailedOccurred = DoUpdate_230301_4();
            break;
        case ("230301_5"):
            DidUpdateFailedOccurred = DoUpdate_230301_5();
            break;
        case ("230303_3"):
            DidUpdateFailedOccurred = DoUpdate_230303_3();
            break;
        case ("230303_4"):
            DidUpdateFailedOccurred = DoUpdate_230303_4();
            break;
        case ("230303_5"):
            DidUpdateFailedOccurred = DoUpdate_230303_5();
            break;
        case ("230303_6"):
            DidUpdateFailedOccurred = DoUpdate_230303_6();
            break;
        case ("230303_7"):
            DidUpdateFailedOccurred = DoUpdate_230303_7();
            break;
        case ("230303_8"):
            DidUpdateFailedOccurred = DoUpdate_230303_8();
            break;
        case ("230315_1"):
            DidUpdateFailedOccurred = DoUpdate_230315_1();
            break;
        case ("230317_1"):
            DidUpdateFailedOccurred = DoUpdate_230317_1();
            break;
        case ("230317_2"):
            DidUpdateFailedOccurred = DoUpdate_230317_2();
            break;
        case ("230403_1"):
            DidUpdateFailedOccurred = DoUpdate_230403_1();
            break;
        case ("230403_2"):
            DidUpdateFailedOccurred = DoUpdate_230403_2();
            break;
        case ("230403_3"):
            DidUpdateFailedOccurred = DoUpdate_230403_3();
            break;
        case ("230404_1"):
            DidUpdateFailedOccurred = DoUpdate_230404_1();
            break;
        case ("230404_2"):
            DidUpdateFailedOccurred = DoUpdate_230404_2();
            break;
        case ("230404_3"):
            DidUpdateFailedOccurred = DoUpdate_230404_3();
            break;
        case ("230413_1"):
            DidUpdateFailedOccurred = DoUpdate_230413_1();
            break;
        case ("230413_2"):
            DidUpdateFailedOccurred = DoUpdate_230413_2();
            break;
        case ("230418_1"):
            DidUpdateFailedOccurred = DoUpdate_230418_1();
            break;
        case ("230418_2"):
            DidUpdateFailedOccurred = DoUpdate_230418_2();
            break;
        case ("230419_2"):
            DidUpdateFailedOccurred = DoUpdate_230419_2();
            break;
        case ("230419_3"):
            DidUpdateFailedOccurred = DoUpdate_230419_3();
            break;
        case ("230420_1"):
            DidUpdateFailedOccurred = DoUpdate_230420_1();
            break;
        case ("230420_2"):
            DidUpdateFailedOccurred = DoUpdate_230420_2();
            break;
        case ("230420_3"):
            DidUpdateFailedOccurred = DoUpdate_230420_3();
            break;
        case ("230426_1"):
            DidUpdateFailedOccurred = DoUpdate_230426_1();
            break;
        case ("230427_1"):
            DidUpdateFailedOccurred = DoUpdate_230427_1();
            break;
        case ("230427_6"):
            DidUpdateFailedOccurred = DoUpdate_230427_6();
            break;
        case ("230428_1"):
            DidUpdateFailedOccurred = DoUpdate_230428_1();
            break;
        case ("230502_1"):
            DidUpdateFailedOccurred = DoUpdate_230502_1();
            break;
        case ("230511_1"):
            DidUpdateFailedOccurred = DoUpdate_230511_1();
            break;
        case ("230517_1"):
            DidUpdateFailedOccurred = DoUpdate_230517_1();
            break;
        case ("230518_1"):
            DidUpdateFailedOccurred = DoUpdate_230518_1();
            break;
        case ("230519_1"):
            DidUpdateFailedOccurred = DoUpdate_230519_1();
            break;
        case ("230519_2"):
            DidUpdateFailedOccurred = DoUpdate_230519_2();
            break;
        case ("230519_3"):
            DidUpdateFailedOccurred = DoUpdate_230519_3();
            break;
        case ("230524_1"):
            DidUpdateFailedOccurred = DoUpdate_230524_1();
            break;
        case ("230524_2"):
            DidUpdateFailedOccurred = DoUpdate_230524_2();
            break;
        case ("230524_3"):
            DidUpdateFailedOccurred = DoUpdate_230524_3();
            break;
        case ("230529_1"):
            DidUpdateFailedOccurred = DoUpdate_230529_1();
            break;
        case ("230531_1"):
            DidUpdateFailedOccurred = DoUpdate_230531_1();
            break;
        case ("230531_2"):
            DidUpdateFailedOccurred = DoUpdate_230531_2();
            break;
        case ("230531_3"):
            DidUpdateFailedOccurred = DoUpdate_230531_3();
            break;
        case ("230531_4"):
            DidUpdateFailedOccurred = DoUpdate_230531_4();
            break;
        case ("230531_5"):
            DidUpdateFailedOccurred = DoUpdate_230531_5();
            break;
        case ("230531_6"):
            DidUpdateFailedOccurred = DoUpdate_230531_6();
            break;
        case ("230531_7"):
            DidUpdateFailedOccurred = DoUpdate_230531_7();
            break;
        case ("230602_2"):
            DidUpdateFailedOccurred = DoUpdate_230602_2();
            break;
        case ("230602_3"):
            DidUpdateFailedOccurred = DoUpdate_230602_3();
            break;
        case ("230602_4"):
            DidUpdateFailedOccurred = DoUpdate_230602_4();
            break;
        case ("230606_1"):
            DidUpdateFailedOccurred = DoUpdate_230606_1();
            break;
        case ("230606_2"):
            DidUpdateFailedOccurred = DoUpdate_230606_2();
            break;
        case ("230606_4"):
            DidUpdateFailedOccurred = DoUpdate_230606_4();
            break;
        case ("230607_6"):
            DidUpdateFailedOccurred = DoUpdate_230607_6();
            break;
        case ("230614_1"):
            DidUpdateFailedOccurred = DoUpdate_230614_1();
            break;
        case ("230622_1"):
            DidUpdateFailedOccurred = DoUpdate_230622_1();
            break;
        case ("230627_1"):
            DidUpdateFailedOccurred = DoUpdate_230627_1();
            break;
        case ("230628_1"):
            DidUpdateFailedOccurred = DoUpdate_230628_1();
            break;
        case ("230628_2"):
            DidUpdateFailedOccurred = DoUpdate_230628_2();
            break;
        case ("230628_3"):
            DidUpdateFailedOccurred = DoUpdate_230628_3();
            break;
        case ("230711_1"):
            DidUpdateFailedOccurred = DoUpdate_230711_1();
            break;
        case ("230713_1"):
            DidUpdateFailedOccurred = DoUpdate_230713_1();
            break;
        case ("230714_1"):
            DidUpdateFailedOccurred = DoUpdate_230714_1();
            break;
        case ("230714_2"):
            DidUpdateFailedOccurred = DoUpdate_230714_2();
            break;
        case ("230721_1"):
            DidUpdateFailedOccurred = DoUpdate_230721_1();
            break;
        case ("230721_2"):
            DidUpdateFailedOccurred = DoUpdate_230721_2();
            break;
        case ("230725_1"):
            DidUpdateFailedOccurred = DoUpdate_230725_1();
            break;
        case ("230725_2"):
            DidUpdateFailedOccurred = DoUpdate_230725_2();
            break;
        case ("230725_3"):
            DidUpdateFailedOccurred = DoUpdate_230725_3();
            break;
        case ("230725_4"):
            DidUpdateFailedOccurred = DoUpdate_230725_4();
            break;
        case ("230726_1"):
            DidUpdateFailedOccurred = DoUpdate_230726_1();
            break;
        case ("230726_2"):
            DidUpdateFailedOccurred = DoUpdate_230726_2();
            break;
        // "230804_1" listed ahead of "230802_1" and "230802_2" is again only a textual position.
        // Which routine runs depends solely on the exact name.
        case ("230804_1"):
            DidUpdateFailedOccurred = DoUpdate_230804_1();
            break;
        case ("230802_1"):
            DidUpdateFailedOccurred = DoUpdate_230802_1();
            break;
        case ("230802_2"):
            DidUpdateFailedOccurred = DoUpdate_230802_2();
            break;
        case ("230808_1"):
            DidUpdateFailedOccurred = DoUpdate_230808_1();
            break;
        case ("230809_1"):
            DidUpdateFailedOccurred = DoUpdate_230809_1();
            break;
        case ("230809_2"):
            DidUpdateFailedOccurred = DoUpdate_230809_2();
            break;
        case ("230815_1"):
            DidUpdateFailedOccurred = DoUpdate_230815_1();
            break;
        case ("230816_1"):
            DidUpdateFailedOccurred = DoUpdate_230816_1();
            break;
        case ("230817_1"):
            DidUpdateFailedOccurred = DoUpdate_230817_1();
            break;
        case ("230821_1"):
            DidUpdateFailedOccurred = DoUpdate_230821_1();
            break;
        case ("230821_2"):
            DidUpdateFailedOccurred = DoUpdate_230821_2();
            break;
        case ("230824_1"):
            DidUpdateFailedOccurred = DoUpdate_230824_1();
            break;
        case ("230829_1"):
            DidUpdateFailedOccurred = DoUpdate_230829_1();
            break;
        case ("230829_2"):
            DidUpdateFailedOccurred = DoUpdate_230829_2();
            break;
        case ("230830_1"):
            DidUpdateFailedOccurred = DoUpdate_230830_1();
            break;
        case ("230907_1"):
            DidUpdateFailedOccurred = DoUpdate_230907_1();
            break;
        case ("230912_2"):
            DidUpdateFailedOccurred = DoUpdate_230912_2();
            break;
        case ("230912_3"):
            DidUpdateFailedOccurred = DoUpdate_230912_3();
            break;
        case ("230927_1"):
            DidUpdateFailedOccurred = DoUpdate_230927_1();
            break;
        case ("230927_2"):
            DidUpdateFailedOccurred = DoUpdate_230927_2();
            break;
        case ("231003_1"):
            DidUpdateFailedOccurred = DoUpdate_231003_1();
            break;
        case ("231010_1"):
            DidUpdateFailedOccurred = DoUpdate_231010_1();
            break;
        case ("231012_1"):
            DidUpdateFailedOccurred = DoUpdate_231012_1();
            break;
        case ("231012_2"):
            DidUpdateFailedOccurred = DoUpdate_231012_2();
            break;
        case ("231016_1"):
            DidUpdateFailedOccurred = DoUpdate_231016_1();
            break;
        case ("231018_1"):
            DidUpdateFailedOccurred = DoUpdate_231018_1();
            break;
        case ("231031_1"):
            DidUpdateFailedOccurred = DoUpdate_231031_1();
            break;
        case ("231101_1"):
            DidUpdateFailedOccurred = DoUpdate_231101_1();
            break;
        case ("231102_1"):
            DidUpdateFailedOccurred = DoUpdate_231102_1();
            break;
        case ("231103_1"):
            DidUpdateFailedOccurred = DoUpdate_231103_1();
            break;
        case ("231106_1"):
            DidUpdateFailedOccurred = DoUpdate_231106_1();
            break;
        case ("231106_2"):
            DidUpdateFailedOccurred = DoUpdate_231106_2();
            break;
        case ("231106_3"):
            DidUpdateFailedOccurred = DoUpdate_231106_3();
            break;
        case ("231106_4"):
            DidUpdateFailedOccurred = DoUpdate_231106_4();
            break;
        case ("231106_5"):
            DidUpdateFailedOccurred = DoUpdate_231106_5();
            break;
        case ("231106_6"):
            DidUpdateFailedOccurred = DoUpdate_231106_6();
            break;
        case ("231107_1"):
            DidUpdateFailedOccurred = DoUpdate_231107_1();
            break;
        case ("231107_2"):
            DidUpdateFailedOccurred = DoUpdate_231107_2();
            break;
        case ("231114_1"):
            DidUpdateFailedOccurred = DoUpdate_231114_1();
            break;
        case ("231114_2"):
            DidUpdateFailedOccurred = DoUpdate_231114_2();
            break;
        case ("231114_3"):
            DidUpdateFailedOccurred = DoUpdate_231114_3();
            break;
        case ("231114_4"):
            DidUpdateFailedOccurred = DoUpdate_231114_4();
            break;
        case ("231121_1"):
            DidUpdateFailedOccurred = DoUpdate_231121_1();
            break;
        case ("231204_1"):
            DidUpdateFailedOccurred = DoUpdate_231204_1();
            break;
        case ("231204_2"):
            DidUpdateFailedOccurred = DoUpdate_231204_2();
            break;
        case ("231204_3"):
            DidUpdateFailedOccurred = DoUpdate_231204_3();
            break;
        case ("231208_1"):
            DidUpdateFailedOccurred = DoUpdate_231208_1();
            break;
        case ("231211_1"):
            DidUpdateFailedOccurred = DoUpdate_231211_1();
            break;
        case ("231229_1"):
            DidUpdateFailedOccurred = DoUpdate_231229_1();
            break;
        case ("240105_1"):
            DidUpdateFailedOccurred = DoUpdate_240105_1();
            break;
        case ("240116_2"):
            DidUpdateFailedOccurred = DoUpdate_240116_2();
            break;
        case ("240119_1"):
            DidUpdateFailedOccurred = DoUpdate_240119_1();
            break;
        case ("240119_2"):
            DidUpdateFailedOccurred = DoUpdate_240119_2();
            break;
        case ("240119_3"):
            DidUpdateFailedOccurred = DoUpdate_240119_3();
            break;
        case ("240119_4"):
            DidUpdateFailedOccurred = DoUpdate_240119_4();
            break;
        case ("240122_1"):
            DidUpdateFailedOccurred = DoUpdate_240122_1();
            break;
        case ("240130_1"):
            DidUpdateFailedOccurred = DoUpdate_240130_1();
            break;
        case ("240130_2"):
            DidUpdateFailedOccurred = DoUpdate_240130_2();
            break;
        case ("240215_1"):
            DidUpdateFailedOccurred = DoUpdate_240215_1();
            break;
        case ("240229_1"):
            DidUpdateFailedOccurred = DoUpdate_240229_1();
            break;
        case ("240229_2"):
            DidUpdateFailedOccurred = DoUpdate_240229_2();
            break;
        case ("240308_1"):
            DidUpdateFailedOccurred = DoUpdate_240308_1();
            break;
        case ("240312_1"):
            DidUpdateFailedOccurred = DoUpdate_240312_1();
            break;
        case ("240314_1"):
            DidUpdateFailedOccurred = DoUpdate_240314_1();
            break;
        case ("240319_1"):
            DidUpdateFailedOccurred = DoUpdate_240319_1();
            break;
        case ("240403_1"):
            DidUpdateFailedOccurred = DoUpdate_240403_1();
            break;
        case ("240430_1"):
            DidUpdateFailedOccurred = DoUpdate_240430_1();
            break;
        case ("240430_2"):
            DidUpdateFailedOccurred = DoUpdate_240430_2();
            break;
        case ("240430_3"):
            DidUpdateFailedOccurred = DoUpdate_240430_3();
            break;
        case ("240430_4"):
            DidUpdateFailedOccurred = DoUpdate_240430_4();
            break;
        case ("240502_1"):
            DidUpdateFailedOccurred = DoUpdate_240502_1();
            break;
        case ("240503_1"):
            DidUpdateFailedOccurred = DoUpdate_240503_1();
            break;
        case ("240514_1"):
            DidUpdateFailedOccurred = DoUpdate_240514_1();
            break;
        case ("240529_1"):
            DidUpdateFailedOccurred = DoUpdate_240529_1();
            break;
        case ("240529_2"):
            DidUpdateFailedOccurred = DoUpdate_240529_2();
            break;
        case ("240529_3"):
            DidUpdateFailedOccurred = DoUpdate_240529_3();
            break;
        case ("240529_4"):
            DidUpdateFailedOccurred = DoUpdate_240529_4();
            break;
        case ("240529_5"):
            DidUpdateFailedOccurred = DoUpdate_240529_5();
            break;
        case ("240529_6"):
            DidUpdateFailedOccurred = DoUpdate_240529_6();
            break;
        case ("240529_7"):
            DidUpdateFailedOccurred = DoUpdate_240529_7();
            break;
        case ("240614_1"):
            DidUpdateFailedOccurred = DoUpdate_240614_1();
            break;
        case ("240614_2"):
            DidUpdateFailedOccurred = DoUpdate_240614_2();
            break;
        case ("240625_3"):
            DidUpdateFailedOccurred = DoUpdate_240625_3();
            break;
        case ("240625_4"):
            DidUpdateFailedOccurred = DoUpdate_240625_4();
            break;
        case ("240625_5"):
            DidUpdateFailedOccurred = DoUpdate_240625_5();
            break;
        case ("240625_6"):
            DidUpdateFailedOccurred = DoUpdate_240625_6();
            break;
        case ("240628_1"):
            DidUpdateFailedOccurred = DoUpdate_240628_1();
            break;
        case ("240702_1"):
            DidUpdateFailedOccurred = DoUpdate_240702_1();
            break;
        case ("240702_2"):
            DidUpdateFailedOccurred = DoUpdate_240702_2();
            break;
        case ("240702_3"):
            DidUpdateFailedOccurred = DoUpdate_240702_3();
            break;
        case ("240703_1"):
            DidUpdateFailedOccurred = DoUpdate_240703_1();
            break;
        case ("240716_1"):
            DidUpdateFailedOccurred = DoUpdate_240716_1();
            break;
        case ("240717_1"):
            DidUpdateFailedOccurred = DoUpdate_240717_1();
            break;
        case ("240717_2"):
            DidUpdateFailedOccurred = DoUpdate_240717_2();
            break;
        case ("240718_1"):
            DidUpdateFailedOccurred = DoUpdate_240718_1();
            break;
        case ("240723_1"):
            DidUpdateFailedOccurred = DoUpdate_240723_1();
            break;
        case ("240723_2"):
            DidUpdateFailedOccurred = DoUpdate_240723_2();
            break;
        case ("240723_3"):
            DidUpdateFailedOccurred = DoUpdate_240723_3();
            break;
        case ("240723_4"):
            DidUpdateFailedOccurred = DoUpdate_240723_4();
            break;
        case ("240723_5"):
            DidUpdateFailedOccurred = DoUpdate_240723_5();
            break;
        case ("240723_6"):
            DidUpdateFailedOccurred = DoUpdate_240723_6();
            break;
        case ("240723_7"):
            DidUpdateFailedOccurred = DoUpdate_240723_7();
            break;
        case ("240724_1"):
            DidUpdateFailedOccurred = DoUpdate_240724_1();
            break;
        case ("240724_2"):
            DidUpdateFailedOccurred = DoUpdate_240724_2();
            break;
        case ("240724_3"):
            DidUpdateFailedOccurred = DoUpdate_240724_3();
            break;
        case ("240724_4"):
            DidUpdateFailedOccurred = DoUpdate_240724_4();
            break;
        case ("240724_5"):
            DidUpdateFailedOccurred = DoUpdate_240724_5();
            break;
        case ("240725_1"):
            DidUpdateFailedOccurred = DoUpdate_240725_1();
            break;
        case ("240725_2"):
            DidUpdateFailedOccurred = DoUpdate_240725_2();
            break;
        case ("240730_1"):
            DidUpdateFailedOccurred = DoUpdate_240730_1();
            break;
        case ("240730_2"):
            DidUpdateFailedOccurred = DoUpdate_240730_2();
            break;
        case ("240730_3"):
            DidUpdateFailedOccurred = DoUpdate_240730_3();
            break;
        case ("240814_1"):
            DidUpdateFailedOccurred = DoUpdate_240814_1();
            break;
        case ("240820_1"):
            DidUpdateFailedOccurred = DoUpdate_240820_1();
            break;
        case ("240821_1"):
            DidUpdateFailedOccurred = DoUpdate_240821_1();
            break;
        case ("240821_2"):
            DidUpdateFailedOccurred = DoUpdate_240821_2();
            break;
        case ("240903_1"):
            DidUpdateFailedOccurred = DoUpdate_240903_1();
            break;
        case ("240909_1"):
            DidUpdateFailedOccurred = DoUpdate_240909_1();
            break;
        case ("240920_1"):
            DidUpdateFailedOccurred = DoUpdate_240920_1();
            break;
        case ("240920_2"):
            DidUpdateFailedOccurred = DoUpdate_240920_2();
            break;
        case ("240920_3"):
            DidUpdateFailedOccurred = DoUpdate_240920_3();
            break;
        case ("240926_1"):
            DidUpdateFailedOccurred = DoUpdate_240926_1();
            break;
        case ("241002_1"):
            DidUpdateFailedOccurred = DoUpdate_241002_1();
            break;
        case ("241009_1"):
            DidUpdateFailedOccurred = DoUpdate_241009_1();
            break;
        case ("241023_1"):
            DidUpdateFailedOccurred = DoUpdate_241023_1();
            break;
        case ("241023_2"):
            DidUpdateFailedOccurred = DoUpdate_241023_2();
            break;
        case ("241023_3"):
            DidUpdateFailedOccurred = DoUpdate_241023_3();
            break;
        case ("241023_4"):
            DidUpdateFailedOccurred = DoUpdate_241023_4();
            break;
        case ("241023_5"):
            DidUpdateFailedOccurred = DoUpdate_241023_5();
            break;
        case ("241023_6"):
            DidUpdateFailedOccurred = DoUpdate_241023_6();
            break;
        case ("241029_1"):
            DidUpdateFailedOccurred = DoUpdate_241029_1();
            break;
        case ("241029_2"):
            DidUpdateFailedOccurred = DoUpdate_241029_2();
            break;
        case ("241105_1"):
            DidUpdateFailedOccurred = DoUpdate_241105_1();
            break;
        case ("241106_1"):
            DidUpdateFailedOccurred = DoUpdate_241106_1();
            break;
        case ("241108_2"):
            DidUpdateFailedOccurred = DoUpdate_241108_2();
            break;
        case ("241108_3"):
            DidUpdateFailedOccurred = DoUpdate_241108_3();
            break;
        case ("241113_2"):
            DidUpdateFailedOccurred = DoUpdate_241113_2();
            break;
        case ("241115_1"):
            DidUpdateFailedOccurred = DoUpdate_241115_1();
            break;
        case ("241119_3"):
            DidUpdateFailedOccurred = DoUpdate_241119_3();
            break;
        case ("241127_1"):
            DidUpdateFailedOccurred = DoUpdate_241127_1();
            break;
        case ("241127_2"):
            DidUpdateFailedOccurred = DoUpdate_241127_2();
            break;
        case ("241210_1"):
            DidUpdateFailedOccurred = DoUpdate_241210_1();
            break;
        case ("241211_1"):
            DidUpdateFailedOccurred = DoUpdate_241211_1();
            break;
        case ("241211_2"):
            DidUpdateFailedOccurred = DoUpdate_241211_2();
            break;
        case ("241211_3"):
            DidUpdateFailedOccurred = DoUpdate_241211_3();
            break;
        case ("250122_1"):
            DidUpdateFailedOccurred = DoUpdate_250122_1();
            break;
        case ("250129_1"):
            DidUpdateFailedOccurred = DoUpdate_250129_1();
            break;
        case ("250206_1"):
            DidUpdateFailedOccurred = DoUpdate_250206_1();
            break;
        case ("250225_1"):
            DidUpdateFailedOccurred = DoUpdate_250225_1();
            break;
        case ("250225_2"):
            DidUpdateFailedOccurred = DoUpdate_250225_2();
            break;
        case ("250225_3"):
            DidUpdateFailedOccurred = DoUpdate_250225_3();
            break;
        case ("250225_4"):
            DidUpdateFailedOccurred = DoUpdate_250225_4();
            break;
        case ("250225_5"):
            DidUpdateFailedOccurred = DoUpdate_250225_5();
            break;
        case ("250225_6"):
            DidUpdateFailedOccurred = DoUpdate_250225_6();
            break;
        case ("250306_1"):
            DidUpdateFailedOccurred = DoUpdate_250306_1();
            break;
        case ("250306_2"):
            DidUpdateFailedOccurred = DoUpdate_250306_2();
            break;
        case ("250306_3"):
            DidUpdateFailedOccurred = DoUpdate_250306_3();
            break;
        case ("250306_5"):
            DidUpdateFailedOccurred = DoUpdate_250306_5();
            break;
        case ("250306_6"):
            DidUpdateFailedOccurred = DoUpdate_250306_6();
            break;
        case ("250306_7"):
            DidUpdateFailedOccurred = DoUpdate_250306_7();
            break;
        case ("250306_8"):
            DidUpdateFailedOccurred = DoUpdate_250306_8();
            break;
        case ("250306_11"):
            DidUpdateFailedOccurred = DoUpdate_250306_11();
            break;
        case ("250306_12"):
            DidUpdateFailedOccurred = DoUpdate_250306_12();
            break;
        case ("250306_13"):
            DidUpdateFailedOccurred = DoUpdate_250306_13();
            break;
        case ("250325_1"):
            DidUpdateFailedOccurred = DoUpdate_250325_1();
            break;
        case ("250327_1"):
            DidUpdateFailedOccurred = DoUpdate_250327_1();
            break;
        case ("250401_1"):
            DidUpdateFailedOccurred = DoUpdate_250401_1();
            break;
        case ("250403_1"):
            DidUpdateFailedOccurred = DoUpdate_250403_1();
            break;
        case ("250416_1"):
            DidUpdateFailedOccurred = DoUpdate_250416_1();
            break;
        case ("250416_2"):
            DidUpdateFailedOccurred = DoUpdate_250416_2();
            break;
        case ("250422_1"):
            DidUpdateFailedOccurred = DoUpdate_250422_1();
            break;
        case ("250424_1"):
            DidUpdateFailedOccurred = DoUpdate_250424_1();
            break;
        case ("250425_1"):
            DidUpdateFailedOccurred = DoUpdate_250425_1();
            break;
        case ("250425_2"):
            DidUpdateFailedOccurred = DoUpdate_250425_2();
            break;
        case ("250425_3"):
            DidUpdateFailedOccurred = DoUpdate_250425_3();
            break;
        case ("250430_1"):
            DidUpdateFailedOccurred = DoUpdate_250430_1();
            break;
        case ("250507_1"):
            DidUpdateFailedOccurred = DoUpdate_250507_1();
            break;
        case ("250507_2"):
            DidUpdateFailedOccurred = DoUpdate_250507_2();
            break;
        case ("250507_3"):
            DidUpdateFailedOccurred = DoUpdate_250507_3();
            break;
        case ("250513_1"):
            DidUpdateFailedOccurred = DoUpdate_250513_1();
            break;
        case ("250513_2"):
            DidUpdateFailedOccurred = DoUpdate_250513_2();
            break;
        case ("250514_1"):
            DidUpdateFailedOccurred = DoUpdate_250514_1();
            break;
        case ("250514_2"):
            DidUpdateFailedOccurred = DoUpdate_250514_2();
            break;
        case ("250520_1"):
            DidUpdateFailedOccurred = DoUpdate_250520_1();
            break;
        case ("250520_2"):
            DidUpdateFailedOccurred = DoUpdate_250520_2();
            break;
        case ("250521_1"):
            DidUpdateFailedOccurred = DoUpdate_250521_1();
            break;
        case ("250528_1"):
            DidUpdateFailedOccurred = DoUpdate_250528_1();
            break;
        case ("250603_1"):
            DidUpdateFailedOccurred = DoUpdate_250603_1();
            break;
        case ("250603_2"):
            DidUpdateFailedOccurred = DoUpdate_250603_2();
            break;
        case ("250611_1"):
            DidUpdateFailedOccurred = DoUpdate_250611_1();
            break;
        case ("250611_2"):
            DidUpdateFailedOccurred = DoUpdate_250611_2();
            break;
        case ("250611_3"):
            DidUpdateFailedOccurred = DoUpdate_250611_3();
            break;
        case ("250612_1"):
            DidUpdateFailedOccurred = DoUpdate_250612_1();
            break;
        case ("250613_1"):
            DidUpdateFailedOccurred = DoUpdate_250613_1();
            break;
        case ("250613_3"):
            DidUpdateFailedOccurred = DoUpdate_250613_3();
            break;
        case ("250613_4"):
            DidUpdateFailedOccurred = DoUpdate_250613_4();
            break;
        case ("250613_5"):
            DidUpdateFailedOccurred = DoUpdate_250613_5();
            break;
        case ("250624_1"):
            DidUpdateFailedOccurred = DoUpdate_250624_1();
            break;
        case ("250624_2"):
            DidUpdateFailedOccurred = DoUpdate_250624_2();
            break;
        case ("250624_3"):
            DidUpdateFailedOccurred = DoUpdate_250624_3();
            break;
        case ("250624_4"):
            DidUpdateFailedOccurred = DoUpdate_250624_4();
            break;
        case ("250624_5"):
            DidUpdateFailedOccurred = DoUpdate_250624_5();
            break;
        case ("250624_6"):
            DidUpdateFailedOccurred = DoUpdate_250624_6();
            break;
        case ("250625_1"):
            DidUpdateFailedOccurred = DoUpdate_250625_1();
            break;
        case ("250625_2"):
            DidUpdateFailedOccurred = DoUpdate_250625_2();
            break;
        case ("250625_3"):
            DidUpdateFailedOccurred = DoUpdate_250625_3();
            break;
        case ("250701_1"):
            DidUpdateFailedOccurred = DoUpdate_250701_1();
            break;
        case ("250701_2"):
            DidUpdateFailedOccurred = DoUpdate_250701_2();
            break;
        case ("250701_3"):
            DidUpdateFailedOccurred = DoUpdate_250701_3();
            break;
        case ("250702_1"):
            DidUpdateFailedOccurred = DoUpdate_250702_1();
            break;
        case ("250702_2"):
            DidUpdateFailedOccurred = DoUpdate_250702_2();
            break;
        case ("250703_1"):
            DidUpdateFailedOccurred = DoUpdate_250703_1();
            break;
        case ("250708_1"):
            DidUpdateFailedOccurred = DoUpdate_250708_1();
            break;
        case ("250708_2"):
            DidUpdateFailedOccurred = DoUpdate_250708_2();
            break;
        case ("250715_1"):
            DidUpdateFailedOccurred = DoUpdate_250715_1();
            break;
        case ("250715_2"):
            DidUpdateFailedOccurred = DoUpdate_250715_2();
            break;
        case ("250715_3"):
            DidUpdateFailedOccurred = DoUpdate_250715_3();
            break;
        case ("250716_1"):
            DidUpdateFailedOccurred = DoUpdate_250716_1();
            break;
        case ("250717_1"):
            DidUpdateFailedOccurred = DoUpdate_250717_1();
            break;
        case ("250717_2"):
            DidUpdateFailedOccurred = DoUpdate_250717_2();
            break;
        case ("250721_2"):
            DidUpdateFailedOccurred = DoUpdate_250721_2();
            break;
        case ("250725_1"):
            DidUpdateFailedOccurred = DoUpdate_250725_1();
            break;
        case ("250725_2"):
            DidUpdateFailedOccurred = DoUpdate_250725_2();
            break;
        case ("250805_1"):
            DidUpdateFailedOccurred = DoUpdate_250805_1();
            break;
        case ("250808_1"):
            DidUpdateFailedOccurred = DoUpdate_250808_1();
            break;
        case ("250813_1"):
            DidUpdateFailedOccurred = DoUpdate_250813_1();
            break;
        case ("250819_1"):
            DidUpdateFailedOccurred = DoUpdate_250819_1();
            break;
        case ("250827_1"):
            DidUpdateFailedOccurred = DoUpdate_250827_1();
            break;
        case ("250829_1"):
            DidUpdateFailedOccurred = DoUpdate_250829_1();
            break;
        case ("250829_2"):
            DidUpdateFailedOccurred = DoUpdate_250829_2();
            break;
        case ("250902_1"):
            DidUpdateFailedOccurred = DoUpdate_250902_1();
            break;
        case ("250902_2"):
            DidUpdateFailedOccurred = DoUpdate_250902_2();
            break;
        case ("250911_1"):
            DidUpdateFailedOccurred = DoUpdate_250911_1();
            break;
        case ("250911_2"):
            DidUpdateFailedOccurred = DoUpdate_250911_2();
            break;
        case ("250911_3"):
            DidUpdateFailedOccurred = DoUpdate_250911_3();
            break;
        case ("250911_4"):
            DidUpdateFailedOccurred = DoUpdate_250911_4();
            break;
        case ("250911_5"):
            DidUpdateFailedOccurred = DoUpdate_250911_5();
            break;
        case ("250911_6"):
            DidUpdateFailedOccurred = DoUpdate_250911_6();
            break;
        case ("250911_7"):
            DidUpdateFailedOccurred = DoUpdate_250911_7();
            break;
        case ("250915_1"):
            DidUpdateFailedOccurred = DoUpdate_250915_1();
            break;
        case ("250915_2"):
            DidUpdateFailedOccurred = DoUpdate_250915_2();
            break;
        case ("250917_1"):
            DidUpdateFailedOccurred = DoUpdate_250917_1();
            break;
        case ("250917_2"):
            DidUpdateFailedOccurred = DoUpdate_250917_2();
            break;
        case ("250917_3"):
            DidUpdateFailedOccurred = DoUpdate_250917_3();
            break;
        case ("251006_1"):
            DidUpdateFailedOccurred = DoUpdate_251006_1();
            break;
        case ("251006_2"):
            DidUpdateFailedOccurred = DoUpdate_251006_2();
            break;
        case ("251008_1"):
            DidUpdateFailedOccurred = DoUpdate_251008_1();
            break;
        case ("251015_1"):
            DidUpdateFailedOccurred = DoUpdate_251015_1();
            break;
        case ("251015_2"):
            DidUpdateFailedOccurred = DoUpdate_251015_2();
            break;
        case ("251031_1"):
            DidUpdateFailedOccurred = DoUpdate_251031_1();
            break;
        case ("251111_1"):
            DidUpdateFailedOccurred = DoUpdate_251111_1();
            break;
        case ("251114_1"):
            DidUpdateFailedOccurred = DoUpdate_251114_1();
            break;
        case ("251114_2"):
            DidUpdateFailedOccurred = DoUpdate_251114_2();
            break;
        case ("251114_3"):
            DidUpdateFailedOccurred = DoUpdate_251114_3();
            break;
        // Keys can carry a trailing letter. "251125_1a", "251125_1b" and "251125_1c" are three
        // separate labels, and a plain "251125_1" matches none of them and would reach default.
        case ("251125_1a"):
            DidUpdateFailedOccurred = DoUpdate_251125_1a();
            break;
        case ("251125_1b"):
            DidUpdateFailedOccurred = DoUpdate_251125_1b();
            break;
        case ("251125_1c"):
            DidUpdateFailedOccurred = DoUpdate_251125_1c();
            break;
        case ("251125_2a"):
            DidUpdateFailedOccurred = DoUpdate_251125_2a();
            break;
        case ("251125_2b"):
            DidUpdateFailedOccurred = DoUpdate_251125_2b();
            break;
        case ("251125_2c"):
            DidUpdateFailedOccurred = DoUpdate_251125_2c();
            break;
        case ("251125_3"):
            DidUpdateFailedOccurred = DoUpdate_251125_3();
            break;
        case ("251125_4"):
            DidUpdateFailedOccurred = DoUpdate_251125_4();
            break;
        case ("251125_5a"):
            DidUpdateFailedOccurred = DoUpdate_251125_5a();
            break;
        case ("251125_5b"):
            DidUpdateFailedOccurred = DoUpdate_251125_5b();
            break;
        case ("251125_6a"):
            DidUpdateFailedOccurred = DoUpdate_251125_6a();
            break;
        case ("251125_6b"):
            DidUpdateFailedOccurred = DoUpdate_251125_6b();
            break;
        case ("251125_7"):
            DidUpdateFailedOccurred = DoUpdate_251125_7();
            break;
        case ("251125_8"):
            DidUpdateFailedOccurred = DoUpdate_251125_8();
            break;
        case ("251125_9"):
            DidUpdateFailedOccurred = DoUpdate_251125_9();
            break;
        case ("251125_10"):
            DidUpdateFailedOccurred = DoUpdate_251125_10();
            break;
        case ("251125_11"):
            DidUpdateFailedOccurred = DoUpdate_251125_11();
            break;
        case ("251125_12"):
            DidUpdateFailedOccurred = DoUpdate_251125_12();
            break;
        case ("251219_1"):
            DidUpdateFailedOccurred = DoUpdate_251219_1();
            break;
        case ("260107_1"):
            DidUpdateFailedOccurred = DoUpdate_260107_1();
            break;
        case ("260107_2"):
            DidUpdateFailedOccurred = DoUpdate_260107_2();
            break;
        case ("260107_3"):
            DidUpdateFailedOccurred = DoUpdate_260107_3();
            break;
        case ("260113_1"):
            DidUpdateFailedOccurred = DoUpdate_260113_1();
            break;
        case ("260113_2"):
            DidUpdateFailedOccurred = DoUpdate_260113_2();
            break;
        case ("260121_1"):
            DidUpdateFailedOccurred = DoUpdate_260121_1();
            break;
        case ("260121_2"):
            DidUpdateFailedOccurred = DoUpdate_260121_2();
            break;
        case ("260121_3"):
            DidUpdateFailedOccurred = DoUpdate_260121_3();
            break;
        case ("260204_1"):
            DidUpdateFailedOccurred = DoUpdate_260204_1();
            break;
        case ("260204_2"):
            DidUpdateFailedOccurred = DoUpdate_260204_2();
            break;
        case ("260204_3"):
            DidUpdateFailedOccurred = DoUpdate_260204_3();
            break;
        case ("260211_1"):
            DidUpdateFailedOccurred = DoUpdate_260211_1();
            break;
        case ("260213_1"):
            DidUpdateFailedOccurred = DoUpdate_260213_1();
            break;
        case ("260313_1"):
            DidUpdateFailedOccurred = DoUpdate_260313_1();
            break;
        case ("260324_1"):
            DidUpdateFailedOccurred = DoUpdate_260324_1();
            break;
        case ("260324_2"):
            DidUpdateFailedOccurred = DoUpdate_260324_2();
            break;
        case ("260325_1"):
            DidUpdateFailedOccurred = DoUpdate_260325_1();
            break;
        case ("260326_1"):
            DidUpdateFailedOccurred = DoUpdate_260326_1();
            break;
        case ("260331_1"):
            DidUpdateFailedOccurred = DoUpdate_260331_1();
            break;
        case ("260401_1"):
            DidUpdateFailedOccurred = DoUpdate_260401_1();
            break;
        case ("260407_1"):
            DidUpdateFailedOccurred = DoUpdate_260407_1();
            break;
        case ("260408_1"):
            DidUpdateFailedOccurred = DoUpdate_260408_1();
            break;
        case ("260408_2"):
            DidUpdateFailedOccurred = DoUpdate_260408_2();
            break;
        case ("260416_1"):
            DidUpdateFailedOccurred = DoUpdate_260416_1();
            break;
        case ("260421_1"):
            DidUpdateFailedOccurred = DoUpdate_260421_1();
            break;
        case ("260424_1"):
            DidUpdateFailedOccurred = DoUpdate_260424_1();
            break;
        case ("260505_1"):
            DidUpdateFailedOccurred = DoUpdate_260505_1();
            break;
        case ("260519_1"):
            DidUpdateFailedOccurred = DoUpdate_260519_1();
            break;
        case ("260522_1"):
            DidUpdateFailedOccurred = DoUpdate_260522_1();
            break;
        case ("260526_1"):
            DidUpdateFailedOccurred = DoUpdate_260526_1();
            break;
        case ("260616_1"):
            DidUpdateFailedOccurred = DoUpdate_260616_1();
            break;
        case ("260618_1"):
            DidUpdateFailedOccurred = DoUpdate_260618_1();
            break;
        case ("260626_1"):
            DidUpdateFailedOccurred = DoUpdate_260626_1();
            break;
        case ("260626_2"):
            DidUpdateFailedOccurred = DoUpdate_260626_2();
            break;
        case ("260626_4"):
            DidUpdateFailedOccurred = DoUpdate_260626_4();
            break;
        case ("260626_5"):
            DidUpdateFailedOccurred = DoUpdate_260626_5();
            break;
        case ("260626_6"):
            DidUpdateFailedOccurred = DoUpdate_260626_6();
            break;
        case ("260626_8"):
            DidUpdateFailedOccurred = DoUpdate_260626_8();
            break;
        case ("260626_9"):
            DidUpdateFailedOccurred = DoUpdate_260626_9();
            break;
        case ("260630_1"):
            DidUpdateFailedOccurred = DoUpdate_260630_1();
            break;
        case ("260701_1"):
            DidUpdateFailedOccurred = DoUpdate_260701_1();
            break;
        case ("260701_2"):
            DidUpdateFailedOccurred = DoUpdate_260701_2();
            break;
        case ("260702_1"):
            DidUpdateFailedOccurred = DoUpdate_260702_1();
            break;
        case ("260702_2"):
            DidUpdateFailedOccurred = DoUpdate_260702_2();
            break;
        case ("260702_3"):
            DidUpdateFailedOccurred = DoUpdate_260702_3();
            break;
        case ("260702_4"):
            DidUpdateFailedOccurred = DoUpdate_260702_4();
            break;
        case ("260702_5"):
            DidUpdateFailedOccurred = DoUpdate_260702_5();
            break;
        case ("260702_7"):
            DidUpdateFailedOccurred = DoUpdate_260702_7();
            break;
        case ("260702_10"):
            DidUpdateFailedOccurred = DoUpdate_260702_10();
            break;
        case ("260702_11"):
            DidUpdateFailedOccurred = DoUpdate_260702_11();
            break;
        case ("260707_1"):
            DidUpdateFailedOccurred = DoUpdate_260707_1();
            break;
        case ("260707_2"):
            DidUpdateFailedOccurred = DoUpdate_260707_2();
            break;
        case ("260707_3"):
            DidUpdateFailedOccurred = DoUpdate_260707_3();
            break;
        case ("260710_1"):
            DidUpdateFailedOccurred = DoUpdate_260710_1();
            break;
        case ("260710_2"):
            DidUpdateFailedOccurred = DoUpdate_260710_2();
            break;
        case ("260713_1"):
            DidUpdateFailedOccurred = DoUpdate_260713_1();
            break;
        case ("260713_2"):
            DidUpdateFailedOccurred = DoUpdate_260713_2();
            break;
        case ("260713_3"):
            DidUpdateFailedOccurred = DoUpdate_260713_3();
            break;
        case ("260715_1"):
            DidUpdateFailedOccurred = DoUpdate_260715_1();
            break;
        case ("260721_1"):
            DidUpdateFailedOccurred = DoUpdate_260721_1();
            break;
        case ("260721_2"):
            DidUpdateFailedOccurred = DoUpdate_260721_2();
            break;
        case ("260721_3"):
            DidUpdateFailedOccurred = DoUpdate_260721_3();
            break;
        case ("260723_1"):
            DidUpdateFailedOccurred = DoUpdate_260723_1();
            break;
        case ("260723_2"):
            DidUpdateFailedOccurred = DoUpdate_260723_2();
            break;
        case ("260723_3"):
            DidUpdateFailedOccurred = DoUpdate_260723_3();
            break;
        case ("260723_4"):
            DidUpdateFailedOccurred = DoUpdate_260723_4();
            break;
        case ("260723_5"):
            DidUpdateFailedOccurred = DoUpdate_260723_5();
            break;
        case ("260723_6"):
            DidUpdateFailedOccurred = DoUpdate_260723_6();
            break;
        case ("260731_1"):
            DidUpdateFailedOccurred = DoUpdate_260731_1();
            break;
        case ("260731_2"):
            DidUpdateFailedOccurred = DoUpdate_260731_2();
            break;
        case ("260731_3"):
            DidUpdateFailedOccurred = DoUpdate_260731_3();
            break;
        case ("260805_1"):
            DidUpdateFailedOccurred = DoUpdate_260805_1();
            break;
        case ("260805_2"):
            DidUpdateFailedOccurred = DoUpdate_260805_2();
            break;
        case ("260805_3"):
            DidUpdateFailedOccurred = DoUpdate_260805_3();
            break;
        case ("260805_4"):
            DidUpdateFailedOccurred = DoUpdate_260805_4();
            break;
        case ("260805_5"):
            DidUpdateFailedOccurred = DoUpdate_260805_5();
            break;
        case ("260812_1"):
            DidUpdateFailedOccurred = DoUpdate_260812_1();
            break;
        case ("260812_2"):
            DidUpdateFailedOccurred = DoUpdate_260812_2();
            break;
        case ("260813_1"):
            DidUpdateFailedOccurred = DoUpdate_260813_1();
            break;
        case ("260813_2"):
            DidUpdateFailedOccurred = DoUpdate_260813_2();
            break;
        case ("260818_1"):
            DidUpdateFailedOccurred = DoUpdate_260818_1();
            break;
        case ("260818_2"):
            DidUpdateFailedOccurred = DoUpdate_260818_2();
            break;
        case ("260818_3"):
            DidUpdateFailedOccurred = DoUpdate_260818_3();
            break;
        case ("260818_4"):
            DidUpdateFailedOccurred = DoUpdate_260818_4();
            break;
        case ("260819_1"):
            DidUpdateFailedOccurred = DoUpdate_260819_1();
            break;
        case ("260902_1"):
            DidUpdateFailedOccurred = DoUpdate_260902_1();
            break;
        case ("260904_1"):
            DidUpdateFailedOccurred = DoUpdate_260904_1();
            break;
        case ("260916_1"):
            DidUpdateFailedOccurred = DoUpdate_260916_1();
            break;
        case ("260916_2"):
            DidUpdateFailedOccurred = DoUpdate_260916_2();
            break;
        case ("260917_1"):
            DidUpdateFailedOccurred = DoUpdate_260917_1();
            break;
        case ("260917_2"):
            DidUpdateFailedOccurred = DoUpdate_260917_2();
            break;
        case ("260918_1"):
            DidUpdateFailedOccurred = DoUpdate_260918_1();
            break;
        case ("260919_1"):
            DidUpdateFailedOccurred = DoUpdate_260919_1();
            break;
        case ("260922_1"):
            DidUpdateFailedOccurred = DoUpdate_260922_1();
            break;
        case ("260922_2"):
            DidUpdateFailedOccurred = DoUpdate_260922_2();
            break;
        case ("260925_3"):
            DidUpdateFailedOccurred = DoUpdate_260925_3();
            break;
        case ("260930_1"):
            DidUpdateFailedOccurred = DoUpdate_260930_1();
            break;
        case ("261002_1"):
            DidUpdateFailedOccurred = DoUpdate_261002_1();
            break;
        case ("261006_1"):
            DidUpdateFailedOccurred = DoUpdate_261006_1();
            break;
        case ("261008_1"):
            DidUpdateFailedOccurred = DoUpdate_261008_1();
            break;
        // "261012_1" listed before "261009_1" has no effect on selection. Only the exact name
        // decides which routine runs.
        case ("261012_1"):
            DidUpdateFailedOccurred = DoUpdate_261012_1();
            break;
        case ("261009_1"):
            DidUpdateFailedOccurred = DoUpdate_261009_1();
            break;
        case ("261014_1"):
            DidUpdateFailedOccurred = DoUpdate_261014_1();
            break;
        case ("261015_1"):
            DidUpdateFailedOccurred = DoUpdate_261015_1();
            break;
        case ("261015_2"):
            DidUpdateFailedOccurred = DoUpdate_261015_2();
            break;
        case ("261016_1"):
            DidUpdateFailedOccurred = DoUpdate_261016_1();
            break;
        case ("261016_2"):
            DidUpdateFailedOccurred = DoUpdate_261016_2();
            break;
        case ("261016_3"):
            DidUpdateFailedOccurred = DoUpdate_261016_3();
            break;
        case ("261016_4"):
            DidUpdateFailedOccurred = DoUpdate_261016_4();
            break;
        case ("261016_5"):
            DidUpdateFailedOccurred = DoUpdate_261016_5();
            break;
        case ("261017_1"):
            DidUpdateFailedOccurred = DoUpdate_261017_1();
            break;
        case ("261021_1"):
            DidUpdateFailedOccurred = DoUpdate_261021_1();
            break;
        case ("261028_1"):
            DidUpdateFailedOccurred = DoUpdate_261028_1();
            break;
        case ("261029_1"):
            DidUpdateFailedOccurred = DoUpdate_261029_1();
            break;
        case ("261029_2"):
            DidUpdateFailedOccurred = DoUpdate_261029_2();
            break;
        case ("261029_3"):
            DidUpdateFailedOccurred = DoUpdate_261029_3();
            break;
        case ("261029_4"):
            DidUpdateFailedOccurred = DoUpdate_261029_4();
            break;
        case ("261109_1"):
            DidUpdateFailedOccurred = DoUpdate_261109_1();
            break;
        case ("261111_1"):
            DidUpdateFailedOccurred = DoUpdate_261111_1();
            break;
        case ("261111_2"):
            DidUpdateFailedOccurred = DoUpdate_261111_2();
            break;
        // This long "260623_" run starts after keys that look later in sequence. Because the
        // switch matches by equality, its position here is irrelevant to dispatch. Each of its
        // numbered suffixes, up to "_55", is a separate exact key.
        case ("260623_1"):
            DidUpdateFailedOccurred = DoUpdate_260623_1();
            break;
        case ("260623_2"):
            DidUpdateFailedOccurred = DoUpdate_260623_2();
            break;
        case ("260623_3"):
            DidUpdateFailedOccurred = DoUpdate_260623_3();
            break;
        case ("260623_4"):
            DidUpdateFailedOccurred = DoUpdate_260623_4();
            break;
        case ("260623_5"):
            DidUpdateFailedOccurred = DoUpdate_260623_5();
            break;
        case ("260623_6"):
            DidUpdateFailedOccurred = DoUpdate_260623_6();
            break;
        case ("260623_7"):
            DidUpdateFailedOccurred = DoUpdate_260623_7();
            break;
        case ("260623_8"):
            DidUpdateFailedOccurred = DoUpdate_260623_8();
            break;
        case ("260623_9"):
            DidUpdateFailedOccurred = DoUpdate_260623_9();
            break;
        case ("260623_10"):
            DidUpdateFailedOccurred = DoUpdate_260623_10();
            break;
        case ("260623_11"):
            DidUpdateFailedOccurred = DoUpdate_260623_11();
            break;
        case ("260623_12"):
            DidUpdateFailedOccurred = DoUpdate_260623_12();
            break;
        case ("260623_13"):
            DidUpdateFailedOccurred = DoUpdate_260623_13();
            break;
        case ("260623_14"):
            DidUpdateFailedOccurred = DoUpdate_260623_14();
            break;
        case ("260623_15"):
            DidUpdateFailedOccurred = DoUpdate_260623_15();
            break;
        case ("260623_16"):
            DidUpdateFailedOccurred = DoUpdate_260623_16();
            break;
        case ("260623_17"):
            DidUpdateFailedOccurred = DoUpdate_260623_17();
            break;
        case ("260623_18"):
            DidUpdateFailedOccurred = DoUpdate_260623_18();
            break;
        case ("260623_19"):
            DidUpdateFailedOccurred = DoUpdate_260623_19();
            break;
        case ("260623_20"):
            DidUpdateFailedOccurred = DoUpdate_260623_20();
            break;
        case ("260623_21"):
            DidUpdateFailedOccurred = DoUpdate_260623_21();
            break;
        case ("260623_22"):
            DidUpdateFailedOccurred = DoUpdate_260623_22();
            break;
        case ("260623_23"):
            DidUpdateFailedOccurred = DoUpdate_260623_23();
            break;
        case ("260623_24"):
            DidUpdateFailedOccurred = DoUpdate_260623_24();
            break;
        case ("260623_25"):
            DidUpdateFailedOccurred = DoUpdate_260623_25();
            break;
        case ("260623_26"):
            DidUpdateFailedOccurred = DoUpdate_260623_26();
            break;
        case ("260623_27"):
            DidUpdateFailedOccurred = DoUpdate_260623_27();
            break;
        case ("260623_28"):
            DidUpdateFailedOccurred = DoUpdate_260623_28();
            break;
        case ("260623_29"):
            DidUpdateFailedOccurred = DoUpdate_260623_29();
            break;
        case ("260623_30"):
            DidUpdateFailedOccurred = DoUpdate_260623_30();
            break;
        case ("260623_31"):
            DidUpdateFailedOccurred = DoUpdate_260623_31();
            break;
        case ("260623_32"):
            DidUpdateFailedOccurred = DoUpdate_260623_32();
            break;
        case ("260623_33"):
            DidUpdateFailedOccurred = DoUpdate_260623_33();
            break;
        case ("260623_34"):
            DidUpdateFailedOccurred = DoUpdate_260623_34();
            break;
        case ("260623_35"):
            DidUpdateFailedOccurred = DoUpdate_260623_35();
            break;
        case ("260623_36"):
            DidUpdateFailedOccurred = DoUpdate_260623_36();
            break;
        case ("260623_37"):
            DidUpdateFailedOccurred = DoUpdate_260623_37();
            break;
        case ("260623_38"):
            DidUpdateFailedOccurred = DoUpdate_260623_38();
            break;
        case ("260623_39"):
            DidUpdateFailedOccurred = DoUpdate_260623_39();
            break;
        case ("260623_40"):
            DidUpdateFailedOccurred = DoUpdate_260623_40();
            break;
        case ("260623_41"):
            DidUpdateFailedOccurred = DoUpdate_260623_41();
            break;
        case ("260623_42"):
            DidUpdateFailedOccurred = DoUpdate_260623_42();
            break;
        case ("260623_43"):
            DidUpdateFailedOccurred = DoUpdate_260623_43();
            break;
        case ("260623_44"):
            DidUpdateFailedOccurred = DoUpdate_260623_44();
            break;
        case ("260623_45"):
            DidUpdateFailedOccurred = DoUpdate_260623_45();
            break;
        case ("260623_46"):
            DidUpdateFailedOccurred = DoUpdate_260623_46();
            break;
        case ("260623_47"):
            DidUpdateFailedOccurred = DoUpdate_260623_47();
            break;
        case ("260623_48"):
            DidUpdateFailedOccurred = DoUpdate_260623_48();
            break;
        case ("260623_49"):
            DidUpdateFailedOccurred = DoUpdate_260623_49();
            break;
        case ("260623_50"):
            DidUpdateFailedOccurred = DoUpdate_260623_50();
            break;
        case ("260623_51"):
            DidUpdateFailedOccurred = DoUpdate_260623_51();
            break;
        case ("260623_52"):
            DidUpdateFailedOccurred = DoUpdate_260623_52();
            break;
        case ("260623_53"):
            DidUpdateFailedOccurred = DoUpdate_260623_53();
            break;
        case ("260623_54"):
            DidUpdateFailedOccurred = DoUpdate_260623_54();
            break;
        case ("260623_55"):
            DidUpdateFailedOccurred = DoUpdate_260623_55();
            break;
        // Further keys can be appended after any group. The compiler rejects a label that already
        // exists anywhere in the switch, so a new update needs a name not used above.
        case ("260709_1"):
            DidUpdateFailedOccurred = DoUpdate_260709_1();
            break;
        case ("260729_1"):
            DidUpdateFailedOccurred = DoUpdate_260729_1();
            break;
        // Reached when updateName equals no label, including when it is null. No routine runs, so
        // DidUpdateFailedOccurred keeps its initial false.
        default:
            // With a null name, string concatenation treats null as empty, so the message still
            // builds without throwing.
            UpdateMessage = "UPDATE " + updateToApply.updateName + " not found.";
            // The message is handed to PromptProgrammer, and execution then continues to the
            // error-count assignment and the return, as on a matched path.
            SqlGenericFunctions.PromptProgrammer(UpdateMessage);
            break;
        }

        // Read after the switch on every path, including default. This method never resets or
        // changes gNumberOfErrorsDuringUpdate itself. The caller receives whatever value that
        // field holds once the routine, or the default branch, has finished.
        numberOfErrorsDuringUpdate = gNumberOfErrorsDuringUpdate;

        // Returns the matched routine's boolean unchanged, or false for an unknown name. The
        // caller gets the error count separately, through numberOfErrorsDuringUpdate.
        return (DidUpdateFailedOccurred);
    }
}
