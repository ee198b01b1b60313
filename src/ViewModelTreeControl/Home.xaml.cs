/*
 * A navigation page with static header and content text; arriving at it runs no extra code.
 */
using System.Windows.Controls;
using System.Windows.Navigation;

namespace ViewModelTreeControl
{
    public partial class Home : Page
    {
        public Home()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {

        }
    }
}
