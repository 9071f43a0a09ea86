/*
 * Reads and writes three text files that hold one value per line. AkharinGame.txt keeps the last
 * board size, minesWeeper.txt keeps a whole game for the continue prompt, and gameRuning.txt keeps
 * a board's starting layout for Restart. Every loop walks the rows and columns in
 * Option.saveNumber, so that array must match the arrays passed in. Each loader must read the
 * fields in the order its writer wrote them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Media;

namespace WpfApplication3
{
    class Save:Window
    {
        public StreamReader sr;
        public StreamReader sr2;
        public StreamReader sr3;
        StreamWriter sw;
        StreamWriter sw2;
        StreamWriter sw3;
     public Save()
        {

        }

 /// <summary>
 /// Writes the time and the flags left, then five lines per cell in row order: mine, free, number,
 /// flag, opened. A 9 by 9 game gives 2 + 81*5 = 407 lines.
 /// </summary>
 public void Saving(MyButton[,] myBtn, MineSweeper.Box[,] btn, int time, int mines)
 {
     sw2 = new StreamWriter(".\\minesWeeper.txt");
     sw2.WriteLine(time);//0
     sw2.WriteLine(mines);//1

     for (int i = 0; i < Option.saveNumber[0]; i++)
     {
         for (int j = 0; j < Option.saveNumber[1]; j++)
         {
             sw2.WriteLine(btn[i, j].SaveBomb);//2
             sw2.WriteLine(btn[i, j].SaveFree);//3
             sw2.WriteLine(btn[i, j].Number);//4
             sw2.WriteLine(myBtn[i, j].SaveFlag);//5
             // An opened cell is detected by the exact Brushes.White reference that the board sets
             // on opened cells.
             if (myBtn[i, j].Background == Brushes.White)
                 sw2.WriteLine("true");
             else
                 sw2.WriteLine("false");
         }
     }
     sw2.Close();
 }
     //writing the last game info 
 public void SaveAkharinGame(int x, int y,int b)
 {
     // Three lines: rows, columns and mines, read back in that order by the parameterless
     // MainWindow constructor.
     sw = new StreamWriter(".\\AkharinGame.txt");
     sw.WriteLine(x);
     sw.WriteLine(y);
     sw.WriteLine(b);
     sw.Close();
 }
 /// <summary>
 /// Reads minesWeeper.txt in Saving's order into the existing board. A flag is changed through
 /// ChangeFlag only when its state differs, and opened cells get the white background and their
 /// number.
 /// </summary>
 public void Loading(MyButton[,] myBtn, MineSweeper.Box[,] btn, ImageBrush flagImage)
 {
     sr2 = new StreamReader(".\\minesWeeper.txt");
     // Sets the static time and flagCount directly; the caller refreshes the counter boxes.
     MainWindow.time = Convert.ToInt32(sr2.ReadLine());
     MainWindow.flagCount = Convert.ToInt32(sr2.ReadLine());
     for (int i = 0; i < Option.saveNumber[0]; i++)
     {
         for (int j = 0; j < Option.saveNumber[1]; j++)
         {
             if (sr2.ReadLine() == "true")
                 btn[i, j].IsBomb = true;
             else
                 btn[i, j].IsBomb = false;
             if (sr2.ReadLine() == "true")
                 btn[i, j].IsFree = true;
             else
                 btn[i, j].IsFree = false;
             btn[i, j].Number = Convert.ToInt32(sr2.ReadLine());
             if (sr2.ReadLine() == "true")
             {
                 if (!myBtn[i, j].IsFlag)
                 {
                     myBtn[i, j].ChangeFlag();
                 }
                     myBtn[i, j].Background = flagImage;
             }
             else
             {
               if(myBtn[i, j].IsFlag)
                myBtn[i, j].ChangeFlag();
             }

             // This runs after the flag step, so an opened cell ends up white even when its flag
             // line was true.
             if (sr2.ReadLine() == "true")
             {
                 myBtn[i, j].Background = Brushes.White;
                 if (btn[i, j].Number != 0)
                     myBtn[i, j].Content = btn[i, j].Number;
             }
         }
     }
     sr2.Close();
 }
 /// <summary>
 /// Writes rows, columns and mines, then three lines per cell: mine, free, number. A 9 by 9 board
 /// gives 3 + 81*3 = 246 lines.
 /// </summary>
 public void SaveingTheRuningGame(MyButton[,] myBtn, MineSweeper.Box[,] btn, int x, int y, int b)
 {
     sw3 = new StreamWriter(".\\gameRuning.txt");
     sw3.WriteLine(x);//0
     sw3.WriteLine(y);
     sw3.WriteLine(b);
     for (int i = 0; i < Option.saveNumber[0]; i++)
     {
         for (int j = 0; j < Option.saveNumber[1]; j++)
         {
             sw3.WriteLine(btn[i, j].SaveBomb);//2
             sw3.WriteLine(btn[i, j].SaveFree);//3
             sw3.WriteLine(btn[i, j].Number);//4
         }
     }
     sw3.Close();
 }
 /// <summary>
 /// Restores a starting layout into a board of the same size and clears every flag. The header
 /// replaces Option.saveNumber before the loops, which then index btn with those values.
 /// </summary>
 public void LoadingTheRuningGame(MyButton[,] myBtn, MineSweeper.Box[,] btn)
 {
     sr3 = new StreamReader(".\\gameRuning.txt");
     Option.saveNumber[0] = Convert.ToInt32(sr3.ReadLine());
     Option.saveNumber[1] = Convert.ToInt32(sr3.ReadLine());
     Option.saveNumber[2] = Convert.ToInt32(sr3.ReadLine());
     for (int i = 0; i < Option.saveNumber[0]; i++)
     {
         for (int j = 0; j < Option.saveNumber[1]; j++)
         {
             if (sr3.ReadLine() == "true")
                 btn[i, j].IsBomb = true;
             else
                 btn[i, j].IsBomb = false;
             if (sr3.ReadLine() == "true")
                 btn[i, j].IsFree = true;
             else
                 btn[i, j].IsFree = false;
             btn[i, j].Number = Convert.ToInt32(sr3.ReadLine());
             myBtn[i, j].IsFlag = false;
         }
     }
     sr3.Close();
 }
    }

}
