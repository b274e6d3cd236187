using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace starRating
{
	/// <summary>
	/// A row of ImageCount items, stars here, rated by a click: items 1 to SelectedItem are drawn
	/// selected, and while the mouse is over an item, items 1 to it are drawn in the hover style.
	/// </summary>
	public class Ratings : System.Windows.Forms.Control
	{
		private int selectedItem;
		private int hoverItem;

		public event System.EventHandler SelectedItemChanged;

		public int ImageCount { get; set; }
		public int ImageSpacing { get; set; }
		public int LeftMargin { get; set; }
		public int RightMargin { get; set; }
		public int TopMargin { get; set; }
		public int BottomMargin { get; set; }
		public Color EmptyColor { get; set; }
		public Color SelectedColor { get; set; }
		public Color HoverColor { get; set; }
		public Color OutlineColor { get; set; }
		public Image EmptyImage { get; set; }
		public Image FilledImage { get; set; }
		public Image HoverImage { get; set; }

		/// <summary>
		/// 1: each item is the control's shape filled with EmptyColor, SelectedColor or
		/// HoverColor; 3: each item is EmptyImage, FilledImage or HoverImage.
		/// </summary>
		public int ImageToDraw { get; set; }

		public int SelectedItem
		{
			get { return selectedItem; }
			set
			{
				if (value == selectedItem)
					return;
				selectedItem = value;
				Invalidate();
				if (SelectedItemChanged != null)
					SelectedItemChanged(this, EventArgs.Empty);
			}
		}

		public Ratings()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		/// <summary>
		/// Item k (1 to ImageCount) inside the four margins, ImageSpacing pixels from the next.
		/// </summary>
		internal Rectangle ItemBounds(int k)
		{
			int width = (Width - LeftMargin - RightMargin - (ImageCount - 1) * ImageSpacing) / ImageCount;
			return new Rectangle(LeftMargin + (k - 1) * (width + ImageSpacing), TopMargin,
				width, Height - TopMargin - BottomMargin);
		}

		/// <summary>
		/// The item under the point, or 0 in a margin or a gap between items.
		/// </summary>
		internal int ItemAt(Point p)
		{
			for (int k = 1; k <= ImageCount; k++)
				if (ItemBounds(k).Contains(p))
					return k;
			return 0;
		}

		/// <summary>
		/// How item k is drawn, 0: empty, 1: selected, 2: hover.
		/// </summary>
		internal int StateOf(int k)
		{
			if (hoverItem > 0)
				return k <= hoverItem ? 2 : 0;
			return k <= selectedItem ? 1 : 0;
		}

		/// <summary>
		/// The shape drawn when ImageToDraw is 1: a five-pointed star filling r.
		/// </summary>
		protected virtual PointF[] GetShape(Rectangle r)
		{
			PointF[] points = new PointF[10];
			float radius = Math.Min(r.Width, r.Height) / 2f;
			for (int i = 0; i < 10; i++)
			{
				double angle = Math.PI * i / 5 - Math.PI / 2;
				float length = i % 2 == 0 ? radius : radius * 0.4f;
				points[i] = new PointF(r.Left + r.Width / 2f + length * (float)Math.Cos(angle),
					r.Top + r.Height / 2f + length * (float)Math.Sin(angle));
			}
			return points;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color[] colors = { EmptyColor, SelectedColor, HoverColor };
			Image[] images = { EmptyImage, FilledImage, HoverImage };
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			for (int k = 1; k <= ImageCount; k++)
			{
				Rectangle r = ItemBounds(k);
				int state = StateOf(k);
				if (ImageToDraw == 1)
				{
					PointF[] shape = GetShape(r);
					using (Brush fill = new SolidBrush(colors[state]))
						e.Graphics.FillPolygon(fill, shape);
					using (Pen outline = new Pen(OutlineColor))
						e.Graphics.DrawPolygon(outline, shape);
				}
				else if (ImageToDraw == 3 && images[state] != null)
					e.Graphics.DrawImage(images[state], r);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			SetHoverItem(ItemAt(e.Location));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetHoverItem(0);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int k = ItemAt(e.Location);
			if (k > 0)
				SelectedItem = k;
		}

		private void SetHoverItem(int k)
		{
			if (k == hoverItem)
				return;
			hoverItem = k;
			Invalidate();
		}
	}
}
