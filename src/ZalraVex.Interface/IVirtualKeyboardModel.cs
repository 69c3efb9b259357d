/*
 * Describes a bindable keypad model with ten keys whose command and label can both be replaced,
 * plus six fixed action commands and an index.
 */
using System.Windows.Input;

namespace ZalraVex.Interface
{
    public interface IVirtualKeyboardModel
    {
        ICommand OneCommand { get; set; }
        string OneText { get; set; }

        ICommand TwoCommand { get; set; }
        string TwoText { get; set; }

        ICommand ThreeCommand { get; set; }
        string ThreeText { get; set; }

        ICommand FourCommand { get; set; }
        string FourText { get; set; }

        ICommand FiveCommand { get; set; }
        string FiveText { get; set; }

        ICommand SixCommand { get; set; }
        string SixText { get; set; }

        ICommand SevenCommand { get; set; }
        string SevenText { get; set; }

        ICommand EightCommand { get; set; }
        string EightText { get; set; }

        ICommand NineCommand { get; set; }
        string NineText { get; set; }

        ICommand TenCommand { get; set; }
        string TenText { get; set; }

        /// <summary>
        /// These six are get-only, so binding code cannot replace them the way it replaces the ten
        /// key pairs above.
        /// </summary>
        ICommand AlphaCommand { get; }
        ICommand SpaceCommand { get; }
        ICommand EnterCommand { get; }
        ICommand PeriodCommand { get; }
        ICommand BackCommand { get; }
        ICommand ClearCommand { get; }

        int CommandSetIndex { get; set; }
    }
}
