using System;
using System.Collections;
using TunnDoc;
using TunnDocSecuring;
using TunnDocSecuringMethods;
using TunnDocGeology;
using System.IO;
using System.Windows.Forms;
using koding;
using System.Text;
using System.Timers;
using RingHjem;

namespace TunnDoc_Manager
{
	/// <summary>
	/// Summary description for FileIO.
	/// </summary>
	public class FileIO: TunnDocSecuring.FileIO
	{
		private int globalRockColorDefaultAnt;
		koding.Kryptering.Filkryptering kod = new koding.Kryptering.Filkryptering();
		Encoding enc = Encoding.GetEncoding(1252);
		private string passord = "LICENSE_FILE_PASSWORD";
        private string licensePath = "";

        public FileIO()
        {
        }

        private string RemoveProjectDirectoryFromPath(string path)
        {
            int index = path.LastIndexOf("\\");
            if (index == -1)
                index = path.LastIndexOf("/");
            return path.Substring(0, index);
        }
        public string LicensePath {
            set {
                licensePath = value;
            }
        }

        public ArrayList ReadGlobalRockColorList(string appdir)
		{
			ArrayList aList = new ArrayList();
			string s;
            string filename = Path.Combine(appdir,"rc.td");
            FileStream s1 = new FileStream(filename, FileMode.Open, FileAccess.Read);
			BinaryReader r1 = new BinaryReader(s1);
			long pos = s1.Position;
			long len = s1.Length;
			globalRockColorDefaultAnt = r1.ReadInt32();
			while (pos < len)
			{
				s = r1.ReadString();
				aList.Add(s);
				pos = s1.Position;
			}
			r1.Close();
			s1.Close();
			return aList;
		}

        public int GlobalRockColorDefaultAnt
        {
            get {
                return globalRockColorDefaultAnt;
            }
        }

                    public void WriteGlobalRockColorList(ArrayList aList, int ant, string appdir)
                    {
                        string s;
                        string filename = Path.Combine(appdir, "rc.td");
                        FileStream s1 = new FileStream(filename, FileMode.Create, FileAccess.Write);
                        BinaryWriter w1 = new BinaryWriter(s1);
                        IEnumerator aE = aList.GetEnumerator();
                        w1.Write(ant);
                        aE.Reset();
                        while (aE.MoveNext())
                        {
                            s = (string)aE.Current;
                            w1.Write(s);
                        }
                        w1.Close();
                        s1.Close();
                        return;
                    }
        
        public void WriteProject(Project project, string path)
		{
            WritePDALicenseInfo(path);
            base.WriteProject(project, path);
		}

        public void WriteUserdefinedSecuringClasses(ArrayList securingClasses, string path)
		{
            string filename = Path.Combine(path, "userclasses.td");
            File.Delete(filename);

            SecuringClass b = null;
            IEnumerator aE = securingClasses.GetEnumerator();
			aE.Reset();
            if (aE.MoveNext())
            {
                FileStream f = new FileStream(filename, FileMode.Append);
                BinaryWriter w = new BinaryWriter(f);
                aE.Reset();
                while (aE.MoveNext())
                {
                    b = (SecuringClass)aE.Current;
                    w.Write(b.Name);
                    w.Write(b.Qmin);
                    w.Write(b.Qmax);
                    w.Write(b.Action);
                    w.Write(b.HatchNo);
                }
                w.Close();
                f.Close();
            }
		}

		public void WriteBolts(ArrayList bolts, string filename)
		{
			File.Delete(filename);
            base.WriteUsedBolts(bolts, filename);
		}

		public void WriteGeometry(TunnelGeometryListForTunnels tunnelGeometryListTunnels, string path)
		{
			if (tunnelGeometryListTunnels.First == null) return;
			if (tunnelGeometryListTunnels.First.ProjectID == null) return;
			if (File.Exists(Path.Combine(path, "geometry.td")))
				File.Delete(Path.Combine(path, "geometry.td"));

            base.WriteGeometry(tunnelGeometryListTunnels, path);
		}

        #region Read/write manager license
        private void WritePDALicenseInfo(string path)
		{
            if (Directory.Exists(path) == false)
                Directory.CreateDirectory(path);

            string filename = Path.Combine(path, "td.td");

			string[] lic = ReadLicenseInfo();

			FileStream s1 = new FileStream(filename, FileMode.Create);
			BinaryWriter w1 = new BinaryWriter(s1);

			string s = lic[0] + ":" + "0" + ":";
			byte[] tmp = kod.RC4(s, passord, enc);
			w1.Write(tmp);
			w1.Close();
			s1.Close();
        }
        public TunnDoc.Project ReadProject(string path)
        {
            string path1 = path;
            TunnDoc.Project project = base.ReadProjectFile(Path.Combine(path,"m.td"));            
            path = RemoveProjectDirectoryFromPath(path);
            project = base.ReadProject(project, path);
            path1 = Path.Combine(path1,"geometry.td");

            ReadGeometry(project, path1);
            return project;
        }
        private void ReadGeometry(Project project, string filename)
        {
            TunnelGeometryListForTunnels geometryListTunnels = new TunnelGeometryListForTunnels();
            if (File.Exists(filename))
            {
                string projId="";
                long pos;
                long len;
                long nLen;
                long n;
                string tunnelId;

                FileStream f = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryReader b = new BinaryReader(f);
                pos = f.Position;
                len = f.Length;
                while (pos < len)
                {
                    TunnelGeometryList geometryList = new TunnelGeometryList();
                    projId = b.ReadString();
                    tunnelId = b.ReadString();
                    geometryList.ProjectID = projId;
                    geometryList.TunnelID = tunnelId;
                    nLen = b.ReadInt64();
                    for (n = 0; n < nLen; n++)
                    {
                        TunnelGeometry geometry = new TunnelGeometry();
                        if (project.FileVersion < 3)
                        {
                            long ltmp = b.ReadInt64();
                            geometry.ChainageNo = Convert.ToDouble(ltmp);
                        }
                        else
                        {
                            geometry.ChainageNo = b.ReadDouble();
                        }
                        geometry.isChematic = b.ReadBoolean();

                        geometry.VederlagHeight = b.ReadDouble();
                        geometry.PointsCL.X = b.ReadDouble();
                        geometry.PointsCL.Y = b.ReadDouble();
                        geometry.PointsCL.LocalX = b.ReadDouble();
                        geometry.PointsCL.LocalY = b.ReadDouble();
                        geometry.VLLeft.X = b.ReadDouble();
                        geometry.VLLeft.Y = b.ReadDouble();
                        geometry.VLLeft.LocalX = b.ReadDouble();
                        geometry.VLLeft.LocalY = b.ReadDouble();
                        geometry.VLRight.X = b.ReadDouble();
                        geometry.VLRight.Y = b.ReadDouble();
                        geometry.VLRight.LocalX = b.ReadDouble();
                        geometry.VLRight.LocalY = b.ReadDouble();
                        geometry.BLLeft.X = b.ReadDouble();
                        geometry.BLLeft.Y = b.ReadDouble();
                        geometry.BLLeft.LocalX = b.ReadDouble();
                        geometry.BLLeft.LocalY = b.ReadDouble();
                        geometry.BLRight.X = b.ReadDouble();
                        geometry.BLRight.Y = b.ReadDouble();
                        geometry.BLRight.LocalX = b.ReadDouble();
                        geometry.BLRight.LocalY = b.ReadDouble();
                        geometryList.InsertTunnelGeometry(geometry);
                    }
                    geometryListTunnels.InsertTunnelGeometry(geometryList);
                    pos = f.Position;
                }
                b.Close();
                f.Close();
            }
            Tunnel t2 = project.tunnelList.firstTunnel;
            while (t2 != null)
            {
                t2.tunnelGeometryList = geometryListTunnels.FindGeometry(t2.TunnelId);
                if (t2.tunnelGeometryList.First.isChematic)
                {
                    t2.tunnelGeometryList.ProjectID = project.ProjectId;
                    t2.tunnelGeometryList.TunnelID = t2.TunnelNumber;
                    t2.tunnelGeometryList.First.VederlagHeight = t2.LeftWallLength;
                    t2.tunnelGeometryList.First.PointsCL.Y = 0;
                    t2.tunnelGeometryList.First.PointsCL.X = 0;
                    t2.tunnelGeometryList.First.VLLeft.Y = 0;
                    t2.tunnelGeometryList.First.VLLeft.X = -t2.RoofWidth / 2;
                    t2.tunnelGeometryList.First.BLLeft.Y = 0;
                    t2.tunnelGeometryList.First.BLLeft.X = t2.tunnelGeometryList.First.VLLeft.X - t2.LeftWallLength;
                    t2.tunnelGeometryList.First.VLRight.Y = 0;
                    t2.tunnelGeometryList.First.VLRight.X = t2.RoofWidth / 2;
                    t2.tunnelGeometryList.First.BLRight.Y = 0;
                    t2.tunnelGeometryList.First.BLRight.X = t2.tunnelGeometryList.First.VLRight.X + t2.LeftWallLength;
                }
                t2.tunnelGeometryList.First.CalculateLocalCoordinates();
                t2 = t2.nextTunnel;
            }
        }
        public void ReadUserdefinedSecuringClasses(ArrayList userdefinedSecuringClasses, string path)
		{
			SecuringClass b = null;
			string s = "";
            string a = "";
			double d = 0;
            double e = 0;
			int f = 0;
			long pos = 0;
			long len = 0;

            string filename = Path.Combine(path, "userclasses.td");
            
			if (File.Exists(filename))
			{
                FileStream f1 = new FileStream(filename, FileMode.Open, FileAccess.Read);
				BinaryReader r = new BinaryReader(f1);

                pos = f1.Position;
                len = f1.Length;

                while (pos < len)
                {
                    s = r.ReadString();
                    d = r.ReadDouble();
                    e = r.ReadDouble();
                    a = r.ReadString();
                    f = r.ReadInt32();
                    b = new SecuringClass(s, d, e, a, f);
                    userdefinedSecuringClasses.Add(b);
                    pos = f1.Position;
                }

                r.Close();
                f1.Close();
			}
		}

        private void ReadPDALicenseInfo(string path)
        {
        }
        private string[] ReadLicenseInfo()
        {
            string s4;
            string filename = Path.Combine(licensePath, "tunndoc.lis");
            FileStream s1 = new FileStream(filename, FileMode.Open);
            BinaryReader r1 = new BinaryReader(s1);
            int l = Convert.ToInt32(s1.Length);
            byte[] arrb = r1.ReadBytes(l);
            if (arrb.Length > 58)
            {
                l = l - 58;
                byte[] arrb1 = new byte[l];
                for (int i = 0; i < l; i++)
                    arrb1[i] = arrb[i + 58];
                kod.RC4(arrb1, passord, enc);
            }

            string s = kod.RC4(arrb, passord, enc);
            r1.Close();
            s1.Close();
            s4 = s;
            char[] ch1 = new char[1] { ':' };
            string[] arrs = s4.Split(ch1);
            return arrs;
        }

        public string Address4Registering(string path)
        {
            long pos = 0;
            long len = 0;
            string s = "";
            string filename = Path.Combine(path, "tda.td");
            if (!File.Exists(filename)) return s;

            FileStream f1 = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(f1);
            pos = f1.Position;
            len = f1.Length;
            while (pos < len)
            {
                s = r.ReadString();
                pos = f1.Position;
            }
            r.Close();
            f1.Close();
            return s;
        }
        public void WriteAddress4Registrering(string path, string addr)
        {
            string filename = Path.Combine(path, "tda.td");
            FileStream F = new FileStream(filename, FileMode.Create, FileAccess.Write);
            BinaryWriter W = new BinaryWriter(F);
            W.Write(addr);
            W.Close();
            F.Close();
        }
        #endregion

        #region Securing method management
        private new void ReadSecuring(SecuringTunnel securingTunnel,string path)
        {
        }
        public new void WriteSecuring(SecuringTunnel securingTunnel, string path)
        {
        }
        #endregion
	}
}
