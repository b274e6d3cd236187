using System.Drawing;

namespace starRating
{
	/// <summary>
	/// A Ratings whose items are triangles.
	/// </summary>
	public class Triangles : Ratings
	{
		protected override PointF[] GetShape(Rectangle r)
		{
			return new PointF[] { new PointF(r.Left + r.Width / 2f, r.Top),
				new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
		}
	}
}
