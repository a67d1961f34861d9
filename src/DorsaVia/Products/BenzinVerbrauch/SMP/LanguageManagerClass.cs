/*
 * A static string table loaded from an embedded semicolon-separated resource. Each line holds the
 * English, German, French and Dutch text of one entry, stored at the same index in four lists.
 * LoadLocalizations must run before GetText can translate anything. GetText looks up an English
 * key and returns the text for ConfigManagerClass.lang. It falls back to the key when the language
 * is EN, the key is not found, the lookup throws, or the translation is blank. The image helpers
 * pick embedded bitmaps by language and screen mode.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Summary description for LanguageManagerClass.
	/// </summary>
	public class LanguageManagerClass
	{
		private static ArrayList langEN = new ArrayList();
		private static ArrayList langDE = new ArrayList();
		private static ArrayList langFR = new ArrayList();
		private static ArrayList langNL = new ArrayList();

		public static bool LoadLocalizations() {

			bool nofehler = true;
			// The lists are replaced so that a second load does not append duplicates.
			langEN = new ArrayList();
			langDE = new ArrayList();
			langFR = new ArrayList();
			langNL = new ArrayList();
			StreamReader stream = null;
			try  {
				// Encoding.Default reads the resource in the system's ANSI code page.
				stream = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP.localizations.csv"), System.Text.Encoding.Default);
				string line = null;
				string delimStr = ";";
				char [] delimiter = delimStr.ToCharArray();
				string [] split = null;
				while ((line = stream.ReadLine()) != null){
					// A line with fewer than four fields throws here. The load then ends in the
					// catch and keeps whatever was added before that point.
					split = line.Split(delimiter);
					langEN.Add(split[0]);
					langDE.Add(split[1]);
					langFR.Add(split[2]);
					langNL.Add(split[3]);
				}
				stream.Close();
			} catch (Exception ex) {
				if (stream != null) stream.Close();
				System.Windows.Forms.MessageBox.Show("Error loading localization! Please contact us at www.dorsavia.example!\n"+ex.ToString());	
				nofehler = false;			
			}
			return nofehler;
		}
		
		/// <summary>
		/// Linear search for the first exact match, ended early by setting i past the end. An
		/// unmatched language code such as one other than DE, FR or NL leaves output as the English
		/// text.
		/// </summary>
		public static string GetText(string englishtext) {
			string output = englishtext;
			try  {
				int englishid = -1;
				if (ConfigManagerClass.lang.CompareTo("EN")!=0) {
					for(int i=0;i<langEN.Count;i++) {
						if (((string)langEN[i]).CompareTo(englishtext)==0) {
							englishid = i;
							i=langEN.Count;
						}
					}
				}
				if (englishid==-1) return englishtext;
				if (ConfigManagerClass.lang.CompareTo("DE")==0) output = (string)langDE[englishid];
				if (ConfigManagerClass.lang.CompareTo("FR")==0) output = (string)langFR[englishid];
				if (ConfigManagerClass.lang.CompareTo("NL")==0) output = (string)langNL[englishid];
			} catch (Exception) {
				return englishtext;			
			}
			if (output.Trim().Length==0) return englishtext;
			return output;
		}
		
		/// <summary>
		/// Only DE has its own image; every other language gets the EN one.
		/// </summary>
		public static Image GetTopimage() {
			if (ConfigManagerClass.lang.CompareTo("DE")==0) return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.benzinverbrauchsmp_topimage_DE.gif"));
			return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.benzinverbrauchsmp_topimage_EN.gif"));
		}

		public static Image GetMainBGImage() {
			if (ConfigManagerClass.lang.CompareTo("DE")==0) {
				if (ConfigManagerClass.isQVGA()) return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.mainbg_DE_QVGA.gif"));
				else return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.mainbg_DE.gif"));
			}
			else {
				if (ConfigManagerClass.isQVGA()) return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.mainbg_EN_QVGA.gif"));
				else return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Products.BenzinVerbrauch.SMP._graphics.mainbg_EN.gif"));
			}
		}

		/// <summary>
		/// Months 1 to 12 are looked up by their English keys. Any other value returns a fixed,
		/// untranslated text.
		/// </summary>
		public static string GetMonthText(int month) {
			switch (month) {
				case 1: return GetText("January");
				case 2: return GetText("Feburary");
				case 3: return GetText("March");
				case 4: return GetText("April");
				case 5: return GetText("May");
				case 6: return GetText("June");
				case 7: return GetText("July");
				case 8: return GetText("August");
				case 9: return GetText("September");
				case 10: return GetText("October");
				case 11: return GetText("November");
				case 12: return GetText("December");
				default: return "unknown month";
			}
		}
	}
}
