using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageProcessing;
using Utils.Log;
using Utils.Misc;
using Xunit;

namespace Phoenix.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void LogWritesItsLineInLogFolderBesideTheProgram()
        {
            // The Guid marker finds this test's line whatever the file already holds.
            string marker = "marqueur " + Guid.NewGuid();
            Log.Instance.Write(marker, "UtilsTests", LogType.Critical);

            string dir = Path.GetFullPath(Path.Combine(ApplicationPath.CommandPath, "Log"));
            Assert.Equal(dir, Path.GetDirectoryName(Log.Instance.FileToLog));
            // Le dossier du programme : celui de ses assemblies (sous le lanceur des tests, la ligne de commande est celle de testhost)
            Assert.True(File.Exists(Path.Combine(ApplicationPath.CommandPath, "Utils.dll")));
            string line = Array.Find(File.ReadAllLines(Log.Instance.FileToLog), l => l.Contains(marker));
            // The exact padding of the type column is part of the expected line.
            Assert.Contains("|Critical   |UtilsTests", line);
        }

        [Fact]
        public void LogWritesInItsLastFilePastTheTenth()
        {
            string dir = Path.GetDirectoryName(Log.Instance.FileToLog);
            // The log folder is shared by all tests using Log.Instance. Emptying it makes the
            // files below the only ones.
            Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // Log.wlg, Log_1.wlg, ..., Log_9.wlg sont pleins ; Log_10.wlg est le fichier courant
            for (int i = 0; i <= 10; i++)
                using (FileStream file = File.Create(Path.Combine(dir, i == 0 ? "Log.wlg" : "Log_" + i + ".wlg")))
                    file.SetLength(i < 10 ? 250001 : 0);

            // Log.wlg to Log_9.wlg hold 250001 bytes each and Log_10.wlg is empty. The write must
            // land in Log_10.wlg without creating a twelfth file.
            Log.Instance.Write("marqueur", "UtilsTests", LogType.Information);
            Assert.Equal(Path.Combine(dir, "Log_10.wlg"), Log.Instance.FileToLog);
            Assert.Equal(11, Directory.GetFiles(dir).Length);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SerializerWritesAnObjectAndReadsItBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".srz");
            Serializer.Serialize(new System.Collections.Generic.List<string> { "Phoenix", "Agenda" }, path);

            var back = (System.Collections.Generic.List<string>)new Serializer(path).Deserialize();
            Assert.Equal(new[] { "Phoenix", "Agenda" }, back);
            File.Delete(path);
        }

        [Fact]
        public void SerializerTellsWhenTheFileCannotBeWritten()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Options.srz");
            // The random parent folder does not exist, so the exception must reach the caller.
            Assert.Throws<DirectoryNotFoundException>(() => new Serializer(path).Serialize(new System.Collections.Generic.List<string> { "Phoenix" }));
        }

        // Une image 24 bits de 5 x 5 pixels : la couleur de chaque pixel selon sa colonne et sa ligne
        private static Bitmap Picture(Func<int, int, Color> _Color)
        {
            Bitmap picture = new Bitmap(5, 5, PixelFormat.Format24bppRgb);
            for (int y = 0; y < 5; y++)
                for (int x = 0; x < 5; x++)
                    picture.SetPixel(x, y, _Color(x, y));
            return picture;
        }

        [Fact]
        public void PrewittFilterGivesTheGradientOfEveryInnerPixel()
        {
            // A grey ramp of 0, 20, 40, 60 and 80 across the columns, identical on every row. Only
            // the inner 3 x 3 pixels have full neighbourhoods.
            ImageProcessor processor = new ImageProcessor(Picture((x, y) => Color.FromArgb(20 * x, 20 * x, 20 * x)));
            processor.Start();
            processor.PrewittFilter();
            processor.End();

            // Droite moins gauche, sur trois lignes : 3 x 40
            for (int y = 1; y < 4; y++)
                for (int x = 1; x < 4; x++)
                    Assert.Equal(Color.FromArgb(120, 120, 120).ToArgb(), processor.Bitmap.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void MedianFilterRemovesAnIsolatedPoint()
        {
            // A single black pixel among white ones. Five or more of its 3 x 3 neighbourhood are
            // white, so the median is white.
            ImageProcessor processor = new ImageProcessor(Picture((x, y) => x == 2 && y == 2 ? Color.Black : Color.White));
            processor.Start();
#pragma warning disable 618
            // Warning 618 flags use of an obsolete member. It is silenced only around this call.
            processor.MedianFilter();
#pragma warning restore 618
            processor.End();

            // Le filtre ne traite que le premier octet (le bleu) des pixels
            Assert.Equal(255, processor.Bitmap.GetPixel(2, 2).B);
        }
    }
}
