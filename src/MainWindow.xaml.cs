/*
 * Runs a minesweeper board window. The parameterless constructor reopens the last board size read
 * from AkharinGame.txt and can reload a saved game; the (rows, columns, mines) constructor builds
 * the button grid over a new MineSweeper model. Board state is held in static fields (mine, btn,
 * flagCount, time and the counter boxes), so each new board replaces it and handlers in any open
 * window act on the newest board. Left presses open cells and flood blank regions through Free,
 * other presses toggle flags, and a double click on a numbered cell opens its neighbours once its
 * flag count matches. A mine runs Bombs and shows Lost, flagging exactly the mines shows Winner,
 * and closing or Exit saves before shutting down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.ComponentModel;
using System.Timers;
using System.Media;
using System.Threading;
using System.IO;


namespace WpfApplication3
{
   public partial class MainWindow : Window
   {
       /// <summary>
       /// Reads and writes the game files; each window creates its own, so the reader fields belong
       /// to that window.
       /// </summary>
       Save akharinGame = new Save();
       /// <summary>
       /// Startup path: this window only hides itself and hands off to a sized board built from the
       /// three lines of AkharinGame.txt.
       /// </summary>
       public MainWindow()
       {
           // Set before any board exists so the new board's close and menu handlers will act.
           endCheck = true;
           InitializeComponent();
           allow = true;
           this.Hide();
           akharinGame.sr = new StreamReader(".\\AkharinGame.txt");
           // The ReadLine order matches SaveAkharinGame: rows, then columns, then mines. That
           // board's constructor sets the static btn and mine used below.
           MainWindow board = new MainWindow(Convert.ToInt32(akharinGame.sr.ReadLine()), Convert.ToInt32(akharinGame.sr.ReadLine()),Convert.ToInt32(akharinGame.sr.ReadLine()));
           board.Show();
           Thread.Sleep(180);
           // A non-empty minesWeeper.txt means the last close chose to keep the game. allow is
           // static, so the prompt is offered at most once per process.
           if(new FileInfo(".\\minesWeeper.txt").Length!= 0 && allow)
           {
               if (MessageBoxResult.Yes == MessageBox.Show("Do You Want To Continue Yure Saved Game ?", "", MessageBoxButton.YesNo, MessageBoxImage.Question))
               {
                   // Loading overwrites the new board's model and buttons in place, walking
                   // Option.saveNumber, so the saved game must be the size given by
                   // AkharinGame.txt.
                   akharinGame.Loading(btn, mine.Block, flagBombImage[0]);
                   // Loading set the static flagCount and time directly, so the counter boxes are
                   // refreshed here.
                   bombNumber.Text = flagCount.ToString();
                   myTime.Text = time.ToString();
                   numberColor(btn);
               }
               allow = false;
           }
           akharinGame.sr.Close();
       }

       /// <summary>
       /// x is the row count and y the column count, as the Option levels pass them; b is the mine
       /// count. They are written to Option.saveNumber first because numberColor and Save loop over
       /// those values.
       /// </summary>
       public MainWindow(int x, int y,int b)
       {
           Option.saveNumber[0] = x;
           Option.saveNumber[1] = y;
           Option.saveNumber[2] = b;
           InitializeComponent();
           // The clock starts stopped; the first mouse press starts it.
           time = 0;
           timer = new DispatcherTimer();
           timer.IsEnabled = false;
           timer.Interval = new TimeSpan(0, 0, 1);
           timer.Tick += new EventHandler(timer_Tick);
           flagBombImage = new ImageBrush[2];
           flagBombImage[0] = new ImageBrush();
           flagBombImage[1] = new ImageBrush();
           flagBombImage[0].ImageSource = new BitmapImage(new Uri("Images/flag.png", UriKind.Relative));
           flagBombImage[1].ImageSource = new BitmapImage(new Uri("Images/mine.png", UriKind.Relative));
           // flagCount counts down from the mine total as flags are placed. MineSweeper reads
           // bombNumbers in its constructor, so it must be set before the model is built.
           flagCount = b;
           MineSweeper.bombNumbers = b;
           width = y;
           height = x;
           btn = new MyButton[height, width];
           // MineSweeper takes (columns, rows); its Block is indexed [row, column] like btn.
           mine = new MineSweeper(width, height);
           myTime = new TextBox();
           myText = new Label();
           bombNumber = new TextBox();
           // The window size comes from the cell counts: a 9 by 9 board gives 9*30+50 = 320 wide
           // and 9*30+150 = 420 tall.
           this.Width = width * 30 + 50;
           this.Height = height * 30 +150;
           MyGrid.Margin = new Thickness(0);
           MyGrid.Height = Height-20;
           MyGrid.Width = Width-8;
           myTime.Width = 60;
           myTime.Height = 30;
           myTime.Background = new DrawingBrush();
           myTime.Margin = new Thickness(-MyGrid.Width+80, MyGrid.Height-100, 0, 0);
           myTime.BorderBrush = Brushes.White;
           myTime.Foreground = Brushes.Red;
           myTime.FontSize = 16;
           bombNumber.Margin = new Thickness(MyGrid.Width-120, MyGrid.Height-100, 0, 0);
           bombNumber.Background = new DrawingBrush();
           bombNumber.Text = flagCount.ToString();
           bombNumber.BorderBrush = Brushes.White;
           bombNumber.Foreground = Brushes.Red;
           bombNumber.FontSize = 16;
           bombNumber.Width = 60;
           bombNumber.Height = 30;
           myText.Content = "   My MinesWeeper";
           myText.FontSize = 20;
           myText.Foreground = new RadialGradientBrush(Colors.White,Colors.Red);
           myText.FontFamily = new FontFamily("Lucida Calligraphy");
           myText.Width = 300;
           myText.Height = 50;
           myText.Background = new DrawingBrush();
           myText.BorderBrush = Brushes.White;
           myText.Margin = new Thickness( -MyGrid.Width+270,-MyGrid.Height+90, 0, 0);
           MyGrid.Children.Add(myText);
           MyGrid.Children.Add(myTime);
           MyGrid.Children.Add(bombNumber);
           
           for (int i = 0; i < height; i++)
           {
               for (int j = 0; j < width; j++)
               {
                   // Each button keeps its own row i and column j, which the handlers read back
                   // through iGet and jGet.
                   btn[i, j] = new MyButton(i, j);
                   btn[i, j].Width = 30;
                   btn[i, j].Height = 30;
                   btn[i, j].FontSize = 18;
                   btn[i, j].FontFamily = new FontFamily("Lucida Calligraphy");
                   // A preview event is raised before the button does its own click handling, so
                   // left presses arrive here as well as right ones.
                   btn[i, j].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(MainWindow_PreviewMouseDown);
                   btn[i, j].MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(MainWindow_MouseDoubleClick);
                   btn[i, j].Background = new DrawingBrush();
                   btn[i, j].BorderBrush = Brushes.White;
                   btn[i, j].Margin = new Thickness(j * 60 - MyGrid.Width + 50, i * 60 - MyGrid.Height + 130, 0, 0);
                   MyGrid.Children.Add(btn[i, j]);
               }
           }
           // Restart from Lost: the new random layout is overwritten with the one saved when the
           // previous board was built, so the same mines return. The flag is then cleared so later
           // boards are random again.
           if (Lost.runingGame)
           {
               akharinGame.LoadingTheRuningGame(btn, mine.Block);
               Lost.runingGame = false;
           }
           numberColor(btn);

           // The snapshot is taken right after building and before any click. Free clears IsFree
           // as it opens cells, so a later snapshot would lose the blank regions on restart.
           File.WriteAllText(".\\gameRuning.txt", string.Empty);
           akharinGame.SaveingTheRuningGame(btn, mine.Block, Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
       }
      
       /// <summary>
       /// Static and shared by all windows. It is cleared on the exit paths and after a chord opens
       /// a mine, until the chord has ended on a new board. While it is false, chord opening, the
       /// close and Exit handlers and Lost_Closed do nothing.
       /// </summary>
       public static bool endCheck;
       /// <summary>
       /// Counts whole seconds while the timer runs; Bombs, a win and the menu and key handlers
       /// stop it.
       /// </summary>
       void timer_Tick(object sender, EventArgs e)
       {
           time++;
           myTime.Text = time.ToString();
       }
       static bool allow;
       SoundPlayer mySound;
      DispatcherTimer timer;
      /// <summary>
      /// Decremented for each flag with no lower bound; Win is checked only when it reaches exactly
      /// zero.
      /// </summary>
      public static int flagCount=0;
       /// <summary>
       /// Scratch counter for TedadFlags, reset to zero before that method returns.
       /// </summary>
       int count = 0;
       /// <summary>
       /// Static, so it always holds the newest board's model; Save uses it and every open window
       /// reads it.
       /// </summary>
       public static MineSweeper mine;
       public static int width;
       public static int height;
       public static MyButton[,] btn;
       /// <summary>
       /// Chord: on an opened numbered cell whose surrounding flags equal its number, this opens
       /// the whole 3 by 3 block around it.
       /// </summary>
       void MainWindow_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
       {
           MyButton temp = (MyButton)sender;
           int i = temp.iGet;
           int j = temp.jGet;
           // The reference test against Brushes.White works because every opened cell is given
           // that exact brush.
           if (temp.Background == Brushes.White && mine.Block[i, j].Number != 0 && TedadFlags(i, j))
           {
               MineSweeper before = mine;
               openBox(i, j);
               // A mine cleared endCheck to stop the rest of the block; the board that the Lost
               // dialog built since then plays on.
               if (mine != before)
                   endCheck = true;
           }
       }

       /// <summary>
       /// Reveals every mine one at a time, then opens Lost modally. The UI thread sleeps between
       /// mines, so Refresh forces each drawing onto the screen first; 10 mines take at least
       /// 10*100 ms plus the final 1500 ms pause.
       /// </summary>
       void Bombs()
       {
           mySound = new SoundPlayer(".\\bomb-03.wav");
           timer.Stop();
           for (int i = 0; i < height; i++)
           {
               for (int j = 0; j < width; j++)
               {
                   if (mine.Block[i, j].IsBomb)
                   {
                       mySound.Play();
                       btn[i, j].Background = flagBombImage[1];
                       btn[i, j].Refresh();
                       Thread.Sleep(100);
                       mySound.Stop();
                   }
                   btn[i, j].Refresh();
               }
           }
           mySound.Stop();
           Thread.Sleep(1500);
           // ShowDialog blocks here; a Restart or New Game chosen in Lost builds the next board
           // before Bombs returns.
           Lost lost = new Lost();
           lost.ShowDialog();
       }
       /// <summary>
       /// Counts flagged mines and reports a win when that count equals bombNumbers. It runs only
       /// when flagCount reaches zero, so, with flagCount kept in step, the number of flags equals
       /// the mine count and no flag can sit on a safe cell.
       /// </summary>
       bool Win()
       {
           int count = 0;
           for (int i = 0; i < height; i++)
           { for (int j = 0; j < width; j++)
               if (mine.Block[i, j].IsBomb && btn[i, j].IsFlag)
                   count++;
           }
           if (count == MineSweeper.bombNumbers)
               return true;
           else
               return false;
       }
       /// <summary>
       /// Handles one cell of a chord. It skips cells that are off the board or flagged, ends the
       /// game on a mine, and otherwise opens the cell or floods from a blank one. Once endCheck is
       /// false, the rest of the 3 by 3 block is skipped.
       /// </summary>
       private void MyOpenBox(int i, int j)
       {
           if (endCheck)
           {
               if (mine.InSide(i, j) && !btn[i, j].IsFlag)
               {
                   if (mine.Block[i, j].IsBomb)
                   {
                       Bombs();
                       endCheck = false;
                       return;
                   }
                   btn[i, j].Background = Brushes.White;
                   if (mine.Block[i, j].Number != 0)
                   {
                       btn[i, j].Content = mine.Block[i, j].Number.ToString();
                   }
                   else
                       Free(i, j);
               }
           }
       }
       /// <summary>
       /// Visits the 3 by 3 block around (x, y), centre included; MyOpenBox drops cells outside the
       /// board, so a corner cell visits only four of the nine.
       /// </summary>
       private void openBox(int x, int y)
       {
           for (int i = x - 1; i <= x + 1; i++)
           {
               for (int j = y - 1; j <= y + 1; j++)
                   MyOpenBox(i, j);
           }
       }
       /// <summary>
       /// Returns false for cells off the board, so edge cells count only their real neighbours.
       /// </summary>
       private bool BtnFlags(int i, int j)
       {
           if (mine.InSide(i, j))
               if (btn[i, j].IsFlag) return true;
           return false;
       }
       /// <summary>
       /// Counts the flags in the 3 by 3 block through the count field and compares the total with
       /// the cell's number; count is zeroed on both paths so the next call starts clean. Example:
       /// a 2 with two flagged neighbours returns true, and with one or three it returns false.
       /// </summary>
       private bool TedadFlags(int x, int y)
       {
           for (int i = x - 1; i <= x + 1; i++)
           {
               for (int j = y - 1; j <= y + 1; j++)
                   if (BtnFlags(i, j)) count++;
           }
           if (count == mine.Block[x, y].Number)
           { count = 0;
               return true;
            }
           else
           {
               count = 0;
               return false;
           }
       }
       /// <summary>
       /// Any press starts the clock. A left press opens a cell: a mine ends the game through
       /// Bombs, a blank cell floods, and a numbered cell shows its digit. Any other press toggles
       /// a flag on an unopened cell.
       /// </summary>
       void MainWindow_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
       {
           timer.IsEnabled = true;
           timer.Start();
           MyButton temp = (MyButton)sender;
           int i = temp.iGet;
           int j = temp.jGet;
           if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
           {
               // A flag protects its cell from left presses.
               if (temp.IsFlag)
                   return;
               if (mine.Block[i, j].IsBomb)
               {
                   // Unlike the chord path, endCheck is left unchanged here.
                   Bombs();
               }
               else if (mine.Block[i, j].IsFree)
               {
                   Free(i, j);
               }
               else if(mine.Block[i, j].Number != 0)
               {
                   btn[i, j].Content = mine.Block[i, j].Number.ToString();
                   btn[i, j].Background = Brushes.White;
               }
           }
           else
           {
               // Opened cells carry Brushes.White and cannot be flagged.
               if (temp.Background == Brushes.White)
                   return;
               if (!temp.IsFlag)
               {
                   flagCount--;
                   bombNumber.Text = flagCount.ToString();
                   temp.Background = flagBombImage[0];
                   temp.ChangeFlag();
                   // Win is tested only when the last flag is placed; with 10 mines that is the
                   // tenth flag.
                   if (flagCount == 0)
                       if (Win())
                       {
                           timer.Stop();
                           Winner winner = new Winner();
                           winner.ShowDialog();
                       }
               }
               else
               {
                   // A null background removes the flag image.
                   temp.Background = null;
                   temp.ChangeFlag();
                   flagCount++;
                   bombNumber.Text = flagCount.ToString();
               }
           }
       }
      
       /// <summary>
       /// Colours each button by its cell's number over the rows and columns in Option.saveNumber,
       /// writing to the static btn; 0 and numbers above 5 fall through to black.
       /// </summary>
       private void numberColor(MyButton[,] btnTemp)
       {
           for (int i = 0; i < Option.saveNumber[0]; i++)
           {
               for (int j = 0; j < Option.saveNumber[1]; j++)
               {
                   if (mine.Block[i, j].Number == 1)
                       btn[i, j].Foreground = Brushes.Blue;
                   else if (mine.Block[i, j].Number == 2)
                       btn[i, j].Foreground = Brushes.Green;
                   else if (mine.Block[i, j].Number == 3)
                       btn[i, j].Foreground = Brushes.Red;
                   else if (mine.Block[i, j].Number == 4)
                       btn[i, j].Foreground = Brushes.DarkBlue;
                   else if (mine.Block[i, j].Number == 5)
                       btn[i, j].Foreground = Brushes.Pink;
                   else
                       btn[i, j].Foreground = Brushes.Black;
               }
           }
       }
       /// <summary>
       /// Recursive flood fill from (i, j). A blank cell is opened and its IsFree cleared before
       /// recursing to all eight neighbours, which stops revisits and endless recursion. A
       /// non-blank safe cell that is reached shows its number and is not expanded, so each region
       /// ends at a ring of digits. Cells off the board and flagged cells are ignored.
       /// </summary>
       public void Free(int i, int j)
       {
           if (mine.InSide(i, j))
            {
               
               if (mine.Block[i, j].IsFree && !btn[i, j].IsFlag)
               {

                   // This is temporary: the branch below then sets Brushes.White, which the click
                   // handlers test for.
                   btn[i, j].Background = new RadialGradientBrush(Colors.White, Colors.White);
                   btn[i, j].Content = "";
                   mine.Block[i, j].IsFree = false;
                   Free(i, j + 1);
                   Free(i, j - 1);
                   Free(i + 1, j);
                   Free(i - 1, j);
                   Free(i + 1, j + 1);
                   Free(i - 1, j - 1);
                   Free(i - 1, j + 1);
                   Free(i + 1, j - 1);
               }

               if (!mine.Block[i, j].IsFree && !mine.Block[i, j].IsBomb && !btn[i, j].IsFlag)
               {
                   btn[i, j].Content = mine.Block[i, j].Number.ToString();
                   btn[i, j].Background = Brushes.White;
                   // Blank cells reach this point with number 0 and show an empty face.
                   if (mine.Block[i, j].Number == 0)
                       btn[i, j].Content = "";
               }
               else
                   return;
            }
       }
       /// <summary>
       /// [0] holds the flag image and [1] the mine image; each board constructor rebuilds them,
       /// and since the field is static every window shares them.
       /// </summary>
       static ImageBrush[] flagBombImage;
       /// <summary>
       /// Closing handler: only the first call that sees endCheck true saves and shuts down.
       /// Clearing endCheck first makes later calls, from any window, do nothing.
       /// </summary>
       private void Window_Closing_1(object sender, System.ComponentModel.CancelEventArgs e)
       {
           if (endCheck)
           {
               endCheck = false;
               timer.Stop();
               // The size is always stored, so the next start opens a board of this size.
               akharinGame.SaveAkharinGame(Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
               // Only Yes keeps the game. No and Cancel both empty minesWeeper.txt, which stops
               // the continue prompt at the next start, and Cancel does not stop the shutdown.
               if (MessageBoxResult.Yes == MessageBox.Show("What Do You Want To Do With The Game in Progress ?", "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
               {
                   akharinGame.Saving(btn, mine.Block, time, flagCount);
               }
               else
               {
                   File.WriteAllText(".\\minesWeeper.txt", string.Empty);
               }
               Application.Current.Shutdown();
           }
       }
       Label myText;
       static TextBox bombNumber;
       /// <summary>
       /// New game of the current size; this board is hidden rather than closed, and its timer is
       /// stopped.
       /// </summary>
       private void MenuItem_Click_2(object sender, RoutedEventArgs e)
       {
           timer.Stop();
           this.Hide();
           MainWindow board = new MainWindow(Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
           board.Show();
       }

       /// <summary>
       /// Options: this board stays hidden while the modal Option dialog runs, and a chosen level
       /// opens its own board from inside that dialog.
       /// </summary>
       private void MenuItem_Click_1(object sender, RoutedEventArgs e)
       {
           this.Hide();
           Option opt = new Option();
           opt.ShowDialog();
           // Closed without a level: Option zeroed the size, so it is put back and this board is
           // shown again. A chosen level has replaced this board, so its clock stops.
           if (Option.saveNumber[2] == 0)
           {
               Option.saveNumber = new int[] { height, width, MineSweeper.bombNumbers };
               this.Show();
           }
           else
               timer.Stop();
       }

       /// <summary>
       /// Exit menu item; it takes the same steps as closing the window.
       /// </summary>
       private void MenuItem_Click_3(object sender, RoutedEventArgs e)
       {
           if (endCheck)
           {
               endCheck = false;
               timer.Stop();
               akharinGame.SaveAkharinGame(Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
               if (MessageBoxResult.Yes == MessageBox.Show("What Do You Want To Do With The Game in Progress ?", "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
               {
                   akharinGame.Saving(btn, mine.Block, time, flagCount);
               }
               else
               {
                   File.WriteAllText(".\\minesWeeper.txt", string.Empty);
               }
               Application.Current.Shutdown();
           }
       }

       /// <summary>
       /// Opens the help window modally.
       /// </summary>
       private void MenuItem_Click_4(object sender, RoutedEventArgs e)
       {
         Form1 help= new Form1();
         help.ShowDialog();
       }

       /// <summary>
       /// F2 repeats the New Game menu item and F5 the options item, with the same steps.
       /// </summary>
       private void Window_KeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
       {
           if (e.Key == System.Windows.Input.Key.F2)
           {
               timer.Stop();
               this.Hide();
               MainWindow board = new MainWindow(Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
               board.Show();
           }
           else if (e.Key == System.Windows.Input.Key.F5)
           {
               this.Hide();
               Option opt = new Option();
               opt.ShowDialog();
               if (Option.saveNumber[2] == 0)
               {
                   Option.saveNumber = new int[] { height, width, MineSweeper.bombNumbers };
                   this.Show();
               }
               else
                   timer.Stop();
           }
       }

       /// <summary>
       /// Elapsed seconds; static so that Save and Loading can read and set it directly.
       /// </summary>
       public static int time;
       private static TextBox myTime;
    }
}
