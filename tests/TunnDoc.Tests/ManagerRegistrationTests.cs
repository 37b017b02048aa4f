/*
 * Checks the manager's export registration against the loopback server that ManagerFixture starts.
 * The first test sends the register, unregister and list queries the manager would send and feeds
 * the answers through its status methods, which leaves export and registration switched off. The
 * second test gives the parsing methods fixed answer strings: status codes, registration lists,
 * who unregistered, and counts. It also covers answers that are errors or empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TunnDoc.Tests.WinForms;
using Main = TunnDoc_Manager.Main;

namespace TunnDoc.Tests
{
    [Collection("Manager")]
    public class ManagerRegistrationTests
    {
        readonly ManagerFixture fixture;

        public ManagerRegistrationTests(ManagerFixture fixture)
        {
            this.fixture = fixture;
        }

        string Ask(Main main, string query)
        {
            // Sends the query to the address the manager built from tda.td and returns the reply
            // text, which the tests pass to the manager's parsing methods.
            return new RingHjem.RingHjem().ConnectAndSend(Get<string>(main, "addr"), query);
        }

        [Fact]
        public void RegisteringAndUnregisteringAreRefusedAndExportStaysOff()
        {
            Main main = new Main();
            // The address comes from the tda.td the fixture wrote. With no licence file the
            // manager runs as the test version, with registration disabled.
            Assert.Equal("http://" + fixture.Address + "/td/rh.asp", Get<string>(main, "addr"));
            Assert.True(Get<bool>(main, "testlisens"));
            Assert.False(Get<ToolStripMenuItem>(main, "menuRegistration").Enabled);

            // What RegisterExport does once the licence number is read from the licence.
            string volnr = new serienummerdisk.diskserienummer().GetVolumInfo(ManagerFixture.ProgramFolder);
            // The volume serial of the program folder identifies this machine in the query.
            string status = Ask(main, "?rex=ja&dag=20261213&knr=1001&snr=" + volnr + "&dom=d&cmp=c");
            Assert.True((bool)Call(main, "StatusCheck", status));
            Assert.Equal(-5, Call(main, "CheckRegistrationStatus", status));
            // The refused status is recorded and export disabled, after which reading the recorded
            // state reports no registration and the DXF button stays off.
            Call(main, "TunnDocdat", -5);
            Call(main, "EnableExport", false);
            Assert.False((bool)Call(main, "ReadTunnDocdat"));
            Assert.False(Get<bool>(main, "regOK"));
            Assert.False(Get<Button>(main, "cmdCreateDXF").Enabled);

            // What UnRegisterExport and GetRegistrations do after reading the licence.
            Assert.Equal(-5, Call(main, "CheckRegistrationStatus", Ask(main, "?rex=nei&knr=1001&snr=" + volnr)));
            string[] registrations = (string[])Call(main, "GetRegistrationList", Ask(main, "?rex=hvem&knr=1001"));
            Assert.Empty(registrations);
            using (Dialogs dialogs = new Dialogs("OK"))
                new TunnDoc_Manager.DisableOtherRegistration(registrations, main).ShowDialog();
            // With an empty registration list the dialog closes with no choice, leaving selection
            // at −1.
            Assert.Equal(-1, main.selection);
            // Removes tunndoc.dat so later tests in the collection start without a recorded
            // status.
            File.Delete(Path.Combine(ManagerFixture.ProgramFolder, "tunndoc.dat"));
        }

        [Fact]
        public void RegistrationAnswersAreParsed()
        {
            Main main = new Main();
            // The code after "lis:" decides the status: "rhs" maps to −3 and "prs" to −5.
            Assert.Equal(-3, Call(main, "CheckRegistrationStatus", "IXVINEX TunnDoc<br>lis: 4F2A-rhs<br>"));
            Assert.Equal(-5, Call(main, "CheckRegistrationStatus", "IXVINEX TunnDoc<br>lis: 4F2A-prs<br>"));
            Assert.False((bool)Call(main, "StatusCheck", "Unable to connect to the remote server"));
            Assert.False((bool)Call(main, "StatusCheck", "IXVINEX TunnDoc"));
            // Lines after "who:" are split on the break tags, one registration per entry.
            Assert.Equal(new[] { "4F2A;PC1;DOM;2026-12-01", "77B0;PC2;DOM;2026-12-02" },
                (string[])Call(main, "GetRegistrationList", "IXVINEX TunnDoc<br>who: 4F2A;PC1;DOM;2026-12-01<br>77B0;PC2;DOM;2026-12-02<br>"));
            Assert.Equal(new[] { "ola", "PC1", "DOM", "2026-12-01" },
                (string[])Call(main, "GetUnregisteredBy", "IXVINEX TunnDoc<br>lis: x<br>by:ola<br>PC1<br>DOM<br>2026-12-01"));
            Assert.Equal(3, Call(main, "GetNoOfRegistrations", "IXVINEX TunnDoc<br>ant: 3<br>"));
            // Port 1 is unreachable, so the reply is an error text that StatusCheck refuses; an
            // empty query to the running server returns an empty string.
            string unreachable = new RingHjem.RingHjem().ConnectAndSend("http://127.0.0.1:1/td/rh.asp", "?kontr=1");
            Assert.NotEqual("", unreachable);
            Assert.False((bool)Call(main, "StatusCheck", unreachable));
            Assert.Equal("", new RingHjem.RingHjem().ConnectAndSend(Get<string>(main, "addr"), ""));
        }
    }
}
