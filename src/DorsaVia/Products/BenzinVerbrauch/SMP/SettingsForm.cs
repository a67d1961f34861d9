/*
 * Shows a settings dialog for three unit strings kept in ConfigManagerClass: currency, fuel unit
 * and route unit. The constructor first builds one of two fixed layouts, chosen by
 * ConfigManagerClass.isQVGA(). It then fills the text boxes from the config and replaces the
 * German default captions with LanguageManagerClass lookups. The background is painted from an
 * embedded GIF picked by the same QVGA test. The first menu entry trims the three boxes, writes
 * them back, persists them with ConfigManagerClass.SaveConfigData() and closes the form; the
 * second entry closes the form without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Zusammenfassung für SettingsForm.
	/// </summary>
	public class SettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Title label. It sits inside panel1 rather than directly on the form.
		/// </summary>
		private System.Windows.Forms.Label header_label;
		/// <summary>
		/// Route unit entry. The constructor fills it from ConfigManagerClass.routeunit, and
		/// menuItem1_Click writes it back.
		/// </summary>
		private System.Windows.Forms.TextBox streckeneinheit_textbox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tankeinheit_textbox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox currency_textbox;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Main menu holding menuItem1 (save) and menuItem2 (cancel), attached to the form through
		/// this.Menu.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Panel panel1;



		/// <summary>
		/// The layout method must run before anything else, because every control field stays null
		/// until InitComponentsQVGA or InitComponents creates it.
		/// </summary>
		public SettingsForm()
		{
			if(ConfigManagerClass.isQVGA()) InitComponentsQVGA();
			else InitComponents();

			// Stored config values overwrite the placeholder texts "EUR", "Liter" and "km" that
			// the layout methods set.
			currency_textbox.Text = ConfigManagerClass.currency;
			streckeneinheit_textbox.Text = ConfigManagerClass.routeunit;
			tankeinheit_textbox.Text = ConfigManagerClass.fuelunit;

			// Localized captions replace the German texts set in the layout methods. Label
			// captions get a colon appended, so GetText("Currency") yields the caption
			// GetText("Currency") + ":".
			menuItem1.Text = LanguageManagerClass.GetText("Save");
			menuItem2.Text = LanguageManagerClass.GetText("Cancel");
			label3.Text = LanguageManagerClass.GetText("Currency")+":";
			label9.Text = LanguageManagerClass.GetText("Fuelunit")+":";
			label10.Text = LanguageManagerClass.GetText("Lengthunit")+":";						
			header_label.Text = LanguageManagerClass.GetText("Settings");
			this.Text = LanguageManagerClass.GetText("FuelConsumption");
		}



		/// <summary>
		/// A new bitmap is loaded from the assembly's manifest resources on every background paint
		/// and drawn unscaled at the top-left corner. base.OnPaintBackground is not called, so this
		/// method does not paint the form's BackColor.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Image background;
			// The resource names must match the embedded file names exactly, including the
			// namespace prefix. A name that does not resolve gives a null stream, and the Bitmap
			// constructor then fails.
			if (ConfigManagerClass.isQVGA()) background = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg_QVGA.gif"));
			else background = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg.gif"));

			e.Graphics.DrawImage(background, 0, 0);
			// The bitmap is disposed right after drawing because a fresh one is created for each
			// paint.
			background.Dispose();
		}
		/// <summary>
		/// Layout for the QVGA case, with a client area of 240 by 266. Labels start at x=25 and
		/// text boxes at x=153, and the rows sit at y=75, 124 and 173, which is 49 pixels apart.
		/// This method must create the same fields and wire the same Click handlers as
		/// InitComponents, because the constructor uses them whichever branch runs.
		/// </summary>
		void InitComponentsQVGA() {
			this.header_label = new System.Windows.Forms.Label();
			this.streckeneinheit_textbox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tankeinheit_textbox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.currency_textbox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			// This location is relative to panel1, since the label is added to the panel and not
			// to the form.
			this.header_label.Location = new System.Drawing.Point(0, 2);
			this.header_label.Size = new System.Drawing.Size(240, 26);
			this.header_label.Text = "Einstellungen";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// streckeneinheit_textbox
			// 
			this.streckeneinheit_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.streckeneinheit_textbox.Location = new System.Drawing.Point(153, 173);
			// MaxLength caps typed input for the route unit at 5 characters. The fuel unit allows
			// 10 and the currency allows 3.
			this.streckeneinheit_textbox.MaxLength = 5;
			this.streckeneinheit_textbox.Size = new System.Drawing.Size(40, 27);
			this.streckeneinheit_textbox.Text = "km";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label10.Location = new System.Drawing.Point(25, 175);
			this.label10.Size = new System.Drawing.Size(128, 22);
			this.label10.Text = "Streckeneinheit:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tankeinheit_textbox
			// 
			this.tankeinheit_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.tankeinheit_textbox.Location = new System.Drawing.Point(153, 124);
			this.tankeinheit_textbox.MaxLength = 10;
			this.tankeinheit_textbox.Size = new System.Drawing.Size(40, 27);
			this.tankeinheit_textbox.Text = "Liter";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(25, 126);
			this.label9.Size = new System.Drawing.Size(128, 22);
			this.label9.Text = "Tankeinheit:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// currency_textbox
			// 
			this.currency_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.currency_textbox.Location = new System.Drawing.Point(153, 75);
			this.currency_textbox.MaxLength = 3;
			this.currency_textbox.Size = new System.Drawing.Size(40, 27);
			this.currency_textbox.Text = "EUR";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(25, 77);
			this.label3.Size = new System.Drawing.Size(128, 22);
			this.label3.Text = "Währung:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Speichern";
			// Both layout methods attach these same two handlers, so save and cancel behave the
			// same in either layout.
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Abbrechen";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			// Only the title label lives inside panel1. The panel's white fill forms the 28-pixel
			// header strip.
			this.panel1.Controls.Add(this.header_label);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(240, 28);
			// The form also gets a BackColor, but the visible background comes from the image
			// drawn in OnPaintBackground.
			this.BackColor = Color.FromArgb(200, 225, 225);
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.currency_textbox);
			this.Controls.Add(this.tankeinheit_textbox);
			this.Controls.Add(this.streckeneinheit_textbox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label3);
			// Assigning the menu makes menuItem1 and menuItem2 the form's menu entries.
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Smaller layout with a client area of 176 by 180. Labels start at x=8 and text boxes at
		/// x=136 with height 20, and the rows sit at y=32, 56 and 80, which is 24 pixels apart.
		/// </summary>
		void InitComponents()
		{
			this.header_label = new System.Windows.Forms.Label();
			this.streckeneinheit_textbox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tankeinheit_textbox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.currency_textbox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			this.header_label.Location = new System.Drawing.Point(0, 2);
			// The label is 177 wide, while its parent panel1 is 176 wide.
			this.header_label.Size = new System.Drawing.Size(177, 16);
			this.header_label.Text = "Einstellungen";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// streckeneinheit_textbox
			// 
			this.streckeneinheit_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.streckeneinheit_textbox.Location = new System.Drawing.Point(136, 80);
			this.streckeneinheit_textbox.MaxLength = 5;
			this.streckeneinheit_textbox.Size = new System.Drawing.Size(40, 20);
			this.streckeneinheit_textbox.Text = "km";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label10.Location = new System.Drawing.Point(8, 83);
			this.label10.Size = new System.Drawing.Size(128, 22);
			this.label10.Text = "Streckeneinheit:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tankeinheit_textbox
			// 
			this.tankeinheit_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.tankeinheit_textbox.Location = new System.Drawing.Point(136, 56);
			this.tankeinheit_textbox.MaxLength = 10;
			this.tankeinheit_textbox.Size = new System.Drawing.Size(40, 20);
			this.tankeinheit_textbox.Text = "Liter";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(8, 59);
			this.label9.Size = new System.Drawing.Size(128, 22);
			this.label9.Text = "Tankeinheit:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// currency_textbox
			// 
			this.currency_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.currency_textbox.Location = new System.Drawing.Point(136, 32);
			this.currency_textbox.MaxLength = 3;
			this.currency_textbox.Size = new System.Drawing.Size(40, 20);
			this.currency_textbox.Text = "EUR";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(8, 35);
			this.label3.Size = new System.Drawing.Size(128, 22);
			this.label3.Text = "Währung:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Speichern";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Abbrechen";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.header_label);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			// The header strip is 20 pixels tall here, against 28 in the QVGA layout.
			this.panel1.Size = new System.Drawing.Size(176, 20);
			this.BackColor = Color.FromArgb(200, 225, 225);
			// The client size matches the smaller layout's coordinates: the last row ends near
			// y=100, and the rest of the 180 pixels stays empty.
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.currency_textbox);
			this.Controls.Add(this.tankeinheit_textbox);
			this.Controls.Add(this.streckeneinheit_textbox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label3);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";		}
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.header_label = new System.Windows.Forms.Label();
			this.streckeneinheit_textbox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tankeinheit_textbox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.currency_textbox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			this.header_label.Location = new System.Drawing.Point(0, 2);
			this.header_label.Size = new System.Drawing.Size(240, 26);
			this.header_label.Text = "Einstellungen";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// streckeneinheit_textbox
			// 
			this.streckeneinheit_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.streckeneinheit_textbox.Location = new System.Drawing.Point(153, 173);
			this.streckeneinheit_textbox.MaxLength = 5;
			this.streckeneinheit_textbox.Size = new System.Drawing.Size(40, 27);
			this.streckeneinheit_textbox.Text = "km";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label10.Location = new System.Drawing.Point(25, 175);
			this.label10.Size = new System.Drawing.Size(128, 22);
			this.label10.Text = "Streckeneinheit:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tankeinheit_textbox
			// 
			this.tankeinheit_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.tankeinheit_textbox.Location = new System.Drawing.Point(153, 124);
			this.tankeinheit_textbox.MaxLength = 10;
			this.tankeinheit_textbox.Size = new System.Drawing.Size(40, 27);
			this.tankeinheit_textbox.Text = "Liter";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(25, 126);
			this.label9.Size = new System.Drawing.Size(128, 22);
			this.label9.Text = "Tankeinheit:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// currency_textbox
			// 
			this.currency_textbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.currency_textbox.Location = new System.Drawing.Point(153, 75);
			this.currency_textbox.MaxLength = 3;
			this.currency_textbox.Size = new System.Drawing.Size(40, 27);
			this.currency_textbox.Text = "EUR";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(25, 77);
			this.label3.Size = new System.Drawing.Size(128, 22);
			this.label3.Text = "Währung:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Speichern";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Abbrechen";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.header_label);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(240, 28);
			this.BackColor = Color.FromArgb(200, 225, 225);
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.currency_textbox);
			this.Controls.Add(this.tankeinheit_textbox);
			this.Controls.Add(this.streckeneinheit_textbox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label3);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}
		#endregion

		/// <summary>
		/// Each box is trimmed before it is stored, so " km " is saved as "km". A box holding only
		/// spaces is stored as an empty string, because nothing checks the values. The three fields
		/// must be assigned before SaveConfigData; saving first would persist the old values.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			ConfigManagerClass.fuelunit = tankeinheit_textbox.Text.Trim();
			ConfigManagerClass.routeunit = streckeneinheit_textbox.Text.Trim();
			ConfigManagerClass.currency = currency_textbox.Text.Trim();
			ConfigManagerClass.SaveConfigData();
			// The form closes only after SaveConfigData returns, so if saving throws, the dialog
			// stays open.
			this.Close();
		}

		/// <summary>
		/// Closes the form without touching ConfigManagerClass. Edits in the boxes are discarded,
		/// because only menuItem1_Click copies them back.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


	}
}
