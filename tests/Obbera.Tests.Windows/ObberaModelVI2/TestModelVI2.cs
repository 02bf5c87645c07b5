/*
 * Exercises ModelIEVI2 against sample vi2 files by importing a known file and reading its first
 * value, rejecting a missing path, and exporting a loaded protocol and then reloading it. A new
 * ModelIEVI2 is created before each test, but the handle map that ImportFrom fills is static, so a
 * path imported once stays registered for the rest of the run.
 */
namespace Obbera.Model.Test
{
    using System;    using System.Collections.Generic;    using System.IO;    using System.Threading;
    using NUnit.Framework;
    using TeldaNor;
    using Obbera.Tests.ObberaModelVI2Tests;

    [TestFixture]
    [Category("device")]
    public class TestModelVI2
    {
        private static readonly string mSampleFile = Vi2Samples.T3;
        private ModelIEVI2 mTarget = null;

        [OneTimeSetUp]
        public void InitBeforeAll()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        [SetUp]
        public void InitBeforeEach()
        {
            mTarget = new ModelIEVI2();
        }

        [Test]
        public void new_Instance()
        {
            Assert.That(mTarget, Is.TypeOf(typeof(ModelIEVI2)));
        }

        [Test]
        public void Load_ExistingFile_SomeRowsAndCols()
        {
            IMeasurement protocol = mTarget.ImportFrom(mSampleFile);

            Assert.That(protocol.NumberOfRows, Is.AtLeast(1), "at least one row found");
            Assert.That(protocol.NumberOfChannels, Is.AtLeast(1), "at least one channel found");

            // GetMeasurand rounds the stored value to two decimals, and the 0.1 tolerance compares
            // it with the expected first reading.
            Assert.AreEqual(24.3, (double)(SydaTia.ObberaDouble) protocol.GetMeasurand(0, 0).Value, 0.1);
        }
        
        [Ignore("no, it doesn't!")]
        [Test]
        public void Load_ExistingFile_Twice()
        {

            Console.WriteLine("run 1");
            // Both runs import the same path, and nothing here deletes the first protocol, so the
            // second ImportFrom finds the path in the static handle map and throws
            // FileAlreadyOpenException.
            Load_ExistingFile_SomeRowsAndCols();
            Thread.Sleep(1500);
            Console.WriteLine("run 2");
            Load_ExistingFile_SomeRowsAndCols();

        }

        [Test]
        public void Load_NotExistingFile_Exception()
        {
            // The existence check runs before the extension check, so a missing .vi2 path gives
            // FileNotFoundException before any SD-card conversion is tried.
            Assert.Throws<FileNotFoundException>(() => mTarget.ImportFrom("dsfsdsdf.vi2"));
        }





        [Test]
        public void Save_LoadedProtocol_File()
        {
            TestVI2Loader loader = new TestVI2Loader();

            loader.Load(Vi2Samples.T4);
            Assert.That(loader.Protocols.Count, Is.AtLeast(1));
            string fileName = Path.Combine(Path.GetTempPath(), "vi2file.vi2");

            File.Delete(fileName);

            Assert.That(File.Exists(fileName), Is.False);
            // ExportTo throws if the first 512 bytes of the written file are all zero; reloading
            // afterwards shows that the file parses as vi2.
            mTarget.ExportTo(fileName, new ProtocolMeasurement(loader.Protocols[0]));

            Assert.That(File.Exists(fileName), Is.True, "file exists");
            loader.Load(fileName);
            Assert.That(loader.Protocols.Count, Is.AtLeast(1));

        }




        [TearDown()]
        public void CleanUpAfterEach()
        {
        }

        [OneTimeTearDown]
        public void CleanUpAfterAll()
        {
        }
    }
}
