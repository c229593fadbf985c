using System;
using System.IO;
using System.Windows.Forms;

namespace LogViewPro
{
	public class Program
	{
		/// <summary>
		/// Opens the Edit Web Site dialog on the site file named by the first argument, or on a
		/// new site when there is none.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\LogViewPro\";
			if (Directory.Exists(folder)==false) Directory.CreateDirectory(folder);
			EditForm form = new EditForm();
			if (args.Length>0) form.Filename = args[0];
			Application.Run(form);
		}
	}
}
