using System;
using System.Collections.Generic;
using System.Xml;

namespace CalreVik.ExpertSystem.ECEngine {
	/// <summary>
	/// Forward-chaining rule engine for XML task files
	/// </summary>
	public class Engine {
		/// <summary>
		/// Fires the task's rules on its facts, pass after pass, printing each inferred fact
		/// </summary>
		/// <param name="document">The task: fact and rule elements under the root</param>
		public void ExecuteXmlTask (XmlDocument document) {
			HashSet<string> facts = new HashSet<string> ();
			foreach (XmlNode fact in document.DocumentElement.SelectNodes ("fact")) {
				facts.Add (fact.InnerText);
			}
			bool added = true;
			while (added) {
				added = false;
				foreach (XmlNode rule in document.DocumentElement.SelectNodes ("rule")) {
					bool known = true;
					foreach (XmlNode condition in rule.SelectNodes ("if")) {
						known &= facts.Contains (condition.InnerText);
					}
					string then = rule.SelectSingleNode ("then").InnerText;
					if (known && facts.Add (then)) {
						Console.WriteLine (then);
						added = true;
					}
				}
			}
		}
	}
}
