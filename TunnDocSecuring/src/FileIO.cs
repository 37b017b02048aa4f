/*
 * Saves and loads a tunnel's securing data as binary .td files in one project folder, and passes
 * project, geometry and coordinate handling on to the geology FileIO it extends. WriteSecuring
 * writes four files: project bolts, tunnel securing classes, user-defined classes and
 * supplementary bolts. ReadSecuring reads the same four back, plus a text bolt catalogue, filling
 * only collections that are still empty. Each reader consumes fields in the order its writer emits
 * them, so a change to one side needs the same change on the other. Only suppsec.td carries a
 * record count; the other readers stop when the stream ends.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing.Drawing2D;
using TunnDoc;
using TunnDocGeology;
using TunnDocSecuringMethods;
using System.Security;

namespace TunnDocSecuring
{
	public class FileIO : TunnDocGeology.FileIO
	{
		public FileIO()
		{
		}
		/// <summary>
		/// These forwarding members share name and signature with the base members they call, so
		/// they hide them; a call through a base-typed reference reaches the base member directly.
		/// </summary>
		public void WriteProjectList(ProjectList projectList, String path)
		{
			base.WriteProjectList(projectList, path);
		}

		public void WriteProject(Project project, String path)
		{
			base.WriteProject(project, path);
		}

		public void WriteGeometry(TunnelGeometryListForTunnels tunnelGeometryListTunnels, String path)
		{
			base.WriteGeometry(tunnelGeometryListTunnels, path);
		}

		#region Write Securing

		/// <summary>
		/// Each file is deleted first because the writers open with FileMode.Append; without the
		/// delete, every save would add a second copy of the records. userclasses.td is read by
		/// ReadSecuring and written here.
		/// </summary>
		public void WriteSecuring(SecuringTunnel securingTunnel, String path)
		{
			String filename ="";

			filename = System.IO.Path.Combine(path,"projectbolts.td");
			File.Delete(filename);
			WriteUsedBolts(securingTunnel.ProjectBolts, filename);

			filename = System.IO.Path.Combine(path, "tunnelclasses.td");
			File.Delete(filename);
			WriteTunnelSecuringClasses(securingTunnel.SecuringClasses.First, filename);

			filename = System.IO.Path.Combine(path, "userclasses.td");
			File.Delete(filename);
			WriteUserdefinedSecuringClasses(securingTunnel.UserdefinedSecuringClasses, filename);

			filename = System.IO.Path.Combine(path, "suppsec.td");
			File.Delete(filename);
			WriteSupplementarySecuring(securingTunnel.SupplementarySecuringMethods, filename);
		}

		/// <summary>
		/// Walks the linked chain from the given first class through Next and appends one record
		/// per class. A null first class writes nothing, so no file exists after WriteSecuring's
		/// delete.
		/// </summary>
		private void WriteTunnelSecuringClasses(TunnelSecuringClass securingClass, string filename)
		{
			if(securingClass == null)
				return;

			FileStream fileS = new FileStream(filename, FileMode.Append);
			BinaryWriter wB = new BinaryWriter(fileS);

			for(;securingClass != null; securingClass = securingClass.Next)
			{
				// ReadTunnelSecuringClasses expects string, double, double, string, Int32, double,
				// double, bool, double, so the written properties must keep those types.
				wB.Write(securingClass.Name);
				wB.Write(securingClass.Qmin);
				wB.Write(securingClass.Qmax);
				wB.Write(securingClass.Action);
				wB.Write(securingClass.HatchNo);
				wB.Write(securingClass.FromChainage);
				wB.Write(securingClass.ToChainage);
				wB.Write(true);
				wB.Write(securingClass.Q);
			}

			wB.Close();
			fileS.Close();
		}

		private void WriteUserdefinedSecuringClasses(ArrayList securingClasses, string filename)
		{
			SecuringClass securingClass = null;
			IEnumerator en = securingClasses.GetEnumerator();

			en.Reset();
			// The first MoveNext only tests for an element, so an empty list creates no file;
			// Reset then rewinds before the real pass. Each record is name, Qmin, Qmax, Action and
			// HatchNo, the layout ReadUserdefinedSecuringClasses reads.
			if(en.MoveNext())
			{
				FileStream fileS = new FileStream(filename, FileMode.Append);
				BinaryWriter wB = new BinaryWriter(fileS);

				en.Reset();
				while(en.MoveNext())
				{
					securingClass =(SecuringClass) en.Current;
					wB.Write(securingClass.Name);
					wB.Write(securingClass.Qmin);
					wB.Write(securingClass.Qmax);
					wB.Write(securingClass.Action);
					wB.Write(securingClass.HatchNo);
				}	
				wB.Close();
				fileS.Close();
			}
		}

		/// <summary>
		/// Walks the bolt chain from firstBolt via GetNextBolt; the third field comes from the
		/// SecuringEquipment Type rather than BoltTypeCode.
		/// </summary>
		private void WriteUsedBolts(BoltList boltList, string filename)
		{
			if(boltList == null)
				return;

			FileStream fileS = new FileStream(filename, FileMode.Append);
			BinaryWriter wB = new BinaryWriter(fileS);

			for(Bolt bolt = boltList.firstBolt; bolt != null; bolt = bolt.GetNextBolt)
			{
				wB.Write(bolt.Name);
				wB.Write(bolt.Description);
				wB.Write(((SecuringEquipment)bolt).Type);
			}

			wB.Close();
			fileS.Close();
		}

		/// <summary>
		/// WriteSecuring uses this overload for the project bolts. Each record is name, description
		/// and type code, the layout LoadBolts reads. An empty list returns before the file is
		/// opened, which leaves no projectbolts.td.
		/// </summary>
		protected void WriteUsedBolts(ArrayList boltList, string filename)
		{

			if(boltList.Count == 0)
				return;

			FileStream fileS = new FileStream(filename, FileMode.Append);
			BinaryWriter wB = new BinaryWriter(fileS);

			Bolt bolt = null;
			int count = boltList.Count;
			for(int i=0; i < count; i++)
			{
				bolt =(Bolt) boltList[i];
				wB.Write(bolt.Name);
				wB.Write(bolt.Description);
				wB.Write(bolt.BoltTypeCode);
			}

			wB.Close();
			fileS.Close();

		}

		/// <summary>
		/// Unlike the other files, suppsec.td starts with an Int32 bolt count. Each bolt then
		/// stores name, description, type code, chainage and offset, and the file is created even
		/// when the count is 0.
		/// </summary>
		private void WriteSupplementarySecuring(SecuringMethod securingMethods, String filename)
		{
			Bolt bolt = null;
			FileStream fileS = new FileStream(filename, FileMode.Append);
			BinaryWriter wB = new BinaryWriter(fileS);

			wB.Write(securingMethods.UsedBolt.Count);
			System.Collections.IEnumerator en = securingMethods.UsedBolt.GetEnumerator();

			en.Reset();
			while(en.MoveNext())
 			{
 				bolt = (Bolt) en.Current;
 				wB.Write(bolt.Name);
				wB.Write(bolt.Description);
				wB.Write(bolt.BoltTypeCode);
				wB.Write(bolt.Chainage);
				wB.Write(bolt.Offset);
			}

			wB.Close();
			fileS.Close();
		}
		
		#endregion //Write Securing

		public void CreateProjectList(String path)
		{
			base.CreateProjectList( path);
		}

		public ProjectList ReadProjectList(String path)
		{
			return base.ReadProjectList(path);
		}

		/// <summary>
		/// Project information is kept in m.td inside the project folder.
		/// </summary>
		public Project ReadProjectInfo(String path)
		{
			String filename = System.IO.Path.Combine(path,"m.td");
			return ReadProjectFile(filename);
		}

		private Project ReadProjectFile(string filename)
		{
			return base.ReadProjectFile(filename);

		}

		public Project ReadProject(Project project, String path)
		{
			return base.ReadProject(project, path);
		}

		public int FileVersion
		{
			get{ return base.FileVersion;	}
		}

		public void ReadCoordinates(Project project, string filename)
		{
			base.ReadCoordinates(project,filename);
		}

		#region Read Securing
		/// <summary>
		/// Each collection is loaded from disk only while it is empty, so one that already holds
		/// data is kept. AvailableBolts comes from the text catalogue bolt.txt; the rest come from
		/// the binary files WriteSecuring produces.
		/// </summary>
		public void ReadSecuring(SecuringTunnel securingTunnel, String path)
		{
			String filename = "";

			if(securingTunnel.AvailableBolts.Count == 0)
			{
				char SEP = Path.DirectorySeparatorChar;
				String appPath = SEP.ToString();
				// bolt.txt sits in the parent of path: with '/' as separator, "root/p1" gives
				// "root/bolt.txt". A path with no separator makes LastIndexOf return -1, and
				// Substring then throws.
				int pos = path.LastIndexOf( Path.DirectorySeparatorChar );
				appPath = path.Substring( 0, pos  );
				filename = System.IO.Path.Combine(appPath, "bolt.txt");
				securingTunnel.AvailableBolts = LoadAvailableBolts(filename);
			}

			filename = System.IO.Path.Combine(path,"projectbolts.td");
			if(securingTunnel.ProjectBolts.Count == 0)
			{
				securingTunnel.ProjectBolts = LoadProjectBolts(filename);
			}

			filename = System.IO.Path.Combine(path,"tunnelclasses.td");
			if(securingTunnel.SecuringClasses.Amount == 0)
			{
				securingTunnel.SecuringClasses = ReadTunnelSecuringClasses(filename);
			}

			filename = System.IO.Path.Combine(path,"userclasses.td");
			if(securingTunnel.UserdefinedSecuringClasses.Count == 0)
			{
				// Fills the existing list in place rather than assigning a new one.
				ReadUserdefinedSecuringClasses(securingTunnel.UserdefinedSecuringClasses, filename);
			}

			filename = System.IO.Path.Combine(path,"suppsec.td");
			if(securingTunnel.SupplementarySecuringMethods.IsEmpty)
			{
				securingTunnel.SupplementarySecuringMethods = ReadSupplementarySecuring(filename);
			}
		}
		/// <summary>
		/// Reads records back to back until the stream position reaches its length. A missing file
		/// yields an empty list, and a file cut off inside a record makes BinaryReader throw
		/// EndOfStreamException.
		/// </summary>
		private TunnelSecuringClassList ReadTunnelSecuringClasses(string filename)
		{
			TunnelSecuringClassList securingClasses = new TunnelSecuringClassList();
			TunnelSecuringClass securingClass = null;

			string molName ="";
			string molUse ="";
			double molMinChainage =0;
			double molMaxChainage =0;
			double qmin =0;
			double qmax =0;
			double Q = 0;
			int jernattnr =0;
			long nowpos = 0;
			long length =0;
			bool strTmp = true;

			if(File.Exists(filename))
			{
				FileStream stmread = new FileStream(filename,FileMode.Open,FileAccess.Read);
				BinaryReader bistm = new BinaryReader(stmread);
				nowpos = stmread.Position;
				length = stmread.Length;

				while (nowpos < length)
				{
					molName = bistm.ReadString();
					qmin = bistm.ReadDouble();
					qmax = bistm.ReadDouble();
					molUse = bistm.ReadString();
					jernattnr= bistm.ReadInt32();
					molMinChainage = bistm.ReadDouble();
					molMaxChainage =  bistm.ReadDouble();
					strTmp = bistm.ReadBoolean();
					Q =  bistm.ReadDouble();
					strTmp = false;
					// The constructor takes the chainages before the action and hatch number,
					// which differs from the file order. The boolean read from the flag slot is
					// replaced by false.
					securingClass = new TunnelSecuringClass(molName,
															qmin,
															qmax, 
															molMinChainage,
															molMaxChainage,
															molUse,
															jernattnr,
															strTmp,Q);
					securingClasses.AddTunnelSecuringClass(securingClass);

					nowpos = stmread.Position;

				}

				bistm.Close();
				stmread.Close();
			}
			return securingClasses;
		}

		/// <summary>
		/// Appends to the caller's list. Each record is name, Qmin, Qmax, action and an Int32
		/// hardware number, as WriteUserdefinedSecuringClasses writes them.
		/// </summary>
		private void ReadUserdefinedSecuringClasses(System.Collections.ArrayList userdefinedSecuringClasses, String filename)
		{
			SecuringClass securingClass = null;

			string molName ="";
			string molUse ="";
			double qmin =0;
			double qmax =0;
			int hardware =0;
			long nowpos = 0;
			long length =0;

			if(File.Exists(filename))
			{
				FileStream stmread = new FileStream(filename,FileMode.Open,FileAccess.Read);
				BinaryReader bistm = new BinaryReader(stmread);
				nowpos = stmread.Position;
				length = stmread.Length;

				while (nowpos < length)
				{
					molName = bistm.ReadString();
					qmin = bistm.ReadDouble();
					qmax = bistm.ReadDouble();
					molUse = bistm.ReadString();
					hardware= bistm.ReadInt32();
					securingClass = new SecuringClass(molName,qmin,qmax, molUse, hardware);
					userdefinedSecuringClasses.Add(securingClass);

					nowpos = stmread.Position;
				}

				bistm.Close();
				stmread.Close();
			}
		}

		/// <summary>
		/// Reads the leading count and then exactly that many bolts, ignoring the stream length.
		/// IsEmpty is cleared only once a bolt is added, so a missing file or a count of 0 leaves
		/// the method as freshly constructed.
		/// </summary>
		private SecuringMethod ReadSupplementarySecuring(String filename)
		{
			string boltName ="";
			string boltDesc ="";
			double chainage =0;
			double offset =0;
			int boltTypeCode =0;
			long nowpos = 0;
			long length =0;
			SecuringMethod securingMethod = new SecuringMethod();
			Bolt bolt = null;

			if(File.Exists(filename))
			{
				FileStream stmread = new FileStream(filename,FileMode.Open,FileAccess.Read);
				BinaryReader bistm = new BinaryReader(stmread);
				nowpos = stmread.Position;
				length = stmread.Length;

				int count = bistm.ReadInt32();
				for(int i=0; i < count; i++)
				{
					boltName = bistm.ReadString();
					boltDesc = bistm.ReadString();
					boltTypeCode= bistm.ReadInt32();
					chainage = bistm.ReadDouble();
					offset = bistm.ReadDouble();

					bolt = new Bolt(boltName, boltDesc, boltTypeCode);
					bolt.Chainage = chainage;
					bolt.Offset = offset;
					securingMethod.UsedBolt.Add(bolt);
					securingMethod.IsEmpty = false;
				}

				bistm.Close();
				stmread.Close();
			}
			return securingMethod;
		}
		#endregion //Read Securing

		#region Read Bolt Lists
		/// <summary>
		/// Reads the plain-text catalogue one line per bolt and drops the lines CreateBolt rejects;
		/// a missing file gives an empty list.
		/// </summary>
		public ArrayList LoadAvailableBolts(string filename)
		{
			string line;
			ArrayList bolts = new ArrayList();

			if (File.Exists(filename))
			{
				StreamReader file = new StreamReader(filename);
				while((line =file.ReadLine()) != null)
				{
					Bolt b = CreateBolt(line);
					if (b != null)
					{
						bolts.Add(b);
					}
				}
				file.Close();
			}
			return bolts;
		}

		/// <summary>
		/// A line holds name;description;type code;length. Lines with fewer than three fields, or
		/// with a '#' anywhere in the first field, give null. The type code is parsed outside the
		/// try, so a non-numeric code throws. A missing or unparsable length is ignored, and the
		/// length is parsed in the current culture's number format. Example: "B20;rock bolt;2;3"
		/// gives bolt B20 with type code 2 and length 3, while "B20;rock bolt;2" leaves Length
		/// unset.
		/// </summary>
		private Bolt CreateBolt(string line)
		{
			string s = line;
			char[] c = new char[] { ';'};// in the file the delimiter is ';' not ':'

			string[] info = s.Split(c);
			if(info.Length < 3 || info[0].IndexOf("#") > -1)
				return null;
			Bolt bolt = new Bolt(info[0], info[1], Convert.ToInt32(info[2]));
			try
			{
			double boltlength = Convert.ToDouble(info[3]);
			bolt.Length = boltlength;
			}
			catch
			{	}
			return bolt;
		}

		/// <summary>
		/// Project bolts use the binary layout that WriteUsedBolts writes, not the text catalogue
		/// format.
		/// </summary>
		public ArrayList LoadProjectBolts(string filename)
		{
			return LoadBolts(filename);
		}

		/// <summary>
		/// Reads name, description and Int32 type code records until the stream ends. No other bolt
		/// data is stored in this file, so nothing else is restored.
		/// </summary>
		private ArrayList LoadBolts(string filename)
		{

			string boltName ="";
			string boltDesc ="";
			long nowpos = 0;
			long length =0;
			int boltTypeCode =1;
			ArrayList bolts = new ArrayList();
			Bolt b = null;

			if(File.Exists(filename))
			{
				FileStream stmread = new FileStream(filename,FileMode.Open,FileAccess.Read);
				BinaryReader bistm = new BinaryReader(stmread);
				nowpos = stmread.Position;
				length = stmread.Length;

				while (nowpos < length)
				{
					boltName = bistm.ReadString();
					boltDesc = bistm.ReadString();
					boltTypeCode= bistm.ReadInt32();
					b = new Bolt(boltName, boltDesc, boltTypeCode);
					bolts.Add(b);
					nowpos = stmread.Position;
				}

				bistm.Close();
				stmread.Close();
			}

			return bolts;
		}
		#endregion //Read Bolt Lists
	}
}
