namespace DorsaVia.Products.BenzinVerbrauch.SMP {
	using System;
	using System.Drawing;
	using System.Windows.Forms;


	public class AboutForm : System.Windows.Forms.Form {

		private System.Windows.Forms.Label register_label;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MainMenu mainMenu1;
		/// <summary>
		/// First soft-key menu entry: it opens the registration dialog, and LocalizeForm and
		/// menuItem1_Click enable or disable it to match the registration state.
		/// </summary>
		private MenuItem menuItem1;
		/// <summary>
		/// Second menu entry: it has empty text and no click handler, so it is only added to the
		/// menu.
		/// </summary>
		private MenuItem menuItem2;
		private System.Windows.Forms.Label copyright_label;
		private System.Windows.Forms.Label rights_label;
		private System.Windows.Forms.Label version_label;

		/// <summary>
		/// Overwrites the texts set by the layout methods with localized ones, so it must run after
		/// InitComponents or InitComponentsQVGA has created the controls, or every label reference
		/// here would be null.
		/// </summary>
		private void LocalizeForm(){
	
			// The registered branch shows a green status and blanks and disables the menu entry,
			// so registration cannot be opened again from this screen.
			if (ConfigManagerClass.IsRegistered) {
                if ("".CompareTo("PLOTA") == 0)
				    register_label.Text = "OTA Version";
				else
                    register_label.Text = LanguageManagerClass.GetText("registered version");

                register_label.ForeColor = Color.Green ;
				menuItem1.Text = "";
				menuItem1.Enabled = false;
			} else {
				
				// When unregistered, the menu entry gets its localized caption and stays enabled
				// so the user can reach RegisterForm.
				register_label.Text =LanguageManagerClass.GetText("unregistered version");
				register_label.ForeColor = Color.Red ;
				menuItem1.Text = LanguageManagerClass.GetText("Register");
				menuItem1.Enabled = true;
			}


			rights_label.Text = LanguageManagerClass.GetText("All rights reserved.");
			// Two localized sentences are joined with a newline into the one multi-line label,
			// which relies on the label's large fixed height to show both.
			label1.Text = LanguageManagerClass.GetText("You can find new versions and product information on our website www.DorsaVia.com") + "\n" + 	LanguageManagerClass.GetText("Please submit errors, problems or suggestions via our website www.DorsaVia.com");
			copyright_label.Text = "(C) 2005/06 DorsaVia\nJane Roe";
			this.Text =LanguageManagerClass.GetText("FuelConsumption");
		}

		/// <summary>
		/// Layout first, then texts, then version, and the order matters because each step writes
		/// into controls created by the one before.
		/// </summary>
		public AboutForm(){

			if (ConfigManagerClass.isQVGA())
				this.InitComponentsQVGA();
			else
				InitComponents();
				
			LocalizeForm();
			// Set after LocalizeForm so the configured version replaces the designer's default
			// version text.
			version_label.Text = ConfigManagerClass.version;

			
		}

        /// <summary>
        /// Fills the form with the background image instead of BackColor, because
        /// base.OnPaintBackground is not called. The image is drawn at 0,0 at its own size, so any
        /// part of the client area it does not cover is not painted here.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
       
            System.Drawing.Image bg = LanguageManagerClass.GetMainBGImage();
            e.Graphics.DrawImage(bg,0,0);    
            // A new image is fetched on every paint and disposed right after drawing. This relies
            // on GetMainBGImage returning an image that this method alone owns.
            bg.Dispose();
        
            
        }

		private void InitComponentsQVGA()
		{
            this.register_label = new System.Windows.Forms.Label();
            this.copyright_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.version_label = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.rights_label = new System.Windows.Forms.Label();
            // 
            // register_label
            // 
            this.register_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
            this.register_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.register_label.Location = new System.Drawing.Point(0, 34);
            this.register_label.Size = new System.Drawing.Size(154, 24);
            this.register_label.Text = "label3";
            // 
            // copyright_label
            // 
            this.copyright_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
            this.copyright_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.copyright_label.Location = new System.Drawing.Point(0, 58);
            this.copyright_label.Size = new System.Drawing.Size(240, 40);
            this.copyright_label.Text = "Copyright 2004 DorsaVia Jane Roe";
            this.copyright_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.label1.Location = new System.Drawing.Point(3, 123);
            this.label1.Size = new System.Drawing.Size(234, 143);
            this.label1.Text = "Fehler, Probleme, Anregungen oder Vorschl\u00e4ge k\u00f6nnen Sie uns \u00fcber unsere " +
                "Webseiten www.fuelvendor.example zusenden. Hier finden Sie auch weitere Produktinformationen.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // version_label
            // 
            this.version_label.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
            this.version_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            // The version label starts at x 143 and is 94 wide, so it ends at 237 and its
            // right-aligned text sits near the 240-pixel edge.
            this.version_label.Location = new System.Drawing.Point(143, 34);
            this.version_label.Size = new System.Drawing.Size(94, 24);
            this.version_label.Text = "Version 1.0";
            this.version_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Registrieren";
            // The only place the click handler is attached. Whichever layout method runs must wire
            // it, or the registration entry would do nothing.
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "";
            // 
            // rights_label
            // 
            this.rights_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
            this.rights_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.rights_label.Location = new System.Drawing.Point(0, 98);
            this.rights_label.Size = new System.Drawing.Size(240, 25);
            this.rights_label.Text = "All Rights Reserved.";
            this.rights_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // QVGA
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
            // The texts assigned in this method, including the form caption, are overwritten by
            // LocalizeForm and the constructor once it returns. Only fonts, colours and positions
            // survive.
            this.ClientSize = new System.Drawing.Size(240, 266);
            this.Controls.Add(this.rights_label);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.copyright_label);
            this.Controls.Add(this.register_label);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitComponents()
		{
            this.register_label = new System.Windows.Forms.Label();
            this.copyright_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.version_label = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.rights_label = new System.Windows.Forms.Label();
            // 
            // register_label
            // 
            this.register_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.register_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.register_label.Location = new System.Drawing.Point(0, 28);
            this.register_label.Size = new System.Drawing.Size(103, 13);
            this.register_label.Text = "label3";
            // 
            // copyright_label
            // 
            this.copyright_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.copyright_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.copyright_label.Location = new System.Drawing.Point(3, 43);
            this.copyright_label.Size = new System.Drawing.Size(170, 29);
            this.copyright_label.Text = "Copyright 2004 DorsaVia Jane Roe";
            this.copyright_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.label1.Location = new System.Drawing.Point(3, 88);
            this.label1.Size = new System.Drawing.Size(170, 95);
            this.label1.Text = "Fehler, Probleme, Anregungen oder Vorschl\u00e4ge k\u00f6nnen Sie uns \u00fcber unsere " +
                "Webseiten www.fuelvendor.example zusenden. Hier finden Sie auch weitere Produktinformationen.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // version_label
            // 
            this.version_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.version_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            // Horizontally the register label spans 0 to 103 and the version label 109 to 173,
            // leaving a 6-pixel gap inside the 176-pixel width.
            this.version_label.Location = new System.Drawing.Point(109, 28);
            this.version_label.Size = new System.Drawing.Size(64, 15);
            this.version_label.Text = "Version 1.0";
            this.version_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Registrieren";
            // Same handler wiring as the QVGA layout, so menuItem1_Click behaves the same on both
            // screen sizes.
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "";
            // 
            // rights_label
            // 
            this.rights_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rights_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.rights_label.Location = new System.Drawing.Point(3, 72);
            this.rights_label.Size = new System.Drawing.Size(170, 16);
            this.rights_label.Text = "All Rights Reserved.";
            this.rights_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
            // As in the QVGA layout, the label and caption texts set here are replaced after
            // construction.
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.rights_label);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.copyright_label);
            this.Controls.Add(this.register_label);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Text = "BenzinVerbrauch";
		}

		#region private void InitializeComponent()
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.register_label = new System.Windows.Forms.Label();
            this.copyright_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.version_label = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.rights_label = new System.Windows.Forms.Label();
            // 
            // register_label
            // 
            this.register_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.register_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.register_label.Location = new System.Drawing.Point(0, 28);
            this.register_label.Size = new System.Drawing.Size(103, 13);
            this.register_label.Text = "label3";
            // 
            // copyright_label
            // 
            this.copyright_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.copyright_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.copyright_label.Location = new System.Drawing.Point(3, 43);
            this.copyright_label.Size = new System.Drawing.Size(170, 29);
            this.copyright_label.Text = "Copyright 2004 DorsaVia Jane Roe";
            this.copyright_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.label1.Location = new System.Drawing.Point(3, 88);
            this.label1.Size = new System.Drawing.Size(170, 95);
            this.label1.Text = "Fehler, Probleme, Anregungen oder Vorschl\u00e4ge k\u00f6nnen Sie uns \u00fcber unsere " +
                "Webseiten www.fuelvendor.example zusenden. Hier finden Sie auch weitere Produktinformationen.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // version_label
            // 
            this.version_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.version_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.version_label.Location = new System.Drawing.Point(109, 28);
            this.version_label.Size = new System.Drawing.Size(64, 15);
            this.version_label.Text = "Version 1.0";
            this.version_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Registrieren";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "";
            // 
            // rights_label
            // 
            this.rights_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rights_label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(25)), ((System.Byte)(25)));
            this.rights_label.Location = new System.Drawing.Point(3, 72);
            this.rights_label.Size = new System.Drawing.Size(170, 16);
            this.rights_label.Text = "All Rights Reserved.";
            this.rights_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.rights_label);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.copyright_label);
            this.Controls.Add(this.register_label);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Text = "BenzinVerbrauch";
        }
		#endregion

		/// <summary>
		/// Runs the registration dialog modally, then reads IsRegistered again and updates the
		/// status label and menu entry to match. Unlike LocalizeForm, it leaves menuItem1.Text as
		/// it is when registration succeeds and only disables the entry.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e) {

			RegisterForm f = new RegisterForm();
			f.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// once it returns.
			f.Dispose();

			// The state is checked only after the dialog has closed, so whatever RegisterForm
			// stored in ConfigManagerClass decides the colour: green and disabled menu entry if
			// registered, red and enabled otherwise.
			if (ConfigManagerClass.IsRegistered) {
				register_label.Text = LanguageManagerClass.GetText("registered version");
				register_label.ForeColor = Color.Green ;
				menuItem1.Enabled = false;
			} else {
				register_label.Text = LanguageManagerClass.GetText("unregistered version");
				register_label.ForeColor = Color.Red ;
				menuItem1.Enabled = true;
			}
		}
	}
}
