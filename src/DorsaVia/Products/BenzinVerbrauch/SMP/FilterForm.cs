/*
 * Lets the user limit one car's refuel list to a range of months. The constructor fills both year
 * lists from the car's refuel tasks, reads the car's stored filter flags and bounds, and
 * SelectMonth places each year/month pair; selecting a year fires that list's SelectedIndexChanged
 * handler, which refills its month list through FillMonths. Save turns each checked pair into a
 * date, the first day for "from" and the last day for "to", sets or removes each bound on the
 * car's CarClass, writes the data file and closes. The field car ties every lookup to the same
 * vehicle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Date filter of one car: a "from" month and a "to" month, each switched on by its check
	/// box and chosen from the years and months that the car's refuel tasks cover.
	/// </summary>
	public class FilterForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created by whichever layout method runs. Year lists hold years as strings; month lists
		/// hold the month texts returned by DataManagerClass.GetRefuelTaskMonths.
		/// </summary>
		private System.Windows.Forms.Label header_label;
		private System.Windows.Forms.CheckBox from_checkbox;
		private System.Windows.Forms.ComboBox fromyear_cb;
		private System.Windows.Forms.ComboBox frommonth_cb;
		private System.Windows.Forms.CheckBox to_checkbox;
		private System.Windows.Forms.ComboBox toyear_cb;
		private System.Windows.Forms.ComboBox tomonth_cb;
		/// <summary>
		/// menuItem1 is Save and menuItem2 is Cancel; both layouts wire them this way.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Key passed to every DataManagerClass call in this form.
		/// </summary>
		string car = "";

		public FilterForm(string car)
		{
			// Must be set first: FillMonths reads it, and the year lists first change their
			// selection later in this constructor.
			this.car = car;

			// Both layout methods register the year lists' SelectedIndexChanged handlers, so
			// FillMonths is active from here on.
			if(ConfigManagerClass.isQVGA()) InitComponentsQVGA();
			else InitComponents();

			this.Text = LanguageManagerClass.GetText("FuelConsumption");
			header_label.Text = LanguageManagerClass.GetText("Set Filter");
			from_checkbox.Text = LanguageManagerClass.GetText("From") + ":";
			to_checkbox.Text = LanguageManagerClass.GetText("To") + ":";
			menuItem1.Text = LanguageManagerClass.GetText("Save");
			menuItem2.Text = LanguageManagerClass.GetText("Cancel");

			// Years are those of all refuel tasks, filtered or not, so a bound can be widened
			// again.
			int[] years = DataManagerClass.GetRefuelTaskYears(car);
			// Both lists get the same years in the same order, e.g. [2025, 2026] gives "2025" and
			// "2026" in each; adding items does not change the selection, so no month list is
			// filled yet.
			for(int i=0;i<years.Length;i++)
			{
				fromyear_cb.Items.Add(years[i] + "");
				toyear_cb.Items.Add(years[i] + "");
			}

			CarClass cc = DataManagerClass.GetCarClass(car);
			// The check boxes show the stored flags; the lists below are filled either way, so
			// checking a box later starts from a sensible month.
			from_checkbox.Checked = cc.isstartfiltered;
			to_checkbox.Checked = cc.isendfiltered;
			// A bound that is set is shown as it is, otherwise the month of the first and of the
			// last refuel task.
			SelectMonth(fromyear_cb, frommonth_cb, cc.isstartfiltered ? cc.filterstart : cc.GetFirstRefuelDate());
			// E.g. a stored end of 28 Feb 2026 selects "2026" and the February text; with no end
			// filter the last refuel's month is used.
			SelectMonth(toyear_cb, tomonth_cb, cc.isendfiltered ? cc.filterend : cc.GetLastRefuelDate());
		}

		/// <summary>
		/// Selects the year and month of dt where the lists hold them, else their first entries.
		/// The month list follows the year through the SelectedIndexChanged handlers.
		/// </summary>
		private void SelectMonth(ComboBox year_cb, ComboBox month_cb, DateTime dt)
		{
			// Matching is by string; a year not in the list, e.g. from an old filter, leaves
			// SelectedIndex at -1. A found year fires the handler, which refills month_cb before
			// the month is chosen below.
			year_cb.SelectedItem = dt.Year + "";
			// Falls back to the first year, which also fires the handler and fills the months.
			// With no years at all both lists stay empty.
			if (year_cb.SelectedIndex < 0 && year_cb.Items.Count > 0) year_cb.SelectedIndex = 0;
			// The match needs the month list to hold exactly the text GetMonthText returns;
			// GetChosenMonth relies on the same equality to turn the text back into a number.
			month_cb.SelectedItem = LanguageManagerClass.GetMonthText(dt.Month);
			// Falls back to the first month FillMonths put in the list.
			if (month_cb.SelectedIndex < 0 && month_cb.Items.Count > 0) month_cb.SelectedIndex = 0;
		}

		/// <summary>
		/// Refills month_cb with the localized months of the year chosen in year_cb.
		/// </summary>
		private void FillMonths(ComboBox year_cb, ComboBox month_cb)
		{
			// Cleared first so months of the previously chosen year never remain.
			month_cb.Items.Clear();
			// The year comes back from the item's text, so the year lists must hold only numeric
			// strings.
			string[] months = DataManagerClass.GetRefuelTaskMonths(car, Int32.Parse((string)year_cb.SelectedItem));
			for(int i=0;i<months.Length;i++) month_cb.Items.Add(months[i]);
			// Leaves a month selected whenever there is one; SelectMonth may then move it, while a
			// user's year change keeps this first month.
			if (month_cb.Items.Count > 0) month_cb.SelectedIndex = 0;
		}

		/// <summary>
		/// The first day of the chosen month. A missing year or month throws.
		/// </summary>
		private DateTime GetChosenMonth(ComboBox year_cb, ComboBox month_cb)
		{
			// Stays 0 if no month text matches, e.g. nothing selected; new DateTime then throws
			// with month 0, which Save catches.
			int month = 0;
			// Checks all twelve texts without stopping; e.g. if the item equals GetMonthText(3),
			// month becomes 3 and the result is 1 March of the chosen year.
			for(int m=1;m<=12;m++)
				if (LanguageManagerClass.GetMonthText(m).CompareTo((string)month_cb.SelectedItem) == 0) month = m;
			// A missing year makes Int32.Parse throw before the date is built.
			return new DateTime(Int32.Parse((string)year_cb.SelectedItem), month, 1);
		}

		/// <summary>
		/// Same background as AddEditCarForm: one bitmap per paint, sized to the layout, drawn at
		/// the origin and disposed; the base background is not painted.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Image background;
			if (ConfigManagerClass.isQVGA()) background = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg_QVGA.gif"));
			else background = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.stdbg.gif"));

			e.Graphics.DrawImage(background, 0, 0);
			background.Dispose();
		}

		/// <summary>
		/// Layout for 240-pixel-wide screens, with a 240x266 client area.
		/// </summary>
		void InitComponentsQVGA() {
			this.header_label = new System.Windows.Forms.Label();
			this.from_checkbox = new System.Windows.Forms.CheckBox();
			this.fromyear_cb = new System.Windows.Forms.ComboBox();
			this.frommonth_cb = new System.Windows.Forms.ComboBox();
			this.to_checkbox = new System.Windows.Forms.CheckBox();
			this.toyear_cb = new System.Windows.Forms.ComboBox();
			this.tomonth_cb = new System.Windows.Forms.ComboBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			// 2 + 26 = 28 px, the height of panel1.
			this.header_label.Location = new System.Drawing.Point(0, 2);
			this.header_label.Size = new System.Drawing.Size(240, 26);
			this.header_label.Text = "Filter setzen";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// from_checkbox
			// 
			this.from_checkbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			// Check boxes at y 50 and 130, each year/month pair 28 px below it; the year box spans
			// x 10 to 100 and the month box 110 to 230.
			this.from_checkbox.Location = new System.Drawing.Point(10, 50);
			this.from_checkbox.Size = new System.Drawing.Size(220, 23);
			this.from_checkbox.Text = "Von:";
			// 
			// fromyear_cb
			// 
			this.fromyear_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.fromyear_cb.Location = new System.Drawing.Point(10, 78);
			this.fromyear_cb.Size = new System.Drawing.Size(90, 29);
			// Only the year lists have handlers; month choices are read only when Save runs.
			this.fromyear_cb.SelectedIndexChanged += new System.EventHandler(this.fromyear_cb_SelectedIndexChanged);
			// 
			// frommonth_cb
			// 
			this.frommonth_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.frommonth_cb.Location = new System.Drawing.Point(110, 78);
			this.frommonth_cb.Size = new System.Drawing.Size(120, 29);
			// 
			// to_checkbox
			// 
			this.to_checkbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.to_checkbox.Location = new System.Drawing.Point(10, 130);
			this.to_checkbox.Size = new System.Drawing.Size(220, 23);
			this.to_checkbox.Text = "Bis:";
			// 
			// toyear_cb
			// 
			this.toyear_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.toyear_cb.Location = new System.Drawing.Point(10, 158);
			this.toyear_cb.Size = new System.Drawing.Size(90, 29);
			this.toyear_cb.SelectedIndexChanged += new System.EventHandler(this.toyear_cb_SelectedIndexChanged);
			// 
			// tomonth_cb
			// 
			this.tomonth_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.tomonth_cb.Location = new System.Drawing.Point(110, 158);
			this.tomonth_cb.Size = new System.Drawing.Size(120, 29);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Speichern";
			// Both handlers are attached once, since each constructor runs one layout method.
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
			// The header lives in the panel; the form receives only the panel.
			this.panel1.Controls.Add(this.header_label);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(240, 28);
			this.BackColor = Color.FromArgb(200, 225, 225);
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.from_checkbox);
			this.Controls.Add(this.fromyear_cb);
			this.Controls.Add(this.frommonth_cb);
			this.Controls.Add(this.to_checkbox);
			this.Controls.Add(this.toyear_cb);
			this.Controls.Add(this.tomonth_cb);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Layout for smaller screens, with a 176x180 client area.
		/// </summary>
		void InitComponents()
		{
			this.header_label = new System.Windows.Forms.Label();
			this.from_checkbox = new System.Windows.Forms.CheckBox();
			this.fromyear_cb = new System.Windows.Forms.ComboBox();
			this.frommonth_cb = new System.Windows.Forms.ComboBox();
			this.to_checkbox = new System.Windows.Forms.CheckBox();
			this.toyear_cb = new System.Windows.Forms.ComboBox();
			this.tomonth_cb = new System.Windows.Forms.ComboBox();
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
			this.header_label.Text = "Filter setzen";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// from_checkbox
			// 
			this.from_checkbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			// Check boxes at y 30 and 88, each pair 22 px below it; the year box spans x 8 to 72
			// and the month box 76 to 168.
			this.from_checkbox.Location = new System.Drawing.Point(8, 30);
			this.from_checkbox.Size = new System.Drawing.Size(160, 20);
			this.from_checkbox.Text = "Von:";
			// 
			// fromyear_cb
			// 
			this.fromyear_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.fromyear_cb.Location = new System.Drawing.Point(8, 52);
			this.fromyear_cb.Size = new System.Drawing.Size(64, 21);
			// Only the year lists have handlers, as in the larger layout.
			this.fromyear_cb.SelectedIndexChanged += new System.EventHandler(this.fromyear_cb_SelectedIndexChanged);
			// 
			// frommonth_cb
			// 
			this.frommonth_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.frommonth_cb.Location = new System.Drawing.Point(76, 52);
			this.frommonth_cb.Size = new System.Drawing.Size(92, 21);
			// 
			// to_checkbox
			// 
			this.to_checkbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.to_checkbox.Location = new System.Drawing.Point(8, 88);
			this.to_checkbox.Size = new System.Drawing.Size(160, 20);
			this.to_checkbox.Text = "Bis:";
			// 
			// toyear_cb
			// 
			this.toyear_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.toyear_cb.Location = new System.Drawing.Point(8, 110);
			this.toyear_cb.Size = new System.Drawing.Size(64, 21);
			this.toyear_cb.SelectedIndexChanged += new System.EventHandler(this.toyear_cb_SelectedIndexChanged);
			// 
			// tomonth_cb
			// 
			this.tomonth_cb.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.tomonth_cb.Location = new System.Drawing.Point(76, 110);
			this.tomonth_cb.Size = new System.Drawing.Size(92, 21);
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
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.from_checkbox);
			this.Controls.Add(this.fromyear_cb);
			this.Controls.Add(this.frommonth_cb);
			this.Controls.Add(this.to_checkbox);
			this.Controls.Add(this.toyear_cb);
			this.Controls.Add(this.tomonth_cb);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Runs for constructor selections and user changes alike; a new year resets the month to
		/// that year's first entry.
		/// </summary>
		private void fromyear_cb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillMonths(fromyear_cb, frommonth_cb);
		}

		/// <summary>
		/// Same as the "from" side, for the "to" lists.
		/// </summary>
		private void toyear_cb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillMonths(toyear_cb, tomonth_cb);
		}

		/// <summary>
		/// Save sets a checked bound to the first day ("from") or the last day ("to") of its
		/// month, removes an unchecked one, writes all data and closes. A checked bound with no
		/// year or month to choose sets nothing and keeps the form open.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// Defaults only satisfy definite assignment; an unchecked bound is removed below, so
			// these values are never stored.
			DateTime start = DateTime.MinValue;
			DateTime end = DateTime.MaxValue;
			try
			{
				if (from_checkbox.Checked) start = GetChosenMonth(fromyear_cb, frommonth_cb);
				// First day, plus one month, minus one day gives the month's last day: February
				// 2026 goes 1 Feb to 1 Mar to 28 Feb 2026; December 2026 goes to 31 Dec 2026.
				if (to_checkbox.Checked) end = GetChosenMonth(toyear_cb, tomonth_cb).AddMonths(1).AddDays(-1);
			}
			catch(Exception)
			{
				MessageBox.Show(LanguageManagerClass.GetText("You entered a wrong date!"), LanguageManagerClass.GetText("Caution!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				// The car has not been fetched yet, so returning here changes nothing and leaves
				// the form open.
				return;
			}

			// Both bounds are applied to the same record, each either set or removed, so Save
			// always overwrites both stored flags.
			CarClass cc = DataManagerClass.GetCarClass(car);
			if (from_checkbox.Checked) cc.SetStartFilter(start);
			else cc.RemoveStartFilter();
			if (to_checkbox.Checked) cc.SetEndFilter(end);
			else cc.RemoveEndFilter();

			// Writes the data file with the new filter.
			DataManagerClass.SaveAllData();
			this.Close();
		}

		/// <summary>
		/// Cancel closes the form and changes nothing.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// The lists are discarded; the car's filter stays as it was.
			this.Close();
		}
	}
}
