/*
 * Reads a small CSV and checks how quoted cells, doubled quotes, empty cells and out-of-range rows
 * come out, and that a missing file is refused.
 */
using GalvoVio.FileInOut;
using Xunit;

namespace Tests.GalvoVioTests
{
	[Collection("Engine")]
	public class CSVFileReaderTests
	{
		[Fact]
		public void ReadsRowsAndCellsWithQuotedCommas()
		{
			Engine.WriteCsv("small.csv", "Name,Rect,Tag", "hat,\"0,0,16,8\",", "\"a \"\"big\"\" shoe\",1 2 3 4,T");
			var csv = new CSVFileReader();
			Assert.True(csv.Read("small.csv"));
			Assert.Equal(3, csv.GetRowCount());
			Assert.Equal(1, csv.GetColumnIndexFromName("Rect"));
			// Row 0 is the header. The quoted comma stays inside the cell, and the trailing comma
			// gives an empty cell.
			Assert.Equal(("hat", "0,0,16,8", ""), (csv.GetCell(1, 0), csv.GetCell(1, 1), csv.GetCell(1, 2)));
			Assert.Equal(("a \"big\" shoe", "T"), (csv.GetCell(2, 0), csv.GetCell(2, 2)));
			// Rows run 0 to 2, so row 3 is past the end.
			Assert.Equal("Cell Empty", csv.GetCell(3, 0));
			Assert.False(new CSVFileReader().Read("missing.csv"));
		}
	}
}
