/*
 * Drives the real program as a user would. Run invokes its entry point, which blocks in the
 * message loop, while a chain of one-shot timers executes queued steps inside that loop. Each step
 * finds controls by name on the topmost open form. After the loop ends, tests read the .lvs files
 * the program wrote with XmlSerializer, or write files first for it to open. The queue, the first
 * failure and the timers are static and shared, so runs must not overlap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using LogViewLib;
using NUnit.Framework;

namespace LogViewPro.Tests
{
	[TestFixture]
	public class EditFormTests
	{
		/// <summary>
		/// The same folder Main creates. Tests pass bare file names to the program and find its
		/// output here.
		/// </summary>
		static readonly string Folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\LogViewPro\";
		/// <summary>
		/// The steps not yet run, dequeued one per tick.
		/// </summary>
		static Queue<Action> steps;
		/// <summary>
		/// Only the first exception is kept and rethrown once the loop ends; later ones are
		/// dropped.
		/// </summary>
		static Exception failure;
		/// <summary>
		/// Every timer created during a run, so all of them can be disposed afterwards.
		/// </summary>
		static List<Timer> timers = new List<Timer>();

		// An empty site folder goes too, so that the start has to create it again.
		[SetUp, TearDown]
		public void RemoveSites()
		{
			// A missing folder means there is nothing to remove.
			if (!Directory.Exists(Folder)) return;
			foreach (string file in Directory.GetFiles(Folder, "UnitTest*.lvs")) File.Delete(file);
			// Any other entry keeps the folder in place.
			if (Directory.GetFileSystemEntries(Folder).Length==0) Directory.Delete(Folder);
		}

		// Starts the program with args, as a user would; each step runs on a timer tick inside
		// the open dialog's loop. Each tick starts the timer of the next step before it runs its
		// own, so a step that opens a modal dialog leaves the next step to fill it.
		static void Run(string[] args, params Action[] actions)
		{
			steps = new Queue<Action>(actions);
			failure = null;
			// The first timer only ticks once Main's message loop is running.
			StartNextStep();
			// EntryPoint is Main. The args array goes in as its single argument, and the call
			// returns only after the main dialog closes.
			typeof(EditForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
			// Disposal is required here. A timer still pending from this run would otherwise tick
			// inside the next test's loop.
			foreach (Timer timer in timers) timer.Dispose();
			timers.Clear();
			// This check comes before the step count, so a failing step's own exception is what
			// gets reported.
			if (failure!=null) throw failure;
			Assert.AreEqual(0, steps.Count, "the dialog closed before all steps ran");
		}

		static void StartNextStep()
		{
			Timer timer = new Timer();
			// Each step waits 50 ms, which gives a dialog opened by the previous step time to
			// show.
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Each timer fires only once.
				timer.Stop();
				// A tick with no steps left means a form is still open. It is recorded as a
				// failure and closed, and a new timer closes the next one, until the loop ends.
				if (steps.Count==0) { failure = failure ?? new Exception("a dialog was left open"); Top.Close(); StartNextStep(); return; }
				Action step = steps.Dequeue();
				StartNextStep();
				// Clearing the queue turns every later tick into closing forms, so the run ends
				// quickly after a failure.
				try { step(); }
				catch (Exception ex) { failure = failure ?? ex; steps.Clear(); }
			};
			timers.Add(timer);
			timer.Start();
		}

		/// <summary>
		/// OpenForms lists forms in the order they were opened, so the last one is the modal dialog
		/// currently on top.
		/// </summary>
		static Form Top { get { return Application.OpenForms[Application.OpenForms.Count-1]; } }
		/// <summary>
		/// The recursive search reaches controls on tab pages. A missing name throws and fails the
		/// step.
		/// </summary>
		static T Get<T>(string name) where T : Control { return (T) Top.Controls.Find(name, true)[0]; }
		static void Set(string name, string text) { Get<Control>(name).Text = text; }
		static void Click(string name) { Get<Button>(name).PerformClick(); }
		/// <summary>
		/// Indexes 0 to 4 are Basic Settings, Analyzer Options, Counter, Parameters and Paths.
		/// </summary>
		static void Tab(int index) { Get<TabControl>("tabControl1").SelectedIndex = index; }
		static void Select(string list, int index) { Get<ListView>(list).Items[index].Selected = true; }
		/// <summary>
		/// Each row is rendered as "first column|second column". For example, a flag row is
		/// "Order|Orders" and a checkpoint row is "1 - Basket|".
		/// </summary>
		static string[] Texts(string list) { return Get<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray(); }

		// Checks the message of the message box on top and clicks its button of that text.
		static void Answer(string message, string button)
		{
			Form box = Top;
			// The text is read from a private field of the runtime's message box form. The
			// expected message only needs to be a prefix of it.
			StringAssert.StartsWith(message, (string) box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
			((Button) box.Controls.Cast<Control>().Single(c => c.Text==button)).PerformClick();
		}

		// Fills the open FlagDefinitionForm and clicks Ok.
		static void Define(string name, string description, string page)
		{
			Set("textName", name);
			Set("textDescription", description);
			Set("textPage", page);
			// Every definition made here uses parameter "id".
			Set("textParameter", "id");
			// The value is typed even when its box is hidden, so tests can check that a hidden
			// value is not saved.
			Set("textValue", "1");
			Click("buttonOk");
		}

		static AnalyzerSettings Read(string file)
		{
			using (FileStream fs = File.OpenRead(Folder + file))
				return (AnalyzerSettings) new XmlSerializer(typeof(AnalyzerSettings)).Deserialize(fs);
		}

		static void Write(AnalyzerSettings settings, string file)
		{
			// Needed because RemoveSites may have deleted the folder. The call does nothing when
			// it already exists.
			Directory.CreateDirectory(Folder);
			// File.Create overwrites, so a test can rewrite a site the program saved.
			using (FileStream fs = File.Create(Folder + file))
				new XmlSerializer(typeof(AnalyzerSettings)).Serialize(fs, settings);
		}

		/// <summary>
		/// Sorted so expected lists can be compared in order.
		/// </summary>
		static string[] SiteFiles() { return Directory.GetFiles(Folder, "UnitTest*.lvs").Select(f => Path.GetFileName(f)).OrderBy(f => f).ToArray(); }

		// A zone whose display name no other zone shares, so the combo box tells it apart.
		static TimeZoneInfo UniqueZone()
		{
			TimeZoneInfo[] zones = TimeZoneInfo.GetSystemTimeZones().ToArray();
			// Throws if no display name is unique, since First finds no match.
			return zones.First(z => zones.Count(o => o.DisplayName==z.DisplayName)==1);
		}

		[Test]
		public void NewSiteShowsDefaultsAndOkWritesItUnderAFreeName()
		{
			TimeZoneInfo zone = UniqueZone();
			// No arguments means a new site.
			Run(new string[0], delegate
			{
				Assert.AreEqual("Edit Web Site", Top.Text);
				CollectionAssert.AreEqual(new string[] { "Basic Settings", "Analyzer Options", "Counter", "Parameters", "Paths" },
					Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
				Assert.AreEqual("Microsoft IIS (W3C Extended)", Get<ComboBox>("comboBoxFormat").Text);
				Assert.AreEqual("30", Get<TextBox>("textSessionTimeout").Text);
				Assert.AreEqual(".asp, .aspx, .htm, .html, .cfm", Get<TextBox>("textScriptEndings").Text);
				Set("textName", " UnitTestShop ");
				Set("textPath", "/var/log/shop");
				Get<ComboBox>("comboBoxFormat").SelectedIndex = 3;
				Get<CheckBox>("checkBoxConvertToLocalTime").Checked = true;
				Get<ComboBox>("comboBoxTimeZones").SelectedIndex = Get<ComboBox>("comboBoxTimeZones").Items.IndexOf(zone.DisplayName);
				Tab(1);
				Set("textHost", "www.shop.test");
				Set("textSessionTimeout", "20");
				Set("textScriptEndings", ".php,  .html");
				Set("textAsyncEndings", " ");
				Set("textSessionCookie", "SID");
				Set("textIPField", "X-Forwarded-For");
				Get<CheckBox>("checkDelayedCookies").Checked = true;
				Click("buttonOk");
			});
			// The name " UnitTestShop " is trimmed before becoming both the file name and Name.
			AnalyzerSettings saved = Read("UnitTestShop.lvs");
			Assert.AreEqual("UnitTestShop", saved.Name);
			Assert.AreEqual("/var/log/shop", saved.Path);
			// Combo index 3 maps to the fourth enum member, because the form casts the index.
			Assert.AreEqual(LogFileFormat.W3CExtendedCompatible, saved.Format);
			// The form shows the display name but saves the zone's Id.
			Assert.AreEqual(zone.Id, saved.TimeZoneId);
			Assert.IsTrue(saved.ConvertToLocalTime && saved.DelayedCookies && !saved.LinkByReferer);
			Assert.AreEqual("www.shop.test", saved.Host);
			Assert.AreEqual(20, saved.SessionTimeout);
			// ".php,  .html" is split on commas and each part trimmed, giving {".php", ".html"}.
			CollectionAssert.AreEqual(new string[] { ".php", ".html" }, saved.ScriptEndings);
			// A whitespace-only box saves an empty array, not null, because IsEmpty would throw on
			// null.
			CollectionAssert.IsEmpty(saved.AsyncEndings);
			Assert.AreEqual("SID", saved.SessionCookie);
			// A box left empty is saved as null.
			Assert.IsNull(saved.SessionField);
			Assert.AreEqual("X-Forwarded-For", saved.IPField);

			// Saving the same name twice more gives UnitTestShop_1 and UnitTestShop_2 instead of
			// overwriting.
			for (int i=0;i<2;i++)
				Run(new string[0], delegate { Set("textName", "UnitTestShop"); Click("buttonOk"); });
			CollectionAssert.AreEqual(new string[] { "UnitTestShop.lvs", "UnitTestShop_1.lvs", "UnitTestShop_2.lvs" }, SiteFiles());
		}

		[Test]
		public void OpenSiteShowsItsSettingsAndOkWritesBackToTheSameFile()
		{
			TimeZoneInfo zone = UniqueZone();
			AnalyzerSettings site = new AnalyzerSettings();
			site.SetDefaultValues();
			site.Name = "Edit";
			site.TimeZoneId = zone.Id;
			site.ScriptEndings = new string[] { ".php", ".html" };
			// A null array must load as an empty box (checked at 752).
			site.AsyncEndings = null;
			site.SessionCookie = "SID";
			site.LinkByReferer = true;
			site.FlagDefinitions.Add(new FlagDefinition { Name = "Order", Description = "Orders" });
			site.IDDefinitions.Add(new FlagDefinition { Name = "Product", Description = "Products" });
			site.PathDefinitions.Add(new PathDefinition { Name = "Checkout" });
			// The empty description shows as an empty second column in "1 - Basket|".
			site.PathDefinitions[0].Checkpoints.Add(new FlagDefinition { Name = "Basket", Description = "" });
			Write(site, "UnitTestEdit.lvs");
			Run(new string[] { "UnitTestEdit.lvs" }, delegate
			{
				Assert.AreEqual("Edit", Get<TextBox>("textName").Text);
				// The name can be edited because this site has no DatabaseFile (compare
				// SiteWithADatabaseKeepsItsName).
				Assert.IsTrue(Get<TextBox>("textName").Enabled);
				Assert.AreEqual(zone.DisplayName, Get<ComboBox>("comboBoxTimeZones").Text);
				Assert.AreEqual(".php, .html", Get<TextBox>("textScriptEndings").Text);
				Assert.AreEqual("", Get<TextBox>("textAsyncEndings").Text);
				Assert.AreEqual("SID", Get<TextBox>("textSessionCookie").Text);
				Assert.IsTrue(Get<CheckBox>("checkLinkByReferer").Checked);
				CollectionAssert.AreEqual(new string[] { "Order|Orders" }, Texts("listViewFlags"));
				CollectionAssert.AreEqual(new string[] { "Product|Products" }, Texts("listViewIDs"));
				Assert.AreEqual("Checkout", Get<ComboBox>("comboBoxPaths").Text);
				CollectionAssert.AreEqual(new string[] { "1 - Basket|" }, Texts("listViewCheckpoints"));
				Set("textName", "Edited");
				// Clearing the box saves null (checked at 766).
				Set("textSessionCookie", "");
				Click("buttonOk");
			});
			// Renaming an opened site keeps its file; no new file appears.
			CollectionAssert.AreEqual(new string[] { "UnitTestEdit.lvs" }, SiteFiles());
			AnalyzerSettings saved = Read("UnitTestEdit.lvs");
			Assert.AreEqual("Edited", saved.Name);
			Assert.IsNull(saved.SessionCookie);
			Assert.AreEqual(zone.Id, saved.TimeZoneId);
			Assert.AreEqual("Basket", saved.PathDefinitions[0].Checkpoints[0].Name);
		}

		[Test]
		public void SiteWithADatabaseKeepsItsName()
		{
			AnalyzerSettings site = new AnalyzerSettings();
			site.SetDefaultValues();
			// Setting a database file is enough to lock the name box.
			site.DatabaseFile = "shop.db";
			Write(site, "UnitTestDb.lvs");
			Run(new string[] { "UnitTestDb.lvs" }, delegate
			{
				Assert.IsFalse(Get<TextBox>("textName").Enabled);
				Click("buttonCancel");
			});
		}

		[Test]
		public void BadTimeoutIsReportedAndCancelWritesNothing()
		{
			// "soon" is not a number. The save shows an "Error" box and leaves the edit dialog
			// open, and Cancel afterwards writes nothing.
			Run(new string[0],
				delegate { Set("textName", "UnitTestBad"); Tab(1); Set("textSessionTimeout", "soon"); Click("buttonOk"); },
				delegate { Assert.AreEqual("Error", Top.Text); Answer("Could not save: ", "OK"); },
				delegate { Assert.IsInstanceOf<EditForm>(Top); Click("buttonCancel"); });
			CollectionAssert.IsEmpty(SiteFiles());
		}

		[Test]
		public void FlagsAreAddedEditedAndDeleted()
		{
			// The Counter tab's definition dialog shows the value field.
			Run(new string[0],
				delegate { Set("textName", "UnitTestFlags"); Tab(2); Click("buttonFlagNew"); },
				delegate { Assert.IsTrue(Get<TextBox>("textValue").Visible); Define("Order", "Orders", "/order.aspx"); },
				delegate { Click("buttonFlagNew"); },
				delegate { Define("Basket", "Baskets", "/basket.aspx"); },
				delegate { Select("listViewFlags", 0); Click("buttonFlagEdit"); },
				delegate { Assert.AreEqual("/order.aspx", Get<TextBox>("textPage").Text); Set("textDescription", "Orders placed"); Click("buttonOk"); },
				delegate
				{
					CollectionAssert.AreEqual(new string[] { "Order|Orders placed", "Basket|Baskets" }, Texts("listViewFlags"));
					Select("listViewFlags", 1);
					// OnDoubleClick is protected, so it is invoked by reflection to simulate a
					// double-click, which opens row 1 for editing.
					typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<ListView>("listViewFlags"), new object[] { EventArgs.Empty });
				},
				delegate { Assert.AreEqual("Basket", Get<TextBox>("textName").Text); Set("textName", "Cart"); Click("buttonCancel"); },
				delegate { Select("listViewFlags", 0); Click("buttonFlagDelete"); },
				delegate { Answer("Do you really want to delete the flag?", "Cancel"); },
				delegate { Assert.AreEqual(2, Texts("listViewFlags").Length); Select("listViewFlags", 0); Click("buttonFlagDelete"); },
				delegate { Answer("Do you really want to delete the flag?", "OK"); },
				delegate { CollectionAssert.AreEqual(new string[] { "Basket|Baskets" }, Texts("listViewFlags")); Click("buttonOk"); });
			// Only Basket is left, because the first delete was cancelled and the second deleted
			// Order.
			FlagDefinition saved = Read("UnitTestFlags.lvs").FlagDefinitions.Single();
			Assert.AreEqual("Basket/basket.aspx/id/1", saved.Name + saved.Page + "/" + saved.Parameter + "/" + saved.ParameterValue);
		}

		[Test]
		public void IDsHaveNoValueField()
		{
			// The Parameters tab's dialog hides the value field, so the "1" typed by Define is not
			// saved (checked at 836).
			Run(new string[0],
				delegate { Set("textName", "UnitTestIDs"); Tab(3); Click("buttonIDNew"); },
				delegate { Assert.IsFalse(Get<TextBox>("textValue").Visible); Define("Product", "Products", "/product.aspx"); },
				delegate { Click("buttonIDNew"); },
				delegate { Define("Search", "Searches", "/search.aspx"); },
				delegate { Select("listViewIDs", 1); Click("buttonIDEdit"); },
				delegate { Set("textParameter", "q"); Click("buttonOk"); },
				delegate { Select("listViewIDs", 0); Click("buttonIDDelete"); },
				delegate { Answer("Do you really want to delete the ID?", "OK"); },
				delegate { CollectionAssert.AreEqual(new string[] { "Search|Searches" }, Texts("listViewIDs")); Click("buttonOk"); });
			FlagDefinition saved = Read("UnitTestIDs.lvs").IDDefinitions.Single();
			Assert.AreEqual("q", saved.Parameter);
			Assert.IsNull(saved.ParameterValue);
		}

		[Test]
		public void CheckpointsAreAddedReorderedEditedAndDeleted()
		{
			List<Action> actions = new List<Action>();
			actions.Add(delegate { Set("textName", "UnitTestCheckpoints"); Tab(4); Click("buttonNewPath"); });
			actions.Add(delegate { Set("textName", "Checkout"); Click("buttonOk"); });
			// Each lambda captures its own name, because a foreach variable is new on every
			// iteration.
			foreach (string name in new string[] { "A", "B", "C" })
			{
				actions.Add(delegate { Click("buttonNewCheckpoint"); });
				// The checkpoint dialog's title is "Checkpoint", from EditCheckpoint.
				actions.Add(delegate { Assert.AreEqual("Checkpoint", Top.Text); Define(name, name + "?", "/" + name); });
			}
			actions.Add(delegate
			{
				// Moving C up from index 2 gives A, C, B. Up again and then down returns to the
				// same order, and the selection follows C to index 1.
				Select("listViewCheckpoints", 2);
				Click("buttonCheckpointUp");
				CollectionAssert.AreEqual(new string[] { "1 - A|A?", "2 - C|C?", "3 - B|B?" }, Texts("listViewCheckpoints"));
				Click("buttonCheckpointUp");
				Click("buttonCheckpointDown");
				CollectionAssert.AreEqual(new string[] { "1 - A|A?", "2 - C|C?", "3 - B|B?" }, Texts("listViewCheckpoints"));
				Assert.AreEqual(1, Get<ListView>("listViewCheckpoints").SelectedIndices[0]);
				Click("buttonEditCheckpoint");
			});
			actions.Add(delegate { Assert.AreEqual("C", Get<TextBox>("textName").Text); Set("textName", "Paid"); Click("buttonOk"); });
			// Deleting A renumbers the rows, so "2 - C" becomes "1 - Paid".
			actions.Add(delegate { Select("listViewCheckpoints", 0); Click("buttonDeleteCheckpoint"); });
			actions.Add(delegate { Answer("Do you really want to delete the Checkpoint?", "OK"); });
			actions.Add(delegate { CollectionAssert.AreEqual(new string[] { "1 - Paid|C?", "2 - B|B?" }, Texts("listViewCheckpoints")); Click("buttonOk"); });
			Run(new string[0], actions.ToArray());
			Assert.AreEqual("Paid,B", string.Join(",", Read("UnitTestCheckpoints.lvs").PathDefinitions[0].Checkpoints.Select(c => c.Name)));
		}

		[Test]
		public void PathsAreAddedOnceSwitchedAndDeleted()
		{
			Run(new string[0],
				delegate { Set("textName", "UnitTestPaths"); Tab(4); Click("buttonNewPath"); },
				delegate { Set("textName", "Checkout"); Click("buttonOk"); },
				delegate { Click("buttonNewCheckpoint"); },
				delegate { Define("Basket", "", "/basket"); },
				delegate { Click("buttonNewPath"); },
				delegate { Set("textName", "Signup"); Click("buttonOk"); },
				delegate
				{
					// A new path becomes the selected one with its own empty checkpoint list.
					// Switching back shows Checkout's Basket.
					ComboBox paths = Get<ComboBox>("comboBoxPaths");
					CollectionAssert.AreEqual(new string[] { "Checkout", "Signup" }, paths.Items);
					Assert.AreEqual(1, paths.SelectedIndex);
					CollectionAssert.IsEmpty(Texts("listViewCheckpoints"));
					paths.SelectedIndex = 0;
					CollectionAssert.AreEqual(new string[] { "1 - Basket|" }, Texts("listViewCheckpoints"));
					Click("buttonNewPath");
				},
				delegate { Set("textName", "Signup"); Click("buttonOk"); },
				delegate { Answer("A Path definition with that name already exists", "OK"); },
				delegate { Assert.AreEqual(2, Get<ComboBox>("comboBoxPaths").Items.Count); Click("buttonDelete"); },
				delegate { Answer("Do you really want to delete the Path?", "OK"); },
				delegate { CollectionAssert.AreEqual(new string[] { "Signup" }, Get<ComboBox>("comboBoxPaths").Items); Click("buttonOk"); });
			// The delete removed Checkout, which was selected, and the rejected duplicate added
			// nothing.
			Assert.AreEqual("Signup", Read("UnitTestPaths.lvs").PathDefinitions.Single().Name);
		}

		[Test]
		public void EditAndDeleteWithNothingSelectedDoNothing()
		{
			// With no row selected, edit, delete, up and down open no dialog. The step after them
			// checks that the edit form is still on top.
			Run(new string[0],
				delegate { Tab(2); Click("buttonFlagNew"); },
				delegate { Define("Order", "", ""); },
				delegate { Click("buttonFlagEdit"); Click("buttonFlagDelete"); Tab(3); Click("buttonIDEdit"); Click("buttonIDDelete"); Tab(4); Click("buttonNewPath"); },
				delegate { Set("textName", "Checkout"); Click("buttonOk"); },
				delegate { Click("buttonNewCheckpoint"); },
				delegate { Define("Basket", "", ""); },
				delegate { Click("buttonEditCheckpoint"); Click("buttonDeleteCheckpoint"); Click("buttonCheckpointUp"); Click("buttonCheckpointDown"); },
				delegate
				{
					Assert.IsInstanceOf<EditForm>(Top);
					CollectionAssert.AreEqual(new string[] { "1 - Basket|" }, Texts("listViewCheckpoints"));
					Tab(2);
					CollectionAssert.AreEqual(new string[] { "Order|" }, Texts("listViewFlags"));
					Click("buttonCancel");
				});
		}

		[Test]
		public void ExceptionAndIncludeListsAreEditedEachOnItsOwn()
		{
			// The Include buttons open a dialog titled "Includes", the others one titled
			// "Exceptions".
			string[] buttons = { "buttonExceptions", "buttonInclude", "buttonAsyncExceptions", "buttonAsyncInclude" };
			List<Action> actions = new List<Action>();
			actions.Add(delegate { Set("textName", "UnitTestLists"); Tab(1); });
			foreach (string button in buttons)
			{
				// Each button gets its own pair of steps. The loop variable is captured separately
				// on every pass.
				actions.Add(delegate { Click(button); });
				actions.Add(delegate
				{
					Assert.AreEqual(button.EndsWith("Include") ? "Includes" : "Exceptions", Top.Text);
					Assert.AreEqual("", Get<TextBox>("textExceptions").Text);
					// The blank line and the padded "/admin" come back as {"/button...",
					// "/admin"}.
					Set("textExceptions", "/" + button + "\r\n\r\n /admin \n");
					Click("buttonOk");
				});
			}
			// Reopening and cancelling must leave the saved list unchanged (checked at 940).
			actions.Add(delegate { Click("buttonExceptions"); });
			actions.Add(delegate { Set("textExceptions", "/other"); Click("buttonCancel"); });
			actions.Add(delegate { Click("buttonOk"); });
			Run(new string[0], actions.ToArray());
			AnalyzerSettings saved = Read("UnitTestLists.lvs");
			CollectionAssert.AreEqual(new string[] { "/buttonExceptions", "/admin" }, saved.ScriptExceptions);
			CollectionAssert.AreEqual(new string[] { "/buttonInclude", "/admin" }, saved.ScriptIncludes);
			CollectionAssert.AreEqual(new string[] { "/buttonAsyncExceptions", "/admin" }, saved.AsyncExceptions);
			CollectionAssert.AreEqual(new string[] { "/buttonAsyncInclude", "/admin" }, saved.AsyncIncludes);
			// Reopening the file must pass the saved list back into the dialog.
			Run(new string[] { "UnitTestLists.lvs" },
				delegate { Tab(1); Click("buttonAsyncInclude"); },
				delegate { CollectionAssert.AreEqual(new string[] { "/buttonAsyncInclude", "/admin" }, Get<TextBox>("textExceptions").Lines); Click("buttonCancel"); },
				delegate { Click("buttonCancel"); });
		}

		[Test]
		public void ApacheFormatFillsPageExtensionsAndReopensWithTheSavedOnes()
		{
			Run(new string[0], delegate
			{
				Set("textName", "UnitTestApache");
				Get<ComboBox>("comboBoxFormat").SelectedIndex = 2;
				StringAssert.StartsWith(".shtml, .js, .aspx, ", Get<TextBox>("textScriptEndings").Text);
				Click("buttonOk");
			});
			AnalyzerSettings saved = Read("UnitTestApache.lvs");
			Assert.AreEqual(LogFileFormat.Apache, saved.Format);
			// That format's list has 15 endings.
			Assert.AreEqual(15, saved.ScriptEndings.Length);
			// Rewriting with one ending shows that opening a file keeps its saved endings rather
			// than refilling them from the format.
			saved.ScriptEndings = new string[] { ".php" };
			Write(saved, "UnitTestApache.lvs");
			Run(new string[] { "UnitTestApache.lvs" }, delegate
			{
				Assert.AreEqual("Apache Log Format", Get<ComboBox>("comboBoxFormat").Text);
				Assert.AreEqual(".php", Get<TextBox>("textScriptEndings").Text);
				Click("buttonCancel");
			});
		}

		[Test]
		public void HelpOpensTheEditWebsiteTopic()
		{
			// The viewer is a shell script that writes its first argument to the .arg file.
			string viewer = Path.GetTempFileName(), argument = viewer + ".arg";
			File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + argument + "\n");
			File.SetAttributes(viewer, (FileAttributes) unchecked((int) 0x80000000 | (0x1ED << 16)));
			// Points the help viewer at the script so the argument Help is shown with can be
			// captured.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			try
			{
				// Help opens no modal form, so Cancel can follow in the same step.
				Run(new string[0], delegate { Click("buttonHelp"); Click("buttonCancel"); });
				// The viewer runs as a separate process. The test waits up to 100 × 50 ms = 5 s
				// for its output.
				for (int i=0;i<100 && !File.Exists(argument);i++) System.Threading.Thread.Sleep(50);
				// echo appends a newline.
				Assert.AreEqual("LogViewProHelp.chm::/EditWebsite.htm\n", File.ReadAllText(argument));
				string help = Path.Combine(Path.GetDirectoryName(typeof(EditForm).Assembly.Location), "LogViewProHelp.chm");
				// The help file next to the program must actually contain the topic.
				StringAssert.Contains("/EditWebsite.htm", File.ReadAllText(help));
			}
			finally
			{
				// File.Delete does not throw for a missing file, so cleanup also works when the
				// viewer never ran.
				File.Delete(viewer);
				File.Delete(argument);
			}
		}
	}
}
