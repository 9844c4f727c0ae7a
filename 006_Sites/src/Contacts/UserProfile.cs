/*
 * Holds a user's name, email, phone and age, a string-keyed preference map, and a public CreatedAt
 * timestamp field. The scalar properties store values unchecked, so Age accepts any int, including
 * negatives.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Lv;

namespace Contacts
{
    public class UserProfile
    {
        string name;

        string email;

        string phone;

        int age;

        Dictionary<string, string> preferences;

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Email
        {
            get
            {
                return this.email;
            }
            set
            {
                this.email = value;
            }
        }

        public string Phone
        {
            get
            {
                return this.phone;
            }
            set
            {
                this.phone = value;
            }
        }

        public int Age
        {
            get
            {
                return this.age;
            }
            set
            {
                this.age = value;
            }
        }

        /// <summary>
        /// This is a public field rather than a property. If it is never assigned, it holds
        /// default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        public DateTime CreatedAt;

        /// <summary>
        /// Returns the profile's own dictionary reference, so callers add or change preferences in
        /// place rather than swapping the map.
        /// </summary>
        public Dictionary<string, string> Preferences
        {
            get
            {
                return this.preferences;
            }
        }
    }
}
