using System;
using System.IO;
using System.Text;

namespace TunnDoc_Manager
{
	/// <summary>
	/// The manager's licence file tunndoc.lis in the program folder, in the coding that
	/// FileIO.ReadLicenseInfo reads: its first 58 bytes are the owner text
	/// "licence number:owner:...", and a licence bound to a computer has that computer's volume
	/// serial, coded on its own, after them. Without the file the manager is the test version.
	/// </summary>
	public class TDLicense
	{
		internal const string FileName = "tunndoc.lis";
		internal const int OwnerLength = 58;
		internal const string Password = "LICENSE_FILE_PASSWORD";
		internal static readonly Encoding Encoding = Encoding.GetEncoding(1252);

		private string lisenseier = "";

		/// <summary>True when there is no licence file: the program runs as its test version.</summary>
		public bool Testlisens(string appPath)
		{
			return !File.Exists(Path.Combine(appPath, FileName));
		}

		/// <summary>Reads the owner text into Lisenseier and gives the volume serial the licence is
		/// bound to, or "" for a licence not bound to a computer.</summary>
		public string ReadLicenseFile(string appPath)
		{
			byte[] data = File.ReadAllBytes(Path.Combine(appPath, FileName));
			koding.Kryptering.Filkryptering kod = new koding.Kryptering.Filkryptering();
			byte[] owner = new byte[Math.Min(OwnerLength, data.Length)];
			Array.Copy(data, owner, owner.Length);
			lisenseier = kod.RC4(owner, Password, Encoding).TrimEnd(' ', '\0');
			if (data.Length <= OwnerLength)
				return "";
			byte[] serial = new byte[data.Length - OwnerLength];
			Array.Copy(data, OwnerLength, serial, 0, serial.Length);
			return kod.RC4(serial, Password, Encoding);
		}

		/// <summary>The owner text of the licence last read; its licence number is the text before
		/// the first ':'.</summary>
		public string Lisenseier
		{
			get { return lisenseier; }
		}
	}
}
