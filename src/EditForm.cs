/*
 * Edits one analyzer settings object in a tabbed dialog and stores it as XML. On load, LoadForm
 * reads the settings file named by Filename from the LogViewPro folder under the common
 * application data folder. It creates defaulted settings instead when Filename is null or that
 * file is absent, then copies every value into the controls. The flag, parameter, path and
 * checkpoint handlers change the settings object directly and rebuild their lists from it, so list
 * item Tags and combo box indexes are positions in the settings collections. On Ok, SaveForm
 * copies the controls back, picks a free file name for new settings and writes the whole object;
 * Cancel closes without writing anything to disk.
 */
using System;
using System.Drawing;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using LogViewLib;

namespace LogViewPro
{
	public class EditForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Settings file name relative to the LogViewPro data folder; null means new settings.
		/// SaveForm then sets it, so after a save it holds the name actually written.
		/// </summary>
		public string Filename;
		/// <summary>
		/// The one settings object every handler edits in place; LoadForm creates it, so all
		/// handlers assume the Load event has already run.
		/// </summary>
		private LogViewLib.AnalyzerSettings settings;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textPath;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Button buttonSelectFolder;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.CheckBox checkLinkByReferer;
		private System.Windows.Forms.CheckBox checkCookielessSessions;
		private System.Windows.Forms.CheckBox checkScriptNoExtension;
		private System.Windows.Forms.Button buttonExceptions;
		private System.Windows.Forms.TextBox textHost;
		private System.Windows.Forms.TextBox textSessionCookie;
		private System.Windows.Forms.TextBox textScriptEndings;
		private System.Windows.Forms.TextBox textSessionTimeout;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button buttonFlagDelete;
		private System.Windows.Forms.Button buttonFlagEdit;
		private System.Windows.Forms.Button buttonFlagNew;
		private System.Windows.Forms.ListView listViewFlags;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListView listViewIDs;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button buttonIDDelete;
		private System.Windows.Forms.Button buttonIDEdit;
		private System.Windows.Forms.Button buttonIDNew;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkSavePositions;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox comboBoxTimeZones;
		private System.Windows.Forms.CheckBox checkBoxConvertToLocalTime;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBoxPaths;
		private System.Windows.Forms.Button buttonNewPath;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonDeleteCheckpoint;
		private System.Windows.Forms.Button buttonEditCheckpoint;
		private System.Windows.Forms.Button buttonNewCheckpoint;
		private System.Windows.Forms.ListView listViewCheckpoints;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button buttonCheckpointUp;
		private System.Windows.Forms.Button buttonCheckpointDown;
		private System.Windows.Forms.Button buttonAsyncExceptions;
		private System.Windows.Forms.TextBox textAsyncEndings;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button buttonAsyncInclude;
		private System.Windows.Forms.Button buttonInclude;
		private System.Windows.Forms.CheckBox checkBoxDisplayReferer;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox checkDelayedCookies;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox textSessionField;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox textIPField;
		private System.Windows.Forms.Label label20;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Read once and shared by LoadForm and SaveForm: load lists the display names in this
		/// order, and save maps the chosen display name back to an Id.
		/// </summary>
		ReadOnlyCollection<TimeZoneInfo> timeZones = TimeZoneInfo.GetSystemTimeZones();

		/// <summary>
		/// Rebuilds the flag list, parameter list and path combo box from settings. Each row's Tag
		/// is its index in the source collection, which the edit and delete handlers use to reach
		/// the entry; image indexes 0 and 1 pick the row icon from imageList1.
		/// </summary>
		private void ShowFlagsAndIDs()
		{
		   // List Flags
			this.listViewFlags.Items.Clear();
			for(int i=0;i<settings.FlagDefinitions.Count;i++)
			{
				FlagDefinition def = settings.FlagDefinitions[i];
				ListViewItem item = new ListViewItem(new string[] {def.Name,def.Description},0);
				item.Tag = i;
				this.listViewFlags.Items.Add(item);
			}

			// List ID's
			this.listViewIDs.Items.Clear();
			for(int i=0;i<settings.IDDefinitions.Count;i++)
			{
				FlagDefinition def = settings.IDDefinitions[i];
				ListViewItem item = new ListViewItem(new string[] {def.Name,def.Description},1);
				item.Tag = i;
				this.listViewIDs.Items.Add(item);
			}

			// List Paths
			this.comboBoxPaths.Items.Clear();
			for(int i=0;i<settings.PathDefinitions.Count;i++)
			{
				PathDefinition def = settings.PathDefinitions[i];
				this.comboBoxPaths.Items.Add(def.Name);
			}
			// A rebuild always leaves the first path selected, so after any path add or delete the
			// first path's checkpoints show; with no paths the checkpoint list is only cleared,
			// since ShowCheckpoints needs a valid path index.
			if (settings.PathDefinitions.Count>0)
			{
				this.comboBoxPaths.SelectedIndex = 0;
				ShowCheckpoints(0);
			}
			else
				this.listViewCheckpoints.Items.Clear();
		}

		/// <summary>
		/// Lists the checkpoints of path n, which must be a valid index into PathDefinitions. Names
		/// are numbered from one while Tag stays zero-based: the third checkpoint named Login shows
		/// as "3 - Login" with Tag 2.
		/// </summary>
		private void ShowCheckpoints(int n)
		{
			// List Checkpoints
			this.listViewCheckpoints.Items.Clear();
			for(int i=0;i<settings.PathDefinitions[n].Checkpoints.Count;i++)
			{
				FlagDefinition def = settings.PathDefinitions[n].Checkpoints[i];
				ListViewItem item = new ListViewItem(new string[] {(i+1).ToString() + " - " + def.Name,def.Description},2);
				item.Tag = i;
				listViewCheckpoints.Items.Add(item);
			}
		}

		private void LoadForm()
		{
			// The order of these entries must match the numeric order of LogFileFormat, because
			// the selected index is cast to and from that enum on load and save.
			comboBoxFormat.Items.Add("Microsoft IIS (W3C Extended)");
			comboBoxFormat.Items.Add("IIS Advanced Logging Module");
			comboBoxFormat.Items.Add("Apache Log Format");
			comboBoxFormat.Items.Add("W3C Extended (Compatible)");

			// Fill timeZones combo box
			foreach(TimeZoneInfo timezone in timeZones)
			{
				comboBoxTimeZones.Items.Add(timezone.DisplayName);
			}
			// First zone is the fallback; the loop below changes the selection only when the
			// stored TimeZoneId matches a system zone.
			comboBoxTimeZones.SelectedIndex = 0;

			// A null Filename or a missing file yields fresh defaults; otherwise the stored file
			// is deserialized.
			if (Filename==null || File.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\LogViewPro\" + Filename)==false)
			{
				settings = new LogViewLib.AnalyzerSettings();
				settings.SetDefaultValues();
			}
			else
			{
				FileStream fs = new FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\LogViewPro\" + Filename,FileMode.Open,FileAccess.Read);
				try
				{
					XmlSerializer serializer = new XmlSerializer(typeof(LogViewLib.AnalyzerSettings));
					// The reader rejects DTDs and has no resolver; a malformed file makes
					// Deserialize throw out of LoadForm after the finally block closes the stream.
					settings = (LogViewLib.AnalyzerSettings) serializer.Deserialize(System.Xml.XmlReader.Create(fs, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }));
				}
				finally
				{
					fs.Close();
				}
				// Once a DatabaseFile is recorded, the name box is disabled so the configuration
				// name cannot be changed here.
				if (settings.DatabaseFile!=null && settings.DatabaseFile!=String.Empty) this.textName.Enabled = false;
			}

			textName.Text = settings.Name;
			// The enum value is used as the combo index, selecting the matching format entry added
			// above.
			comboBoxFormat.SelectedIndex = (int)settings.Format;
			textPath.Text	= settings.Path;
			textHost.Text	= settings.Host;
			textSessionTimeout.Text = settings.SessionTimeout.ToString();
			checkScriptNoExtension.Checked = settings.ScriptNoExtension;
			checkCookielessSessions.Checked = settings.CookielessSessions;
			checkSavePositions.Checked = settings.SavePositions;
			checkLinkByReferer.Checked = settings.LinkByReferer;
			checkBoxConvertToLocalTime.Checked = settings.ConvertToLocalTime;
			checkBoxDisplayReferer.Checked = settings.DisplayReferer;
			checkDelayedCookies.Checked = settings.DelayedCookies;

			// Matches the stored Id against the system zones, then finds that zone's row by
			// display name, since the combo holds only display names.
			foreach(TimeZoneInfo timezone in timeZones)
			{
				if (timezone.Id==settings.TimeZoneId)
				{
					// Find in list
					for(int n=0;n<comboBoxTimeZones.Items.Count;n++)
					{
						if (comboBoxTimeZones.Items[n].ToString()==timezone.DisplayName) comboBoxTimeZones.SelectedIndex = n;
					}
				}
			}
			// Joins the endings with comma and space, e.g. {".asp", ".aspx"} becomes ".asp,
			// .aspx"; SaveForm splits on commas and trims to turn this back into an array.
			string list = string.Empty;
			for(int i=0;i<settings.ScriptEndings.Length;i++)
			{
				if (i>0) list += ", ";
				list += settings.ScriptEndings[i];
			}
			textScriptEndings.Text = list;

			list = string.Empty;
			// Null AsyncEndings is replaced with an empty array, so the join loop can read Length
			// and later saves write a non-null value.
			if (settings.AsyncEndings==null) settings.AsyncEndings = new string[] {};

			for(int i=0;i<settings.AsyncEndings.Length;i++)
			{
				if (i>0) list += ", ";
				list += settings.AsyncEndings[i];
			}
			textAsyncEndings.Text = list;

			this.textSessionCookie.Text	= settings.SessionCookie;
			this.textSessionField.Text		= settings.SessionField;
			this.textIPField.Text		= settings.IPField;
			

			ShowFlagsAndIDs();
		}

		/// <summary>
		/// Copies the controls into settings and writes the file. It returns false after showing
		/// the error if any step throws, which keeps the dialog open. Fields are assigned one at a
		/// time, so a failure after the first step leaves earlier fields already changed in
		/// settings.
		/// </summary>
		private bool SaveForm()
		{
			try
			{
				// Parsed first, so a non-numeric timeout such as "30m" throws FormatException
				// before any other field is touched.
				settings.SessionTimeout	= Int32.Parse(this.textSessionTimeout.Text);
				settings.Name						= this.textName.Text.Trim();
				settings.Path						= this.textPath.Text.Trim();
				settings.Format						= (LogFileFormat) this.comboBoxFormat.SelectedIndex;
				settings.Host						= this.textHost.Text.Trim();
				// Split keeps empty pieces: an empty box gives one empty ending, and ".asp,,.php"
				// gives an empty middle entry; every piece is then trimmed.
				settings.ScriptEndings		=	this.textScriptEndings.Text.Split(new char[] {','});
				for(int i=0;i<settings.ScriptEndings.Length;i++)
					settings.ScriptEndings[i] = settings.ScriptEndings[i].Trim();

				// Unlike page endings, a blank service-extension box is stored as an empty array
				// rather than one empty string.
				if (this.textAsyncEndings.Text.Trim()=="")
					settings.AsyncEndings = new string[] {};
				else
				{
					settings.AsyncEndings		=	this.textAsyncEndings.Text.Split(new char[] {','});
					for(int i=0;i<settings.AsyncEndings.Length;i++)
						settings.AsyncEndings[i] = settings.AsyncEndings[i].Trim();
				}
				settings.SessionCookie				= this.textSessionCookie.Text.Trim();
				settings.SessionField				= this.textSessionField.Text.Trim();
				settings.IPField				= this.textIPField.Text.Trim();
				settings.ScriptNoExtension		= this.checkScriptNoExtension.Checked;
				settings.CookielessSessions	= this.checkCookielessSessions.Checked;
				settings.SavePositions			= this.checkSavePositions.Checked;
				settings.LinkByReferer			= this.checkLinkByReferer.Checked;
				settings.ConvertToLocalTime  = this.checkBoxConvertToLocalTime.Checked;
				settings.DisplayReferer  = this.checkBoxDisplayReferer.Checked;
				settings.DelayedCookies  = this.checkDelayedCookies.Checked;

				// Maps the selected display name back to a zone Id; if no zone matches, TimeZoneId
				// keeps its previous value, and if two share a name the last one wins.
				foreach(TimeZoneInfo timezone in timeZones)
				{
					if (timezone.DisplayName==this.comboBoxTimeZones.Text)
						settings.TimeZoneId = timezone.Id;

				}

				// Optional fields left empty are stored as null rather than as empty strings.
				if (settings.SessionCookie==string.Empty) settings.SessionCookie = null;
				if (settings.SessionField==string.Empty) settings.SessionField = null;
				if (settings.IPField==string.Empty) settings.IPField = null;

				// New settings get a file name built from the configuration name, with a counter
				// added until the name is free. For Name "Shop" with Shop.lvs and Shop_1.lvs
				// present, the result is Shop_2.lvs.
				if (Filename==null)
				{
					int n=0;
					Filename = settings.Name + ".lvs";
					while(File.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\LogViewPro\" + Filename))
					{
						n++;
						Filename = settings.Name + "_" + n.ToString() + ".lvs";
					}
				}

				// FileMode.Create truncates an existing file of that name; for edited settings
				// that is the file LoadForm read.
				FileStream fs = new FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\LogViewPro\" + Filename,FileMode.Create,FileAccess.Write);
				try
				{
					XmlSerializer serializer = new XmlSerializer(typeof(LogViewLib.AnalyzerSettings));
					serializer.Serialize(fs,settings);
				}
				finally
				{
					fs.Close();
				}
				return true;
			}
			catch (Exception ex)
			{
				// Any failure, from parsing the timeout to writing the file, ends here and leaves
				// the form open.
				MessageBox.Show(this,"Could not save: " + ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

		}

		
		public EditForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditForm));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.checkBoxConvertToLocalTime = new System.Windows.Forms.CheckBox();
			this.comboBoxTimeZones = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.checkSavePositions = new System.Windows.Forms.CheckBox();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textPath = new System.Windows.Forms.TextBox();
			this.textName = new System.Windows.Forms.TextBox();
			this.buttonSelectFolder = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label17 = new System.Windows.Forms.Label();
			this.textSessionField = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.checkDelayedCookies = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBoxDisplayReferer = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.buttonAsyncInclude = new System.Windows.Forms.Button();
			this.buttonInclude = new System.Windows.Forms.Button();
			this.buttonAsyncExceptions = new System.Windows.Forms.Button();
			this.textAsyncEndings = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.checkLinkByReferer = new System.Windows.Forms.CheckBox();
			this.checkCookielessSessions = new System.Windows.Forms.CheckBox();
			this.checkScriptNoExtension = new System.Windows.Forms.CheckBox();
			this.buttonExceptions = new System.Windows.Forms.Button();
			this.textHost = new System.Windows.Forms.TextBox();
			this.textSessionCookie = new System.Windows.Forms.TextBox();
			this.textScriptEndings = new System.Windows.Forms.TextBox();
			this.textSessionTimeout = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.buttonFlagDelete = new System.Windows.Forms.Button();
			this.buttonFlagEdit = new System.Windows.Forms.Button();
			this.buttonFlagNew = new System.Windows.Forms.Button();
			this.listViewFlags = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.listViewIDs = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.buttonIDDelete = new System.Windows.Forms.Button();
			this.buttonIDEdit = new System.Windows.Forms.Button();
			this.buttonIDNew = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.buttonCheckpointDown = new System.Windows.Forms.Button();
			this.buttonCheckpointUp = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.buttonDeleteCheckpoint = new System.Windows.Forms.Button();
			this.buttonEditCheckpoint = new System.Windows.Forms.Button();
			this.buttonNewCheckpoint = new System.Windows.Forms.Button();
			this.listViewCheckpoints = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonNewPath = new System.Windows.Forms.Button();
			this.comboBoxPaths = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.textIPField = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(127, 398);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(88, 23);
			this.buttonOk.TabIndex = 21;
			this.buttonOk.Text = "Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(223, 398);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 23);
			this.buttonCancel.TabIndex = 22;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(319, 398);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 27;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(472, 384);
			this.tabControl1.TabIndex = 28;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.checkBoxConvertToLocalTime);
			this.tabPage1.Controls.Add(this.comboBoxTimeZones);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.checkSavePositions);
			this.tabPage1.Controls.Add(this.comboBoxFormat);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.textPath);
			this.tabPage1.Controls.Add(this.textName);
			this.tabPage1.Controls.Add(this.buttonSelectFolder);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(464, 342);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Basic Settings";
			// 
			// checkBoxConvertToLocalTime
			// 
			this.checkBoxConvertToLocalTime.Location = new System.Drawing.Point(128, 152);
			this.checkBoxConvertToLocalTime.Name = "checkBoxConvertToLocalTime";
			this.checkBoxConvertToLocalTime.Size = new System.Drawing.Size(256, 24);
			this.checkBoxConvertToLocalTime.TabIndex = 43;
			this.checkBoxConvertToLocalTime.Text = "Convert UTC to local time:";
			// 
			// comboBoxTimeZones
			// 
			this.comboBoxTimeZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTimeZones.Location = new System.Drawing.Point(128, 184);
			this.comboBoxTimeZones.Name = "comboBoxTimeZones";
			this.comboBoxTimeZones.Size = new System.Drawing.Size(296, 21);
			this.comboBoxTimeZones.TabIndex = 44;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 156);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(100, 23);
			this.label11.TabIndex = 41;
			this.label11.Text = "Timezone:";
			// 
			// checkSavePositions
			// 
			this.checkSavePositions.Location = new System.Drawing.Point(128, 112);
			this.checkSavePositions.Name = "checkSavePositions";
			this.checkSavePositions.Size = new System.Drawing.Size(296, 24);
			this.checkSavePositions.TabIndex = 40;
			this.checkSavePositions.Text = "Build page index (faster display)";
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.Location = new System.Drawing.Point(128, 48);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new System.Drawing.Size(296, 21);
			this.comboBoxFormat.TabIndex = 30;
			this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 16);
			this.label10.TabIndex = 33;
			this.label10.Text = "Logfile Format:";
			// 
			// textPath
			// 
			this.textPath.Location = new System.Drawing.Point(128, 80);
			this.textPath.Name = "textPath";
			this.textPath.Size = new System.Drawing.Size(264, 20);
			this.textPath.TabIndex = 31;
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(128, 16);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(296, 20);
			this.textName.TabIndex = 27;
			// 
			// buttonSelectFolder
			// 
			this.buttonSelectFolder.Location = new System.Drawing.Point(400, 80);
			this.buttonSelectFolder.Name = "buttonSelectFolder";
			this.buttonSelectFolder.Size = new System.Drawing.Size(24, 20);
			this.buttonSelectFolder.TabIndex = 32;
			this.buttonSelectFolder.Text = "...";
			this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 29;
			this.label2.Text = "Path to Files:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 28;
			this.label1.Text = "Configuration Name:";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.textIPField);
			this.tabPage2.Controls.Add(this.label20);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.textSessionField);
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.checkDelayedCookies);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Controls.Add(this.checkBoxDisplayReferer);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.buttonAsyncInclude);
			this.tabPage2.Controls.Add(this.buttonInclude);
			this.tabPage2.Controls.Add(this.buttonAsyncExceptions);
			this.tabPage2.Controls.Add(this.textAsyncEndings);
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.checkLinkByReferer);
			this.tabPage2.Controls.Add(this.checkCookielessSessions);
			this.tabPage2.Controls.Add(this.checkScriptNoExtension);
			this.tabPage2.Controls.Add(this.buttonExceptions);
			this.tabPage2.Controls.Add(this.textHost);
			this.tabPage2.Controls.Add(this.textSessionCookie);
			this.tabPage2.Controls.Add(this.textScriptEndings);
			this.tabPage2.Controls.Add(this.textSessionTimeout);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(464, 358);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Analyzer Options";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(316, 188);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(89, 13);
			this.label17.TabIndex = 44;
			this.label17.Text = "(Custom Logging)";
			// 
			// textSessionField
			// 
			this.textSessionField.Location = new System.Drawing.Point(108, 185);
			this.textSessionField.Name = "textSessionField";
			this.textSessionField.Size = new System.Drawing.Size(200, 20);
			this.textSessionField.TabIndex = 11;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 188);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(71, 13);
			this.label16.TabIndex = 43;
			this.label16.Text = "User ID Field:";
			// 
			// checkDelayedCookies
			// 
			this.checkDelayedCookies.AutoSize = true;
			this.checkDelayedCookies.Location = new System.Drawing.Point(108, 241);
			this.checkDelayedCookies.Name = "checkDelayedCookies";
			this.checkDelayedCookies.Size = new System.Drawing.Size(140, 17);
			this.checkDelayedCookies.TabIndex = 13;
			this.checkDelayedCookies.Text = "Handle delayed cookies";
			this.checkDelayedCookies.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(314, 162);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(143, 13);
			this.label15.TabIndex = 42;
			this.label15.Text = "(Analytics or Session Cookie)";
			// 
			// checkBoxDisplayReferer
			// 
			this.checkBoxDisplayReferer.AutoSize = true;
			this.checkBoxDisplayReferer.Location = new System.Drawing.Point(108, 321);
			this.checkBoxDisplayReferer.Name = "checkBoxDisplayReferer";
			this.checkBoxDisplayReferer.Size = new System.Drawing.Size(255, 17);
			this.checkBoxDisplayReferer.TabIndex = 16;
			this.checkBoxDisplayReferer.Text = "Use Referer to display connections in detail view";
			this.checkBoxDisplayReferer.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(13, 322);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(84, 13);
			this.label14.TabIndex = 40;
			this.label14.Text = "Session Display:";
			// 
			// buttonAsyncInclude
			// 
			this.buttonAsyncInclude.Location = new System.Drawing.Point(319, 124);
			this.buttonAsyncInclude.Name = "buttonAsyncInclude";
			this.buttonAsyncInclude.Size = new System.Drawing.Size(63, 23);
			this.buttonAsyncInclude.TabIndex = 8;
			this.buttonAsyncInclude.Text = "Include..";
			this.buttonAsyncInclude.Click += new System.EventHandler(this.buttonAsyncInclude_Click);
			// 
			// buttonInclude
			// 
			this.buttonInclude.Location = new System.Drawing.Point(319, 68);
			this.buttonInclude.Name = "buttonInclude";
			this.buttonInclude.Size = new System.Drawing.Size(63, 23);
			this.buttonInclude.TabIndex = 4;
			this.buttonInclude.Text = "Include..";
			this.buttonInclude.Click += new System.EventHandler(this.buttonInclude_Click);
			// 
			// buttonAsyncExceptions
			// 
			this.buttonAsyncExceptions.Location = new System.Drawing.Point(388, 124);
			this.buttonAsyncExceptions.Name = "buttonAsyncExceptions";
			this.buttonAsyncExceptions.Size = new System.Drawing.Size(63, 23);
			this.buttonAsyncExceptions.TabIndex = 9;
			this.buttonAsyncExceptions.Text = "Except..";
			this.buttonAsyncExceptions.Click += new System.EventHandler(this.buttonAsyncExceptions_Click);
			// 
			// textAsyncEndings
			// 
			this.textAsyncEndings.Location = new System.Drawing.Point(108, 124);
			this.textAsyncEndings.Name = "textAsyncEndings";
			this.textAsyncEndings.Size = new System.Drawing.Size(200, 20);
			this.textAsyncEndings.TabIndex = 7;
			this.textAsyncEndings.Text = ".asp, .aspx, .htm, .html, .cfm";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 127);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(100, 23);
			this.label18.TabIndex = 39;
			this.label18.Text = "Service Extensions:";
			// 
			// checkLinkByReferer
			// 
			this.checkLinkByReferer.Location = new System.Drawing.Point(108, 291);
			this.checkLinkByReferer.Name = "checkLinkByReferer";
			this.checkLinkByReferer.Size = new System.Drawing.Size(280, 24);
			this.checkLinkByReferer.TabIndex = 15;
			this.checkLinkByReferer.Text = "Identify Sessions with varying IP Addresses";
			// 
			// checkCookielessSessions
			// 
			this.checkCookielessSessions.Location = new System.Drawing.Point(108, 264);
			this.checkCookielessSessions.Name = "checkCookielessSessions";
			this.checkCookielessSessions.Size = new System.Drawing.Size(192, 24);
			this.checkCookielessSessions.TabIndex = 14;
			this.checkCookielessSessions.Text = "ASP.NET Cookieless Sessions";
			// 
			// checkScriptNoExtension
			// 
			this.checkScriptNoExtension.Location = new System.Drawing.Point(108, 94);
			this.checkScriptNoExtension.Name = "checkScriptNoExtension";
			this.checkScriptNoExtension.Size = new System.Drawing.Size(264, 24);
			this.checkScriptNoExtension.TabIndex = 6;
			this.checkScriptNoExtension.Text = "Count requests without extension as page";
			// 
			// buttonExceptions
			// 
			this.buttonExceptions.Location = new System.Drawing.Point(388, 68);
			this.buttonExceptions.Name = "buttonExceptions";
			this.buttonExceptions.Size = new System.Drawing.Size(63, 23);
			this.buttonExceptions.TabIndex = 5;
			this.buttonExceptions.Text = "Except..";
			this.buttonExceptions.Click += new System.EventHandler(this.buttonExceptions_Click);
			// 
			// textHost
			// 
			this.textHost.Location = new System.Drawing.Point(108, 16);
			this.textHost.Name = "textHost";
			this.textHost.Size = new System.Drawing.Size(200, 20);
			this.textHost.TabIndex = 1;
			// 
			// textSessionCookie
			// 
			this.textSessionCookie.Location = new System.Drawing.Point(108, 159);
			this.textSessionCookie.Name = "textSessionCookie";
			this.textSessionCookie.Size = new System.Drawing.Size(200, 20);
			this.textSessionCookie.TabIndex = 10;
			// 
			// textScriptEndings
			// 
			this.textScriptEndings.Location = new System.Drawing.Point(108, 68);
			this.textScriptEndings.Name = "textScriptEndings";
			this.textScriptEndings.Size = new System.Drawing.Size(200, 20);
			this.textScriptEndings.TabIndex = 3;
			this.textScriptEndings.Text = ".asp, .aspx, .htm, .html, .cfm";
			// 
			// textSessionTimeout
			// 
			this.textSessionTimeout.Location = new System.Drawing.Point(108, 42);
			this.textSessionTimeout.Name = "textSessionTimeout";
			this.textSessionTimeout.Size = new System.Drawing.Size(40, 20);
			this.textSessionTimeout.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 19);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 23);
			this.label9.TabIndex = 38;
			this.label9.Text = "Hostname:";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(154, 42);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 16);
			this.label8.TabIndex = 36;
			this.label8.Text = "min";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 162);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 29;
			this.label5.Text = "User Cookie:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 27;
			this.label4.Text = "Page Extensions:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 23);
			this.label3.TabIndex = 26;
			this.label3.Text = "Session Timeout:";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.buttonFlagDelete);
			this.tabPage3.Controls.Add(this.buttonFlagEdit);
			this.tabPage3.Controls.Add(this.buttonFlagNew);
			this.tabPage3.Controls.Add(this.listViewFlags);
			this.tabPage3.Controls.Add(this.label6);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(464, 342);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Counter";
			// 
			// buttonFlagDelete
			// 
			this.buttonFlagDelete.Location = new System.Drawing.Point(376, 96);
			this.buttonFlagDelete.Name = "buttonFlagDelete";
			this.buttonFlagDelete.Size = new System.Drawing.Size(80, 23);
			this.buttonFlagDelete.TabIndex = 20;
			this.buttonFlagDelete.Text = "Delete";
			this.buttonFlagDelete.Click += new System.EventHandler(this.buttonFlagDelete_Click);
			// 
			// buttonFlagEdit
			// 
			this.buttonFlagEdit.Location = new System.Drawing.Point(376, 64);
			this.buttonFlagEdit.Name = "buttonFlagEdit";
			this.buttonFlagEdit.Size = new System.Drawing.Size(80, 23);
			this.buttonFlagEdit.TabIndex = 19;
			this.buttonFlagEdit.Text = "Edit...";
			this.buttonFlagEdit.Click += new System.EventHandler(this.buttonFlagEdit_Click);
			// 
			// buttonFlagNew
			// 
			this.buttonFlagNew.Location = new System.Drawing.Point(376, 32);
			this.buttonFlagNew.Name = "buttonFlagNew";
			this.buttonFlagNew.Size = new System.Drawing.Size(80, 24);
			this.buttonFlagNew.TabIndex = 18;
			this.buttonFlagNew.Text = "New...";
			this.buttonFlagNew.Click += new System.EventHandler(this.buttonFlagNew_Click);
			// 
			// listViewFlags
			// 
			this.listViewFlags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.colName,
																							this.colDescription});
			this.listViewFlags.Location = new System.Drawing.Point(16, 32);
			this.listViewFlags.Name = "listViewFlags";
			this.listViewFlags.Size = new System.Drawing.Size(352, 296);
			this.listViewFlags.SmallImageList = this.imageList1;
			this.listViewFlags.TabIndex = 17;
			this.listViewFlags.UseCompatibleStateImageBehavior = false;
			this.listViewFlags.View = System.Windows.Forms.View.Details;
			this.listViewFlags.DoubleClick += new System.EventHandler(this.listViewFlags_DoubleClick);
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 120;
			// 
			// colDescription
			// 
			this.colDescription.Text = "Description";
			this.colDescription.Width = 200;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.TabIndex = 16;
			this.label6.Text = "Flag Counter:";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.listViewIDs);
			this.tabPage4.Controls.Add(this.buttonIDDelete);
			this.tabPage4.Controls.Add(this.buttonIDEdit);
			this.tabPage4.Controls.Add(this.buttonIDNew);
			this.tabPage4.Controls.Add(this.label7);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(464, 342);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Parameters";
			// 
			// listViewIDs
			// 
			this.listViewIDs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2});
			this.listViewIDs.Location = new System.Drawing.Point(16, 32);
			this.listViewIDs.Name = "listViewIDs";
			this.listViewIDs.Size = new System.Drawing.Size(352, 296);
			this.listViewIDs.SmallImageList = this.imageList1;
			this.listViewIDs.TabIndex = 21;
			this.listViewIDs.UseCompatibleStateImageBehavior = false;
			this.listViewIDs.View = System.Windows.Forms.View.Details;
			this.listViewIDs.DoubleClick += new System.EventHandler(this.listViewIDs_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Description";
			this.columnHeader2.Width = 200;
			// 
			// buttonIDDelete
			// 
			this.buttonIDDelete.Location = new System.Drawing.Point(376, 96);
			this.buttonIDDelete.Name = "buttonIDDelete";
			this.buttonIDDelete.Size = new System.Drawing.Size(80, 24);
			this.buttonIDDelete.TabIndex = 24;
			this.buttonIDDelete.Text = "Delete";
			this.buttonIDDelete.Click += new System.EventHandler(this.buttonIDDelete_Click);
			// 
			// buttonIDEdit
			// 
			this.buttonIDEdit.Location = new System.Drawing.Point(376, 64);
			this.buttonIDEdit.Name = "buttonIDEdit";
			this.buttonIDEdit.Size = new System.Drawing.Size(80, 24);
			this.buttonIDEdit.TabIndex = 23;
			this.buttonIDEdit.Text = "Edit...";
			this.buttonIDEdit.Click += new System.EventHandler(this.buttonIDEdit_Click);
			// 
			// buttonIDNew
			// 
			this.buttonIDNew.Location = new System.Drawing.Point(376, 32);
			this.buttonIDNew.Name = "buttonIDNew";
			this.buttonIDNew.Size = new System.Drawing.Size(80, 24);
			this.buttonIDNew.TabIndex = 22;
			this.buttonIDNew.Text = "New...";
			this.buttonIDNew.Click += new System.EventHandler(this.buttonIDNew_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(232, 24);
			this.label7.TabIndex = 20;
			this.label7.Text = "Extract parameter values:";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.buttonCheckpointDown);
			this.tabPage5.Controls.Add(this.buttonCheckpointUp);
			this.tabPage5.Controls.Add(this.label13);
			this.tabPage5.Controls.Add(this.buttonDeleteCheckpoint);
			this.tabPage5.Controls.Add(this.buttonEditCheckpoint);
			this.tabPage5.Controls.Add(this.buttonNewCheckpoint);
			this.tabPage5.Controls.Add(this.listViewCheckpoints);
			this.tabPage5.Controls.Add(this.buttonDelete);
			this.tabPage5.Controls.Add(this.buttonNewPath);
			this.tabPage5.Controls.Add(this.comboBoxPaths);
			this.tabPage5.Controls.Add(this.label12);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(464, 342);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Paths";
			// 
			// buttonCheckpointDown
			// 
			this.buttonCheckpointDown.Location = new System.Drawing.Point(376, 232);
			this.buttonCheckpointDown.Name = "buttonCheckpointDown";
			this.buttonCheckpointDown.Size = new System.Drawing.Size(80, 24);
			this.buttonCheckpointDown.TabIndex = 27;
			this.buttonCheckpointDown.Text = "Down";
			this.buttonCheckpointDown.Click += new System.EventHandler(this.buttonCheckpointDown_Click);
			// 
			// buttonCheckpointUp
			// 
			this.buttonCheckpointUp.Location = new System.Drawing.Point(376, 200);
			this.buttonCheckpointUp.Name = "buttonCheckpointUp";
			this.buttonCheckpointUp.Size = new System.Drawing.Size(80, 24);
			this.buttonCheckpointUp.TabIndex = 26;
			this.buttonCheckpointUp.Text = "Up";
			this.buttonCheckpointUp.Click += new System.EventHandler(this.buttonCheckpointUp_Click);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 88);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(100, 16);
			this.label13.TabIndex = 25;
			this.label13.Text = "Checkpoints:";
			// 
			// buttonDeleteCheckpoint
			// 
			this.buttonDeleteCheckpoint.Location = new System.Drawing.Point(376, 168);
			this.buttonDeleteCheckpoint.Name = "buttonDeleteCheckpoint";
			this.buttonDeleteCheckpoint.Size = new System.Drawing.Size(80, 23);
			this.buttonDeleteCheckpoint.TabIndex = 24;
			this.buttonDeleteCheckpoint.Text = "Delete";
			this.buttonDeleteCheckpoint.Click += new System.EventHandler(this.buttonDeleteCheckpoint_Click);
			// 
			// buttonEditCheckpoint
			// 
			this.buttonEditCheckpoint.Location = new System.Drawing.Point(376, 136);
			this.buttonEditCheckpoint.Name = "buttonEditCheckpoint";
			this.buttonEditCheckpoint.Size = new System.Drawing.Size(80, 23);
			this.buttonEditCheckpoint.TabIndex = 23;
			this.buttonEditCheckpoint.Text = "Edit...";
			this.buttonEditCheckpoint.Click += new System.EventHandler(this.buttonEditCheckpoint_Click);
			// 
			// buttonNewCheckpoint
			// 
			this.buttonNewCheckpoint.Location = new System.Drawing.Point(376, 104);
			this.buttonNewCheckpoint.Name = "buttonNewCheckpoint";
			this.buttonNewCheckpoint.Size = new System.Drawing.Size(80, 24);
			this.buttonNewCheckpoint.TabIndex = 22;
			this.buttonNewCheckpoint.Text = "New...";
			this.buttonNewCheckpoint.Click += new System.EventHandler(this.buttonNewCheckpoint_Click);
			// 
			// listViewCheckpoints
			// 
			this.listViewCheckpoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								  this.columnHeader3,
																								  this.columnHeader4});
			this.listViewCheckpoints.Location = new System.Drawing.Point(16, 104);
			this.listViewCheckpoints.Name = "listViewCheckpoints";
			this.listViewCheckpoints.Size = new System.Drawing.Size(352, 216);
			this.listViewCheckpoints.SmallImageList = this.imageList1;
			this.listViewCheckpoints.TabIndex = 21;
			this.listViewCheckpoints.UseCompatibleStateImageBehavior = false;
			this.listViewCheckpoints.View = System.Windows.Forms.View.Details;
			this.listViewCheckpoints.DoubleClick += new System.EventHandler(this.listViewCheckpoints_DoubleClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Name";
			this.columnHeader3.Width = 120;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Description";
			this.columnHeader4.Width = 200;
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(376, 32);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(80, 24);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonNewPath
			// 
			this.buttonNewPath.Location = new System.Drawing.Point(288, 32);
			this.buttonNewPath.Name = "buttonNewPath";
			this.buttonNewPath.Size = new System.Drawing.Size(80, 24);
			this.buttonNewPath.TabIndex = 2;
			this.buttonNewPath.Text = "New...";
			this.buttonNewPath.Click += new System.EventHandler(this.buttonNewPath_Click);
			// 
			// comboBoxPaths
			// 
			this.comboBoxPaths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPaths.Location = new System.Drawing.Point(16, 32);
			this.comboBoxPaths.Name = "comboBoxPaths";
			this.comboBoxPaths.Size = new System.Drawing.Size(256, 21);
			this.comboBoxPaths.TabIndex = 1;
			this.comboBoxPaths.SelectedIndexChanged += new System.EventHandler(this.comboBoxPaths_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(100, 16);
			this.label12.TabIndex = 0;
			this.label12.Text = "Path:";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(316, 214);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(82, 13);
			this.label19.TabIndex = 47;
			this.label19.Text = "(Reverse Proxy)";
			this.label19.Click += new System.EventHandler(this.label19_Click);
			// 
			// textIPField
			// 
			this.textIPField.Location = new System.Drawing.Point(108, 211);
			this.textIPField.Name = "textIPField";
			this.textIPField.Size = new System.Drawing.Size(200, 20);
			this.textIPField.TabIndex = 12;
			this.textIPField.TextChanged += new System.EventHandler(this.textIPField_TextChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(8, 214);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(83, 13);
			this.label20.TabIndex = 46;
			this.label20.Text = "IP Address field:";
			this.label20.Click += new System.EventHandler(this.label20_Click);
			// 
			// EditForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(490, 445);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Web Site";
			this.Load += new System.EventHandler(this.EditForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// The path box changes only when the dialog reports a non-empty selected path.
		/// </summary>
		private void buttonSelectFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.ShowDialog(this);
			if (dlg.SelectedPath!=String.Empty) this.textPath.Text = dlg.SelectedPath;
		}

		/// <summary>
		/// Closes without calling SaveForm, so nothing is written to disk.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}

		/// <summary>
		/// Scales the designed column widths by the ratio of the flag list's actual width to its
		/// designed 352 pixels. A list drawn 440 wide gives 1.25, turning 120 and 200 into 150 and
		/// 250. The same ratio is applied to all three lists before the data is loaded.
		/// </summary>
		private void EditForm_Load(object sender, System.EventArgs e)
		{
			// Adjust list column widths
			float relative = (float) this.listViewFlags.Width / 352;
			foreach(ColumnHeader header in this.listViewFlags.Columns)
			{
				header.Width = (int)Math.Round(header.Width*relative);
			}
			foreach(ColumnHeader header in this.listViewIDs.Columns)
			{
				header.Width = (int)Math.Round(header.Width*relative);
			}
			foreach(ColumnHeader header in this.listViewCheckpoints.Columns)
			{
				header.Width = (int)Math.Round(header.Width*relative);
			}

			this.LoadForm();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Closes only when SaveForm succeeds, so after a failed save the user's entries stay
			// on screen.
			if (this.SaveForm()) this.Close();
		}

		/// <summary>
		/// The definition dialog starts with a null Def; only a non-null Def afterwards is
		/// appended, and the lists are rebuilt either way.
		/// </summary>
		private void buttonFlagNew_Click(object sender, System.EventArgs e)
		{
			FlagDefinitionForm form = new FlagDefinitionForm();
			form.Def = null;
			form.ShowParameterValue = true;
			form.ShowDialog(this);
			if (form.Def!=null) settings.FlagDefinitions.Add(form.Def);
			this.ShowFlagsAndIDs();
		}

		/// <summary>
		/// The selected row's Tag is the index into FlagDefinitions; the lists are rebuilt after
		/// the dialog so any change to the definition is shown.
		/// </summary>
		private void buttonFlagEdit_Click(object sender, System.EventArgs e)
		{
			if (this.listViewFlags.SelectedItems.Count==0) return;
			int n = (int) this.listViewFlags.SelectedItems[0].Tag;
			FlagDefinitionForm form = new FlagDefinitionForm();
			form.Def = settings.FlagDefinitions[n];
			form.ShowParameterValue = true;
			form.ShowDialog(this);
			this.ShowFlagsAndIDs();
		}

		private void buttonFlagDelete_Click(object sender, System.EventArgs e)
		{
			if (this.listViewFlags.SelectedItems.Count==0) return;
			// Only the first selected row is removed. The rebuild renumbers the Tags of the rows
			// that followed, so stale Tags are never reused.
			if (MessageBox.Show(this,"Do you really want to delete the flag?","Delete",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				int n = (int) this.listViewFlags.SelectedItems[0].Tag;
				settings.FlagDefinitions.RemoveAt(n);
			}
			this.ShowFlagsAndIDs();
		}

		/// <summary>
		/// Parameters use the same definition dialog as flags but with ShowParameterValue off, and
		/// are stored in IDDefinitions.
		/// </summary>
		private void buttonIDNew_Click(object sender, System.EventArgs e)
		{
			FlagDefinitionForm form = new FlagDefinitionForm();
			form.Def = null;
			form.ShowParameterValue = false;
			form.ShowDialog(this);
			if (form.Def!=null) settings.IDDefinitions.Add(form.Def);
			this.ShowFlagsAndIDs();
		}

		/// <summary>
		/// Same flow as the flag editor, with the Tag indexing IDDefinitions.
		/// </summary>
		private void buttonIDEdit_Click(object sender, System.EventArgs e)
		{
			if (this.listViewIDs.SelectedItems.Count==0) return;
			int n = (int) this.listViewIDs.SelectedItems[0].Tag;
			FlagDefinitionForm form = new FlagDefinitionForm();
			form.Def = settings.IDDefinitions[n];
			form.ShowParameterValue = false;
			form.ShowDialog(this);
			this.ShowFlagsAndIDs();
		}

		private void buttonIDDelete_Click(object sender, System.EventArgs e)
		{
			if (this.listViewIDs.SelectedItems.Count==0) return;
			// Same confirm-then-remove flow as for flags, on IDDefinitions.
			if (MessageBox.Show(this,"Do you really want to delete the ID?","Delete",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				int n = (int) this.listViewIDs.SelectedItems[0].Tag;
				settings.IDDefinitions.RemoveAt(n);
			}
			this.ShowFlagsAndIDs();		
		}

		private void listViewFlags_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click reuses the Edit handler, which ignores its arguments, so null is
			// passed.
			this.buttonFlagEdit_Click(null,null);
		}

		private void listViewIDs_DoubleClick(object sender, System.EventArgs e)
		{
			this.buttonIDEdit_Click(null,null);
		}

		/// <summary>
		/// The exceptions dialog starts from the current list, and its result replaces
		/// ScriptExceptions only when it is non-null.
		/// </summary>
		private void buttonExceptions_Click(object sender, System.EventArgs e)
		{
			ExceptionsForm frm = new ExceptionsForm();
			frm.Exceptions = settings.ScriptExceptions;
			frm.ShowDialog(this);
			if (frm.Exceptions!=null) settings.ScriptExceptions = frm.Exceptions;
		}

		private void comboBoxFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 2 is the third format entry added in LoadForm; choosing it replaces the page
			// endings with a longer default list. LoadForm selects the format before filling the
			// endings box, so on load the stored endings overwrite this default.
			if (this.comboBoxFormat.SelectedIndex==2)
			{
				this.textScriptEndings.Text = ".shtml, .js, .aspx, .asp, .htm, .html, .exe, .dll, .txt, .cfm, .pl, .php, .jsp, .pdf, .cgi";
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,"LogViewProHelp.chm","EditWebsite.htm");
		}

		/// <summary>
		/// Path names must be unique. After adding, the rebuild selects the first path, so the new
		/// last path is then selected explicitly and its empty checkpoint list shown.
		/// </summary>
		private void buttonNewPath_Click(object sender, System.EventArgs e)
		{
			PathForm frm = new PathForm();
			frm.ShowDialog(this);
			if (frm.PathName!=null)
			{
				foreach(PathDefinition def in settings.PathDefinitions)
				{
					if (def.Name==frm.PathName)
					{
						MessageBox.Show(this,"A Path definition with that name already exists","Error adding Path",MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				PathDefinition newDef = new PathDefinition();
				newDef.Name = frm.PathName;
				settings.PathDefinitions.Add(newDef);
				ShowFlagsAndIDs();
				comboBoxPaths.SelectedIndex = settings.PathDefinitions.Count-1;
				ShowCheckpoints(settings.PathDefinitions.Count-1);
			}
		}

		/// <summary>
		/// Removes the path currently selected in the combo box; the rebuild then falls back to the
		/// first remaining path.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (settings.PathDefinitions.Count==0) return;
			if (MessageBox.Show(this,"Do you really want to delete the Path?","Delete",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				int n = comboBoxPaths.SelectedIndex;
				settings.PathDefinitions.RemoveAt(n);
			}
			this.ShowFlagsAndIDs();
		}

		private void listViewCheckpoints_DoubleClick(object sender, System.EventArgs e)
		{
			this.buttonEditCheckpoint_Click(null,null);
		}

		/// <summary>
		/// Checkpoints belong to the path selected in the combo box; EditCheckpoint is set here and
		/// in the checkpoint editor, but not for flags or parameters.
		/// </summary>
		private void buttonNewCheckpoint_Click(object sender, System.EventArgs e)
		{
			if (settings.PathDefinitions.Count==0) return;
			int n = comboBoxPaths.SelectedIndex;
			FlagDefinitionForm form = new FlagDefinitionForm();
			form.Def = null;
			form.EditCheckpoint = true;
			form.ShowParameterValue = true;
			form.ShowDialog(this);
			if (form.Def!=null) settings.PathDefinitions[n].Checkpoints.Add(form.Def);

			this.ShowCheckpoints(n);
		}

		/// <summary>
		/// Both the path selection and a checkpoint row are needed; Tag gives the checkpoint's
		/// index within that path.
		/// </summary>
		private void buttonEditCheckpoint_Click(object sender, System.EventArgs e)
		{
			if (settings.PathDefinitions.Count==0) return;
			int p = comboBoxPaths.SelectedIndex;
			if (this.listViewCheckpoints.SelectedItems.Count==0) return;
			int n = (int) this.listViewCheckpoints.SelectedItems[0].Tag;
			FlagDefinitionForm form = new FlagDefinitionForm();
			form.Def = settings.PathDefinitions[p].Checkpoints[n];
			form.ShowParameterValue = true;
			form.EditCheckpoint = true;
			form.ShowDialog(this);
			this.ShowCheckpoints(p);
		}

		/// <summary>
		/// Removes the selected checkpoint from the current path and renumbers the remaining rows.
		/// </summary>
		private void buttonDeleteCheckpoint_Click(object sender, System.EventArgs e)
		{
			if (settings.PathDefinitions.Count==0) return;
			int p = comboBoxPaths.SelectedIndex;
			if (this.listViewCheckpoints.SelectedItems.Count==0) return;
			if (MessageBox.Show(this,"Do you really want to delete the Checkpoint?","Delete",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				int n = (int) this.listViewCheckpoints.SelectedItems[0].Tag;
				settings.PathDefinitions[p].Checkpoints.RemoveAt(n);
			}
			this.ShowCheckpoints(p);
		}

		/// <summary>
		/// Moves the selected checkpoint up by removing the entry above and reinserting it at n.
		/// For A,B,C with B selected (n=1), A is reinserted at 1, giving B,A,C; the rebuilt row n-1
		/// is then reselected. On the first row nothing moves.
		/// </summary>
		private void buttonCheckpointUp_Click(object sender, System.EventArgs e)
		{
			if (settings.PathDefinitions.Count==0) return;
			int p = comboBoxPaths.SelectedIndex;
			if (this.listViewCheckpoints.SelectedItems.Count==0) return;
			int n = (int) this.listViewCheckpoints.SelectedItems[0].Tag;
			if (n>0)
			{
				FlagDefinition def = settings.PathDefinitions[p].Checkpoints[n-1];
				settings.PathDefinitions[p].Checkpoints.RemoveAt(n-1);
				settings.PathDefinitions[p].Checkpoints.Insert(n,def);
			}
			this.ShowCheckpoints(p);
			if (n>0) this.listViewCheckpoints.Items[n-1].Selected = true;
		}

		/// <summary>
		/// The entry below is removed and reinserted at n. For A,B,C with B selected, C is
		/// reinserted at 1, giving A,C,B, and row n+1 is reselected. On the last row nothing moves
		/// and no row is reselected.
		/// </summary>
		private void buttonCheckpointDown_Click(object sender, System.EventArgs e)
		{
			if (settings.PathDefinitions.Count==0) return;
			int p = comboBoxPaths.SelectedIndex;
			if (this.listViewCheckpoints.SelectedItems.Count==0) return;
			int n = (int) this.listViewCheckpoints.SelectedItems[0].Tag;
			if (n<settings.PathDefinitions[p].Checkpoints.Count-1)
			{
				FlagDefinition def = settings.PathDefinitions[p].Checkpoints[n+1];
				settings.PathDefinitions[p].Checkpoints.RemoveAt(n+1);
				settings.PathDefinitions[p].Checkpoints.Insert(n,def);
			}
			this.ShowCheckpoints(p);	
			if (n+1<this.listViewCheckpoints.Items.Count) this.listViewCheckpoints.Items[n+1].Selected = true;
		}

		/// <summary>
		/// Keeps the checkpoint list in step with the chosen path; nothing happens when no paths
		/// exist.
		/// </summary>
		private void comboBoxPaths_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (settings.PathDefinitions.Count==0) return;
			int n = comboBoxPaths.SelectedIndex;
			this.ShowCheckpoints(n);		
		
		}

		private void tabPage6_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Same pattern as the page exceptions, but for AsyncExceptions.
		/// </summary>
		private void buttonAsyncExceptions_Click(object sender, System.EventArgs e)
		{
			ExceptionsForm frm = new ExceptionsForm();
			frm.Exceptions = settings.AsyncExceptions;
			frm.ShowDialog(this);
			if (frm.Exceptions!=null) settings.AsyncExceptions = frm.Exceptions;
		
		}

		/// <summary>
		/// The exceptions dialog is reused for include lists, with only its title changed; the
		/// result replaces ScriptIncludes when non-null.
		/// </summary>
		private void buttonInclude_Click(object sender, System.EventArgs e)
		{
			ExceptionsForm frm = new ExceptionsForm();
			frm.Exceptions = settings.ScriptIncludes;
			frm.Text = "Includes";
			frm.ShowDialog(this);
			if (frm.Exceptions!=null) settings.ScriptIncludes = frm.Exceptions;
		
		}

		/// <summary>
		/// Same include pattern for the service extensions, stored in AsyncIncludes.
		/// </summary>
		private void buttonAsyncInclude_Click(object sender, System.EventArgs e)
		{
			ExceptionsForm frm = new ExceptionsForm();
			frm.Exceptions = settings.AsyncIncludes;
			frm.Text = "Includes";
			frm.ShowDialog(this);
			if (frm.Exceptions!=null) settings.AsyncIncludes = frm.Exceptions;
		}

		private void label20_Click(object sender, System.EventArgs e)
		{
		
		}

		private void label19_Click(object sender, System.EventArgs e)
		{
		
		}

		private void textIPField_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}

}
