/*
 * Sets v.bCorrect when the mail open in an Outlook inspector has a recipient name containing the
 * "To" parameter and a body containing the "Text" parameter, ignoring case.
 */
namespace LMSOffice
{
	public partial class LMSOOutlook : LMSOOfficeApp
	{
		private sealed partial class cq
		{
			internal void irn(dynamic inspector)
			{
				if (inspector.CurrentItem is Microsoft.Office.Interop.Outlook.MailItem && inspector != null)
				{
					dynamic mailItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook.MailItem;
					if (mailItem != null)
					{
						// Outlook collections are 1-based, so the loop runs from 1 through Count.
						// One matching recipient is enough, and nothing here sets the flag back to
						// false.
						for (int e = 1; e <= mailItem.Recipients.Count; e++)
						{
							if (mailItem.Recipients[e].Name.Trim().IndexOf(v.Parameters["To"], System.StringComparison.OrdinalIgnoreCase) > -1)
							{
								if (mailItem.Body.Trim().IndexOf(v.Parameters["Text"], System.StringComparison.OrdinalIgnoreCase) > -1)
								{
									v.bCorrect = true;
								}
							}
						}
					}
				}
			}
		}
	}
}
