// A replacement for the maker's control library (Gardenor.Common.Controls): the program calls
// nothing beyond NumericUpDown.
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    public class EasyEditNumericUpDown : NumericUpDown
    {
    }
}
