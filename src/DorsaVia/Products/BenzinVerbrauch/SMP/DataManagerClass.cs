/*
 * Holds the vehicles and their refuel records in one static list and keeps them in a text file,
 * one record per line, with single-quoted fields split by semicolons. SaveAllData writes a header
 * line, then for each car a CAR line, its REFUELTASK lines and any filter lines; LoadAllData
 * rebuilds the list from such a file. Both act only when ConfigManagerClass reports a registered
 * copy. BackupAllData and RestoreAllData reuse them by swapping homepath and dbfile around the
 * call. The other methods look cars up by name and hand the work to CarClass, and ExportToCSVData
 * writes one car's refuels with the separators from ConfigManagerClass. RefuelTaskClass holds one
 * refuel. LoadAllData must run first, because it is the only code here that creates the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using OpenNETCF;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	/// <summary>
	/// Summary description for DataManager.
	/// </summary>
	public class DataManagerClass
	{
		/// <summary>
		/// Stays null until LoadAllData runs, and every method that reads it throws before then.
		/// </summary>
		private static ArrayList cars=null;
		 
		/// <summary>
		/// The normal data location is the Personal folder from OpenNETCF, ending in a backslash.
		/// </summary>
		public static string homepath=OpenNETCF.EnvironmentEx.GetFolderPath(OpenNETCF.EnvironmentEx.SpecialFolder.Personal)+"\\";
		
		/// <summary>
		/// Directory of the executable; together with olddbfile it names the file that LoadAllData
		/// falls back to.
		/// </summary>
		private static string oldhomepath=System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName)+"\\";

		private static string olddbfile="BenzinVerbrauch.db";
		private static string dbfile="BenzinVerbrauchDB.dbM";
      
      /// <summary>
      /// While this is true, SaveAllData writes nothing. LoadAllData sets it for the length of a
      /// load.
      /// </summary>
      public static bool isloading=false;
		
      public DataManagerClass()
		{  }

		public static string[] GetDayValueStrings()
		{
			string[] str=new string[31];
			for(int i=1;i<=31;i++)
				str[i-1]=""+i;
			return str;
		}

		public static string[] GetMonthValueStrings()
		{
			string[] str=new string[12];
			for(int i=1;i<=12;i++)
				str[i-1]=""+i;
			return str;
		}

		public static string[] GetYearValueStrings()
		{
			// For a current year Y this gives Y down to Y-4, newest first.
			int year=DateTime.Now.Year;
			string[] str=new string[5];
			for(int i=0;i<5;i++)
				str[i]=""+(year-i);
			return str;
		}

		public static string GetFloatPointCharacter()
		{
			// Formats 1.1 in the current culture. If the result holds a dot, the culture uses a
			// dot; otherwise a comma is assumed.
			string formatted=1.1.ToString("0.0");
			if(formatted.IndexOf(".")>=0)
				return ".";
			return ",";
		}

		public static float parseFloatValue(string val)
		{
			val=val.Trim();
			// Either separator is turned into the culture's own, so "3,5" parses as 3.5 under a
			// dot culture, and "3.5" parses the same way under a comma culture.
			string formatted=1.1.ToString("0.0");
			if(formatted.IndexOf(".")>=0)
				val=val.Replace(",",".");
			else
				val=val.Replace(".",",");

			// Any parse failure is rethrown as a FormatException.
			try
			{
				return float.Parse(val);
			}
			catch(Exception e)
			{ throw new FormatException(); }
		}


		public static bool BackupAllData(string tofile)
		{
			string oldhpath=homepath;
			string olddbfile=dbfile;
			// With homepath empty, the given file name becomes the whole path for SaveAllData, and
			// both fields are put back afterwards. An unregistered copy writes nothing and still
			// returns true.
			homepath="";
			dbfile=tofile;

			bool b=DataManagerClass.SaveAllData();

			homepath=oldhpath;
			dbfile=olddbfile;

			return b;
		}

		/// <summary>
		/// Loads from the given path, then restores the normal location and saves at once, so the
		/// restored records replace the normal data file. The save runs only when the load
		/// succeeded; a failed load puts back the vehicles that were there before.
		/// </summary>
		public static bool RestoreAllData(string fromfile)
		{
			string oldhpath=homepath;
			string olddbfile=dbfile;
			// The current list is kept because LoadAllData replaces cars with a new list first; a
			// failed load puts it back.
			ArrayList oldcars=cars;
			homepath="";
			dbfile=fromfile;

			bool b=DataManagerClass.LoadAllData();
			
			homepath=oldhpath;
			dbfile=olddbfile;

			// With the fields restored, the save writes to the normal data file. The save's own
			// result does not affect the return value.
			if(b) DataManagerClass.SaveAllData();
			else cars=oldcars;

			return b;
		}

		public static bool SaveAllData()
		{
         // An unregistered copy skips writing and reports success.
         if(ConfigManagerClass.IsRegistered)
         {
            string txt="";
            System.IO.StreamWriter stream=null;
            // On any failure the stream is closed if it was open and the method returns false, so
            // the file may be left partly written.
            try
            {
               // During a load the save is skipped but still reports true.
               if(!isloading)
               {   
                  stream=new System.IO.StreamWriter(homepath+dbfile);
                  // Header line; LoadAllData checks only its first field.
                  txt="'DorsaVia BenzinVerbrauch';'1';'9'";
                  stream.WriteLine(txt);
                  for(int i=0;i<cars.Count;i++)
                  {
                     CarClass cc=(CarClass)cars[i];
                     // Each field passes through PrepareForSave, so a name like My;Car is stored
                     // as My<simicolon>Car. Numbers use the current culture's ToString and are
                     // read back through parseFloatValue.
                     txt="'CAR';'"+PrepareForSave(cc.name)+"';'"+PrepareForSave(cc.sign)
                        +"';'"+PrepareForSave(cc.startkm.ToString())+"';'"
                        +PrepareForSave(cc.notes)+"';'"
                        +PrepareForSave(cc.created)+"'";
                     stream.WriteLine(txt);
                     // Writes every refuel from UnfilteredRefuelTasks, so records outside a date
                     // filter are kept. Each line repeats the car name so the load can attach it
                     // to that car; the full flag becomes '1' or '0'.
                     for(int j=0;j<cc.UnfilteredRefuelTasks.Count;j++)
                     {
                        RefuelTaskClass rt=(RefuelTaskClass)cc.UnfilteredRefuelTasks[j];
                        txt="'REFUELTASK';'"+PrepareForSave(cc.name)+"';'"+
                           PrepareForSave(rt.date)+"';'"+
                           PrepareForSave(rt.km.ToString())+"';'"
                           +PrepareForSave(rt.liters.ToString())+"';'"
                           +PrepareForSave(rt.costs.ToString())+"';'";
                        if(rt.full) txt+="1';'";
                        else txt+="0';'";
                        txt+=PrepareForSave(rt.notes)+"'";
                        stream.WriteLine(txt);
                     }

                     // Filter lines are written after the car's refuel lines, so the car exists when
                     // they are loaded.
                     if(cc.isstartfiltered==true)
                     {
                        // The short date uses the current culture, and LoadAllData reads it back
                        // with DateTime.Parse.
                        txt="'CARSTARTFILTER';'"+PrepareForSave(cc.name)+"';'"+cc.filterstart.ToShortDateString()+"'";
                        stream.WriteLine(txt);
                     }
                     if(cc.isendfiltered==true)
                     {
                        txt="'CARENDFILTER';'"+PrepareForSave(cc.name)+"';'"+cc.filterend.ToShortDateString()+"'";
                        stream.WriteLine(txt);
                     }
                  }
                  stream.Close();               
               }
            }
            catch(Exception e)
            { try { if(stream!=null) stream.Close(); } catch(Exception) {} return false; }
         }
         return true;
		}

		public static string PrepareForSave(string str)
		{
			// Line breaks, quotes and semicolons are replaced with tags, so a field never holds a
			// character that splits lines or fields; PrepareFromLoad undoes each replacement. For
			// example, O'Neil becomes O<highcomma>Neil.
			str=str.Replace("\n","<n>");
			str=str.Replace("\r","<r>");
			str=str.Replace("'","<highcomma>");
			str=str.Replace(";","<simicolon>");
			return str;
		}

		public static string PrepareFromLoad(string str)
		{
			str=str.Replace("<n>","\n");
			str=str.Replace("<r>","\r");
			str=str.Replace("<highcomma>","'");
			str=str.Replace("<simicolon>",";");
			return str;
		}

		public static bool LoadAllData()
		{
			// The list is replaced even when the copy is not registered, so an unregistered copy
			// starts with no cars and the method returns true.
			cars=new ArrayList();
         if(ConfigManagerClass.IsRegistered)
         {
            isloading=true;
            bool valid=false;
            // Only a first maximum for the progress bar; it is replaced by the file length once
            // the file opens.
            long size=300;
            LoadingSplashForm lsf=new LoadingSplashForm();
            lsf.progressbar.Minimum=0;
            int actualsize=0;
            System.IO.StreamReader sr=null;
            try
            {
               try
               {
                  // The file is opened only to learn its length in bytes for the progress bar.
                  System.IO.Stream f=new System.IO.FileStream(homepath+dbfile,FileMode.Open);
                  size=f.Length;
                  f.Close();
               }
               catch(Exception e) { if(dbfile.CompareTo(oldhomepath+olddbfile)!=0) { lsf.Dispose(); return RestoreAllData(oldhomepath+olddbfile); } }

               lsf.progressbar.Maximum=(int)size;
						
               sr=new System.IO.StreamReader(homepath+dbfile);
               string sep=";";
               string[] cols=null;
               string txt=sr.ReadLine();
               if(txt!=null)
               {
                  cols=txt.Split(sep.ToCharArray());
                  // Only the first header field is compared; the version fields are not checked.
                  if(cols[0].Trim('\'').CompareTo("DorsaVia BenzinVerbrauch")==0)
                     valid=true;
                  else
                  {
                     sr.Close();
                     lsf.Dispose();
                     isloading=false;
                     // A file with a wrong header falls back to the legacy file in the same way as
                     // a file that can't be opened.
                     if(dbfile.CompareTo(oldhomepath+olddbfile)!=0)
                        return RestoreAllData(oldhomepath+olddbfile);
                     return false;
                  }
               }
               else
               {
                  sr.Close();
                  lsf.Dispose();
                  isloading=false;
                  // A file with no lines at all also falls back to the legacy file.
                  if(dbfile.CompareTo(oldhomepath+olddbfile)!=0) return RestoreAllData(oldhomepath+olddbfile);
                  return false;
               }
               lsf.Show();
               lsf.Refresh();
               while( (txt=sr.ReadLine()) !=null)
               {
                  // Progress counts the characters of each line without its line break, so it
                  // stays behind the byte length; the check keeps Value below Maximum.
                  actualsize+=txt.Length;
                  if(actualsize<lsf.progressbar.Maximum) {
                     lsf.progressbar.Value=actualsize;
                     lsf.progressbar.Update();
                  }
                  // Splitting on ';' works because escaped fields never contain one, and
                  // Trim('\'') strips the quotes around each field. Lines whose first field is
                  // unknown are ignored.
                  cols=txt.Split(sep.ToCharArray());
                  switch (cols[0].Trim('\''))
                  {
                     case "CAR":
                        string name=PrepareFromLoad(cols[1].Trim('\''));
                        string sign=PrepareFromLoad(cols[2].Trim('\''));
                        string km=PrepareFromLoad(cols[3].Trim('\''));
                        string notes=PrepareFromLoad(cols[4].Trim('\''));
                        string created=PrepareFromLoad(cols[5].Trim('\''));
                        // AddCar ignores a name that is already loaded, so of two CAR lines with
                        // the same name only the first counts.
                        DataManagerClass.AddCar(name,sign,DataManagerClass.parseFloatValue(km),notes,created);
                        break;
                     case "CARSTARTFILTER":
                        string fname=PrepareFromLoad(cols[1].Trim('\''));
                        string date=PrepareFromLoad(cols[2].Trim('\''));
                        // A filter line whose car was not loaded is dropped.
                        CarClass ccf=DataManagerClass.GetCarClass(fname);
                        if(ccf!=null)
                           ccf.SetStartFilter(DateTime.Parse(date));
                        break;
                     case "CARENDFILTER":
                        string fname2=PrepareFromLoad(cols[1].Trim('\''));
                        string date2=PrepareFromLoad(cols[2].Trim('\''));
                        CarClass ccf2=DataManagerClass.GetCarClass(fname2);
                        if(ccf2!=null)
                           ccf2.SetEndFilter(DateTime.Parse(date2));
                        break;
                     case "REFUELTASK":
                        string rfname=PrepareFromLoad(cols[1].Trim('\''));
                        string date3=PrepareFromLoad(cols[2].Trim('\''));
                        string rkm=PrepareFromLoad(cols[3].Trim('\''));
                        string rliters=PrepareFromLoad(cols[4].Trim('\''));
                        string rcosts=PrepareFromLoad(cols[5].Trim('\''));
                        string rfull=PrepareFromLoad(cols[6].Trim('\''));
                        string rnotes="";
                        // Refuel lines without a notes column still load, with empty notes.
                        try
                        {
                           rnotes=PrepareFromLoad(cols[7].Trim('\''));
                        }
                        catch(Exception ee)
                        {}

                        bool bfull=false;
                        // Only an exact "1" marks a full refill.
                        if(rfull.CompareTo("1")==0) bfull=true;
						
                        // A refuel that names an unknown car is dropped by AddRefuelTask. A number
                        // that fails to parse throws a FormatException, which ends the whole load
                        // through the outer catch.
                        DataManagerClass.AddRefuelTask(rfname,date3,DataManagerClass.parseFloatValue(rkm)
                           ,DataManagerClass.parseFloatValue(rliters),DataManagerClass.parseFloatValue(rcosts),
                           rnotes,bfull);
                        break;
                  }
               }
               sr.Close();
               lsf.Dispose();
            }
            catch(Exception ee)
            {
               // After a failure the method returns false, but cars keeps the records added before
               // the failing line.
               if(sr!=null) sr.Close();
               isloading=false;
               lsf.Dispose();
               valid=false;
            }
            isloading=false;
            return valid;
         }
         return true;
		}
		
		public static int GetNumberOfCars()
      { return cars.Count; }
		
		public static void AddRefuelTask(string carname, string date,float km, float liters, float costs, string notes, bool full)
		{
			CarClass cc=DataManagerClass.GetCarClass(carname);
			if(cc!=null)
				cc.AddRefuelTask(date, km,liters,costs,notes,full);
		}

		public static void AddRefuelTask(string carname, string date,float km, float liters, float costs, bool full)
		{
			CarClass cc=DataManagerClass.GetCarClass(carname);
			if(cc!=null)
				cc.AddRefuelTask(date, km,liters,costs,"",full);
		}

		/// <summary>
		/// Searches the list in order with String.CompareTo and returns the first car whose name
		/// matches, or null if none does.
		/// </summary>
		public static CarClass GetCarClass(string name)
		{
			for(int i=0;i<cars.Count;i++)
				if( ((CarClass)cars[i]).name.CompareTo(name) ==0)
					return (CarClass)cars[i];
			return null;
		}
		
		public static void AddCar(string name,string sign, float km, string notes)
		{
			CarClass cc=DataManagerClass.GetCarClass(name);
			// If the name is already in the list, AddCar does nothing.
			if(cc==null)
				cars.Add(new CarClass(name,sign,km,notes));
		}

		public static void AddCar(string name,string sign,float km, string notes, string created)
		{
			CarClass cc=DataManagerClass.GetCarClass(name);
			if(cc==null)
				cars.Add(new CarClass(name,sign,km,notes,created));
		}

		public static void EditCar(string car, string name, string sign, string notes,float km)
		{
			CarClass cc=DataManagerClass.GetCarClass(car);
			if(cc!=null)
			{
				// The name is the key for every lookup, so after a rename all later calls must use
				// the new name.
				cc.name=name;
				cc.sign=sign;
				cc.notes=notes;
				cc.startkm=km;
			}
		}

      public static void RemoveCar(string carname)
      {
         for(int i=0;i<cars.Count;i++)
            if( ((CarClass)cars[i]).name.CompareTo(carname)==0)
            {
               cars.RemoveAt(i);
               // Setting i to Count ends the loop after the first match, so only one car is
               // removed.
               i=cars.Count;
            }
      }
		
		public static string [] GetCars()
		{
			string [] str=new string[cars.Count];
			for(int i=0;i<cars.Count;i++)
				str[i]=((CarClass)cars[i]).name;
			// The names come back sorted, so their order need not match the order of cars.
			Array.Sort(str);
			return str;
		}

		public static int GetNumberOfRefuelTasks(string car)
		{
			// This and the wrappers below call straight through GetCarClass, so an unknown name
			// throws a NullReferenceException.
			return DataManagerClass.GetCarClass(car).RefuelTasks.Count;
		}

		public static float GetActualOdometerValue(string car)
		{
			return DataManagerClass.GetCarClass(car).startkm;
		}

		public static double GetOverallCosts(string car)
		{
			return DataManagerClass.GetCarClass(car).GetOverallCosts();
		}

		public static ArrayList GetRefuelTasks(string car)
		{
			return DataManagerClass.GetCarClass(car).RefuelTasks;
		}

		public static double GetOverallConsumption(string car)
		{
			return DataManagerClass.GetCarClass(car).GetOverallConsumption();
		}

		public static double GetOverallKM(string car)
		{
			return DataManagerClass.GetCarClass(car).GetOverallKM();
		}

		public static double GetOverallFuelCount(string car)
		{
			return DataManagerClass.GetCarClass(car).GetOverallFuelCount();
		}

		public static double GetOverallCPL(string car)
		{
			return DataManagerClass.GetCarClass(car).GetOverallCPL();
		}

		public static RefuelTaskClass GetRefuelTask(string car, int rtid)
		{
			// rtid is an index into RefuelTasks, the same list that GetRefuelTasks returns.
			return (RefuelTaskClass)DataManagerClass.GetCarClass(car).RefuelTasks[rtid];
		}

		public static void EditRefuelTask(string car, int rtid, float km, float liters, float cpl, string date, string notes, bool full)
		{
			CarClass cc=DataManagerClass.GetCarClass(car);
			if(cc!=null)
				cc.EditRefuelTask(rtid,km,liters,cpl,date,notes, full);
		}

		public static void EditRefuelTask(string car, int rtid, float km, float liters, float cpl, string date, bool full)
		{
			CarClass cc=DataManagerClass.GetCarClass(car);
			if(cc!=null)
				cc.EditRefuelTask(rtid,km,liters,cpl,date, full);
		}

		public static void RemoveRefuelTask(string car, int rtid)
		{
			 DataManagerClass.GetCarClass(car).RemoveRefuelTask(rtid);
		}

		public static int[] GetRefuelTaskYears(string car)
		{
			 return DataManagerClass.GetCarClass(car).GetRefuelTaskYears();
		}

		public static string [] GetRefuelTaskMonths(string car, int year)
		{
			return DataManagerClass.GetCarClass(car).GetRefuelTaskMonths(year);
		}

		public static bool ExportToCSVData(string car,string tofile)
		{
			bool b=false;
			try
			{
				// The file is created before the car lookup, so for an unknown car it stays empty
				// and the method still returns true.
				System.IO.StreamWriter stream=new System.IO.StreamWriter(tofile);
				CarClass cc=DataManagerClass.GetCarClass(car);
				if(cc!=null)
				{
					// Header row: each title is wrapped in the encloser and followed by the
					// separator, except the last one.
					string text=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Date")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Tachometervalue")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Fuel amount")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Route length")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Costs /")+" "+ConfigManagerClass.fuelunit+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Overallcosts")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Consumption")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("full refill?")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
					text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Notes")+ConfigManagerClass.exportcsvencloser;
					stream.WriteLine(text);
					text="";
					RefuelTaskClass rtc=null;
					for(int i=0;i<cc.RefuelTasks.Count;i++)
					{
						rtc=(RefuelTaskClass)cc.RefuelTasks[i];
						bool bfull=rtc.full;
						float rkm=rtc.km;
						float driven=0;
						// Entry i+1 is taken as the earlier refuel. The distance driven is the
						// odometer difference to it, or to startkm for the last entry; for
						// example, 1500 after 1000 gives 500.
						if(i<cc.RefuelTasks.Count-1)
							driven=rkm-((RefuelTaskClass)cc.RefuelTasks[i+1]).km;
						else
							driven=rkm-cc.startkm;

						text+=ConfigManagerClass.exportcsvencloser+rtc.date+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						text+=ConfigManagerClass.exportcsvencloser+rtc.km+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						text+=ConfigManagerClass.exportcsvencloser+rtc.liters+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						text+=ConfigManagerClass.exportcsvencloser+driven+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						text+=ConfigManagerClass.exportcsvencloser+rtc.costs+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						// costs is a price per fuel unit, so liters times costs, rounded to two
						// places, gives the total: 40 × 1.45 = 58.
						text+=ConfigManagerClass.exportcsvencloser+System.Math.Round((rtc.liters*rtc.costs),2)+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;

						// Consumption per 100 route units is written only when both this refuel
						// and the earlier one were full: 40 liters over 500 gives 100*40/500 =
						// 8.0. The last entry always gets an empty cell.
						if(i<cc.RefuelTasks.Count-1)
							if( ((RefuelTaskClass)cc.RefuelTasks[i+1]).full && bfull!=false)
							{
								double consmptn=System.Math.Round( (100.0f*rtc.liters/driven),1);
								text+=ConfigManagerClass.exportcsvencloser+consmptn+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
							}
							else
								text+=ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						else
							text+=ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;

						if(rtc.full)
							text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("Yes")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						else
							text+=ConfigManagerClass.exportcsvencloser+LanguageManagerClass.GetText("No")+ConfigManagerClass.exportcsvencloser+ConfigManagerClass.exportcsvseparator;
						text+=ConfigManagerClass.exportcsvencloser+rtc.notes+ConfigManagerClass.exportcsvencloser;

						stream.WriteLine(text);
						text="";
					}
				}
				stream.Close();
				b=true;
			}
			catch(Exception e) {}
			return b;
		}
	}


	/// <summary>
	/// One refuel: the date as text, the odometer reading, the fuel amount, the price per unit, the
	/// full-refill flag and notes.
	/// </summary>
	public class RefuelTaskClass
	{
      public string date;
      public float km;
      public float liters;
      public float costs;
      public bool full;
      public string notes;

      public RefuelTaskClass (string date, float km, float liters, float costs, string notes, bool full)
      {
         this.date=date;
         this.km=km;
         this.liters=liters;
         this.costs=costs;
         this.full=full;
         this.notes=notes;
      }

      /// <summary>
      /// Returns 0 when date, km, liters, costs and full all match, ignoring notes, and -1
      /// otherwise. It never returns a positive value, so it works as an equality test, not as an
      /// ordering.
      /// </summary>
      public int CompareTo(RefuelTaskClass rtc)
      {
         int rst=-1;
         if(date.CompareTo(rtc.date)==0 && km==rtc.km && liters==rtc.liters && costs==rtc.costs 
               && full==rtc.full)
            rst=0;
         return rst;
      }
   }

   
}
