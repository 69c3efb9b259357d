/*
 * An extension method that maps a TransactionType to its Trans string constant.
 */
using System;

namespace ZalraVex.Interface
{
    public static class TransactionTypeExtenders
    {
        public static String ToTransactionString(this TransactionType type)
        {
            // Only CreditSale and DebitSale are mapped. Every other enum value returns an empty
            // string, not null, so callers must check for empty.
            var transType = "";
            switch (type)
            {
                case TransactionType.CreditSale:
                    transType = Trans.CREDIT_SALE;
                    break;
                case TransactionType.DebitSale:
                    transType = Trans.DEBIT_SALE;
                    break;
            }
            return transType;
        }
    }
}
