// Stand-in for Microsoft.Office.Interop.Outlook, Outlook's interop assembly: Outlook is a host program
// that can't be had here. Only the members that the project calls; the MAPI session behind
// NameSpace is the RDO session stand-in of stubs/MAPI, logged on to a profile kept in the registry.
using SelreVia;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>The enum can't be split between files: the members the project names, with Outlook's values.</summary>
    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderDrafts = 16
    }

    public partial class Application
    {
        private NameSpace mapiNameSpace;

        public NameSpace GetNamespace(string Type)
        {
            return mapiNameSpace ?? (mapiNameSpace = new NameSpace());
        }

        public void Quit()
        {
        }
    }

    public partial class NameSpace
    {
        /// <summary>The MAPI session: null until Logon.</summary>
        public dynamic MAPIOBJECT { get; private set; }

        public void Logon(object Profile = null, object Password = null, object ShowDialog = null, object NewSession = null)
        {
            var session = new RDOSession();
            session.Logon((string)Profile);
            MAPIOBJECT = session;
        }

        public void Logoff()
        {
            ((RDOSession)(object)MAPIOBJECT)?.Logoff();
            MAPIOBJECT = null;
        }
    }
}
