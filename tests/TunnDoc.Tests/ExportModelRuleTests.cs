/*
 * These tests check the rules ExportModel follows when it turns the sample tunnel into a DXF
 * model: clipping geology and bands to a chainage window, chainage labels, stacking the bands
 * above the tunnel, and the test-licence mark. Each test builds a model from
 * ExportTests.ReadTunnel and a window from ExportTests.Window. It then picks out entities by type,
 * layer name, colour or text and compares their positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TunnDocExport;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using Xunit;

namespace TunnDoc.Tests
{
    public class ExportModelRuleTests
    {
        /// <summary>
        /// Keeps the model's order, which the Skip(2) and the sequence comparisons below rely on.
        /// </summary>
        static List<DxfText> Texts(DxfModel model, string layer)
        {
            return model.Entities.OfType<DxfText>().Where(t => t.Layer.Name == layer).ToList();
        }

        [Fact]
        public void GeologyAndBandsAreClippedToTheChainageWindow()
        {
            DxfModel model = new ExportModel(false, false).CreateModel(ExportTests.ReadTunnel(), ExportTests.Window(15, 100));

            // Exactly one blue joint line lies in the 15 to 100 window. Its first vertex sits on
            // the window's start at X 15 and runs to X 18, while Y goes from 0 to -4.
            List<DxfPolyline2D> joints = model.Entities.OfType<DxfPolyline2D>().Where(p => p.Layer.Name == "TD-JOINT" && p.Color.Name == "Blue").ToList();
            Assert.Single(joints);
            Assert.Equal(new[] { 15d, 18 }, joints[0].Vertices.Select(v => v.X));
            Assert.Equal(new[] { 0d, -4 }, joints[0].Vertices.Select(v => v.Y));
            // No red zone line that still has vertices may remain on TD-ZONE in this window.
            Assert.DoesNotContain(model.Entities.OfType<DxfPolyline2D>(), p => p.Layer.Name == "TD-ZONE" && p.Vertices.Count > 0 && p.Color.Name == "Red");

            // Vertical two-point lines on TD-Q have four distinct X values: the window ends 15 and
            // 100, and the inner positions 20 and 80.
            List<DxfPolyline2D> qTicks = model.Entities.OfType<DxfPolyline2D>().Where(p => p.Layer.Name == "TD-Q" && p.Vertices.Count == 2 && p.Vertices[0].X == p.Vertices[1].X).ToList();
            Assert.Equal(new[] { 15d, 20, 80, 100 }, qTicks.Select(p => p.Vertices[0].X).Distinct().OrderBy(x => x));
            // The first two rock texts are skipped, and the rest must be exactly Gneis and then
            // Granitt, in model order.
            Assert.Equal(new[] { "Gneis", "Granitt" }, Texts(model, "TD-ROCK").Select(t => t.Text).Skip(2));
        }

        [Fact]
        public void ChainageLabelsRunThroughAWindowBetweenFarApartProfiles()
        {
            // T1 is measured, with profiles at 0 and 200 only.
            DxfModel model = new ExportModel(false, false).CreateModel(ExportTests.ReadTunnel(), ExportTests.Window(10, 90));
            // Nine labels appear, one every 10 from 10 to 90 inclusive, even though no profile
            // lies inside the window.
            Assert.Equal(new[] { "10", "20", "30", "40", "50", "60", "70", "80", "90" }, Texts(model, "TD-GEOMETRY").Select(t => t.Text));
        }

        [Fact]
        public void BandsStackUpwardsFromTheTunnelAndTheOffsetIsRestored()
        {
            DXFGeology info = ExportTests.Window(0, 200);
            DxfModel model = new ExportModel(false, false).CreateModel(ExportTests.ReadTunnel(), info);

            // Each band title is found by its text, and its Y is compared with its band's base.
            // The Q title sits at half its band's height, the rock title at a third, and the
            // comments title at half.
            double q = Texts(model, "TD-Q").Single(t => t.Text == "Q-value").Position.Y;
            double rock = Texts(model, "TD-ROCK").Single(t => t.Text == "description").Position.Y;
            double comments = Texts(model, "TD-COMMENTS").Single(t => t.Text == "Comments").Position.Y;
            // Largest |BLLeft| is 7, the vertical distance 5: Q band from 12, rock from 14, comments from 18.
            Assert.Equal(12 + info.HeightQ / 2, q, 6);
            Assert.Equal(12 + info.HeightQ + info.HeightRockDescription / 3, rock, 6);
            Assert.Equal(12 + info.HeightQ + info.HeightRockDescription + info.HeightComment / 2, comments, 6);
            // After building the model, the vertical distance must be back at its factory value.
            Assert.Equal(info.FactorySettingsVerticalDistanceToDrawing, info.VerticalDistanceToDrawing);
        }

        [Fact]
        public void OnlyTheTestLicenceMarksTheDrawing()
        {
            // The second ExportModel argument switches the test-licence mark on or off, and marks
            // returns every text that reads Test license.
            Func<bool, List<DxfText>> marks = test => new ExportModel(false, test).CreateModel(ExportTests.ReadTunnel(), ExportTests.Window(0, 40))
                .Entities.OfType<DxfText>().Where(t => t.Text == "Test license").ToList();
            List<DxfText> marked = marks(true);
            // With the mark on, the texts stand at five distinct X positions, each turned by pi/4
            // (45 degrees) and placed on TD-COMMENTS. With it off, there are none.
            Assert.Equal(5, marked.Select(t => t.Position.X).Distinct().Count());
            Assert.All(marked, t => Assert.Equal(Math.PI / 4, t.Rotation, 6));
            Assert.All(marked, t => Assert.Equal("TD-COMMENTS", t.Layer.Name));
            Assert.Empty(marks(false));
        }
    }
}
