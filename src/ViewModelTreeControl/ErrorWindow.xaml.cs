/*
 * A modal dialog that shows failure text in a read-only box, built from an exception, a page
 * address, or a message with details; OK closes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ViewModelTreeControl
{
    public partial class ErrorWindow : ChildWindow
    {
        public ErrorWindow(Exception e)
        {
            this.InitializeComponent();

            // A null exception leaves the text box empty, so only the generic introductory text
            // shows.
            if (e != null)
            {
                // The message comes first, then a blank line, then the stack trace.
                ErrorTextBox.Text =
                    e.Message +
                    System.Environment.NewLine +
                    System.Environment.NewLine +
                    e.StackTrace;
            }
        }
        public ErrorWindow(Uri uri)
        {
            this.InitializeComponent();

            if (uri != null)
            {
                ErrorTextBox.Text = "Page not found: \"" + uri.ToString() + "\"";
            }
        }

        public ErrorWindow(string message, string details)
        {
            this.InitializeComponent();
            ErrorTextBox.Text =
                message +
                System.Environment.NewLine +
                System.Environment.NewLine +
                details;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the ChildWindow.
            this.DialogResult = true;
        }

    }
}
