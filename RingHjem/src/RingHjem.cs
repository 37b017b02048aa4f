using System;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;

namespace RingHjem
{
	public class RingHjem
	{
		public RingHjem()
		{
		
		}
		/// <summary>
		/// The query value is appended to the address as is, without escaping, so the address
		/// should end with "?" or "&amp;". A null address or value throws before the try block.
		/// </summary>
		public string ConnectAndSend(string address, string verdi)
		{
			string responseData = "";
			// Program som sender data til et nettsted og returnerer en streng med
			// ev. respons
			// Koden kan brukes i vanlige programmer og i scripts

			// Hvis ingen adresse er oppgitt, legg inn en adresse
			if (address.Length == 0)
				address = @"http://geo.institute.example/tunndoc/rh.asp?";

			// An empty query returns an empty string without any request, so the caller cannot
			// tell this apart from an empty reply.
			if (verdi.Length == 0)
				return(responseData);

			try
			{
				// Setter strengen som sendes til nettstedet
				string uri = address + verdi;

				// En instans av HttpWebRequest og HttpWebResponse
				// Det er den http-forespørsel som sendes
				HttpWebRequest oWR = (HttpWebRequest)WebRequest.Create(uri);

				// Timeout i millisekunder
				oWR.Timeout=10000;

				// En instans av HttpWebResponse
				HttpWebResponse oWResponse = (HttpWebResponse)oWR.GetResponse();


				// Sjekk statusen for sideforespørselen
				HttpStatusCode StatusCode = oWResponse.StatusCode;
				// Any status other than OK that does not throw still yields an empty string.
				if (StatusCode == HttpStatusCode.OK)
				{
					// Endres til encoding iht. website: "ISO-8859-1" / "utf-8"
					Encoding encode = System.Text.Encoding.GetEncoding("utf-8");


					// Henter responsen, da som en stream
					Stream streamResponse = oWResponse.GetResponseStream();


					// Redigerer den som en StreamReader
					StreamReader streamRead = new System.IO.StreamReader( streamResponse, encode );


					// Legger den til en tekst-variabel i paller og parsler
					Char[] read = new char[256];
					// Read returns 0 only at the end of the stream, so the loop ends there; fewer
					// than 256 characters does not mean the end.
					int count = streamRead.Read(read, 0, 256);
					while (count > 0)
					{
						// Only the first count characters are valid; the rest of the buffer keeps
						// old data.
						responseData += new String(read, 0, count);

						count = streamRead.Read(read, 0, 256);
					}

					// Rydde opp
					streamRead.Close();
					streamResponse.Close();
				}

				// Rydde opp
				oWResponse.Close() ;

				// Returnerer strengen med aktuell informasjon
				return(responseData);
			}
			catch (WebException exc)
			{
				// Network errors, timeouts and non-success statuses that GetResponse throws come
				// back as message text, indistinguishable from a page body; other exception types
				// still propagate.
				return(exc.Message);
			}
		}

		/// <summary>
		/// The page is decoded as UTF-8 whatever charset the server declares.
		/// </summary>
		public string GetNewAddress(string address)
		{
			string responseData = "";
			// Program som henter en nettside og returnerer innholdet av siden
			// NB. Ved flere websider endrer seg adresser med sesjons-id osv.
			// derfor må en aktuell side åpnes først
			// Koden kan brukes i vanlige programmer og i scripts

			// Hvis ingen adresse er oppgitt, legg inn en adresse (start):
			if (address.Length == 0)
				address = @"http://www.institute.example/tunndoc";

			try
			{
				// Setter strengen som sendes til nettstedet
				string uri = address;

				// En instans av HttpWebRequest og HttpWebResponse
				// Det er den http-forespørsel som sendes
				HttpWebRequest oWR = (HttpWebRequest)WebRequest.Create(uri);
				// Timeout i millisekunder
				oWR.Timeout=10000;
				// En instans av HttpWebResponse
				HttpWebResponse oWResponse = (HttpWebResponse)oWR.GetResponse();

				// Sjekk statusen for sideforespørselen
				HttpStatusCode StatusCode = oWResponse.StatusCode;
				if (StatusCode == HttpStatusCode.OK)
				{
					// Endres til encoding iht. website: "ISO-8859-1" / "utf-8"
					Encoding encode = System.Text.Encoding.GetEncoding("utf-8");

					// Henter responsen, da som en stream
					Stream streamResponse = oWResponse.GetResponseStream();

					// Redigerer den som en StreamReader
					StreamReader streamRead = new System.IO.StreamReader( streamResponse, encode );

					// Legger den til en tekst-variabel
					Char[] read = new char[256];
					int count = streamRead.Read(read, 0, 256);
					while (count > 0)
					{
						responseData += new String(read, 0, count);

						count = streamRead.Read(read, 0, 256);
					}

					// Rydde opp
					streamRead.Close();
					streamResponse.Close();
				}

				// Rydde opp
				oWResponse.Close() ;

				// Returnerer strengen med innholdet av siden
				return(responseData);
			}
			catch (WebException exc)
			{
				return(exc.Message);
			}
		}
	}
}
