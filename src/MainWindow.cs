/*
 * Code-behind of the main window. It owns the static MainModel that the whole program shares,
 * closes the window, and makes a model section reread when its tab or a province is selected.
 */
using System.Threading;
using System.Windows;

namespace obsaNex
{
	/// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow : Window
	{
		public static MainModel Model;

		/// <summary>
		/// Gives Model a value before LoadSetup replaces it with loaded or default settings.
		/// </summary>
		static MainWindow()
		{
			Model = new MainModel();
		}

		private About about;

		private bool isOpen;

		private void grid_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
		}

		public new void Close()
		{
			try
			{
				this.isOpen = false;
				// Waits 150 ms on the calling thread, then hides the window before closing; any
				// exception is swallowed.
				Thread.Sleep(150);
				base.Opacity = 0.0;
				base.Close();
			}
			catch
			{
			}
		}

		private void MyCancelButton_Click(object sender, System.Windows.RoutedEventArgs rea)
		{
			try
			{
				base.Close();
			}
			catch
			{
			}
		}

		private void TerrainFactorTab_Selected(object sender, System.Windows.RoutedEventArgs e)
		{
			Model.MTerrainFactor.Read();
		}

		private void SeismicCoefficientTab_Selected(object sender, System.Windows.RoutedEventArgs e)
		{
			Model.MSeismicCoefficient.Read();
		}

		private void LstProvinces_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			MainWindow.Model.MSeismicCoefficient.Read();
		}
	}
}
