/*
 * Delegate signatures for canvas notifications: the modified canvas, a selection's size, and a
 * clicked cell's coordinates.
 */
using System.Windows.Forms;

using Tricotitricota.Drawing;

namespace Tricotitricota.Controls
{
    public delegate void ModifiedEventHandler(Canvas canvas);
    public delegate void SelectionChangedEventHandler(int width, int height);
    public delegate void CellClickedEventHandler(int x, int y);
}
