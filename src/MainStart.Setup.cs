using Autodesk.AutoCAD.Runtime;
using System;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace obsaNex
{
	/// <summary>
	/// AutoCAD entry point of the loads part: ELOAD opens the one main window like EF and ERC.
	/// </summary>
	public partial class MainStart : IExtensionApplication
	{
		public static string ProjectName = "Project";

		public static string DesignName = "2D-P-01";

		public static string SetupPath;

		public static string UserPath;

		/// <summary>
		/// Static so the one window outlives a single run of the EF command.
		/// </summary>
		public static MainWindow MainWindow;

		public double CurrentVersion;

		[CommandMethod("ELOAD")]
		public void ELOAD()
		{
			// Any exception is swallowed so a failure never escapes into the AutoCAD command line.
			try
			{
				var mainStart = new MainStart();
				mainStart.Initialize();
				mainStart.Terminate();
				Start();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only the file at UserPath is read; SetupPath is assigned but not read here.
		/// </summary>
		private void LoadSetup()
		{
			var xmlSerializer = new XmlSerializer(typeof(MainModel));
			UserPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\eLoad\\eLoad.set";
			SetupPath = Path.GetTempPath() + "eLoad\\eLoad.set";
			// A missing settings file is not an error: a fresh MainModel is used without a
			// message.
			if (!System.IO.File.Exists(UserPath))
			{
				MainWindow.Model = new MainModel();
			}
			else
			{
				try
				{
					using (var streamReader = new StreamReader(UserPath))
					{
						MainWindow.Model = (MainModel)xmlSerializer.Deserialize(streamReader);
					}
				}
				catch
				{
					// Any read or parse failure falls back to defaults and tells the user the data
					// was reset.
					MainWindow.Model = new MainModel();
					MessageBox.Show("程序数据遭到损坏，已自动恢复为初始状态!");
				}
			}
			// The window is built after Model is set, so its DataContext gets the loaded or
			// default model.
			MainStart.MainWindow = new MainWindow();
			MainStart.MainWindow.DataContext = MainWindow.Model;
			MainStart.MainWindow.Topmost = true;
			MainStart.MainWindow.Title = "eLoad 1.21 , 2025-12-18";
		}
	}
}
