/*
 * Level picker dialog: each button sets Option.saveNumber to rows, columns and mines, opens a
 * board of that size and then closes itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Media;
namespace WpfApplication3
{
    /// <summary>
    /// Interaction logic for Option.xaml
    /// </summary>
    public partial class Option : Window
    {
        /// <summary>
        /// Rows, columns and mines of the current board, shared by MainWindow and Save.
        /// </summary>
        public static int[] saveNumber = new int[3];
        SoundPlayer soundPlayer;
        public Option()
        {
            // Replaced with zeros each time the dialog opens, so closing it without a level leaves
            // saveNumber[2] at 0, which MainWindow checks.
            saveNumber = new int[3];
            soundPlayer = new SoundPlayer();
            InitializeComponent();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
       
            // The levels are 9 by 9 with 10 mines, 12 rows by 17 columns with 40, and 16 rows by
            // 38 columns with 100.
            saveNumber[0] = 9;
            saveNumber[1] = 9;
            saveNumber[2] = 10;
            MainWindow board = new MainWindow(saveNumber[0], saveNumber[1], saveNumber[2]);
            board.Show();
            this.Close();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
         
            saveNumber[0] = 12;
            saveNumber[1] = 17;
            saveNumber[2] = 40;
            MainWindow board = new MainWindow(saveNumber[0], saveNumber[1],saveNumber[2]);
            board.Show();
            this.Close();
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
           
            saveNumber[0] = 16;
            saveNumber[1] = 38;
            saveNumber[2] = 100;
            MainWindow board = new MainWindow(saveNumber[0], saveNumber[1],saveNumber[2]);
            board.Show();
            this.Close();

        
        }
     
    }
}
