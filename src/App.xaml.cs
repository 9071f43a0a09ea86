using System.Windows;
using System.Windows.Controls;

namespace WpfApplication3 {
	public partial class App : Application {
	}
}
