/*
 * Checks the motion library's device list, device open and multi-channel analog helpers against
 * the card list in a text file next to the test assembly. Cards() parses that file into field
 * arrays. Number() turns a card's number field into the device number the open calls take.
 * OpenDaqCard picks and opens the first card with enough analog channels, and the tests that open
 * a card release it with mAcm_DevClose, the analog tests in a finally block so a failed assertion
 * still closes the handle.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Advantech.Motion;
using Xunit;

namespace Tests.AdvantechMotion
{
    // Advantech.Motion's own helpers (Motion.cs, MotionAppl.cs) over the driver stand-in libADVMOT.so and its data file.
    public class MotionTests
    {
        // "card <number> <type> <name> <axes> <DI> <DO> <AI> <AO>" lines of the data file beside the stand-in.
        private static string[][] Cards()
        {
            // A null separator array splits on any whitespace and RemoveEmptyEntries drops runs of
            // blanks, so each word becomes one field; lines with fewer than nine fields or another
            // first word are dropped.
            return File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(MotionTests).Assembly.Location), "advmot-cards.txt"))
                .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f.Length >= 9 && f[0] == "card").ToArray();
        }

        /// <summary>
        /// The number field is read as hexadecimal, so "25001000" gives 0x25001000; a field that is
        /// not hex makes Convert throw and fails the test.
        /// </summary>
        private static uint Number(string[] card) { return Convert.ToUInt32(card[1], 16); }

        [Fact]
        public void DeviceListCopiesTheDriversEntriesIntoTheArray()
        {
            string[][] cards = Cards();
            // The array is sized to the number of listed cards, so the count the call writes back
            // can be compared with the file one to one.
            DEV_LIST[] list = new DEV_LIST[cards.Length];
            uint count = 0;

            // count is written back through ref; only the first entry's number and name are
            // checked against the file.
            Assert.Equal((int)ErrorCode.SUCCESS, Motion.mAcm_GetAvailableDevs(list, (uint)list.Length, ref count));
            Assert.Equal((uint)cards.Length, count);
            Assert.Equal(Number(cards[0]), list[0].DeviceNum);
            Assert.Equal(cards[0][3], list[0].DeviceName);
        }

        [Fact]
        public void DeviceListWithAnEmptyOrNullArrayLeavesTheCountAlone()
        {
            uint count = 77;

            // An empty array with a length argument of 8, and a null array, must both succeed
            // without writing count, so 77 is still there afterwards.
            Assert.Equal((int)ErrorCode.SUCCESS, Motion.mAcm_GetAvailableDevs(new DEV_LIST[0], 8, ref count));
            Assert.Equal((int)ErrorCode.SUCCESS, Motion.mAcm_GetAvailableDevs(null, 8, ref count));
            Assert.Equal(77u, count);
        }

        [Fact]
        public void DevOpenWithTimeoutOpensAListedCard()
        {
            IntPtr dev = IntPtr.Zero;

            // The second argument is a timeout in milliseconds; a free card opens with SUCCESS and
            // a nonzero handle.
            Assert.Equal((uint)ErrorCode.SUCCESS, Motion.mAcm_DevOpen(Number(Cards()[0]), 500, ref dev));
            Assert.NotEqual(IntPtr.Zero, dev);
            Motion.mAcm_DevClose(ref dev);
        }

        [Fact]
        public void DevOpenReturnsOtherErrorsAtOnceWithoutWaitingOutTheTimeout()
        {
            IntPtr dev = IntPtr.Zero;
            Stopwatch sw = Stopwatch.StartNew();

            // A number the call is expected to reject with some error other than 0x83000002; it
            // must come back in under 1500 ms although the timeout is 3000, so only that one code
            // is retried.
            uint ret = Motion.mAcm_DevOpen(0x7F000000u, 3000, ref dev);

            Assert.NotEqual((uint)ErrorCode.SUCCESS, ret);
            Assert.NotEqual(0x83000002u, ret);
            Assert.True(sw.ElapsedMilliseconds < 1500, "spun " + sw.ElapsedMilliseconds + " ms");
        }

        [Fact]
        public void DevOpenRetriesACardHeldByAnotherProcessUntilTheTimeout()
        {
            IntPtr dev = IntPtr.Zero;
            Stopwatch sw = Stopwatch.StartNew();

            // 0x27001000 is listed "busy" in the data file: every open reports it held by another process.
            Assert.Equal(0x83000002u, Motion.mAcm_DevOpen(0x27001000u, 300, ref dev));
            // The full 300 ms must have passed, showing the open kept retrying instead of giving
            // up on the first 0x83000002 reply.
            Assert.True(sw.ElapsedMilliseconds >= 300, "gave up after " + sw.ElapsedMilliseconds + " ms");
            // With a timeout of 0 the same code still comes back instead of the call blocking.
            Assert.Equal(0x83000002u, Motion.mAcm_DevOpen(0x27001000u, 0, ref dev));
        }

        // The first card with at least two AI and two AO channels, opened.
        private static IntPtr OpenDaqCard(out string[] card)
        {
            // Fields 7 and 8 are the AI and AO counts; First throws if no card has two of each,
            // which fails every test using this helper.
            card = Cards().First(c => int.Parse(c[7]) >= 2 && int.Parse(c[8]) >= 2);
            IntPtr dev = IntPtr.Zero;
            Assert.Equal((uint)ErrorCode.SUCCESS, Motion.mAcm_DevOpen(Number(card), ref dev));
            return dev;
        }

        [Fact]
        public void MultiChannelAiReadStopsAtTheFirstFailingChannelAndZeroesTheRest()
        {
            string[] card;
            IntPtr dev = OpenDaqCard(out card);
            try
            {
                int ai = int.Parse(card[7]);
                float[] single = new float[1];
                // Reading the last AI channel alone gives the value the multi-channel read must
                // put in data[0].
                Assert.Equal((uint)ErrorCode.SUCCESS, MotionAppl.mAcm_DaqAiGetVoltData(dev, (ushort)(ai - 1), 1, single));
                // Prefilled with 9s so channels the read zeroed can be told from ones it never
                // touched.
                float[] data = { 9, 9, 9, 9 };

                // the last channel reads, the next one does not exist
                uint ret = MotionAppl.mAcm_DaqAiGetVoltData(dev, (ushort)(ai - 1), 4, data);

                Assert.NotEqual((uint)ErrorCode.SUCCESS, ret);
                // Starting at ai-1 with count 4, channel ai-1 reads and channel ai fails, so the
                // failing channel and the two after it are zeroed, not left at 9.
                Assert.Equal(new float[] { single[0], 0, 0, 0 }, data);
            }
            finally { Motion.mAcm_DevClose(ref dev); }
        }

        [Fact]
        public void MultiChannelAoWriteStopsAtTheFirstFailingChannel()
        {
            string[] card;
            IntPtr dev = OpenDaqCard(out card);
            try
            {
                // last is the highest AO channel index, so writing two channels from it reaches a
                // channel, last+1, that does not exist.
                ushort last = (ushort)(int.Parse(card[8]) - 1);
                float[] back = new float[1];

                uint ret = MotionAppl.mAcm_DaqAoSetVoltData(dev, last, 2, new float[] { 4.5f, 7f });

                Assert.NotEqual((uint)ErrorCode.SUCCESS, ret);
                Assert.Equal((uint)ErrorCode.SUCCESS, MotionAppl.mAcm_DaqAoGetVoltData(dev, last, 1, back));
                // Channel last reads back 4.5, so the write before the failing channel took effect
                // although the call as a whole reported an error.
                Assert.Equal(4.5f, back[0]);
            }
            finally { Motion.mAcm_DevClose(ref dev); }
        }
    }
}
