/*
 * Keeps the program's settings and registration state in static fields, and writes them to an XML
 * file beside the executable and reads them back. SaveConfigData rewrites the whole file each time
 * it runs, and SetLanguage and SetRegistrationCode call it after changing a field. LoadConfigData
 * fills the fields from that file. It then checks the stored code again through
 * SetRegistrationCode, which sets the flag that IsRegistered reports and saves once more. Both
 * file methods swallow every exception, so a missing or damaged file leaves the current values in
 * place.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Summary description for ConfigManagerClass.
	/// </summary>
	public class ConfigManagerClass
	{
		public static string lang="EN";
		public static string regcode="-";
		public static string reginfo="-";
		
		/// <summary>
		/// Directory of the running assembly's first module, ending in a backslash; the settings
		/// file name is joined to it by plain concatenation.
		/// </summary>
		private static string homepath=System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName)+"\\";
		private static string dbfile="BenzinVerbrauchSMP.cfg";
		
		public static string currency="EUR";
		/// <summary>
		/// Set from LanguageManagerClass when the class first initialises, and replaced only if
		/// LoadConfigData finds a fuelunit element.
		/// </summary>
		public static string fuelunit=LanguageManagerClass.GetText("Liter");
		public static string routeunit="km";
		public static bool cplenterprefered=false;
      
		public static string exportcsvseparator=";";
		public static string exportcsvencloser="\"";

		public static string deviceid=Dns.GetHostName();

		private static bool isregistered=false;

		public const string version="Version 1.9";
		public const string customversion="";
		public const string versionchar="1";
		public const string minor="9";
		public const string productkey="1977";
		public const string RPNstring="1 1 * 2 1 c * * + c c * + i key * + 1977 1977 * + 2 1977 1 * * + 1 1 * +";


		public static bool isQVGA()
		{ 
			// A primary screen 240 pixels wide or wider gives true; any narrower screen gives
			// false.
			if(Screen.PrimaryScreen.Bounds.Width>=240)
				return true; 
			return false;
		}

		public static void ShowUnregRestrictionMessageBox()
		{
			if(customversion.CompareTo("PL")==0)
				MessageBox.Show(LanguageManagerClass.GetText("Your are using the unregisterd version. Saving and loading is disabled. Please get a registration key at http://Pocketland.de/25603")
					, LanguageManagerClass.GetText("Hint"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
			else
				MessageBox.Show(LanguageManagerClass.GetText("Your are using the unregisterd version. Saving and loading is disabled. Please get a registration key at http://www.DorsaVia.com.")
					, LanguageManagerClass.GetText("Hint"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
		}

		public static bool IsRegistered
		{
			get { 
				// A customversion of "PLOTA" counts as registered without any code; in every other
				// case the flag set by SetRegistrationCode decides.
				if(customversion.CompareTo("PLOTA")==0)
					return true;
				return isregistered; 
			}
		}
		
		public static bool SetRegistrationCode(string code)
		{
			// regcode takes the new code before anything can fail. An exception from the
			// calculation returns false and leaves isregistered as it was.
			try
			{
				regcode=code;
				// The expected code is computed from reginfo and the RPN expression, and only an
				// exact string match with the entered code sets the flag.
				string str=RPNCodeEvaluator.CalculateCode(reginfo,RPNstring);
				if(regcode==str) isregistered=true;
				else isregistered=false;
				// The entered code is saved even when it does not match, so the next
				// LoadConfigData checks it again.
				SaveConfigData();
				return isregistered;
			}
			catch(Exception e)
			{ return false; }
		}
		
		public static void SetLanguage(string lang)
		{
			ConfigManagerClass.lang=lang;
			ConfigManagerClass.SaveConfigData();
		}

		public static void SaveConfigData()
		{
			try
			{
				// Creates or overwrites the settings file as UTF-16 text; the root element is
				// written with no XML declaration before it.
				System.Xml.XmlTextWriter writer=new System.Xml.XmlTextWriter(homepath+dbfile,System.Text.Encoding.Unicode);

				writer.WriteStartElement("DORSAVIA_BenzinVerbrauch_Config");
				// The leading space gives each element a non-empty text node even when the value
				// is empty. LoadConfigData reads only non-empty text and trims the space off;
				// reginfo and regcode are written without it.
				writer.WriteElementString("currency"," "+currency);
				writer.WriteElementString("fuelunit"," "+fuelunit);
				writer.WriteElementString("language"," "+lang);
				writer.WriteElementString("routeunit"," "+routeunit);
				writer.WriteElementString("reginfo",reginfo);
				writer.WriteElementString("regcode",regcode);
				writer.WriteElementString("exportcsvencloser"," "+exportcsvencloser);
				writer.WriteElementString("exportcsvseparator"," "+exportcsvseparator);
				// Stored as "1" or "0"; loading counts only an exact "1" as true.
				if(cplenterprefered)
					writer.WriteElementString("cplenterprefered","1");
				else
					writer.WriteElementString("cplenterprefered","0");

				writer.WriteEndElement();
				writer.Close();
			}
			catch(Exception e)
			{  }
		}

		public static void LoadConfigData()
		{
			try
			{
				System.Xml.XmlTextReader reader=new System.Xml.XmlTextReader(homepath+dbfile);
				// With no resolver, the reader does not fetch external resources such as a DTD
				// that the file names.
				reader.XmlResolver=null;
				// elementname holds the name of the node read just before, so each text node is
				// matched to the start tag right in front of it. End tags and empty elements have
				// an empty Value and are skipped.
				string elementname="-";
				string code=null;
				while(reader.Read())
				{
					if( reader.Value.Length != 0)
					{
						switch (elementname)
						{
							case "currency":
								currency=reader.Value.Trim();
								break;
							case "fuelunit":
								fuelunit=reader.Value.Trim();
								break;
							case "language":
								lang=reader.Value.Trim();
								break;
							case "routeunit":
								routeunit=reader.Value.Trim();
								break;
							case "reginfo":
								reginfo=reader.Value.Trim();
								break;
							case "regcode":
								// The regcode is checked once the reader is closed: validation
								// uses the reginfo read from the file, and SetRegistrationCode
								// saves to the file that the reader still holds.
								code=reader.Value;
								break;
							case "cplenterprefered":
								if(reader.Value.CompareTo("1")==0)
									cplenterprefered=true;
								else
									cplenterprefered=false;
								break;
							case "exportcsvencloser":
								exportcsvencloser=reader.Value.Trim();
								break;
							case "exportcsvseparator":
								exportcsvseparator=reader.Value.Trim();
								break;
						}
					}
					// Text nodes have an empty Name, so after a value the stored name is cleared
					// until the next start tag.
					elementname=reader.Name;
				}
				reader.Close();
				// With no regcode element in the file, the registration flag keeps its current
				// value.
				if(code!=null)
					ConfigManagerClass.SetRegistrationCode(code);
			}
			catch(Exception e)
			{  }
		}
	}
}
