/*
 * Checks ProtocolMeasurement against one sample protocol that is loaded once for the whole
 * fixture: the times of the first and last rows, the channel and row counts, single-cell values
 * along with index errors, and channel attributes. Each test wraps the same shared Protocol in a
 * new ProtocolMeasurement and calls InitChannels, because GetMeasurand and GetChannel index the
 * channel list that only InitChannels fills.
 */
namespace Obbera.Model
{
using System;
    using NUnit.Framework;
    using Tcddka;
    using SydaTia;
    using TeldaNor;
    using Obbera.Tests.ObberaModelVI2Tests;

    public class TestProtocolMeasurement
    {
        private static readonly string mSampleFile = Vi2Samples.T3;
        private TestVI2Loader mModelVI2;
        private Protocol mProtocol;
        private ProtocolMeasurement mTarget;

        [OneTimeSetUp]
        public void InitBeforeAll()
        {
            mModelVI2 = new TestVI2Loader();
            mModelVI2.Load(mSampleFile);
            mProtocol = mModelVI2.Protocols[0];
        }

        [SetUp]
        public void InitBeforeEach()
        {
            mTarget = new ProtocolMeasurement(mProtocol);
            mTarget.InitChannels();
        }

        [Test]
        public void Constructor_Protocol_NoExceptions()
        {
            Assert.That(mTarget, Is.Not.Null, "target not null");
            Assert.That(mTarget, Is.TypeOf(typeof(ProtocolMeasurement)), "right type");
        }


        [Test]
        public void StartTime_void_DateFromVI2File()
        {
            DateTime time = mTarget.StartTime;
            DateTime expectedDate = new DateTime(2000, 6, 29, 15, 34, 42);

            Console.WriteLine("received " + time);
            Assert.That(time, Is.Not.Null, "start not null");
            Assert.That(time.Year, Is.EqualTo(2000), "correct year");

            

            // DateTime equality compares ticks only, so this passes whether StartTime marks the
            // value as UTC or as local.
            Assert.That(time, Is.EqualTo(expectedDate), "correct date");
            Console.WriteLine(mTarget.SerialNumber);

        }

        [Test]
        public void EndTime_void_DateFromVI2File()
        {
            DateTime time = mTarget.EndTime;
            DateTime expectedTime = new DateTime(2000, 6, 29, 15, 41, 34);

            Console.WriteLine("received " + time);
            Assert.That(time, Is.Not.Null, "start not null");
            Assert.That(time.Year, Is.EqualTo(2000), "correct year");

            Assert.That(time, Is.EqualTo(expectedTime), "correct date");
        }




        [Test]
        public void NumberOfChannels_void_1()
        {
            Assert.That(mTarget.NumberOfChannels, Is.EqualTo(1), "1 channel");
        }

        [Test]
        public void NumberOfRows_void_206()
        {
            Assert.That(mTarget.NumberOfRows, Is.EqualTo(206), "206 rows");
        }




        /// <summary>
        /// Cells are read at row * NumberOfChannels + col, and this protocol has one channel and
        /// 206 rows. (0, 1) and (0, 3) reach valid value slots 1 and 3, but then the one-entry
        /// channel list throws. Rows -300 and 300 fall outside the value arrays, and 205 is the
        /// last row. The result argument is unused in the throwing cases.
        /// </summary>
        [TestCase(1, 0, 24.3F)]
        [TestCase(0, 1, float.NaN, typeof(ArgumentOutOfRangeException))]
        [TestCase(-300, 0, float.NaN, typeof(IndexOutOfRangeException))]
        [TestCase(0, 3, float.NaN, typeof(ArgumentOutOfRangeException))]
        [TestCase(205, 0, 21.9F)]
        [TestCase(300, 0, float.NaN, typeof(IndexOutOfRangeException))]
        public void GetMeasurand_SeeMethodHead_ExpectedValueOrException(int row, int col, float result, Type expected = null)
        {
            if (expected != null) { Assert.Throws(expected, () => mTarget.GetMeasurand(row, col)); return; }
            IMeasurand measurand = mTarget.GetMeasurand(row, col);

            if (result == float.NaN)
            {
                Assert.Fail();
            }

            Assert.That((double)(ObberaDouble)measurand.Value, Is.EqualTo(result).Within(0.1F), "correct result");
            DateTime svTime = measurand.Time;
            // GetMeasurand takes its time from DateArray, which is already shifted to local time
            // for UTC protocols, so day and hour are checked as local time.
            Assert.That(svTime.Day, Is.EqualTo(29), "correct day");

            Assert.That(measurand.Time.Hour, Is.EqualTo(15), "correct hour");
            Assert.That(measurand.Channel.Unit, Is.EqualTo(Unit.DegreeCelsius), "correct unit");

        }
        
        /// <summary>
        /// GetChannel accepts only 0 to NumCols - 1, which is just 0 for this single-channel
        /// protocol.
        /// </summary>
        [TestCase(0)]
        [TestCase(1, typeof(ArgumentOutOfRangeException))]
        [TestCase(2, typeof(ArgumentOutOfRangeException))]
        [TestCase(-1, typeof(ArgumentOutOfRangeException))]
        public void GetChannel_ID_CorrectAttributesOrException(int col, Type expected = null)
        {
            if (expected != null) { Assert.Throws(expected, () => mTarget.GetChannel(col)); return; }
            IChannel channel = mTarget.GetChannel(col);

            Assert.That(channel, Is.Not.Null, "channel not null");
            Console.WriteLine(channel.Name);
            Assert.That(channel.Name, Is.EqualTo("no name"), "correct name");
            // Precision is the negated count of decimals, so -2 means two decimals. The name is
            // the fallback that InitChannels gives to an empty long name.
            Assert.That(channel.Precision, Is.EqualTo(-2), "correct precision");
            Assert.That(channel.Type, Is.EqualTo(typeof(ObberaDouble)), "correct precision");
        }




        [TearDown()]
        public void CleanUpAfterEach()
        {
        }

        [OneTimeTearDown]
        public void CleanUpAfterAll()
        {
            // Drops the loader's references once every test is done with the shared protocol.
            mModelVI2.Dispose();
        }
    }
}
