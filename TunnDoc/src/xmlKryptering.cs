using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using koding;

namespace TunnDoc{
    /// <summary>
    /// Writes a text file line by line as binary blocks, each XORed with an RC4 keystream, and
    /// reads it back. Both directions take the key from Filkryptering.SetPassord.
    /// </summary>
    public class xmlKryptering
    {
        private String passord;

        protected void SetPassord()
        {
            passord = "passord";
        }

        protected koding.Kryptering.Filkryptering krypterfil =
            new koding.Kryptering.Filkryptering();



        public xmlKryptering() 
        {
            // KrypterFil and DekrypterFil2 set passord before they use it.
            passord = "";
        }
///		<param name="dekryptertfil">Filen som skal krypteres</param>
///		<param name="kryptertfil">Filen som skal lagres på</param>
        public void KrypterFil(String dekryptertfil, String kryptertfil)
        {
		    // Each input line becomes: an int n, n random filler bytes, an int m, then m encrypted
		    // bytes. Line breaks are not stored.
		    Random random;
		    Byte[] size, sBA, wBA;
		    String readLine;
		    int x, y, count;
		    Encoding winEnc = 
			    Encoding.GetEncoding("windows-1252");
		    //Lager krk. nøkkel
		    passord = krypterfil.SetPassord().ToString();

		    //Åpner filene
		    StreamReader sReader =
			    new StreamReader(dekryptertfil);
		    FileStream wFile =
			    new FileStream(kryptertfil, FileMode.Create);
		    BinaryWriter wFWriter =
			    new BinaryWriter(wFile);

		    //Initialiserer variablene
		    x = 0; //Loop-teller
		    y = 0; //Teller på passord-tegnene
		    count = 0; //Antall byte som skrives

		    //Lager ett array som har blokk-antall som stoereslse
		    size = winEnc.GetBytes(passord);

		    //Leser første linje
		    readLine = sReader.ReadLine();

		    //Løper gjennom alle linjene i den dekrypterte filen
		    while(readLine != null)
		    {
			    //Henter ut verdien til tegnet på det gjeldende
			    //indeks-nummeret, dette vil være forskjell
			    //slik at det ikke er enkelt å gjette seg fram
			    //til hvor blokkstørrelsen er.
			    count = size[y];
			    // n cycles through the windows-1252 byte values of passord. Key bytes 3 and 7 give
			    // filler lengths 3, 7, 3, 7 and so on, and a zero byte gives no filler.
			    sBA = new Byte[count];

			    //Øker indeksene
			    y++;
			    //Hvis vi har nådd slutten av passordet, start på nytt
			    if(y == size.Length) y = 0;

			    /*Dette kan hvem som helst gjette seg fram til,
			    * så får greie på passordet.*/
			    random = new Random();
			    // The filler content carries no data. Only its length is needed to skip over it.
			    random.NextBytes(sBA);
			    
			    //Skriver forskjell på hver rundt.
			    count = sBA.GetLength(0);
				//Skriver info om antall byte i forskjella
				wFWriter.Write(count);
			    // Write(byte[]) writes raw bytes with no length, so the int written before it is
			    // what marks where the block ends.
			    wFWriter.Write(sBA);

			    //Bildet
			    wBA = RC4(readLine, passord);
				//Skriver info om antall fullverdige byte bildefila inneholder
				count = wBA.GetLength(0);
				wFWriter.Write(count);
			    wFWriter.Write(wBA);

			    readLine = sReader.ReadLine();
		    } //Rundt for loopen slutter
		    // BinaryWriter.Close also closes the FileStream. Closing the stream again after that
		    // has no effect.
		    wFWriter.Close();
		    wFile.Close();
		    sReader.Close();
        }

///		<param name="kryptertfil">Filen som skal dekrypteres</param>
///		<param name="dekryptertfil">Filen som skal lagres på</param>
        public void DekrypterFil(String kryptertfil, String dekryptertfil)
        {
		    String bfile;
		    int x, y;

		    //Åpner filene
		    StreamWriter sWriter = 
			    new StreamWriter(dekryptertfil);
		    FileStream rFile = 
			    new FileStream(kryptertfil, FileMode.Open);
		    BinaryReader rFWriter = 
			    new BinaryReader(rFile);
		    //Henter antall byte i første blokk
		    x = rFWriter.PeekChar();
		    //Løper gjennom alle blokkene
		    while(x >= 0)
		    {
		    // Henter antall byte i forrige blokk
                x = rFWriter.Read();
				
			    //Henter ut forrige blokk
			    bfile = "";
			    for(y = 0; y < x; y++)
			    {
				    bfile += " ";
			    }
			    bfile = rFWriter.ReadString();
			    //Henter antall byte i det gjeldende bildet
			    x = rFWriter.Read();
			    //Henter ut det gjeldende bildet
			    bfile = rFWriter.ReadString();
			    //Hopper tilbake til begynnelsen
			    x = rFWriter.PeekChar();
		    }
		    rFWriter.Close();
		    rFile.Close();
		    sWriter.Close();
        }

///		<param name="kryptertfil">Filen som skal dekrypteres</param>
///		<param name="dekryptertfil">Filen som skal lagres på</param>
        public void DekrypterFil2(String kryptertfil, String dekryptertfil)
        {
		    // The key must be the same one KrypterFil used, so both take it from SetPassord.
		    passord = krypterfil.SetPassord().ToString();
		    Byte[] data;
		    String bildefil;
		    int x;
		    //Åpner filene
		    FileStream rFile = 
			    new FileStream(kryptertfil, FileMode.Open);
		    StreamWriter sWriter = 
			    new StreamWriter(dekryptertfil);
		    BinaryReader rFWriter = 
			    new BinaryReader(rFile);
		    //Henter antall byte i første blokk
		    x = rFWriter.PeekChar();
		    //Løper gjennom alle blokkene
		    while(x >= 0)
		    {
				// The loop ends only if each call moves the reader past one whole block.
				data = krypterfil.LesKryptertFil(rFWriter);
				    
				//Dekryptert fil
				bildefil = RC4(data, passord);
				//Skriver bildefilen
				sWriter.WriteLine(bildefil);
			    //Hopper tilbake til begynnelsen
			    x = rFWriter.PeekChar();
		    }
		    rFWriter.Close();
		    rFile.Close();
		    sWriter.Close();
		    } // End method DekrypterFil2

        /// <summary>
        /// RC4 over a byte array: key scheduling on the password, then XOR with the keystream.
        /// Running it twice with the same key gives the input back. An empty password or empty
        /// input returns "".
        /// </summary>
        protected String RC4(Byte[] Expression, String Password)
        {
            Int32 X, Y, I, J, K, A;
            Byte[] pC, C;
            Byte Temp;
            Int32[] mBox = new Int32[256];
            Encoding winEnc =
                Encoding.GetEncoding("windows-1252");

            if (Password.Length == 0)
            {
                return "";
            }
            else if (Expression.Length == 0)
            {
                return "";
            }

            // The key schedule reads at most 256 key positions, so longer passwords are cut to 256
            // characters.
            if (Password.Length > 256)
            {
                K = Password.Length - 256;
                pC = winEnc.GetBytes(Password.Remove(256, K));
            }
            else
            {
                pC = winEnc.GetBytes(Password);
            }

            for (I = 0; I <= 255; I++)
            {
                mBox[I] = I;
            }

            I = 0; J = 0; K = 0;

            for (I = 0; I <= 255; I++)
            {
                // I % Password.Length repeats the key, so a 5-character key is read at positions 0
                // to 4, then 0 to 4 again.
                J = (J + mBox[I] + pC[I % Password.Length]) % 256;

                Temp = (Byte)mBox[I];
                mBox[I] = mBox[J];
                mBox[J] = Temp;
            }

            I = 0; J = 0; K = 0;
            // C is the same array as Expression, so the caller's bytes are overwritten.
            C = Expression;

            for (A = 0; A < Expression.Length; A++)
            {
                J = (J + 1) % 256;
                K = (K + mBox[J]) % 256;

                Temp = (Byte)mBox[J];
                mBox[J] = mBox[K];
                mBox[K] = Temp;

                X = mBox[(mBox[J] + mBox[K]) % 256];
                Y = C[A];
                C[A] = (Byte)(Y ^ X);
            }

            // The decrypted bytes are turned back into text with windows-1252, the same encoding
            // used to produce them.
            return winEnc.GetString(C, 0, C.Length);
        }

		/// <summary>
		/// Encrypting counterpart that returns bytes. windows-1252 uses one byte per character, so
		/// Expression.Length equals the byte count. Password must not be empty, because I % 0
		/// throws DivideByZeroException.
		/// </summary>
		private Byte[] RC4(String Expression, String Password)
		{
			Int32 X, Y, I, J, K, A;
			Byte[] pC, C;
			Byte Temp;
			Int32[] mBox = new Int32[256];
			Encoding winEnc = 
				Encoding.GetEncoding("windows-1252");


			if(Password.Length > 256)
			{
				K = Password.Length - 256;
				pC = winEnc.GetBytes(Password.Remove(256, K));
			}
			else
			{
				pC = winEnc.GetBytes(Password);
			}

			for(I = 0; I <= 255; I++)
			{
				mBox[I] = I;
			}

			I = 0; J = 0; K = 0;

			for(I = 0; I <= 255; I++)
			{
				J = (J + mBox[I] + pC[I % Password.Length]) % 256;

				Temp = (Byte)mBox[I];
				mBox[I] = mBox[J];
				mBox[J] = Temp;
			}

			I = 0; J = 0; K = 0;
			C = winEnc.GetBytes(Expression);
			
			for(A = 0; A < Expression.Length; A++)
			{
				J = (J + 1) % 256;
				K = (K + mBox[J]) % 256;
				
				Temp = (Byte)mBox[J];
				mBox[J] = mBox[K];
				mBox[K] = Temp;

				X = mBox[(mBox[J] + mBox[K]) % 256];
				Y = C[A];
				C[A] = (Byte)(Y ^ X);
			}

			return C;
        }


    } // End class xmlKryptering
} // End namespace TunnDoc
