/*
 * Charges a tokenized card through a REST payment API and records the result. ChargeToken picks an
 * API key by payment type, converts the dollar strings to cents, builds a JSON charge body with
 * metadata, posts it and passes the raw response to TryParseChargeResponse. If the response has no
 * errors list, it records the transaction through DepositTransactionInZENRETIX and returns the
 * receipt text. If it has one, it deletes self-assigned fee entries for payment type 2 and returns
 * the first error's code and message.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using Google.Apis.Auth.OAuth2;
using Google.Protobuf;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        public static ChargeReturnObject ChargeToken(string token, string charge_amount, string deposit_amount, string email, string onlinePaymentType, 
                                                      string famRefNum, string stuRefNum, string generalStoreUserID, string familyName, string yearXXYY, string feeItems, string fee_Payment_type, MySqlConnection myConnection)
        {
            ChargeReturnObject returnObject = new ChargeReturnObject();
            ChargeTokenClass valuesAsClass = new ChargeTokenClass();
            // Type 2 reuses the key of type 1, so both fee modes charge against the same key;
            // Convert.ToInt16 throws on non-numeric or out-of-range text.
            int paymentIndex = Convert.ToInt16(onlinePaymentType);
            if (paymentIndex == 2)
                paymentIndex = 1;

            string ZENRETIX_API_KEY = GetPrivateKey(myConnection, paymentIndex);
            // Amounts become whole cents, for example "19.99" gives 1998.9999999999998, which
            // Convert.ToInt64 rounds to 1999 rather than truncating to 1998.
            long amountCharged = Convert.ToInt64(Convert.ToDouble(charge_amount) * 100);
            long amountDeposited = Convert.ToInt64(Convert.ToDouble(deposit_amount) * 100);

            bool generalStoreUserLogin = false;
            // An empty ID, "-1" or "0" all mean no General Store user is logged in, which also
            // decides whether a receipt is sent.
            if (!string.IsNullOrEmpty(generalStoreUserID) && generalStoreUserID != "-1" && generalStoreUserID != "0")
                generalStoreUserLogin = true;

            // This sets the protocol for the whole process, not only for this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var client = new RestClient(PP_API_URL);
            // The API key is sent as the basic-auth user name with an empty password.
            client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(ZENRETIX_API_KEY, "");
            var request = new RestRequest("api/v1/charge", Method.POST);

            valuesAsClass.Token = token;
            valuesAsClass.amount = amountCharged.ToString();
            valuesAsClass.SendReceipt = true;
            if (generalStoreUserLogin)      //send no receipt to General Store users
                valuesAsClass.SendReceipt = false;
            valuesAsClass.EmailAddress = email;
            valuesAsClass.metadata = new ZENRETIXPayments.TransactionMetaData();
            valuesAsClass.metadata.yearXXYY = yearXXYY;
            valuesAsClass.metadata.charge_amount = amountCharged.ToString();
            valuesAsClass.metadata.deposit_amount = amountDeposited.ToString();
            valuesAsClass.metadata.familyName = familyName;
            valuesAsClass.metadata.famRefNum = famRefNum;
            valuesAsClass.metadata.stuRefNum = stuRefNum;
            // The metadata gets the decoded fee items, while the deposit record and the delete
            // call below still receive the original encoded string.
            string clearFeeItems = HttpUtility.UrlDecode(feeItems);
            valuesAsClass.metadata.feeItems = clearFeeItems;


            //  0 = lunch payment type
            //  1 = fees paid later
            //  2 = fees deposited and knocked off as charged

            if(Convert.ToInt32(onlinePaymentType) == 0)
                valuesAsClass.metadata.paymentType = "LUNCH";
            else if (Convert.ToInt32(onlinePaymentType) == 1 || Convert.ToInt32(onlinePaymentType) == 2)
                valuesAsClass.metadata.paymentType = "FEES";
            else if (Convert.ToInt32(onlinePaymentType) == 3)
                valuesAsClass.metadata.paymentType = "OTHER";

            // The metadata's paymentType stays unset for any type other than 0 to 3.
            string postBody = JsonConvert.SerializeObject(valuesAsClass, Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json", postBody, ParameterType.RequestBody);
            request.RequestFormat = DataFormat.Json;

            dynamic responseBody;
            string statusCode;
            string message;
            // When the response cannot be parsed, the helper's status and message are returned as
            // they are and nothing is written to the database.
            if (!TryParseChargeResponse(client.Execute(request), out responseBody, out statusCode, out message))
            {
                returnObject.statusCode = statusCode;
                returnObject.message = message;
                return returnObject;
            }

            //card sufficed
            if (responseBody.errors == null)
            {
                // The receipt is re-parsed from its string form so that receipt_text can be read
                // from it.
                dynamic receipt = JsonConvert.DeserializeObject<dynamic>(responseBody.receipt.ToString());

                DateTime charge_approved_at = Convert.ToDateTime(responseBody.created_at.ToString());

                // Whether the deposit counts as settled depends on both the payment method and the
                // status the API reports.
                bool depositSettled = DepositIsSettled(responseBody.payment_method.ToString(), responseBody.status.ToString());

                string chargeAmount = amountCharged.ToString();
                string depositAmount = amountDeposited.ToString();

                // A fresh connection is opened here instead of reusing myConnection, and both
                // amounts are passed as cent strings.
                DepositTransactionInZENRETIX(responseBody.id.ToString(), depositSettled, famRefNum, stuRefNum, generalStoreUserID, responseBody.payment_method.ToString(), chargeAmount, depositAmount, 
                                        charge_approved_at.ToLocalTime(), true, true, generalStoreUserLogin, onlinePaymentType, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()),
                                        yearXXYY, feeItems, fee_Payment_type, "");
                returnObject.statusCode = "OK";
                returnObject.trasactionID = responseBody.id;
                returnObject.message = receipt.receipt_text;
            }

            
            //transaction failed
            else
            {
                // Only type 2 creates fee entries before charging, so only that type needs them
                // removed when the charge is declined.
                if (Convert.ToInt32(onlinePaymentType) == 2)
                {
                    //self assigned payment create worked, but the Charge failed, so we have to delete the entry
                    DeleteSelfAssignedFailedFees(famRefNum, stuRefNum, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), yearXXYY, feeItems, fee_Payment_type);
                }

                // Only the first entry of the errors list is reported to the caller.
                returnObject.statusCode = responseBody.errors[0].code;
                returnObject.message = responseBody.errors[0].message;

            }
            
            return returnObject;
        }
    }
}
