/*
 * Modal dialog that collects a start argument and a link command. The command box lists the names
 * of ActionTypeProtocol. Accept closes with true only when the argument is non-blank, Cancel
 * closes with false, and errors are shown as messages instead of being thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LMSOfficeApp.Code;

namespace LMSOfficeApp
{
    public partial class WinInputArgument : Window
    {
        public WinInputArgument()
        {
            this.InitializeComponent();
            // The commands of the link, one of which must be chosen or typed.
            this.cbCommand.ItemsSource = Enum.GetNames(typeof(LMSOEnums.ActionTypeProtocol));
        }

        #region "Control de Aplicacion"

        private void btnAceptar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Trim makes an argument of only spaces count as empty, so the dialog stays open
                // and shows an error.
                if (this.txtArgument.Text.Trim() == string.Empty)
                {
                    SysTools.ShowMesg(MessageTypes.Error, "Argument to start is mandatory");
                }
                else
                {
                    // Setting DialogResult closes the window and returns true from ShowDialog; if
                    // the window was not shown modally, WPF throws and the catch reports it.
                    this.DialogResult = true;
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        #endregion
    }
}
