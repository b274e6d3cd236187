/*
 * Shows a window with two rating controls. InitializeComponent builds a designer-configured
 * Ratings control, and the constructor then adds a Triangles control with bitmap images loaded
 * from disk. Assigning the Stars1 property hooks that control's SelectedItemChanged event to a
 * handler that writes the selected item to debug output.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using starRating;

namespace testStarRating
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ties this field to the Stars1 property, whose setter manages the event subscription.
		/// </summary>
		[AccessedThroughProperty("Stars1")]
		private starRating.Ratings _Stars1;
		
		/// <summary>
		/// Declared as the Ratings base type but holds a Triangles instance.
		/// </summary>
		private starRating.Ratings sr;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		[STAThread]
		public static void Main()
		{
			Application.Run(new Form1());
		}

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			Load += new System.EventHandler(Form1_Load);
			// Stars1 is created and added here, so sr is added to Controls after it.
			InitializeComponent();
			sr = new starRating.Triangles();
			sr.Top = 20;
			sr.Left = 20;
			sr.Width = 120;
			sr.Height = 20;
			sr.Visible = true;
			sr.ImageCount = 5;
			Bitmap emptyBitmap, filledBitmap, hoverBitmap;
			// Relative paths resolve against the current working directory, so a missing file
			// makes the Bitmap constructor throw and the form fails to open.
			hoverBitmap = new Bitmap("hoverstar.bmp");
			filledBitmap = new Bitmap("selectedstar.bmp");
			
			emptyBitmap = new Bitmap("emptystar.bmp");
			// White pixels become transparent, so the control's background shows through.
			filledBitmap.MakeTransparent(Color.White);
			hoverBitmap.MakeTransparent(Color.White);
			emptyBitmap.MakeTransparent(Color.White);
			sr.HoverImage = hoverBitmap;
			sr.FilledImage = filledBitmap;
			sr.EmptyImage = emptyBitmap;
			sr.ImageToDraw = 3;
			Controls.Add(sr);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		internal virtual starRating.Ratings Stars1
		{
			get {return _Stars1;}
			[MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				// Unhooks the previous control first, so a replaced control no longer calls the
				// handler.
				if (_Stars1 != null)
				{
					_Stars1.SelectedItemChanged -= new System.EventHandler(this.Stars1_SelectedItemChanged);
				}
				_Stars1 = value;
				if (_Stars1 != null)
				{
					_Stars1.SelectedItemChanged += new System.EventHandler(this.Stars1_SelectedItemChanged);
				}
			}
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			Stars1 = new starRating.Ratings();
			SuspendLayout();
			//
			//Stars1
			//
			Stars1.BottomMargin = 2;
			Stars1.EmptyColor = System.Drawing.SystemColors.Window;
			Stars1.EmptyImage = null;
			Stars1.FilledImage = null;
			Stars1.HoverColor = System.Drawing.Color.Yellow;
			Stars1.HoverImage = null;
			Stars1.ImageCount = 8;
			Stars1.ImageSpacing = 8;
			Stars1.ImageToDraw = 1;
			Stars1.LeftMargin = 4;
			Stars1.Location = new System.Drawing.Point(20, 56);
			Stars1.Name = "Stars1";
			Stars1.OutlineColor = System.Drawing.Color.Black;
			Stars1.RightMargin = 4;
			Stars1.SelectedColor = System.Drawing.Color.Red;
			Stars1.SelectedItem = 0;
			Stars1.Size = new System.Drawing.Size(208, 23);
			Stars1.TabIndex = 0;
			Stars1.Text = "Stars1";
			Stars1.TopMargin = 2;
			//
			//Form1
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 102);
			Controls.Add(Stars1);
			this.Name = "Form1";
			this.Text = "Form1";
			ResumeLayout(false);
		}
		#endregion
		#region Load				
			private void Form1_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
		#region Stars1				
		private void Stars1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Runs after each change, writing the new value.
			System.Diagnostics.Debug.WriteLine(Stars1.SelectedItem);
		} 
		#endregion
	}
}
