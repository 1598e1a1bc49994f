using System.Windows;

namespace WpfApp6
{
    public partial class App : Application
    {
    }
}
