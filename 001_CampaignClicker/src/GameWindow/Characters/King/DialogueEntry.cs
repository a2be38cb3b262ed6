/*
 * Stores one quote's text, its ID and its support value, all set once by the constructor.
 */
namespace CampaignClicker.GameWindow.Characters.King
{
	internal class DialogueEntry
	{
		public string Quote;
		public string ID;

		public QUoteSupport quotesupport;

		public DialogueEntry(string _Quote,string _ID,QUoteSupport _quotesupport)
		{
			Quote = _Quote;
			ID = _ID;
			quotesupport = _quotesupport;
		}
	}
}
