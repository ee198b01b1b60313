/*
 * Starts the Silverlight application by making MainPage the root visual. Failures that no code
 * caught are shown in an ErrorWindow dialog when no debugger is attached.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ViewModelTreeControl
{
    public partial class App : Application
    {

        public App()
        {
            // Handlers are attached in the constructor, before startup or any failure can be
            // raised.
            this.Startup += this.Application_Startup;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then show the exception in an error window.
            if (!System.Diagnostics.Debugger.IsAttached)
            {

                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // The dialog is given the exception object, and shows its message and stack trace.
                ChildWindow errorWin = new ErrorWindow(e.ExceptionObject);
                errorWin.Show();
            }
        }
    }
}
