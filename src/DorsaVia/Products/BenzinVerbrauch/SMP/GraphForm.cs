/*
 * A form with a combo box of four graph types above a GraphDisplayImage, showing data for one car.
 * Changing the selection reloads that car's refuel tasks from DataManagerClass and derives one
 * series from them. The series is copied into the graph's arrays along with its unit label, and
 * the graph is refreshed. The layout depends on ConfigManagerClass.isQVGA(). Setting SelectedIndex
 * in the constructor raises the change event, so the first graph loads before the form is shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Summary description for GraphForm.
	/// </summary>
	public class GraphForm: Form
	{		
		private ComboBox graphtype_combobox;
		private GraphDisplayImage gdi = new GraphDisplayImage();
		
		private string car = "";

		public GraphForm(string car)
		{			
			this.car = car;

			// The QVGA layout is 240 pixels wide and the other layout is 176.
			if (ConfigManagerClass.isQVGA()) InitComponentsQVGA();
			else InitComponents();

			this.Text = LanguageManagerClass.GetText("FuelConsumption");

			if (!ConfigManagerClass.isQVGA()) {
				gdi.Location = new Point(0,23);
				gdi.Width = 176;
				gdi.Height = 170;
			} else {
				gdi.Location = new Point(0,27);
				gdi.Width = 240;
				gdi.Height = 239;
			}

			Controls.Add(gdi);
			graphtype_combobox.Items.Add(LanguageManagerClass.GetText("Consumption progression"));
			graphtype_combobox.Items.Add(LanguageManagerClass.GetText("Fuelcosts per unit progression"));
			graphtype_combobox.Items.Add(LanguageManagerClass.GetText("Reached route per refuel task"));
			graphtype_combobox.Items.Add(LanguageManagerClass.GetText("Fuelcosts per 100 lengthunits"));
			// The items must already be added here, because this assignment raises
			// SelectedIndexChanged and loads the consumption graph.
			graphtype_combobox.SelectedIndex = 0;
		}


		/// <summary>
		/// Differs from InitComponents only in the combo box size and in setting ClientSize.
		/// </summary>
		private void InitComponentsQVGA()
		{	
			this.graphtype_combobox = new System.Windows.Forms.ComboBox();
			this.graphtype_combobox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.graphtype_combobox.Location = new System.Drawing.Point(0, -1);
			this.graphtype_combobox.Size = new System.Drawing.Size(240, 26);
			this.graphtype_combobox.SelectedIndexChanged += new System.EventHandler(this.graphtype_combobox_SelectedIndexChanged);
			this.ClientSize = new System.Drawing.Size(240, 293);
			this.Controls.Add(this.graphtype_combobox);
			this.Text = "BenzinVerbrauch";
			this.Load += new System.EventHandler(this.GraphForm_Load);

		}

		private void InitComponents()
		{	
			this.graphtype_combobox = new System.Windows.Forms.ComboBox();
			this.graphtype_combobox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.graphtype_combobox.Location = new System.Drawing.Point(0, -1);
			this.graphtype_combobox.Size = new System.Drawing.Size(176, 22);
			this.graphtype_combobox.SelectedIndexChanged += new System.EventHandler(this.graphtype_combobox_SelectedIndexChanged);
			this.Controls.Add(this.graphtype_combobox);
			this.Text = "BenzinVerbrauch";
			this.Load += new System.EventHandler(this.GraphForm_Load);
		}


		private void InitializeComponent()
		{
			this.graphtype_combobox = new System.Windows.Forms.ComboBox();
			this.graphtype_combobox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.graphtype_combobox.Location = new System.Drawing.Point(0, -1);
			this.graphtype_combobox.Size = new System.Drawing.Size(240, 26);
			this.graphtype_combobox.SelectedIndexChanged += new System.EventHandler(this.graphtype_combobox_SelectedIndexChanged);
			this.ClientSize = new System.Drawing.Size(240, 293);
			this.Controls.Add(this.graphtype_combobox);
			this.Text = "BenzinVerbrauch";
			this.Load += new System.EventHandler(this.GraphForm_Load);
		}

		#region new events
		/// <summary>
		/// The handler is chosen by comparing the selected text with a fresh GetText call, not by
		/// index. If two labels translated to the same text, every matching loader would run and
		/// the last one would win.
		/// </summary>
		private void graphtype_combobox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((string)graphtype_combobox.SelectedItem).CompareTo(LanguageManagerClass.GetText("Consumption progression"))==0) LoadConsumptionGraphData();
			if (((string)graphtype_combobox.SelectedItem).CompareTo(LanguageManagerClass.GetText("Fuelcosts per unit progression"))==0) LoadCPLGraphData();			
			if (((string)graphtype_combobox.SelectedItem).CompareTo(LanguageManagerClass.GetText("Reached route per refuel task"))==0) LoadErreichteStreckeProTankfuellungGraphData();
			if (((string)graphtype_combobox.SelectedItem).CompareTo(LanguageManagerClass.GetText("Fuelcosts per 100 lengthunits"))==0) LoadCostsPer100kmGraphData();
		}


		/// <summary>
		/// Plots the costs of each task under a currency per fuel unit label. x is Count-1-i, so
		/// with 5 tasks index 0 is drawn at x 4 and the last task at x 0.
		/// </summary>
		private void LoadCPLGraphData() {
			ArrayList rts = DataManagerClass.GetRefuelTasks(car);
			ArrayList xv = new ArrayList();
			ArrayList yv = new ArrayList();
			for(int i=0;i<rts.Count;i++) {
				xv.Add((float)(rts.Count-i-1));
				yv.Add(((RefuelTaskClass)rts[i]).costs);
			}
			gdi.xvalues = new float[xv.Count];
			gdi.yvalues = new float[yv.Count];
			for(int i=0;i<xv.Count;i++) gdi.xvalues[i] = (float)xv[i];
			for(int i=0;i<yv.Count;i++) gdi.yvalues[i] = (float)yv[i];
			gdi.yunit = ConfigManagerClass.currency+" / "+ConfigManagerClass.fuelunit;
			gdi.Refresh();
		}
		
		/// <summary>
		/// Only a pair of consecutive full tasks yields a point: 100 × liters of task i divided by
		/// (km of i − km of i+1), rounded to one decimal. For example, 45 liters over 12600 − 12000
		/// = 600 gives 7.5. Skipped tasks leave gaps in x because x stays tied to the list index.
		/// </summary>
		private void LoadConsumptionGraphData() {
			ArrayList rts = DataManagerClass.GetRefuelTasks(car);
			ArrayList xv = new ArrayList();
			ArrayList yv = new ArrayList();
			float lastkm = 0;
			bool thisfull = false;
			for(int i=0;i<rts.Count;i++) {				
				thisfull = ((RefuelTaskClass)rts[i]).full;
				lastkm = ((RefuelTaskClass)rts[i]).km;
				// The index check comes first, so the last task never reads rts[i+1].
				if (i<rts.Count-1 && ((RefuelTaskClass)rts[i+1]).full) {
					if (thisfull) {
						float km = lastkm - ((RefuelTaskClass)rts[i+1]).km;
						float lpkm = (float)System.Math.Round(100.0F * ((RefuelTaskClass)rts[i]).liters / km, 1);
						yv.Add(lpkm);
						xv.Add((float)(rts.Count-i-1));
					}
				}				
			}
			gdi.xvalues = new float[xv.Count];
			gdi.yvalues = new float[yv.Count];
			for(int i=0;i<xv.Count;i++) gdi.xvalues[i] = (float)xv[i];
			for(int i=0;i<yv.Count;i++) gdi.yvalues[i] = (float)yv[i];
			gdi.yunit = ConfigManagerClass.fuelunit+" / 100 "+ConfigManagerClass.routeunit;
			gdi.Refresh();
		}
		
		/// <summary>
		/// Every consecutive pair gives one point, full or not, so n tasks yield n−1 points. Zero
		/// or one task gives empty arrays.
		/// </summary>
		private void LoadErreichteStreckeProTankfuellungGraphData() {
			ArrayList rts = DataManagerClass.GetRefuelTasks(car);
			ArrayList xv = new ArrayList();
			ArrayList yv = new ArrayList();
			float lastkm = 0;
			for(int i=0;i<rts.Count;i++) {				
				lastkm = ((RefuelTaskClass)rts[i]).km;
				if (i<rts.Count-1) {
					float km = lastkm - ((RefuelTaskClass)rts[i+1]).km;										
					yv.Add(km);
					xv.Add((float)(rts.Count-i-1));
				}				
			}
			gdi.xvalues = new float[xv.Count];
			gdi.yvalues = new float[yv.Count];
			for(int i=0;i<xv.Count;i++) gdi.xvalues[i] = (float)xv[i];
			for(int i=0;i<yv.Count;i++) gdi.yvalues[i] = (float)yv[i];
			gdi.yunit = ConfigManagerClass.routeunit+" / "+LanguageManagerClass.GetText("Refuel task");
			gdi.Refresh();
		}

		/// <summary>
		/// Uses the same consumption figure as LoadConsumptionGraphData, multiplied by the costs of
		/// task i+1. For example, 7.5 × 1.60 = 12.0 per 100 route units.
		/// </summary>
		private void LoadCostsPer100kmGraphData() {
			ArrayList rts = DataManagerClass.GetRefuelTasks(car);
			ArrayList xv = new ArrayList();
			ArrayList yv = new ArrayList();
			float lastkm = 0;
			bool thisfull = false;
			for(int i=0;i<rts.Count;i++) {				
				thisfull = ((RefuelTaskClass)rts[i]).full;
				lastkm = ((RefuelTaskClass)rts[i]).km;
				if (i<rts.Count-1 && ((RefuelTaskClass)rts[i+1]).full) {
					if (thisfull) {
						float km = lastkm - ((RefuelTaskClass)rts[i+1]).km;
						float lpkm = (float)System.Math.Round(100.0F * ((RefuelTaskClass)rts[i]).liters / km, 1);
						yv.Add(lpkm*((RefuelTaskClass)rts[i+1]).costs);
						xv.Add((float)(rts.Count-i-1));
					}
				}				
			}
			gdi.xvalues = new float[xv.Count];
			gdi.yvalues = new float[yv.Count];
			for(int i=0;i<xv.Count;i++) gdi.xvalues[i] = (float)xv[i];
			for(int i=0;i<yv.Count;i++) gdi.yvalues[i] = (float)yv[i];
			gdi.yunit = ConfigManagerClass.currency+" / 100 "+ConfigManagerClass.routeunit;
			gdi.Refresh();
		}

		#endregion



		private void GraphForm_Load(object sender, EventArgs e)
		{		
		}
	}
}
