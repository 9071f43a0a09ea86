/*
 * xUnit tests that check the game's board, its Help window and the files it needs at start. The
 * board test counts each cell's neighbouring mines itself and compares them with the board's
 * numbers, free flags, mine total and bounds. The other tests check the Help form's background
 * image and the files and WPF resources the program reads.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace WpfApplication3.Tests
{
    public class GameTests
    {
        [Fact]
        public void BoardPlacesTheMinesCountsTheirNeighboursAndBoundsItsCells()
        {
            // As MainWindow(12, 17, 40) builds Intermediate: the count first, then (columns, rows).
            MineSweeper.bombNumbers = 40;
            MineSweeper board = new MineSweeper(17, 12);
            int mines = 0;
            for (int i = 0; i < 12; i++)
                for (int j = 0; j < 17; j++)
                {
                    MineSweeper.Box box = board.Block[i, j];
                    int around = 0;
                    // Scans the 3×3 block around the cell and skips its centre, with InSide
                    // cutting it at the edges: corner (0,0) has only three neighbours.
                    for (int x = i - 1; x <= i + 1; x++)
                        for (int y = j - 1; y <= j + 1; y++)
                            if ((x != i || y != j) && board.InSide(x, y) && board.Block[x, y].IsBomb)
                                around++;
                    // A mine's own Number is never checked.
                    if (box.IsBomb)
                        mines++;
                    else
                        Assert.Equal(around, box.Number);
                    Assert.Equal(!box.IsBomb && around == 0, box.IsFree);
                }
            Assert.Equal(40, mines);
            // The first index runs 0–11 and the second 0–16, so (11,16) is the last cell.
            Assert.True(board.InSide(11, 16));
            Assert.False(board.InSide(12, 0));
            Assert.False(board.InSide(0, 17));
            Assert.False(board.InSide(-1, 0));
            Assert.False(board.InSide(0, -1));
        }

        [Fact]
        public void HelpShowsTheRulesPictureStretched()
        {
            using (Form1 help = new Form1())
            {
                Assert.NotNull(help.BackgroundImage);
                Assert.Equal(ImageLayout.Stretch, help.BackgroundImageLayout);
            }
        }

        [Fact]
        public void StartFindsItsFilesInTheWorkingFolder()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Assert.Equal(new[] { "9", "9", "10" }, File.ReadAllLines(Path.Combine(folder, "AkharinGame.txt")));
            // FileInfo.Length throws FileNotFoundException if the file is missing, so this checks
            // that it exists and is empty.
            Assert.Equal(0, new FileInfo(Path.Combine(folder, "minesWeeper.txt")).Length);
            Assert.True(File.Exists(Path.Combine(folder, "bomb-03.wav")));
            // WPF builds its resources into the "WpfApplication3.g.resources" stream, keyed by
            // lower-case paths.
            using (ResourceReader wpf = new ResourceReader(typeof(MineSweeper).Assembly.GetManifestResourceStream("WpfApplication3.g.resources")))
            {
                string[] names = wpf.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();
                Assert.Contains("images/flag.png", names);
                Assert.Contains("images/mine.png", names);
            }
        }
    }
}
