// Stand-in for BratarexopLoader, the loader of the MAPI profile library (Profiles, PropertyBag) that
// 001 calls through dynamic; outside code that can't be had here. It works on the profiles that
// ProfileStore keeps in the registry, with only the members that 001 calls.
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace SelreVia
{
    public static partial class BratarexopLoader
    {
        public static dynamic new_Profiles()
        {
            return new Profiles();
        }

        public static dynamic new_PropertyBag()
        {
            return new PropertyBag();
        }
    }

    public partial class Profiles
    {
        private string[] Names
        {
            get
            {
                using (RegistryKey profiles = ProfileStore.OpenProfiles())
                {
                    return profiles.GetSubKeyNames();
                }
            }
        }

        public dynamic DefaultProfile
        {
            get
            {
                string name = ProfileStore.DefaultProfileName;
                if (string.IsNullOrEmpty(name))
                {
                    throw new Exception("There is no default profile");
                }
                return new Profile(name);
            }
        }

        public int Count
        {
            get { return Names.Length; }
        }

        /// <summary>Indexed from 1.</summary>
        public ProfileItems Item
        {
            get { return new ProfileItems(Names); }
        }

        public dynamic Add(string ProfileName, bool ShowDialog, bool Reserved, int ParentWindow)
        {
            if (ProfileStore.Exists(ProfileName))
            {
                throw new Exception(string.Format("The profile \"{0}\" already exists", ProfileName));
            }
            ProfileStore.OpenProfiles().CreateSubKey(ProfileName).Close();
            return new Profile(ProfileName);
        }
    }

    public partial class ProfileItems
    {
        private readonly string[] names;

        public ProfileItems(string[] names)
        {
            this.names = names;
        }

        public dynamic this[int index]
        {
            get { return new Profile(names[index - 1]); }
        }
    }

    public partial class Profile
    {
        public Profile(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public bool Default
        {
            get { return string.Equals(ProfileStore.DefaultProfileName, Name, StringComparison.OrdinalIgnoreCase); }
            set
            {
                if (value)
                {
                    ProfileStore.DefaultProfileName = Name;
                }
            }
        }

        public ProfileServices Services
        {
            get { return new ProfileServices(Name); }
        }

        public void Delete()
        {
            if (Default)
            {
                ProfileStore.DefaultProfileName = null;
            }
            using (RegistryKey profiles = ProfileStore.OpenProfiles())
            {
                profiles.DeleteSubKeyTree(Name);
            }
        }
    }

    public partial class ProfileServices
    {
        private readonly string profileName;

        public ProfileServices(string profileName)
        {
            this.profileName = profileName;
        }

        public dynamic Add(string ServiceName, string DisplayName, bool ShowDialog, int ParentWindow)
        {
            ProfileStore.AddSection(profileName, new Dictionary<string, object> { { "Service", ServiceName }, { "DisplayName", DisplayName } });
            return new ProfileService();
        }
    }

    /// <summary>A service whose settings (the property bag) stay as MAPI gives them by default.</summary>
    public partial class ProfileService
    {
        public void Configure(int ShowDialog, int ParentWindow, object PropertyBag)
        {
        }
    }

    public partial class PropertyBag
    {
    }
}
