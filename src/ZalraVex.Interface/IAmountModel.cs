/*
 * Contract for a view model that shows an amount: text, labels and flags, with a WPF brush for the
 * amount's colour and all amounts held as strings.
 */
namespace ZalraVex.Interface
{
    public interface IAmountModel
    {
        System.Windows.Media.Brush AmountTextColor { get; set; }

        bool ShowAmount { get; set; }

        string Amount { get; set; }
        string AmountLabel { get; set; }
        bool CanEditAmount { get; set; }
        bool ShowSubAmount { get; set; }
        string SubAmount { get; set; }
        string SubTotal { get; set; }
    }
}
