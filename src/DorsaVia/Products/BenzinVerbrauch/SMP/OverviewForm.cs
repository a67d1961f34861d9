/*
 * Shows a summary screen for one car, with totals for distance, refuel count, fuel amount, costs,
 * average consumption and average price per fuel unit. The constructor keeps the car key and
 * builds the controls with one of two layouts, chosen by ConfigManagerClass.isQVGA(). It then
 * replaces the captions with localized text from LanguageManagerClass and calls Refresh. Refresh
 * reads every figure for that car from DataManagerClass and writes it into the value labels,
 * showing "-" where a total comes back as -1. The background is an embedded image that matches the
 * layout. The menu opens filter, graph and table views as modal dialogs, keyed by the same car
 * string, and only the filter dialog is followed by a Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorsaVia.Products.BenzinVerbrauch.SMP {
  public class OverviewForm : System.Windows.Forms.Form {
    /// <summary>
    /// Menu bar with two top-level entries: menuItem1 (the filter command) and menuItem2 (a submenu
    /// holding menuItem7, menuItem6, menuItem4 and menuItem3).
    /// </summary>
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MenuItem menuItem6;
    /// <summary>
    /// label4, label5, label8, label13, label14, label15 and label1 are fixed captions. Their texts
    /// come from LanguageManagerClass in the constructor, so the German texts set in the layout
    /// methods are replaced before the form is used.
    /// </summary>
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label8;
    /// <summary>
    /// Panels 2 to 9 each wrap exactly one label and give it a tinted box. Panels 2, 7, 8 and 9
    /// hold captions in the left column. Panels 3, 4, 5 and 6 hold the matching values in the right
    /// column.
    /// </summary>
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel6;
    /// <summary>
    /// Shows the overall fuel amount. It sits in panel4 on the same row as the label13 caption.
    /// </summary>
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    /// <summary>
    /// The labels from car_label through cpl_label carry per-car values. Refresh overwrites all of
    /// them, so the sample texts in the layout methods are never what the user ends up reading.
    /// </summary>
    private System.Windows.Forms.Label car_label;
    private System.Windows.Forms.Label sign_label;
    private System.Windows.Forms.Label verbrauch_label;
    private System.Windows.Forms.Label costs_label;
    private System.Windows.Forms.Label tacho_label;
    private System.Windows.Forms.Label number_label;
    private System.Windows.Forms.Label cpl_label;
    /// <summary>
    /// Added to menuItem2 as its first sub-entry. Its click opens the graph dialog.
    /// </summary>
    private System.Windows.Forms.MenuItem menuItem7;
    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem menuItem4;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel panel1;

    /// <summary>
    /// Key for the car being shown. It is passed to every DataManagerClass call and to each dialog,
    /// and it is shown as-is in car_label. Only the constructor assigns it.
    /// </summary>
    string car = "";
    /// <summary>
    /// The order of steps matters: the controls must exist before captions are assigned, and
    /// Refresh comes last so that it fills labels that already exist.
    /// </summary>
    public OverviewForm(string car) {
      this.car = car;

      // Both layout methods create the same set of fields and wire the same handlers, so all later
      // code works with either layout. They differ only in positions, sizes, fonts and ClientSize
      // (240x266 versus 176x180).
      if(ConfigManagerClass.isQVGA())
        InitComponentsQVGA();
      else
        InitComponents();

      // The window title is localized here, replacing the fixed "BenzinVerbrauch" that the layout
      // methods set.
      this.Text = LanguageManagerClass.GetText("FuelConsumption");

      label1.Text = LanguageManagerClass.GetText("Vehicle overview");


      // A colon is appended to the localized text for the caption labels. label5 and label1 get
      // the text without one.
      label15.Text = LanguageManagerClass.GetText("Overall route")+":";
      label14.Text = LanguageManagerClass.GetText("Refuel tasks")+":";
      label13.Text = LanguageManagerClass.GetText("Fuel amount")+":";
      label8.Text = LanguageManagerClass.GetText("Overall costs")+":";
      label4.Text = LanguageManagerClass.GetText("Average consumption")+":";
      label5.Text = LanguageManagerClass.GetText("on an average paid");

      // Refresh, called at the end of this constructor, sets menuItem1's text again to "Filter" or
      // "*Filter", so the text assigned here is overwritten.
      menuItem1.Text = LanguageManagerClass.GetText("Set Filter");
      menuItem2.Text = LanguageManagerClass.GetText("Menu");
      menuItem3.Text = LanguageManagerClass.GetText("Cancel");
      menuItem7.Text = LanguageManagerClass.GetText("Graphics");
      menuItem6.Text = LanguageManagerClass.GetText("Tabular");
      // This is the first fill of the value labels; before this call they hold the layout methods'
      // sample texts.
      this.Refresh();
    }

    /// <summary>
    /// Paints the background from an embedded image instead of calling the base method, so the
    /// form's BackColor is not painted by this override. The bitmap is loaded anew and released on
    /// every background paint.
    /// </summary>
    protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
      Image bg;
      // The resource names must match the embedded resource names exactly, namespace and folder
      // included. GetManifestResourceStream returns null when no resource has the given name.
      if(ConfigManagerClass.isQVGA())
        bg = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.overview_QVGA.gif"));
      else
        bg = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.overview.gif"));
      
      // The image is drawn at its own size from the client area's top-left corner, without scaling
      // to the form's size.
      e.Graphics.DrawImage(bg, 0, 0);
      // The bitmap is created on every paint, so disposing it here releases its resources right
      // away instead of leaving them to the garbage collector.
      bg.Dispose();
    }

    /// <summary>
    /// Rebuilds every displayed figure from DataManagerClass for the stored car and then repaints.
    /// The constructor and menuItem1_Click call it, and because it overrides the public
    /// Control.Refresh, any other caller gets the same reload.
    /// </summary>
    public override void Refresh() {
      // The car object is used here only for its two filter flags; sign_label fetches the car
      // object again further down.
      CarClass c = DataManagerClass.GetCarClass(car);
      // A leading "*" marks that a start or end filter is active for this car. For example,
      // isstartfiltered true and isendfiltered false gives "*Filter". Both texts are fixed and not
      // localized.
      if(! c.isendfiltered && ! c.isstartfiltered) 
        menuItem1.Text = "Filter"; 
      else 
        menuItem1.Text = "*Filter";

      // The car key itself is the displayed name, and the sign field of the car object fills the
      // second line.
      car_label.Text = car;
      sign_label.Text = DataManagerClass.GetCarClass(car).sign;


      // The refuel count is shown as a bare number with no unit. The empty-string prefix turns the
      // sum into a string.
      number_label.Text = "" + DataManagerClass.GetNumberOfRefuelTasks(car);
      
      // -1 from GetOverallKM means there is no value, and the label shows "-". Otherwise the
      // number is followed by the configured route unit; for example, 1500 with routeunit "km"
      // shows "1500 km". GetOverallKM is called a second time to build the text.
      if(DataManagerClass.GetOverallKM(car) == -1)
        tacho_label.Text = "-";
      else
        tacho_label.Text = "" + DataManagerClass.GetOverallKM(car) + " " + ConfigManagerClass.routeunit;
      
      // Costs follow the same -1 rule, and the configured currency is appended after the number.
      if(DataManagerClass.GetOverallCosts(car) == -1)
        costs_label.Text = "-";
      else
        costs_label.Text = "" + DataManagerClass.GetOverallCosts(car) + " " + ConfigManagerClass.currency;
      // The average price per fuel unit is written without a -1 check. The consumption branch
      // below clears it again when consumption is not positive. For example, 1.45 with currency
      // "EUR" and fuelunit "l" reads "1.45 EUR <per> l", where <per> is the localized word.
      cpl_label.Text = "" + DataManagerClass.GetOverallCPL(car) + " " + ConfigManagerClass.currency + " " + LanguageManagerClass.GetText("per") + " " + ConfigManagerClass.fuelunit;

      // Overall fuel amount, with the same -1 rule as distance and costs, followed by the fuel
      // unit.
      if(DataManagerClass.GetOverallFuelCount(car) == -1)
        label11.Text = "-";
      else
        label11.Text = "" + DataManagerClass.GetOverallFuelCount(car) + " " + ConfigManagerClass.fuelunit;

      // Only a positive result counts as a usable consumption figure. Zero, negatives and a -1
      // result all take the else branch.
      double consum = DataManagerClass.GetOverallConsumption(car);
      // For example, 7.5 with fuelunit "l" and routeunit "km" gives "7.5 l <per> 100 km", where
      // <per> is the localized word.
      if(consum > 0) {
        verbrauch_label.Text = consum + " " + ConfigManagerClass.fuelunit + " " + LanguageManagerClass.GetText("per") + " 100 " + ConfigManagerClass.routeunit;
      }else {
        // When consumption is zero or negative, the localized message "less refuel tasks" takes
        // its place.
        verbrauch_label.Text = LanguageManagerClass.GetText("less refuel tasks");
        // The price line is emptied as well, so the consumption and price lines are blanked
        // together.
        cpl_label.Text = "";
      }

      // Invalidates and repaints the form and its children at once, so the new texts show up
      // without waiting for the next paint.
      base.Refresh();
      
    }   

    #region Initialisierung QVGA
    /// <summary>
    /// Builds the larger layout: a 240x266 client area with the title at the top and the car name
    /// and sign below it. Under those come four caption/value rows starting at y=71 about 24 px
    /// apart, then the consumption and price block from y=169 to y=262.
    /// </summary>
    private void InitComponentsQVGA() {
      System.ComponentModel.ComponentResourceManager resources = 
        new System.ComponentModel.ComponentResourceManager(typeof(OverviewForm));
      // All menu items are created first and linked afterwards. Both layouts build the same menu
      // tree.
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.menuItem7 = new System.Windows.Forms.MenuItem();
      this.menuItem6 = new System.Windows.Forms.MenuItem();
      this.menuItem4 = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      // All labels and panels are created before any of them is configured, because panels add
      // labels that must already exist.
      this.car_label = new System.Windows.Forms.Label();
      this.sign_label = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.cpl_label = new System.Windows.Forms.Label();
      this.verbrauch_label = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.costs_label = new System.Windows.Forms.Label();
      this.tacho_label = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label11 = new System.Windows.Forms.Label();
      this.number_label = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel6 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.label13 = new System.Windows.Forms.Label();
      this.panel8 = new System.Windows.Forms.Panel();
      this.label14 = new System.Windows.Forms.Label();
      this.panel9 = new System.Windows.Forms.Panel();
      this.label15 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      // 
      // mainMenu1
      // 
      this.mainMenu1.MenuItems.Add(this.menuItem1);
      // menuItem1 and menuItem2 are the two top-level entries, in that order.
      this.mainMenu1.MenuItems.Add(this.menuItem2);
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "Filter";
      // The click opens the filter dialog, and the form refreshes after the dialog closes.
      this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.MenuItems.Add(this.menuItem7);
      this.menuItem2.MenuItems.Add(this.menuItem6);
      this.menuItem2.MenuItems.Add(this.menuItem4);
      this.menuItem2.MenuItems.Add(this.menuItem3);
      // The German menu texts here are replaced by localized ones in the constructor.
      this.menuItem2.Text = "Menü";
      // 
      // menuItem7
      // 
      this.menuItem7.Text = "Grafik";
      this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
      // 
      // menuItem6
      // 
      this.menuItem6.Text = "Tabelle";
      // menuItem6 opens the tabular view.
      this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
      // 
      // menuItem4
      // 
      this.menuItem4.Text = "-";
      // 
      // menuItem3
      // 
      this.menuItem3.Text = "Abbrechen";
      // menuItem3 closes the overview form.
      this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
      // 
      // car_label
      // 
      this.car_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
      // The car name and sign span almost the full width (234 of 240) and are centered.
      this.car_label.Location = new System.Drawing.Point(3, 33);
      this.car_label.Size = new System.Drawing.Size(234, 21);
      this.car_label.Text = "Nissan Almera";
      this.car_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // sign_label
      // 
      this.sign_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.sign_label.Location = new System.Drawing.Point(3, 51);
      this.sign_label.Size = new System.Drawing.Size(234, 16);
      this.sign_label.Text = "B-AK 1232";
      this.sign_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label4
      // 
      this.label4.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
      // The average block is a caption (label4), the consumption value (verbrauch_label at y=192),
      // a second caption (label5 at y=216) and the price value (cpl_label at y=240), stacked from
      // top to bottom.
      this.label4.Location = new System.Drawing.Point(3, 169);
      this.label4.Size = new System.Drawing.Size(234, 25);
      this.label4.Text = "Durchschnittsverbrauch:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label5
      // 
      this.label5.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
      this.label5.Location = new System.Drawing.Point(3, 216);
      this.label5.Size = new System.Drawing.Size(234, 23);
      this.label5.Text = "bei durchschnittlich bezahlen";
      this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // cpl_label
      // 
      this.cpl_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
      this.cpl_label.Location = new System.Drawing.Point(3, 240);
      this.cpl_label.Size = new System.Drawing.Size(234, 22);
      this.cpl_label.Text = "7,89 EUR pro Liter";
      this.cpl_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // verbrauch_label
      // 
      this.verbrauch_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
      this.verbrauch_label.Location = new System.Drawing.Point(3, 192);
      this.verbrauch_label.Size = new System.Drawing.Size(234, 20);
      this.verbrauch_label.Text = "12,32 Liter pro 100 km";
      this.verbrauch_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label8
      // 
      this.label8.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      // The location is relative to panel2, not to the form, because this label is added to
      // panel2's Controls.
      this.label8.Location = new System.Drawing.Point(0, 3);
      this.label8.Size = new System.Drawing.Size(117, 19);
      this.label8.Text = "Gesamtkosten:";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel2.Controls.Add(this.label8);
      // Left-column boxes start at x=3 and are 117 px wide. Right-column boxes start at x=125,
      // which leaves a 5 px gap.
      this.panel2.Location = new System.Drawing.Point(3, 142);
      this.panel2.Size = new System.Drawing.Size(117, 22);
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel3.Controls.Add(this.costs_label);
      // costs_label at (0,2) inside this panel ends up at form position (125,144).
      this.panel3.Location = new System.Drawing.Point(125, 142);
      this.panel3.Size = new System.Drawing.Size(112, 22);
      // 
      // costs_label
      // 
      this.costs_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.costs_label.Location = new System.Drawing.Point(0, 2);
      this.costs_label.Size = new System.Drawing.Size(88, 15);
      this.costs_label.Text = "1232,21 EUR";
      // 
      // tacho_label
      // 
      this.tacho_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.tacho_label.Location = new System.Drawing.Point(0, 2);
      this.tacho_label.Size = new System.Drawing.Size(88, 15);
      this.tacho_label.Text = "1232,21 EUR";
      // 
      // panel4
      // 
      this.panel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel4.Controls.Add(this.label11);
      // panel4 starts at y=118, one pixel above its caption panel7 at y=119, so the fuel row's two
      // boxes are not exactly aligned.
      this.panel4.Location = new System.Drawing.Point(125, 118);
      this.panel4.Size = new System.Drawing.Size(112, 20);
      this.panel4.GotFocus += new System.EventHandler(this.panel4_GotFocus);
      // 
      // label11
      // 
      this.label11.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.label11.Location = new System.Drawing.Point(0, 2);
      this.label11.Size = new System.Drawing.Size(88, 15);
      this.label11.Text = "1232,21 EUR";
      // 
      // number_label
      // 
      this.number_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.number_label.Location = new System.Drawing.Point(0, 2);
      this.number_label.Size = new System.Drawing.Size(88, 15);
      this.number_label.Text = "1232,21 EUR";
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel5.Controls.Add(this.number_label);
      // Rows from top to bottom: distance (panels 9/6 at y=71), refuel count (8/5 at y=95), fuel
      // amount (7/4) and costs (2/3 at y=142).
      this.panel5.Location = new System.Drawing.Point(125, 95);
      this.panel5.Size = new System.Drawing.Size(112, 19);
      // 
      // panel6
      // 
      this.panel6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel6.Controls.Add(this.tacho_label);
      this.panel6.Location = new System.Drawing.Point(125, 71);
      // panel6 is 115 px wide, against 112 for the other value boxes, so it reaches the form's
      // right edge at x=240.
      this.panel6.Size = new System.Drawing.Size(115, 22);
      // 
      // panel7
      // 
      this.panel7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel7.Controls.Add(this.label13);
      this.panel7.Location = new System.Drawing.Point(3, 119);
      this.panel7.Size = new System.Drawing.Size(117, 22);
      // 
      // label13
      // 
      this.label13.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      this.label13.Location = new System.Drawing.Point(0, 3);
      this.label13.Size = new System.Drawing.Size(117, 22);
      this.label13.Text = "Tankmenge:";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel8
      // 
      this.panel8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel8.Controls.Add(this.label14);
      this.panel8.Location = new System.Drawing.Point(3, 95);
      this.panel8.Size = new System.Drawing.Size(117, 22);
      // 
      // label14
      // 
      this.label14.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      this.label14.Location = new System.Drawing.Point(0, 3);
      this.label14.Size = new System.Drawing.Size(117, 21);
      this.label14.Text = "Tankvorgänge:";
      this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel9
      // 
      this.panel9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel9.Controls.Add(this.label15);
      this.panel9.Location = new System.Drawing.Point(3, 71);
      this.panel9.Size = new System.Drawing.Size(117, 22);
      // 
      // label15
      // 
      this.label15.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      this.label15.Location = new System.Drawing.Point(0, 3);
      this.label15.Size = new System.Drawing.Size(117, 21);
      this.label15.Text = "Strecke:";
      this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
      // The title label is 33 px tall inside a 24 px panel, so its lower part is clipped by
      // panel1.
      this.label1.Location = new System.Drawing.Point(3, 1);
      this.label1.Size = new System.Drawing.Size(234, 33);
      this.label1.Text = "Fahrzeugübersicht";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Size = new System.Drawing.Size(237, 24);
      // 
      // OverviewForm
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
      // This client size must fit the lowest control, cpl_label, which ends at y=262.
      this.ClientSize = new System.Drawing.Size(240, 266);
      // Only panels and the free-standing labels go into the form's own Controls. Labels that sit
      // inside panels were already added to those panels.
      this.Controls.Add(this.panel9);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.verbrauch_label);
      this.Controls.Add(this.cpl_label);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.sign_label);
      this.Controls.Add(this.car_label);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.panel6);
      this.Controls.Add(this.panel7);
      this.Controls.Add(this.panel8);
      // Attaching the menu bar here makes menuItem1 and menuItem2 appear as the form's menu.
      this.Menu = this.mainMenu1;
      this.Text = "BenzinVerbrauch";
    }

    #endregion

    #region Initialisierung 320x240

    /// <summary>
    /// Builds the compact layout: a 176x180 client area with a 20 px title bar and the car name and
    /// sign at y=23 and y=34. Below those are four 15 px rows at y=48, 64, 80 and 96, followed by
    /// the consumption and price block from y=113 to y=176.
    /// </summary>
    private void InitComponents() {
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.menuItem7 = new System.Windows.Forms.MenuItem();
      this.menuItem6 = new System.Windows.Forms.MenuItem();
      this.menuItem4 = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.car_label = new System.Windows.Forms.Label();
      this.sign_label = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.cpl_label = new System.Windows.Forms.Label();
      this.verbrauch_label = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.costs_label = new System.Windows.Forms.Label();
      this.tacho_label = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label11 = new System.Windows.Forms.Label();
      this.number_label = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel6 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.label13 = new System.Windows.Forms.Label();
      this.panel8 = new System.Windows.Forms.Panel();
      this.label14 = new System.Windows.Forms.Label();
      this.panel9 = new System.Windows.Forms.Panel();
      this.label15 = new System.Windows.Forms.Label();
      // 
      // mainMenu1
      // 
      this.mainMenu1.MenuItems.Add(this.menuItem1);
      this.mainMenu1.MenuItems.Add(this.menuItem2);
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "Filter";
      this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.MenuItems.Add(this.menuItem7);
      this.menuItem2.MenuItems.Add(this.menuItem6);
      this.menuItem2.MenuItems.Add(this.menuItem4);
      this.menuItem2.MenuItems.Add(this.menuItem3);
      this.menuItem2.Text = "Menü";
      // 
      // menuItem7
      // 
      this.menuItem7.Text = "Grafik";
      this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
      // 
      // menuItem6
      // 
      this.menuItem6.Text = "Tabelle";
      this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
      // 
      // menuItem4
      // 
      this.menuItem4.Text = "-";
      // 
      // menuItem3
      // 
      this.menuItem3.Text = "Abbrechen";
      this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
      // The title fills its 176x20 panel exactly, unlike the larger layout.
      this.label1.Location = new System.Drawing.Point(0, 1);
      this.label1.Size = new System.Drawing.Size(176, 20);
      this.label1.Text = "Fahrzeugübersicht";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Size = new System.Drawing.Size(176, 20);
      // 
      // car_label
      // 
      this.car_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Bold);
      this.car_label.Location = new System.Drawing.Point(0, 23);
      this.car_label.Size = new System.Drawing.Size(176, 14);
      this.car_label.Text = "Nissan Almera";
      this.car_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // sign_label
      // 
      this.sign_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
      this.sign_label.Location = new System.Drawing.Point(0, 34);
      this.sign_label.Size = new System.Drawing.Size(176, 13);
      this.sign_label.Text = "B-AK 1232";
      this.sign_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label4
      // 
      this.label4.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Bold);
      this.label4.Location = new System.Drawing.Point(0, 113);
      this.label4.Size = new System.Drawing.Size(176, 15);
      this.label4.Text = "Durchschnittsverbrauch:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label5
      // 
      this.label5.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Bold);
      this.label5.Location = new System.Drawing.Point(0, 147);
      this.label5.Size = new System.Drawing.Size(176, 15);
      this.label5.Text = "bei durchschnittlich bezahlen";
      this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // cpl_label
      // 
      this.cpl_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Regular);
      this.cpl_label.Location = new System.Drawing.Point(0, 159);
      this.cpl_label.Size = new System.Drawing.Size(176, 17);
      this.cpl_label.Text = "7,89 EUR pro Liter";
      this.cpl_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // verbrauch_label
      // 
      this.verbrauch_label.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Regular);
      this.verbrauch_label.Location = new System.Drawing.Point(0, 126);
      this.verbrauch_label.Size = new System.Drawing.Size(176, 20);
      this.verbrauch_label.Text = "12,32 Liter pro 100 km";
      this.verbrauch_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label8
      // 
      this.label8.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Bold);
      // Labels sit at (0,0) with the same 88x15 size as their panels, so each fills its box
      // completely.
      this.label8.Location = new System.Drawing.Point(0, 0);
      this.label8.Size = new System.Drawing.Size(88, 15);
      this.label8.Text = "Gesamtkosten:";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel2.Controls.Add(this.label8);
      // Left boxes start at x=0 and right boxes at x=89, each 88 wide, so the two columns together
      // span 177 px.
      this.panel2.Location = new System.Drawing.Point(0, 96);
      this.panel2.Size = new System.Drawing.Size(88, 15);
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel3.Controls.Add(this.costs_label);
      this.panel3.Location = new System.Drawing.Point(89, 96);
      this.panel3.Size = new System.Drawing.Size(88, 15);
      // 
      // costs_label
      // 
      this.costs_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
      this.costs_label.Location = new System.Drawing.Point(0, 0);
      this.costs_label.Size = new System.Drawing.Size(88, 15);
      this.costs_label.Text = "1232,21 EUR";
      // 
      // tacho_label
      // 
      this.tacho_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
      this.tacho_label.Location = new System.Drawing.Point(0, 0);
      this.tacho_label.Size = new System.Drawing.Size(88, 15);
      this.tacho_label.Text = "1232,21 EUR";
      // 
      // panel4
      // 
      this.panel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel4.Controls.Add(this.label11);
      this.panel4.Location = new System.Drawing.Point(89, 80);
      this.panel4.Size = new System.Drawing.Size(88, 15);
      this.panel4.GotFocus += new System.EventHandler(this.panel4_GotFocus);
      // 
      // label11
      // 
      this.label11.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
      this.label11.Location = new System.Drawing.Point(0, 0);
      this.label11.Size = new System.Drawing.Size(88, 15);
      this.label11.Text = "1232,21 EUR";
      // 
      // number_label
      // 
      this.number_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
      this.number_label.Location = new System.Drawing.Point(0, 0);
      this.number_label.Size = new System.Drawing.Size(88, 15);
      this.number_label.Text = "1232,21 EUR";
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel5.Controls.Add(this.number_label);
      this.panel5.Location = new System.Drawing.Point(89, 64);
      this.panel5.Size = new System.Drawing.Size(88, 15);
      // 
      // panel6
      // 
      this.panel6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel6.Controls.Add(this.tacho_label);
      this.panel6.Location = new System.Drawing.Point(89, 48);
      this.panel6.Size = new System.Drawing.Size(88, 15);
      // 
      // panel7
      // 
      this.panel7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel7.Controls.Add(this.label13);
      this.panel7.Location = new System.Drawing.Point(0, 80);
      this.panel7.Size = new System.Drawing.Size(88, 15);
      // 
      // label13
      // 
      this.label13.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Bold);
      this.label13.Location = new System.Drawing.Point(0, 0);
      this.label13.Size = new System.Drawing.Size(88, 15);
      // This text has no colon, but the constructor's localized caption replaces it and appends
      // one.
      this.label13.Text = "Tankmenge";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel8
      // 
      this.panel8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel8.Controls.Add(this.label14);
      this.panel8.Location = new System.Drawing.Point(0, 64);
      this.panel8.Size = new System.Drawing.Size(88, 15);
      // 
      // label14
      // 
      this.label14.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Bold);
      this.label14.Location = new System.Drawing.Point(0, 0);
      this.label14.Size = new System.Drawing.Size(88, 15);
      this.label14.Text = "Tankvorgänge:";
      this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel9
      // 
      this.panel9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel9.Controls.Add(this.label15);
      this.panel9.Location = new System.Drawing.Point(0, 48);
      this.panel9.Size = new System.Drawing.Size(88, 15);
      // 
      // label15
      // 
      this.label15.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Bold);
      this.label15.Location = new System.Drawing.Point(0, 0);
      this.label15.Size = new System.Drawing.Size(88, 15);
      this.label15.Text = "Strecke:";
      this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // OverviewForm
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
      // cpl_label ends at y=176 (159+17), inside this 180 px height.
      this.ClientSize = new System.Drawing.Size(176, 180);
      this.Controls.Add(this.panel9);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.verbrauch_label);
      this.Controls.Add(this.cpl_label);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.sign_label);
      this.Controls.Add(this.car_label);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.panel6);
      this.Controls.Add(this.panel7);
      this.Controls.Add(this.panel8);
      this.Menu = this.mainMenu1;
      this.Text = "BenzinVerbrauch";
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.menuItem7 = new System.Windows.Forms.MenuItem();
      this.menuItem6 = new System.Windows.Forms.MenuItem();
      this.menuItem4 = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.car_label = new System.Windows.Forms.Label();
      this.sign_label = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.cpl_label = new System.Windows.Forms.Label();
      this.verbrauch_label = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.costs_label = new System.Windows.Forms.Label();
      this.tacho_label = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label11 = new System.Windows.Forms.Label();
      this.number_label = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel6 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.label13 = new System.Windows.Forms.Label();
      this.panel8 = new System.Windows.Forms.Panel();
      this.label14 = new System.Windows.Forms.Label();
      this.panel9 = new System.Windows.Forms.Panel();
      this.label15 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      // 
      // mainMenu1
      // 
      this.mainMenu1.MenuItems.Add(this.menuItem1);
      this.mainMenu1.MenuItems.Add(this.menuItem2);
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "Filter";
      this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.MenuItems.Add(this.menuItem7);
      this.menuItem2.MenuItems.Add(this.menuItem6);
      this.menuItem2.MenuItems.Add(this.menuItem4);
      this.menuItem2.MenuItems.Add(this.menuItem3);
      this.menuItem2.Text = "Menü";
      // 
      // menuItem7
      // 
      this.menuItem7.Text = "Grafik";
      this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
      // 
      // menuItem6
      // 
      this.menuItem6.Text = "Tabelle";
      this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
      // 
      // menuItem4
      // 
      this.menuItem4.Text = "-";
      // 
      // menuItem3
      // 
      this.menuItem3.Text = "Abbrechen";
      this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
      // 
      // car_label
      // 
      this.car_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
      this.car_label.Location = new System.Drawing.Point(3, 33);
      this.car_label.Size = new System.Drawing.Size(234, 21);
      this.car_label.Text = "Nissan Almera";
      this.car_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // sign_label
      // 
      this.sign_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.sign_label.Location = new System.Drawing.Point(3, 51);
      this.sign_label.Size = new System.Drawing.Size(234, 16);
      this.sign_label.Text = "B-AK 1232";
      this.sign_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label4
      // 
      this.label4.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
      this.label4.Location = new System.Drawing.Point(3, 169);
      this.label4.Size = new System.Drawing.Size(234, 25);
      this.label4.Text = "Durchschnittsverbrauch:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label5
      // 
      this.label5.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
      this.label5.Location = new System.Drawing.Point(3, 216);
      this.label5.Size = new System.Drawing.Size(234, 23);
      this.label5.Text = "bei durchschnittlich bezahlen";
      this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // cpl_label
      // 
      this.cpl_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
      this.cpl_label.Location = new System.Drawing.Point(3, 240);
      this.cpl_label.Size = new System.Drawing.Size(234, 22);
      this.cpl_label.Text = "7,89 EUR pro Liter";
      this.cpl_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // verbrauch_label
      // 
      this.verbrauch_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
      this.verbrauch_label.Location = new System.Drawing.Point(3, 192);
      this.verbrauch_label.Size = new System.Drawing.Size(234, 20);
      this.verbrauch_label.Text = "12,32 Liter pro 100 km";
      this.verbrauch_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label8
      // 
      this.label8.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      this.label8.Location = new System.Drawing.Point(0, 3);
      this.label8.Size = new System.Drawing.Size(117, 19);
      this.label8.Text = "Gesamtkosten:";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel2.Controls.Add(this.label8);
      this.panel2.Location = new System.Drawing.Point(3, 142);
      this.panel2.Size = new System.Drawing.Size(117, 22);
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel3.Controls.Add(this.costs_label);
      this.panel3.Location = new System.Drawing.Point(125, 141);
      this.panel3.Size = new System.Drawing.Size(112, 23);
      // 
      // costs_label
      // 
      this.costs_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.costs_label.Location = new System.Drawing.Point(0, 2);
      this.costs_label.Size = new System.Drawing.Size(88, 15);
      this.costs_label.Text = "1232,21 EUR";
      // 
      // tacho_label
      // 
      this.tacho_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.tacho_label.Location = new System.Drawing.Point(0, 2);
      this.tacho_label.Size = new System.Drawing.Size(88, 15);
      this.tacho_label.Text = "1232,21 EUR";
      // 
      // panel4
      // 
      this.panel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel4.Controls.Add(this.label11);
      this.panel4.Location = new System.Drawing.Point(125, 120);
      this.panel4.Size = new System.Drawing.Size(112, 18);
      this.panel4.GotFocus += new System.EventHandler(this.panel4_GotFocus);
      // 
      // label11
      // 
      this.label11.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.label11.Location = new System.Drawing.Point(0, 2);
      this.label11.Size = new System.Drawing.Size(88, 15);
      this.label11.Text = "1232,21 EUR";
      // 
      // number_label
      // 
      this.number_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
      this.number_label.Location = new System.Drawing.Point(0, 2);
      this.number_label.Size = new System.Drawing.Size(88, 15);
      this.number_label.Text = "1232,21 EUR";
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel5.Controls.Add(this.number_label);
      this.panel5.Location = new System.Drawing.Point(125, 95);
      this.panel5.Size = new System.Drawing.Size(112, 19);
      // 
      // panel6
      // 
      this.panel6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel6.Controls.Add(this.tacho_label);
      this.panel6.Location = new System.Drawing.Point(125, 71);
      this.panel6.Size = new System.Drawing.Size(115, 22);
      // 
      // panel7
      // 
      this.panel7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel7.Controls.Add(this.label13);
      this.panel7.Location = new System.Drawing.Point(3, 119);
      this.panel7.Size = new System.Drawing.Size(117, 22);
      // 
      // label13
      // 
      this.label13.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      this.label13.Location = new System.Drawing.Point(0, 3);
      this.label13.Size = new System.Drawing.Size(117, 22);
      this.label13.Text = "Tankmenge:";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel8
      // 
      this.panel8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel8.Controls.Add(this.label14);
      this.panel8.Location = new System.Drawing.Point(3, 95);
      this.panel8.Size = new System.Drawing.Size(117, 22);
      // 
      // label14
      // 
      this.label14.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      this.label14.Location = new System.Drawing.Point(0, 3);
      this.label14.Size = new System.Drawing.Size(117, 21);
      this.label14.Text = "Tankvorgänge:";
      this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel9
      // 
      this.panel9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(250)), ((System.Byte)(250)));
      this.panel9.Controls.Add(this.label15);
      this.panel9.Location = new System.Drawing.Point(3, 71);
      this.panel9.Size = new System.Drawing.Size(117, 22);
      // 
      // label15
      // 
      this.label15.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Bold);
      this.label15.Location = new System.Drawing.Point(0, 3);
      this.label15.Size = new System.Drawing.Size(117, 21);
      this.label15.Text = "Strecke:";
      this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
      this.label1.Location = new System.Drawing.Point(3, 1);
      this.label1.Size = new System.Drawing.Size(234, 33);
      this.label1.Text = "Fahrzeugübersicht";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Size = new System.Drawing.Size(237, 24);
      // 
      // OverviewForm
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
      this.ClientSize = new System.Drawing.Size(240, 266);
      this.Controls.Add(this.panel9);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.verbrauch_label);
      this.Controls.Add(this.cpl_label);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.sign_label);
      this.Controls.Add(this.car_label);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.panel6);
      this.Controls.Add(this.panel7);
      this.Controls.Add(this.panel8);
      this.Menu = this.mainMenu1;
      this.Text = "BenzinVerbrauch";
    }
    #endregion

    /// <summary>
    /// Attached to panel4's GotFocus in both layout methods. Its body is empty, so receiving focus
    /// changes nothing.
    /// </summary>
    private void panel4_GotFocus(object sender, System.EventArgs e) {
      
    }

    #region MenuItem-Handlers
    /// <summary>
    /// Opens the filter dialog for this car modally, so control stays here until the dialog closes.
    /// </summary>
    private void menuItem1_Click(object sender, System.EventArgs e) {
      FilterForm filter = new FilterForm(car);
      // Blocks until the filter dialog closes.
      filter.ShowDialog();
      // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is disposed
      // here explicitly.
      filter.Dispose();
      // The figures and the "*Filter" mark follow the filter that the dialog saved.
      this.Refresh();
    }

    /// <summary>
    /// Closes the overview; whoever opened this form gets control back.
    /// </summary>
    private void menuItem3_Click(object sender, System.EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// Opens the graph view for the same car modally and disposes it after it closes. No Refresh
    /// follows, so the overview keeps the figures it showed before.
    /// </summary>
    private void menuItem7_Click(object sender, System.EventArgs e) {
      GraphForm graphics = new GraphForm(car);
      graphics.ShowDialog();
      graphics.Dispose();
    }

    /// <summary>
    /// Opens the tabular view for the same car in the same modal way. The figures are not reloaded
    /// afterwards.
    /// </summary>
    private void menuItem6_Click(object sender, System.EventArgs e) {
      TabularViewForm tabular = new TabularViewForm(car);
      tabular.ShowDialog();
      tabular.Dispose();
    }
    #endregion
  }
}
