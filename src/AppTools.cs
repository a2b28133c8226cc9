using System;
using System.IO;
using System.Windows.Forms;

using static Dallatix.TWN4;

namespace Dallatix.AppBlaster {
	public class AppTools
	{
		public static ListViewItem GetListViewItem(SecurityBlock securityBlock, bool PlainPassPhrase)
		{
			// Create a list view item
			ListViewItem Result = new ListViewItem(securityBlock.Name);

			// Column order is description, key phrase or mask, diversify flag, key ID. The key ID
			// is only computed for a non-empty key phrase.
			Result.SubItems.AddRange(new string[] { securityBlock.Description,
				PlainPassPhrase?securityBlock.KeyPhrase:"••••••••",
				securityBlock.Diversify?"yes":"no",
				securityBlock.KeyPhrase.Length>0?Tools.ConvBytesToHexStringNoSpace(securityBlock.GetKeyID()):"n/a"});

			// Keeps the block on the item so a selected row maps back to it.
			Result.Tag = securityBlock;

			return Result;
		}

		public static string GetVersionString()
		{
			// Parse the version info
			string[] SplittedVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
			string VersionString = CommonSettings.ProductName + " V" + SplittedVersion[0] + "." + SplittedVersion[1].PadLeft(2,'0');
			if(SplittedVersion[2] != "0")
				VersionString += "." + SplittedVersion[2].PadLeft(2,'0');

			return VersionString;
		}

		/// <summary>
		/// Returns the text between exactly one "(" and one ")": "A(1.2).bix" gives "1.2". Any
		/// other count of either bracket gives null.
		/// </summary>
		public static string ExtractBLEVersion(string FileName)
		{
			// Remove the path (if any)
			FileName = Path.GetFileName(FileName);

			// Split after "("
			string[] StringParts = FileName.Split('(');
			if(StringParts.Length != 2)						// This is required to have at least one "("
				return null;

			// Split after ")"
			StringParts = StringParts[1].Split(')');
			if(StringParts.Length != 2)						// This is required to have at least one ")"
				return null;

			return StringParts[0];
		}

		/// <summary>
		/// Gets the path and name of the transparent image 
		/// </summary>
		/// <param name="RelativePath">Relative path, relative to the app directory</param>
		/// <param name="WildCard">File name wild-card for selection the file</param>
		/// <returns>the full path and filename for the transparent image</returns>
		public static string GetTransparentImageName(string RelativePath,string WildCard)
		{
			//Search for the image and return the path and filename
			var Files = Directory.GetFiles(Path.Combine(Application.StartupPath, RelativePath), WildCard);
			
			// Exactly one file may match, so the folder must hold a single image per pattern.
			if(Files.Length == 0)
				throw new ApplicationException(string.Format("No image found"));
			
			if(Files.Length > 1)
				throw new ApplicationException(string.Format("Ambiguous image"));
			
			return Files[0];
		}

		/// <summary>
		/// Loads the BLE transparent image for the TWN4 reader
		/// </summary>
		/// <param name="Log">The Logger</param>
		/// <returns>The binary image for the reader</returns>
		public static FlashImage LoadBLETransparentImage(Logger Log)
		{
			Log.Write("Reading BLE transparent image: ");

			// Load the configuration image
			var Result = new FlashImage(GetTransparentImageName("Tools\\HelperImages", "TWN4*_xCx*_BXT*_*.bix"));
			
			// Only reached if loading succeeds; on an exception the log line is left unfinished.
			Log.WriteLine("OK");

			return Result;
		}

		public static FlashImage LoadSimpleProtocolBinary(Logger Log)
		{
			return new FlashImage(GetTransparentImageName("Tools\\HelperImages", "TWN4*_xCx*_PRB*_*.bix"));
		}
	}
}
