/*
 * Code-behind of a window whose buttons open the activation and remote windows, and which can
 * write the trial's two values through ModifyRegistry.
 */
using System;
using System.Windows;
using Registrys;

namespace WpfApplication1
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// First run: starts the trial.
        /// </summary>
        public void EditRegisty()
        {
            ModifyRegistry obj = new ModifyRegistry();
            obj.Write("KeyType", "T");
            // DateTime.Now.ToString() uses the current culture's format, so ActivationDate must be
            // parsed back in that same culture.
            obj.Write("ActivationDate", DateTime.Now.ToString());
        }

        private void btnActivation_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until activation closes, while remote is opened with Show and does
            // not block.
            new activation().ShowDialog();
        }

        private void btnRemote_Click(object sender, RoutedEventArgs e)
        {
            new remote().Show();
        }
    }
}
