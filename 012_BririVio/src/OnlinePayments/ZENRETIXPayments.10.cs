/*
 * Records self-assigned fees as negative-amount rows in a year-specific transaction table and
 * removes them again when the charge is cancelled. ChargeSelfAssign decodes a URL-encoded JSON
 * array of fee items and inserts one row per item, into the family table or the student table. It
 * returns the new row ids as URL-encoded JSON. CancelCharge acts only when the payment type is 2,
 * passing the same fee list to DeleteSelfAssignedFailedFees, which chooses student or family
 * deletion. The yearXXYY value picks the year's tables on both paths.
 */
using TelmeLio;
using BririVio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        public static SelfAssignReturnObject ChargeSelfAssign(string account_type, string famRefNum, string stuRefNum, string familyName, string yearXXYY, string feeItems, string fee_Payment_type)
        {

            string feeTransTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
            string stufeeTransTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);

            // The fee list arrives URL-encoded, so it is decoded before JSON parsing; each element
            // must carry stuRefNum, amount, feeID_id and feeName.
            dynamic allFees = JsonConvert.DeserializeObject<dynamic>(HttpUtility.UrlDecode(feeItems));

            // These hold the SQL keyword NULL, not quoted text, so the matching columns are
            // inserted as database NULLs.
            string strFeeIDID = "NULL";
            string strFeeComment = "NULL";
            string strCourseNum = "NULL";

            SelectedFeesObject chargeIDdetail;
            List<SelectedFeesObject> iDs = new List<SelectedFeesObject>();
            SelfAssignReturnObject returnObj = new SelfAssignReturnObject();

            int i = 0;
            while (i < allFees.Count)
            {
                string itemStuRefNum = allFees[i]["stuRefNum"];
                double t_amount = Convert.ToDouble(allFees[i]["amount"]);
                // Amounts are stored as negative whole cents: an item amount of 12.50 becomes
                // -1250.
                long amount = Convert.ToInt64(t_amount * -100);
                // The fee id is written into the TransactionType column of either table.
                int feeID_id = Convert.ToInt16(allFees[i]["feeID_id"]);

                string strCheckNumber = "NULL";


                string strInsertQuery = String.Empty;

                // Any account type other than "Family" takes the student branch.
                if (account_type == "Family")
                {

                     // Family rows use the per-item student reference, so one family charge can
                     // span several students.
                     strInsertQuery = "INSERT INTO " + feeTransTablename
                                            + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) VALUES('"
                                            + MySqlHelper.EscapeString(famRefNum ?? String.Empty) + "', Now(), '" + MySqlHelper.EscapeString(itemStuRefNum ?? String.Empty) + "', " + amount.ToString() + ", " + feeID_id.ToString() + ", "
                                            + strCheckNumber
                                            + ", " + strFeeIDID + ", " + strFeeComment + ", "
                                            + strCourseNum + ", 0, NULL, 'Parent', Now());";
                }
                else
                {
                       // Student rows use the method's stuRefNum for every item and ignore the
                       // per-item reference.
                       strInsertQuery = "INSERT INTO " + stufeeTransTablename
                                           + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) VALUES('"
                                           + MySqlHelper.EscapeString(stuRefNum ?? String.Empty) + "', NOW(), " + amount.ToString() + ", " + feeID_id.ToString() + ", "
                                           + strCheckNumber
                                           + ", " + strFeeIDID + ", NULL, NULL, 0, NULL, 'Parent', Now());";

                }


                // The identity of each inserted row becomes the charge id that is reported back to
                // the caller.
                int chargeId = DataAccess.RunInsertTranReturnIdentity(strInsertQuery);

                chargeIDdetail = new SelectedFeesObject();
                chargeIDdetail.charge_id = chargeId.ToString();
                chargeIDdetail.feeName = allFees[i]["feeName"].ToString();
                // The reported amount is the stored negative cent value, not the original decimal.
                chargeIDdetail.amount = amount.ToString();

                iDs.Add(chargeIDdetail);

                i++;
            }

            returnObj.statusCode = "OK";
            // The id list is URL-encoded to match the encoding of the incoming feeItems.
            returnObj.charge_ids = HttpUtility.UrlEncode(JsonConvert.SerializeObject(iDs));
            return returnObj;

        }


        public static ChargeReturnObject CancelCharge(string onlinePaymentType, string famRefNum, string stuRefNum, string familyName, string yearXXYY, string feeItems, string fee_Payment_type)
        {

            ChargeReturnObject chargeReturnObject = new ChargeReturnObject();

            // Convert.ToInt32 throws on a non-numeric type, and any type other than 2 skips
            // deletion but still returns OK.
            if (Convert.ToInt32(onlinePaymentType) == 2)
            {
                DeleteSelfAssignedFailedFees(famRefNum, stuRefNum, new MySqlConnection(DataAccess.ConnectionString()), yearXXYY, feeItems, fee_Payment_type);
            }
            chargeReturnObject.statusCode = "OK";
            chargeReturnObject.trasactionID = "";
            chargeReturnObject.message = "";

            return chargeReturnObject;
        }



        private static void DeleteSelfAssignedFailedFees(string famRefNum, string stuRefNum, MySqlConnection myConnection, string yearXXYY, string feeItems, string fee_Payment_type)
        {

            // A non-empty student reference selects student-level deletion, and an empty one falls
            // back to the family reference.
            if (stuRefNum.Length > 0)
            {
                DeleteStudentSelfAssignedFee(stuRefNum, myConnection, yearXXYY, feeItems, fee_Payment_type);
            }
            else
            {
                DeleteFamilySelfAssignedFee(famRefNum, myConnection, yearXXYY, feeItems, fee_Payment_type);
            }
        }

    }


}
