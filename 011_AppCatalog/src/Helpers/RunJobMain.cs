/*
 * Creates SuperJob forms, either from a parsed XML job element or from a job built with 0, each
 * with an empty string list.
 */
using System.Collections.Generic;
using System.Xml;
using System.Net;

using System.Windows.Forms;


namespace Helpers
{
	public class RunJobMain
	{
		private Super.Parse.SuperJob superJob;

		private Super.Parse.RunJob runJob;

		public static Form CreateSuperJobForm(XmlElement ParseItemJob)
		{
			return new Super.SuperJob(new Super.Parse.SuperJob(ParseItemJob), new List<string>());
		}


		public static Form CreateDefaultSuperJobForm()
		{
			return new Super.SuperJob(new Super.Parse.SuperJob(0), new List<string>());
		}

		public RunJobMain(XmlElement parseItemJob, HttpWebRequest request)
		{
		}
	}
}
