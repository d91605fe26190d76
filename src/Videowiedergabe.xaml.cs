/*
 * Plays a video in its own window from the address put into URI before the window is shown.
 * Window_Load sizes Videofenster to the window and sets its Source, and Window_SizeChanged keeps
 * the size matched.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ComputerChat
{
    /// <summary>
    /// Interaktionslogik für Videowiedergabe.xaml
    /// </summary>
    public partial class Videowiedergabe : Window

    {
        private string uri = "";
        public Videowiedergabe()
        {
            InitializeComponent();
        }

        public string URI
        {
            get { return uri; }
            set { uri = value; }
        }

        private void Window_Load(object sender, RoutedEventArgs e)
        {
            Videofenster.Width = this.Width;
            Videofenster.Height = this.Height;
            // An empty or relative address makes new Uri throw.
            Videofenster.Source = new Uri(uri);

        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Videofenster.Width = this.Width;
            Videofenster.Height = this.Height;
        }

    }
}
