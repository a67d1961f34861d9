/*
 * Shows one car's refuel records as a table in a ListView, with one row per record and derived
 * columns for distance, total cost and consumption. The constructor builds the controls with one
 * of two layout routines, depending on screen type, then sets localized menu texts and calls
 * Refresh. Refresh reloads the records from DataManagerClass and rebuilds every column and row.
 * The Edit and Delete commands take the first selected row index and pass it on as the record's
 * position, so row order must match the order of the list returned by GetRefuelTasks.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	public class TabularViewForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;

		/// <summary>
		/// Car identifier passed to every DataManagerClass call and to the edit dialog.
		/// </summary>
		string car = "";

		public TabularViewForm(string car)
		{
			this.car = car;

			// Only the QVGA layout sets an explicit 240x266 list and client size; the other layout
			// leaves sizing to the defaults.
			if (ConfigManagerClass.isQVGA()) 
				InitComponentsQVGA();
			else
				InitComponents();

			//Setzung der Sprachbezeichner
			this.Text =  LanguageManagerClass.GetText("FuelConsumption");
			// These localized texts overwrite the German defaults assigned in the layout routines,
			// so they must run after them. Both edit items get the same label because they lead to
			// the same handler.
			menuItem1.Text =  LanguageManagerClass.GetText("Edit");
			menuItem2.Text =  LanguageManagerClass.GetText("Menu");
			menuItem4.Text =  LanguageManagerClass.GetText("Cancel");
			menuItem6.Text =  LanguageManagerClass.GetText("Edit");
			menuItem3.Text =  LanguageManagerClass.GetText("Delete");

			// Populates the table for the first time.
			this.Refresh();
		}

		public override void Refresh() 
		{
			// The loop treats the list as newest first: entry i+1 is the previous fill-up, and the
			// last entry is measured from the car's starting odometer.
			ArrayList aList = DataManagerClass.GetRefuelTasks(car);

			// Columns are cleared as well as rows, so repeated refreshes do not add duplicate
			// headers.
			listView1.Items.Clear();
			listView1.Columns.Clear();

			
			listView1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			// Narrow first column that shows "!" for records with notes.
			listView1.Columns.Add(LanguageManagerClass.GetText(" "), 10, HorizontalAlignment.Center);
			listView1.Columns.Add(LanguageManagerClass.GetText("Date"), 70, HorizontalAlignment.Center);
			listView1.Columns.Add(LanguageManagerClass.GetText("Tachometervalue"), 90, HorizontalAlignment.Right);
			listView1.Columns.Add(LanguageManagerClass.GetText("Fuel amount"), 50, HorizontalAlignment.Right);
			listView1.Columns.Add(LanguageManagerClass.GetText("Route length"), 60, HorizontalAlignment.Right);
			listView1.Columns.Add(LanguageManagerClass.GetText("Costs /")+" "+ConfigManagerClass.fuelunit, 80, HorizontalAlignment.Right);
			listView1.Columns.Add(LanguageManagerClass.GetText("Overallcosts"), 90, HorizontalAlignment.Right);
			listView1.Columns.Add(LanguageManagerClass.GetText("Consumption"), 70, HorizontalAlignment.Right);
			listView1.Columns.Add(LanguageManagerClass.GetText("full refill?"), 50, HorizontalAlignment.Right);
			float km = (float)0.0;
			bool full = false;
			float diff = (float)0.0;

			ListViewItem item = new ListViewItem("");
			
			for (int i = 0; i < aList.Count; i++) 
			{
				full = ((RefuelTaskClass)aList[i]).full;
				km = ((RefuelTaskClass)aList[i]).km;
				// Distance since the previous fill-up. For example, km 1500 followed by 1000 gives
				// 500; a last entry at 1000 with startkm 200 gives 800.
				if (i < aList.Count-1)
					diff = km - ((RefuelTaskClass)aList[i+1]).km;
				else
					diff = ((RefuelTaskClass)aList[i]).km - DataManagerClass.GetCarClass(car).startkm;

				// A record gets the "!" marker only when its notes contain non-whitespace text.
				if (((RefuelTaskClass)aList[i]).notes.Trim().Length > 0)
					item = new ListViewItem("!");
				else
					item = new ListViewItem(" ");

				// The date is stored as a string, parsed here, and shown in the short date pattern
				// "d".
				item.SubItems.Add(DateTime.Parse(((RefuelTaskClass)aList[i]).date).ToString("d"));
				item.SubItems.Add(((RefuelTaskClass)aList[i]).km.ToString("0.0")+" "+ConfigManagerClass.routeunit);
				item.SubItems.Add(((RefuelTaskClass)aList[i]).liters.ToString("0.00")+" "+ConfigManagerClass.fuelunit);
				// The distance uses default float formatting, unlike the fixed-decimal columns
				// around it.
				item.SubItems.Add(diff+" "+ConfigManagerClass.routeunit);
				item.SubItems.Add(((RefuelTaskClass)aList[i]).costs.ToString("0.000")+" "+ConfigManagerClass.currency);
				// Total cost is the price per unit times the quantity. For example, 1.459 × 40
				// gives 58.36.
				float cost = ((RefuelTaskClass)aList[i]).costs * ((RefuelTaskClass)aList[i]).liters;
				string str = cost.ToString("0.00")+" "+ConfigManagerClass.currency;
				item.SubItems.Add(str);

				double consumption;

				// Oldest record when the car has no start value: its own odometer reading serves
				// as the distance, and consumption is shown only for a full refill. For example,
				// 40 liters at 800 km gives 5.0.
				if (i == aList.Count-1 && DataManagerClass.GetCarClass(car).startkm == 0) 
				{
					if (((RefuelTaskClass)aList[i]).full)
					{
						consumption = Math.Round(100 * ((RefuelTaskClass)aList[i]).liters / ((RefuelTaskClass)aList[i]).km, 1);
						item.SubItems.Add(consumption.ToString("0.0")+" "+ConfigManagerClass.fuelunit);
					}
					else
						item.SubItems.Add("-");
				} 
				else 
				{
					// Consumption appears only when this record and the previous one are both full
					// refills. For example, 40 liters over 500 km gives 8.0. The oldest record
					// with a nonzero start value always shows "-".
					if (i < aList.Count-1)
						if (((RefuelTaskClass)aList[i+1]).full && full != false)
						{
							consumption = Math.Round(100 * ((RefuelTaskClass)aList[i]).liters / diff, 1);
							item.SubItems.Add(consumption.ToString("0.0")+" "+ConfigManagerClass.fuelunit);
						}
						else
							item.SubItems.Add("-");
					else
						item.SubItems.Add("-");
				}
				// The item is already in the list, but the full-refill column is still appended to
				// this same item afterwards.
				listView1.Items.Add(item);
				if (((RefuelTaskClass)aList[i]).full)
					item.SubItems.Add(LanguageManagerClass.GetText("Yes"));
				else
					item.SubItems.Add(LanguageManagerClass.GetText("No"));
			}
			// Lets the base form repaint after the rows are rebuilt.
			base.Refresh();
		}

		/// <summary>
		/// Layout for QVGA screens: the list fills a fixed 240x266 client area starting at the
		/// top-left corner.
		/// </summary>
		private void InitComponentsQVGA() 
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Size = new System.Drawing.Size(240, 266);
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Bearbeiten";
			// menuItem1 is the top-level Edit command; menuItem2 opens a submenu with Edit,
			// Delete, a "-" separator and Cancel, in that order.
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.Add(this.menuItem6);
			this.menuItem2.MenuItems.Add(this.menuItem3);
			this.menuItem2.MenuItems.Add(this.menuItem5);
			this.menuItem2.MenuItems.Add(this.menuItem4);
			this.menuItem2.Text = "Menü";
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Bearbeiten";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Löschen";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Abbrechen";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// TabularViewForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.listView1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Same menus and handlers as the QVGA layout, without any location, size or client size
		/// settings.
		/// </summary>
		private void InitComponents() 
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Bearbeiten";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.Add(this.menuItem6);
			this.menuItem2.MenuItems.Add(this.menuItem3);
			this.menuItem2.MenuItems.Add(this.menuItem5);
			this.menuItem2.MenuItems.Add(this.menuItem4);
			this.menuItem2.Text = "Menü";
		
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Bearbeiten";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Löschen";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Abbrechen";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// TabularViewForm
			// 
			this.Controls.Add(this.listView1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}
		
		
		#region This code is only needed for the Compiler, nobody else!
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Size = new System.Drawing.Size(240, 266);
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Bearbeiten";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.Add(this.menuItem6);
			this.menuItem2.MenuItems.Add(this.menuItem3);
			this.menuItem2.MenuItems.Add(this.menuItem5);
			this.menuItem2.MenuItems.Add(this.menuItem4);
			this.menuItem2.Text = "Menü";
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Bearbeiten";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Löschen";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Abbrechen";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// TabularViewForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.listView1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}
		#endregion
		
		/// <summary>
		/// Cancel closes the form without saving anything.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// The top-level Edit command reuses the submenu's Edit logic.
			menuItem6_Click(sender, e);
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			// Only the first selected row is used, even if several are selected.
			if (listView1.SelectedIndices.Count > 0) 
			{
				ListView.SelectedIndexCollection collection = listView1.SelectedIndices;
				int index = collection[0];
				// The row index is passed as the record's position for the car. The dialog is
				// modal, it is disposed once closed, and the table is then refreshed to show any
				// changes.
				AddEditRefuelTaskForm addEditRefuelTaskForm = new AddEditRefuelTaskForm(car, index);
				addEditRefuelTaskForm.ShowDialog();
				addEditRefuelTaskForm.Dispose();
				this.Refresh();
			} 
			else 
			{
				MessageBox.Show(LanguageManagerClass.GetText("Please tap on a row first."), LanguageManagerClass.GetText("Hint"));
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			if (listView1.SelectedIndices.Count > 0) 
			{
				ListView.SelectedIndexCollection collection = listView1.SelectedIndices;
				int index = collection[0];
				// MessageBoxDefaultButton.Button2 makes "No" the default, so confirming by default
				// does not delete.
				DialogResult result = MessageBox.Show(LanguageManagerClass.GetText("Do you really want to delete this refuel task?"), LanguageManagerClass.GetText("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (result == DialogResult.Yes) 
				{
					DataManagerClass.RemoveRefuelTask(car, index);
				}
				// Refresh runs whether or not the record was removed.
				this.Refresh();
			} 
			else
				MessageBox.Show(LanguageManagerClass.GetText("Please tap on a row first."), LanguageManagerClass.GetText("Hint"));
		}
	}
}
