// Stand-in for the outside PictureBoxCtrl control, which no package registry serves: a small
// scrolling picture box with only the members that MainForm uses. The image shows at its own size,
// with scroll bars when it is larger, and Paint, MouseDown and MouseMove come in image coordinates.
using System.Drawing;
using System.Windows.Forms;

namespace PictureBoxCtrl
{
	public class PictureBox : UserControl
	{
		private Image image;
		private string picture = "";

		public PictureBox()
		{
			AutoScroll = true;
			DoubleBuffered = true;
		}

		/// <summary>
		/// The image shown. Setting it keeps the old one alive: its owner disposes it.
		/// </summary>
		public Image Image
		{
			get { return image; }
			set
			{
				image = value;
				AutoScrollMinSize = image == null ? Size.Empty : image.Size;
				Invalidate();
			}
		}

		/// <summary>
		/// A file to load as the image; empty loads nothing.
		/// </summary>
		public string Picture
		{
			get { return picture; }
			set
			{
				picture = value;
				if (!string.IsNullOrEmpty(value))
				{
					Image = Image.FromFile(value);
				}
			}
		}

		public bool Zoomable { get; set; }

		/// <summary>
		/// The border drawn around the image itself, inside the control's own BorderStyle.
		/// </summary>
		public BorderStyle Border { get; set; }

		/// <summary>
		/// Scrolls back to the top-left corner and keeps the image.
		/// </summary>
		public void Reset()
		{
			AutoScrollPosition = Point.Empty;
			Invalidate();
		}

		/// <summary>
		/// Scrolls so that image point (X, Y) stands at the top-left corner, as far as it can go.
		/// </summary>
		public void SetScroll(int X, int Y)
		{
			AutoScrollPosition = new Point(X, Y);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			if (image != null)
			{
				e.Graphics.DrawImageUnscaled(image, 0, 0);
				if (Border != BorderStyle.None)
				{
					ControlPaint.DrawBorder3D(e.Graphics, 0, 0, image.Width, image.Height, Border == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
				}
			}
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(ToImage(e));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(ToImage(e));
		}

		private MouseEventArgs ToImage(MouseEventArgs e)
		{
			return new MouseEventArgs(e.Button, e.Clicks, e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y, e.Delta);
		}
	}
}
