/*
 * Checks the input rules of the chainage mapping window, each test opening it through the shared
 * helpers in FieldMappingTests, jumping to a page by index and typing values into named boxes. The
 * tests cover the Q value and its display precision, RQD derived from joint spacing, the range
 * checks on dip and strike, and the refusal of chainages that lack a start or overlap a registered
 * one. Message box texts are collected in order and compared at the end of each test.
 */
using System.Linq;
using System.Windows.Forms;
using TunnDocGeology;
using Xunit;
using static TunnDoc.Tests.FieldMappingTests;
using static TunnDoc.Tests.FieldProjectTests;
using static TunnDoc.Tests.WinForms;
using GeologySegment = TunnDocGeology.Segment;

namespace TunnDoc.Tests
{
    [Collection("Manager")]
    public class FieldRuleTests
    {
        [Fact]
        public void QValueIsShownWhenAllParametersAreSetWithDecimalsByMagnitude()
        {
            ProjectForm projectForm;
            ChainageForm form = Opened(out projectForm);
            PickT1(form);
            form.pages.SelectedIndex = 6;
            foreach (string[] value in new[] { new[] { "rqd", "90" }, new[] { "jn", "9" }, new[] { "jr", "3" }, new[] { "ja", "1" }, new[] { "jw", "1" } })
                Text(form, value[0] + "TextBox", value[1]);
            // Five of the six parameters are set, so no value is shown until SRF is typed.
            Assert.Equal("Q value not ready", Get<Label>(form, "qLabel").Text);
            Text(form, "srfTextBox", "2.5");
            // With these inputs, (90/9)·(3/1)·(1/2.5) = 10·3·0.4 gives 12.
            Assert.Equal("Q value = 12", Get<Label>(form, "qLabel").Text);
            // Values below 10 keep two significant digits and are cut, not rounded: 0.456 shows as
            // 0.45 and 4.567 as 4.5. From 10 up, whole numbers are shown: 13.333 shows as 13.
            Assert.Equal(new[] { "0.0045", "0.052", "0.45", "4.5", "13", "40" },
                new[] { 0.00456, 0.0523, 0.456, 4.567, 13.333, 40 }.Select(q => (string)Call(form, "qValueDecimals", q)));
            form.Close();
        }

        [Fact]
        public void RqdComesFromJointSpacingAndMustLieBetween1And100()
        {
            using (Dialogs dialogs = new Dialogs("OK", "OK"))
            {
                ProjectForm projectForm;
                ChainageForm form = Opened(out projectForm);
                form.pages.SelectedIndex = 9;
                // With no joint set chosen, RQD() returns an empty string and raises the first
                // error message.
                Assert.Equal("", form.RQD());
                Get<ComboBox>(form, "jointSetComboBox").SelectedIndex = 0;
                Get<ComboBox>(form, "spacing1ComboBox").Text = "0.5";
                Get<ComboBox>(form, "randomJointComboBox").Text = "0";
                // One joint set at 0.5 m spacing with no random joints gives 2 joints per metre.
                // The expected 108 fits 115 − 3.3·2 = 108.4 cut to a whole number, a value above
                // the 100 that isValidRqd accepts.
                Assert.Equal("108", form.RQD());
                Assert.False((bool)Call(form, "isValidRqd", 101));
                Assert.True((bool)Call(form, "isValidRqd", 100));
                // The second message comes from the refused 101.
                Assert.Equal(new[] { "Error: Choose number of joint sets, please.", "Error: Invalid RQD input" }, dialogs.Seen);
                form.Close();
            }
        }

        [Fact]
        public void DipAbove90AndStrikeAbove360AreRefusedAndBadTextRestored()
        {
            using (Dialogs dialogs = new Dialogs("OK", "OK"))
            {
                ProjectForm projectForm;
                ChainageForm form = Opened(out projectForm);
                // A joint is drawn with the first line type so that dip and strike have a segment
                // to write into; currentSegment is that new joint.
                DrawOnFirstChainage(form);
                Get<ComboBox>(form, "lineTypeComboBox").SelectedIndex = 0;
                Mouse(form, "drawPanel_MouseDown", 20, 40);
                GeologySegment joint = Get<GeologySegment>(form, "currentSegment");
                Text(form, "dipTextBox", "95");
                // A dip of 95 sets the error flag and is not stored; the accepted 45 then reaches
                // the segment.
                Assert.True(Get<bool>(form, "inputError"));
                Text(form, "dipTextBox", "45");
                Assert.Equal(45, joint.Dip);
                Text(form, "strikeTextBox", "400");
                // After the refused 400, non-numeric text raises no further message; the box is
                // just set back to "90".
                Text(form, "strikeTextBox", "12x");
                Assert.Equal("90", Get<TextBox>(form, "strikeTextBox").Text);
                Text(form, "strikeTextBox", "275");
                Assert.Equal(275, joint.Strike);
                Assert.Equal(new[] { "Input error: Legal values for Dip is 0 to 90 degrees", "Input error: Legal values for Strike is 0 to 360 degrees" }, dialogs.Seen);
                form.Close();
            }
        }

        [Fact]
        public void ChainageWithoutItsStartOrOverlappingARegisteredOneIsRefused()
        {
            using (Dialogs dialogs = new Dialogs("OK", "OK", "OK"))
            {
                ProjectForm projectForm;
                ChainageForm form = Opened(out projectForm);
                PickT1(form);
                form.pages.SelectedIndex = 5;
                Text(form, "employeeTextBox", "geolog");
                // Only the end chainage is filled in, so the first save fails on the empty start.
                Text(form, "toChainageTextBox", "25");
                Press(form, "saveButton");
                Text(form, "fromChainageTextBox", "15");
                // Here the range 15 to 25 overlaps the registered 10 to 20, and the page stays at
                // 5.
                Press(form, "saveButton");
                Assert.Equal(5, form.pages.SelectedIndex);
                Text(form, "fromChainageTextBox", "20");
                // A range starting at 20 only touches the registered 10 to 20, so it is accepted
                // and the form moves on to page 6.
                Press(form, "saveButton");
                Assert.Equal(6, form.pages.SelectedIndex);
                Assert.Equal(new[] { "Info: Chainage must be a number.", "Error: Chainage overlap with existing chainage 10 - 20", "Info: Choose values and save" }, dialogs.Seen);
                form.Close();
            }
        }
    }
}
