/*
 * Writes a securing model with FileIO into a project folder and reads it back into a new
 * SecuringTunnel, so the test can check that project bolts, securing classes and supplementary
 * spot bolts come back intact. The list of available bolts is not part of the saved model and
 * comes from a semicolon-separated file in the folder above the project folder.
 */
using System.Collections;
using System.IO;
using TunnDocSecuring;
using TunnDocSecuringMethods;
using Xunit;

namespace TunnDoc.Tests
{
    public class SecuringFileIOTests
    {
        [Fact]
        public void SecuringModelIsWrittenAndReadBack()
        {
            string workdir = TestFolder.Create();
            string projectdir = Path.Combine(workdir, "P1");
            Directory.CreateDirectory(projectdir);
            // The header line starts with '#'. CT20 has a length of 3, and K25 has no length
            // field.
            File.WriteAllLines(Path.Combine(workdir, "bolt.txt"), new[] { "#name;description;type;length", "CT20;Combi bolt;2;3", "K25;Kamstål;1" });

            SecuringTunnel saved = new SecuringTunnel();
            Bolt used = new Bolt("CT20", "Combi bolt", 2);
            saved.ProjectBolts.Add(used);
            saved.SecuringClasses.AddTunnelSecuringClass(new TunnelSecuringClass("B", 1, 4, 0, 50, "Spot bolts", 2, false, 2.5));
            // The second class starts at chainage 50, where the first class ends.
            saved.SecuringClasses.AddTunnelSecuringClass(new TunnelSecuringClass("C", 0.1, 1, 50, 80, "Shotcrete", 3, false, 0.4));
            Bolt spot = new Bolt("K25", "Kamstål", 1);
            spot.Chainage = 42;
            spot.Offset = -2.5;
            saved.SupplementarySecuringMethods.UsedBolt.Add(spot);

            FileIO io = new FileIO();
            io.WriteSecuring(saved, projectdir);
            SecuringTunnel read = new SecuringTunnel();
            io.ReadSecuring(read, projectdir);

            Assert.Equal(new[] { "CT20", "K25" }, Names(read.AvailableBolts));
            // Only CT20 is given a length in the file, and that length is 3.
            Assert.Equal(3, ((Bolt)read.AvailableBolts[0]).Length);
            Assert.Equal(new[] { "CT20" }, Names(read.ProjectBolts));
            Assert.Equal(2, ((Bolt)read.ProjectBolts[0]).BoltTypeCode);
            Assert.Equal(2, read.SecuringClasses.Amount);
            TunnelSecuringClass second = read.SecuringClasses.Last;
            Assert.Equal("C", second.Name);
            Assert.Equal(50, second.FromChainage);
            Assert.Equal(0.4, second.Q);
            // The classes read back are linked, so the second one points to the first.
            Assert.Same(read.SecuringClasses.First, second.Previous);
            Bolt readSpot = (Bolt)read.SupplementarySecuringMethods.UsedBolt[0];
            Assert.Equal(42, readSpot.Chainage);
            Assert.Equal(-2.5, readSpot.Offset);
            Assert.False(read.SupplementarySecuringMethods.IsEmpty);
        }

        /// <summary>
        /// Casts each entry to Bolt and returns the names in list order.
        /// </summary>
        static string[] Names(ArrayList bolts)
        {
            string[] names = new string[bolts.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = ((Bolt)bolts[i]).Name;
            return names;
        }
    }
}
