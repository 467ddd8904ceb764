/*
 * Checks framework pieces directly, without child processes or a drive. The tests cover
 * SimpleDateTime parsing, formatting and field-by-field updates; TextConfigManager merging a
 * second write into an existing file; Serialization round trips in binary and SOAP form; a diagram
 * written by DrawWriter and read back with DrawReader, including its link; and a ReservoirDam
 * picture that turns grey when disabled and back to normal when enabled.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using DRARODOR;
using DRARODOR.Configuration;
using DRARODOR.Data;
using Draw.Core;
using Draw.Other;
using DrawIO;
using Xunit;

namespace COSFIM.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// MonthDay ignores the format string and prints month.day, so July 15 becomes "7.15".
        /// </summary>
        private class MonthDay : CustomFormatter
        {
            public override string Format(string format, object arg, IFormatProvider formatProvider)
            {
                SimpleDateTime date = (SimpleDateTime)arg;
                return date.Month + "." + date.Day;
            }
        }

        [Fact]
        public void SimpleDateTimeParsesComparesAndFormats()
        {
            // Parse takes the twelve-digit year-month-day-hour-minute form, and ToString gives
            // that same form back.
            SimpleDateTime start = SimpleDateTime.Parse("202607150900");
            Assert.Equal(new DateTime(2026, 7, 15, 9, 0, 0), start.Date);
            Assert.Equal("202607150900", start.ToString());
            Assert.Equal(new DateTime(2026, 7, 17, 6, 30, 0), new SimpleDateTime("2026-07-17 06:30").Date);
            // Compare subtracts its second argument from its first: 09:00 to 06:00 two days later
            // is 48 - 3 = 45 hours.
            Assert.Equal(45, SimpleDateTime.Compare(new SimpleDateTime("2026-07-17 06:00").Date, start.Date).TotalHours);
            Assert.Equal("07-15 09", start.ToString("MM-dd HH"));
            // A CustomFormatter passed as the format provider decides the whole text.
            Assert.Equal("7.15", start.ToString(null, new MonthDay()));

            // The readers fill a date field by field (PltReader).
            SimpleDateTime read = new SimpleDateTime(start);
            // Month, Day and Minute can each be set on their own; the Date setter here moves the
            // hour from 9 to 12.
            read.Month = 2;
            read.Day = 28;
            // Setting Minute after the AddHours call gives 12:10. The copy constructor leaves
            // start unchanged, as the next assertion shows.
            read.Date = read.Date.AddHours(3);
            read.Minute = 10;
            Assert.Equal(new DateTime(2026, 2, 28, 12, 10, 0), read.Date);
            Assert.Equal(new DateTime(2026, 7, 15, 9, 0, 0), start.Date);

            // Parse rejects a dashed date with no time, while the string constructor accepts the
            // dashed date-and-time form.
            Assert.Throws<FormatException>(() => SimpleDateTime.Parse("2026-07-15"));
        }

        [Fact]
        public void TextConfigManagerWritesAndMergesKeyValueFile()
        {
            string file = Path.Combine(TestPaths.NewTempFolder(), "Login.txt");
            TextConfigManager config = new TextConfigManager();
            config["ID"] = "admin";
            config["URL"] = "http://host/a=b";
            // The second manager writes only ID to the same file. Reading back shows the existing
            // URL kept and ID replaced, with two keys in all.
            config.Write(file);

            TextConfigManager update = new TextConfigManager();
            update["ID"] = "user1";
            update.Write(file);

            TextConfigManager read = new TextConfigManager();
            read.Read(file);
            Assert.Equal("user1", read["ID"]);
            Assert.Equal("http://host/a=b", read["URL"]);
            // The URL value contains '=' and still reads back whole.
            Assert.Equal(2, read.Count);
        }

        [Theory]
        [InlineData(Serialization.SerializationType.Binary)]
        [InlineData(Serialization.SerializationType.Soap)]
        public void SerializationRoundTripsAnObject(Serialization.SerializationType type)
        {
            string file = Path.Combine(TestPaths.NewTempFolder(), "object.dat");
            Hashtable graph = new Hashtable();
            graph["dam"] = "충주댐";
            graph["hours"] = new int[] { 1, 24, 72 };
            Serialization serialization = new Serialization(type);
            string serialized = null;
            // The Serializing event reports the target file name, and the test checks it after the
            // round trip.
            serialization.Serializing += (sender, e) => serialized = e.FileName;
            serialization.Serialize(file, graph);

            Hashtable read = (Hashtable)serialization.DeSerialize(file);
            Assert.Equal(file, serialized);
            Assert.Equal("충주댐", read["dam"]);
            // The int array inside the Hashtable survives both formats element by element.
            Assert.Equal(new int[] { 1, 24, 72 }, (int[])read["hours"]);
        }

        [Fact]
        public void DiagramWrittenByDrawWriterReadsBackWithItsLinks()
        {
            DrawObjectCollection diagram = new DrawObjectCollection();
            diagram.Init("수계", new Size(800, 600));
            ReservoirDam dam = new ReservoirDam { Name = "충주댐", Index = 1, Location = new Point(40, 50), Direction = Direction.Right };
            SmallBasin basin = new SmallBasin { Name = "소유역1", Index = 2, Location = new Point(200, 50), Direction = Direction.Bottom };
            OBSWL station = new OBSWL { Name = "여주", Index = 3, Location = new Point(300, 120) };
            diagram.Add(dam);
            diagram.Add(basin);
            diagram.Add(station);
            // Connecting the dam to the basin sets the dam's Child; after reading back, that link
            // must point at the same read object, not at a copy.
            new DrawCommand.ConnectCommand().Excute(dam, basin);

            string file = Path.Combine(TestPaths.NewTempFolder(), "diagram.doml");
            // The writer is disposed before DrawReader opens the same file.
            using (DrawWriter writer = new DrawWriter(file))
            {
                writer.Write(diagram);
            }
            // Objects come back in the order they were added, so each index can be compared with
            // the original.
            DrawObjectCollection read = new DrawReader(file).Read();

            Assert.Equal("수계", read.Name);
            Assert.Equal(new Size(800, 600), read.Size);
            Assert.Equal(3, read.Count);
            for (int i = 0; i < diagram.Count; i++)
            {
                Assert.Equal(diagram[i].GetType(), read[i].GetType());
                Assert.Equal(diagram[i].Name, read[i].Name);
                Assert.Equal(diagram[i].Index, read[i].Index);
                Assert.Equal(diagram[i].Location, read[i].Location);
                Assert.Equal(((DrawImage)diagram[i]).Direction, ((DrawImage)read[i]).Direction);
            }
            Assert.Same(read[1], ((IConnectable)read[0]).Child);
            Assert.Null(((IConnectable)read[1]).Child);
        }

        [Fact]
        public void ANewPictureIsShownGreyWhenDisabledAndAgainWhenEnabled()
        {
            ReservoirDam dam = new ReservoirDam();
            using (Bitmap picture = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(picture))
                    g.Clear(Color.Red);
                // The red picture is assigned to the dam, and disabling it is checked on the dam's
                // own Image.
                dam.Image = picture;
            }

            dam.Enabled = false;
            Color grey = dam.Image.GetPixel(0, 0);
            // Grey means equal red, green and blue channels that are above zero, so the colour is
            // not simply black.
            Assert.True(grey.R == grey.G && grey.G == grey.B && grey.R > 0, grey.ToString());
            dam.Enabled = true;
            // Enabling the dam again gives back the exact red pixel value.
            Assert.Equal(Color.Red.ToArgb(), dam.Image.GetPixel(0, 0).ToArgb());
        }
    }
}
