/*
 * Help dialog opened from the board menu; shows a stretched image.
 */
using System.Windows.Forms;

namespace WpfApplication3
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
