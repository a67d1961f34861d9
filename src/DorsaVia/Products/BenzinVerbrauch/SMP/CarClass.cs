/*
 * Keeps one vehicle's data and its refuel entries, ordered newest first, with an optional
 * date-range view and summary statistics. Entries are added, edited or removed through index-based
 * methods. Each change re-sorts the full list and, while a start or end filter is on, rebuilds the
 * filtered list from it. RefuelTasks returns the filtered list when a filter flag is set and the
 * full list otherwise. Every statistic reads through RefuelTasks, so the totals cover only the
 * visible date range, and the index arguments to edit and remove refer to that same view.
 */
using System;
using System.Collections;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	public class CarClass
	{
		#region public properties
		public string name;
		public string sign;
		public float startkm;
		public string notes;
		public string created = null;

		/// <summary>
		/// Total costs for this vehicle, including servicings for example
		/// </summary>
		public float costs;

		/// <summary>
		/// Full list of RefuelTaskClass entries. SortRefuelTasks orders it newest date first, and
		/// the statistics rely on index 0 being the newest entry and the last index the oldest.
		/// </summary>
		private ArrayList refueltasks;
		/// <summary>
		/// Subset of refueltasks in the same order, rebuilt by FilterRefuelTasks. It stays null
		/// until the first filter call and is read only while a filter flag is set.
		/// </summary>
		private ArrayList filtered;
		/// <summary>
		/// Setting these flags directly does not rebuild filtered; the Set and Remove filter
		/// methods do.
		/// </summary>
		public bool isstartfiltered = false;
		public bool isendfiltered = false;

		/// <summary>
		/// Inclusive bounds, compared against each entry's parsed date.
		/// </summary>
		public DateTime filterstart;
		public DateTime filterend;
		#endregion
		#region constructors
		/// <summary>
		/// Stamps the creation time from the current clock; the other constructor takes it as
		/// given, e.g. when loading.
		/// </summary>
		public CarClass(string name, string sign, float startkm, string notes)
		{
			this.name = name;
			this.sign = sign;
			this.startkm = startkm;
			this.notes = notes;
			this.created = DateTime.Now.ToString();
			this.refueltasks = new ArrayList();
		}
		public CarClass(string name, string sign, float startkm, string notes, string created)
		{
			this.name = name;
			this.sign = sign;
			this.startkm = startkm;
			this.notes = notes;
			this.created = created;
			this.refueltasks = new ArrayList();
		}
		#endregion
		#region RefuelTasks methods
		/// <summary>
		/// rtid indexes the list RefuelTasks returns. An index out of range makes the lookup throw,
		/// the exception is swallowed, and nothing changes. The cpl value is stored in the entry's
		/// costs field, which the cost statistics treat as price per litre.
		/// </summary>
		public void EditRefuelTask(int rtid, float km, float liters, float cpl, string date, string notes, bool full)
		{
			RefuelTaskClass rt = null;
			try
			{
				// Under a filter the entry is taken from the filtered view and then matched in the
				// full list by CompareTo. Setting i to Count ends the loop at the first match.
				if (this.isstartfiltered || this.isendfiltered)
				{
					rt = (RefuelTaskClass)RefuelTasks[rtid];
					for (int i = 0; i < this.refueltasks.Count; i++)
					{
						if (((RefuelTaskClass)this.refueltasks[i]).CompareTo(rt) == 0)
						{
							rt = (RefuelTaskClass)this.refueltasks[i];
							i = this.refueltasks.Count;
						}
					}
				}
				else
				{
					rt = (RefuelTaskClass)this.refueltasks[rtid];
				}
			}
			catch (Exception)
			{
			}
			if (rt != null)
			{
				rt.km = km;
				rt.liters = liters;
				rt.full = full;
				rt.date = date;
				rt.costs = cpl;
				rt.notes = notes;
				// An edited date or km can move the entry, so the full list is re-sorted first and
				// the filtered view is then rebuilt from the new order.
				this.SortRefuelTasks();
				if (this.isstartfiltered || this.isendfiltered) this.FilterRefuelTasks();
			}
		}
		/// <summary>
		/// Same as the overload above, but leaves the entry's notes unchanged.
		/// </summary>
		public void EditRefuelTask(int rtid, float km, float liters, float cpl, string date, bool full)
		{
			RefuelTaskClass rt = null;
			try
			{
				if (this.isstartfiltered || this.isendfiltered)
				{
					rt = (RefuelTaskClass)RefuelTasks[rtid];
					for (int i = 0; i < this.refueltasks.Count; i++)
					{
						if (((RefuelTaskClass)this.refueltasks[i]).CompareTo(rt) == 0)
						{
							rt = (RefuelTaskClass)this.refueltasks[i];
							i = this.refueltasks.Count;
						}
					}
				}
				else
				{
					rt = (RefuelTaskClass)this.refueltasks[rtid];
				}
			}
			catch (Exception)
			{
			}
			if (rt != null)
			{
				rt.km = km;
				rt.liters = liters;
				rt.full = full;
				rt.date = date;
				rt.costs = cpl;
				this.SortRefuelTasks();
				if (this.isstartfiltered || this.isendfiltered) this.FilterRefuelTasks();
			}
		}
		/// <summary>
		/// Out-of-range indexes are swallowed as in EditRefuelTask. Without a filter, rtid is the
		/// position in the full list.
		/// </summary>
		public void RemoveRefuelTask(int rtid)
		{
			try
			{
				if (this.isstartfiltered || this.isendfiltered)
				{
					// rtid refers to the filtered view. The entry is removed from the full list,
					// and the filtered view is rebuilt from it.
					RefuelTaskClass rt = (RefuelTaskClass)RefuelTasks[rtid];
					for (int i = 0; i < this.refueltasks.Count; i++)
					{
						if (((RefuelTaskClass)this.refueltasks[i]).CompareTo(rt) == 0)
						{
							this.refueltasks.RemoveAt(i);
							i = this.refueltasks.Count;
						}
					}
					this.FilterRefuelTasks();
				}
				else
				{
					this.refueltasks.RemoveAt(rtid);
				}
			}
			catch (Exception)
			{
			}

		}
		/// <summary>
		/// Because the list is sorted newest first, the earliest date is at the last index of the
		/// current view. An empty view yields the current time.
		/// </summary>
		public DateTime GetFirstRefuelDate()
		{
			if (this.RefuelTasks.Count > 0) return DateTime.Parse(((RefuelTaskClass)this.RefuelTasks[this.RefuelTasks.Count - 1]).date);
			else return DateTime.Now;
		}
		/// <summary>
		/// The newest entry sits at index 0 of the current view.
		/// </summary>
		public DateTime GetLastRefuelDate()
		{
			if (this.RefuelTasks.Count > 0) return DateTime.Parse(((RefuelTaskClass)this.RefuelTasks[0]).date);
			else return DateTime.Now;
		}
		public void SetStartFilter(DateTime dt)
		{
			this.isstartfiltered = true;
			this.filterstart = dt;
			this.FilterRefuelTasks();
		}
		public void RemoveStartFilter()
		{
			this.isstartfiltered = false;
			this.FilterRefuelTasks();
		}
		public void SetEndFilter(DateTime dt)
		{
			this.isendfiltered = true;
			this.filterend = dt;
			this.FilterRefuelTasks();
		}
		public void RemoveEndFilter()
		{
			this.isendfiltered = false;
			this.FilterRefuelTasks();
		}
		/// <summary>
		/// Unlike the other filter methods, this does not rebuild filtered. None is needed, since
		/// RefuelTasks returns the full list once both flags are false.
		/// </summary>
		public void RemoveAllFilter()
		{
			this.isstartfiltered = false;
			this.isendfiltered = false;
		}

		/// <summary>
		/// Filter RefuelTasks (startfilter, endfilter)
		/// </summary>
		private void FilterRefuelTasks()
		{
			// An entry dated exactly at filterstart or filterend is kept. The end is compared as a
			// full timestamp, so an end at midnight excludes later times on that day. Kept entries
			// stay in the full list's order.
			this.filtered = new ArrayList();
			RefuelTaskClass rt;
			DateTime parsed;
			for (int i = 0; i < this.refueltasks.Count; i++)
			{
				rt = (RefuelTaskClass)this.refueltasks[i];
				parsed = DateTime.Parse(rt.date);

				// With neither flag set, filtered ends up empty; RefuelTasks then ignores it.
				if (this.isstartfiltered && this.isendfiltered)
				{
					if (DateTime.Compare(parsed, this.filterstart) >= 0 && DateTime.Compare(parsed, this.filterend) <= 0)
						this.filtered.Add(rt);
				}
				else if (this.isstartfiltered && !this.isendfiltered)
				{
					if (DateTime.Compare(parsed, this.filterstart) >= 0)
						this.filtered.Add(rt);
				}
				else if (this.isendfiltered)
				{
					if (DateTime.Compare(parsed, this.filterend) <= 0)
						this.filtered.Add(rt);
				}
			}
		}

		/// <summary>
		/// Get filtered RefuelTasks (startdate, enddate)
		/// </summary>
		public ArrayList RefuelTasks
		{
			get
			{
				// Returns the list object itself, not a copy. Callers see later in-place changes,
				// but not the new list that SortRefuelTasks swaps in.
				if (!this.isstartfiltered && !this.isendfiltered) return this.refueltasks;
				else return this.filtered;
			}
		}
		/// <summary>
		/// Get unfiltered RefuelTasks
		/// </summary>
		public ArrayList UnfilteredRefuelTasks
		{
			get
			{
				return this.refueltasks;
			}
		}
		/// <summary>
		/// Gets all possible years of this car's refueltasks.
		/// </summary>
		public int[] GetRefuelTaskYears()
		{
			// Collects each distinct year of the full list, ignoring filters, in order of first
			// appearance. On a sorted list that is newest first: dates in 2021, 2021 and 2020 give
			// [2021, 2020].
			ArrayList al = new ArrayList();

			RefuelTaskClass rt;
			DateTime curr;
			bool foundyear = false;
			for (int i = 0; i < this.refueltasks.Count; i++)
			{
				rt = (RefuelTaskClass)this.refueltasks[i];
				curr = DateTime.Parse(rt.date);
				foundyear = false;
				for (int x = 0; x < al.Count; x++)
				{
					if ((int)al[x] == curr.Year)
					{
						foundyear = true;
						x = al.Count;
					}
				}
				if (!foundyear) al.Add(curr.Year);
			}

			int[] erg = new int[al.Count];
			for (int i = 0; i < al.Count; i++) erg[i] = (int)al[i];

			return erg;
		}
		/// <summary>
		/// Gets all possible months of the given year in this car's refueltasks.
		/// </summary>
		public string[] GetRefuelTaskMonths(int year)
		{
			// Same scan restricted to the given year. Distinct month numbers are turned into text
			// by LanguageManagerClass.GetMonthText, in order of first appearance.
			ArrayList al = new ArrayList();

			RefuelTaskClass rt;
			DateTime curr;
			bool foundmonth = false;
			for (int i = 0; i < this.refueltasks.Count; i++)
			{
				rt = (RefuelTaskClass)this.refueltasks[i];
				curr = DateTime.Parse(rt.date);
				if (curr.Year == year)
				{
					foundmonth = false;
					for (int x = 0; x < al.Count; x++)
					{
						if ((int)al[x] == curr.Month)
						{
							foundmonth = true;
							x = al.Count;
						}
					}
					if (!foundmonth) al.Add(curr.Month);
				}
			}

			string[] erg = new string[al.Count];
			for (int i = 0; i < al.Count; i++) erg[i] = LanguageManagerClass.GetMonthText((int)al[i]);

			return erg;
		}
		/// <summary>
		/// add a refuel task with current date
		/// </summary>
		public void AddRefuelTask(float km, float liters, float costs, string notes, bool full)
		{
			// The date is the current time as a string, read back later by DateTime.Parse during
			// sorting and filtering.
			string currdate = DateTime.Now.ToString();
			this.refueltasks.Add(new RefuelTaskClass(currdate, km, liters, costs, notes, full));
			// While DataManagerClass.isloading is set, entries stay in insertion order until
			// SortRefuelTasks is called. Under a date filter the filtered view is rebuilt, so it
			// takes the new entry in.
			if (!DataManagerClass.isloading) this.SortRefuelTasks();
			if (this.isstartfiltered || this.isendfiltered) this.FilterRefuelTasks();
		}
		/// <summary>
		/// add a refuel task with current date (without notes)
		/// </summary>
		public void AddRefuelTask(float km, float liters, float costs, bool full)
		{
			string currdate = DateTime.Now.ToString();
			this.refueltasks.Add(new RefuelTaskClass(currdate, km, liters, costs, "", full));
			if (!DataManagerClass.isloading) this.SortRefuelTasks();
			if (this.isstartfiltered || this.isendfiltered) this.FilterRefuelTasks();
		}
		/// <summary>
		/// add a refuel task with given date (from loading)
		/// </summary>
		public void AddRefuelTask(string date, float km, float liters, float costs, string notes, bool full)
		{
			this.refueltasks.Add(new RefuelTaskClass(date, km, liters, costs, notes, full));
			if (!DataManagerClass.isloading) this.SortRefuelTasks();
			if (this.isstartfiltered || this.isendfiltered) this.FilterRefuelTasks();
		}
		#endregion
		#region other methods
		/// <summary>
		/// Get the actual kilometers of this car.
		/// </summary>
		public float GetActualKilometers()
		{
			// Returns the stored starting reading unchanged; no entry is consulted.
			return this.startkm;
		}
		/// <summary>
		/// Get the overall consumed kilometers of this car.
		/// </summary>
		public double GetOverallKM()
		{
			// The per-entry differences telescope, so the result is the newest km minus a base.
			// The base is 0 when startkm is 0, otherwise the oldest entry's km. Readings 100, 600
			// and 1100 (oldest to newest) give 1100 or 1000.
			double ret = 0;
			if (this.RefuelTasks.Count > 0)
			{
				double lastkm = ((RefuelTaskClass)this.RefuelTasks[this.RefuelTasks.Count - 1]).km;
				if (this.startkm == 0)
				{
					lastkm = 0;
					for (int i = this.RefuelTasks.Count - 1; i >= 0; i--)
					{
						ret += ((RefuelTaskClass)this.RefuelTasks[i]).km - lastkm;
						lastkm = ((RefuelTaskClass)this.RefuelTasks[i]).km;
					}
				}
				else
				{
					for (int i = this.RefuelTasks.Count - 2; i >= 0; i--)
					{
						ret += ((RefuelTaskClass)this.RefuelTasks[i]).km - lastkm;
						lastkm = ((RefuelTaskClass)this.RefuelTasks[i]).km;
					}
				}
			}
			// A zero total is returned as -1. This covers an empty view, or a single entry when
			// startkm is nonzero.
			if (ret == 0) ret = -1;
			return Math.Round(ret, 1);
		}
		/// <summary>
		/// Get the overall fuel volume of this car.
		/// </summary>
		public double GetOverallFuelCount()
		{
			double ret = 0;
			// When startkm is nonzero, the oldest entry (last index) is left out, matching
			// GetOverallKM, whose distance starts at that entry's km. Litres 40, 35 and 50 (newest
			// to oldest) give 75.
			if (this.startkm == 0)
			{
				for (int i = 0; i < this.RefuelTasks.Count; i++) ret += ((RefuelTaskClass)this.RefuelTasks[i]).liters;
			}
			else
			{
				for (int i = 0; i < this.RefuelTasks.Count - 1; i++) ret += ((RefuelTaskClass)this.RefuelTasks[i]).liters;
			}
			if (ret == 0) ret = -1;
			return Math.Round(ret, 2);
		}
		/// <summary>
		/// Get the overall fuel consumption of this car.
		/// </summary>
		public double GetOverallConsumption()
		{
			double ret = this.GetOverallFuelCount();
			// Gives litres per 100 km: 60 litres over 1000 km gives 6. When both totals are the -1
			// marker the quotient is 100, which the next line maps to 0.
			ret = ret * 100 / this.GetOverallKM();
			if (ret == 100) ret = 0;
			return Math.Round(ret, 2);
		}
		/// <summary>
		/// Get the overall costs for fuel of this car.
		/// </summary>
		public double GetOverallCosts()
		{
			double ret = 0;
			if (this.startkm == 0)
			{
				// costs holds the price per litre, so each entry adds price times litres: 40
				// litres at 1.5 adds 60. The oldest entry is skipped under the same rule as
				// GetOverallFuelCount.
				for (int i = 0; i < this.RefuelTasks.Count; i++) ret += ((RefuelTaskClass)this.RefuelTasks[i]).costs * ((RefuelTaskClass)this.RefuelTasks[i]).liters;
			}
			else
			{
				for (int i = 0; i < this.RefuelTasks.Count - 1; i++) ret += ((RefuelTaskClass)this.RefuelTasks[i]).costs * ((RefuelTaskClass)this.RefuelTasks[i]).liters;
			}

			if (ret == 0) ret = -1;
			return Math.Round(ret, 2);
		}
		/// <summary>
		/// Get the average fuel costs for one litre on this car.
		/// </summary>
		public double GetOverallCPL()
		{
			// Total cost over total litres, e.g. 60 / 40 = 1.5.
			double ret = this.GetOverallCosts() / this.GetOverallFuelCount();
			return Math.Round(ret, 3);
		}
		/// <summary>
		/// Sort the RefuelTasks descending by Refueltask-Date (and km on equal dates).
		/// </summary>
		public void SortRefuelTasks()
		{
			// Insertion sort into a new list. Each entry goes before the first one with an older
			// date, or with the same date and a smaller km; otherwise it is appended. Entries with
			// equal date and km keep insertion order. On the same date, km 500 added before km 700
			// ends up after it.
			ArrayList newlist = new ArrayList();

			for (int i = 0; i < this.refueltasks.Count; i++)
			{
				RefuelTaskClass add = (RefuelTaskClass)this.refueltasks[i];
				DateTime tosort = DateTime.Parse(add.date);
				if (newlist.Count == 0)
				{
					newlist.Add(add);
				}
				else
				{
					RefuelTaskClass curr = null;
					bool isinserted = false;
					for (int x = 0; x < newlist.Count; x++)
					{
						curr = (RefuelTaskClass)newlist[x];
						DateTime sorted = DateTime.Parse(curr.date);
						int diff = DateTime.Compare(tosort, sorted);
						if (diff > 0)
						{
							newlist.Insert(x, add);
							isinserted = true;
							x = newlist.Count;
						}
						if (diff == 0)
						{
							if (add.km > curr.km)
							{
								newlist.Insert(x, add);
								isinserted = true;
								x = newlist.Count;
							}
						}
					}
					if (!isinserted) newlist.Add(add);
				}
			}
			// The field now points to a new list and filtered is not touched, so callers under a
			// filter rebuild it afterwards, as Add and Edit do.
			this.refueltasks = newlist;
		}
		#endregion
	}
}
