/*
 * Game-over dialog that the board shows modally after a mine is hit. Exit shuts the application
 * down. Restart sets runingGame so that the next board reloads the previous layout from
 * gameRuning.txt. New Game builds a fresh board of the size held in Option.saveNumber. Closing the
 * window any other way also starts a fresh board, through Lost_Closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace WpfApplication3
{
    public partial class Lost : Window
    {
        /// <summary>
        /// Restart and New Game unhook Lost_Closed before closing this dialog, so it does not open
        /// a second board.
        /// </summary>
        Save saveGameRun;
        /// <summary>
        /// The next MainWindow constructor reads this and clears it; it is reset here so each
        /// dialog starts with no restart pending.
        /// </summary>
        public static bool runingGame;
        public Lost()
        {
            runingGame = false;
            saveGameRun = new Save();
            Closed += new EventHandler(Lost_Closed);
            InitializeComponent();
        }
        private void Lost_Closed(object sender, EventArgs e)
        {
            if (MainWindow.endCheck)
            {
                Close();
                MainWindow board = new MainWindow(Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
                board.Show();
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Cleared before shutdown so that the boards' closing handlers skip their save prompt.
            MainWindow.endCheck = false;
            Application.Current.Shutdown();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Closed -= Lost_Closed;
            this.Close();
            // Set before the board is built, because the MainWindow constructor is what checks it.
            runingGame = true;
  
            MainWindow board = new MainWindow(Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
            board.Show();
            
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            Closed -= Lost_Closed;
            this.Close();
            MainWindow board = new MainWindow(Option.saveNumber[0], Option.saveNumber[1],Option.saveNumber[2]);
            board.Show();
        }

    }
}
