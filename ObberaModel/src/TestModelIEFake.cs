/*
 * An import/export model whose export alternately shows a message box and throws an IOException,
 * and whose import returns a new FakeMeasurement; its "fak" extension makes BuildFilterString skip
 * it.
 */
using TeldaNor;
using System.Windows.Forms;
using System.IO;

namespace Obbera.Model
{
    public class TestModelIEFake : ModelIEBase
    {
        public override string FileTypeName
        {
            get { return "FakeFile"; }
        }

        public override string FileExtension
        {
            get { return "fak"; }
        }

        /// <summary>
        /// Static, so the call count is shared by all instances.
        /// </summary>
        static int mFail = 0;
        public override void ExportTo(string fileName, IMeasurement measurement)
        {
            mFail++;
            // Calls 1, 3, 5 show the message; calls 2, 4 throw.
            if (0 == (mFail % 2))
            {
                throw new IOException("some IO exception");
            }
            MessageBox.Show("This would have caused an export to " + fileName);
        }

        public override IMeasurement ImportFrom(string fileName)
        {
            return new FakeMeasurement();
        }
    }
}
