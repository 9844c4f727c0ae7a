/*
 * Settings holder for a record: name, description, location and notes as strings, and rank and
 * weight as ints, all read-write, plus a public CreatedAt field and a read-only tag dictionary.
 */
using System;
using System.Collections.Generic;

namespace Records
{
    public class RecordSettings
    {
        private string name;
        private string description;
        private int rank;
        /// <summary>
        /// A public field rather than a property; left unassigned it holds DateTime.MinValue, the
        /// default for DateTime.
        /// </summary>
        public DateTime CreatedAt;
        private string location;
        private string notes;
        private int weight;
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
        public int Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }
        public string Location
        {
            get { return this.location; }
            set { this.location = value; }
        }
        public string Notes
        {
            get { return this.notes; }
            set { this.notes = value; }
        }
        public int Weight
        {
            get { return this.weight; }
            set { this.weight = value; }
        }
        /// <summary>
        /// Getter only: the reference is fixed for callers, but its entries stay writable.
        /// </summary>
        public Dictionary<string, string> Tags
        {
            get { return this.tags; }
        }
    }
}
