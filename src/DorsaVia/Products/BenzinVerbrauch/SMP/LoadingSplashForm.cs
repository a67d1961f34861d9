/*
 * A splash form with a progress bar and a label, shown while data loads. The constructor builds
 * either the QVGA or the smaller layout, then replaces the label's placeholder text with its
 * translation. The background is painted by hand with the form colour and the localized logo.
 */
using System.Windows.Forms;
using System.Drawing;
namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Summary description for LoadingSplashForm.
	/// </summary>
	public class LoadingSplashForm : Form
	{		
		/// <summary>
		/// Public, unlike the label, so code outside the form can move the bar.
		/// </summary>
		public ProgressBar progressbar;
		private Label label1;

		public LoadingSplashForm()
		{
			if (ConfigManagerClass.isQVGA()) InitComponentsQVGA();
			else InitComponents();

			// Must follow the init call, because label1 is created there.
			label1.Text = LanguageManagerClass.GetText("Data loading. Please wait.");
		}

		/// <summary>
		/// Painting the background fills it with the form colour and then draws the
		/// language-specific logo at the origin. The logo and the brush are made on every paint
		/// and disposed after it.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{			
			Image logo = LanguageManagerClass.GetMainBGImage();
			// The same colour as the BackColor set in both init methods.
			System.Drawing.SolidBrush fill = new System.Drawing.SolidBrush(Color.FromArgb(200,225,225));
			e.Graphics.FillRectangle(fill,0,0,this.Width,this.Height);
			fill.Dispose();

		
			e.Graphics.DrawImage(logo,0,0);
			logo.Dispose();
		
		}

		/// <summary>
		/// QVGA layout with a 240 × 320 client area and larger controls. The smaller layout uses
		/// 176 × 220.
		/// </summary>
		private void InitComponentsQVGA()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.progressbar = new System.Windows.Forms.ProgressBar();
			this.label1.Location = new System.Drawing.Point(16, 140);
			this.label1.Size = new System.Drawing.Size(208, 98);
			this.label1.Text = "Daten laden";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.progressbar.Location = new System.Drawing.Point(16, 103);
			this.progressbar.Size = new System.Drawing.Size(208, 34);
			this.BackColor = System.Drawing.Color.FromArgb(200,225,225);
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.Controls.Add(this.progressbar);
			this.Controls.Add(this.label1);
			this.Text = "LoadingSplashForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}

		private void InitComponents()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label1.Location = new System.Drawing.Point(12, 93);
			this.label1.Size = new System.Drawing.Size(152, 70);
			this.label1.Text = "Daten laden";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			this.progressbar = new System.Windows.Forms.ProgressBar();
			this.progressbar.Location = new System.Drawing.Point(13, 71);
			this.progressbar.Size = new System.Drawing.Size(150, 20);
			this.BackColor = System.Drawing.Color.FromArgb(200,225,225);

			this.ClientSize = new System.Drawing.Size(176, 220);
			this.Controls.Add(this.progressbar);
			this.Controls.Add(this.label1);
			
			this.Text = "LoadingSplashForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label1.Location = new System.Drawing.Point(16, 140);
			this.label1.Size = new System.Drawing.Size(208, 98);
			this.label1.Text = "Daten laden";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			this.progressbar = new System.Windows.Forms.ProgressBar();
			this.progressbar.Location = new System.Drawing.Point(16, 103);
			this.progressbar.Size = new System.Drawing.Size(208, 34);
			this.BackColor = System.Drawing.Color.FromArgb(200,225,225);

			this.ClientSize = new System.Drawing.Size(240, 320);
			this.Controls.Add(this.progressbar);
			this.Controls.Add(this.label1);
					
			this.Text = "LoadingSplashForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}
	}
}
