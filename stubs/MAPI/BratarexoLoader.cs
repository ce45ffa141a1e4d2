// Stand-in for BratarexoLoader, the loader of the RDO library (RDOSession and what hangs from it) that
// 001 calls through dynamic; outside code that can't be had here. The session logs on to a profile that
// ProfileStore keeps in the registry and records there what is added to it, with only the members that
// 001 calls. It also stands for the MAPI session behind Outlook's NameSpace.MAPIOBJECT.
using System;
using System.Collections.Generic;

namespace SelreVia
{
    public static partial class BratarexoLoader
    {
        public static dynamic new_JRDOSession()
        {
            return new RDOSession();
        }
    }

    public partial class RDOSession
    {
        public string ProfileName { get; private set; }

        public void Logon(string ProfileName)
        {
            if (!ProfileStore.Exists(ProfileName))
            {
                throw new Exception(string.Format("The profile \"{0}\" does not exist", ProfileName));
            }
            this.ProfileName = ProfileName;
        }

        public void Logoff()
        {
            ProfileName = null;
        }

        /// <summary>Setting it logs this session on to the profile of the given MAPI session.</summary>
        public dynamic MAPIOBJECT
        {
            get { return this; }
            set { Logon(((RDOSession)(object)value).ProfileName); }
        }

        public RDOStores Stores
        {
            get { return new RDOStores(ProfileName); }
        }

        public RDOAccounts Accounts
        {
            get { return new RDOAccounts(ProfileName); }
        }

        public dynamic GetDefaultFolder(object FolderType)
        {
            return new RDOFolder(ProfileName, Convert.ToInt32(FolderType));
        }
    }

    public partial class RDOStores
    {
        private readonly string profileName;

        public RDOStores(string profileName)
        {
            this.profileName = profileName;
        }

        public void AddPSTStore(string Path, int Format)
        {
            ProfileStore.AddSection(profileName, new Dictionary<string, object> { { "Service", "MSPST MS" }, { "PST Path", Path }, { "Format", Format } });
        }
    }

    public partial class RDOAccounts
    {
        private readonly string profileName;

        public RDOAccounts(string profileName)
        {
            this.profileName = profileName;
        }

        public dynamic AddPOP3Account(string Name, string Address, string POP3Server, string SMTPServer, string UserName, string Password)
        {
            return new RDOAccount(profileName, Name, Address, POP3Server, SMTPServer, UserName);
        }
    }

    /// <summary>Kept in the profile by Save; the password is not kept.</summary>
    public partial class RDOAccount
    {
        private readonly string profileName;
        private readonly Dictionary<string, object> values;

        public RDOAccount(string profileName, string name, string address, string pop3Server, string smtpServer, string userName)
        {
            this.profileName = profileName;
            values = new Dictionary<string, object> { { "Account Name", name }, { "Email", address }, { "POP3 Server", pop3Server }, { "SMTP Server", smtpServer }, { "POP3 User", userName } };
        }

        public bool SMTP_UseAuth { get; set; }

        public void Save()
        {
            values["SMTP Use Auth"] = SMTP_UseAuth ? 1 : 0;
            ProfileStore.AddSection(profileName, values);
        }
    }

    public partial class RDOFolder
    {
        private readonly string profileName;
        private readonly int folderType;

        public RDOFolder(string profileName, int folderType)
        {
            this.profileName = profileName;
            this.folderType = folderType;
        }

        public RDOItems Items
        {
            get { return new RDOItems(profileName, folderType); }
        }
    }

    public partial class RDOItems
    {
        private readonly string profileName;
        private readonly int folderType;

        public RDOItems(string profileName, int folderType)
        {
            this.profileName = profileName;
            this.folderType = folderType;
        }

        public dynamic Add(object Type)
        {
            return new RDOMail(profileName, folderType);
        }
    }

    /// <summary>Kept in the profile by Save, as the folder and the file it was imported from.</summary>
    public partial class RDOMail
    {
        private readonly string profileName;
        private readonly int folderType;
        private string importedFrom;

        public RDOMail(string profileName, int folderType)
        {
            this.profileName = profileName;
            this.folderType = folderType;
        }

        public void Import(string Path, int Type)
        {
            importedFrom = Path;
        }

        public void Save()
        {
            ProfileStore.AddSection(profileName, new Dictionary<string, object> { { "Folder", folderType }, { "Imported From", importedFrom } });
        }
    }
}
