/*
 * Encrypts a text file line by line into a binary file and decrypts it back, using the RC4 member
 * of a helper instance with the password and windows-1252 encoding set up by SetPassord. Each line
 * becomes one record: an Int32 length and that many random padding bytes, then an Int32 length and
 * the ciphertext. The padding length comes from the password bytes in turn. On reading, the
 * padding is skipped and only the ciphertext is decrypted.
 */
namespace koding.Kryptering
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text;

    using koding.My;
    using koding.My.Resources;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class Filkryptering
	{
        
		/// <summary>
		/// Only SetPassord assigns passord and ascii, so it must be called on this same instance
		/// before KrypterFil or DekrypterFil.
		/// </summary>
		string passord;
		Encoding ascii;
		public Filkryptering()
		{
		}

		public object SetPassord()
		{
            passord = "passord";
			ascii = System.Text.Encoding.GetEncoding("windows-1252");

            return passord;
		}

		public void KrypterFil(string dekryptertfil, string kryptertfil)
		{
			byte[] data;
			StreamReader tekstfilen = new StreamReader(dekryptertfil);
			FileStream fs = new FileStream(kryptertfil, FileMode.Create);
			Filkryptering passordet = new Filkryptering();
			passordet.SetPassord();
			BinaryWriter bw = new BinaryWriter(fs);
			int laengde = 0, e = 0, i = 0;
			byte[] vekt;
			byte[] kryptert;
			string tekst;
			string linje;

			vekt = ascii.GetBytes(passord);
			linje = tekstfilen.ReadLine();
            while (linje != null)
            {

                
                // For example, a password byte of 5 gives 6 random bytes; i then moves to the next
                // byte and wraps to 0 after the last.
                e = vekt[i];
                data = new byte[e+1];
                i = i + 1;
                if (i == vekt.Length)
                {
                    i = 0;
                }
                Random rand = new Random();
                rand.NextBytes(data);
                tekst = ascii.GetString(data, 0, data.Length);
                laengde = data.GetLength(0);
                // The Int32 length prefixes let the reader find the record boundaries.
                bw.Write(laengde);
                bw.Write(data);
                kryptert = passordet.RC4(linje, passord, ascii);
                laengde = kryptert.GetLength(0);
                bw.Write(laengde);
                bw.Write(kryptert);
                linje = tekstfilen.ReadLine();
            }
			bw.Close();
			fs.Close();
			tekstfilen.Close();
		}

		public void DekrypterFil(string kryptertfil, string dekryptertfil)
		{
			StreamWriter tekstfilen = new StreamWriter(dekryptertfil);
			FileStream fs = new FileStream(kryptertfil, FileMode.Open);
			Filkryptering passordet = new Filkryptering();
			passordet.SetPassord();
			BinaryReader br = new BinaryReader(fs);
			int i, laengde;
			byte[] data;
			string tekst;

			// PeekChar returns -1 at end of stream, which ends the record loop.
			i = br.PeekChar();
			laengde = 0;
			while(i >= 0)
			{
				laengde = br.ReadInt32();
				data = br.ReadBytes(laengde);
				// The padding read just above is discarded when data is overwritten here.
				laengde = br.ReadInt32();
				data = br.ReadBytes(laengde);
				tekst = passordet.RC4(data, passord, ascii);
				tekstfilen.WriteLine(tekst);
				i = br.PeekChar();
			}
			br.Close();
			fs.Close();
			tekstfilen.Close();
		}
		/// <summary>
		/// Reads one record from the current position and returns its ciphertext without decrypting
		/// it.
		/// </summary>
		public byte[] LesKryptertFil(BinaryReader br)
		{
			int laengde;
			int i = br.PeekChar();
			laengde = 0;
			laengde = br.ReadInt32();
			byte[] data = br.ReadBytes(laengde);
			laengde = br.ReadInt32();
			data = br.ReadBytes(laengde);
			byte[] kryptert = data;
			
			return kryptert;
		}
	}
}
