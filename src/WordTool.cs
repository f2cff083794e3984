/*
 * Extension methods that write a report into a running Word instance through Office interop,
 * mostly at the current selection. Headings, body text, formulas and captions all pass through
 * Paragraph, which sets style and alignment, types the text and ends the paragraph, so calls
 * append in the order they are made. InTable moves the selection past the new table so writing
 * continues below it. KillWord and PresentationWord act on every WINWORD process, not only the
 * instance being driven.
 */
using Microsoft.Office.Interop.Word;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace obsaNex
{
	public static class WordTool
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetPageSize(this Document ND, WdPaperSize wdPaperSize)
		{
			ND.PageSetup.PaperSize = wdPaperSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetPageHeaderFooter(this Microsoft.Office.Interop.Word.Application NA, string ProjectName, string DesignName, string WordTitle)
		{
			// Only the first section's primary header and footer are written, and assigning
			// Range.Text replaces whatever they held; a tab separates project name and title.
			Section section = NA.ActiveDocument.Sections[1];
			section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text = ProjectName + "\t" + WordTitle;
			section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text = DesignName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InWdTitle(this Microsoft.Office.Interop.Word.Application NA, string WordTitle)
		{
			Paragraph(NA, WordTitle, WdBuiltinStyle.wdStyleHeading1, WdParagraphAlignment.wdAlignParagraphCenter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InWdTitle1(this Microsoft.Office.Interop.Word.Application NA, string Title1)
		{
			Paragraph(NA, Title1, WdBuiltinStyle.wdStyleHeading2, WdParagraphAlignment.wdAlignParagraphLeft);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InOMath(this Microsoft.Office.Interop.Word.Application NA, string fomula_text)
		{
			Paragraph(NA, fomula_text, WdBuiltinStyle.wdStyleNormal, WdParagraphAlignment.wdAlignParagraphCenter, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InText(this Microsoft.Office.Interop.Word.Application NA, string text)
		{
			Paragraph(NA, text, WdBuiltinStyle.wdStyleNormal, WdParagraphAlignment.wdAlignParagraphLeft);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InTextOMath(this Microsoft.Office.Interop.Word.Application NA, string Input)
		{
			Paragraph(NA, Input, WdBuiltinStyle.wdStyleNormal, WdParagraphAlignment.wdAlignParagraphLeft, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InPicture(this Microsoft.Office.Interop.Word.Application NA, string fileName, string figureName, ref int index, int Width = 388, int Height = 292)
		{
			// The picture goes in inline at the selection and is sized to the given points, 388 by
			// 292 by default, regardless of its aspect ratio.
			InlineShape shape = NA.Selection.InlineShapes.AddPicture(fileName);
			shape.Width = Width;
			shape.Height = Height;
			NA.Selection.TypeParagraph();
			// The caption number post-increments the caller's counter: with index 3 the caption
			// shows 3 and the caller then holds 4 for the next picture.
			Paragraph(NA, "图" + index++ + " " + figureName, WdBuiltinStyle.wdStyleNormal, WdParagraphAlignment.wdAlignParagraphCenter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Table InTable(this Microsoft.Office.Interop.Word.Application NA, int NumRows, int NumColumns, int RowHeight, int FontSize)
		{
			// The table is placed at the selection; Borders.Enable 1 draws its borders, and the
			// height and font size apply to all rows and cells.
			Table table = NA.ActiveDocument.Tables.Add(NA.Selection.Range, NumRows, NumColumns);
			table.Borders.Enable = 1;
			table.Rows.Height = RowHeight;
			table.Range.Font.Size = FontSize;
			// Word leaves the selection in the first cell: what the report types next goes after the table.
			NA.Selection.EndKey(WdUnits.wdStory);
			return table;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void KillWord()
		{
			// Ends every running WINWORD process, whatever started it.
			foreach (Process process in Process.GetProcessesByName("WINWORD"))
			{
				process.Kill();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PresentationWord(this Microsoft.Office.Interop.Word.Application NA, bool IsVisible)
		{
			NA.Visible = IsVisible;
			if (IsVisible)
			{
				// Each Word process's main window is forced forward in turn, so with several
				// instances the last one enumerated ends on top.
				foreach (Process process in Process.GetProcessesByName("WINWORD"))
				{
					ForceForegroundWindowByWord.ForceForegroundWindow(process.MainWindowHandle);
				}
			}
		}

		/// <summary>
		/// One paragraph of the given style and alignment at the end of the report; a formula is
		/// made a math zone over the text just typed and built up.
		/// </summary>
		private static void Paragraph(Microsoft.Office.Interop.Word.Application NA, string text, WdBuiltinStyle style, WdParagraphAlignment alignment, bool isMath = false)
		{
			NA.Selection.Style = style;
			NA.Selection.ParagraphFormat.Alignment = alignment;
			// The start offset is taken before typing so the math zone covers exactly the text
			// just typed.
			int start = NA.Selection.Start;
			NA.Selection.TypeText(text);
			if (isMath)
			{
				NA.Selection.OMaths.Add(NA.ActiveDocument.Range(start, NA.Selection.End)).OMaths.BuildUp();
			}
			NA.Selection.TypeParagraph();
		}
	}
}
