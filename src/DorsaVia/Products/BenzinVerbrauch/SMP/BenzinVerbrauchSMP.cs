/*
 * Runs the main window of a fuel-consumption program: it lists vehicles, shows the selected
 * vehicle's plate and notes, and opens modal dialogs for fuel-ups, vehicle maintenance, overviews,
 * settings and the About box. The constructor first builds one of two screen layouts, then
 * localizes every text through LanguageManagerClass, fills the vehicle list from DataManagerClass
 * and shows the registration state. Every vehicle command passes the combobox's selected display
 * string to its dialog, and that string is also the key for lookups and deletion. After add, edit
 * or delete, FillWithData rebuilds the list; after About or a language switch, the overridden
 * Refresh re-labels the form and then refills the plate and notes. Main loads localizations,
 * configuration and data before the form is created, and the Exit command saves all data before
 * the program ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// The form owns every control it shows. All control fields are created by InitComponents or
	/// InitComponentsQVGA, so each later method assumes one of them has already run.
	/// </summary>
	public class BenzinVerbrauchSMP : System.Windows.Forms.Form
	{
		/// <summary>
		/// The form's menu bar. It holds two top-level entries: menuItem1, a direct command, and
		/// menuItem2, the submenu that holds every other command.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu2;
		/// <summary>
		/// Top-level command that opens the refuel dialog for the selected vehicle.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem1;
		/// <summary>
		/// Main submenu: the vehicle submenu, language, settings and About, then Exit, with
		/// separators between groups.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem2;
		/// <summary>
		/// Vehicle submenu holding add, edit, delete, a separator and the overview.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		/// <summary>
		/// The separator entries menuItem8, menuItem9 and menuItem13 keep their "-" text, because
		/// LocalizeForm does not touch them.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		/// <summary>
		/// Its items are the display strings from DataManagerClass.GetCars. The selected string is
		/// the only vehicle identity this form hands to dialogs and lookups.
		/// </summary>
		private System.Windows.Forms.ComboBox vehicles_combobox;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		/// <summary>
		/// The layout methods set a literal text, which the constructor then replaces with the
		/// configured version.
		/// </summary>
		private System.Windows.Forms.Label version_label;
		/// <summary>
		/// Refresh sets its text and colour from the registration state.
		/// </summary>
		private System.Windows.Forms.Label register_label;
		/// <summary>
		/// Language submenu holding menuItem15 and menuItem16. Their texts stay as the layout
		/// methods set them, so each language is always listed under its own name.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		/// <summary>
		/// Shows the selected vehicle's notes or a placeholder, and is refilled by the selection
		/// handler.
		/// </summary>
		private System.Windows.Forms.Label notes_label;
		/// <summary>
		/// Shows the selected vehicle's plate, or "-" after LocalizeForm.
		/// </summary>
		private System.Windows.Forms.Label tag_label;
		private System.Windows.Forms.Label label3;
        /// <summary>
        /// menuItem17 and menuItem18 are created by both layout methods. LocalizeForm sets their
        /// Text without a check, so they must exist before it runs.
        /// </summary>
        private MenuItem menuItem17;
        private MenuItem menuItem18;
        private MenuItem menuItem16;

        /// <summary>
        /// Assigns each visible text from LanguageManagerClass by an English key, so calling it
        /// again after the language changes re-labels the form. It does not change the separators,
        /// the language entries, or the version and registration labels.
        /// </summary>
        private void LocalizeForm()
        {
            this.Text = LanguageManagerClass.GetText("FuelConsumption");
            label3.Text = LanguageManagerClass.GetText("List of vehicles");
            this.menuItem1.Text = LanguageManagerClass.GetText("Fuel-up");
            this.menuItem2.Text = LanguageManagerClass.GetText("Menu");
            this.menuItem11.Text = LanguageManagerClass.GetText("Exit");
            this.menuItem10.Text = LanguageManagerClass.GetText("About");
            this.menuItem12.Text = LanguageManagerClass.GetText("Settings");
            this.menuItem14.Text = LanguageManagerClass.GetText("Language");
            this.menuItem3.Text = LanguageManagerClass.GetText("Vehicle");
            this.menuItem4.Text = LanguageManagerClass.GetText("Add");
            this.menuItem5.Text = LanguageManagerClass.GetText("Edit");
            this.menuItem6.Text = LanguageManagerClass.GetText("Delete");
            this.menuItem7.Text = LanguageManagerClass.GetText("Overview");
            this.menuItem17.Text = LanguageManagerClass.GetText("Graphical");
            this.menuItem18.Text = LanguageManagerClass.GetText("Tabular");
            // Both vehicle labels are reset here to their placeholders. Any caller that has a
            // current selection must refill them afterwards, as Refresh does.
            this.tag_label.Text = "-";
            this.notes_label.Text = LanguageManagerClass.GetText("- no vehicle found - ");
        }

		/// <summary>
		/// The order is required: controls first, because every later step uses them, then texts,
		/// then data. The registration check runs before Application.Run shows the form.
		/// </summary>
		public BenzinVerbrauchSMP()
		{
            // The QVGA layout uses a 240x266 client area. The other layout uses 176x180.
            if (ConfigManagerClass.isQVGA())
                InitComponentsQVGA();
            else
                InitComponents();

            LocalizeForm();
            // KeyPress is wired here rather than in the layout methods, so the Escape prompt works
            // in both layouts.
            this.vehicles_combobox.KeyPress += new KeyPressEventHandler(combobox_KeyPress);

            // With versionchar 1 and minor 4, this reads "V1.4" and replaces the literal set by
            // the layout method.
            this.version_label.Text = "V" + ConfigManagerClass.versionchar + "." + ConfigManagerClass.minor;

            // When cars exist, selecting the first one raises SelectedIndexChanged, which fills
            // the plate and notes.
            this.FillWithData();

            // Unregistered copies show the restriction notice at every start, before the window
            // appears.
            if (!ConfigManagerClass.IsRegistered)
                ConfigManagerClass.ShowUnregRestrictionMessageBox();

            // Calls the override below, which also sets the registration label for the first time.
            this.Refresh();
		}
        /// <summary>
        /// Pressing Escape in the vehicle list offers to quit the program. Any other key is left to
        /// the combobox.
        /// </summary>
        private void combobox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                // Marking the key handled keeps the combobox from also acting on Escape.
                e.Handled = true;
                // Button2 ("No") is the default, so confirming by reflex does not end the program.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(LanguageManagerClass.GetText("Do you want to exit this program?"),
                                                                                                LanguageManagerClass.GetText("Question"),
                                                                                                MessageBoxButtons.YesNo,
                                                                                                MessageBoxIcon.Question,
                                                                                                System.Windows.Forms.MessageBoxDefaultButton.Button2);
                // Yes goes through the Exit handler, so data is saved before the program quits.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    this.menuItem11_Click(sender, e);
            }
        }
        #region Refresh
        /// <summary>
        /// Overridden so that each caller that calls Refresh (the constructor, About, the language
        /// entries) also re-localizes. LocalizeForm resets the plate and notes, so the handler call
        /// below must stay after it.
        /// </summary>
        public override void Refresh()
        {
            this.LocalizeForm();

            // Registered copies get the same muted colour the layout methods give the label.
            // Unregistered copies stand out in red.
            if (ConfigManagerClass.IsRegistered)
            {
                this.register_label.Text = LanguageManagerClass.GetText("registered version");

                this.register_label.ForeColor = Color.FromArgb(175, 200, 200);
            }
            else
            {
                this.register_label.Text = LanguageManagerClass.GetText("unregistered version");
                this.register_label.ForeColor = Color.Red;
            }

            // The handler is called directly, with a null sender, to refill the plate and notes
            // for the current selection. It does nothing when no vehicle is selected, or when the
            // selected name no longer names one, so the placeholders from LocalizeForm stay.
            this.vehicles_combobox_SelectedIndexChanged(null, EventArgs.Empty);
            // The base call invalidates and repaints the form, which draws the background through
            // OnPaintBackground.
            base.Refresh();
        }
        #endregion

        #region OnPaintSmall
        /// <summary>
        /// Replaces the default background fill with an image drawn at the top-left corner. The
        /// base method is not called, so BackColor is not used to fill the form.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A fresh image is fetched on every paint.
            Image bgImg = LanguageManagerClass.GetMainBGImage();
            e.Graphics.DrawImage(bgImg, 0, 0);
            // The image is disposed right after drawing, so this method treats whatever
            // GetMainBGImage returns as its own.
            bgImg.Dispose();
        }
        #endregion

        #region Local Functions
        /// <summary>
        /// This rebuilds the list from the data manager after any add, edit or delete. When cars
        /// exist, the first one is selected again, so the earlier selection is not kept. With no
        /// cars, nothing is selected, the plate and notes show their placeholders again, and every
        /// command that needs a vehicle shows the hint instead.
        /// </summary>
        private void FillWithData()
        {
            // Clearing first keeps repeated rebuilds from duplicating names, and it also clears
            // the selection.
            this.vehicles_combobox.Items.Clear();
            // The items keep the order of the returned array.
            string[] allCars = DataManagerClass.GetCars();
            for (int i = 0; i < allCars.Length; i++)
                this.vehicles_combobox.Items.Add(allCars[i]);

            // Setting index 0 after Clear changes the selection, so the handler fills the labels;
            // with three cars, the first is shown. Without cars, LocalizeForm restores the
            // placeholders, which would otherwise keep the last deleted car's plate.
            if (allCars.Length > 0)
                this.vehicles_combobox.SelectedIndex = 0;
            else
                this.LocalizeForm();
        }
        #endregion

        #region InitComponentsQVGA
        /// <summary>
        /// Builds the larger 240x266 layout. It has the same menu tree and handlers as
        /// InitComponents, with controls placed further apart and sized bigger.
        /// </summary>
        private void InitComponentsQVGA()
		{
            this.menuItem17 = new MenuItem();
            this.menuItem18 = new MenuItem();
            mainMenu2 = new System.Windows.Forms.MainMenu();
            menuItem1 = new System.Windows.Forms.MenuItem();
            menuItem2 = new System.Windows.Forms.MenuItem();
            menuItem3 = new System.Windows.Forms.MenuItem();
            menuItem4 = new System.Windows.Forms.MenuItem();
            menuItem5 = new System.Windows.Forms.MenuItem();
            menuItem6 = new System.Windows.Forms.MenuItem();
            menuItem8 = new System.Windows.Forms.MenuItem();
            menuItem7 = new System.Windows.Forms.MenuItem();
            menuItem9 = new System.Windows.Forms.MenuItem();
            menuItem14 = new System.Windows.Forms.MenuItem();
            menuItem15 = new System.Windows.Forms.MenuItem();
            menuItem16 = new System.Windows.Forms.MenuItem();
            menuItem12 = new System.Windows.Forms.MenuItem();
            menuItem13 = new System.Windows.Forms.MenuItem();
            menuItem10 = new System.Windows.Forms.MenuItem();
            menuItem11 = new System.Windows.Forms.MenuItem();
            version_label = new System.Windows.Forms.Label();
            register_label = new System.Windows.Forms.Label();
            vehicles_combobox = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            notes_label = new System.Windows.Forms.Label();
            tag_label = new System.Windows.Forms.Label();
            // The menu bar has two top-level entries; everything else is nested under menuItem2.
            this.mainMenu2.MenuItems.Add(this.menuItem1);
            this.mainMenu2.MenuItems.Add(this.menuItem2);
            // The German literals are overwritten by LocalizeForm in the constructor. Only the
            // separators and the language entries keep their text from here.
            this.menuItem1.Text = "Tanken";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.menuItem9);
            this.menuItem2.MenuItems.Add(this.menuItem14);
            this.menuItem2.MenuItems.Add(this.menuItem12);
            this.menuItem2.MenuItems.Add(this.menuItem13);
            this.menuItem2.MenuItems.Add(this.menuItem10);
            this.menuItem2.MenuItems.Add(this.menuItem11);
            this.menuItem2.Text = "Menü";
            this.menuItem3.MenuItems.Add(this.menuItem4);
            this.menuItem3.MenuItems.Add(this.menuItem5);
            this.menuItem3.MenuItems.Add(this.menuItem6);
            this.menuItem3.MenuItems.Add(this.menuItem8);
            this.menuItem3.MenuItems.Add(this.menuItem7);
            this.menuItem3.Text = "Fahrzeug";
            this.menuItem4.Text = "Anlegen";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            this.menuItem5.Text = "Bearbeiten";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            this.menuItem6.Text = "Löschen";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // A MenuItem whose text is "-" is drawn as a separator line.
            this.menuItem8.Text = "-";
            this.menuItem7.Text = "Übersicht";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            this.menuItem9.Text = "-";
            this.menuItem14.MenuItems.Add(this.menuItem15);
            this.menuItem14.MenuItems.Add(this.menuItem16);
            this.menuItem14.Text = "Sprache";
            // Each language is named in its own language, so it stays recognizable whichever
            // language is active.
            this.menuItem15.Text = "deutsch";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            this.menuItem16.Text = "english";
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
            this.menuItem12.Text = "Einstellungen";
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            this.menuItem13.Text = "-";
            this.menuItem10.Text = "Über";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            this.menuItem11.Text = "Beenden";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            this.version_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
            this.version_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(175)), ((System.Byte)(200)), ((System.Byte)(200)));
            this.version_label.Location = new System.Drawing.Point(178, 247);
            this.version_label.Size = new System.Drawing.Size(62, 22);
            // The version, registration, list title, plate and notes texts set here are all
            // replaced by the constructor, LocalizeForm or Refresh.
            this.version_label.Text = "V1.4 [PL]";
            this.version_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.register_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
            this.register_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(175)), ((System.Byte)(200)), ((System.Byte)(200)));
            this.register_label.Location = new System.Drawing.Point(1, 247);
            this.register_label.Size = new System.Drawing.Size(171, 22);
            this.register_label.Text = "registrierte Version";
            this.vehicles_combobox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
            this.vehicles_combobox.Location = new System.Drawing.Point(15, 70);
            this.vehicles_combobox.Size = new System.Drawing.Size(210, 28);
            // The selection handler is wired in the layout method, so FillWithData's first
            // selection already triggers it.
            this.vehicles_combobox.SelectedIndexChanged += new System.EventHandler(this.vehicles_combobox_SelectedIndexChanged);
            this.label3.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(18, 37);
            this.label3.Size = new System.Drawing.Size(206, 30);
            this.label3.Text = "Fahrzeugliste:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.notes_label.Font = new System.Drawing.Font("Arial", 9F);
            this.notes_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.notes_label.Location = new System.Drawing.Point(18, 139);
            this.notes_label.Size = new System.Drawing.Size(206, 100);
            this.notes_label.Text = "- no notes entered -";
            this.notes_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tag_label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.tag_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.tag_label.Location = new System.Drawing.Point(18, 105);
            this.tag_label.Size = new System.Drawing.Size(206, 29);
            this.tag_label.Text = "B-AK 1232";
            this.tag_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
            this.ClientSize = new System.Drawing.Size(240, 266);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tag_label);
            this.Controls.Add(this.notes_label);
            this.Controls.Add(this.vehicles_combobox);
            this.Controls.Add(this.register_label);
            this.Controls.Add(this.version_label);
            // Assigning Menu attaches the menu bar to the form.
            this.Menu = this.mainMenu2;
            this.Text = "BenzinVerbrauch";
        }
		#endregion

        #region InitComponents
        /// <summary>
        /// Builds the 176x180 layout used when ConfigManagerClass.isQVGA is false. Control
        /// positions and the menu tree match the QVGA variant at a smaller scale.
        /// </summary>
        private void InitComponents()
		{
            this.menuItem17 = new MenuItem();
            this.menuItem18 = new MenuItem();

            mainMenu2 = new System.Windows.Forms.MainMenu();
			menuItem1 = new System.Windows.Forms.MenuItem();
			menuItem2 = new System.Windows.Forms.MenuItem();
			menuItem3 = new System.Windows.Forms.MenuItem();
			menuItem4 = new System.Windows.Forms.MenuItem();
			menuItem5 = new System.Windows.Forms.MenuItem();
			menuItem6 = new System.Windows.Forms.MenuItem();
			menuItem8 = new System.Windows.Forms.MenuItem();
			menuItem7 = new System.Windows.Forms.MenuItem();
			menuItem9 = new System.Windows.Forms.MenuItem();
			menuItem14 = new System.Windows.Forms.MenuItem();
			menuItem15 = new System.Windows.Forms.MenuItem();
			menuItem16 = new System.Windows.Forms.MenuItem();
			menuItem12 = new System.Windows.Forms.MenuItem();
			menuItem13 = new System.Windows.Forms.MenuItem();
			menuItem10 = new System.Windows.Forms.MenuItem();
			menuItem11 = new System.Windows.Forms.MenuItem();
			version_label = new System.Windows.Forms.Label();
			register_label = new System.Windows.Forms.Label();
			vehicles_combobox = new System.Windows.Forms.ComboBox();
			notes_label = new System.Windows.Forms.Label();
			tag_label = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			// 
			// mainMenu2
			// 
            this.mainMenu2.MenuItems.Add(this.menuItem1);
            // As in the QVGA layout, the bar holds the fuel-up command and the main submenu.
            this.mainMenu2.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Tanken";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
            this.menuItem2.MenuItems.Add(this.menuItem3);
			this.menuItem2.MenuItems.Add(this.menuItem9);
			this.menuItem2.MenuItems.Add(this.menuItem14);
            // Settings, About and Exit come after the language submenu, with menuItem13 separating
            // them.
            this.menuItem2.MenuItems.Add(this.menuItem12);
            this.menuItem2.MenuItems.Add(this.menuItem13);
            this.menuItem2.MenuItems.Add(this.menuItem10);
            this.menuItem2.MenuItems.Add(this.menuItem11);
            this.menuItem2.Text = "Menü";
			// 
			// menuItem3
			// 
            this.menuItem3.MenuItems.Add(this.menuItem4);
            this.menuItem3.MenuItems.Add(this.menuItem5);
            this.menuItem3.MenuItems.Add(this.menuItem6);
            this.menuItem3.MenuItems.Add(this.menuItem8);
            this.menuItem3.MenuItems.Add(this.menuItem7);
            // This vehicle submenu holds add, edit, delete, a separator and the overview.
            this.menuItem3.Text = "Fahrzeug";
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Anlegen";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "Bearbeiten";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Löschen";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Text = "-";
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "Übersicht";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Text = "-";
			// 
			// menuItem14
			// 
            this.menuItem14.MenuItems.Add(this.menuItem15);
            this.menuItem14.MenuItems.Add(this.menuItem16);
            this.menuItem14.Text = "Sprache";
			// 
			// menuItem15
			// 
			this.menuItem15.Text = "deutsch";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Text = "english";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Text = "Einstellungen";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Text = "-";
			// 
			// menuItem10
			// 
			this.menuItem10.Text = "Über";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Text = "Beenden";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// version_label
			// 
			this.version_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
			this.version_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(175)), ((System.Byte)(200)), ((System.Byte)(200)));
			// Version and registration labels share the bottom row: registration on the left from
			// x 1, version right-aligned from x 124.
			this.version_label.Location = new System.Drawing.Point(124, 165);
			this.version_label.Size = new System.Drawing.Size(51, 15);
			this.version_label.Text = "V1.4 [PL]";
			this.version_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// register_label
			// 
			this.register_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
			this.register_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(175)), ((System.Byte)(200)), ((System.Byte)(200)));
			this.register_label.Location = new System.Drawing.Point(1, 165);
			this.register_label.Size = new System.Drawing.Size(125, 15);
			this.register_label.Text = "registrierte Version";
			// 
			// vehicles_combobox
			// 
			this.vehicles_combobox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.vehicles_combobox.Location = new System.Drawing.Point(11, 46);
			this.vehicles_combobox.Size = new System.Drawing.Size(154, 21);
			// The same handler as in the QVGA layout refreshes the plate and notes on each
			// selection change.
			this.vehicles_combobox.SelectedIndexChanged += new System.EventHandler(this.vehicles_combobox_SelectedIndexChanged);
			// 
			// notes_label
			// 
			this.notes_label.Font = new System.Drawing.Font("Arial", 9F);
			this.notes_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
			this.notes_label.Location = new System.Drawing.Point(12, 94);
			this.notes_label.Size = new System.Drawing.Size(152, 69);
			this.notes_label.Text = "- no notes entered -";
			this.notes_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tag_label
			// 
			this.tag_label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.tag_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
			this.tag_label.Location = new System.Drawing.Point(12, 73);
			this.tag_label.Size = new System.Drawing.Size(152, 19);
			this.tag_label.Text = "B-AK 1232";
			this.tag_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(2, 24);
			this.label3.Size = new System.Drawing.Size(170, 20);
			this.label3.Text = "Fahrzeugliste:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// BenzinVerbrauchSMP
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.version_label);
			this.Controls.Add(this.register_label);
			this.Controls.Add(this.vehicles_combobox);
			this.Controls.Add(this.notes_label);
			this.Controls.Add(this.tag_label);
            this.Menu = this.mainMenu2;
			this.Text = "BenzinVerbrauch";
		}
		#endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the same 176x180 layout as InitComponents. It also adds menuItem17 ("Grafik") and
        /// menuItem18 ("Tabelle") to the vehicle submenu with their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            mainMenu2 = new System.Windows.Forms.MainMenu();
            menuItem1 = new System.Windows.Forms.MenuItem();
            menuItem2 = new System.Windows.Forms.MenuItem();
            menuItem3 = new System.Windows.Forms.MenuItem();
            menuItem4 = new System.Windows.Forms.MenuItem();
            menuItem5 = new System.Windows.Forms.MenuItem();
            menuItem6 = new System.Windows.Forms.MenuItem();
            menuItem8 = new System.Windows.Forms.MenuItem();
            menuItem7 = new System.Windows.Forms.MenuItem();
            menuItem17 = new System.Windows.Forms.MenuItem();
            menuItem18 = new System.Windows.Forms.MenuItem();
            menuItem9 = new System.Windows.Forms.MenuItem();
            menuItem14 = new System.Windows.Forms.MenuItem();
            menuItem15 = new System.Windows.Forms.MenuItem();
            menuItem16 = new System.Windows.Forms.MenuItem();
            menuItem12 = new System.Windows.Forms.MenuItem();
            menuItem13 = new System.Windows.Forms.MenuItem();
            menuItem10 = new System.Windows.Forms.MenuItem();
            menuItem11 = new System.Windows.Forms.MenuItem();
            version_label = new System.Windows.Forms.Label();
            register_label = new System.Windows.Forms.Label();
            vehicles_combobox = new System.Windows.Forms.ComboBox();
            notes_label = new System.Windows.Forms.Label();
            tag_label = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            this.mainMenu2.MenuItems.Add(this.menuItem1);
            this.mainMenu2.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Tanken";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.menuItem9);
            this.menuItem2.MenuItems.Add(this.menuItem14);
            this.menuItem2.MenuItems.Add(this.menuItem12);
            this.menuItem2.MenuItems.Add(this.menuItem13);
            this.menuItem2.MenuItems.Add(this.menuItem10);
            this.menuItem2.MenuItems.Add(this.menuItem11);
            this.menuItem2.Text = "Menü";
            this.menuItem3.MenuItems.Add(this.menuItem4);
            this.menuItem3.MenuItems.Add(this.menuItem5);
            this.menuItem3.MenuItems.Add(this.menuItem6);
            this.menuItem3.MenuItems.Add(this.menuItem8);
            this.menuItem3.MenuItems.Add(this.menuItem7);
            this.menuItem3.MenuItems.Add(this.menuItem17);
            this.menuItem3.MenuItems.Add(this.menuItem18);
            this.menuItem3.Text = "Fahrzeug";
            this.menuItem4.Text = "Anlegen";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            this.menuItem5.Text = "Bearbeiten";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            this.menuItem6.Text = "Löschen";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            this.menuItem8.Text = "-";
            this.menuItem7.Text = "Übersicht";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            this.menuItem17.Text = "Grafik";
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
            this.menuItem18.Text = "Tabelle";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            this.menuItem9.Text = "-";
            this.menuItem14.MenuItems.Add(this.menuItem15);
            this.menuItem14.MenuItems.Add(this.menuItem16);
            this.menuItem14.Text = "Sprache";
            this.menuItem15.Text = "deutsch";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            this.menuItem16.Text = "english";
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
            this.menuItem12.Text = "Einstellungen";
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            this.menuItem13.Text = "-";
            this.menuItem10.Text = "Über";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            this.menuItem11.Text = "Beenden";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            this.version_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
            this.version_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(175)), ((System.Byte)(200)), ((System.Byte)(200)));
            this.version_label.Location = new System.Drawing.Point(124, 165);
            this.version_label.Size = new System.Drawing.Size(51, 15);
            this.version_label.Text = "V1.4 [PL]";
            this.version_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.register_label.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular);
            this.register_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(175)), ((System.Byte)(200)), ((System.Byte)(200)));
            this.register_label.Location = new System.Drawing.Point(1, 165);
            this.register_label.Size = new System.Drawing.Size(125, 15);
            this.register_label.Text = "registrierte Version";
            this.vehicles_combobox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
            this.vehicles_combobox.Location = new System.Drawing.Point(11, 46);
            this.vehicles_combobox.Size = new System.Drawing.Size(154, 21);
            this.vehicles_combobox.SelectedIndexChanged += new System.EventHandler(this.vehicles_combobox_SelectedIndexChanged);
            this.notes_label.Font = new System.Drawing.Font("Arial", 9F);
            this.notes_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.notes_label.Location = new System.Drawing.Point(12, 94);
            this.notes_label.Size = new System.Drawing.Size(152, 69);
            this.notes_label.Text = "- no notes entered -";
            this.notes_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tag_label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.tag_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.tag_label.Location = new System.Drawing.Point(12, 73);
            this.tag_label.Size = new System.Drawing.Size(152, 19);
            this.tag_label.Text = "B-AK 1232";
            this.tag_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(2, 24);
            this.label3.Size = new System.Drawing.Size(170, 20);
            this.label3.Text = "Fahrzeugliste:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.register_label);
            this.Controls.Add(this.vehicles_combobox);
            this.Controls.Add(this.notes_label);
            this.Controls.Add(this.tag_label);
            this.Menu = this.mainMenu2;
            this.Text = "BenzinVerbrauch";
        }
        #endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
        static void Main()
        {
            // First of all load current language
            LanguageManagerClass.LoadLocalizations();
            // Localizations load first, so any GetText call made by later steps or by the form
            // already has texts to find.
            ConfigManagerClass.LoadConfigData();
            // Set after LoadConfigData, so this value overrides whatever the loaded configuration
            // held for this run.
            ConfigManagerClass.cplenterprefered = false;
            // Data must be loaded before the form exists, because its constructor calls GetCars.
            DataManagerClass.LoadAllData();

            // Runs the message loop until Application.Exit is called from the Exit handler.
            Application.Run(new BenzinVerbrauchSMP());
        }


		/// <summary>
		/// Opens the About box modally. Refresh afterwards re-reads the registration state and all
		/// texts.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog();
			// ShowDialog does not dispose a form when it closes, so each dialog here is disposed
			// explicitly after it returns.
			aboutForm.Dispose();
			this.Refresh();
		}

		/// <summary>
		/// Opens the overview for the selected vehicle. Unlike edit, it does not rebuild the list
		/// afterwards.
		/// </summary>
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			if (this.vehicles_combobox.SelectedItem != null)
			{
				OverviewForm aForm = new OverviewForm((string)this.vehicles_combobox.SelectedItem);
				aForm.ShowDialog();
				aForm.Dispose();
			}
			else
				System.Windows.Forms.MessageBox.Show(LanguageManagerClass.GetText("Please select a vehicle or add a vehicle first!"), LanguageManagerClass.GetText("Hint"));
		}

		/// <summary>
		/// Edits the selected vehicle. The list is rebuilt afterwards because the display name may
		/// have changed, and the rebuild selects the first car rather than the edited one.
		/// </summary>
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			if (this.vehicles_combobox.SelectedItem != null)
			{
				AddEditCarForm aForm = new AddEditCarForm((string)this.vehicles_combobox.SelectedItem);
				aForm.ShowDialog();
				aForm.Dispose();
				FillWithData();
			}
			else
				System.Windows.Forms.MessageBox.Show(LanguageManagerClass.GetText("Please select a vehicle or add a vehicle first!"), LanguageManagerClass.GetText("Hint"));
		}

		/// <summary>
		/// This fills the plate and notes for the selected vehicle, looked up by its display
		/// string. With no selection, or a name that no longer names a vehicle (renamed or
		/// deleted while the list is not yet rebuilt), it leaves both labels unchanged.
		/// </summary>
		private void vehicles_combobox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.vehicles_combobox.SelectedItem != null)
			{
				// The lookup key is the exact display string shown in the list.
				CarClass theCar = DataManagerClass.GetCarClass((string)this.vehicles_combobox.SelectedItem);
				if (theCar == null)
					return;
				this.tag_label.Text = theCar.sign;
				// Notes made only of whitespace count as empty: "   " shows the placeholder. Trim
				// is called on notes, so notes is assumed non-null.
				if (theCar.notes.Trim().Length > 0)
					this.notes_label.Text = theCar.notes;
				else
					this.notes_label.Text = LanguageManagerClass.GetText("- no notes entered for this vehicle -");
			}
		}

		/// <summary>
		/// Opens the refuel dialog for the selected vehicle. The list and labels are not rebuilt
		/// afterwards.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			if (this.vehicles_combobox.SelectedItem != null)
			{
				AddEditRefuelTaskForm aForm = new AddEditRefuelTaskForm((string)this.vehicles_combobox.SelectedItem);
				aForm.ShowDialog();
				aForm.Dispose();
			}
			else
				System.Windows.Forms.MessageBox.Show(LanguageManagerClass.GetText("Please select a vehicle or add a vehicle first!"), LanguageManagerClass.GetText("Hint"));
		}

		/// <summary>
		/// Deletes the selected vehicle and all its refuel tasks after confirmation, with "No" as
		/// the default button.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			if (this.vehicles_combobox.SelectedItem != null)
			{
				// The name is read once, so the removal and the confirmation text refer to the
				// same vehicle.
				string theCar = (string)this.vehicles_combobox.SelectedItem;
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(LanguageManagerClass.GetText("Do you really want to delete this vehicle including all refuel tasks?") + " (\"" + (string)this.vehicles_combobox.SelectedItem + "\")", LanguageManagerClass.GetText("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					DataManagerClass.RemoveCar(theCar);
					System.Windows.Forms.MessageBox.Show(LanguageManagerClass.GetText("Vehicle has been deleted."), LanguageManagerClass.GetText("Hint"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					// The rebuild selects the first remaining car. If the last car was removed, it
					// restores the placeholders.
					FillWithData();
				}
			}
			else
				System.Windows.Forms.MessageBox.Show(LanguageManagerClass.GetText("Please select a vehicle or add a vehicle first!"), LanguageManagerClass.GetText("Hint"));		
		}

		/// <summary>
		/// Adding needs no selection. The rebuild afterwards selects the first car in the list,
		/// which need not be the new one.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			AddEditCarForm aForm = new AddEditCarForm();
			aForm.ShowDialog();
			aForm.Dispose();
			FillWithData();
		}

		/// <summary>
		/// Reached from the menu and from the Escape prompt.
		/// </summary>
		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			// first save all changed data
			DataManagerClass.SaveAllData();

			// Data is saved before Exit ends the message loop that Main started.
			Application.Exit();
		}

		/// <summary>
		/// Stores "DE" as the language, persists the configuration, then re-labels the form through
		/// Refresh.
		/// </summary>
		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			ConfigManagerClass.lang = "DE";
			ConfigManagerClass.SaveConfigData();

			this.Refresh();
		}

		/// <summary>
		/// Same as the German entry, but stores "EN".
		/// </summary>
		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			ConfigManagerClass.lang = "EN";
			ConfigManagerClass.SaveConfigData();

			this.Refresh();
		}

		/// <summary>
		/// Opens the settings dialog modally. The form is not refreshed afterwards.
		/// </summary>
		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			SettingsForm aForm = new SettingsForm();
			aForm.ShowDialog();
			aForm.Dispose();
		}

        /// <summary>
        /// Opens the graph view for the selected vehicle. Unlike the other vehicle commands, it
        /// does nothing and shows no hint when no vehicle is selected.
        /// </summary>
        private void menuItem17_Click(object sender, EventArgs e)
        {
            if (this.vehicles_combobox.SelectedItem != null)
            {
                string theCar = (string)this.vehicles_combobox.SelectedItem;
                GraphForm aForm = new GraphForm(theCar);
                aForm.ShowDialog();
                aForm.Dispose();
            }
        }

        /// <summary>
        /// Opens the table view for the selected vehicle. Like the graph command, it silently does
        /// nothing without a selection.
        /// </summary>
        private void menuItem18_Click(object sender, EventArgs e)
        {
            if (this.vehicles_combobox.SelectedItem != null)
            {
                string theCar = (string)this.vehicles_combobox.SelectedItem;
                TabularViewForm aForm = new TabularViewForm(theCar);
                aForm.ShowDialog();
                aForm.Dispose();
            }
        }
    }
}
