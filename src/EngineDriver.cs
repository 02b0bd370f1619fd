using System;
using System.Xml;

namespace CalreVik.ExpertSystem.ECEngine {
	/// <summary>
	/// Console driver class for the CalreVik engine 
	/// </summary>
	public class EngineDriver {
		/// <summary>
		/// Creates an instance of EngineDriver 
		/// </summary>
		public EngineDriver () {
		}

		/// <summary>
		/// Main driver method for EngineDriver class 
		/// </summary>
		/// <param name="args"></param>
		public static void Main(string [] args) {

			// show usage if insufficent number of args
			if (args.Length != 2) {
				// Exactly two arguments are required: the switch and the file name.
				ShowUsage ();
			}

			// show usage if first arg not identical to "-f"
			else if (args[0] != "-f") {
				ShowUsage ();
			}

			// look for filename and execute file 
			else {
				Engine engine = new Engine ();
				XmlDocument document = new XmlDocument ();
				// With no resolver set, external entities and DTDs referenced by the task file are
				// not fetched during loading.
				document.XmlResolver = null;
				// A missing or malformed file throws here and is not caught, so the engine never
				// runs.
				document.Load(args[1]);
				engine.ExecuteXmlTask(document);
			}
		}

		/// <summary>
		/// Show console usage for ecengine program 
		/// </summary>
		private static void ShowUsage () {
			Console.WriteLine ("CalreVik Engine");
			Console.WriteLine ("usage: ecengine -f <filename>");
		}
	}
}
