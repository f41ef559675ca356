/*
 * Charges a customer's saved payment method through a REST payment API and records a successful
 * charge in the local database. ChargeCustomer looks up an API key from the database, converts the
 * amounts to cents, and builds a JSON charge body with descriptive metadata. It posts that body
 * with basic authentication and reads the reply through TryParseChargeResponse. On success it
 * stores the transaction through DepositTransactionInZENRETIX and returns the receipt text; on
 * failure it returns the reported code and message.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
using System.Web;
using MySql.Data.MySqlClient;

namespace OnlinePayments
{


    public partial class ZENRETIXPayments
    {

        public static ChargeReturnObject ChargeCustomer(string customer_id, string charge_amount, string deposit_amount, string method_id, string onlinePaymentType, string famRefNum, string stuRefNum, string GeneralStoreUserID, string familyName, string yearXXYY, string feeItems, string fee_Payment_type, string comment, MySqlConnection myConnection)
        {
            ChargeReturnObject retObject = new ChargeReturnObject();
            ChargeCustomerClass ccClass = new ChargeCustomerClass();

            // Payment type 2 is mapped to key 1, so types 1 and 2 share one key while other types
            // use their own number; a non-numeric type throws here.
            Int32 privateKeyParameter = Convert.ToInt16(onlinePaymentType) == 2 ? 1 : Convert.ToInt16(onlinePaymentType);

            string PP_PRIVATE_KEY = GetPrivateKey(myConnection, privateKeyParameter);
            

            // Amounts arrive as decimal strings and are scaled to integer cents, e.g. "12.34"
            // becomes 1234; rounding to the nearest integer absorbs float error such as 1233.9999.
            Int64 charge_amount_64 = Convert.ToInt64(Convert.ToDouble(charge_amount) * 100);
            Int64 Deposit_amount_64 = Convert.ToInt64(Convert.ToDouble(deposit_amount) * 100);


            bool isInGeneralStore = false;

            // A user counts as in the general store only when the ID is non-empty and is neither
            // "-1" nor "0".
            if(!string.IsNullOrEmpty(GeneralStoreUserID) && GeneralStoreUserID != "-1" && GeneralStoreUserID != "0")
            {
                isInGeneralStore = true;
            }

            // This is a process-wide setting, so it also applies to every other connection the
            // process opens afterwards.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var client = new RestClient(PP_API_URL);

            // The private key is sent as the basic-auth user name with an empty password.
            client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(PP_PRIVATE_KEY, "");

            RestRequest request = new RestRequest("api/v1/charge", Method.POST);

            ccClass.customer_id = customer_id;

            ccClass.amount = charge_amount_64.ToString();
            ccClass.SendReceipt = true;
            // General store charges suppress the receipt.
            if(isInGeneralStore)
            {
                ccClass.SendReceipt = false;
            }

   
            ccClass.method_id = method_id;

            ccClass.metadata = new TransactionMetaData();
            ccClass.metadata.yearXXYY = yearXXYY;
            ccClass.metadata.charge_amount = charge_amount_64.ToString();
            ccClass.metadata.deposit_amount = Deposit_amount_64.ToString();

            ccClass.metadata.familyName = familyName;
            ccClass.metadata.famRefNum = famRefNum;
            ccClass.metadata.stuRefNum = stuRefNum;

            // The fee items arrive URL-encoded and are decoded only for the metadata; the raw
            // value is what gets stored later.
            string decodedValueAB = HttpUtility.UrlDecode(feeItems);
            ccClass.metadata.feeItems = decodedValueAB;

            // Types outside 0 to 3 leave paymentType unset.
            if (Convert.ToInt32(onlinePaymentType) == 0)
            {
                // this is for lunch
                ccClass.metadata.paymentType = "LUNCH";
            }
            else if(Convert.ToInt32(onlinePaymentType) == 1 || Convert.ToInt32(onlinePaymentType) == 2)
            {
                // this is for fees
                ccClass.metadata.paymentType = "FEES";
            }
            else if(Convert.ToInt32(onlinePaymentType) == 3)
            {
                ccClass.metadata.paymentType = "OTHER";
            }

         
            string serializedJSON = Newtonsoft.Json.JsonConvert.SerializeObject(ccClass, Formatting.Indented);
       
            request.AddParameter("application/json", serializedJSON, ParameterType.RequestBody);

            request.RequestFormat = DataFormat.Json;

            var RestResponse = client.Execute(request);



            dynamic response;

            string statusCode;
            string message;

            bool convertToObject = TryParseChargeResponse(RestResponse, out response, out statusCode, out message);
            
            // When the reply cannot be parsed, nothing is recorded and only the parse status and
            // message are returned.
            if(!convertToObject)
            {
                retObject.statusCode = statusCode;
                retObject.message = message;
                return retObject;
            }
            


            // An absent errors field marks success; on failure only the first error is reported.
            if (response.errors == null)
            {


                // The receipt is parsed again as JSON so its receipt_text can become the returned
                // message.
                dynamic name = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(response.receipt.ToString());
                DateTime submittedOn = Convert.ToDateTime(response.created_at.ToString());

                bool depositIsSettled = DepositIsSettled(response.payment_method.ToString(), response.status.ToString());

                string original_refund_amount = charge_amount_64.ToString();
                string original_deposit_refund_amount = Deposit_amount_64.ToString();

                // The charge is recorded before OK is returned, with the creation time converted
                // to local time and the charged and deposit cents passed as the original
                // refundable amounts.
                ZENRETIXPayments.DepositTransactionInZENRETIX(response.id.ToString(), depositIsSettled, famRefNum, stuRefNum, GeneralStoreUserID, response.payment_method.ToString(), original_refund_amount, original_deposit_refund_amount, submittedOn.ToLocalTime(), true, true, isInGeneralStore, onlinePaymentType, myConnection, yearXXYY, feeItems, fee_Payment_type, comment);

                retObject.statusCode = "OK";

                retObject.trasactionID = response.id;
                retObject.message = name.receipt_text;

                return retObject;
            }
            else
            {
                retObject.statusCode = response.errors[0].code;
                retObject.message = response.errors[0].message;
                return retObject;
            }


           
        }


    }

}
