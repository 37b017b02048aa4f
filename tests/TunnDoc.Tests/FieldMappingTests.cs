/*
 * These tests drive ChainageForm, the field mapping window, as a user would. They fill text boxes,
 * select list and combo items, turn tab pages and raise the drawing panel's mouse handlers, then
 * check the Tunnel, Chainage, Segment and Observation objects behind the form. Every test starts
 * from Opened, which writes the sample project to a fresh test folder and wires a ProjectForm to
 * it. PickT1 and DrawOnFirstChainage then bring the form to tunnel T1 and its first chainage.
 * Dialogs is given OK answers, and its Seen list is compared with the exact message texts
 * expected. The last test reads the saved project back with the manager's FileIO.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TunnDoc;
using TunnDocGeology;
using GeologySegment = TunnDocGeology.Segment;
using Xunit;
using static TunnDoc.Tests.FieldProjectTests;
using static TunnDoc.Tests.WinForms;

namespace TunnDoc.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these never run in parallel
    /// with other tests in the Manager collection.
    /// </summary>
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
            // T3 gets measured profiles at 300 and 420 but no Tunnel object, so the tunnel page
            // has to build the tunnel from these profiles.
            TunnelGeometryList t3 = new TunnelGeometryList { ProjectID = "P1", TunnelID = "T3" };
            foreach (double chainage in new[] { 300d, 420d })
            {
                TunnelGeometry profile = new TunnelGeometry { isChematic = false, ChainageNo = chainage };
                // Each profile spans -6 to 6 at BL and -4 to 4 at VL. The test below expects a
                // left wall of 2 and a roof width of 8, which match -4 - (-6) and 4 - (-4).
                profile.BLLeft.X = -6; profile.VLLeft.X = -4; profile.VLRight.X = 4; profile.BLRight.X = 6;
                t3.InsertTunnelGeometry(profile);
            }
            geometries.InsertTunnelGeometry(t3);
            TunnDocGeology.FileIO io = new TunnDocGeology.FileIO();
            // Project and geometry are written to the P1 folder under workdir, where
            // CreateProjectList and ReadProject find them again.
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
            // The form is shown before it is returned, so every caller closes it at the end.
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
                // With page 3 open, typing T3 fills the dimension and end chainage boxes from T3's
                // stored profiles before anything is saved.
                form.pages.SelectedIndex = 3;
                Get<TextBox>(form, "tunnelTextBox").Text = "T3";
                Assert.Equal("2", Get<TextBox>(form, "leftWallTextBox").Text);
                Assert.Equal("8", Get<TextBox>(form, "roofWidthTextBox").Text);
                Assert.Equal("4.4", Get<TextBox>(form, "heightTextBox").Text);
                // The end chainage is the last profile, 420. After the save, the start is the
                // first profile, 300.
                Assert.Equal("420", Get<TextBox>(form, "txtTunnelEndChainage").Text);
                Get<ComboBox>(form, "cmbTunnelUsage").SelectedIndex = 4;
                // This first save creates P1-T3 without a message box, because the Seen list below
                // starts with the update question of the second save.
                Press(form, "saveButton");
                Tunnel t3 = projectForm.currentProject.tunnelList.findTunnel("P1-T3");
                // The form's currentTunnel is the very object added to the project's tunnel list,
                // not a copy, so later edits on the form reach the project.
                Assert.Same(t3, Get<Tunnel>(form, "currentTunnel"));
                Assert.Equal(300, t3.StartChainage);
                Assert.Equal(4, t3.TunnelUsageIndex);
                Assert.False(t3.tunnelGeometryList.First.isChematic);
                // Creating a tunnel turns the form to page 4.
                Assert.Equal(4, form.pages.SelectedIndex);

                form.pages.SelectedIndex = 3;
                Get<TextBox>(form, "tunnelDescriptionTextBox").Text = "Adkomst";
                Press(form, "saveButton");
                Assert.Equal("Adkomst", t3.Description);

                form.pages.SelectedIndex = 0;
                // Erase on page 0 deletes the current tunnel once its confirmation is answered.
                Press(form, "eraseButton");
                Assert.Null(projectForm.currentProject.tunnelList.findTunnel("P1-T3"));
                Assert.Equal(new[] { "Info: You are about to update tunnel: P1-T3.\n Do you really want to update it?", "Info: Tunnel updated except from start and end chainage.", "Info: You are about to delete tunnel P1-T3.\n Do you really want to delete it?" }, dialogs.Seen);
                form.Close();
            }
        }
    
        internal static void Text(Form form, string box, string text)
        {
            Get<TextBox>(form, box).Text = text;
        }

        /// <summary>Picks tunnel T1 from the tunnel list.</summary>
        internal static Tunnel PickT1(ChainageForm form)
        {
            form.pages.SelectedIndex = 0;
            // Selecting the item is enough to set currentTunnel, and T1 has to be the list's first
            // item.
            Get<ListView>(form, "tunnelListView").Items[0].Selected = true;
            return Get<Tunnel>(form, "currentTunnel");
        }

        [Fact]
        public void ChainageIsRegisteredWithQRockAndPhotosUpdatedAndDeleted()
        {
            using (Dialogs dialogs = new Dialogs("OK", "OK", "OK", "OK", "OK"))
            {
                ProjectForm projectForm;
                ChainageForm form = Opened(out projectForm);
                Tunnel t1 = PickT1(form);
                // Page 5 registers a chainage from 30 to 40 for employee geolog. Its save turns
                // the form to page 6, where the Q parameters are entered.
                form.pages.SelectedIndex = 5;
                Text(form, "employeeTextBox", "geolog");
                Text(form, "fromChainageTextBox", "30");
                Text(form, "toChainageTextBox", "40");
                Press(form, "saveButton");
                Assert.Equal(6, form.pages.SelectedIndex);
                foreach (string[] value in new[] { new[] { "rqd", "75" }, new[] { "jn", "9" }, new[] { "jr", "1.5" }, new[] { "ja", "2" }, new[] { "jw", "0.66" }, new[] { "srf", "2.5" } })
                    Text(form, value[0] + "TextBox", value[1]);
                // Q = RQD/Jn x Jr/Ja x Jw/SRF = 75 x 1.5 x 0.66 / (9 x 2 x 2.5) = 74.25 / 45 =
                // 1.65, which the label shows as 1.6.
                Assert.Equal("Q value = 1.6", Get<Label>(form, "qLabel").Text);
                Press(form, "saveButton");
                // The new chainage is found by its end value, 40. After the update below, it is
                // found by 45.
                Chainage chainage = t1.chainageList.findChainage(40);
                Assert.Equal(75 * 1.5 * 0.66 / (9 * 2 * 2.5), chainage.Q, 10);
                Assert.Equal(7, form.pages.SelectedIndex);

                ComboBox rockType = Get<ComboBox>(form, "typeComboBox");
                rockType.SelectedIndex = 0;
                Text(form, "rockNotesTextBox", "Dryppvann");
                // The rock page stores the chosen type's text and the notes, then returns to page
                // 4.
                Press(form, "saveButton");
                Assert.Equal(rockType.Items[0].ToString(), chainage.RockType);
                Assert.Equal("Dryppvann", chainage.Notes);
                Assert.Equal(4, form.pages.SelectedIndex);

                form.pages.SelectedIndex = 8;
                Text(form, "photoNameTextBox", "IMG_0031.jpg");
                Press(form, "saveButton");
                Assert.NotNull(chainage.findPhoto("IMG_0031.jpg"));

                form.pages.SelectedIndex = 9;
                // For joint set index 1, spacings 0.2 and 0.25 and 5 random joints, the RQD
                // calculator on page 9 puts 82 into rqdTextBox and returns to page 6.
                Get<ComboBox>(form, "jointSetComboBox").SelectedIndex = 1;
                Get<ComboBox>(form, "spacing1ComboBox").Text = "0.2";
                Get<ComboBox>(form, "spacing2ComboBox").Text = "0.25";
                Get<ComboBox>(form, "randomJointComboBox").Text = "5";
                Click(form, "calculateRQDBbutton_Click");
                Assert.Equal("82", Get<TextBox>(form, "rqdTextBox").Text);
                Assert.Equal(6, form.pages.SelectedIndex);

                form.pages.SelectedIndex = 5;
                Text(form, "toChainageTextBox", "45");
                // Saving page 5 again updates the chainage. The stored Q now uses the calculator's
                // RQD of 82: 82 x 1.5 x 0.66 / 45 = 81.18 / 45, about 1.80.
                Press(form, "saveButton");
                Assert.Equal(45, chainage.ToChainage);
                Assert.Equal(82 * 1.5 * 0.66 / (9 * 2 * 2.5), chainage.Q, 10);

                form.pages.SelectedIndex = 2;
                // Erasing from page 2 asks twice because the chainage has a photo, which gives the
                // last two messages in Seen.
                Press(form, "eraseButton");
                Assert.Null(t1.chainageList.findChainage(45));
                Assert.Equal(new[] { "Info: Choose values and save", "Info: You are about to update chainage (30-40).\n Do you really want to update it?",
                    "Info: Chainage updated", "Info: You are about to delete chainage (30-45).\n Do you really want to delete it?", "Info: This Chainage has photos.\n Do you really want to delete it?" }, dialogs.Seen);
                form.Close();
            }
        }

        internal static void Mouse(ChainageForm form, string handler, int x, int y)
        {
            // Calls the named handler with the draw panel as sender and a single left-button event
            // at (x, y) with no wheel delta, as one click or drag step on the panel would.
            Call(form, handler, Get<Panel>(form, "drawPanel"), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>Picks chainage 10-20 of T1 from the tunnel details and turns to the drawing page.</summary>
        internal static Chainage DrawOnFirstChainage(ChainageForm form)
        {
            PickT1(form);
            Get<ListView>(form, "tunnelDetailsListView").Items[0].Selected = true;
            form.pages.SelectedIndex = 4;
            // The chainage returned is whichever one the list selection made current; the drawing
            // test checks that it ends at 20.
            return form.currentChainage;
        }

        [Fact]
        public void JointsFaultZonesStrikesAndObservationSketchesAreDrawnUndoneAndDeleted()
        {
            using (Dialogs dialogs = new Dialogs("OK"))
            {
                ProjectForm projectForm;
                ChainageForm form = Opened(out projectForm);
                Chainage chainage = DrawOnFirstChainage(form);
                Tunnel t1 = Get<Tunnel>(form, "currentTunnel");
                Assert.Equal(20, chainage.ToChainage);
                System.Collections.ArrayList segments = t1.Drawing.Segments;
                // New segments are appended to T1's Segments, so the ones drawn below are found by
                // their index from before.
                int before = segments.Count;
                ComboBox lineType = Get<ComboBox>(form, "lineTypeComboBox");

                // Line type 0 draws a joint with the typed dip, and two clicks give its two
                // points. The strike box then shows the joint's strike to whole degrees.
                lineType.SelectedIndex = 0;
                Text(form, "dipTextBox", "70");
                Mouse(form, "drawPanel_MouseDown", 20, 40);
                Mouse(form, "drawPanel_MouseDown", 150, 120);
                GeologySegment joint = (GeologySegment)segments[before];
                Assert.Equal("Joint", joint.Type);
                Assert.Equal(2, joint.Points.Count);
                Assert.Equal(joint.Strike.ToString("0"), Get<TextBox>(form, "strikeTextBox").Text);
                // The first point's Y lies inside the chainage span from 10 to 20.
                Assert.InRange(((SegmentPoint)joint.Points[0]).Y, 10, 20);

                // After newButton, the next two clicks form a second segment: a fault zone with
                // thickness 3, numbered one above the joint.
                Press(form, "newButton");
                lineType.SelectedIndex = 1;
                Get<ComboBox>(form, "thicknessComboBox").SelectedIndex = 3;
                Mouse(form, "drawPanel_MouseDown", 30, 150);
                Mouse(form, "drawPanel_MouseDown", 160, 30);
                GeologySegment zone = (GeologySegment)segments[before + 1];
                Assert.Equal(new object[] { "Fault zone", 3, joint.SegmentNo + 1 }, new object[] { zone.Type, zone.Thickness, zone.SegmentNo });
                // Painting the panel with both lines must colour more than 200 pixels.
                Assert.True(PaintedPixels(form, "drawPanel_Paint", Get<Panel>(form, "drawPanel")) > 200);

                // Line type 2 places a strike with the typed value, 120, on a single click. It is
                // added to the chainage's Strikes, not to the tunnel's segments.
                lineType.SelectedIndex = 2;
                Text(form, "strikeTextBox", "120");
                int strikes = chainage.Strikes.Count;
                Mouse(form, "drawPanel_MouseDown", 90, 90);
                Assert.Equal(120, ((StrikeDip)chainage.Strikes[strikes]).Strike);
                Click(form, "undoDrawButton_Click");
                Assert.Equal(strikes, chainage.Strikes.Count);
                // Undo on the strike type takes the strikes only, and then nothing.
                for (int i = 0; i <= strikes; i++)
                    Click(form, "undoDrawButton_Click");
                // The last press had nothing left to undo, and both drawn segments remain.
                Assert.Empty(chainage.Strikes);
                Assert.Equal(before + 2, segments.Count);

                lineType.SelectedIndex = 0;
                // Back on line type 0, undo removes the last segment, which is the fault zone.
                Click(form, "undoDrawButton_Click");
                Assert.Equal(before + 1, segments.Count);
                Press(form, "selectButton");
                // In select mode, a click at the joint's first point (20, 40) makes the joint
                // current, and erase then brings the count back to before.
                Mouse(form, "drawPanel_MouseDown", 20, 40);
                Assert.Same(joint, Get<GeologySegment>(form, "currentSegment"));
                Press(form, "eraseButton");
                Assert.Equal(before, segments.Count);

                Click(form, "btnNextChainage_Click");
                // Next moves the shown window from 10 to 12, and previous moves it back to 10.
                Assert.Equal(12, Get<ScrollChainage>(form, "scrollChainage").FromChainage);
                Click(form, "btnPreviousChainage_Click");
                Assert.Equal(10, Get<ScrollChainage>(form, "scrollChainage").FromChainage);

                // With the observation box checked, page 5 saves an observation from 12 to 16 at
                // position index 1 with Y from 1 to 3, then goes to page 6 for its Q values.
                Get<CheckBox>(form, "observationCheckBox").Checked = true;
                form.pages.SelectedIndex = 5;
                Text(form, "employeeTextBox", "geolog");
                Get<ComboBox>(form, "positionComboBox").SelectedIndex = 1;
                Text(form, "fromChainageTextBox", "12");
                Text(form, "toChainageTextBox", "16");
                Text(form, "startYTextBox", "1");
                Text(form, "endYTextBox", "3");
                Press(form, "saveButton");
                Assert.Equal(6, form.pages.SelectedIndex);
                foreach (string[] value in new[] { new[] { "rqd", "60" }, new[] { "jn", "12" }, new[] { "jr", "1" }, new[] { "ja", "2" }, new[] { "jw", "1" }, new[] { "srf", "1" } })
                    Text(form, value[0] + "TextBox", value[1]);
                Press(form, "saveButton");
                // The second save stores the Q values and leaves the new observation as
                // form.currentObservation.
                Observation observation = form.currentObservation;
                // The shorter Y span 1..3 is widened evenly to the X span of 4.
                Assert.Equal(new[] { 12d, 16, 0, 4 }, new[] { observation.StartXCoordinate, observation.EndXCoordinate, observation.StartYCoordinate, observation.EndYCoordinate });
                Assert.Equal(Get<ComboBox>(form, "positionComboBox").Items[1], observation.Position);
                form.pages.SelectedIndex = 4;
                // In observation mode, a press, moves and a release draw a free stroke into the
                // observation's own drawing.
                Mouse(form, "drawPanel_MouseDown", 10, 10);
                Mouse(form, "drawPanel_MouseMove", 20, 15);
                Mouse(form, "drawPanel_MouseMove", 30, 25);
                Mouse(form, "drawPanel_MouseUp", 30, 25);
                GeologySegment sketch = (GeologySegment)observation.Drawing.Segments[0];
                // The press at (10,10) and the moves to (20,15) and (30,25) give three points, and
                // the release at the last move's place adds none.
                Assert.Equal(3, sketch.Points.Count);
                Mouse(form, "drawPanel_MouseDown", 60, 80);
                Mouse(form, "drawPanel_MouseMove", 100, 80);
                Mouse(form, "drawPanel_MouseUp", 100, 80);
                // Observation mode paints the two strokes where they were drawn, and nothing of
                // the tunnel's joints.
                Panel panel = Get<Panel>(form, "drawPanel");
                using (Bitmap painted = Paint(form, "drawPanel_Paint", panel))
                {
                    // (15,12), (25,20) and (80,80) lie on the first stroke's two pieces and on the
                    // second stroke, so each of them must differ from the panel's back colour.
                    Assert.All(new[] { new Point(15, 12), new Point(25, 20), new Point(80, 80) }, p => Assert.True(Differs(painted, p.X, p.Y, panel.BackColor)));
                    for (int x = 0; x < painted.Width; x++)
                        for (int y = 0; y < painted.Height; y++)
                        {
                            // Any pixel outside the boxes around the strokes must keep the back
                            // colour. The boxes are up to (31,26) for the first stroke and 58 to
                            // 102 by 78 to 82 for the second, a pixel or two beyond each end.
                            bool nearStrokes = x <= 31 && y <= 26 || x >= 58 && x <= 102 && y >= 78 && y <= 82;
                            Assert.True(nearStrokes || !Differs(painted, x, y, panel.BackColor), x + "," + y);
                        }
                }
                // Drawing, undo, select and erase raise no message box; the only one seen is
                // Choose values and save.
                Assert.Equal(new[] { "Info: Choose values and save" }, dialogs.Seen);
                form.Close();
            }
        }

        [Fact]
        public void StoreDataWritesTheProjectThatTheManagerReadsBack()
        {
            ProjectForm projectForm;
            ChainageForm form = Opened(out projectForm);
            DrawOnFirstChainage(form);
            Get<ComboBox>(form, "lineTypeComboBox").SelectedIndex = 0;
            // The save has to carry two changes: a joint drawn on chainage 10 to 20, and a sketch
            // of two points (press and one move) on that chainage's first observation.
            Mouse(form, "drawPanel_MouseDown", 20, 40);
            Mouse(form, "drawPanel_MouseDown", 150, 120);
            form.pages.SelectedIndex = 2;
            Get<ListView>(form, "observationListView").Items[0].Selected = true;
            form.pages.SelectedIndex = 4;
            Mouse(form, "drawPanel_MouseDown", 10, 10);
            Mouse(form, "drawPanel_MouseMove", 20, 15);
            Mouse(form, "drawPanel_MouseUp", 20, 15);
            form.pages.SelectedIndex = 0;
            // The save on page 0 writes the project into the work folder.
            Press(form, "saveTunnelsButton");
            form.Close();

            // The file is read by TunnDoc_Manager's FileIO, not by the one that wrote it, so the
            // stored files must suit that reader.
            Project read = new TunnDoc_Manager.FileIO().ReadProject(Path.Combine(projectForm.workdir, "P1"));
            Tunnel t1 = read.tunnelList.findTunnel("P1-T1");
            Assert.NotNull(read.tunnelList.findTunnel("P1-T2"));
            // T1 had two segments before, so the joint drawn here is the third. T1 still holds two
            // chainages, and the sketch keeps its two points.
            Assert.Equal(3, t1.Drawing.Segments.Count);
            Assert.Equal("Joint", ((GeologySegment)t1.Drawing.Segments[2]).Type);
            Assert.Equal(2, t1.chainageList.ChainageAmount);
            Observation observation = t1.chainageList.findChainage(20).firstObservation;
            Assert.Equal(2, ((GeologySegment)observation.Drawing.Segments[0]).Points.Count);
        }
    }
}
