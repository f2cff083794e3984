using Microsoft.Office.Interop.Word;
using System.Runtime.CompilerServices;

namespace obsaNex
{
	/// <summary>
	/// Extension methods on Word interop objects that build the calculation report in order: page
	/// setup, header and footer, titles, text, formulas, pictures, then tables.
	/// </summary>
	public static class WordTool
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetPageSize(this Document ND, WdPaperSize wdPaperSize)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetPageHeaderFooter(this Microsoft.Office.Interop.Word.Application NA, string ProjectName, string DesignName, string WordTitle)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InWdTitle(this Microsoft.Office.Interop.Word.Application NA, string WordTitle)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InWdTitle1(this Microsoft.Office.Interop.Word.Application NA, string Title1)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InOMath(this Microsoft.Office.Interop.Word.Application NA, string fomula_text)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InText(this Microsoft.Office.Interop.Word.Application NA, string text)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InTextOMath(this Microsoft.Office.Interop.Word.Application NA, string Input)
		{
		}

		/// <summary>
		/// Index is passed by reference so the caller's figure counter carries over between calls;
		/// Width and Height default to 388 by 292.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InPicture(this Microsoft.Office.Interop.Word.Application NA, string fileName, string figureName, ref int index, int Width = 388, int Height = 292)
		{
		}

		/// <summary>
		/// Returns the created Table so the caller can fill its cells; RowHeight and FontSize apply
		/// to the whole table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Table InTable(this Microsoft.Office.Interop.Word.Application NA, int NumRows, int NumColumns, int RowHeight, int FontSize)
		{
			return null;
		}

		/// <summary>
		/// Static rather than an extension, since it acts on Word processes and not on one
		/// Application instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void KillWord()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PresentationWord(this Microsoft.Office.Interop.Word.Application NA, bool IsVisible)
		{
		}
	}
}
