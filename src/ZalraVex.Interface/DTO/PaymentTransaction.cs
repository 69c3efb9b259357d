/*
 * Wraps one Transaction; it adds no fields of its own.
 */
namespace ZalraVex.Interface.DTO
{
    public class PaymentTransaction
    {
        public Transaction Transaction { get; set; }
    }
}
