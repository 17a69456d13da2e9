/*
 * Sentinel column key, int.MinValue, for a control spanning a whole row.
 */
using System.Windows.Forms;

namespace T9560Programmer.Controls
{
    public struct TableLayoutControlIndex
    {
        public const int FullRowWidthControlIndex = int.MinValue;
    }
}
