/*
 * A PictureBox that draws a line graph of paired x/y arrays. Callers set xvalues, yvalues and
 * yunit, then call Refresh. Each paint first runs CalculateMinMaxValues to recompute the y range
 * and the pixel area. It then draws the grid, labels and red segments into an off-screen bitmap
 * and copies that bitmap to the screen. ConvertXValue and ConvertYValue read the fields
 * CalculateMinMaxValues fills, so they are only valid inside OnPaint after that call.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Summary description for GraphDisplayImage.
	/// </summary>
	public class GraphDisplayImage: PictureBox
	{
		/// <summary>
		/// OnPaint reads yvalues at every index of xvalues. Both arrays must be set, with yvalues
		/// at least as long, before the control first paints.
		/// </summary>
		public float[] xvalues = null;
		public float[] yvalues = null;

		private float maxx = 0;
		private float maxy = 0;
		private float minx = 0;
		private float miny = 0;

		/// <summary>
		/// Unpadded y extremes. The grid lines and labels use these values, while scaling uses the
		/// padded maxy and miny.
		/// </summary>
		private float realmaxy = 0;
		private float realminy = 0;

		private float maxscreenx = 0;
		private float maxscreeny = 0;

		/// <summary>
		/// Pixel origin of the plot. Screen y grows downward, so ursprungy is the bottom row and
		/// larger values are drawn higher up.
		/// </summary>
		private int ursprungx = 0;
		private int ursprungy = 0;

		public string yunit = "Liter / 100km";
		private bool drawborder = false;
		public bool DrawBorder {
			get { return drawborder; }
			set { drawborder = value; Refresh(); }
		}
		private bool drawgrid = true;

		public GraphDisplayImage()
		{
		}

		/// <summary>
		/// maxx and maxy start at 0, so each maximum is at least 0. The minimums start from the
		/// first element.
		/// </summary>
		private void CalculateMinMaxValues() {
			maxx = 0;
			minx = 0;
			maxy = 0;
			miny = 0;

			for(int i=0;i<xvalues.Length;i++) {
				if (i==0) minx = xvalues[i];

				if (xvalues[i] > maxx) maxx = xvalues[i];
				if (xvalues[i] < minx) minx = xvalues[i];
			}

			for(int i=0;i<yvalues.Length;i++) {
				if (i==0) miny = yvalues[i];

				if (yvalues[i] > maxy) maxy = yvalues[i];
				if (yvalues[i] < miny) miny = yvalues[i];
			}

			realmaxy = maxy;
			realminy = miny;
			// Pads the y range by 10% so the extreme points are not drawn on the edge. miny uses
			// the already-padded maxy, so its pad is 11%: a range of 10..20 becomes 9..21. Equal
			// values, one point or none span 1 above and below, so they are drawn in the middle.
			maxy = maxy + ((maxy-miny)*0.1F);
			miny = miny - ((maxy-miny)*0.1F);
			if (maxy == miny) { maxy = maxy + 1; miny = miny - 1; }

			// A border takes one pixel on each edge. For example, a 170-pixel-high control without
			// a border gets ursprungy 169 and maxscreeny 169.
			if (drawborder) ursprungx = 1; else ursprungx = 0;
			if (drawborder) ursprungy = this.Height-2; else ursprungy = this.Height-1;
			if (drawborder) maxscreenx = this.Width-2; else maxscreenx = Width-1;
			if (drawborder) maxscreeny = this.Height-2; else maxscreeny = this.Height-1;
		}

		/// <summary>
		/// x is scaled from 0 to maxx, not from minx. With maxscreenx 170 and maxx 10, the value 5
		/// lands at ursprungx + 85.
		/// </summary>
		private int ConvertXValue(float val) {
			int x = ursprungx + (int)((val * maxscreenx) / maxx);
			return x;
		}

		/// <summary>
		/// Maps miny to ursprungy and maxy to ursprungy - maxscreeny. For example, with miny 5,
		/// maxy 15, maxscreeny 100 and ursprungy 160, the value 10 gives 160 - 50 = 110.
		/// </summary>
		private int ConvertYValue(float val) {
			int y = ursprungy - (int)(((val-miny) * maxscreeny) / (maxy-miny));
			return y;
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			CalculateMinMaxValues();
			Image img = new Bitmap(this.Width,this.Height);
			Graphics screengraph = Graphics.FromImage(img);
			screengraph.FillRectangle(new System.Drawing.SolidBrush(Color.White),0,0,this.Width,this.Height);
			if (drawborder) screengraph.DrawRectangle(new Pen(Color.Black),0,0,this.Width-1,this.Height-1);

			if (drawgrid) {
				int fontsize = 25;
				Font font = new Font("Arial",fontsize,FontStyle.Regular);
				SizeF ss = screengraph.MeasureString(""+maxy,font);
				// Shrinks the font from 25 one step at a time until the label height is at most 8%
				// of the control height. For a height of 170 that limit is 13 pixels.
				while (ss.Height > ((int)(this.Height*0.08))) {
					fontsize--;	
					font.Dispose();
					font = new Font("Arial",fontsize,FontStyle.Regular);
					ss = screengraph.MeasureString(""+maxy,font);
				}
				// Moves the plot area 5 pixels right and up to leave room for the axes drawn
				// below. The conversions that follow depend on these shifted values.
				ursprungx = ursprungx +5;
				maxscreenx = maxscreenx -5;
				ursprungy = ursprungy -5;
				maxscreeny = maxscreeny -5;

				screengraph.DrawLine(new Pen(Color.Gray),5,0,5,this.Height-1);
				screengraph.DrawLine(new Pen(Color.Gray),0,ursprungy,this.Width,ursprungy);

				screengraph.DrawLine(new Pen(Color.LightGray),2,ConvertYValue(realmaxy),this.Width,ConvertYValue(realmaxy));
				screengraph.DrawLine(new Pen(Color.LightGray),2,ConvertYValue(realminy),this.Width,ConvertYValue(realminy));
				// The max label sits just above its line and the min label just below its line.
				screengraph.DrawString(""+realmaxy+" "+yunit,font,
					new System.Drawing.SolidBrush(Color.Black),7,ConvertYValue(realmaxy)-ss.Height);

				screengraph.DrawString(""+realminy+" "+yunit,font,
					new System.Drawing.SolidBrush(Color.Black),7,ConvertYValue(realminy)+1);			
				font.Dispose();
			}

			// Each pass joins point i to point i+1. With fewer than two points no line is drawn.
			for(int i=0;i<xvalues.Length-1;i++) {
				screengraph.DrawLine(new Pen(Color.Red),ConvertXValue(xvalues[i]),ConvertYValue(yvalues[i]),
					                                    ConvertXValue(xvalues[i+1]),ConvertYValue(yvalues[i+1]));
			}
			e.Graphics.DrawImage(img,0,0);		
			img.Dispose();
			screengraph.Dispose();
			base.OnPaint (e);
		}
		/// <summary>
		/// Left empty because OnPaint covers the whole control with its bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{			
		}
	}
}
