/*
 * Holds three string codes and one bool for a card type, all plain auto-properties.
 */
namespace ZalraVex.Interface.DTO
{
    public class CardTypeInfo
    {
        public string CardType { get; set; }
        public bool Fsa { get; set; }
        public string EiCardTypes { get; set; }
        public string RcCardType { get; set; }
    }
}
