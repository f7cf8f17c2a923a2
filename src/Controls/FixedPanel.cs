using System.Drawing;
using System.Windows.Forms;

namespace Tricotitricota.Controls
{
	/// <summary>
	/// Panel that keeps its scroll position when a child control gets the focus.
	/// </summary>
	public class FixedPanel : Panel
	{
		/// <summary>
		/// This prevents the scroller from scrolling to a control
		/// </summary>
		protected override Point ScrollToControl(Control activeControl)
		{
			 // Returning the current offset tells the panel to leave its scroll position unchanged
			 // when a child control gets the focus.
			 return DisplayRectangle.Location;
		}
	}
}
