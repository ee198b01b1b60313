namespace ViewModelTreeControl
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            this.InitializeComponent();
        }
    }
}
