using System.Windows;
using System.Windows.Controls;

namespace WpfApplication3
{
    /// <summary>
    /// Interaction logic for Winner.xaml
    /// </summary>
    public partial class Winner : Window
    {
        /// <summary>
        /// Shown modally once every flag covers a mine. New Game closes this dialog; the old board
        /// window stays open.
        /// </summary>
        public Winner()
        {
            InitializeComponent();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
            MainWindow.endCheck = false;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
            MainWindow board = new MainWindow(Option.saveNumber[0], Option.saveNumber[1], Option.saveNumber[2]);
            board.Show();
        }
     
    }
}
