/*
 * Lays out and drives an exercise window pinned to an edge of the screen work area, switching
 * between a full-height "Right" layout and a full-width "Top" layout that sits at the bottom of
 * the work area. It saves the pane orientation, pane size and question font size in user settings,
 * so the next session restores them. ImgPosition.Tag always holds the layout the next click
 * switches to: ChangeInstructionPanePosition writes it, and ImgPosition_MouseUp and Resize_End
 * read it. Resize_Init, Resizeing_Form and Resize_End share ResizeInProcess to drag window edges
 * by hand. CheckLastJSONProgressSaved calls SaveAutomaticPartialProgress at most every 2.5 minutes
 * to write a JSON snapshot of the completed question orders, and LoadCompletedQuestions applies
 * such a list back onto QuestionsList.
 */
using LMSOEnums;
using LMSOfficeApp.Code;
using LMSOfficeApp.JServices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinExercises.xaml
    /// </summary>
    public partial class WinExercises : Window
    {
        #region Methods

        /// <summary>
        /// Brings every open WinExercises window, including this one, to the foreground, then
        /// disables the assess button so the exam cannot be assessed again from this window.
        /// </summary>
        public void FinishExam()
        {
            foreach (Window win in Application.Current.Windows)
            {
                if (win is WinExercises thisWindow)
                {
                    thisWindow.Activate();
                }
            }
            btnAssess.IsEnabled = false;
        }

        private void WebBrowser_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                // The document is taken as dynamic because it is a COM HTML document object that
                // is only passed through to SysTools.
                dynamic htmlDocument = ((WebBrowser)sender).Document;
                if (!Data.bCanDebug)
                {
                    //Desactiva el contextmenu y las herramientas para desarrollar del WebBrowser
                    Code.SysTools.WBDisableOptionsWebBrowser(htmlDocument);
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                // The message names wbInst_LoadCompleted even though this handler can serve any
                // WebBrowser that raises the event.
                Code.SysTools.ShowMesg(MessageTypes.Error, String.Format("Failed on wbInst_LoadCompleted: {0}", err.Message));
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Only CloseForm sets CloseByCustomButton, so closing with the title bar, Alt+F4
                // or any other direct Close call is cancelled here.
                if (!CloseByCustomButton)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                Code.SysTools.ShowMesg(MessageTypes.Error, err.Message);
            }
        }

        private void Btn_Decrease(object sender, RoutedEventArgs e)
        {
            try
            {
                // The page script changes the size itself, and SaveFontSize then reads the
                // resulting value back from the page rather than computing it here.
                wbInst.InvokeScript("DecreaseFontSize");
                SaveFontSize();
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                Code.SysTools.ShowMesg(err);
            }
        }

        private void Btn_Increase(object sender, RoutedEventArgs e)
        {
            try
            {
                wbInst.InvokeScript("IncreaseFontSize");
                SaveFontSize();
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                Code.SysTools.ShowMesg(err);
            }
        }

        private void SaveFontSize()
        {
            try
            {
                // If GetFontSize returns null, for example because the page does not define it,
                // neither the field nor the stored setting changes.
                object fontSize = wbInst.InvokeScript("GetFontSize");
                if (fontSize != null)
                {
                    sQuestionsFontSize = fontSize.ToString();
                    // The value is trimmed before storing, and LoadQuestionsFontSize trims it
                    // again when reading, so stray whitespace from the script never reaches the
                    // setting.
                    Properties.Settings.Default.QuestionsFontSize = sQuestionsFontSize.Trim();
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                ShowMessages(LMSOValidationEstatus.Error, err.Message);
            }
        }

        private void LoadQuestionsFontSize()
        {
            try
            {
                // Only fills the field. Applying the size to the page has to happen elsewhere,
                // once the page is loaded.
                sQuestionsFontSize = Properties.Settings.Default.QuestionsFontSize.Trim();
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                ShowMessages(LMSOValidationEstatus.Error, err.Message);
            }
        }

        private void ImgPosition_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The Tag holds the layout that is not currently shown, so each click toggles
                // between Top and Right.
                InstructionPanePositionMode PositionMode = (InstructionPanePositionMode)ImgPosition.Tag;
                ChangeInstructionPanePosition(PositionMode);

                // The layout is already changed at this point. A failure in the external resize is
                // only logged, with no message shown to the user.
                try
                {
                    SysGlobal.OficeApp.LMSO_SetSizeWindows(PositionMode, this);
                }
                catch (Exception err)
                {
                    if (log.IsErrorEnabled)
                    {
                        log.Error(err.Message, err);
                    }
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                ShowMessages(LMSOValidationEstatus.Error, err.Message);
            }
        }

        private void SetWindowInitialPosition(bool retryOnException = false)
        {
            //Move the window around depending upon the stored setting:
            InstructionPanePositionMode PositionMode = (InstructionPanePositionMode)Properties.Settings.Default.InstructionPaneOrientation;
            // A stored orientation of 0 matches neither Top nor Right, so it is replaced by Right,
            // which makes Right the layout for a first run.
            if (PositionMode == 0)
            {
                //Define el modo de vista 'right' por default
                PositionMode = InstructionPanePositionMode.Right;
            }

            ChangeInstructionPanePosition(PositionMode);

            try
            {
                // The extra true argument sets this call apart from the resize calls made on user
                // actions.
                SysGlobal.OficeApp.LMSO_SetSizeWindows(PositionMode, this, true);
            }
            catch (Exception err)
            {
                // On failure, the flag records whether the caller asked for a retry. When
                // retryOnException is false, it is cleared instead.
                errorWhenRezWin = retryOnException;
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole layout for the given mode and saves the orientation. A mode other
        /// than Top or Right only clamps sizes, sets the description visibility and saves settings,
        /// leaving the window geometry unchanged.
        /// </summary>
        private void ChangeInstructionPanePosition(InstructionPanePositionMode PositionMode)
        {
            //Before calculations, return the window to default size
            this.WindowState = WindowState.Normal;

            //Default values to set Width or Height to, when first execution or there are problems setting right or top mode
            double Width = Properties.Settings.Default.InstructionPaneSizeWidth;
            // Width is applied only in Right mode and Height only in Top mode. Each remembers the
            // size the user dragged in that mode.
            double Height = Properties.Settings.Default.InstructionPaneSizeHeight;
            // The work area is the screen minus the taskbar, so every placement below stays clear
            // of the taskbar.
            double VWidth = SystemParameters.WorkArea.Width;
            double VHeight = SystemParameters.WorkArea.Height;

            // A stored size that is zero, below the minimum, or within 3 px of the full work area
            // falls back to a default. On a 1920 px work area, a stored 2000 is above 1917 and
            // becomes 333, while a stored 400 is kept.
            Width = (Width == 0 || Width < WindowMinWidth || Width > (VWidth - 3)) ? 333 : Width;
            Height = (Height == 0 || Height < WindowMinHeight || Height > (VHeight - 3)) ? 175 : Height;

            // Builds the text "|ReviewQuestion|excReadOnly|Donation|" and looks for the current
            // action name in it. If the name is found, or the exam is not the default one, the
            // exercise description is hidden.
            if ((string.Format("|{0}|{1}|{2}|", LMSOEnums.ActionTypeProtocol.ReviewQuestion, LMSOEnums.ActionTypeProtocol.excReadOnly, LMSOEnums.ActionTypeProtocol.Donation)).IndexOf(Data.action.ToString()) > -1 ||
                !Data.bDefaultExam)
            {
                wbExerciseDesc.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                wbExerciseDesc.Visibility = System.Windows.Visibility.Visible;
            }

            //Now alter the panel size
            switch (PositionMode)
            {
                // In Top mode the window spans the full work-area width and is pushed down against
                // its lower edge.
                case InstructionPanePositionMode.Top:
                    //Se establecen las propiedades al modo 'Top'
                    this.Width = SystemParameters.WorkArea.Width;
                    this.Height = Height;
                    // For example, with a 1040 px work-area height and a 175 px pane, Top becomes
                    // 865, so the window's bottom touches the end of the work area.
                    this.Top = SystemParameters.WorkArea.Height - Height;
                    this.Left = 0;
                    lblVersionTop.Visibility = System.Windows.Visibility.Visible;
                    lblVersionBottom.Visibility = System.Windows.Visibility.Collapsed;
                    // NaN restores automatic height, so the list and tree stretch within the
                    // short, wide pane instead of keeping the fixed sizes used in Right mode.
                    lbQuestions.Height = double.NaN;
                    tree.Height = double.NaN;
                    lblExam.MaxHeight = 40;
                    //Dock top
                    dkpContent.LastChildFill = true;
                    // The panels sit side by side in this mode: questions on the left, resources
                    // on the right, and the detail panel between them.
                    DockPanel.SetDock(dkpQuestions, Dock.Left);
                    // Clearing the attached Dock value leaves dkpQuestionDetail on DockPanel's
                    // default, and with LastChildFill true the last child takes the remaining
                    // space.
                    dkpQuestionDetail.SetValue(DockPanel.DockProperty, DependencyProperty.UnsetValue);
                    DockPanel.SetDock(dkpResources, Dock.Right);
                    DockPanel.SetDock(lblInstTitle, Dock.Left);
                    DockPanel.SetDock(dkpFontSizeButtons, Dock.Right);
                    DockPanel.SetDock(lblButtonsInst, Dock.Left);
                    DockPanel.SetDock(spButtons, Dock.Right);
                    //Dock top
                    dkpQuestions.Width = SystemParameters.WorkArea.Width * 0.3;
                    dkpResources.Width = SystemParameters.WorkArea.Width * 0.2;
                    dkpQuestionDetail.Width = dkpButtons.Width;

                    //Sizegrips
                    topSizeGrip.Visibility = System.Windows.Visibility.Visible;
                    leftSizeGrip.Visibility = System.Windows.Visibility.Collapsed;

                    //Paddings
                    dkpQuestions.Margin = new Thickness(0, 0, 5, 0);
                    // The right margin leaves a 5 px gap only when the resources panel is visible
                    // next to the buttons. Otherwise 1 px is used.
                    dkpButtons.Margin = new Thickness(0, 3, (dkpResources.Visibility == System.Windows.Visibility.Visible ? 5 : 1), 1);
                    dkpQuestionDetail.Margin = new Thickness(0, 0, (dkpResources.Visibility == System.Windows.Visibility.Visible ? 5 : 0), 0);
                    lblButtonsInst.Margin = new Thickness(0, 0, 0, 0);
                    spButtons.Margin = new Thickness(0, 0, 0, 0);
                    spButtons.HorizontalAlignment = HorizontalAlignment.Right;

                    // The orientation is written to settings here, but it is only persisted by the
                    // Save call after the switch.
                    Properties.Settings.Default.InstructionPaneOrientation = (int)InstructionPanePositionMode.Top;
                    // The Tag stores the opposite mode so that the next ImgPosition click switches
                    // back to Right.
                    ImgPosition.Tag = InstructionPanePositionMode.Right;
                    break;
                // In Right mode the window fills the full work-area height along the right edge,
                // using the remembered width.
                case InstructionPanePositionMode.Right:
                    //Set width to the remembered value provided that it is sensible
                    this.Width = Width;
                    //Set height to fill up the entire monitor vertically
                    this.Height = SystemParameters.WorkArea.Height;
                    this.Top = 0;
                    // The window is right-aligned. With a 1920 px work area and a width of 333,
                    // Left becomes 1587.
                    this.Left = SystemParameters.WorkArea.Width - this.Width;
                    lblVersionTop.Visibility = System.Windows.Visibility.Collapsed;
                    lblVersionBottom.Visibility = System.Windows.Visibility.Visible;
                    // The fixed heights keep the question list and tree compact, because every
                    // panel is stacked vertically in this narrow layout.
                    lbQuestions.Height = 130;
                    tree.Height = 90;

                    DockPanel.SetDock(dkpQuestions, Dock.Top);
                    DockPanel.SetDock(dkpQuestionDetail, Dock.Top);
                    DockPanel.SetDock(dkpResources, Dock.Bottom);
                    DockPanel.SetDock(dkpFontSizeButtons, Dock.Bottom);
                    DockPanel.SetDock(lblInstTitle, Dock.Top);
                    DockPanel.SetDock(lblButtonsInst, Dock.Top);
                    DockPanel.SetDock(spButtons, Dock.Top);
                    // With LastChildFill false, no panel is stretched to take the remaining
                    // height, so the stacked panels keep their natural sizes.
                    dkpContent.LastChildFill = false;
                    dkpQuestions.Width = double.NaN;
                    dkpQuestionDetail.Width = double.NaN;
                    dkpResources.Width = double.NaN;
                    lblExam.MaxHeight = double.PositiveInfinity;

                    //Sizegrips
                    topSizeGrip.Visibility = System.Windows.Visibility.Collapsed;
                    // Only the left grip is shown, because the window is anchored to the right
                    // edge and can only grow leftward.
                    leftSizeGrip.Visibility = System.Windows.Visibility.Visible;

                    //Margin
                    dkpQuestions.Margin = new Thickness(0, 0, 0, 0);
                    dkpButtons.Margin = new Thickness(0, 0, 0, 0);
                    dkpQuestionDetail.Margin = new Thickness(0, 0, 0, 0);
                    lblButtonsInst.Margin = new Thickness(0, 5, 0, 0);
                    spButtons.Margin = new Thickness(0, 5, 0, 5);
                    spButtons.HorizontalAlignment = HorizontalAlignment.Center;

                    Properties.Settings.Default.InstructionPaneOrientation = (int)InstructionPanePositionMode.Right;
                    //Tag
                    ImgPosition.Tag = InstructionPanePositionMode.Top;
                    break;
            }

            // Persists the orientation just chosen, so SetWindowInitialPosition restores it on the
            // next start.
            Properties.Settings.Default.Save();
        }

        private void BtnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinHelp frm = new WinHelp();
                frm.Data = Data;
                frm.lblUserName.Content = Data.sUserName;

                // The help page path is built from the course URL with the access prefix removed,
                // plus the activation language. A new 32-digit GUID in the query string makes each
                // request URL distinct, so a cached copy is not reused.
                Uri uri = new Uri($"{Data.sURLCoursePage.Replace(SysTools.sAccessUrl, "")}Contents/Help/{Data.idLanguageActivation}/Help.htm?p={Guid.NewGuid().ToString("N")}");
                frm.wb.Navigate(uri);
                // The help window is modal, so this window is blocked until help is closed.
                frm.ShowDialog();
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                ShowMessages(LMSOValidationEstatus.Error, err.Message);
            }
        }

        /// <summary>
        /// Left-button press on a grip rectangle: sets ResizeInProcess and captures the mouse, so
        /// Resizeing_Form keeps getting moves even when the pointer leaves the thin rectangle.
        /// </summary>
        private void Resize_Init(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Rectangle senderRect = sender as Rectangle;
                if (senderRect != null)
                {
                    ResizeInProcess = true;
                    senderRect.CaptureMouse();
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        private void Resize_End(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Rectangle senderRect = sender as Rectangle;
                if (senderRect != null)
                {
                    ResizeInProcess = false;
                    senderRect.ReleaseMouseCapture();
                    // A Tag of Top means Right is the current layout, so the dragged width is
                    // saved. A Tag of Right means Top is current, so the height is saved.
                    // PositionMode is then reset to the layout actually on screen before it is
                    // passed on.
                    InstructionPanePositionMode PositionMode = (InstructionPanePositionMode)ImgPosition.Tag;
                    switch (PositionMode)
                    {
                        case InstructionPanePositionMode.Top:
                            Properties.Settings.Default.InstructionPaneSizeWidth = Width;
                            PositionMode = InstructionPanePositionMode.Right;
                            break;
                        case InstructionPanePositionMode.Right:
                            Properties.Settings.Default.InstructionPaneSizeHeight = Height;
                            PositionMode = InstructionPanePositionMode.Top;
                            break;
                    }

                    try
                    {
                        SysGlobal.OficeApp.LMSO_SetSizeWindows(PositionMode, this);
                    }
                    catch (Exception err)
                    {
                        if (log.IsErrorEnabled)
                        {
                            log.Error(err.Message, err);
                        }
                    }

                    // The size is saved whether or not the external resize call failed.
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        /// <summary>
        /// Handles mouse moves over a grip and applies the drag only while ResizeInProcess is set.
        /// The grip's Tag must hold the window being resized, and the grip's name decides which
        /// edge moves.
        /// </summary>
        private void Resizeing_Form(object sender, MouseEventArgs e)
        {
            try
            {
                if (ResizeInProcess)
                {
                    Rectangle senderRect = sender as Rectangle;
                    Window mainWindow = senderRect.Tag as Window;
                    if (senderRect != null)
                    {
                        double mouseX = e.GetPosition(mainWindow).X;
                        double mouseY = e.GetPosition(mainWindow).Y;
                        double VWidth = SystemParameters.WorkArea.Width;
                        double VHeight = SystemParameters.WorkArea.Height;
                        senderRect.CaptureMouse();

                        if (senderRect.Name.ToLower().Contains("right"))
                        {
                            // The 5 px offset keeps the edge a little past the pointer, so the
                            // pointer stays over the grip rectangle while dragging.
                            mouseX += 5;
                            if (mouseX > 0)
                            {
                                mainWindow.Width = mouseX;
                            }
                        }

                        if (senderRect.Name.ToLower().Contains("left"))
                        {
                            // Moving the left edge changes both Left and Width. For example, with
                            // Left 1587, Width 333 and the pointer 45 px left of the window, the
                            // offset gives -50, so Left becomes 1537 and Width 383. The change is
                            // applied only when the new width is above WindowMinWidth and below
                            // the work-area width minus 3.
                            mouseX -= 5;
                            //obtiene la posicion actual del Left
                            double l = mainWindow.Left + mouseX;
                            //calcula el ancho que obtendria en el movimiento del mouse
                            mouseX = (mainWindow.Width - mouseX);
                            //Establece el ancho dentro de los rangos especificados como minimo y maximo
                            if (mouseX > WindowMinWidth && mouseX < (VWidth - 3))
                            {
                                //establece la nueva posicion del Left
                                mainWindow.Left = l;
                                //establece el nuevo ancho
                                mainWindow.Width = mouseX;
                            }
                        }

                        if (senderRect.Name.ToLower().Contains("bottom"))
                        {
                            mouseY += 5;
                            if (mouseY > 0)
                            {
                                // Unlike the left and top edges, the right and bottom edges are
                                // only checked for a positive size, not against the minimum or the
                                // work area.
                                mainWindow.Height = mouseY;
                            }
                        }

                        if (senderRect.Name.ToLower().Contains("top"))
                        {
                            // Works like the left edge, in the vertical direction: Top shifts by
                            // the offset and Height grows by the same amount. The change is kept
                            // only between WindowMinHeight and the work-area height minus 3.
                            mouseY -= 5;
                            //obtiene la posicion actual del Top
                            double t = mainWindow.Top + mouseY;
                            //calcula la altura que obtendria en el movimiento del mouse
                            mouseY = (mainWindow.Height - mouseY);
                            //Establece la altura dentro de los rangos especificados como minimo y maximo
                            if (mouseY > WindowMinHeight && mouseY < (VHeight - 3))
                            {
                                //establece la nueva posicion del Top
                                mainWindow.Top = t;
                                //establece la nueva altura
                                mainWindow.Height = mouseY;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        private void lblExam_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A hand cursor on the label is used as the sign that the description can be
                // opened, so clicks are ignored while any other cursor is set.
                if (lblExam.Cursor == System.Windows.Input.Cursors.Hand)
                {
                    WinHelp frm = new WinHelp();
                    frm.Data = Data;
                    frm.lblUserName.Content = Data.sUserName;
                    // The description is HTML held in memory, so it is loaded as a string rather
                    // than navigated to by URL.
                    frm.wb.NavigateToString(Data.sExerciseDesc);
                    frm.ShowDialog();
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        private void imgeBook_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Nothing opens until a question is selected, because the ebook window is tied to
                // that question's id.
                if (lbQuestions.SelectedItem != null)
                {
                    WSQuestion question = (WSQuestion)lbQuestions.SelectedItem;
                    WinEbook win = new WinEbook()
                    {
                        Data = Data,
                        lblUserName = { Content = Data.sUserName },
                        idQuestion = question.idQuestion,
                        sServer = Data.sURLCoursePage.Replace(SysTools.sAccessUrl, "")
                    };
                    win.ShowDialog();
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                Code.SysTools.ShowMesg(MessageTypes.Error, err.Message);
            }
        }

        private void ImgPosition_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // Hover shows the highlighted position icon. The image file is chosen per
                // application id, and MouseLeave restores the normal icon.
                Uri u = new Uri(string.Format("pack://application:,,,/Images/PositionME_{0}.png", Data.idApplication));
                ((Image)sender).Source = new BitmapImage(u);
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        private void ImgPosition_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                Uri u = new Uri(string.Format("pack://application:,,,/Images/Position_{0}.png", Data.idApplication));
                ((Image)sender).Source = new BitmapImage(u);
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.WindowState = WindowState.Minimized;
                // Marks the minimize, so Window_Activated restores the window the next time it is
                // activated.
                this.bMinimized = true;
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Only a minimize done through btnMinimize is undone here, and the flag is cleared so
            // later activations leave the window state alone.
            if (bMinimized)
            {
                this.WindowState = WindowState.Normal;
                this.Activate();
                this.bMinimized = false;
            }
        }

        private void btnCopyText_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string text_selected = SysTools.GetSelectedTextFromWebBrowser(wbInst);
                // An empty or whitespace-only selection leaves the clipboard untouched.
                if (!string.IsNullOrWhiteSpace(text_selected))
                {
                    System.Windows.Clipboard.SetText(text_selected);
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
                ShowMessages(LMSOValidationEstatus.Error, err.Message);
            }
        }

        /// <summary>
        /// The only path that lets Window_Closing allow the close. The flag must be set before
        /// Close, or the close is cancelled.
        /// </summary>
        private void CloseForm()
        {
            this.CloseByCustomButton = true;
            this.Close();
        }

        /// <summary>
        /// Writes a JSON progress snapshot with the time limit, application state and completed
        /// question orders. SavingJSONProgress is true for the whole write and is reset in finally,
        /// even on failure.
        /// </summary>
        private void SaveAutomaticPartialProgress(int currentQuestion)
        {
            try
            {
                SavingJSONProgress = true;
                if (string.IsNullOrWhiteSpace(JSONProgressFilePath))
                {
                    // The file path is set up lazily on the first save and reused afterwards.
                    SetJSONProgressFilePath();
                }

                LMSOffice.ExerciseStatus.ExerciseInfo eInfo = new LMSOffice.ExerciseStatus.ExerciseInfo();
                eInfo.TimeLimit = Data.tLimitTime.Value;
                eInfo.SetMainProperties((OfficeApplications)Data.idApplication, SysGlobal.OficeApp, GetCompletedQuestions());
                //Si la pregunta actual sera diferente cero se guarda
                if (currentQuestion != 0)
                {
                    // A currentQuestion of 0 leaves CurrentQuestion at the value ExerciseInfo
                    // gives it.
                    eInfo.CurrentQuestion = currentQuestion;
                }

                eInfo.SaveStatus(JSONProgressFilePath);
                // The timestamp is updated only after a successful save, so after a failure the
                // next CheckLastJSONProgressSaved call tries again at once.
                LastSavedJSONProgress = DateTime.Now;
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
            finally
            {
                SavingJSONProgress = false;
            }
        }

        /// <summary>
        /// Public throttle for autosaving. It saves only when at least 2.5 minutes (150 seconds)
        /// have passed since the last successful save, and only if a question is selected, whose
        /// order becomes the saved current question.
        /// </summary>
        public void CheckLastJSONProgressSaved()
        {
            try
            {
                var totalMinutes = DateTime.Now.Subtract(LastSavedJSONProgress).TotalMinutes;
                if (totalMinutes >= 2.50)
                {
                    WSQuestion question = (WSQuestion)lbQuestions.SelectedItem;
                    if (question != null)
                    {
                        SaveAutomaticPartialProgress(question.iOrder);
                    }
                }
            }
            catch (Exception err)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(err.Message, err);
                }
            }
        }

        private short[] GetCompletedQuestions()
        {
            // Returns the orders of completed questions in list order. For example, questions 1, 2
            // and 3 with only 1 and 3 completed give [1, 3].
            return QuestionsList.Where(a => a.bCompleted == true).Select(a => a.iOrder).ToArray();
        }

        /// <summary>
        /// Applies a saved completion list and resets every question's flag. A null array leaves
        /// both the flags and LoadProgressCompletedQuestions unchanged.
        /// </summary>
        private void LoadCompletedQuestions(short[] completedQuestions)
        {
            if (completedQuestions != null)
            {
                // FirstOrDefault returns 0 when no element matches, so a nonzero result means this
                // question's order is in the array.
                QuestionsList.ForEach(a => a.bCompleted = completedQuestions.FirstOrDefault(b => b == a.iOrder) != 0);
                LoadProgressCompletedQuestions = true;
            }
        }

        /// <summary>
        /// Builds a rich-text message with up to two sections: unsaved files with a naming example,
        /// and files outside the working directory. If both strings are blank, an empty message box
        /// is still shown.
        /// </summary>
        private void ShowMessageToSaveFilesProgress(string filesNotSaved, string filesOutSideOfWorkSpace)
        {
            List<Inline> Inlines = new List<Inline>();

            if (!string.IsNullOrWhiteSpace(filesNotSaved))
            {
                Inlines.Add(new Bold(new System.Windows.Documents.Run(Properties.Selravel.ExercisesSaveFilesNotSaved + Environment.NewLine)));
                Inlines.Add(new System.Windows.Documents.Run(Properties.Selravel.ExercisesSaveFilesSaveItAs + " "));
                Inlines.Add(new Bold(new System.Windows.Documents.Run(Properties.Selravel.ExercisesSaveFilesLastNameDoc + " ")));
                Inlines.Add(new System.Windows.Documents.Run(Properties.Selravel.ExercisesSaveFilesInTheDoc + Environment.NewLine + Environment.NewLine));
                Inlines.Add(new System.Windows.Documents.Run(Properties.Selravel.ExercisesSaveFilesForExample + " "));
                Inlines.Add(new Bold(new System.Windows.Documents.Run(Properties.Selravel.ExercisesSaveFilesSmitDoc)));
            }

            if (!string.IsNullOrWhiteSpace(filesOutSideOfWorkSpace))
            {
                // A blank-line separator is added only when the unsaved-files section came first.
                Inlines.Add(new System.Windows.Documents.Run((string.IsNullOrWhiteSpace(filesNotSaved) ? "" : Environment.NewLine + Environment.NewLine) + Properties.Selravel.ExercisesFilesOutside1 + Environment.NewLine));
                Inlines.Add(new Bold(new System.Windows.Documents.Run(SysGlobal.OficeApp.sWorkingDirectory + Environment.NewLine + Environment.NewLine)));
                Inlines.Add(new System.Windows.Documents.Run(Properties.Selravel.ExercisesFilesOutside2 + Environment.NewLine));
                Inlines.Add(new System.Windows.Documents.Run(filesOutSideOfWorkSpace));
            }

            // The inlines are built into a list first and only then moved into the dialog's text
            // block.
            WinMsg win = new WinMsg();
            foreach (var inline in Inlines)
            {
                win.txtMsg.Inlines.Add(inline);
            }
            win.SetImage(System.Drawing.SystemIcons.Information);
            win.ShowDialog();
        }
        #endregion
    }
}
