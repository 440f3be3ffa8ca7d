/*
 * Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which cannot be generated
 * off Windows. Only the members that Util.CreateShortCut calls: a shortcut is saved as a small text
 * file that names its target.
 */
using System.IO;

namespace IWshRuntimeLibrary
{
	public interface IWshShortcut
	{
		string TargetPath { get; set; }
		string Description { get; set; }
		string WorkingDirectory { get; set; }
		string IconLocation { get; set; }
		void Save();
	}

	public interface IWshShell
	{
		object CreateShortcut(string pathLink);
	}

	public class WshShell : IWshShell
	{
		public object CreateShortcut(string pathLink)
		{
			return new Shortcut(pathLink);
		}

		class Shortcut : IWshShortcut
		{
			readonly string path;
			public Shortcut(string path) { this.path = path; }
			public string TargetPath { get; set; }
			public string Description { get; set; }
			public string WorkingDirectory { get; set; }
			public string IconLocation { get; set; }

			public void Save()
			{
				File.WriteAllText(path, TargetPath + "\n" + WorkingDirectory + "\n" + Description + "\n");
			}
		}
	}
}
