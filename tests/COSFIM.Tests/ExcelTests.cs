/*
 * Builds a three-sheet .xls template with NPOI, drives ExcelObject and ExcelSheet against it, then
 * reopens the written file with NPOI to check where each value, range and picture ended up. The
 * ExcelSheet indexer counts rows and columns from 1, while NPOI's GetRow and GetCell count from 0,
 * so sheet[2, 5] is read back as GetRow(1).GetCell(4). Each test disposes the ExcelObject in a
 * finally block before reading the file back. The first test fills a copied sheet and saves in
 * place; the second renames a sheet and uses SaveAs, leaving the template as it was.
 */
using System;
using System.Drawing;
using System.IO;
using DRARODOR.Excel2003;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 030 DRARODORExcel2003 이 .xls 양식 파일을 ExcelExportForm 의 순서대로 채우는지 확인한다.
    /// </summary>
    public class ExcelTests
    {
        /// <summary>
        /// The test bodies use these names to find sheets through CopySheet, RemoveSheet and the
        /// string indexer, so they must match the names the template is built with.
        /// </summary>
        private const string DamSheet = "댐유역_댐최종";
        private const string StationSheet = "수위국최종";
        private const string DownstreamSheet = "댐하류_댐최종";

        /// <summary>
        /// 양식 시트 세 개로 된 .xls 양식 파일을 만든다. 수위국 양식의 B2 에는 제목 칸이 있다.
        /// </summary>
        private static string MakeTemplate(string folder)
        {
            // Every template sheet gets the same layout, so the copied station sheet carries a
            // known title that the first test can look for after saving.
            HSSFWorkbook template = new HSSFWorkbook();
            foreach (string name in new[] { DamSheet, StationSheet, DownstreamSheet })
            {
                ISheet sheet = template.CreateSheet(name);
                // NPOI row 1, cell 1 is B2; the saved copy is later checked for "<sheet name> 제목"
                // at that spot.
                sheet.CreateRow(1).CreateCell(1).SetCellValue(name + " 제목");
                sheet.SetColumnWidth(0, 20 * 256);
            }
            string file = Path.Combine(folder, "template.xls");
            // FileMode.Create replaces any template already in the folder.
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
                template.Write(stream);
            }
            return file;
        }

        /// <summary>
        /// The file is opened read-only, so the check cannot change the file it is inspecting.
        /// </summary>
        private static HSSFWorkbook Load(string file)
        {
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return new HSSFWorkbook(stream);
            }
        }

        [Fact]
        public void ExcelObjectFillsACopyOfATemplateAndSavesIt()
        {
            string folder = TestPaths.NewTempFolder();
            string path = Path.Combine(folder, "export.xls");
            // The export works on a copy at export.xls, and every later assertion reads that copy.
            File.Copy(MakeTemplate(folder), path);

            ExcelObject excel = new ExcelObject(path);
            try
            {
                // The copy of the station sheet becomes excel[1]: the values written through
                // excel[1] end up on the sheet named GT020095-3.
                excel.CopySheet(StationSheet, "GT020095-3");
                ExcelSheet sheet = excel[1];
                // With 1-based indexing, [2, 5] is E2, which NPOI reads as row 1, cell 4.
                sheet[2, 5] = "여주 수위국";
                // The text "12.5" is read back as the number 12.5, both from the indexer and as
                // NumericCellValue in the saved file, while the date-like text on the next line
                // stays a string.
                sheet[38, 5] = "12.5";
                sheet[40, 7] = "2026/07/15 09:00";
                // A10:C11 takes the 2 x 3 array row by row; for example 2.5 lands in B10 (row 9,
                // cell 1) and 3 in C11 (row 10, cell 2).
                Assert.True(sheet.InsertRange("A10", "C11", new object[,] { { 1, 2.5, "x" }, { "가", "나", 3 } }));
                // A 300 x 200 bitmap is inserted at a requested 200 x 100 size; the stored picture
                // data is later decoded and must be 200 x 100.
                using (Bitmap chart = new Bitmap(300, 200))
                {
                    using (Graphics g = Graphics.FromImage(chart))
                        g.Clear(Color.SteelBlue);
                    Assert.True(sheet.InsertRangeImage(chart, new Size(200, 100), "A4"));
                }
                Assert.Equal("여주 수위국", sheet[2, 5]);
                Assert.Equal(12.5, sheet[38, 5]);
                // The sheet is disposed before any sheets are removed, and the sheet is fetched
                // again afterwards.
                sheet.Dispose();

                // Removing the three template sheets leaves only the copy; removing a name that is
                // not there returns false instead of throwing.
                Assert.True(excel.RemoveSheet(DamSheet));
                Assert.True(excel.RemoveSheet(StationSheet));
                Assert.True(excel.RemoveSheet(DownstreamSheet));
                Assert.False(excel.RemoveSheet("없는 시트"));
                // With the template sheets gone, index 1 now refers to the copy, and Count drops
                // to 1.
                sheet = excel[1];
                sheet.Activate();
                sheet.Dispose();
                Assert.Equal(1, excel.Count);
                Assert.True(excel.Save());
            }
            finally
            {
                // Disposing in finally runs even when an assertion above fails, before the saved
                // file is read back.
                excel.Dispose(true);
            }

            // The NPOI checks below use 0-based rows and cells: Excel row 38 is GetRow(37) and row
            // 40 is GetRow(39).
            HSSFWorkbook saved = Load(path);
            Assert.Equal(1, saved.NumberOfSheets);
            ISheet result = saved.GetSheetAt(0);
            Assert.Equal("GT020095-3", result.SheetName);
            // The template's own content came along with the copied sheet.
            Assert.Equal(StationSheet + " 제목", result.GetRow(1).GetCell(1).StringCellValue);
            // E2 kept the station name that was written through the indexer, next to the template
            // title in B2.
            Assert.Equal("여주 수위국", result.GetRow(1).GetCell(4).StringCellValue);
            Assert.Equal(12.5, result.GetRow(37).GetCell(4).NumericCellValue);
            Assert.Equal("2026/07/15 09:00", result.GetRow(39).GetCell(6).StringCellValue);
            Assert.Equal(2.5, result.GetRow(9).GetCell(1).NumericCellValue);
            Assert.Equal("x", result.GetRow(9).GetCell(2).StringCellValue);
            Assert.Equal("가", result.GetRow(10).GetCell(0).StringCellValue);
            Assert.Equal(3, result.GetRow(10).GetCell(2).NumericCellValue);

            // The chart picture sits at A4 with its resized 200 x 100 pixel data.
            System.Collections.IList pictures = saved.GetAllPictures();
            Assert.Equal(1, pictures.Count);
            // The decoded picture data is 200 x 100, so the image is stored at the requested size
            // and not only scaled by its anchor.
            using (Image image = Image.FromStream(new MemoryStream(((HSSFPictureData)pictures[0]).Data)))
            {
                Assert.Equal(new Size(200, 100), image.Size);
            }
            // The picture is the first child of the copied sheet's drawing patriarch.
            HSSFPicture picture = (HSSFPicture)((HSSFPatriarch)result.DrawingPatriarch).Children[0];
            HSSFClientAnchor anchor = (HSSFClientAnchor)picture.Anchor;
            // A4 is column 0, row 3 in 0-based anchor terms, and the picture reaches past that
            // row.
            Assert.Equal(0, anchor.Col1);
            Assert.Equal(3, anchor.Row1);
            Assert.True(anchor.Row2 > anchor.Row1);
        }

        [Fact]
        public void ExcelObjectSaveAsWritesANewFileAndLeavesTheTemplate()
        {
            string folder = TestPaths.NewTempFolder();
            string template = MakeTemplate(folder);
            string copy = Path.Combine(folder, "copy.xls");

            // This test opens the template itself. SaveAs must write to a new path and leave the
            // template unchanged.
            ExcelObject excel = new ExcelObject(template);
            try
            {
                // The template has the three sheets built by MakeTemplate.
                Assert.Equal(3, excel.Count);
                ExcelSheet sheet = excel[DownstreamSheet];
                // The rename is checked through the new name in the copy, while the template has
                // no sheet of that name (GetSheetIndex returns -1).
                sheet.Name = "충주댐";
                // [3, 1] is A3, which NPOI reads as row 2, cell 0.
                sheet[3, 1] = 42;
                sheet.Dispose();
                Assert.True(excel.SaveAs(copy));
                // After SaveAs, FullName points at the new file rather than the template.
                Assert.Equal(copy, excel.FullName);
            }
            finally
            {
                excel.Dispose(true);
            }

            HSSFWorkbook written = Load(copy);
            Assert.Equal(42, written.GetSheet("충주댐").GetRow(2).GetCell(0).NumericCellValue);
            Assert.Equal(-1, Load(template).GetSheetIndex("충주댐"));
            // 없는 파일은 열지 못했다고 알린다.
            Assert.Throws<FileNotFoundException>(() => new ExcelObject(Path.Combine(folder, "없음.xls")));
        }
    }
}
