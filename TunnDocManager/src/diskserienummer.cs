using System;
using System.IO;
using System.Runtime.InteropServices;
using TunnDoc_Manager;

namespace serienummerdisk
{
	/// <summary>
	/// The serial of the volume the program lies on, which binds the licence (tunndoc.lis) and
	/// the export registration (tunndoc.dat) to one computer.
	/// </summary>
	public class diskserienummer
	{
		[DllImport("libc", SetLastError = true)]
		private static extern int statvfs(string path, byte[] buffer);

		/// <summary>The password of tunndoc.dat.</summary>
		public string Passord
		{
			get { return "TUNNDOC_DAT_PASSWORD"; }
		}

		/// <summary>The file system id of the volume holding root, as this machine reports it.</summary>
		public string GetVolumInfo(string root)
		{
			byte[] buffer = new byte[256];
			if (statvfs(root, buffer) != 0)
				throw new IOException("No volume information for " + root + " (error " + Marshal.GetLastWin32Error() + ")");
			// f_fsid follows eight fields of the machine's word size in struct statvfs.
			long fsid = IntPtr.Size == 8 ? BitConverter.ToInt64(buffer, 64) : BitConverter.ToUInt32(buffer, 32);
			return fsid.ToString("X8");
		}

		/// <summary>Binds the licence in appPath to the volume serial volnr: keeps its owner part
		/// and writes the coded serial after it. reserved is not used.</summary>
		public void CreateLicense(string appPath, byte[] reserved, string volnr)
		{
			string filename = Path.Combine(appPath, TDLicense.FileName);
			byte[] owner = File.ReadAllBytes(filename);
			Array.Resize(ref owner, Math.Min(owner.Length, TDLicense.OwnerLength));
			koding.Kryptering.Filkryptering kod = new koding.Kryptering.Filkryptering();
			using (FileStream file = new FileStream(filename, FileMode.Create))
			{
				file.Write(owner, 0, owner.Length);
				byte[] serial = kod.RC4(volnr, TDLicense.Password, TDLicense.Encoding);
				file.Write(serial, 0, serial.Length);
			}
		}

		/// <summary>Writes the licence in appPath again with the owner text alone, bound to no
		/// computer, as for a licence moved from another computer.</summary>
		public void RegenerateLicense(string appPath, string owner)
		{
			koding.Kryptering.Filkryptering kod = new koding.Kryptering.Filkryptering();
			byte[] coded = kod.RC4(owner.PadRight(TDLicense.OwnerLength), TDLicense.Password, TDLicense.Encoding);
			File.WriteAllBytes(Path.Combine(appPath, TDLicense.FileName), coded);
		}
	}
}
