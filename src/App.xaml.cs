using System.Windows;
namespace Wpf_Client
{
    /// <summary>
    /// Interaction logic for "App.xaml"
    /// </summary>
    public partial class App : Application
    {
    }
}
