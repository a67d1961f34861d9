/*
 * Lets the user create a vehicle record or change an existing one, then hands the values to
 * DataManagerClass and writes the data file. Each constructor first builds one of two hand-placed
 * layouts, chosen by ConfigManagerClass.isQVGA(), then fills the boxes and calls LocalizeForm last
 * so the German layout captions are overwritten. The field car sets the mode: null routes Save to
 * AddCar, a vehicle name routes it to EditCar under that name. Save parses the odometer before
 * anything is stored and keeps the form open if parsing throws. The background is redrawn from an
 * embedded image on every paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Entry form for adding a vehicle or editing one: name, licence plate, start odometer and
	/// notes.
	/// </summary>
	public class AddEditCarForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every control below is created by whichever InitComponents method the constructor runs;
		/// until then each field is null, so the constructors must build the layout before touching
		/// any of them.
		/// </summary>
		private System.Windows.Forms.Label header_label;
		private System.Windows.Forms.Label name_label;
		private System.Windows.Forms.TextBox name_textbox;
		private System.Windows.Forms.Label sign_label;
		private System.Windows.Forms.TextBox sign_textbox;
		private System.Windows.Forms.Label km_label;
		private System.Windows.Forms.TextBox km_textbox;
		private System.Windows.Forms.Label notes_label;
		private System.Windows.Forms.TextBox notes_textbox;
		/// <summary>
		/// In both layouts menuItem1 is wired to Save and menuItem2 to Cancel, and both are added
		/// to this menu in that order.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		/// <summary>
		/// White strip across the top that holds header_label; the header is a child of this panel,
		/// not of the form.
		/// </summary>
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// The name of the vehicle being edited, or null in add mode.
		/// </summary>
		string car = null;

		/// <summary>
		/// Opens the form for a new vehicle, with empty fields and the odometer at 0.
		/// </summary>
		public AddEditCarForm()
		{
			// The layout must exist before the next lines write into its boxes.
			if(ConfigManagerClass.isQVGA()) InitComponentsQVGA();
			else InitComponents();

			// Add mode starts the odometer at "0", which parseFloatValue accepts, so Save succeeds
			// even if the field is never edited.
			this.km_textbox.Text = "0";
			// LocalizeForm does not touch the header, so each constructor sets it; this replaces
			// the German text the layout wrote.
			this.header_label.Text = LanguageManagerClass.GetText("Add vehicle");
			// Runs after the layout so its captions overwrite the layout's German ones.
			LocalizeForm();
		}

		/// <summary>
		/// Opens the form on the stored vehicle car and fills the fields from it.
		/// </summary>
		public AddEditCarForm(string car)
		{
			// Stored before anything else so Save later knows it is editing. The name box may be
			// changed by the user; EditCar then receives this old name as well as the new one from
			// the box.
			this.car = car;

			if(ConfigManagerClass.isQVGA()) InitComponentsQVGA();
			else InitComponents();

			// The record's values are copied into the boxes once; edits in the boxes reach the
			// record only through Save.
			CarClass cc = DataManagerClass.GetCarClass(car);
			this.name_textbox.Text = cc.name;
			this.sign_textbox.Text = cc.sign;
			// Concatenating with "" formats the float with the current culture, so 100 becomes
			// "100" and 12.5 becomes "12,5" under a German culture; parseFloatValue reads either
			// separator back.
			this.km_textbox.Text = cc.startkm + "";
			// Notes are shown and later saved untrimmed, unlike name and plate.
			this.notes_textbox.Text = cc.notes;
			this.header_label.Text = LanguageManagerClass.GetText("Edit vehicle");
			LocalizeForm();
		}

		/// <summary>
		/// Replaces the German designer captions with localized ones and sets the odometer field
		/// to numeric entry.
		/// </summary>
		private void LocalizeForm()
		{
			this.Text = LanguageManagerClass.GetText("FuelConsumption");
			// Each caption is a lookup key with a colon appended here, so the key "Name" shows as
			// its translation followed by ":".
			this.name_label.Text = LanguageManagerClass.GetText("Name") + ":";
			this.sign_label.Text = LanguageManagerClass.GetText("Licence plate") + ":";
			this.km_label.Text = LanguageManagerClass.GetText("Start odometer") + ":";
			this.notes_label.Text = LanguageManagerClass.GetText("Notes") + ":";
			this.menuItem1.Text = LanguageManagerClass.GetText("Save");
			this.menuItem2.Text = LanguageManagerClass.GetText("Cancel");

			// Save still parses the text with parseFloatValue, so anything that is not a number is
			// caught there.
			ControlInput.SetInputMode(this.km_textbox, InputMode.Numeric);
		}

		/// <summary>
		/// Draws the same background as the settings form, chosen by the active layout.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Image background;
			// The image matches the layout size. GetManifestResourceStream returns null when the
			// name does not match an embedded resource exactly, which the Bitmap constructor
			// cannot load.
			if (ConfigManagerClass.isQVGA()) background = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg_QVGA.gif"));
			else background = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg.gif"));

			// Drawn unscaled at the origin; the base background is not painted because
			// base.OnPaintBackground is not called.
			e.Graphics.DrawImage(background, 0, 0);
			// A new bitmap is decoded on each paint, so each call disposes its own right after
			// drawing.
			background.Dispose();
		}

		/// <summary>
		/// Layout for 240-pixel-wide screens, with a 240x266 client area.
		/// </summary>
		void InitComponentsQVGA() {
			this.header_label = new System.Windows.Forms.Label();
			this.name_label = new System.Windows.Forms.Label();
			this.name_textbox = new System.Windows.Forms.TextBox();
			this.sign_label = new System.Windows.Forms.Label();
			this.sign_textbox = new System.Windows.Forms.TextBox();
			this.km_label = new System.Windows.Forms.Label();
			this.km_textbox = new System.Windows.Forms.TextBox();
			this.notes_label = new System.Windows.Forms.Label();
			this.notes_textbox = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			// Starts 2 px down inside panel1: 2 + 26 = 28, the panel's height.
			this.header_label.Location = new System.Drawing.Point(0, 2);
			this.header_label.Size = new System.Drawing.Size(240, 26);
			this.header_label.Text = "Fahrzeug anlegen";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// name_label
			// 
			this.name_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			// Rows repeat every 50 px: a 20 px label at y, its box at y + 20. Labels sit at 32,
			// 82, 132, 182 and boxes at 52, 102, 152, 202.
			this.name_label.Location = new System.Drawing.Point(5, 32);
			this.name_label.Size = new System.Drawing.Size(230, 20);
			this.name_label.Text = "Name:";
			// 
			// name_textbox
			// 
			this.name_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.name_textbox.Location = new System.Drawing.Point(5, 52);
			this.name_textbox.Size = new System.Drawing.Size(230, 27);
			// 
			// sign_label
			// 
			this.sign_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.sign_label.Location = new System.Drawing.Point(5, 82);
			this.sign_label.Size = new System.Drawing.Size(230, 20);
			this.sign_label.Text = "Kennzeichen:";
			// 
			// sign_textbox
			// 
			this.sign_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.sign_textbox.Location = new System.Drawing.Point(5, 102);
			this.sign_textbox.Size = new System.Drawing.Size(230, 27);
			// 
			// km_label
			// 
			this.km_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.km_label.Location = new System.Drawing.Point(5, 132);
			this.km_label.Size = new System.Drawing.Size(230, 20);
			this.km_label.Text = "Tachostand:";
			// 
			// km_textbox
			// 
			this.km_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.km_textbox.Location = new System.Drawing.Point(5, 152);
			this.km_textbox.Size = new System.Drawing.Size(230, 27);
			// 
			// notes_label
			// 
			this.notes_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.notes_label.Location = new System.Drawing.Point(5, 182);
			this.notes_label.Size = new System.Drawing.Size(230, 20);
			this.notes_label.Text = "Notizen:";
			// 
			// notes_textbox
			// 
			this.notes_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.notes_textbox.Location = new System.Drawing.Point(5, 202);
			// Multiline so notes can hold line breaks; 202 + 58 = 260 leaves 6 px of the 266 px
			// client height.
			this.notes_textbox.Multiline = true;
			this.notes_textbox.Size = new System.Drawing.Size(230, 58);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Speichern";
			// Handlers are wired inside each layout method, and each constructor runs exactly one
			// of them, so every Click handler is attached once.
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
			// The header is placed in the panel; the form itself only receives the panel.
			this.panel1.Controls.Add(this.header_label);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(240, 28);
			this.BackColor = Color.FromArgb(200, 225, 225);
			// Fits the 240 px wide background image drawn in OnPaintBackground.
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.name_textbox);
			this.Controls.Add(this.sign_textbox);
			this.Controls.Add(this.km_textbox);
			this.Controls.Add(this.notes_textbox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.name_label);
			this.Controls.Add(this.sign_label);
			this.Controls.Add(this.km_label);
			this.Controls.Add(this.notes_label);
			// Assigning the menu is what makes Save and Cancel reachable.
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Layout for smaller screens, with a 176x180 client area.
		/// </summary>
		void InitComponents()
		{
			this.header_label = new System.Windows.Forms.Label();
			this.name_label = new System.Windows.Forms.Label();
			this.name_textbox = new System.Windows.Forms.TextBox();
			this.sign_label = new System.Windows.Forms.Label();
			this.sign_textbox = new System.Windows.Forms.TextBox();
			this.km_label = new System.Windows.Forms.Label();
			this.km_textbox = new System.Windows.Forms.TextBox();
			this.notes_label = new System.Windows.Forms.Label();
			this.notes_textbox = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			// 2 + 16 = 18 px, inside the 20 px panel.
			this.header_label.Location = new System.Drawing.Point(0, 2);
			this.header_label.Size = new System.Drawing.Size(176, 16);
			this.header_label.Text = "Fahrzeug anlegen";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// name_label
			// 
			this.name_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			// Rows repeat every 36 px: a 14 px label at y, its box at y + 14. Labels sit at 22,
			// 58, 94, 130 and boxes at 36, 72, 108, 144.
			this.name_label.Location = new System.Drawing.Point(4, 22);
			this.name_label.Size = new System.Drawing.Size(168, 14);
			this.name_label.Text = "Name:";
			// 
			// name_textbox
			// 
			this.name_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.name_textbox.Location = new System.Drawing.Point(4, 36);
			this.name_textbox.Size = new System.Drawing.Size(168, 20);
			// 
			// sign_label
			// 
			this.sign_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.sign_label.Location = new System.Drawing.Point(4, 58);
			this.sign_label.Size = new System.Drawing.Size(168, 14);
			this.sign_label.Text = "Kennzeichen:";
			// 
			// sign_textbox
			// 
			this.sign_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.sign_textbox.Location = new System.Drawing.Point(4, 72);
			this.sign_textbox.Size = new System.Drawing.Size(168, 20);
			// 
			// km_label
			// 
			this.km_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.km_label.Location = new System.Drawing.Point(4, 94);
			this.km_label.Size = new System.Drawing.Size(168, 14);
			this.km_label.Text = "Tachostand:";
			// 
			// km_textbox
			// 
			this.km_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.km_textbox.Location = new System.Drawing.Point(4, 108);
			this.km_textbox.Size = new System.Drawing.Size(168, 20);
			// 
			// notes_label
			// 
			this.notes_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.notes_label.Location = new System.Drawing.Point(4, 130);
			this.notes_label.Size = new System.Drawing.Size(168, 14);
			this.notes_label.Text = "Notizen:";
			// 
			// notes_textbox
			// 
			this.notes_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.notes_textbox.Location = new System.Drawing.Point(4, 144);
			this.notes_textbox.Multiline = true;
			// 144 + 34 = 178 leaves 2 px of the 180 px client height.
			this.notes_textbox.Size = new System.Drawing.Size(168, 34);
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
			this.panel1.Size = new System.Drawing.Size(176, 20);
			this.BackColor = Color.FromArgb(200, 225, 225);
			// Fits the 176 px wide background image drawn in OnPaintBackground.
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.name_textbox);
			this.Controls.Add(this.sign_textbox);
			this.Controls.Add(this.km_textbox);
			this.Controls.Add(this.notes_textbox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.name_label);
			this.Controls.Add(this.sign_label);
			this.Controls.Add(this.km_label);
			this.Controls.Add(this.notes_label);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Save stores the vehicle, writes all data and closes. An odometer that is not a number
		/// stores nothing and keeps the form open.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// Declared without a value; the catch returns, so km is assigned on every path that
			// reaches the store below.
			float km;
			try
			{
				// Accepts either decimal separator and surrounding spaces, e.g. " 12,5 " gives
				// 12.5; empty text or "12a" throws FormatException.
				km = DataManagerClass.parseFloatValue(this.km_textbox.Text);
			}
			catch(Exception)
			{
				MessageBox.Show(LanguageManagerClass.GetText("Only numbers allowed!"), LanguageManagerClass.GetText("Caution!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				// Returning keeps the form open with the user's text intact and nothing stored.
				return;
			}

			// Note the differing argument orders: AddCar takes (name, plate, km, notes), EditCar
			// takes (old name, name, plate, notes, km). Name and plate are trimmed, notes are not.
			if (car == null)
				DataManagerClass.AddCar(name_textbox.Text.Trim(), sign_textbox.Text.Trim(), km, notes_textbox.Text);
			else
				DataManagerClass.EditCar(car, name_textbox.Text.Trim(), sign_textbox.Text.Trim(), notes_textbox.Text, km);

			// Writes the data file, not just this vehicle, before the form closes.
			DataManagerClass.SaveAllData();
			this.Close();
		}

		/// <summary>
		/// Cancel closes the form and stores nothing.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// The boxes are discarded; nothing reaches DataManagerClass.
			this.Close();
		}
	}
}
