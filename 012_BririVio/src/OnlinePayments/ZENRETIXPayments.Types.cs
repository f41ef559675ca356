namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// Payment type of an online payment and of OnlinePayment_settings (0 lunch, 1 fees,
        /// 2 event store, 3 general store).
        /// </summary>
        public enum PayTypeMain { Lunch = 0, Fee = 1, EventStore = 2, GeneralOrder = 3 }

        /// <summary>
        /// Payment location of the fee payments (its settings row and the refunds it creates).
        /// </summary>
        public enum LocationID { JMCAHS = PayTypeMain.Fee }

        public enum OnlinePaymentType { Deposit = PayTypeMain.Lunch }
        public enum OnlinePaymentTypes { Lunch = PayTypeMain.Lunch, LunchPayment = PayTypeMain.Lunch, Payment_For_Fees = PayTypeMain.Fee, CcFee = PayTypeMain.Fee }
        public enum PaymentType { Lunch = PayTypeMain.Lunch }
        public enum PaymentTypes { Student = PayTypeMain.Fee }

        /// <summary>
        /// The settings rows of the online payment settings page: lunch, fees and the payments of
        /// people who are not students (the general store).
        /// </summary>
        public enum PaymentSettingsType { LUNCH = PayTypeMain.Lunch, FEES = PayTypeMain.Fee, NONSTUDENT = PayTypeMain.GeneralOrder }

        /// <summary>
        /// Lunch transaction types (SelroTro.Lunch.LunchTransactionTypes) under the names the fee
        /// payment list uses.
        /// </summary>
        public enum TransactionTypes
        {
            DepositTransaction = SelroTro.Lunch.LunchTransactionTypes.Deposit,
            Prenote_FailedDeposit = SelroTro.Lunch.LunchTransactionTypes.PendingDeposit,
            RefundTransaction = SelroTro.Lunch.LunchTransactionTypes.OnlinePendingRefund,
            RefundTransactionSettled = SelroTro.Lunch.LunchTransactionTypes.OnlineRefund
        }

        /// <summary>
        /// A pending online deposit (ChargeSettled) becomes a deposit (Payment) once settled.
        /// </summary>
        public enum PayTrans : byte
        {
            Payment = SelroTro.Lunch.LunchTransactionTypes.Deposit,
            ChargeSettled = SelroTro.Lunch.LunchTransactionTypes.PendingDeposit
        }

        public static class FinancesClass
        {
            /// <summary>
            /// Fee transaction types (GardeNix.Fees.FeeTransactionTypes).
            /// </summary>
            public enum FeeTransactionTypes
            {
                Deposit = GardeNix.Fees.FeeTransactionTypes.Deposit,
                PendingDeposit = GardeNix.Fees.FeeTransactionTypes.PendingDeposit,
                PendingRefund = GardeNix.Fees.FeeTransactionTypes.OnlinePendingRefund,
                Return = GardeNix.Fees.FeeTransactionTypes.OnlineRefund
            }
        }

        /// <summary>
        /// generalstore_orders.PaymentStatus: pending (0, 1), waiting for the deposit to settle
        /// (13), failed (10).
        /// </summary>
        public enum PayOrderPayStatus : byte { PendingPayment = 0, PaymentPending = 1, PaymentFailed = 10, PaymentSettleInWait = 13 }

        /// <summary>
        /// Item status of the order detail tables (IxlaRex.GeneralStore.Detail.GeneralStoreStatus).
        /// </summary>
        public enum GeneralStore_OrderStatus : byte
        {
            NotDelivered = IxlaRex.GeneralStore.Detail.GeneralStoreStatus.InProgress,
            NotDeliveredNotStock = IxlaRex.GeneralStore.Detail.GeneralStoreStatus.Processing,
            GeneralDeleted = IxlaRex.GeneralStore.Detail.GeneralStoreStatus.PaymentFailed
        }
    }

    /// <summary>
    /// Payment type numbers LoadPaymentSettings takes.
    /// </summary>
    public static class TransactionType
    {
        public const int StoreTransaction = (int)ZENRETIXPayments.PayTypeMain.GeneralOrder;

        /// <summary>
        /// Lunch transaction types of online deposits and refunds (SelroTro.Lunch.LunchTransactionTypes).
        /// </summary>
        public const int Deposit_Settled = (int)SelroTro.Lunch.LunchTransactionTypes.Deposit;
        public const int Deposit_Failed = (int)SelroTro.Lunch.LunchTransactionTypes.PendingDeposit;
        public const int Refund_Failed = (int)SelroTro.Lunch.LunchTransactionTypes.OnlinePendingRefund;
        public const int Refund_Settled = (int)SelroTro.Lunch.LunchTransactionTypes.OnlineRefund;
    }
}
