/*
 * Builds a sample project shared with the export tests and checks that the geology program's
 * FileIO writes it and reads it back intact. SampleProject creates tunnels T1 and T2, each with
 * two measured profiles, T2 twice as wide as T1. It then adds two chainages and two drawn segments
 * to the first tunnel. Geometry goes into a separate list that WriteGeometry stores after
 * WriteProject. The round-trip test compares geometry, chainage details and segment strike. It
 * then checks that a schematic tunnel takes its wall feet from a changed roof width in both the
 * geology reader and the manager reader.
 */
using System.IO;
using TunnDoc;
using Xunit;
using GeologyFileIO = TunnDocGeology.FileIO;
using GeologySegment = TunnDocGeology.Segment;

namespace TunnDoc.Tests
{
    public class GeologyFileIOTests
    {
        /// <summary>A measured tunnel with two profiles, a chainage with Q values, photo, strike,
        /// observation and a joint, as the field program holds it.</summary>
        internal static Project SampleProject(out TunnelGeometryListForTunnels geometries)
        {
            Project project = new Project("P1", "Fjellet", "Bergen", 1, 3);
            geometries = new TunnelGeometryListForTunnels();
            foreach (string number in new[] { "T1", "T2" })
            {
                Tunnel tunnel = new Tunnel(number, "P1", 5, 5, 8, 7, 0, 200, 3);
                tunnel.Description = "";
                tunnel.tunnelGeometryList.ProjectID = "P1";
                tunnel.tunnelGeometryList.TunnelID = number;
                // The width factor makes T1's outer profile points ±7 and T2's ±14, which the read
                // test checks.
                double width = number == "T1" ? 1 : 2;
                foreach (double chainage in new[] { 0d, 200d })
                {
                    TunnelGeometry profile = new TunnelGeometry();
                    // The profiles are measured, not schematic, so stored coordinates are kept as
                    // written.
                    profile.isChematic = false;
                    profile.ChainageNo = chainage;
                    profile.BLLeft.X = -7 * width; profile.VLLeft.X = -4 * width;
                    profile.VLRight.X = 4 * width; profile.BLRight.X = 7 * width;
                    profile.CalculateLocalCoordinates();
                    tunnel.tunnelGeometryList.InsertTunnelGeometry(profile);
                }
                // Each tunnel's geometry list is also added to the shared list that WriteGeometry
                // writes.
                geometries.InsertTunnelGeometry(tunnel.tunnelGeometryList);
                project.tunnelList.insertTunnel(tunnel);
            }

            Tunnel first = project.tunnelList.firstTunnel;
            // This chainage runs from 10 to 20. Its parameters 90, 9, 3, 1, 1 and 2.5 give Q = 10
            // × 3 × 0.4 = 12.
            Chainage mapped = new Chainage(90, 9, 3, 1, 1, 2.5, "geolog", 10, 20, false, -1, -1, -1, -1, -1, -1, -1, -1, -1);
            mapped.RockType = "Gneis";
            mapped.Comment = "Dryppvann";
            mapped.InsertPhoto(new Photo("IMG_0001.jpg"));
            mapped.Strikes.Add(new StrikeDip(15, 2, 45, 60, 0, 0));
            Observation observation = new Observation(80, 6, 2, 1, 1, 1, "geolog", -3, 3, 12, 14, "Left", -1, -1, -1, -1, -1, -1, -1, -1, -1);
            observation.Drawing = new Drawing();
            mapped.insertObservation(observation);
            first.chainageList.InsertChainage(mapped);
            // This chainage runs from 80 to 130, past the 100 m end of the export windows, so
            // exports must clip it.
            Chainage wide = new Chainage(50, 6, 1, 2, 1, 1, "geolog", 80, 130, false, -1, -1, -1, -1, -1, -1, -1, -1, -1);
            wide.RockType = "Granitt";
            first.chainageList.InsertChainage(wide);

            // This is the same three-point joint for which ModelRuleTests expects strike "53". The
            // fault zone below lies at chainage 150–170.
            first.Drawing.Segments.Add(DrawnSegment("Joint", 2, 1, 70, 12, 18, new[] { -4d, 12d }, new[] { 0d, 15d }, new[] { 4d, 18d }));
            first.Drawing.Segments.Add(DrawnSegment("Fault zone", 9, 2, 80, 150, 170, new[] { -6d, 150d }, new[] { 6d, 170d }));
            return project;
        }

        /// <summary>A segment as the mapping window draws it, through (width position, chainage) points.</summary>
        static GeologySegment DrawnSegment(string type, int thickness, int number, double dip, int from, int to, params double[][] points)
        {
            GeologySegment segment = new GeologySegment { Type = type, Thickness = thickness, SegmentNo = number, Dip = dip };
            foreach (double[] xy in points)
            {
                segment.Points.Add(new SegmentPoint { X = xy[0], Y = xy[1] });
                // Each point gets a zero-filled coordinate entry, so Coordinate stays as long as
                // Points.
                segment.Coordinate.Add(new double[3]);
            }
            segment.FromChainage = from;
            segment.ToChainage = to;
            // The strike is calculated from the last point before the segment is saved. The
            // round-trip test compares the read-back Strike with this object's.
            segment.CalculateStrike((SegmentPoint)segment.Points[points.Length - 1], null);
            return segment;
        }

        [Fact]
        public void WrittenProjectReadsBackWithBothTunnelsGeometry()
        {
            string workdir = TestFolder.Create();
            string projectdir = Path.Combine(workdir, "P1");
            TunnelGeometryListForTunnels geometries;
            Project project = SampleProject(out geometries);
            GeologyFileIO io = new GeologyFileIO();
            io.WriteProject(project, projectdir);
            io.WriteGeometry(geometries, projectdir);

            // ReadProjectFile parses m.td, and ReadProject resolves it against the parent folder.
            Project read = io.ReadProject(io.ReadProjectFile(Path.Combine(projectdir, "m.td")), workdir);

            // The geology reader finds tunnels by the project-prefixed ID "P1-T1".
            Tunnel t1 = read.tunnelList.findTunnel("P1-T1");
            Tunnel t2 = read.tunnelList.findTunnel("P1-T2");
            Assert.Equal(7, t1.tunnelGeometryList.First.BLRight.X);
            Assert.Equal(14, t2.tunnelGeometryList.First.BLRight.X);
            Assert.Equal(2, t2.tunnelGeometryList.Amount);
            Assert.False(t2.tunnelGeometryList.First.isChematic);

            // The mapped 10–20 chainage is looked up by its end, 20.
            Chainage chainage = t1.chainageList.findChainage(20);
            Assert.Equal(12, chainage.Q, 6);
            Assert.Equal("Gneis", chainage.RockType);
            Assert.Equal("Dryppvann", chainage.Comment);
            Assert.NotNull(chainage.findPhoto("IMG_0001.jpg"));
            Assert.Equal(45, ((StrikeDip)chainage.Strikes[0]).Strike);
            Assert.Equal("Left", chainage.firstObservation.Position);

            GeologySegment joint = (GeologySegment)t1.Drawing.Segments[0];
            Assert.Equal(3, joint.Points.Count);
            Assert.Equal(70, joint.Dip);
            Assert.Equal(((GeologySegment)project.tunnelList.firstTunnel.Drawing.Segments[0]).Strike, joint.Strike);

            // A schematic tunnel whose roof is widened after its profile was stored gets its wall
            // feet from the new roof, in both programs.
            Tunnel widened = project.tunnelList.findTunnel("P1-T2");
            widened.tunnelGeometryList.First.isChematic = true;
            // geometry.td is deleted before the schematic flag is written again.
            File.Delete(Path.Combine(projectdir, "geometry.td"));
            io.WriteGeometry(geometries, projectdir);
            // The roof width is changed after the geometry was stored, so the stored ±14 wall feet
            // become stale.
            widened.RoofWidth = 10;
            io.WriteProject(project, projectdir);
            foreach (Tunnel schematic in new[] { io.ReadProject(io.ReadProjectFile(Path.Combine(projectdir, "m.td")), workdir).tunnelList.findTunnel("P1-T2"),
                new TunnDoc_Manager.FileIO().ReadProject(projectdir).tunnelList.findTunnelNumber("T2") })
            {
                // Both readers must give ±10 from the new roof width instead of the stored ±14.
                Assert.Equal(-10, schematic.tunnelGeometryList.First.BLLeft.X);
                Assert.Equal(10, schematic.tunnelGeometryList.First.BLRight.X);
            }
        }
    }
}
