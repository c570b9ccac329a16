// Placeholder art: the editor's icons and background tile are missing, so each image here is a
// blank bitmap of the size the toolbar and menus use.
using System.Drawing;

namespace MegamanGB.Properties
{
	internal class Resources
	{
		internal static Bitmap openHS { get { return Blank(); } }
		internal static Bitmap saveHS { get { return Blank(); } }
		internal static Bitmap OptionsHS { get { return Blank(); } }
		internal static Bitmap NavBack { get { return Blank(); } }
		internal static Bitmap NavForward { get { return Blank(); } }
		internal static Bitmap OrgChartHS { get { return Blank(); } }
		internal static Bitmap DisplayInColorHS { get { return Blank(); } }
		internal static Bitmap BG { get { return Blank(); } }

		private static Bitmap Blank()
		{
			return new Bitmap(16, 16);
		}
	}
}
