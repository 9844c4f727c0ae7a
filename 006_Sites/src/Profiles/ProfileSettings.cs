/*
 * Plain settings holder for a profile: name, description, owner and region are read-write through
 * properties, CreatedAt is a public field, and the tag dictionary is exposed read-only.
 */
using System;
using System.Collections.Generic;

namespace Profiles
{
    public class ProfileSettings
    {
        private string name;
        private string description;
        private string owner;
        private string region;
        public DateTime CreatedAt;
        private Dictionary<string, string> tags;

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        public string Owner
        {
            get { return this.owner; }
            set { this.owner = value; }
        }
        public string Region
        {
            get { return this.region; }
            set { this.region = value; }
        }
        /// <summary>
        /// Only a getter: callers cannot replace the dictionary but can add or remove entries in
        /// the one returned.
        /// </summary>
        public Dictionary<string, string> Tags
        {
            get { return this.tags; }
        }
    }
}
