/*
 * Uses xUnit to check the telemetry controller, telemetry events and the text formatter, the HSL
 * colour type, the dimensioning visibility settings and a few helpers against worked values. The
 * telemetry tests read the events they send back from a recording sender, and the shutdown test
 * runs its work in an AppDomain of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using CybeVel.DataAnalytics;
using CybeVel.Revit.Extentions.Calculate.Heating;
using CybeVel.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using CybeVel.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using CybeVel.Utilities.AppDomainUtils;
using CybeVel.Utilities.ColorUtilities;
using Xunit;
using Color = System.Drawing.Color;

namespace CybeVel.Revit.FramingExtensions4D.Tests
{
    public class TelemetryTests
    {
        [Fact]
        public void EventsReachTheSenderAndQueuedEventsArriveTogether()
        {
            TelemetryRecorder recorder = new TelemetryRecorder();
            // A succeeded command named cModifyFrame is expected to arrive alone, named
            // ModifyFrameCmd with status 1.
            TelemetryController.SendCommand("cModifyFrame", "Succeeded");
            TelemetryEvent sent = Assert.Single(recorder.NextBatch());
            Assert.Equal("ModifyFrameCmd", sent.Name);
            Assert.Equal(1, sent.Status);

            // The test relies on the recorder holding a send while Gate is reset and setting
            // Entered once a send has begun.
            recorder.Gate.Reset();
            recorder.Entered.Reset();
            TelemetryController.Send(TelemetryEvent.Create("first", ""));
            // Waits at most ten seconds, so a stalled controller fails the test instead of hanging
            // it.
            Assert.True(recorder.Entered.Wait(TimeSpan.FromSeconds(10)));
            // These three are sent while the first send is still held, so they queue up and are
            // expected to arrive together as one batch, after the batch that holds only first.
            TelemetryController.Send(new[] { TelemetryEvent.Create("a", ""), TelemetryEvent.Create("b", ""), TelemetryEvent.Create("c", "") });
            // Opening the gate releases the held send and lets the queued batch follow it.
            recorder.Gate.Set();
            Assert.Equal(new[] { "first" }, recorder.NextBatch().Select(e => e.Name));
            Assert.Equal(new[] { "a", "b", "c" }, recorder.NextBatch().Select(e => e.Name));
        }

        [Fact]
        public void ShutdownWaitsForASenderThatCompletesLater()
        {
            // Shutdown ends the controller for good: it runs in a domain of its own.
            AppDomain domain = AppDomain.CreateDomain("telemetry", null, AppDomain.CurrentDomain.SetupInformation);
            // Unloading the domain in the finally block discards the shut-down controller even
            // when the callback or an assertion fails.
            try
            {
                // DoCallBack needs a static method such as SendThenShutdown; that method runs
                // inside the new domain, which was created with this domain's setup so the same
                // assemblies load there.
                domain.DoCallBack(SendThenShutdown);
                // The list lives in the other domain, so the names come back as a string array
                // stored with SetData.
                Assert.Equal(new[] { "late" }, (string[])domain.GetData("delivered"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void SendThenShutdown()
        {
            List<string> delivered = new List<string>();
            TelemetryController.SetTelemetrySender(new LateSender(delivered));
            TelemetryController.Send(TelemetryEvent.Create("late", ""));
            // Shutdown is expected to return only after the sender's delayed task has finished, so
            // that delivered already holds late when it is copied.
            TelemetryController.Shutdown();
            AppDomain.CurrentDomain.SetData("delivered", delivered.ToArray());
        }

        /// <summary>
        /// A sender whose task completes a while after it is handed the events.
        /// </summary>
        private sealed class LateSender : ITelemetrySender
        {
            /// <summary>
            /// Filled after the delay inside Send and read only once Shutdown has returned.
            /// </summary>
            private readonly List<string> _delivered;

            public LateSender(List<string> delivered)
            {
                _delivered = delivered;
            }

            public Task Send(TelemetryEvent e)
            {
                // The single-event overload goes through the batch overload, so both record the
                // same way and both are delayed.
                return Send(new[] { e });
            }

            public async Task Send(IEnumerable<TelemetryEvent> events)
            {
                await Task.Delay(300);
                _delivered.AddRange(events.Select(e => e.Name));
            }
        }

        [Fact]
        public void CreateCommandGivesStatusOneOnlyForSucceededAndNoneForBlankInformation()
        {
            // Status is 1 for Succeeded in any letter case and 0 otherwise; whitespace-only
            // additional information becomes None, while other text is kept.
            Assert.Equal(1, TelemetryEvent.CreateCommand("cRun", "Succeeded").Status);
            Assert.Equal(1, TelemetryEvent.CreateCommand("cRun", "succeeded").Status);
            Assert.Equal(0, TelemetryEvent.CreateCommand("cRun", "Failed").Status);
            Assert.Equal("None", TelemetryEvent.CreateCommand("cRun", "Succeeded", " ").AdditionalInfo);
            Assert.Equal("wall 1", TelemetryEvent.CreateCommand("cRun", "Succeeded", "wall 1").AdditionalInfo);
        }

        [Fact]
        public void FormatCommandName()
        {
            // A leading c or Command is dropped and Cmd is appended, unless the name already ends
            // in Cmd.
            Assert.Equal("ModifyFrameCmd", TelemetryTextValueFormatter.FormatCommandName("cModifyFrame"));
            Assert.Equal("SaveCmd", TelemetryTextValueFormatter.FormatCommandName("CommandSave"));
            Assert.Equal("RunCmd", TelemetryTextValueFormatter.FormatCommandName("RunCmd"));
            // A run of spaces becomes one underscore, and the exclamation mark is dropped.
            Assert.Equal("my_commandCmd", TelemetryTextValueFormatter.FormatCommandName("my  command!"));
            // Fifty characters are cut to forty before the suffix is added, 43 in all; null gives
            // an empty string.
            Assert.Equal(new string('x', 40) + "Cmd", TelemetryTextValueFormatter.FormatCommandName(new string('x', 50)));
            Assert.Equal(string.Empty, TelemetryTextValueFormatter.FormatCommandName(null));
        }

        [Fact]
        public void FormatUiElementName()
        {
            // Colons, semicolons and braces are removed, and in the next case the underscores go
            // as well.
            Assert.Equal("abcd", TelemetryTextValueFormatter.FormatUiElementName("a:b;c{d}"));
            Assert.Equal("SaveButton", TelemetryTextValueFormatter.FormatUiElementName("Save__Button"));
            // A trailing ViewModel or separate word View is removed, but PartViews, where View is
            // not the end, is kept.
            Assert.Equal("Settings", TelemetryTextValueFormatter.FormatUiElementName("SettingsViewModel"));
            Assert.Equal("Part", TelemetryTextValueFormatter.FormatUiElementName("Part View"));
            Assert.Equal("PartViews", TelemetryTextValueFormatter.FormatUiElementName("PartViews"));
            // Sixty characters are cut to forty; unlike FormatCommandName, a null name stays null.
            Assert.Equal(40, TelemetryTextValueFormatter.FormatUiElementName(new string('y', 60)).Length);
            Assert.Null(TelemetryTextValueFormatter.FormatUiElementName(null));
        }

        [Fact]
        public void FormatButtonNameAndMakeAbbreviations()
        {
            // OpenConfiguration is expected to shorten to OpeCfg, followed by the suffix Btn.
            Assert.Equal("OpeCfgBtn", TelemetryTextValueFormatter.FormatButtonName("OpenConfiguration"));
            Assert.Equal("Sel_Lyt", "select_layout".MakeAbbreviations());
            // With the arguments X and 2, select layout is expected to give Se_LyX, so the space
            // becomes an underscore and X ends the result.
            Assert.Equal("Se_LyX", "select layout".MakeAbbreviations("X", 2));
        }

        [Fact]
        public void FormatAdditionalInfoKeepsHundredCharacters()
        {
            // A string of 150 characters is cut to its first 100; null stays null.
            Assert.Equal(new string('a', 100), TelemetryTextValueFormatter.FormatAdditionalInfo(new string('a', 150)));
            Assert.Null(TelemetryTextValueFormatter.FormatAdditionalInfo(null));
        }
    }

    public class ColorRGBTests
    {
        [Fact]
        public void FromHSLGivesTheColourOfEachSextant()
        {
            // With full saturation and lightness 0.5, hue 0 gives red and hue 0.5 gives cyan.
            AssertRgb(ColorRGB.FromHSL(0, 1, 0.5), 255, 0, 0);
            // Hue 0.25 lies halfway through the second sextant, so red is half of 255, 127.5,
            // which rounds to 128.
            AssertRgb(ColorRGB.FromHSL(0.25, 1, 0.5), 128, 255, 0);
            AssertRgb(ColorRGB.FromHSL(0.5, 1, 0.5), 0, 255, 255);
            // Hue 5.5/6 lies halfway through the last sextant, so blue comes to 128 in the same
            // way.
            AssertRgb(ColorRGB.FromHSL(5.5 / 6, 1, 0.5), 255, 0, 128);
            // An alpha of 2, above the range 0 to 1, is expected to give 255.
            Assert.Equal(255, ColorRGB.FromHSLA(0.5, 1, 0.5, 2).A);
        }

        [Fact]
        public void FromHSLGivesGreyWithoutSaturation()
        {
            // With no saturation, every channel is the lightness times 255, so 0.4 gives 102.
            AssertRgb(ColorRGB.FromHSL(0.7, 0, 0.4), 102, 102, 102);
            // Lightness 1 gives white whatever the hue.
            AssertRgb(ColorRGB.FromHSL(0.2, 1, 1), 255, 255, 255);
        }

        [Fact]
        public void HueSaturationAndLightnessAreReadBack()
        {
            ColorRGB cyan = new ColorRGB(Color.FromArgb(0, 255, 255));
            // The third argument compares to three decimal places, which absorbs float rounding.
            Assert.Equal(0.5f, cyan.H, 3);
            Assert.Equal(1f, cyan.S, 3);
            Assert.Equal(0.5f, cyan.L, 3);
        }

        [Fact]
        public void ConvertsToAndFromDrawingColor()
        {
            // The explicit cast from Color keeps the alpha, red, green and blue bytes.
            ColorRGB rgb = (ColorRGB)Color.FromArgb(10, 20, 30, 40);
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, new[] { rgb.A, rgb.R, rgb.G, rgb.B });
            // The assignment uses an implicit conversion to Color, and FromHSL gives an opaque
            // colour.
            Color color = ColorRGB.FromHSL(0.5, 1, 0.5);
            Assert.Equal(Color.FromArgb(255, 0, 255, 255), color);
            // A default ColorRGB is expected to convert to opaque white.
            Assert.Equal(Color.FromArgb(255, 255, 255, 255), (Color)new ColorRGB());
        }

        private static void AssertRgb(ColorRGB rgb, byte r, byte g, byte b)
        {
            Assert.Equal(new[] { r, g, b }, new[] { rgb.R, rgb.G, rgb.B });
        }
    }

    public class DimensioningSettingsTests
    {
        [Fact]
        public void FrontIsForcedOnAndLockedWhileSideOrBackIsOn()
        {
            VisibilityVM visibility = new VisibilityVM { Front = false, Side = true, IsMainGeomentryFrontReadOnly = false };
            // The handler is called directly, so the result does not depend on whether it is
            // subscribed to the view model's own events.
            visibility.SettingsChangeed(visibility, new PropertyChangedEventArgs("Side"));
            // Turning Side on is expected to force Front on and lock it.
            Assert.True(visibility.Front);
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);

            // With Side and Back both off, Front is expected to unlock; the value of Front is not
            // checked.
            visibility.Side = false;
            visibility.SettingsChangeed(visibility, new PropertyChangedEventArgs("Side"));
            Assert.False(visibility.IsMainGeomentryFrontReadOnly);

            visibility.Front = false;
            // Turning Back on is expected to force and lock Front just as Side did.
            visibility.Back = true;
            visibility.SettingsChangeed(visibility, new PropertyChangedEventArgs("Back"));
            Assert.True(visibility.Front);
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);
        }

        [Fact]
        public void CopiesKeepEveryOptionAndNotifyOnlyTheirOwnListeners()
        {
            VisibilityVM original = new VisibilityVM { IncludePrecastConcreateToConreate = true };
            // The copy constructor is expected to carry this option across.
            Assert.True(new VisibilityVM(original).IncludePrecastConcreateToConreate);

            // A listener on the original counts notifications, and a change made to a GetCopy
            // result must not reach it.
            int notified = 0;
            original.PropertyChanged += (sender, e) => notified++;
            original.GetCopy().Side = false;
            Assert.Equal(0, notified);
        }

        [Fact]
        public void SideNamesComeFromTheStringTable()
        {
            Assert.Equal("Front Elements in View", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Front }.Name);
            Assert.Equal("Back Elements in View", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Back }.Name);
            Assert.Equal("Side Elements in View", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Side }.Name);
            // A position outside the enum, such as 7, is expected to be named by its number.
            Assert.Equal("7", new DimensionSideAndJoinBetweenItem { Position = (DimensionElementsInViewPosition)7 }.Name);
        }
    }

    public class UtilityTests
    {
        [Fact]
        public void EnvironmentVariablesHoldAVariableSetHere()
        {
            // The variable is set on this process, so it should appear in the dictionary that is
            // read back.
            Environment.SetEnvironmentVariable("CYBEVEL_TEST_VARIABLE", "framing");
            Assert.Equal("framing", EnviromentVariables.GetEnvironmentVariables()["CYBEVEL_TEST_VARIABLE"]);
        }

        [Fact]
        public void ToStringShowsTheValues()
        {
            SortMarkViewItem item = new SortMarkViewItem
            {
                CurrentMark = "A1", NewMark = "A2", SortMarkId = "3", LastSortMarkId = "2", CalculatedSortMarkId = "C3", LastCalculatedSortMarkId = "C2"
            };
            // The expected text fixes the labels and the order of all six marks.
            Assert.Equal("CurrentMark : A1, New Mark : A2, Sort Mark Id : 3, Last Sort Mark Id : 2, Calculated Index : C3, Last Calculated Index : C2", item.ToString());
            // The radiator's text joins the symbol's id, the power and the length as key=value
            // pairs separated by semicolons.
            RadiatorSymbolInfo radiator = new RadiatorSymbolInfo(new FamilySymbol { Id = new ElementId(7) }, 1200, 2);
            Assert.Equal("symbolId=7;Power=1200;Length=2", radiator.ToString());
        }
    }
}
