using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    public partial class NetworkTests
    {
        /// <summary>
        /// Two HTTP answers handed from their thread to the main thread through the Loom (as MinaClient.CreateHTTPRequest
        /// does) and run in the same frame: the first handler fails, and the second still runs.
        /// </summary>
        [Fact]
        public void AFailingHandlerOnTheLoomDoesNotLoseTheNextOneOfItsFrame()
        {
            UnityEngine.Player.Reset();
            new UnityEngine.GameObject("GameManager");
            LoomManager loom = InstanceManager.Loom;
            var ran = new List<string>();
            try
            {
                var worker = new Thread(() =>
                {
                    loom.QueueOnMainThread(() => { ran.Add("first"); throw new InvalidOperationException("handler failed"); });
                    loom.QueueOnMainThread(() => ran.Add("second"));
                });
                worker.Start();
                worker.Join();
                UnityEngine.Player.RunFrames(2);
                Assert.Equal(new[] { "first", "second" }, ran);
            }
            finally
            {
                UnityEngine.Player.Reset();
            }
        }
    }
}
