/*
 * NUnit fixture in the "device" category for ModelLogger175_177, sharing one instance built with
 * the default HAL logger across all tests.
 */
using  SydaTia;
using NUnit.Framework;

namespace Obbera.Model
{
    [TestFixture]
    [Category("device")]
    public class TestLogger175Serial
    {
        private ModelLogger175_177 target;

        [OneTimeSetUp]
        public void SetupFixture()
        {
            // Built once per fixture, so state such as the DataRecoveryEvent subscription added by
            // Connect carries over between tests.
            target = new ModelLogger175_177();
        }

        [SetUp]
        public void Setup()
        { }

        [TearDown]
        public void TearDown()
        {
            // Runs after every test; Disconnect removes one DataRecoveryEvent subscription and
            // calls the HAL Disconnect even if no test connected.
            target.Disconnect();
        }

        [Test]
        public void Connect_wrongCOMPort_false()
        {
        }

        [Test]
        public void Connect_correctCOMPort_true()
        {
        }
        [Test]
        [Ignore("nur so")]
        public void IgnoreTest()
        {
        }

        [Test]
        public void Connect_COMPortNotExists_false()
        {
        }

        [Test]
        public void Disconnect_void_offline()
        {
        }

        [Test]
        public void DisconnectTwice_void_noException()
        {
        }

        [Test]
        public void TestName_void_string()
        {
        }

        [Test]
        public void TestDeviceName_void_string()
        {
        }

        
    }
}
