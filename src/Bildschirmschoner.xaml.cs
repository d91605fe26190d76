/*
 * A window that closes itself on the first key press; the main window opens it as a screen saver
 * and tells the user that a key ends it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace ComputerChat
{
    /// <summary>
    /// Interaktionslogik für Bildschirmschoner.xaml
    /// </summary>
    public partial class Bildschirmschoner : Window
    {
        public Bildschirmschoner()
        {
            InitializeComponent();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            Close();
           
        }
    }

}
