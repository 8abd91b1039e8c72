/*
 * Tests the Revit command entry points and the licence helpers. Message boxes are captured with
 * MessageBoxCloser, and telemetry with TelemetryRecorder, whose constructor drains events queued
 * earlier so that a later Flush returns only what the test caused. Without a licence, the commands
 * must fail with the licence message and no telemetry. Given a tool callback, cModifyFrame.Start
 * must finish its transaction before the callback runs and report the outcome as one
 * "ModifyFrameCmd" event.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CybeVel.DataAnalytics;
using CybeVel.Licensing;
using CybeVel.Revit.WallPlus;
using CybeVel.Revit.WallPlus.Commands;
using Xunit;

namespace CybeVel.Revit.FramingExtensions4D.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Expected text of every licence-denied box; it is compared exactly, so a wording change
        /// breaks three tests.
        /// </summary>
        private const string LicenceMessage = "You don't have a license for this feature. Please check your Licensing Status.";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own document and
        /// application.
        /// </summary>
        private readonly Document _document = new Document();
        private readonly UIApplication _application;

        public CommandTests()
        {
            _application = new UIApplication(new UIDocument(_document));
        }

        [Fact]
        public void CommandsStopAtTheLicenceCheck()
        {
            // Created first so that its constructor installs it as the sender and drains older
            // events before the commands run.
            TelemetryRecorder recorder = new TelemetryRecorder();
            IExternalCommand[] commands = { new cModifyFrame(), new cModifyStructuralConnections(), new cModifyStructuralFramings() };
            // The closer starts its timer before the calls, so the timer fires inside each modal
            // box's own message loop.
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                foreach (IExternalCommand command in commands)
                {
                    string message = "";
                    Assert.Equal(Result.Failed, command.Execute(new ExternalCommandData(_application), ref message, new ElementSet()));
                }
                // Three repeats, one per command in the array, in the order they ran.
                Assert.Equal(Enumerable.Repeat(LicenceMessage, 3), closer.Texts);
            }
            Assert.Empty(recorder.Flush());
            // Not modifiable means no transaction was left open by any command.
            Assert.False(_document.IsModifiable);
        }

        [Fact]
        public void ModifyFrameFromCltCommitsThenCallsTheTool()
        {
            TelemetryRecorder recorder = new TelemetryRecorder();
            int calls = 0;
            bool committed = false;
            Result result = cModifyFrame.Start(_application, () =>
            {
                calls++;
                // Read inside the callback: a document no longer modifiable shows that Start's
                // transaction had already closed when the tool ran.
                committed = !_document.IsModifiable;
            }, false);

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal(1, calls);
            Assert.True(committed);
            TelemetryEvent sent = Assert.Single(recorder.Flush());
            Assert.Equal("ModifyFrameCmd", sent.Name);
            Assert.Equal(1, sent.Status);
        }

        [Fact]
        public void ModifyFrameFailsWhileTheDocumentHasAnOpenTransaction()
        {
            TelemetryRecorder recorder = new TelemetryRecorder();
            // Left open on purpose so that Start cannot begin its own transaction; the document is
            // discarded with this test instance.
            new Transaction(_document, "open").Start();
            int calls = 0;
            Result result;
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                result = cModifyFrame.Start(_application, () => calls++, false);
                // Exactly one box must appear, and it must name the open transaction.
                Assert.Contains("another transaction is already open", Assert.Single(closer.Texts));
            }

            Assert.Equal(Result.Failed, result);
            Assert.Equal(0, calls);
            TelemetryEvent sent = Assert.Single(recorder.Flush());
            Assert.Equal("ModifyFrameCmd", sent.Name);
            // Failure is still reported, as Status 0 against the 1 for success above.
            Assert.Equal(0, sent.Status);
        }

        [Fact]
        public void LaunchProtectedToolShowsTheLicenceMessageOrTheError()
        {
            bool ran = false;
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                Licenses.LaunchProtectedTool(() =>
                {
                    Licenses.CheckForCncExporterLicense();
                    // Never reached, because the licence check ends the action first, as asserted
                    // after the block.
                    ran = true;
                });
                Licenses.LaunchProtectedTool(() => throw new InvalidOperationException("Frame not found"));
                Assert.False(Licenses.LaunchProtectedToolFunction(() =>
                {
                    Licenses.CheckForWallLicense();
                    return true;
                }));
                // Boxes appear in call order: the licence failure, the exception message, then the
                // second licence failure.
                Assert.Equal(new[] { LicenceMessage, "Frame not found", LicenceMessage }, closer.Texts);
            }
            Assert.False(ran);
            // A null delegate and a null licence both give false.
            Assert.False(Licenses.LaunchProtectedToolFunction(null));
            Assert.False(Licenses.IsSpLicenceValid(null));
        }

        [Fact]
        public void DistributorConfigurationReadsTheAppSettings()
        {
            const string xml = "<configuration><appSettings>"
                + "<add key=\"Distributor\" value=\"CybeVel\" /><add key=\"Region\" value=\"EU\" />"
                + "</appSettings></configuration>";
            DistributorConfiguration configuration = (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(new StringReader(xml));
            Assert.Equal(new[] { "Distributor=CybeVel", "Region=EU" }, configuration.AppSettings.Adds.Select(a => a.Key + "=" + a.Value));
        }
    }
}
