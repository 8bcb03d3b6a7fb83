namespace CallFlowProvisioning.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web.Services.Protocols;
    using SYRIVO.Sdk.CallFlowProvisioningCapability;
    using Xunit;

    [Collection("stand-in")]
    public class CallFlowProvisioningManagerTests
    {
        private readonly CallFlowProvisioningManager manager = new CallFlowProvisioningManager();
        private readonly byte[] content = Encoding.UTF8.GetBytes("call flow");

        [Fact]
        public void PutThenGetReturnsTheSameBytes()
        {
            manager.PutFile(@"\flows\put.xml", content, false);
            Assert.Equal(content, manager.GetFile(@"\flows\put.xml"));
        }

        [Fact]
        public void ListShowsTheNamesWithTheirUpdateTimes()
        {
            // The window runs from a second before the put to a second after the list, in UTC, to
            // allow for the round trip.
            DateTime before = DateTime.UtcNow.AddSeconds(-1);
            manager.PutFile(@"\flows\listed.xml", content, true);
            FileInfo listed = manager.ListFiles().Single(file => file.Name == @"\flows\listed.xml");
            Assert.InRange(listed.LastUpdateTime.ToUniversalTime(), before, DateTime.UtcNow.AddSeconds(1));
        }

        [Fact]
        public void DeleteRemovesTheFile()
        {
            manager.PutFile(@"\flows\deleted.xml", content, true);
            manager.DeleteFile(@"\flows\deleted.xml");
            Assert.DoesNotContain(manager.ListFiles(), file => file.Name == @"\flows\deleted.xml");
        }

        [Fact]
        public void GenerateSpeechStoresAWaveFile()
        {
            manager.GenerateSpeech(@"\audio\speech.wav", "Welcome", "en", true);
            byte[] wav = manager.GetFile(@"\audio\speech.wav");
            // A WAV file has RIFF in bytes 0 to 3 and WAVE in bytes 8 to 11; bytes 4 to 7 hold a
            // size.
            Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
            Assert.Equal("WAVE", Encoding.ASCII.GetString(wav, 8, 4));
        }

        [Fact]
        public void AsynchronousCallsRaiseTheirCompletedEventsWithTheResult()
        {
            CallFlowProvisioningService service = new CallFlowProvisioningService();
            BlockingCollection<object> results = new BlockingCollection<object>();
            service.putFileCompleted += (sender, e) => results.Add(e.Error ?? (object)e.Result);
            service.generateSpeechCompleted += (sender, e) => results.Add(e.Error ?? (object)e.Result);
            service.listFilesCompleted += (sender, e) => results.Add(e.Error ?? (object)e.Result);
            service.getFileCompleted += (sender, e) => results.Add(e.Error ?? (object)e.Result);
            service.deleteFileCompleted += (sender, e) => results.Add(e.Error ?? (object)e.Result);
            // Each handler queues the error if there is one and the result otherwise; this starts
            // one call and takes one outcome within 30 seconds, so, as calls run one at a time,
            // the outcome is that call's, and a call that never completes fails instead of
            // hanging.
            Func<Action, object> call = start =>
            {
                object result;
                start();
                Assert.True(results.TryTake(out result, TimeSpan.FromSeconds(30)));
                return result;
            };

            Assert.Equal("OK", call(() => service.putFileAsync(@"\flows\async.xml", content, true)));
            Assert.Equal("OK", call(() => service.generateSpeechAsync(@"\audio\async.wav", "Hello", "en", true)));
            Assert.Contains((IEnumerable<FileInfo>)call(() => service.listFilesAsync()), file => file.Name == @"\flows\async.xml");
            Assert.Equal(content, call(() => service.getFileAsync(@"\flows\async.xml")));
            Assert.Equal("OK", call(() => service.deleteFileAsync(@"\flows\async.xml")));
            // After the delete, getFile is refused and the proxy reports the fault as a
            // SoapException in Error.
            Assert.IsType<SoapException>(call(() => service.getFileAsync(@"\flows\async.xml")));
        }
    }
}
