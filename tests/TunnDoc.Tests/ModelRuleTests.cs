/*
 * Unit tests for model rules that need no file I/O: Q-value formatting, mapping strike/dip pixels
 * to positions, the strike of drawn segments, chainage ordering and overlap refusal, observation
 * overlap, and sorting of geometry profiles. The helpers Range and Observation build minimal
 * objects in which only the range and side vary. Insert methods report refusal through a non-empty
 * string.
 */
using TunnDoc;
using Xunit;
using GeologySegment = TunnDocGeology.Segment;

namespace TunnDoc.Tests
{
    public class ModelRuleTests
    {
        static Chainage Range(int from, int to)
        {
            // The Q parameters are fixed, and only the from and to chainages vary.
            return new Chainage(100, 4, 2, 1, 1, 1, "geolog", from, to, false, 0, 0, 0, 0, 0, 0, 0, 0, 0);
        }

        [Fact]
        public void QValueIsShownWithDecimalsByMagnitude()
        {
            // Each result keeps two significant digits, from 0.0012 up to 12. A whole value such
            // as 40 stays without decimals.
            Assert.Equal("0.0012", Position.qValueDecimals(0.00123456));
            Assert.Equal("0.012", Position.qValueDecimals(0.0123456));
            Assert.Equal("0.12", Position.qValueDecimals(0.123456));
            Assert.Equal("1.2", Position.qValueDecimals(1.23456));
            Assert.Equal("12", Position.qValueDecimals(12.3456));
            Assert.Equal("40", Position.qValueDecimals(40));
        }

        [Fact]
        public void StrikeDipPixelsMapToChainageAndWidthInBothDirections()
        {
            StrikeDip ascending = new StrikeDip(new IntegerPoint(48, 48), 90, 60, -9, 9, 100, 292, false);
            // Pixel 48 maps to width −4.5, and to +4.5 when the chainage direction is reversed.
            Assert.Equal(-4.5, ascending.WidthPosition, 6);
            // Ascending gives 292 − 48 = 244, while descending gives 100 + 48 = 148. The pixel row
            // counts from opposite ends of the 100–292 range.
            Assert.Equal(244, ascending.Chainage, 6);

            StrikeDip descending = new StrikeDip(new IntegerPoint(48, 48), 90, 60, -9, 9, 100, 292, true);
            Assert.Equal(4.5, descending.WidthPosition, 6);
            Assert.Equal(148, descending.Chainage, 6);

            Tunnel tunnel = new Tunnel("T1", "P1", 5, 5, 8, 7, 0, 300, 3);
            StrikeDip placed = new StrikeDip(196, 9, 45, 60, tunnel, 100, 292);
            // Chainage 196 lies 96 above the 100 start, which gives point (96, 96).
            Assert.Equal(96, placed.Point.X);
            Assert.Equal(96, placed.Point.Y);
        }

        [Fact]
        public void StrikeOfADrawnJointFollowsItsDirectionAcrossTheTunnel()
        {
            // A step of +8 across and +6 along gives atan(8/6) ≈ 53.13°, written as "53". Running
            // straight along rising chainage gives 0, and running backwards gives 180.
            Assert.Equal("53", Strike(new[] { -4d, 12d }, new[] { 0d, 15d }, new[] { 4d, 18d }));
            Assert.Equal("0", Strike(new[] { 2d, 10d }, new[] { 2d, 20d }));
            Assert.Equal("180", Strike(new[] { 2d, 20d }, new[] { 2d, 10d }));
        }

        static string Strike(params double[][] points)
        {
            // Only Points are filled, with no Coordinate entries, and CalculateStrike's second
            // argument is null.
            GeologySegment segment = new GeologySegment();
            foreach (double[] xy in points)
                segment.Points.Add(new SegmentPoint { X = xy[0], Y = xy[1] });
            return segment.CalculateStrike((SegmentPoint)segment.Points[points.Length - 1], null);
        }

        [Fact]
        public void ChainagesMayTouchButNotOverlapAndStaySortedByToChainage()
        {
            ChainageList list = new ChainageList();
            Assert.Equal("", list.InsertChainage(Range(10, 20)));
            // Ranges may touch at 10, so 0–10 is accepted beside 10–20.
            Assert.Equal("", list.InsertChainage(Range(0, 10)));
            Assert.Equal("", list.InsertChainage(Range(20, 30)));
            // Partial overlap, a range inside another, and a range covering others are all
            // refused.
            Assert.NotEqual("", list.InsertChainage(Range(15, 25)));
            Assert.NotEqual("", list.InsertChainage(Range(12, 18)));
            Assert.NotEqual("", list.InsertChainage(Range(5, 35)));
            Assert.Equal(3, list.ChainageAmount);
            // The list is sorted by ToChainage whatever the insertion order.
            Assert.Equal(new[] { 10, 20, 30 }, new[] { list.firstChainage.ToChainage, list.firstChainage.nextChainage.ToChainage, list.firstChainage.nextChainage.nextChainage.ToChainage });
            Assert.Equal(20, list.findChainage(12.5, 13.5).ToChainage);
            // FindChainages returns a new list of the ranges the window touches. The original list
            // still holds all three afterwards.
            ChainageList window = list.FindChainages(12, 18);
            Assert.Equal(20, window.firstChainage.ToChainage);
            Assert.Null(window.firstChainage.nextChainage);
            window = list.FindChainages(5, 15);
            Assert.Equal(new[] { 10, 20 }, new[] { window.firstChainage.ToChainage, window.firstChainage.nextChainage.ToChainage });
            Assert.Null(window.firstChainage.nextChainage.nextChainage);
            Assert.Equal(30, list.firstChainage.nextChainage.nextChainage.ToChainage);
        }

        [Fact]
        public void ObservationsOverlappingOnTheSameSideAreRefused()
        {
            Chainage chainage = Range(0, 10);
            Assert.Equal("", chainage.insertObservation(Observation(0, 5, "Left")));
            // Overlap on the same side is refused, while the same range on the Right is accepted.
            Assert.NotEqual("", chainage.insertObservation(Observation(2, 4, "Left")));
            Assert.Equal("", chainage.insertObservation(Observation(2, 4, "Right")));
            // Beside the first one: the same height, but further along the chainage.
            Observation beside = Observation(6, 9, "Left");
            beside.StartYCoordinate = 2;
            beside.EndYCoordinate = 4;
            Assert.Equal("", chainage.insertObservation(beside));
        }

        static Observation Observation(double from, double to, string side)
        {
            return new Observation(80, 6, 2, 1, 1, 1, "geolog", from, to, from, to, side, 0, 0, 0, 0, 0, 0, 0, 0, 0);
        }

        [Fact]
        public void GeometryProfilesAreSortedByChainageAndGetLocalCoordinates()
        {
            TunnelGeometryList list = new TunnelGeometryList();
            foreach (double chainage in new[] { 50d, 0d, 25d })
            {
                TunnelGeometry profile = new TunnelGeometry();
                profile.ChainageNo = chainage;
                // BLLeft.X becomes −7, −8 and −9 at chainages 0, 25 and 50.
                profile.BLLeft.X = -7 - chainage / 25; profile.VLLeft.X = -4;
                profile.VLRight.X = 4; profile.BLRight.X = 7;
                Assert.Equal("", list.InsertTunnelGeometry(profile));
            }
            TunnelGeometry duplicate = new TunnelGeometry();
            duplicate.ChainageNo = 25;
            // A second profile at an existing chainage is refused.
            Assert.NotEqual("", list.InsertTunnelGeometry(duplicate));

            // Only the first profile is called, yet the last profile gets its local coordinates
            // too, with LocalY equal to its chainage, 50.
            list.First.CalculateLocalCoordinates();
            TunnelGeometry last = list.First.Next.Next;
            Assert.Equal(new[] { 0d, 25d, 50d }, new[] { list.First.ChainageNo, list.First.Next.ChainageNo, last.ChainageNo });
            Assert.Equal(50, last.BLLeft.LocalY);
            Assert.Equal(-9, last.BLLeft.LocalX);
            Assert.Equal(7, last.BLRight.LocalX);

            // Deleting a chainage that has no profile keeps the last one.
            foreach (double chainage in new[] { 0d, 25d, 99d })
                list.DeleteGeometry(new TunnelGeometry { ChainageNo = chainage });
            // Profiles 0 and 25 are removed, and 99 matches none, so 50 remains first.
            Assert.Equal(50, list.First.ChainageNo);
        }
    }
}
