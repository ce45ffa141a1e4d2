/*
 * Handles the exercise window's runtime events. Validation callbacks from any thread are moved
 * onto the UI thread and routed by status to message boxes, the wait window or the auxiliary
 * message window. Selecting a question rewrites default document paths to the working directory,
 * renders the question's HTML, updates the navigation buttons and reapplies the asynchronous
 * validation flags. At load time, templates and resources are copied into the personal directory,
 * recorded with their MD5, and listed by type in the resource tree. The save and assess buttons
 * open a modal exit dialog whose Continue callback sends results, saves progress or shuts down.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Input;
using LMSOfficeApp.Code;
using LMSOEnums;
namespace LMSOfficeApp
{
	/// <summary>
	/// Lógica de interacción para WinExercises.xaml
	/// </summary>
	public partial class WinExercises : Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
	{
		#region Eventos
		
		// Evento que habilita la pantalla para la siguiente pregunta
		private void ValidationPerformed(LMSOEnums.LMSOValidationEstatus ValidationStatus, string sMessage)
		{
			try
			{
				// Dispatcher.Invoke is synchronous, so the calling thread waits until ShowMessages
				// has run. For a Question status, LastMessageBoxResult is therefore already set
				// when the caller resumes.
				Dispatcher.Invoke(new Action(() =>
					{
						ShowMessages(ValidationStatus, sMessage);
					}
					));
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
				
				// The text names the dispatch handler, so failures here can be told apart from
				// those reported inside ShowMessages.
				SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, string.Format("Failed on ValidationPerformed: {0}", ex.Message));

			}
		}
		
		// Validation performed
		private void ShowMessages(LMSOEnums.LMSOValidationEstatus ValidationStatus, string sMessage)
		{
			// The status checks are exclusive and tested in order. The final branch handles Valid
			// and any remaining status, and only when the auxiliary message window exists.
			try
			{
				// Question
				if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.Question)
				{
					// ****//
					// Bring every ExerciseActive to top when a question message is needed to appear
					// ****//
					foreach (Window win in App.Current.Windows)
					{
						// Every open WinExercises is activated before the message box appears. The
						// Question, Caution, Message and MessageNotModal branches all repeat this
						// step.
						if (win is WinExercises)
						{
							win.Activate();
						}
					}
					
					// Show message
					SysGlobal.OficeApp.LastMessageBoxResult = SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Question, sMessage);
				}
				// Caution
				else if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.Caution)
				{
					// ****//
					// Bring every ExerciseActive to top when a question message is needed to appear
					// ****//
					foreach (Window win in App.Current.Windows)
					{
						if (win is WinExercises)
						{
							win.Activate();
						}
					}
					SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Warning, sMessage);
				}
				// Message
				else if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.Message)
				{
					// ****//
					// Bring every ExerciseActive to top when a question message is needed to appear
					// ****//
					foreach (Window win in App.Current.Windows)
					{
						if (win is WinExercises)
						{
							win.Activate();
						}
					}
					// For a Message status, the user is asked through AskToReturnToSelravel, and
					// CloseForm runs afterwards whatever the answer.
					SysTools.AskToReturnToSelravel(Data, MessageTypes.Question);
					CloseForm();
				}
				// MessageNotModal
				else if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.MessageNotModal)
				{
					// ****//
					// Bring every ExerciseActive to top when a question message is needed to appear
					// ****//
					foreach (Window win in App.Current.Windows)
					{
						if (win is WinExercises)
						{
							win.Activate();
						}
					}
					SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Preview, sMessage);
				}
				// HotKeyLog
				else if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.HotKeyLog)
				{
					// Hot key entries go only to the auxiliary window; if that window is null they
					// are dropped.
					if (winMessage != null)
					{
						winMessage.AddHotKeyLog(sMessage);
					}
				}
				// ClearWaitCursor
				else if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.ClearWaitCursor)
				{
					SysTools.WinWaitHide();
				}
				// SetWaitCursor
				else if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.SetWaitCursor)
				{
					// The wait window is shown with the WaitLoading text and stays up until a
					// ClearWaitCursor status hides it.
					SysTools.WinWaitShow(Data, Properties.Selravel.WaitLoading);
				}
				// Aux messages
				else if (winMessage != null)
				{
					// A Valid status never adds text; it only rebuilds the validations table when
					// the refresh checkbox is ticked.
					if (ValidationStatus == LMSOEnums.LMSOValidationEstatus.Valid)
					{
						if (winMessage.chkRefreshValidationsTable.IsChecked.Value)
						{
							FillValidationsTable();
						}
					}
					if (ValidationStatus != LMSOEnums.LMSOValidationEstatus.Valid)
					{
						// Any other status appends its message only when auto refresh is ticked
						// and the message is not empty.
						if (winMessage.chkAutoRefreshMS.IsChecked.Value && sMessage != string.Empty)
						{
							winMessage.AddMessage(sMessage);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}

				SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, string.Format("Failed on word_ValidationPerformed: {0}", ex.Message));
			}
		}
		
		// Selection changed in the questions list
		private void lbQuestions_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			try
			{
				// A null selection, for example after the list is cleared, leaves the current
				// instructions as they are.
				if (lbQuestions.SelectedItem != null)
				{
					LMSOfficeApp.JServices.WSQuestion Item = (LMSOfficeApp.JServices.WSQuestion)lbQuestions.SelectedItem;
					// The rewritten detail is stored back on the item itself, so the bound list
					// data keeps the replaced paths.
					Item.sQuestionDetail = ReplaceWorkingDirectory(Item.sQuestionDetail);
					
					lblInstTitle.Text = Item.sItemQuestion;
					lblInstTitle.ToolTip = Item.sItemQuestion;
					
					// For example, a size of "14px" yields a script that sets font-size 14px on
					// every element once the page is ready. An empty setting adds no script and
					// leaves {5} blank.
					string sFontResize = string.IsNullOrEmpty(sQuestionsFontSize) ? "" : string.Format("$(document).ready(function(){{ $('*').css('font-size', '{0}'); }});", sQuestionsFontSize);

					// The doubled braces in the format string are literal CSS braces. Index {0} is
					// the question body, {1}-{4} are helper JS functions, and {5} is the optional
					// font script. Empty "<p>&nbsp;</p>" paragraphs are stripped so they add no
					// blank space.
					wbInst.NavigateToString(string.Format("<html><head><meta charset=\"UTF-8\"/><script src=\"http://ajax.aspnetcdn.com/ajax/jQuery/jquery-1.11.1.min.js\"></script><script type=\"text/javascript\">{1} {2} {3} {4} {5}</script><style>body{{ font-family: 'Segoe UI'; color: #39383a; font-size: 12px; margin: 0px; padding: 5px; }} table{{font-family: 'Segoe UI'; color: #39383a; font-size: 11px;}} .pic{{cursor: pointer; }}</style></head>{0}</html>", Item.sQuestionDetail.Replace("<p>&nbsp;</p>", ""), SysTools.GetJSFunctions("ShowImg"), SysTools.GetJSFunctions("DecreaseFontSize"), SysTools.GetJSFunctions("IncreaseFontSize"), SysTools.GetJSFunctions("GetFontSize"), sFontResize));
					chkCompleted.IsChecked = Item.bCompleted;
					// The buttons are recomputed on every selection change, including changes made
					// by the navigation buttons themselves.
					SelectNavigationButtons();
					lbQuestions.Focus();
					// AddedItems[0] is the newly selected item, so the list scrolls to it.
					lbQuestions.ScrollIntoView(e.AddedItems[0]);
					
					// The asynchronous validation flags are reapplied for the selected question's
					// iOrder each time the selection changes.
					ApplyAsyncConfig(Item.iOrder);
					// Select item in ListBox
					try
					{
						// The container can be null while the item has not been generated.
						// Failures here are only logged, so the rest of the selection handling
						// still runs.
						System.Windows.Controls.ListBoxItem myListBoxItem = (System.Windows.Controls.ListBoxItem)(lbQuestions.ItemContainerGenerator.ContainerFromItem(lbQuestions.SelectedItem));
						if (myListBoxItem != null)
						{
							myListBoxItem.Focus();
						}
					}
					catch (Exception ex)
					{
						if (log.IsErrorEnabled)
						{
							log.Error(ex.Message, ex);
						}
					}
					// In a MOS competition exam, each move to a question also saves partial
					// progress automatically for that question's order.
					if (Convert.ToBoolean((Data.ExamAdditionalInfo != null && Data.ExamAdditionalInfo.bMOSCompetition)))
					{
						SaveAutomaticPartialProgress(Item.iOrder);
					}
				}
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
				
				SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, string.Format("Failed on lbQuestions_SelectionChanged: {0}", ex.Message));
			}
		}
		
		// Aply sync configs
		private void ApplyAsyncConfig(short iOrder)
		{
			// Aplica la configuración del tipo de validación asincrona
			try
			{
				// ****//
				// Select the validations for the selected question
				// ****//
				LMSOffice.LMSOQuestions LMSO_ExamQuestions = SysGlobal.OficeApp.LMSO_ExamQuestions.FirstOrDefault(a => a.iOrder == iOrder);
				
				// ****//
				// Change the validations behaviour to use the configuration in database
				// ****//
				if (Convert.ToBoolean(Data.bApplyAsyncConf1))
				{
					// Conf1 changes only the selected question: its validations take their
					// database setting, while other questions keep whatever flags they already
					// had. If both flags are true, Conf1 wins because of the else-if.
					foreach (LMSOffice.LMSOValidation validation in LMSO_ExamQuestions.Validations)
					{
						validation.bAsynchronousValidation = validation.bDBAsynchronousValidation;
					}
				}
				// ****//
				// Execute every validation synchronously
				// ****//
				else if (Convert.ToBoolean(Data.bApplyAsyncConf2))
				{
					// Conf2 first forces every validation of every question to synchronous, then
					// restores the database setting for the selected one. With three questions and
					// the second selected, questions one and three run synchronously and question
					// two follows the database.
					foreach (LMSOffice.LMSOQuestions tempVar in SysGlobal.OficeApp.LMSO_ExamQuestions)
					{
						foreach (LMSOffice.LMSOValidation validation in tempVar.Validations)
						{
							validation.bAsynchronousValidation = false;
						}
					}
					
					// ****//
					// Restore the database configuration for the current question validations
					// ****//
					foreach (LMSOffice.LMSOValidation validation in LMSO_ExamQuestions.Validations)
					{
						validation.bAsynchronousValidation = validation.bDBAsynchronousValidation;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged without telling the user. This includes the null that
				// FirstOrDefault returns when no question has that iOrder.
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
			}
		}
		
		// Replaca the working directory in the question detail
		private string ReplaceWorkingDirectory(string sQuestionDetail)
		{
			// Language
			LMSOEnums.LMSOEnumLanguages LMSOLanguage = (LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation;
			
			// Replace paths
			if (Data.sWorkingDirectory != Data.sMyDocumentsDirectory)
			{
				// Default templates path
				string sValueToReplace1 = string.Format("{0}/{1}/{2}", Properties.Selravel.ExercisesDirDocuments, SysTools.sSelravelDirectoryName, SysTools.GetTemplatesFilesDirectoryName(LMSOLanguage));
				// Default my projects path
				string sValueToReplace2 = string.Format("{0}/{1}/{2}", Properties.Selravel.ExercisesDirDocuments, SysTools.sSelravelDirectoryName, SysTools.GetMyProjectsDirectoryName(LMSOLanguage));
				// Default resources path
				string sValueToReplace3 = string.Format("{0}/{1}/{2}", Properties.Selravel.ExercisesDirDocuments, SysTools.sSelravelDirectoryName, SysTools.GetResourcesFilesDirectoryName(LMSOLanguage));
				
				// Templates path in the working directory
				string sValueWithReplace1 = System.IO.Path.Combine(Data.sWorkingDirectory, SysTools.GetTemplatesFilesDirectoryName(LMSOLanguage));
				// My projects path in the working directory
				string sValueWithReplace2 = System.IO.Path.Combine(Data.sWorkingDirectory, SysTools.GetMyProjectsDirectoryName(LMSOLanguage));
				// Resources path in the working directory
				string sValueWithReplace3 = System.IO.Path.Combine(Data.sWorkingDirectory, SysTools.GetResourcesFilesDirectoryName(LMSOLanguage));
				
				// Each default pattern has the form
				// ExercisesDirDocuments/sSelravelDirectoryName/subfolder. It is replaced by
				// Path.Combine of the working directory and the same subfolder name, turning a
				// relative default into an absolute path.
				sQuestionDetail = sQuestionDetail.Replace(sValueToReplace1, sValueWithReplace1);
				sQuestionDetail = sQuestionDetail.Replace(sValueToReplace2, sValueWithReplace2);
				sQuestionDetail = sQuestionDetail.Replace(sValueToReplace3, sValueWithReplace3);
				
				// Replace / by \
				sQuestionDetail = sQuestionDetail.Replace(sValueToReplace1.Replace("/", "\\"), sValueWithReplace1);
				// The same patterns written with backslashes are replaced as well, so paths
				// written either way in the HTML end up pointing at the working directory.
				sQuestionDetail = sQuestionDetail.Replace(sValueToReplace2.Replace("/", "\\"), sValueWithReplace2);
				sQuestionDetail = sQuestionDetail.Replace(sValueToReplace3.Replace("/", "\\"), sValueWithReplace3);
			}
			
			// When the working directory equals the documents directory, the detail is returned
			// unchanged.
			return sQuestionDetail;
		}
		
		// Display image preview
		public void ShowImage(string sURL)
		{
			try
			{
				// A single enlarge window is created on first use and reused for every later
				// image.
				if (WinImgs == null)
				{
					WinImgs = new WinEnlargeImg();
				}
				// The scripting object is set again on each call. The page's onload handler calls
				// window.external.ResizeWin with the loaded image's width and height, which
				// reaches this helper.
				WinImgs.wbImg.ObjectForScripting = new WebBrowserHelper(this, WinImgs);
				string sHTML = string.Format("<html><head><meta charset=\"UTF-8\"/><script type=\"text/javascript\" src=\"https://ajax.googleapis.com/ajax/libs/jquery/1.11.2/jquery.min.js\"></script><script type=\"text/javascript\">function ResizeWin(){{var img = document.getElementById(\"img_id\"); window.external.ResizeWin(img.width, img.height);}}</script><style>body{{ font-family: 'Segoe UI'; color: #39383a; font-size: 12px; margin: 0px; padding: 5px; }}</style></head><body style=\"height: 100%; width: 100%;\" onload=\"ResizeWin()\"><table style=\"height: 100%; width: 100%;\"><tr><td style=\"vertical-align: middle; text-align: center;\"><img style=\"margin-left: auto; margin-right: auto;\" id=\"img_id\" src=\"{0}\" /></td></tr></table></body></html>", sURL);
				// Mostrar imagen
				WinImgs.wbImg.NavigateToString(sHTML);
				// Show followed by Activate brings the reused window to the front even when it is
				// already open.
				WinImgs.Show();
				WinImgs.Activate();
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
				
				SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, ex.Message);
			}
		}
		
		// Select the right navigation buttons
		private void SelectNavigationButtons()
		{
			// An empty list disables both buttons.
			if (lbQuestions.Items.Count == 0)
			{
				btnNext.IsEnabled = false;
				btnPrevious.IsEnabled = false;
			}
			else
			{
				// With five items and index 4, Next is disabled and Previous is enabled. With no
				// selection (index -1), Next is enabled and Previous is disabled.
				btnNext.IsEnabled = lbQuestions.SelectedIndex < (lbQuestions.Items.Count - 1);
				btnPrevious.IsEnabled = lbQuestions.SelectedIndex > 0;
			}
		}
		
		// Move in the questions list
		private void btnNavButtons_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				Button btn = (Button)e.Source;
				int iSelectIndex = lbQuestions.SelectedIndex;
				
				// Only the button named btnPrevious moves back; any other source moves forward.
				// The range is not checked here: it relies on SelectNavigationButtons disabling
				// the button at either end. The resulting SelectionChanged refreshes the view.
				lbQuestions.SelectedIndex = btn.Name == "btnPrevious" ? iSelectIndex - 1 : iSelectIndex + 1;
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
				
				SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, string.Format("Failed on btnNavButtons_Click: {0}", ex.Message));
			}
		}
		#endregion
		
		#region Metodos
		
		// Load templates and resources
		private bool LoadTemplatesAndResources(string sOfficeVersion, List<LMSOfficeApp.JServices.WSTemplate> wsTemplates, List<LMSOfficeApp.JServices.WSResource> wsResources, ref string sResourceFilesPath, ref string sTemplatesFilesPath, ref string sMyTemplatesFilesPath, ref string sMyProjectsFilesPath, ref string sMyResourcesFilesPath, ref List<string> AuxTemplates, ref List<string> AuxResources)
		{
			// Init
			bool bCorrect = false;
			// The copy methods share sFileTarget by reference. After each call it holds the copied
			// file's path, or null for a missing file, and it becomes the resource tree item's
			// Tag.
			string sFileTarget = "";
			List<string> FilesNotFound = new List<string>();
			// Passed by reference so CreateAppPersonalDirectory can fill it along with the
			// my-templates, my-projects and my-resources paths.
			string sUserDocumentsPath = "";
			
			// create application personal directory if not exists
			string sAppPersonalDirectory = SysTools.CreateAppPersonalDirectory(ref sUserDocumentsPath, ref sMyTemplatesFilesPath, ref sMyProjectsFilesPath, ref sMyResourcesFilesPath, (LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation, Data.sUserName, Data.idPerson, Data.bCanDebug);
			
			// get TemplatesPath from registry
			SysTools.GetAppDataDirectoriesPath(ref sResourceFilesPath, ref sTemplatesFilesPath, (OfficeVersionsApplication)Data.idVersion, (LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation, sOfficeVersion);
			
			// set working directory property
			Data.sWorkingDirectory = System.IO.Path.GetDirectoryName(sMyProjectsFilesPath);
			// The working directory is the parent of the my-projects folder.
			// ReplaceWorkingDirectory compares it with this documents path to decide whether
			// question HTML needs rewriting.
			Data.sMyDocumentsDirectory = sUserDocumentsPath;
			
			// Init initial files status list
			InitialFilesStatus = new List<LMSOffice.ExerciseStatus.FileStatus>();
			
			// copy template files into destination directory (my projects)
			foreach (LMSOfficeApp.JServices.WSTemplate wsTemplate in wsTemplates)
			{
				// InitialFilesStatus is reset just above because both copy methods append an entry
				// for each file they copy. A false return, which comes only when a lock check says
				// not to continue, aborts the whole load. A missing template does not abort; it is
				// only added to FilesNotFound.
				if (!CopyTemplate(sOfficeVersion, sAppPersonalDirectory, sResourceFilesPath, sTemplatesFilesPath, sMyProjectsFilesPath, wsTemplate.sTemplate, ref FilesNotFound, ref sFileTarget, ref AuxTemplates, (OfficeVersionsApplication)Data.idVersion))
				{
					return bCorrect;
				}
			}
			
			// copy resource files into destination directory (my projects)
			foreach (LMSOfficeApp.JServices.WSResource wsResource in wsResources)
			{
				// get the resources count
				int iCountBefore = FilesNotFound.Count;
				// Resources follow the same abort rule. The count taken before the call shows
				// whether this resource was found: an unchanged count means it was copied.
				if (!CopyResource(sOfficeVersion, sAppPersonalDirectory, sResourceFilesPath, sTemplatesFilesPath, sMyProjectsFilesPath, wsResource.sResource, ref FilesNotFound, ref sFileTarget, ref AuxResources, (OfficeVersionsApplication)Data.idVersion))
				{
					return bCorrect;
				}
				
				// if the file was found
				if (FilesNotFound.Count <= iCountBefore)
				{
					// add resource to the list
					System.Windows.Controls.TreeViewItem viewItem = new System.Windows.Controls.TreeViewItem();
					viewItem.Header = wsResource.sResource;
					viewItem.FontSize = 12;
					viewItem.FontWeight = FontWeights.Normal;
					// The Tag holds the copied file's path, which the double-click handler opens.
					viewItem.Tag = sFileTarget;
					
					// add MouseDoubleClick event handler
					viewItem.MouseDoubleClick += tviAux_MouseDoubleClick;
					
					// exclude hidden files
					if (wsResource.bVisible)
					{
						// Hidden resources are still copied but get no tree entry. Each type goes
						// to its own category node; Other and any unknown type id fall to
						// treeOther.
						switch (wsResource.idResourceType)
						{
							case (byte)LMSOEnumResourcesTypes.Text:
								treeTXT.Items.Add(viewItem);
								break;
							case (byte)LMSOEnumResourcesTypes.RTF:
								treeRTF.Items.Add(viewItem);
								break;
							case (byte)LMSOEnumResourcesTypes.Image:
								treeIMG.Items.Add(viewItem);
								break;
							case (byte)LMSOEnumResourcesTypes.Word:
								treeWORD.Items.Add(viewItem);
								break;
							case (byte)LMSOEnumResourcesTypes.Excel:
								treeEXCEL.Items.Add(viewItem);
								break;
							case (byte)LMSOEnumResourcesTypes.PowerPoint:
								treePowerPoint.Items.Add(viewItem);
								break;
							case (byte)LMSOEnumResourcesTypes.PDF:
								treePDF.Items.Add(viewItem);
								break;

							case (byte)LMSOEnumResourcesTypes.Access:
								treeAccess.Items.Add(viewItem);
								break;
							case (byte)LMSOEnumResourcesTypes.Other:
							default:
								treeOther.Items.Add(viewItem);
								break;
						}
					}
				}
			}
			
			// hide tree views
			if (treeTXT.Items.Count == 0)
			{
				// Category nodes left empty are removed from the tree, and the remaining ones are
				// expanded.
				tree.Items.Remove(treeTXT);
			}
			if (treeRTF.Items.Count == 0)
			{
				tree.Items.Remove(treeRTF);
			}
			if (treeIMG.Items.Count == 0)
			{
				tree.Items.Remove(treeIMG);
			}
			if (treeWORD.Items.Count == 0)
			{
				tree.Items.Remove(treeWORD);
			}
			if (treeEXCEL.Items.Count == 0)
			{
				tree.Items.Remove(treeEXCEL);
			}
			if (treePowerPoint.Items.Count == 0)
			{
				tree.Items.Remove(treePowerPoint);
			}
			if (treePDF.Items.Count == 0)
			{
				tree.Items.Remove(treePDF);
			}
			if (treeAccess.Items.Count == 0)
			{
				tree.Items.Remove(treeAccess);
			}
			if (treeOther.Items.Count == 0)
			{
				tree.Items.Remove(treeOther);
			}
			
			foreach (TreeViewItem item in tree.Items)
			{
				item.IsExpanded = true;
			}

			// With no category left, the whole resources panel is collapsed.
			if (tree.Items.Count == 0)
			{
				dkpResources.Visibility = Visibility.Collapsed;
			}

			// Success requires every file to be found. Otherwise a warning shows the header, a
			// blank line, then one missing file per line, and false is returned; the files already
			// copied and the tree entries remain.
			if (FilesNotFound.Count == 0)
			{
				bCorrect = true;
			}
			else
			{
				SysTools.ShowMesg(MessageTypes.Warning, string.Format("{0}{1}{1}{2}", Properties.Selravel.MsgFilesNotFound, Environment.NewLine, string.Join(Environment.NewLine, FilesNotFound)));
			}

			return bCorrect;
		}
		
		// Copy template files into destination directory
		public bool CopyTemplate(string sOfficeVersion, string sAppPersonalDirectory, string sResourceFilesPath, string sTemplatesFilesPath, string sMyProjectsFilesPath, string sTemplate, ref List<string> FilesNotFound, ref string sFileTarget, ref List<string> AuxTemplates, LMSOEnums.OfficeVersionsApplication version)
		{
			// Init
			string sFileSource = "";
			
			// Get paths
			sFileSource = System.IO.Path.Combine(sTemplatesFilesPath, sTemplate);
			// The copy goes to the templates subfolder of the personal directory. The my-projects
			// path is used only for the lock check.
			sFileTarget = System.IO.Path.Combine(sAppPersonalDirectory, SysTools.GetTemplatesFilesDirectoryName((LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation), sTemplate);
			string sFileMyProjects = System.IO.Path.Combine(sAppPersonalDirectory, SysTools.GetMyProjectsDirectoryName((LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation), sTemplate);

			// Check if the file is locked
			if (!SysTools.ContinueIsFileLocked(sFileMyProjects, true))
			{
				return false;
			}
			
			// Check if the file is locked by other applications
			if (!SysTools.ContinueIsFileLocked(sFileTarget, true))
			{
				// Both lock checks must pass before anything is copied; if either says not to
				// continue, false is returned and the caller stops loading.
				return false;
			}

			if (File.Exists(sFileSource))
			{
				// The MD5 taken right after copying becomes the baseline entry for this file,
				// tagged as a template.
				SysTools.CopyFile(sFileSource, sFileTarget);
				
				// Save initial file status
				this.InitialFilesStatus.Add(new LMSOffice.ExerciseStatus.FileStatus{ sFilePath = sFileTarget, Directory = LMSOEnums.DirectoryBase.Templates, MD5 = LMSOffice.ExerciseStatus.FileStatus.CalculateMD5(sFileTarget) });
			}
			// Fix the path to a different version if it exists
			else if (LMSOffice.LMSOSysTools.AllowedVersionsToFixPath.Contains(sOfficeVersion))
			{
				// When the source is missing for a version listed in AllowedVersionsToFixPath, the
				// equivalent version's directories are looked up and the copy is retried
				// recursively with them.
				LMSOEnums.OfficeVersionsApplication officeAppAuxVersion = LMSOffice.LMSOSysTools.GetOfficeAppEquivalentVersion(version);
				string sAuxOfficeVersion = LMSOffice.LMSOSysTools.GetOfficeVersion(officeAppAuxVersion);

				// Only this call's own path parameters change; the caller's paths stay as they
				// were.
				SysTools.GetAppDataDirectoriesPath(ref sResourceFilesPath, ref sTemplatesFilesPath, officeAppAuxVersion, (LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation, sAuxOfficeVersion);

				sFileTarget = null;
				// If the retry succeeds and found the file, its target is also added to
				// AuxTemplates. If the retry also misses, sFileTarget stays null and nothing is
				// added.
				if (CopyTemplate(sAuxOfficeVersion, sAppPersonalDirectory, sResourceFilesPath, sTemplatesFilesPath, sMyProjectsFilesPath, sTemplate, ref FilesNotFound, ref sFileTarget, ref AuxTemplates, officeAppAuxVersion))
				{
					if (!string.IsNullOrEmpty(sFileTarget))
					{
						AuxTemplates.Add(sFileTarget);
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				// A missing template is not an error at this level: the name is added to
				// FilesNotFound under the starter-file label, and true is returned.
				sFileTarget = null;
				FilesNotFound.Add(string.Format("{0}: {1}", Properties.Selravel.MsgStarterFile, sTemplate));
			}

			return true;
		}
		
		// Copy resource files into destination directory
		public bool CopyResource(string sOfficeVersion, string sAppPersonalDirectory, string sResourceFilesPath, string sTemplatesFilesPath, string sMyProjectsFilesPath, string sResource, ref List<string> FilesNotFound, ref string sFileTarget, ref List<string> AuxResources, LMSOEnums.OfficeVersionsApplication version)
		{
			// get paths
			string sFileSource = System.IO.Path.Combine(sResourceFilesPath, sResource);
			sFileTarget = System.IO.Path.Combine(sAppPersonalDirectory, SysTools.GetResourcesFilesDirectoryName((LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation), sResource);
			
			// Resources have no my-projects copy to guard, so only the target is checked for
			// locks.
			if (!SysTools.ContinueIsFileLocked(sFileTarget, true) )
			{
				return false;
			}

			if ((File.Exists(sFileSource)))
			{
				SysTools.CopyFile(sFileSource, sFileTarget);
				
				// Save initial file status
				this.InitialFilesStatus.Add(new LMSOffice.ExerciseStatus.FileStatus{ sFilePath = sFileTarget, Directory = LMSOEnums.DirectoryBase.Resources, MD5 = LMSOffice.ExerciseStatus.FileStatus.CalculateMD5(sFileTarget) });
			}
			// Fix the path to a different version if it exists
			else if (LMSOffice.LMSOSysTools.AllowedVersionsToFixPath.Contains(sOfficeVersion))
			{
				LMSOEnums.OfficeVersionsApplication officeAppAuxVersion = LMSOffice.LMSOSysTools.GetOfficeAppEquivalentVersion(version);
				string sAuxOfficeVersion = LMSOffice.LMSOSysTools.GetOfficeVersion(officeAppAuxVersion);

				SysTools.GetAppDataDirectoriesPath(ref sResourceFilesPath, ref sTemplatesFilesPath, officeAppAuxVersion, (LMSOEnums.LMSOEnumLanguages)Data.idLanguageActivation, sAuxOfficeVersion);

				// This is the same version fallback as for templates. sFileTarget is not cleared
				// first because the recursive call assigns it immediately.
				if (CopyResource(sAuxOfficeVersion, sAppPersonalDirectory, sResourceFilesPath, sTemplatesFilesPath, sMyProjectsFilesPath, sResource, ref FilesNotFound, ref sFileTarget, ref AuxResources, officeAppAuxVersion))
				{
					if (!string.IsNullOrEmpty(sFileTarget))
					{
						AuxResources.Add(sFileTarget);
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				// A missing resource is reported under the resource-file label, and the caller's
				// count check then skips its tree entry.
				sFileTarget = null;
				FilesNotFound.Add(string.Format("{0}: {1}", Properties.Selravel.MsgResourceFile, sResource));
			}

			return true;
		}
		
		// Open resource when user make double clic ot it
		private void tviAux_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// get the file path from sender
				if (sender is TreeViewItem)
				{
					// Returns without opening anything when the node has no Tag, or when it is an
					// unselected node with children.
					TreeViewItem tviSender = (TreeViewItem)sender;
					// Check if the resource is selected
					// Prevent open the resource by a double click to parent node in the list
					// A category node has no file (no Tag)
					if (tviSender.Tag == null || (tviSender.IsSelected == false && tviSender.Items.Count > 0))
						return;
					
					// if file exists
					if (File.Exists(tviSender.Tag.ToString()))
					{
						// Office document
						if (SysGlobal.OficeApp.LMSO_OpenItem(tviSender.Tag.ToString()))
						{
							// LMSO_OpenItem is tried first; when it returns false, Process.Start
							// opens the file with the shell's default program. A path that no
							// longer exists is ignored.
							return;
						}
						else
						{
							System.Diagnostics.Process.Start(tviSender.Tag.ToString());
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
				
				SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, string.Format("Failed on tviAux_MouseDoubleClick: {0}", ex.Message));
			}
		}
		#endregion
		
		#region Boton guardar/evaluar
		
		// Click on assess button
		private void btnAssess_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// In web mode, results are assessed at once; otherwise the exit dialog opens with
			// sending results preselected.
			if (Data.action == LMSOEnums.ActionTypeProtocol.Web) // web
			{
				Assess(true);
			}
			else
			{
				// Show exit options
				ShowExitOptions(ExitOptions.SendResults);
			}
		}
		
		// Click on save button
		private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				// Show exit options
				ShowExitOptions(ExitOptions.SaveProgress);
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
			}
		}

		// Show exit options
		private void ShowExitOptions(ExitOptions option)
		{
			// A new dialog is created on every call and shown modally, so this method blocks until
			// the dialog closes. The user's choice arrives through the Continue event.
			this.WinExit = new WinExit();
			this.WinExit.Data = Data;
			this.WinExit.ExitOption = option;
			this.WinExit.Continue += new WinExit.Continue_Delegate(WinExit_Continue);
			this.WinExit.ShowDialog();
		}
		
		// Evento que regresa el evento de la espera del usuario
		private void WinExit_Continue(ExitOptions exitOption)
		{
			try
			{
				// Select boton option
				switch (this.WinExit.ExitOption)
				{
					// The switch reads WinExit.ExitOption rather than the exitOption argument.
					// Undefined only clears CloseByCustomButton.
					case LMSOfficeApp.Code.ExitOptions.Undefined:
						CloseByCustomButton = false;
						break;
					// Send results
					case LMSOfficeApp.Code.ExitOptions.SendResults:
						Assess(true);
						break;
					// Save progress
					case LMSOfficeApp.Code.ExitOptions.SaveProgress:
						// Saving is refused with a warning while the office application reports
						// that it is busy.
						if (SysGlobal.OficeApp != null && SysGlobal.OficeApp.AppIsBusy())
						{
							SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Warning, Properties.Selravel.MsgAppIsBusy);
							return;
						}
						SaveProgress(this.WinExit.ReturnToWeb);
						break;
					case LMSOfficeApp.Code.ExitOptions.ExitWithoutSaving:
						if (this.WinExit.ReturnToWeb)
						{
							// With ReturnToWeb set, an access code is created first. The dialog is
							// then closed and the application shuts down without saving.
							SysTools.CreateAccessCode(Data);
						}
						if (this.WinExit != null)
						{
							this.WinExit.Close();
						}
						App.Current.Shutdown();
						break;
				}
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
				{
					log.Error(ex.Message, ex);
				}
				
				SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, ex.Message);
			}
		}
		
		#endregion
		
	}
}
