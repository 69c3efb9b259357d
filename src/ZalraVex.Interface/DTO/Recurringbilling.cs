/*
 * Empty class with no members; Transaction.RecurringBilling is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Recurringbilling
    {
    }
}
