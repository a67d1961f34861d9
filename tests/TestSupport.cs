using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

// The program keeps its state in static classes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean program state: English texts, default settings, no data, and
/// the data and config files pointed at a folder of its own. The program stays unregistered
/// unless a test calls Register(), and is unregistered again afterwards.
/// </summary>
public abstract class AppTest : IDisposable
{
	protected readonly string dir = Path.Combine(Path.GetTempPath(), "bvtest-" + Guid.NewGuid().ToString("N"));

	protected AppTest()
	{
		Directory.CreateDirectory(dir);
		System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		LanguageManagerClass.LoadLocalizations();
		DataManagerClass.homepath = dir + "/";
		typeof(ConfigManagerClass).GetField("homepath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, dir + "/");
		DefaultConfig();
		SetRegistered(false);
		DataManagerClass.LoadAllData();
	}

	/// <summary>The settings as a fresh start has them, before the config file is read.</summary>
	protected static void DefaultConfig()
	{
		ConfigManagerClass.lang = "EN";
		ConfigManagerClass.currency = "EUR";
		ConfigManagerClass.fuelunit = "Liter";
		ConfigManagerClass.routeunit = "km";
		ConfigManagerClass.reginfo = "-";
		ConfigManagerClass.regcode = "-";
	}

	public void Dispose()
	{
		foreach (Timer t in scripts) t.Dispose();
		scripts.Clear();
		// Takes the quit message of an Application.Exit off the queue, so the next test's
		// dialogs run their loops.
		Application.DoEvents();
		SetRegistered(false);
		Directory.Delete(dir, true);
	}

	/// <summary>Puts the program into the registered state, by its private flag alone.</summary>
	protected static void Register()
	{
		SetRegistered(true);
	}

	static void SetRegistered(bool value)
	{
		typeof(ConfigManagerClass).GetField("isregistered", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
	}

	/// <summary>The main form as Main builds it, with the unregistered notice answered.</summary>
	protected static BenzinVerbrauchSMP MainForm()
	{
		if (!ConfigManagerClass.IsRegistered) Script(f => f.DialogResult = DialogResult.OK);
		return new BenzinVerbrauchSMP();
	}

	protected static T Get<T>(object o, string field)
	{
		return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	protected static void Click(object form, string menuItem)
	{
		Get<MenuItem>(form, menuItem).PerformClick();
	}

	protected static void Type(object form, string control, string text)
	{
		Get<Control>(form, control).Text = text;
	}

	/// <summary>
	/// Answers the message box of the next step with the given result, and notes its caption
	/// and text in shown.
	/// </summary>
	protected static Action<Form> Box(DialogResult result, List<string> shown)
	{
		return f =>
		{
			shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
			f.DialogResult = result;
		};
	}

	/// <summary>
	/// Starts a WinForms timer that hands each form shown from now on, in turn, to the next
	/// step. A step that is still waiting after ten seconds closes the open dialogs, so that a
	/// missing or extra dialog fails the test instead of hanging it. The timer ends with the
	/// test at the latest.
	/// </summary>
	protected static Timer Script(params Action<Form>[] steps)
	{
		List<Form> handled = new List<Form>();
		foreach (Form f in Application.OpenForms) handled.Add(f);
		int next = 0;
		DateTime deadline = DateTime.Now.AddSeconds(10);
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += (s, e) =>
		{
			if (DateTime.Now > deadline)
			{
				timer.Stop();
				foreach (Form f in new List<Form>(OpenForms())) if (f.Modal) f.DialogResult = DialogResult.Cancel;
				return;
			}
			foreach (Form f in OpenForms())
			{
				if (!f.Visible || handled.Contains(f)) continue;
				handled.Add(f);
				deadline = DateTime.Now.AddSeconds(10);
				if (++next == steps.Length) timer.Stop();
				steps[next - 1](f);
				return;
			}
		};
		timer.Start();
		scripts.Add(timer);
		return timer;
	}

	static readonly List<Timer> scripts = new List<Timer>();

	/// <summary>Shows form modally, runs act on it once it is up, then closes it.</summary>
	protected static void WhileShown(Form form, Action act)
	{
		Script(f =>
		{
			act();
			f.Close();
		});
		form.ShowDialog();
	}

	static List<Form> OpenForms()
	{
		List<Form> forms = new List<Form>();
		foreach (Form f in Application.OpenForms) forms.Add(f);
		return forms;
	}

	/// <summary>A car with fuel-ups, each made by F.</summary>
	protected static void AddCar(string name, float startkm, params RefuelTaskClass[] fuelups)
	{
		DataManagerClass.AddCar(name, "B-X 1", startkm, "");
		foreach (RefuelTaskClass r in fuelups)
			DataManagerClass.AddRefuelTask(name, r.date, r.km, r.liters, r.costs, r.notes, r.full);
	}

	/// <summary>A fuel-up on the given day, with its date written as the program writes it.</summary>
	protected static RefuelTaskClass F(int year, int month, int day, float km, float liters, float cpl, bool full)
	{
		return new RefuelTaskClass(new DateTime(year, month, day).ToShortDateString(), km, liters, cpl, "", full);
	}
}
