/*
 * A plain data holder for one job: a title, message and category, a set of integer counters and
 * sizes, start and end times and a DorvaVik.Api status, each read and written through a public
 * auto-property.
 */
using System;

namespace App.MainUi {
	public class JobRecord {
		/// <summary>
		/// This is a public field, not a property, so callers read and write hasError directly.
		/// </summary>
		public bool hasError;

		private string title;

		private string message;

		private string category;

		private int pageCount;

		private int itemsFetched;

		private int succeeded;

		private int failed;

		private int skipped;

		private int retries;

		private int errorCount;

		private int workers;

		private int pageLimit;

		private int bytes;

		private int progress;

		private int elapsed;

		private System.DateTime startTime;

		private System.DateTime endTime;

		private DorvaVik.Api.JobStatus status;

		public string Title {
			get;
			set;
		}

		public string Message {
			get;
			set;
		}

		public string Category {
			get;
			set;
		}

		/// <summary>
		/// The int setters here take any value, negatives included, with no range check.
		/// </summary>
		public int PageCount {
			get;
			set;
		}

		public int ItemsFetched {
			get;
			set;
		}

		public int Succeeded {
			get;
			set;
		}

		public int Failed {
			get;
			set;
		}

		public int Skipped {
			get;
			set;
		}

		public int Retries {
			get;
			set;
		}

		public int ErrorCount {
			get;
			set;
		}

		public int Workers {
			get;
			set;
		}

		public int PageLimit {
			get;
			set;
		}

		public int Bytes {
			get;
			set;
		}

		public int Progress {
			get;
			set;
		}

		public int Elapsed {
			get;
			set;
		}

		/// <summary>
		/// DateTime is a value type, so StartTime and EndTime are never null.
		/// </summary>
		public System.DateTime StartTime {
			get;
			set;
		}

		public System.DateTime EndTime {
			get;
			set;
		}

		public DorvaVik.Api.JobStatus Status {
			get;
			set;
		}
	}
}
