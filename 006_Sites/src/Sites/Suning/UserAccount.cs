/*
 * Stores a user account's name, email, level, creation time and attributes using auto-properties
 * and one public field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Sites.Suning
{
    public class UserAccount
    {
        public string UserName
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }

        public int Level
        {
            get;
            set;
        }

        public DateTime CreatedAt;

        public Dictionary<string, string> Attributes
        {
            get;
            set;
        }

        /// <summary>
        /// A get-only auto-property can be assigned only by a constructor or an initializer;
        /// otherwise it stays null.
        /// </summary>
        public string DisplayName { get; }
    }
}
