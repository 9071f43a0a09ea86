/*
 * Builds a random minesweeper layout. The constructor fills a rows by columns grid of Box cells,
 * scatters bombNumbers mines, gives every cell a count of the mines around it, and marks safe
 * zero-count cells as free. The board window reads Block for clicks and the flood fill, and Save
 * reads and rewrites the same cells.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace WpfApplication3
{
    /// <summary>
    /// Board model. The constructor receives (columns, rows), and Block is indexed [row, column].
    /// </summary>
    public class MineSweeper
    {
      

        /// <summary>
        /// Static mine count read by RandomBox, so it must be set before the constructor runs, as
        /// MainWindow does.
        /// </summary>
        public static int bombNumbers;
        private Box[,] block;
        public int rows;
        public int columns;

        public Box[,] Block
        { get { return block; } }
        public MineSweeper(int width, int height)
        {
            rows = height;
            columns = width;
            block = new Box[rows, columns];
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < columns; j++)
                    block[i, j] = new Box();

            // Order matters: mines must be placed before the counts are made, and the counts must
            // be finished before free cells are picked.
            RandomBox();

            for (int i = 0; i < rows; i++)
                for (int j = 0; j < columns; j++)
                    IncreaseNum(block, i, j);

            for (int i = 0; i < rows; i++)
                for (int j = 0; j < columns; j++)
                    if (block[i, j].Number == 0 && !block[i, j].IsBomb)
                        block[i, j].MakeFree();
        }

        /// <summary>
        /// For a mine at (i, j), adds one to each neighbour inside the board; a cell touching three
        /// mines ends with Number 3. Mine cells also receive counts from neighbouring mines.
        /// </summary>
        private void IncreaseNum(Box[,] b, int i, int j)
        {
            if (b[i, j].IsBomb)
            {
               
                if (InSide(i, j + 1)) b[i, j + 1].IncreaseNumber();//right
                if (InSide(i, j - 1)) b[i, j - 1].IncreaseNumber();//left
                if (InSide(i + 1, j + 1)) b[i + 1, j + 1].IncreaseNumber();//down right
                if (InSide(i - 1, j + 1)) b[i - 1, j + 1].IncreaseNumber();//up right
                if (InSide(i - 1, j - 1)) b[i - 1, j - 1].IncreaseNumber();//up left
                if (InSide(i + 1, j)) b[i + 1, j].IncreaseNumber();//down
                if (InSide(i - 1, j)) b[i - 1, j].IncreaseNumber();//up
                if (InSide(i + 1, j - 1)) b[i + 1, j - 1].IncreaseNumber();//down left
            }

        }
        /// <summary>
        /// i is the row, bounded by rows, and j the column, bounded by columns.
        /// </summary>
        public bool InSide(int i, int j)
        {
            if (i >= 0 && i < rows && j >= 0 && j < columns)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Draws random cells and repeats any draw that lands on an existing mine, so exactly
        /// bombNumbers distinct cells become mines. bombNumbers must not exceed rows*columns, or
        /// the repeats never end.
        /// </summary>
        private void RandomBox()
        {
            int i;
            int j;
            int k;
            
            Random r = new Random();
            for (k = 0; k < bombNumbers; k++)
            {
                i = r.Next(0, rows);
                j = r.Next(0, columns);
                if (block[i, j].IsBomb)
                    k--;
                else
                    block[i, j].MakeBomb();

            }
        }

        /// <summary>
        /// One cell: Number is the count of adjacent mines, IsFree marks a safe blank cell that has
        /// not yet been flooded, and SaveBomb and SaveFree give the text that Save writes.
        /// </summary>
        public class Box
        {
            public string SaveBomb//2
            {
                get { if (IsBomb) return "true"; else return "false"; }
            }
            public string SaveFree//3
            {
                get
                {
                    if (isFree)
                        return "true";
                    else
                        return "false";
                }
            }
        


            private int num;
            private bool isBomb;
            private bool isFree;
            public int Number
            { get { return num; }
            set { num = value; }}
            public bool IsBomb
            { get { return isBomb; }
             set { isBomb = value; }}
            public bool IsFree
            {
                get { return isFree; }
                set { isFree = value;}
            }

            public Box()
            {
                num = 0;
                isBomb = false;
                isFree = false;
            }
            public void IncreaseNumber()
            {
                num++;
            }
            public void MakeBomb()
            {
                isBomb = true;
            }
            public void MakeFree()
            {
                isFree = true;
            }
        }

     
    }
}
