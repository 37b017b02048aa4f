using System.IO;
using System.Linq;
using System.Windows.Forms;
using TunnDoc;
using TunnDocGeology;
using Xunit;
using static TunnDoc.Tests.FieldProjectTests;
using static TunnDoc.Tests.WinForms;

namespace TunnDoc.Tests
{
    [Collection("Manager")]
    public class FieldMappingTests
    {
        /// <summary>
        /// The mapping window on the sample project as opening it sets it up after the licence
        /// stamp: the project read by FileIO, its geometry (with a measured tunnel T3 that has no
        /// tunnel yet) in xmlg; the work folder is a test folder.
        /// </summary>
        internal static ChainageForm Opened(out ProjectForm projectForm)
        {
            string workdir = TestFolder.Create();
            TunnelGeometryListForTunnels geometries;
            Project project = GeologyFileIOTests.SampleProject(out geometries);
            TunnelGeometryList t3 = new TunnelGeometryList { ProjectID = "P1", TunnelID = "T3" };
            foreach (double chainage in new[] { 300d, 420d })
            {
                TunnelGeometry profile = new TunnelGeometry { isChematic = false, ChainageNo = chainage };
                profile.BLLeft.X = -6; profile.VLLeft.X = -4; profile.VLRight.X = 4; profile.BLRight.X = 6;
                t3.InsertTunnelGeometry(profile);
            }
            geometries.InsertTunnelGeometry(t3);
            TunnDocGeology.FileIO io = new TunnDocGeology.FileIO();
            io.WriteProject(project, Path.Combine(workdir, "P1"));
            io.WriteGeometry(geometries, Path.Combine(workdir, "P1"));

            projectForm = new ProjectForm();
            projectForm.workdir = workdir;
            projectForm.projectList = io.CreateProjectList(workdir);
            projectForm.currentProject = io.ReadProject(projectForm.projectList.firstProject, workdir);
            projectForm.xmlg = new XmlGeometry();
            projectForm.xmlg.tunnelGeometryListTunnels = io.tunnelGeometryListTunnels;
            projectForm.saveproject = false;
            ChainageForm form = new ChainageForm(projectForm);
            form.Show();
            return form;
        }

        [Fact]
        public void TunnelIsCreatedFromItsStoredGeometryUpdatedAndDeleted()
        {
            using (Dialogs dialogs = new Dialogs("OK", "OK", "OK", "OK"))
            {
                ProjectForm projectForm;
                ChainageForm form = Opened(out projectForm);
                form.pages.SelectedIndex = 3;
                Get<TextBox>(form, "tunnelTextBox").Text = "T3";
                Assert.Equal("2", Get<TextBox>(form, "leftWallTextBox").Text);
                Assert.Equal("8", Get<TextBox>(form, "roofWidthTextBox").Text);
                Assert.Equal("4.4", Get<TextBox>(form, "heightTextBox").Text);
                Assert.Equal("420", Get<TextBox>(form, "txtTunnelEndChainage").Text);
                Get<ComboBox>(form, "cmbTunnelUsage").SelectedIndex = 4;
                Press(form, "saveButton");
                Tunnel t3 = projectForm.currentProject.tunnelList.findTunnel("P1-T3");
                Assert.Same(t3, Get<Tunnel>(form, "currentTunnel"));
                Assert.Equal(300, t3.StartChainage);
                Assert.Equal(4, t3.TunnelUsageIndex);
                Assert.False(t3.tunnelGeometryList.First.isChematic);
                Assert.Equal(4, form.pages.SelectedIndex);

                form.pages.SelectedIndex = 3;
                Get<TextBox>(form, "tunnelDescriptionTextBox").Text = "Adkomst";
                Press(form, "saveButton");
                Assert.Equal("Adkomst", t3.Description);

                form.pages.SelectedIndex = 0;
                Press(form, "eraseButton");
                Assert.Null(projectForm.currentProject.tunnelList.findTunnel("P1-T3"));
                Assert.Equal(new[] { "Info: You are about to update tunnel: P1-T3.\n Do you really want to update it?", "Info: Tunnel updated except from start and end chainage.", "Info: You are about to delete tunnel P1-T3.\n Do you really want to delete it?" }, dialogs.Seen);
                form.Close();
            }
        }
    }
}
