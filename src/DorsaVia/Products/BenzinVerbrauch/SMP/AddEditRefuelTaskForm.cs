/*
 * Shows a form for adding a fuel-up for one car, or for editing one existing fuel-up, and saves it
 * through DataManagerClass. Each constructor builds one of two fixed layouts, chosen by
 * ConfigManagerClass.isQVGA(), then localizes the captions, fills the date combo boxes and sizes
 * the scroll bar. All input controls sit on panel2, which is taller than its clipping parent
 * scrollpanel. When a control gets focus, SetScrollPosition moves panel2 so that the control and
 * its caption are visible. Saving turns the total cost into a price per litre, and editing
 * multiplies it back, so the stored cost field holds the per-litre value.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	public class AddEditRefuelTaskForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel scrollpanel;
		private System.Windows.Forms.Label zeit_label;
		private System.Windows.Forms.Label tachostand_label;
		private System.Windows.Forms.TextBox tachostand_textbox;
		private System.Windows.Forms.CheckBox vollgetankt_checkbox;
		private System.Windows.Forms.TextBox tankkosten_textbox;
		private System.Windows.Forms.Label tankkosten_label;
		private System.Windows.Forms.TextBox tankmenge_textbox;
		private System.Windows.Forms.Label tankmenge_label;
		private System.Windows.Forms.TextBox notiz_textbox;
		private System.Windows.Forms.Label notiz_label;
		private System.Windows.Forms.Label month_label;
		private System.Windows.Forms.Label year_label;
		private System.Windows.Forms.Label day_label;
		private System.Windows.Forms.ComboBox day_cb;
		private System.Windows.Forms.ComboBox month_cb;
		private System.Windows.Forms.ComboBox year_cb;

		/// <summary>
		/// Replaces the German design-time captions and the "label2" placeholders with localized
		/// texts. It must run after a layout method has created the controls. label1 is left alone
		/// because each constructor sets its own add or edit title.
		/// </summary>
		private void LocalizeForm()
		{			
			this.Text = LanguageManagerClass.GetText("FuelConsumption");
			this.zeit_label.Text = LanguageManagerClass.GetText("Timepoint") + ":";
			this.tachostand_label.Text = LanguageManagerClass.GetText("Tachometervalue") + ":";
			this.tankkosten_label.Text = LanguageManagerClass.GetText("Overallcosts") + ":";
			this.tankmenge_label.Text = LanguageManagerClass.GetText("Fuel amount") + ":";
			this.vollgetankt_checkbox.Text = LanguageManagerClass.GetText("full refill?");
			this.notiz_label.Text = LanguageManagerClass.GetText("Notes");
			this.menuItem1.Text = LanguageManagerClass.GetText("Save");
			this.menuItem2.Text = LanguageManagerClass.GetText("Cancel");

			this.day_label.Text = LanguageManagerClass.GetText("Day") + ":";
			this.month_label.Text = LanguageManagerClass.GetText("Month") + ":";
			this.year_label.Text = LanguageManagerClass.GetText("Year") + ":";

			// Switches the odometer, amount and cost boxes to numeric input, since saving parses
			// all three as floats.
			ControlInput.SetInputMode(this.tachostand_textbox,InputMode.Numeric);
			ControlInput.SetInputMode(this.tankkosten_textbox,InputMode.Numeric);
			ControlInput.SetInputMode(this.tankmenge_textbox,InputMode.Numeric);
		}

		/// <summary>
		/// Car key passed through to every DataManagerClass call; it is set once by the
		/// constructor.
		/// </summary>
		String car = "";
		/// <summary>
		/// Id of the fuel-up being edited. The add constructor leaves it at -1, and menuItem1_Click
		/// treats any value above -1 as edit mode.
		/// </summary>
		int rtid = -1;
		/// <summary>
		/// Add mode: shows an empty form with the date preset to today. The wait cursor is shown
		/// for the whole setup and reset at the end.
		/// </summary>
		public AddEditRefuelTaskForm(String car)
		{
			Cursor.Current = Cursors.WaitCursor;
			Cursor.Show();

			this.car = car;

			//
			// Required for Windows Form Designer support
			//
			if (ConfigManagerClass.isQVGA())
				this.InitComponentsQVGA();
			else
				this.InitComponents();

			// Only this constructor attaches the KeyDown handlers; the edit constructor does not.
			this.tankmenge_textbox.KeyDown += new KeyEventHandler(tankmenge_textbox_KeyDown);
			this.tankkosten_textbox.KeyDown += new KeyEventHandler(tankkosten_textbox_KeyDown);
			this.tachostand_textbox.KeyDown += new KeyEventHandler(tachostand_textbox_KeyDown);

			// The three date lists come from DataManagerClass. Saving later parses the selected
			// items back to integers, so each item must be a numeric string.
			this.day_cb.DataSource = DataManagerClass.GetDayValueStrings();
			this.month_cb.DataSource = DataManagerClass.GetMonthValueStrings();
			this.year_cb.DataSource = DataManagerClass.GetYearValueStrings();
			
			this.label1.Text = LanguageManagerClass.GetText("Add fuel-up");
			LocalizeForm();

			// Places the scroll bar along the right edge of scrollpanel at full height, whatever
			// the layout method gave it.
			this.vScrollBar1.Height = this.scrollpanel.Height;
			this.vScrollBar1.Left = this.scrollpanel.Width - this.vScrollBar1.Width;

			
			this.vScrollBar1.Minimum = 0;
			// The range covers how far panel2 overflows scrollpanel, plus 5. In the QVGA layout
			// this is 393 - 233 + 5 = 165, and in the other layout 346 - 157 + 5 = 194. The extra
			// 5 matches the margin that SetScrollPosition adds when it scrolls down.
			this.vScrollBar1.Maximum = this.panel2.Height - this.scrollpanel.Height + 5;

			DateTime now = DateTime.Now;
			// now.Day + "" gives an unpadded string such as "5". It selects an entry only if the
			// list holds exactly that string.
			this.day_cb.SelectedItem = now.Day + "";
			this.month_cb.SelectedItem = now.Month + "";
			this.year_cb.SelectedItem = now.Year + "";

			Cursor.Current = Cursors.Default;
			Cursor.Hide();
		}

		/// <summary>
		/// Edit mode: loads fuel-up rtid of the car and fills every field from it. The setup
		/// otherwise matches the add constructor.
		/// </summary>
		public AddEditRefuelTaskForm(String car, int rtid)
		{
			Cursor.Current = Cursors.WaitCursor;
			Cursor.Show();
			this.car = car;
			this.rtid = rtid;
			//
			// Required for Windows Form Designer support
			//
			if (ConfigManagerClass.isQVGA())
				this.InitComponentsQVGA();
			else
				this.InitComponents();

			this.label1.Text = LanguageManagerClass.GetText("Edit fuel-up");
			LocalizeForm();

			this.day_cb.DataSource = DataManagerClass.GetDayValueStrings();
			this.month_cb.DataSource = DataManagerClass.GetMonthValueStrings();
			this.year_cb.DataSource = DataManagerClass.GetYearValueStrings();
			
			this.vScrollBar1.Height = this.scrollpanel.Height;
			this.vScrollBar1.Left = this.scrollpanel.Width - this.vScrollBar1.Width;

			this.vScrollBar1.Minimum = 0;
			this.vScrollBar1.Maximum = this.panel2.Height - this.scrollpanel.Height + 5;

			// Reads the stored record. Its fields are copied into the controls below.
			RefuelTaskClass rt = DataManagerClass.GetRefuelTask(car, rtid);

			this.tachostand_textbox.Text = rt.km + "";
			this.notiz_textbox.Text = rt.notes;
			this.vollgetankt_checkbox.Checked = rt.full;
			this.tankmenge_textbox.Text = rt.liters + "";
			// The record stores the price per litre, so the total is rebuilt here. For example, 40
			// litres at 1.5 shows 60. Saving divides again, giving 60 / 40 = 1.5.
			this.tankkosten_textbox.Text = (rt.costs * rt.liters) + "";
			// Parses the date string that saving wrote with ToShortDateString. Both use the
			// current culture, so the round trip depends on that culture staying the same.
			DateTime dt = DateTime.Parse(rt.date);
			this.day_cb.SelectedItem = dt.Day + "";
			this.month_cb.SelectedItem = dt.Month + "";
			this.year_cb.SelectedItem = dt.Year + "";
			Cursor.Current = Cursors.Default;
			Cursor.Hide();
		}

		
		/// <summary>
		/// Scrolls panel2 so that the span from the top of topSender to the bottom of bottomSender
		/// is visible; both are in panel2 coordinates. The scroll bar value is the number of pixels
		/// scrolled, and panel2.Top is set to its negative.
		/// </summary>
		private void SetScrollPosition(object topSender, object bottomSender)
		{
			int topY = ((Control)topSender).Top;
			int bottomY = ((Control)bottomSender).Bottom;
			int textboxheight = bottomY - topY;

			int scrollvalue = this.vScrollBar1.Value;

			// Leaves the position alone when the whole span already lies inside the visible
			// window.
			if (scrollvalue < topY && bottomY < scrollvalue + scrollpanel.Height)
				return;

			// Scrolls up to the span's top when its bottom lies above the old value plus the
			// span's height. Example (QVGA, value 52): a date combo with zeit_label gives top 4
			// and bottom 57. Since 57 < 52 + 53, the value becomes 4.
			if (bottomY < scrollvalue +  textboxheight)
				vScrollBar1.Value = topY;

			// Scrolls down so the span's bottom sits 5 pixels above the window's bottom. This test
			// uses the old value read above. Example (QVGA, value 0): tankkosten_label at 230 with
			// its box ending at 280 gives 280 - 233 + 5 = 52.
			if (bottomY > scrollvalue + scrollpanel.Height)
				vScrollBar1.Value = bottomY - scrollpanel.Height + 5;

			// Applies the new value by shifting panel2 inside scrollpanel. This runs even when
			// neither branch changed the value.
			this.panel2.Top = - vScrollBar1.Value;

		}


		/// <summary>
		/// Paints the background from an embedded GIF, picking the QVGA or standard image the same
		/// way the constructors pick a layout. The bitmap is loaded again on every paint, drawn at
		/// the top-left corner and then disposed.
		/// </summary>
		protected override void OnPaintBackground( PaintEventArgs e )
		{	
			System.Drawing.Image img;

			if (ConfigManagerClass.isQVGA())
				img = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg_QVGA.gif"));
			else
				img = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg.gif"));

			e.Graphics.DrawImage( img, 0,0 );		
			img.Dispose();
		}


		/// <summary>
		/// Builds the 240 by 266 layout. label1 is the title row at the top, and scrollpanel (233
		/// high) sits below it and clips the 393-high panel2. The German texts and the scroll bar
		/// maximum set here are overwritten by LocalizeForm and the constructor.
		/// </summary>
		private void InitComponentsQVGA()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.zeit_label = new System.Windows.Forms.Label();
			this.tachostand_label = new System.Windows.Forms.Label();
			this.tachostand_textbox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel2 = new System.Windows.Forms.Panel();
			this.day_label = new System.Windows.Forms.Label();
			this.month_label = new System.Windows.Forms.Label();
			this.year_label = new System.Windows.Forms.Label();
			this.day_cb = new System.Windows.Forms.ComboBox();
			this.month_cb = new System.Windows.Forms.ComboBox();
			this.year_cb = new System.Windows.Forms.ComboBox();
			this.tankmenge_textbox = new System.Windows.Forms.TextBox();
			this.tankmenge_label = new System.Windows.Forms.Label();
			this.tankkosten_textbox = new System.Windows.Forms.TextBox();
			this.notiz_textbox = new System.Windows.Forms.TextBox();
			this.notiz_label = new System.Windows.Forms.Label();
			this.vollgetankt_checkbox = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tankkosten_label = new System.Windows.Forms.Label();
			this.scrollpanel = new System.Windows.Forms.Panel();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(0, 2);
			this.label1.Size = new System.Drawing.Size(240, 28);
			this.label1.Text = "Tankvorgang bearbeiten";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// zeit_label
			// 
			this.zeit_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.zeit_label.Location = new System.Drawing.Point(5, 4);
			this.zeit_label.Size = new System.Drawing.Size(213, 24);
			this.zeit_label.Text = "Zeitpunkt:";
			// 
			// tachostand_label
			// 
			this.tachostand_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tachostand_label.Location = new System.Drawing.Point(3, 130);
			this.tachostand_label.Size = new System.Drawing.Size(215, 23);
			this.tachostand_label.Text = "Tachostand:";
			// 
			// tachostand_textbox
			// 
			this.tachostand_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tachostand_textbox.Location = new System.Drawing.Point(3, 153);
			this.tachostand_textbox.Size = new System.Drawing.Size(156, 27);
			// Each focusable control gets a GotFocus handler that calls SetScrollPosition. This is
			// what keeps keyboard navigation visible inside the clipped panel.
			this.tachostand_textbox.GotFocus += new System.EventHandler(this.tachostand_textbox_GotFocus);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(163, 164);
			this.label4.Size = new System.Drawing.Size(55, 16);
			this.label4.Text = "km";
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(225, 0);
			this.vScrollBar1.Maximum = 91;
			this.vScrollBar1.Size = new System.Drawing.Size(15, 233);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Speichern";
			// Save and Cancel are the two menu commands; menuItem1_Click saves and menuItem2_Click
			// closes.
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Abbrechen";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
			// Everything the user edits lives on panel2. Scrolling moves this single panel rather
			// than each control.
			this.panel2.Controls.Add(this.day_cb);
			this.panel2.Controls.Add(this.month_cb);
			this.panel2.Controls.Add(this.year_cb);
			this.panel2.Controls.Add(this.tachostand_textbox);
			this.panel2.Controls.Add(this.tankmenge_textbox);
			this.panel2.Controls.Add(this.tankkosten_textbox);
			this.panel2.Controls.Add(this.notiz_textbox);
			this.panel2.Controls.Add(this.vollgetankt_checkbox);
			this.panel2.Controls.Add(this.tankmenge_label);
			this.panel2.Controls.Add(this.tachostand_label);
			this.panel2.Controls.Add(this.tankkosten_label);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.notiz_label);
			this.panel2.Controls.Add(this.zeit_label);
			this.panel2.Controls.Add(this.year_label);
			this.panel2.Controls.Add(this.month_label);
			this.panel2.Controls.Add(this.day_label);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Size = new System.Drawing.Size(222, 393);

			// 
			// day_label
			// 
			this.day_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.day_label.Location = new System.Drawing.Point(9, 37);
			this.day_label.Size = new System.Drawing.Size(80, 20);
			this.day_label.Text = "label2";
			this.day_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// month_label
			// 
			this.month_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.month_label.Location = new System.Drawing.Point(9, 69);
			this.month_label.Size = new System.Drawing.Size(80, 20);
			this.month_label.Text = "label2";
			this.month_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// year_label
			// 
			this.year_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.year_label.Location = new System.Drawing.Point(9, 101);
			this.year_label.Size = new System.Drawing.Size(80, 20);
			this.year_label.Text = "label2";
			this.year_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// day_cb
			// 
			this.day_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.day_cb.Location = new System.Drawing.Point(89, 28);
			this.day_cb.Size = new System.Drawing.Size(129, 29);
			this.day_cb.GotFocus += new System.EventHandler(this.day_cb_GotFocus);
			// 
			// month_cb
			// 
			this.month_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.month_cb.Location = new System.Drawing.Point(89, 60);
			this.month_cb.Size = new System.Drawing.Size(129, 29);
			this.month_cb.GotFocus += new System.EventHandler(this.month_cb_GotFocus);
			// 
			// year_cb
			// 
			this.year_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.year_cb.Location = new System.Drawing.Point(89, 92);
			this.year_cb.Size = new System.Drawing.Size(129, 29);
			this.year_cb.GotFocus += new System.EventHandler(this.year_cb_GotFocus);
			// 
			// tankmenge_textbox
			// 
			this.tankmenge_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tankmenge_textbox.Location = new System.Drawing.Point(3, 203);
			this.tankmenge_textbox.Size = new System.Drawing.Size(156, 27);
			this.tankmenge_textbox.GotFocus += new System.EventHandler(this.tankmenge_textbox_GotFocus);
			// 
			// tankmenge_label
			// 
			this.tankmenge_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tankmenge_label.Location = new System.Drawing.Point(3, 180);
			this.tankmenge_label.Size = new System.Drawing.Size(215, 23);
			this.tankmenge_label.Text = "Tankmenge:";
			// 
			// tankkosten_textbox
			// 
			this.tankkosten_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tankkosten_textbox.Location = new System.Drawing.Point(3, 253);
			this.tankkosten_textbox.Size = new System.Drawing.Size(156, 27);
			this.tankkosten_textbox.GotFocus += new System.EventHandler(this.tankkosten_textbox_GotFocus);
			// 
			// notiz_textbox
			// 
			this.notiz_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.notiz_textbox.Location = new System.Drawing.Point(3, 303);
			this.notiz_textbox.Multiline = true;
			this.notiz_textbox.Size = new System.Drawing.Size(215, 62);
			this.notiz_textbox.GotFocus += new System.EventHandler(this.notiz_textbox_GotFocus);
			// 
			// notiz_label
			// 
			this.notiz_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.notiz_label.Location = new System.Drawing.Point(3, 280);
			this.notiz_label.Size = new System.Drawing.Size(215, 23);
			this.notiz_label.Text = "Notiz zum Tankvorgang:";
			// 
			// vollgetankt_checkbox
			// 
			this.vollgetankt_checkbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.vollgetankt_checkbox.Location = new System.Drawing.Point(3, 369);
			this.vollgetankt_checkbox.Size = new System.Drawing.Size(215, 23);
			this.vollgetankt_checkbox.Text = "Vollgetankt?";
			this.vollgetankt_checkbox.GotFocus += new System.EventHandler(this.vollgetankt_checkbox_GotFocus);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(163, 258);
			this.label8.Size = new System.Drawing.Size(55, 22);
			this.label8.Text = "EUR";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(163, 208);
			this.label6.Size = new System.Drawing.Size(55, 22);
			this.label6.Text = "Liter";
			// 
			// tankkosten_label
			// 
			this.tankkosten_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tankkosten_label.Location = new System.Drawing.Point(3, 230);
			this.tankkosten_label.Size = new System.Drawing.Size(215, 23);
			this.tankkosten_label.Text = "Tankkosten:";
			// 
			// scrollpanel
			// 
			this.scrollpanel.Controls.Add(this.panel2);
			this.scrollpanel.Controls.Add(this.vScrollBar1);
			this.scrollpanel.Location = new System.Drawing.Point(0, 33);
			this.scrollpanel.Size = new System.Drawing.Size(240, 233);
			// 
			// AddEditRefuelTaskForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.scrollpanel);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Builds the smaller 176 by 180 layout. It has the same controls, wiring and nesting as
		/// the QVGA version, with tighter positions. scrollpanel is 157 high and clips the 346-high
		/// panel2.
		/// </summary>
		private void InitComponents()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.zeit_label = new System.Windows.Forms.Label();
			this.tachostand_label = new System.Windows.Forms.Label();
			this.tachostand_textbox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tankkosten_label = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.vollgetankt_checkbox = new System.Windows.Forms.CheckBox();
			this.notiz_label = new System.Windows.Forms.Label();
			this.notiz_textbox = new System.Windows.Forms.TextBox();
			this.tankkosten_textbox = new System.Windows.Forms.TextBox();
			this.tankmenge_label = new System.Windows.Forms.Label();
			this.tankmenge_textbox = new System.Windows.Forms.TextBox();
			this.year_cb = new System.Windows.Forms.ComboBox();
			this.month_cb = new System.Windows.Forms.ComboBox();
			this.day_cb = new System.Windows.Forms.ComboBox();
			this.year_label = new System.Windows.Forms.Label();
			this.month_label = new System.Windows.Forms.Label();
			this.day_label = new System.Windows.Forms.Label();
			this.scrollpanel = new System.Windows.Forms.Panel();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(0, 2);
			this.label1.Size = new System.Drawing.Size(176, 16);
			this.label1.Text = "Tankvorgang bearbeiten";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// zeit_label
			// 
			this.zeit_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.zeit_label.Location = new System.Drawing.Point(5, 4);
			this.zeit_label.Size = new System.Drawing.Size(154, 16);
			this.zeit_label.Text = "Zeitpunkt:";
			// 
			// tachostand_label
			// 
			this.tachostand_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tachostand_label.Location = new System.Drawing.Point(7, 111);
			this.tachostand_label.Size = new System.Drawing.Size(148, 14);
			this.tachostand_label.Text = "Tachostand:";
			// 
			// tachostand_textbox
			// 
			this.tachostand_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tachostand_textbox.Location = new System.Drawing.Point(7, 127);
			this.tachostand_textbox.Size = new System.Drawing.Size(93, 20);
			this.tachostand_textbox.GotFocus += new System.EventHandler(this.tachostand_textbox_GotFocus);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(104, 131);
			this.label4.Size = new System.Drawing.Size(55, 16);
			this.label4.Text = "km";
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(166, 0);
			this.vScrollBar1.Maximum = 91;
			this.vScrollBar1.Size = new System.Drawing.Size(10, 155);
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
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.panel2.Controls.Add(this.day_cb);
			this.panel2.Controls.Add(this.month_cb);
			this.panel2.Controls.Add(this.year_cb);
			this.panel2.Controls.Add(this.tachostand_textbox);
			this.panel2.Controls.Add(this.tankmenge_textbox);
			this.panel2.Controls.Add(this.tankkosten_textbox);
			this.panel2.Controls.Add(this.notiz_textbox);
			this.panel2.Controls.Add(this.vollgetankt_checkbox);
			this.panel2.Controls.Add(this.day_label);
			this.panel2.Controls.Add(this.month_label);
			this.panel2.Controls.Add(this.year_label);
			this.panel2.Controls.Add(this.zeit_label);
			this.panel2.Controls.Add(this.tachostand_label);
			this.panel2.Controls.Add(this.tankmenge_label);
			this.panel2.Controls.Add(this.notiz_label);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.tankkosten_label);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			// At 166 wide, panel2 ends where the 10-wide scroll bar begins.
			this.panel2.Size = new System.Drawing.Size(166, 346);
			// 
			// tankkosten_label
			// 
			this.tankkosten_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tankkosten_label.Location = new System.Drawing.Point(7, 193);
			this.tankkosten_label.Size = new System.Drawing.Size(152, 14);
			this.tankkosten_label.Text = "Tankkosten:";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(104, 173);
			this.label6.Size = new System.Drawing.Size(55, 22);
			this.label6.Text = "Liter";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(104, 215);
			this.label8.Size = new System.Drawing.Size(55, 22);
			this.label8.Text = "EUR";
			// 
			// vollgetankt_checkbox
			// 
			this.vollgetankt_checkbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.vollgetankt_checkbox.Location = new System.Drawing.Point(8, 318);
			this.vollgetankt_checkbox.Size = new System.Drawing.Size(152, 22);
			this.vollgetankt_checkbox.Text = "Vollgetankt?";
			this.vollgetankt_checkbox.GotFocus += new System.EventHandler(this.vollgetankt_checkbox_GotFocus);
			// 
			// notiz_label
			// 
			this.notiz_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.notiz_label.Location = new System.Drawing.Point(7, 237);
			this.notiz_label.Size = new System.Drawing.Size(152, 14);
			this.notiz_label.Text = "Notiz zum Tankvorgang:";
			// 
			// notiz_textbox
			// 
			this.notiz_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.notiz_textbox.Location = new System.Drawing.Point(7, 252);
			this.notiz_textbox.Multiline = true;
			this.notiz_textbox.Size = new System.Drawing.Size(156, 62);
			this.notiz_textbox.GotFocus += new System.EventHandler(this.notiz_textbox_GotFocus);
			// 
			// tankkosten_textbox
			// 
			this.tankkosten_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tankkosten_textbox.Location = new System.Drawing.Point(7, 209);
			this.tankkosten_textbox.Size = new System.Drawing.Size(93, 20);
			this.tankkosten_textbox.GotFocus += new System.EventHandler(this.tankkosten_textbox_GotFocus);
			// 
			// tankmenge_label
			// 
			this.tankmenge_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tankmenge_label.Location = new System.Drawing.Point(7, 153);
			this.tankmenge_label.Size = new System.Drawing.Size(152, 14);
			this.tankmenge_label.Text = "Tankmenge:";
			// 
			// tankmenge_textbox
			// 
			this.tankmenge_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tankmenge_textbox.Location = new System.Drawing.Point(7, 169);
			this.tankmenge_textbox.Size = new System.Drawing.Size(93, 20);
			this.tankmenge_textbox.GotFocus += new System.EventHandler(this.tankmenge_textbox_GotFocus);
			// 
			// year_cb
			// 
			this.year_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.year_cb.Location = new System.Drawing.Point(89, 71);
			this.year_cb.Size = new System.Drawing.Size(70, 21);
			this.year_cb.GotFocus += new System.EventHandler(this.year_cb_GotFocus);
			// 
			// month_cb
			// 
			this.month_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.month_cb.Location = new System.Drawing.Point(89, 48);
			this.month_cb.Size = new System.Drawing.Size(70, 21);
			this.month_cb.GotFocus += new System.EventHandler(this.month_cb_GotFocus);
			// 
			// day_cb
			// 
			this.day_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.day_cb.Location = new System.Drawing.Point(89, 25);
			this.day_cb.Size = new System.Drawing.Size(70, 21);
			this.day_cb.GotFocus += new System.EventHandler(this.day_cb_GotFocus);
			// 
			// year_label
			// 
			this.year_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.year_label.Location = new System.Drawing.Point(9, 74);
			this.year_label.Size = new System.Drawing.Size(80, 20);
			this.year_label.Text = "label2";
			this.year_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// month_label
			// 
			this.month_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.month_label.Location = new System.Drawing.Point(9, 51);
			this.month_label.Size = new System.Drawing.Size(80, 20);
			this.month_label.Text = "label2";
			this.month_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// day_label
			// 
			this.day_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.day_label.Location = new System.Drawing.Point(9, 28);
			this.day_label.Size = new System.Drawing.Size(80, 20);
			this.day_label.Text = "label2";
			this.day_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// scrollpanel
			// 
			this.scrollpanel.Controls.Add(this.vScrollBar1);
			this.scrollpanel.Controls.Add(this.panel2);
			this.scrollpanel.Location = new System.Drawing.Point(0, 23);
			this.scrollpanel.Size = new System.Drawing.Size(176, 157);
			// 
			// AddEditRefuelTaskForm
			// 
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.scrollpanel);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Designer-format copy of the small layout. It differs in starting panel2 at -86 and in
		/// attaching the KeyDown handlers itself. The constructors build the form with
		/// InitComponentsQVGA or InitComponents instead.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.zeit_label = new System.Windows.Forms.Label();
			this.tachostand_label = new System.Windows.Forms.Label();
			this.tachostand_textbox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tankkosten_label = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.notiz_label = new System.Windows.Forms.Label();
			this.tankmenge_label = new System.Windows.Forms.Label();
			this.year_label = new System.Windows.Forms.Label();
			this.month_label = new System.Windows.Forms.Label();
			this.day_label = new System.Windows.Forms.Label();
			this.vollgetankt_checkbox = new System.Windows.Forms.CheckBox();
			this.notiz_textbox = new System.Windows.Forms.TextBox();
			this.tankkosten_textbox = new System.Windows.Forms.TextBox();
			this.tankmenge_textbox = new System.Windows.Forms.TextBox();
			this.year_cb = new System.Windows.Forms.ComboBox();
			this.month_cb = new System.Windows.Forms.ComboBox();
			this.day_cb = new System.Windows.Forms.ComboBox();
			this.scrollpanel = new System.Windows.Forms.Panel();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(0, 2);
			this.label1.Size = new System.Drawing.Size(176, 16);
			this.label1.Text = "Tankvorgang bearbeiten";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// zeit_label
			// 
			this.zeit_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.zeit_label.Location = new System.Drawing.Point(5, 4);
			this.zeit_label.Size = new System.Drawing.Size(154, 16);
			this.zeit_label.Text = "Zeitpunkt:";
			// 
			// tachostand_label
			// 
			this.tachostand_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tachostand_label.Location = new System.Drawing.Point(7, 111);
			this.tachostand_label.Size = new System.Drawing.Size(148, 14);
			this.tachostand_label.Text = "Tachostand:";
			// 
			// tachostand_textbox
			// 
			this.tachostand_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tachostand_textbox.Location = new System.Drawing.Point(7, 127);
			this.tachostand_textbox.Size = new System.Drawing.Size(93, 20);
			this.tachostand_textbox.GotFocus += new System.EventHandler(this.tachostand_textbox_GotFocus);
			this.tachostand_textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tachostand_textbox_KeyDown);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(104, 131);
			this.label4.Size = new System.Drawing.Size(55, 16);
			this.label4.Text = "km";
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(166, 0);
			this.vScrollBar1.Maximum = 91;
			this.vScrollBar1.Size = new System.Drawing.Size(10, 155);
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
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.panel2.Controls.Add(this.day_cb);
			this.panel2.Controls.Add(this.month_cb);
			this.panel2.Controls.Add(this.year_cb);
			this.panel2.Controls.Add(this.tachostand_textbox);
			this.panel2.Controls.Add(this.tankmenge_textbox);
			this.panel2.Controls.Add(this.tankkosten_textbox);
			this.panel2.Controls.Add(this.notiz_textbox);
			this.panel2.Controls.Add(this.vollgetankt_checkbox);
			this.panel2.Controls.Add(this.day_label);
			this.panel2.Controls.Add(this.month_label);
			this.panel2.Controls.Add(this.year_label);
			this.panel2.Controls.Add(this.zeit_label);
			this.panel2.Controls.Add(this.tachostand_label);
			this.panel2.Controls.Add(this.tankmenge_label);
			this.panel2.Controls.Add(this.notiz_label);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.tankkosten_label);
			this.panel2.Location = new System.Drawing.Point(0, -86);
			this.panel2.Size = new System.Drawing.Size(166, 346);
			// 
			// tankkosten_label
			// 
			this.tankkosten_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tankkosten_label.Location = new System.Drawing.Point(7, 193);
			this.tankkosten_label.Size = new System.Drawing.Size(152, 14);
			this.tankkosten_label.Text = "Tankkosten:";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(104, 173);
			this.label6.Size = new System.Drawing.Size(55, 22);
			this.label6.Text = "Liter";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(104, 215);
			this.label8.Size = new System.Drawing.Size(55, 22);
			this.label8.Text = "EUR";
			// 
			// notiz_label
			// 
			this.notiz_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.notiz_label.Location = new System.Drawing.Point(7, 237);
			this.notiz_label.Size = new System.Drawing.Size(152, 14);
			this.notiz_label.Text = "Notiz zum Tankvorgang:";
			// 
			// tankmenge_label
			// 
			this.tankmenge_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.tankmenge_label.Location = new System.Drawing.Point(7, 153);
			this.tankmenge_label.Size = new System.Drawing.Size(152, 14);
			this.tankmenge_label.Text = "Tankmenge:";
			// 
			// year_label
			// 
			this.year_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.year_label.Location = new System.Drawing.Point(9, 74);
			this.year_label.Size = new System.Drawing.Size(80, 20);
			this.year_label.Text = "label2";
			this.year_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// month_label
			// 
			this.month_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.month_label.Location = new System.Drawing.Point(9, 51);
			this.month_label.Size = new System.Drawing.Size(80, 20);
			this.month_label.Text = "label2";
			this.month_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// day_label
			// 
			this.day_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.day_label.Location = new System.Drawing.Point(9, 28);
			this.day_label.Size = new System.Drawing.Size(80, 20);
			this.day_label.Text = "label2";
			this.day_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// vollgetankt_checkbox
			// 
			this.vollgetankt_checkbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.vollgetankt_checkbox.Location = new System.Drawing.Point(8, 318);
			this.vollgetankt_checkbox.Size = new System.Drawing.Size(152, 22);
			this.vollgetankt_checkbox.Text = "Vollgetankt?";
			this.vollgetankt_checkbox.GotFocus += new System.EventHandler(this.vollgetankt_checkbox_GotFocus);
			// 
			// notiz_textbox
			// 
			this.notiz_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.notiz_textbox.Location = new System.Drawing.Point(7, 252);
			this.notiz_textbox.Multiline = true;
			this.notiz_textbox.Size = new System.Drawing.Size(156, 62);
			this.notiz_textbox.GotFocus += new System.EventHandler(this.notiz_textbox_GotFocus);
			// 
			// tankkosten_textbox
			// 
			this.tankkosten_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tankkosten_textbox.Location = new System.Drawing.Point(7, 209);
			this.tankkosten_textbox.Size = new System.Drawing.Size(93, 20);
			this.tankkosten_textbox.GotFocus += new System.EventHandler(this.tankkosten_textbox_GotFocus);
			this.tankkosten_textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tankkosten_textbox_KeyDown);
			// 
			// tankmenge_textbox
			// 
			this.tankmenge_textbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.tankmenge_textbox.Location = new System.Drawing.Point(7, 169);
			this.tankmenge_textbox.Size = new System.Drawing.Size(93, 20);
			this.tankmenge_textbox.GotFocus += new System.EventHandler(this.tankmenge_textbox_GotFocus);
			this.tankmenge_textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tankmenge_textbox_KeyDown);
			// 
			// year_cb
			// 
			this.year_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.year_cb.Location = new System.Drawing.Point(89, 71);
			this.year_cb.Size = new System.Drawing.Size(70, 21);
			this.year_cb.GotFocus += new System.EventHandler(this.year_cb_GotFocus);
			// 
			// month_cb
			// 
			this.month_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.month_cb.Location = new System.Drawing.Point(89, 48);
			this.month_cb.Size = new System.Drawing.Size(70, 21);
			this.month_cb.GotFocus += new System.EventHandler(this.month_cb_GotFocus);
			// 
			// day_cb
			// 
			this.day_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.day_cb.Location = new System.Drawing.Point(89, 25);
			this.day_cb.Size = new System.Drawing.Size(70, 21);
			this.day_cb.GotFocus += new System.EventHandler(this.day_cb_GotFocus);
			// 
			// scrollpanel
			// 
			this.scrollpanel.Controls.Add(this.panel2);
			this.scrollpanel.Controls.Add(this.vScrollBar1);
			this.scrollpanel.Location = new System.Drawing.Point(0, 23);
			this.scrollpanel.Size = new System.Drawing.Size(176, 157);
			// 
			// AddEditRefuelTaskForm
			// 
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.scrollpanel);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Scrolls the cost box into view together with its caption above it, so the user sees
		/// which field has focus.
		/// </summary>
		private void tankkosten_textbox_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.tankkosten_label, sender);
		}

		/// <summary>
		/// The check box carries its own text, so it is both the top and the bottom of the span to
		/// show.
		/// </summary>
		private void vollgetankt_checkbox_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.vollgetankt_checkbox, sender);
		}

		/// <summary>
		/// Shows the multi-line notes box with its caption. This is the tallest span, 62 plus 23
		/// pixels.
		/// </summary>
		private void notiz_textbox_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.notiz_label, sender);
		}

		/// <summary>
		/// Shows the amount box together with its caption.
		/// </summary>
		private void tankmenge_textbox_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.tankmenge_label, sender);
		}

		/// <summary>
		/// Shows the odometer box together with its caption.
		/// </summary>
		private void tachostand_textbox_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.tachostand_label, sender);
		}

		/// <summary>
		/// Uses zeit_label as the top of the span, the same way the three date combo handlers below
		/// do.
		/// </summary>
		private void zeit_textbox_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.zeit_label, sender);
		}

		/// <summary>
		/// All three date combos use zeit_label as the top of the span, so focusing any of them
		/// scrolls up to show the shared date heading.
		/// </summary>
		private void day_cb_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.zeit_label, sender);
		}
		private void month_cb_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.zeit_label, sender);
		}
		private void year_cb_GotFocus(object sender, System.EventArgs e)
		{
			SetScrollPosition(this.zeit_label, sender);
		}

		/// <summary>
		/// Cancel closes the form without writing anything.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Save: builds the date from the three combo boxes, parses the numbers, then either edits
		/// or adds the record and writes all data. The form closes only after a successful save.
		/// Any failure shows a warning and leaves the form open with its input intact.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			try
			{
				DateTime datetime = DateTime.Now;
				bool okflag = false;
				try
				{
					// An impossible date such as 31 February, or a combo with no selection, throws
					// here. The inner catch reports that case as a wrong date instead of a number
					// error.
					datetime = new DateTime(Int32.Parse((String)year_cb.SelectedItem),
						Int32.Parse((String)month_cb.SelectedItem),
						Int32.Parse((String)day_cb.SelectedItem));

					okflag = true;
				}
				catch(Exception)
				{
					MessageBox.Show(LanguageManagerClass.GetText("You entered a wrong date!"), LanguageManagerClass.GetText("Caution!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}

				// When the date fails, the outer catch is never reached, so only one warning is
				// shown.
				if(okflag == true)
				{
					float v_km = DataManagerClass.parseFloatValue(this.tachostand_textbox.Text);
					float v_liters = DataManagerClass.parseFloatValue(this.tankmenge_textbox.Text);
					float v_costs = DataManagerClass.parseFloatValue(this.tankkosten_textbox.Text);
					// The price per litre divides by the litres, so zero litres count as no number.
					if (v_liters == 0) throw new FormatException();

					// The edit and add calls take their arguments in different orders: date first
					// for add, and after km, litres and price for edit. Keep this in mind when
					// changing either call. The price passed is total cost divided by litres, for
					// example 60 / 40 = 1.5.
					if (rtid > -1)
						DataManagerClass.EditRefuelTask(car, rtid, v_km, v_liters, v_costs / v_liters, datetime.ToShortDateString(), notiz_textbox.Text, vollgetankt_checkbox.Checked);
					else
						DataManagerClass.AddRefuelTask(car, datetime.ToShortDateString(), v_km, v_liters, v_costs / v_liters, notiz_textbox.Text, vollgetankt_checkbox.Checked);

					// Writes everything to storage before closing. If this throws, the outer catch
					// keeps the form open.
					DataManagerClass.SaveAllData();
					this.Close();
				}
			}
			catch(Exception)
			{
				// Catches number parse failures and the zero-litre case, but also any exception
				// from the edit, add or save calls. All of them are reported with the same
				// numbers-only message.
				MessageBox.Show(LanguageManagerClass.GetText("Only numbers allowed!"), LanguageManagerClass.GetText("Caution!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			
		}

		private void tachostand_textbox_KeyDown(object sender, KeyEventArgs arg)
		{
		}

		private void tankmenge_textbox_KeyDown(object sender, KeyEventArgs arg)
		{
		}

		private void tankkosten_textbox_KeyDown(object sender, KeyEventArgs arg)
		{
		}

	}
}
