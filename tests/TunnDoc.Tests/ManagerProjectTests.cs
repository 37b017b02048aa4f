/*
 * Exercises the manager's main window: it builds a project with tunnels and securing classes,
 * saves it and reopens it, then edits securing classes, bolts and concrete. A licence check blocks
 * the normal save, so SavedProject lets the first stage fail and then calls the file writers that
 * follow it directly. Open answers the file dialog with the td.td path that SavedProject returns.
 * The tests compare the reloaded project, class list, tunnel combo box and bolt lists against what
 * was written.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TunnDoc;
using TunnDocSecuringMethods;
using Xunit;
using static TunnDoc.Tests.WinForms;
using FileIO = TunnDoc_Manager.FileIO;
using Main = TunnDoc_Manager.Main;

namespace TunnDoc.Tests
{
    [Collection("Manager")]
    public class ManagerProjectTests
    {
        /// <summary>Types a securing class into the next row of the classes grid.</summary>
        static void TypeClass(Main main, string name, double qmin, double qmax, string action)
        {
            // The last row is the grid's empty entry row, so typing into its four columns (name,
            // Qmin, Qmax, action) adds one class.
            DataGridView grid = Get<DataGridView>(main, "dgwSecuringClasses");
            int row = grid.Rows.Count - 1;
            object[] values = { name, qmin, qmax, action };
            for (int column = 0; column < 4; column++)
                ManagerTunnelTests.Type(grid, column, row, values[column]);
        }

        /// <summary>The saving that follows the licence stamp in SaveProject.</summary>
        static void SaveBehindTheLicence(Main main, string projectPath)
        {
            FileIO fileIO = Get<FileIO>(main, "fileIO");
            ((TunnDocSecuring.FileIO)fileIO).WriteProject(Get<Project>(main, "project"), projectPath);
            fileIO.WriteGeometry(Get<TunnelGeometryListForTunnels>(main, "tunnelGeometryListTunnels"), projectPath);
            fileIO.WriteUserdefinedSecuringClasses(Get<ArrayList>(main, "projectSecuringClasses"), projectPath);
            fileIO.WriteBolts(Get<ArrayList>(main, "projectBolts"), Path.Combine(projectPath, "projectbolts.td"));
            fileIO.WriteBolts(Get<ArrayList>(main, "availableBolts"), Path.Combine(projectPath, "availablebolts.td"));
        }

        /// <summary>A project P1 with tunnels T1 and T2 and two securing classes, saved as far as
        /// saving goes without a licence, then behind it; returns its td.td.</summary>
        static string SavedProject()
        {
            string projectPath = Path.Combine(TestFolder.Create(), "P1");
            Directory.CreateDirectory(projectPath);
            string stamp = Path.Combine(projectPath, "td.td");
            using (new Dialogs(stamp))
            {
                Main main = new Main();
                main.Show();
                Click(main, "menuProjectNew_Click");
                Get<TabControl>(main, "tabProjectManagement").SelectedIndex = 1;
                // Switching tabs with the new project P1 fails with FileNotFoundException because
                // there is no licence file, yet the project has already been given its ID. No m.td
                // is written at that point.
                Assert.Throws<FileNotFoundException>(() => Click(main, "tabProjectManagement_Click"));
                Assert.Equal("P1", Get<Project>(main, "project").ProjectId);
                Assert.False(File.Exists(Path.Combine(projectPath, "m.td")));

                Click(main, "cmdNew_Click");
                ManagerTunnelTests.CreateMeasuredTunnel(main, "T1");
                Click(main, "cmdNew_Click");
                ManagerTunnelTests.CreateMeasuredTunnel(main, "T2");
                // T2's first geometry point is moved to −9 so that the reloaded tunnels can be
                // told apart; T1 keeps the −7 asserted after reopening.
                Get<Tunnel>(main, "currentTunnel").tunnelGeometryList.First.BLLeft.X = -9;
                TypeClass(main, "A", 10, 100, "None");
                TypeClass(main, "B", 1, 10, "Spot bolts");
                SaveBehindTheLicence(main, projectPath);
                SaveBehindTheLicence(main, projectPath);
                main.Close();
            }
            // The stamp that saving writes from the licence; Open only needs the file to pick.
            File.WriteAllText(stamp, "");
            return stamp;
        }

        static Main Open(string stamp)
        {
            Main main = new Main();
            main.Show();
            // The path answers the open dialog that menuProjectOpen_Click shows.
            using (new Dialogs(stamp))
                Click(main, "menuProjectOpen_Click");
            return main;
        }

        [Fact]
        public void OpenReadsWhatWasSavedWithBothTunnelsGeometry()
        {
            Main main = Open(SavedProject());
            Project project = Get<Project>(main, "project");
            Assert.Equal("P1", project.ProjectId);
            Tunnel t1 = project.tunnelList.findTunnelNumber("T1"), t2 = project.tunnelList.findTunnelNumber("T2");
            Assert.Equal(2, t1.tunnelGeometryList.Amount);
            Assert.Equal(-7, t1.tunnelGeometryList.First.BLLeft.X);
            Assert.Equal(-9, t2.tunnelGeometryList.First.BLLeft.X);
            Assert.Equal(new[] { "A", "B" }, Get<ArrayList>(main, "projectSecuringClasses").Cast<SecuringClass>().Select(c => c.Name));
            Assert.Equal(new[] { "T1", "T2" }, Get<ComboBox>(main, "cmbTunnel").Items.Cast<string>());
            Assert.Equal(6, Get<ArrayList>(main, "availableBolts").Count);
            main.Close();
        }

        [Fact]
        public void OpenAfterOpenShowsOnlyTheSecondProjectsClasses()
        {
            string first = SavedProject(), second = SavedProject();
            // Overwrites only the second project's classes with C, so what is shown after the last
            // Open tells whether classes from the first project are carried over.
            new FileIO().WriteUserdefinedSecuringClasses(new ArrayList { new SecuringClass("C", 0.1, 1, "Bolts", 3) }, Path.GetDirectoryName(second));
            Main main = new Main();
            main.Show();
            // Cancelling the first Open leaves the manager without a project.
            foreach (string answer in new[] { "Cancel", first, second })
                using (new Dialogs(answer))
                    Click(main, "menuProjectOpen_Click");
            Assert.Equal(new[] { "C" }, Get<ArrayList>(main, "projectSecuringClasses").Cast<SecuringClass>().Select(c => c.Name));
            main.Close();
        }

        [Fact]
        public void SecuringClassesAreTypedDrawnWithTheirHatchAndDeleted()
        {
            using (Dialogs dialogs = new Dialogs("Yes"))
            {
                Main main = new Main();
                main.Show();
                Click(main, "menuProjectNew_Click");
                TypeClass(main, "A", 10, 100, "None");
                TypeClass(main, "B", 1, 10, "Spot bolts");
                ArrayList classes = Get<ArrayList>(main, "projectSecuringClasses");
                // Hatch numbers are handed out in entry order, starting at 1.
                Assert.Equal(new[] { 1, 2 }, classes.Cast<SecuringClass>().Select(c => c.HatchNo));
                // The panel paint is checked only by counting drawn pixels, enough to show the
                // hatch patterns were drawn.
                Assert.True(PaintedPixels(main, "drawPanelSecuringClasses_Paint", Get<Panel>(main, "drawPanelSecuringClasses")) > 50);

                DataGridView grid = Get<DataGridView>(main, "dgwSecuringClasses");
                // Editing Qmax in row 1 changes the SecuringClass object B in the list itself.
                ManagerTunnelTests.Type(grid, 2, 1, 20d);
                Assert.Equal(20, ((SecuringClass)classes[1]).Qmax);

                grid.CurrentCell = grid[0, 0];
                // The class under the current cell, A, is deleted after the "Yes" answer to the
                // confirmation.
                Click(main, "contextMenuSecuringClassesDeleteClass_Click");
                Assert.Equal("Confirmation needed: Delete securing class A?", dialogs.Seen.Single());
                Assert.Equal("B", ((SecuringClass)classes.Cast<SecuringClass>().Single()).Name);
                main.Close();
            }
        }

        [Fact]
        public void BoltsAndConcreteAreUsedReleasedAndDefined()
        {
            Main main = Open(SavedProject());
            Get<TabControl>(main, "tabProjectManagement").SelectedIndex = 3;
            Get<TabControl>(main, "tabSecuringDefine").SelectedIndex = 1;
            ListView available = Get<ListView>(main, "listAvailable"), inUse = Get<ListView>(main, "listInUse");
            Get<RadioButton>(main, "rbtnBolt").Checked = true;
            Click(main, "rbtnBolt_Click");
            Assert.Equal(6, available.Items.Count);

            available.Items[1].Selected = true;
            Click(main, "btnUse_Click");
            // Using item 1 moves CT20-4 from the six available bolts into use; releasing it puts
            // it back at the end of the available list, not at its old place.
            Assert.Equal(new[] { "CT20-4" }, inUse.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(5, available.Items.Count);
            inUse.Items[0].Selected = true;
            Click(main, "btnNotUse_Click");
            Assert.Empty(inUse.Items);
            Assert.Equal("CT20-4", available.Items[5].Text);

            Click(main, "btnDefineNew_Click");
            Get<TextBox>(main, "txtSecuringEquipmentName").Text = "SN32";
            Get<TextBox>(main, "txtSecuringEquipmentDescription").Text = "Swellex";
            Get<TextBox>(main, "txtSecuringEquipmentV1").Text = "6";
            Get<ComboBox>(main, "cmbSequringEcuipmentV2").SelectedIndex = 3;
            Click(main, "btnAddNewSecuringEquipment_Click");
            // The new bolt is appended as the seventh available bolt, with its length taken from
            // V1 and a suffix chosen by the V2 selection added to its description.
            Bolt defined = (Bolt)Get<ArrayList>(main, "availableBolts")[6];
            Assert.Equal("Swellex (s)", defined.Description);
            Assert.Equal(6, defined.Length);

            Get<RadioButton>(main, "rbtnConcrete").Checked = true;
            Click(main, "rbtnConcrete_Click");
            Click(main, "btnDefineNew_Click");
            Get<TextBox>(main, "txtSecuringEquipmentName").Text = "Sp80";
            Get<TextBox>(main, "txtSecuringEquipmentDescription").Text = "Shotcrete 80 mm";
            Get<ComboBox>(main, "cmbSequringEcuipmentV2").SelectedIndex = 2;
            Click(main, "btnAddNewSecuringEquipment_Click");
            available.Items[0].Selected = true;
            Click(main, "btnUse_Click");
            // The concrete defined last is item 0 in the concrete view, and its in-use description
            // carries the suffix for V2 index 2.
            Assert.Equal("Shotcrete 80 mm (fr)", inUse.Items[0].SubItems[1].Text);
            main.Close();
        }
    }
}
