/*
 * Hosts the page; failed frame navigation is marked handled, so it is not raised further, and an
 * ErrorWindow opens for the failing address.
 */
namespace ViewModelTreeControl
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;

    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            this.InitializeComponent();
        }

        private void ContentFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            e.Handled = true;
            ChildWindow errorWin = new ErrorWindow(e.Uri);
            errorWin.Show();
        }
    }
}
