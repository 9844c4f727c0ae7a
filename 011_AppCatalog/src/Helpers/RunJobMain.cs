using System.Collections.Generic;
using System.Xml;
using System.Net;

using System.Windows.Forms;


namespace Helpers
{
	public class RunJobMain
	{
		private Super.Parse.SuperJob superJob1;

		private Super.Parse.RunJob runJob;

		/// <summary>
		/// Wraps the given job element in an editing form with an empty list.
		/// </summary>
		public static Form CreateSuperJobForm(XmlElement ParseItemJob)
		{
			Super.SuperJob job = new Super.SuperJob(new Super.Parse.SuperJob(ParseItemJob), new List<string>());
			return job;
		}


		/// <summary>
		/// Same as CreateSuperJobForm, but the job is built from 0 instead of XML.
		/// </summary>
		public static Form CreateDefaultSuperJobForm()
		{
			Super.Parse.SuperJob superJob = new Super.Parse.SuperJob(0);
			Super.SuperJob job = new Super.SuperJob(superJob, new List<string>());
			return job;
		}

		public RunJobMain(XmlElement parseItemJob, HttpWebRequest request)
		{
		}
	}
}
