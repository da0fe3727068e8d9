using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace Advantech.MotionComponent
{
	/// <summary>
	/// ArcObj.cs is a subclass of BoxObj.  It represent a CurveObj in defined
	/// by a RectangleF.
	/// </summary>
	/// <seealso cref= BoxObj </seealso>
	/// <seealso cref= CurveObj </seealso>
	/// <seealso cref= ICloneable </seealso>
	/// <seealso cref= GraphObj </seealso>
	
	public class ArcObj : BoxObj, ICloneable
	{
		/// <summary>
		/// Stored negated, so the angles are mirrored when drawn.
		/// </summary>
		private float m_startAngel;
		private float m_sweepAngel;
		public ArcObj(BoxObj rhs) : base(rhs)
		{
		}
		
		/// <summary> </summary>
		/// <param name="x">Ellipse X. </param>
		/// <param name="y">Ellipse Y. </param>
		/// <param name="width">Ellipse width. </param>
		/// <param name="height">Ellipse height. </param>
		public ArcObj(double x, double y, double width, double height, float startAngel, float sweepAngel):base(x, y, width, height)
		{
			// Negated because the graph's Y axis points up while GDI+ angles run clockwise with Y
			// down.
			m_startAngel = -startAngel;
			m_sweepAngel = -sweepAngel;
		}
		
		public ArcObj Clone()
		{
			// Copies the box state, then the start and sweep angles.
			ArcObj copy = new ArcObj((BoxObj) this);
			copy.m_startAngel = m_startAngel;
			copy.m_sweepAngel = m_sweepAngel;
			return copy;
		}
		
		public override void  Draw(Graphics g, PaneBase pane, float scaleFactor)
		{
			RectangleF arcRect = _location.TransformRect(pane);
			
			// Skips drawing when the transformed box is far off screen, which keeps huge values
			// away from GDI+.
			if (System.Math.Abs(arcRect.Left) < 100000 && System.Math.Abs(arcRect.Top) < 100000 
				&& System.Math.Abs(arcRect.Right) < 100000 && System.Math.Abs(arcRect.Bottom) < 100000)
			{
				if ((_border.IsVisible))
				{
					using (Pen pen = _border.GetPen(pane, scaleFactor))
					{
						g.DrawArc(pen, arcRect, m_startAngel, m_sweepAngel);
					}
				}
			}
			
		}

		/// <summary> Returns true if the specified point is within the box
		/// defined by this BoxObj.  This method always returns false if the
		/// object is not visible or "ignoreable".  It only returns true if the
		/// internal region of this object is defined and contains the
		/// specified point. </summary>
		/// <param name="pt">The point to be tested for </param>
		/// <param name="pane">The ZedGraph pane of interest </param>
		/// <param name="g">The graphics device object </param>
		/// <param name="scaleFactor">The scale factor used for rendering the object </param>
		/// <returns> True if the point lies within this object, otherwise false
		/// </returns>
		public override bool PointInBox(PointF pt, PaneBase pane, Graphics g, float scaleFactor)
		{
			// The hit test uses the whole ellipse area, not just the drawn arc.
			if (!base.PointInBox(pt, pane, g, scaleFactor))
				return false;

			RectangleF arcRect = _location.TransformRect(pane);
			using (GraphicsPath gpath = new GraphicsPath())
			{
				gpath.AddEllipse(arcRect);
				return gpath.IsVisible(pt);
			}
		}
		
		#region ICloneable Members
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		#endregion


      
	}
}
