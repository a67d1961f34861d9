/*
 * A dialog where the user enters registration info and a numeric code. The constructor builds one
 * of two layouts, depending on ConfigManagerClass.isQVGA(). It then clears both fields, sets
 * localized captions through LanguageManagerClass, and sets the input modes. Done stores the info
 * in ConfigManagerClass and asks it to accept the code. On success it saves the configuration,
 * shows a thank-you message, reloads data through DataManagerClass and closes. On rejection it
 * shows a warning and keeps the form open. Cancel closes without storing anything.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;


#endregion

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	public class RegisterForm : System.Windows.Forms.Form
	{
		#region GUI stuff
		/// <summary>
		/// The panel holds the info and code text boxes with their labels; the positions of its
		/// children are relative to the panel.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox regcode_textbox;
		private System.Windows.Forms.Label regcode_label;

		/// <summary>
		/// The form's menu bar: menuItem1 is Done and menuItem2 is Cancel.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label header_label;
		private System.Windows.Forms.TextBox reginfo_textbox;
		private System.Windows.Forms.Label reginfo_label;
		/// <summary>
		/// The title label shown above the panel.
		/// </summary>
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MenuItem menuItem2;

		public RegisterForm()
		{
			// Both layout methods create every control and wire both menu handlers. One of them
			// must run before the field accesses below, which would otherwise hit null controls.
			if (ConfigManagerClass.isQVGA())
				InitComponentsQVGA();
			else
				InitComponents();

			// Clears the design-time placeholder "12344" from the code box, so the user starts
			// with empty fields.
			this.reginfo_textbox.Text = "";
			this.regcode_textbox.Text = "";

			// These localized captions replace the German texts set by the layout methods.
			this.Text = LanguageManagerClass.GetText("FuelConsumption");
			this.menuItem1.Text = LanguageManagerClass.GetText("Save");
			this.menuItem2.Text = LanguageManagerClass.GetText("Cancel");
			this.reginfo_label.Text = LanguageManagerClass.GetText("Registrationinfo");
			this.regcode_label.Text = LanguageManagerClass.GetText("Key") + ":";
			this.label3.Text = LanguageManagerClass.GetText("Register application");
			
			if ("".CompareTo("PL") == 0)
				this.header_label.Text = LanguageManagerClass.GetText("Please enter your registrationcode. You can get a valid registrationcode at http://Pocketland.de/25603");
			else
				this.header_label.Text = LanguageManagerClass.GetText("Please enter your registrationcode. You can get a valid registrationcode at www.DorsaVia.com.");

			// Puts the cursor in the info box first, since it comes before the code in the panel.
			this.reginfo_textbox.Focus();

			// The info box is set to text entry and the code box to numeric entry.
			ControlInput.SetInputMode(this.reginfo_textbox, InputMode.Text);
			ControlInput.SetInputMode(this.regcode_textbox, InputMode.Numeric);
		}

		/// <summary>
		/// The larger layout, a 240×266 client area. It has the same controls, names and handlers
		/// as InitComponents; only positions and sizes differ.
		/// </summary>
		private void InitComponentsQVGA()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.reginfo_textbox = new System.Windows.Forms.TextBox();
			this.reginfo_label = new System.Windows.Forms.Label();
			this.regcode_textbox = new System.Windows.Forms.TextBox();
			this.regcode_label = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.header_label = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.IndianRed;
			// The code controls are added to the panel before the info controls.
			this.panel1.Controls.Add(this.regcode_textbox);
			this.panel1.Controls.Add(this.regcode_label);
			this.panel1.Controls.Add(this.reginfo_textbox);
			this.panel1.Controls.Add(this.reginfo_label);
			this.panel1.Location = new System.Drawing.Point(4, 24);
			this.panel1.Size = new System.Drawing.Size(233, 106);
			// 
			// reginfo_textbox
			// 
			this.reginfo_textbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.reginfo_textbox.Location = new System.Drawing.Point(3, 28);
			this.reginfo_textbox.Size = new System.Drawing.Size(227, 28);
			// 
			// reginfo_label
			// 
			this.reginfo_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.reginfo_label.Location = new System.Drawing.Point(3, 2);
			this.reginfo_label.Size = new System.Drawing.Size(227, 22);
			this.reginfo_label.Text = "Registrierungsinfo:";
			// 
			// regcode_textbox
			// 
			this.regcode_textbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.regcode_textbox.Location = new System.Drawing.Point(181, 66);
			this.regcode_textbox.Size = new System.Drawing.Size(49, 28);
			// This placeholder is cleared by the constructor.
			this.regcode_textbox.Text = "12344";
			// 
			// regcode_label
			// 
			this.regcode_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.regcode_label.Location = new System.Drawing.Point(74, 69);
			this.regcode_label.Size = new System.Drawing.Size(101, 21);
			this.regcode_label.Text = "Schlüssel:";
			this.regcode_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Done";
			// The handlers are wired only here and in InitComponents, not in the constructor, so
			// each layout method has to wire both.
			this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.header_label.Location = new System.Drawing.Point(1, 133);
			this.header_label.Size = new System.Drawing.Size(239, 133);
			this.header_label.Text = "Bitte geben Sie hier den Registrierungscode ein. Einen gültigen Registrierungscode" +
				" erhalten Sie auf www.DorsaVia.example.";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(4, 0);
			this.label3.Size = new System.Drawing.Size(233, 26);
			this.label3.Text = "Registrierung";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Form1
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.header_label);
			this.Controls.Add(this.panel1);
			// Assigning the menu is what shows Done and Cancel in the form's menu bar.
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// The smaller layout, a 176×180 client area, with the same controls and handlers as
		/// InitComponentsQVGA at smaller positions and sizes.
		/// </summary>
		private void InitComponents()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.reginfo_textbox = new System.Windows.Forms.TextBox();
			this.reginfo_label = new System.Windows.Forms.Label();
			this.regcode_textbox = new System.Windows.Forms.TextBox();
			this.regcode_label = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.header_label = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.IndianRed;

			this.panel1.Controls.Add(this.regcode_textbox);
			this.panel1.Controls.Add(this.regcode_label);

			this.panel1.Controls.Add(this.reginfo_textbox);
			this.panel1.Controls.Add(this.reginfo_label);

			this.panel1.Location = new System.Drawing.Point(4, 24);
			this.panel1.Size = new System.Drawing.Size(168, 70);
			// 
			// reginfo_textbox
			// 
			this.reginfo_textbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.reginfo_textbox.Location = new System.Drawing.Point(7, 17);
			this.reginfo_textbox.Size = new System.Drawing.Size(156, 21);
			// 
			// reginfo_label
			// 
			this.reginfo_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.reginfo_label.Location = new System.Drawing.Point(6, 2);
			this.reginfo_label.Size = new System.Drawing.Size(144, 22);
			this.reginfo_label.Text = "Registrierungsinfo:";
			// 
			// regcode_textbox
			// 
			this.regcode_textbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.regcode_textbox.Location = new System.Drawing.Point(115, 42);
			this.regcode_textbox.Size = new System.Drawing.Size(48, 21);
			this.regcode_textbox.Text = "12344";
			// 
			// regcode_label
			// 
			this.regcode_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.regcode_label.Location = new System.Drawing.Point(16, 45);
			this.regcode_label.Size = new System.Drawing.Size(94, 21);
			this.regcode_label.Text = "Schlüssel:";
			this.regcode_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Done";
			// Same wiring as the other layout; without it Done would do nothing.
			this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.header_label.Location = new System.Drawing.Point(0, 97);
			this.header_label.Size = new System.Drawing.Size(176, 83);
			this.header_label.Text = "Bitte geben Sie hier den Registrierungscode ein. Einen gültigen Registrierungscode" +
				" erhalten Sie auf www.DorsaVia.example.";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(1, 2);
			this.label3.Size = new System.Drawing.Size(174, 18);
			this.label3.Text = "Registrierung";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Form1
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.header_label);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}

		/// <summary>
		/// Builds the same controls with the same positions and sizes as InitComponentsQVGA, but
		/// adds the info controls to panel1 before the code controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.regcode_label = new System.Windows.Forms.Label();
			this.regcode_textbox = new System.Windows.Forms.TextBox();
			this.reginfo_label = new System.Windows.Forms.Label();
			this.reginfo_textbox = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.header_label = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.IndianRed;

			this.panel1.Controls.Add(this.reginfo_label);
			this.panel1.Controls.Add(this.reginfo_textbox);

			this.panel1.Controls.Add(this.regcode_textbox);
			this.panel1.Controls.Add(this.regcode_label);

			this.panel1.Location = new System.Drawing.Point(4, 24);
			this.panel1.Size = new System.Drawing.Size(233, 106);
			// 
			// regcode_label
			// 
			this.regcode_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.regcode_label.Location = new System.Drawing.Point(74, 69);
			this.regcode_label.Size = new System.Drawing.Size(101, 21);
			this.regcode_label.Text = "Schlüssel:";
			this.regcode_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// regcode_textbox
			// 
			this.regcode_textbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.regcode_textbox.Location = new System.Drawing.Point(181, 66);
			this.regcode_textbox.Size = new System.Drawing.Size(49, 28);
			this.regcode_textbox.Text = "12344";
			// 
			// reginfo_label
			// 
			this.reginfo_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.reginfo_label.Location = new System.Drawing.Point(3, 2);
			this.reginfo_label.Size = new System.Drawing.Size(227, 22);
			this.reginfo_label.Text = "Registrierungsinfo:";
			// 
			// reginfo_textbox
			// 
			this.reginfo_textbox.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.reginfo_textbox.Location = new System.Drawing.Point(3, 28);
			this.reginfo_textbox.Size = new System.Drawing.Size(227, 28);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Done";
			this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
			// 
			// header_label
			// 
			this.header_label.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.header_label.Location = new System.Drawing.Point(1, 133);
			this.header_label.Size = new System.Drawing.Size(239, 133);
			this.header_label.Text = "Bitte geben Sie hier den Registrierungscode ein. Einen gültigen Registrierungscode" +
				" erhalten Sie auf www.DorsaVia.example.";
			this.header_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(4, 0);
			this.label3.Size = new System.Drawing.Size(233, 26);
			this.label3.Text = "Registrierung";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Form1
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.header_label);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu1;
			this.Text = "BenzinVerbrauch";
		}
		#endregion

		/// <summary>
		/// The info is stored before the code is checked, so it remains in ConfigManagerClass even
		/// when the code is rejected.
		/// </summary>
		void menuItem1_Click(object sender, System.EventArgs e)
		{
			ConfigManagerClass.reginfo = this.reginfo_textbox.Text.Trim();

			// A false return means the code was rejected. The form then stays open with both
			// fields unchanged, so the user can retry.
			if (ConfigManagerClass.SetRegistrationCode(this.regcode_textbox.Text.Trim()) == false)
			{
				MessageBox.Show(LanguageManagerClass.GetText("Your entered registration code is invalid! Please try again."),
					LanguageManagerClass.GetText("Code denied!"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

			}
			else
			{
				// Registration info was correct
				ConfigManagerClass.SaveConfigData();

				// The configuration is saved before this message, so the registration persists
				// even if the app ends while the box is open.
				MessageBox.Show(LanguageManagerClass.GetText("Thank you for purchasing DorsaVia FuelConsumption for Smartphone!"),
					LanguageManagerClass.GetText("Code accepted."),
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

				// Data is reloaded after registration succeeds and before the dialog closes.
				DataManagerClass.LoadAllData();

				// The form closes only on acceptance; the rejection branch never closes it.
				this.Close();
			}
		}

		/// <summary>
		/// Cancel closes the form without calling ConfigManagerClass, so nothing entered is stored.
		/// </summary>
		void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


	}

}
