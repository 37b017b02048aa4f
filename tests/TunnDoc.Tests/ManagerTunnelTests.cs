/*
 * Drives the project manager form through its tunnel tab as a user would: each test opens a new
 * project, answers its modal dialogs from a queue, types tunnel geometry into the grid and then
 * calls the form's click and paint handlers. Typed profiles become the current tunnel's geometry
 * list, which the tests read back to check chainages, turned signs, drawing, sorting, deletion and
 * JPG export. Each test must close or exit its form before its Dialogs is disposed, so that no
 * dialog is left without an answer.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TunnDoc;
using Xunit;
using static TunnDoc.Tests.WinForms;
using Main = TunnDoc_Manager.Main;

namespace TunnDoc.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so the forms and dialog timers of
    /// different tests never run at the same time.
    /// </summary>
    [Collection("Manager")]
    public class ManagerTunnelTests
    {
        /// <summary>Types a value into a cell of the geometry grid as a user does.</summary>
        internal static void Type(DataGridView grid, int column, int row, object value)
        {
            // On the grid's empty new row the cell can't hold a value, so a real row is added
            // first; it takes that index and the new row moves below it.
            if (row == grid.Rows.Count - 1 && grid.AllowUserToAddRows)
                grid.Rows.Add();
            // The cell is made current before its value is set, so any handler that reads the
            // current cell sees this one.
            grid.CurrentCell = grid[column, row];
            grid[column, row].Value = value;
        }

        /// <summary>Types text into a cell of the geometry grid through its editing control, as
        /// the keyboard does; moving to another cell ends the edit.</summary>
        static void Key(DataGridView grid, int column, int row, string text)
        {
            grid.CurrentCell = grid[column, row];
            // Beginning the edit with all text selected lets the new text replace whatever the
            // cell held.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
        }

        /// <summary>File > New project, then the Tunnels tab, cancelling where it asks to save.</summary>
        internal static Main NewProjectOnTunnelsTab(Dialogs dialogs)
        {
            Main main = new Main();
            main.Show();
            // The first dialog asks for a project location and is answered from the queue, which
            // in these tests is Cancel.
            Click(main, "menuProjectNew_Click");
            Get<TextBox>(main, "txtProjectName").Text = "Fjellet";
            Get<TextBox>(main, "txtProjectLocation").Text = "Bergen";
            // Index 1 is the Tunnels tab; setting it does not raise the click, so the handler is
            // called next.
            Get<TabControl>(main, "tabProjectManagement").SelectedIndex = 1;
            Click(main, "tabProjectManagement_Click");
            return main;
        }

        /// <summary>Two profiles typed into the grid, positive left values among them, then Create.</summary>
        internal static Tunnel CreateMeasuredTunnel(Main main, string number)
        {
            Get<TextBox>(main, "txtTunnelID").Text = number;
            DataGridView grid = Get<DataGridView>(main, "dgwGeometry");
            // Each row holds a chainage and then four x values, which go into columns 3 to 6 and
            // skip columns 1 and 2. The 4 at the second x value of the first row is a left value
            // with the wrong sign, which the test expects to become -4.
            double[][] rows = { new[] { 0d, -7, 4, 4, 7 }, new[] { 100d, -8, -4, 4, 8 } };
            for (int r = 0; r < rows.Length; r++)
            {
                Type(grid, 0, r, rows[r][0]);
                for (int c = 1; c < 5; c++)
                    Type(grid, c + 2, r, rows[r][c]);
            }
            // The message reports how many profiles the tunnel holds and how many rows the grid
            // holds, in case Create is still disabled.
            Assert.True(Get<Button>(main, "cmdCreateTunnel").Enabled, "amount " + Get<Tunnel>(main, "currentTunnel").tunnelGeometryList.Amount + " rows " + grid.Rows.Count);
            Click(main, "cmdCreateTunnel_Click");
            return Get<Tunnel>(main, "currentTunnel");
        }

        [Fact]
        public void MeasuredTunnelIsDefinedShownSortedAndDeleted()
        {
            using (Dialogs dialogs = new Dialogs("Cancel"))
            {
                Main main = NewProjectOnTunnelsTab(dialogs);
                Project project = Get<Project>(main, "project");
                Assert.Equal("Fjellet", project.Name);
                Assert.Equal("Bergen", project.Location);
                // Seen[0] is the location dialog that the helper cancelled.
                Assert.StartsWith("Select location to create a TunnDoc project", dialogs.Seen[0]);

                Tunnel tunnel = CreateMeasuredTunnel(main, "T1");
                Assert.Same(tunnel, project.tunnelList.findTunnelNumber("T1"));
                Assert.Equal(2, tunnel.tunnelGeometryList.Amount);
                Assert.Equal(-4, tunnel.tunnelGeometryList.First.VLLeft.X);
                // The end chainage is the larger chainage typed, 100.
                Assert.Equal(100, tunnel.EndChainage);
                Assert.Equal("T1", Get<ComboBox>(main, "cmbTunnel").SelectedItem);
                Panel drawPanel = Get<Panel>(main, "drawPanel");
                // More than 100 pixels that differ clearly in brightness from the panel's
                // background show that the tunnel was drawn.
                Assert.True(PaintedPixels(main, "drawPanel_Paint", drawPanel) > 100);

                DataGridView grid = Get<DataGridView>(main, "dgwGeometry");
                Click(main, "contextmenuTunnelGeometrySortDescending_Click");
                // Sorting in descending order puts the row with chainage 100 on top, and sorting
                // in ascending order brings 0 back.
                Assert.Equal(100d, grid[0, 0].Value);
                Click(main, "contextmenuTunnelGeometrySortAscending_Click");
                Assert.Equal(0d, grid[0, 0].Value);

                // The delete handler removes the row of the current cell, which here is the second
                // profile.
                grid.CurrentCell = grid[0, 1];
                Click(main, "contextmenuTunnelGeometryDeleteRow_Click");
                Assert.Equal(1, tunnel.tunnelGeometryList.Amount);

                Click(main, "cmdDelete_Click");
                Assert.Null(project.tunnelList.firstTunnel);
                Assert.Equal(0, Get<ComboBox>(main, "cmbTunnel").Items.Count);
                main.Close();
            }
        }

        [Fact]
        public void TestVersionLocksSecuringAndExportsTheTunnelToJpg()
        {
            // A fresh temp folder keeps the exported file apart from other runs; this path is the
            // third answer and is typed into the save dialog.
            string jpeg = Path.Combine(TestFolder.Create(), "P-T1 10-90.jpg");
            // The answers are taken in order: Cancel for the project location, OK for the test
            // version notice, then the JPG path.
            using (Dialogs dialogs = new Dialogs("Cancel", "OK", jpeg))
            {
                Main main = NewProjectOnTunnelsTab(dialogs);
                CreateMeasuredTunnel(main, "T1");
                TabControl tabs = Get<TabControl>(main, "tabProjectManagement");
                tabs.SelectedIndex = 3;
                Click(main, "tabProjectManagement_Click");
                // Index 3 is the securing tab, which the test version shows disabled with a label.
                Assert.False(Get<TabControl>(main, "tabSecuringDefine").Enabled);
                Assert.True(Get<Label>(main, "lblSecuringDisabled").Visible);

                tabs.SelectedIndex = 4;
                Click(main, "tabProjectManagement_Click");
                Get<ComboBox>(main, "cmbTunnel2Export").SelectedIndex = 0;
                Get<TextBox>(main, "txtFromChainage").Text = "10";
                Get<TextBox>(main, "txtToChainage").Text = "90";
                TabControl exportTabs = Get<TabControl>(main, "tabExportManagement");
                exportTabs.SelectedIndex = 1;
                Click(main, "tabExportManagement_Click");
                // Seen[1] is the notice shown on choosing the PDF export tab, the second of the
                // export tabs.
                Assert.Equal("Information: The use of this feature requires a registration and is disabled in the test version.", dialogs.Seen[1]);
                Assert.False(Get<Button>(main, "cmdCreatePDF").Enabled);
                exportTabs.SelectedIndex = 0;
                Click(main, "tabExportManagement_Click");
                Click(main, "cmdCreateJPG_Click");
                using (Bitmap image = new Bitmap(jpeg))
                    Assert.True(CountDifferent(image, Color.Black) > 10000);

                Click(main, "menuProjectExit_Click");
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void GeometryRowsTypedChainageFirstKeepTheirChainages()
        {
            using (Dialogs dialogs = new Dialogs("Cancel"))
            {
                Main main = NewProjectOnTunnelsTab(dialogs);
                Get<TextBox>(main, "txtTunnelID").Text = "T1";
                DataGridView grid = Get<DataGridView>(main, "dgwGeometry");
                string[] x = { "-7", "-4", "4", "7" };
                for (int r = 0; r < 3; r++)
                {
                    // Each row gets its chainage before its x values, at 100, 150 and 200.
                    Key(grid, 0, r, (100 + 50 * r).ToString());
                    for (int c = 3; c < 7; c++)
                        Key(grid, c, r, x[c - 3]);
                }
                // A left value with the wrong sign typed first into the new row is turned.
                Key(grid, 3, 3, "7");
                // Moving to another cell ends the edit, which commits the typed 7.
                grid.CurrentCell = grid[4, 3];
                Assert.Equal(-7d, grid[3, 3].Value);
                TunnelGeometryList list = Get<Tunnel>(main, "currentTunnel").tunnelGeometryList;
                // The fourth row holds one value only, so it is expected not to count as a
                // profile.
                Assert.Equal(3, list.Amount);
                Assert.Equal(new[] { 100d, 150, 200 }, new[] { list.First.ChainageNo, list.First.Next.ChainageNo, list.First.Next.Next.ChainageNo });
                Assert.Equal("100", Get<TextBox>(main, "txtStartChainage").Text);
                Assert.True(Get<Button>(main, "cmdCreateTunnel").Enabled);
                main.Close();
            }
        }

        [Fact]
        public void GeometryGridTurnsWrongSignsAndRefusesNegativeChainage()
        {
            using (Dialogs dialogs = new Dialogs("Cancel", "OK"))
            {
                Main main = NewProjectOnTunnelsTab(dialogs);
                DataGridView grid = Get<DataGridView>(main, "dgwGeometry");
                // A chainage of -5 is refused; the message box is answered by the second answer,
                // OK.
                Type(grid, 0, 0, -5d);
                Assert.Equal("Input error: Chainage values must be 0 or greater", dialogs.Seen[1]);
                Type(grid, 0, 0, 5d);
                // The values 7, -4 and -4 all have the wrong sign for their columns.
                Type(grid, 3, 0, 7d);
                Type(grid, 4, 0, -4d);
                Type(grid, 5, 0, -4d);
                // A row does not count as a profile until all four x values are in.
                Assert.Equal(0, Get<Tunnel>(main, "currentTunnel").tunnelGeometryList.Amount);
                Type(grid, 6, 0, -7d);
                // Once the row is complete, every wrong sign has been turned: 7 to -7, the right
                // -4 to 4 and -7 to 7.
                Assert.Equal(new object[] { -7d, -4d, 4d, 7d }, new[] { grid[3, 0].Value, grid[4, 0].Value, grid[5, 0].Value, grid[6, 0].Value });
                TunnelGeometry profile = Get<Tunnel>(main, "currentTunnel").tunnelGeometryList.First;
                Assert.Equal(new[] { 5d, -7, -4, 4, 7 }, new[] { profile.ChainageNo, profile.BLLeft.X, profile.VLLeft.X, profile.VLRight.X, profile.BLRight.X });
                // One profile alone still leaves Create disabled, while the earlier tests with two
                // or three profiles enable it.
                Assert.False(Get<Button>(main, "cmdCreateTunnel").Enabled);
                main.Close();
            }
        }
    }
}
