/*
 * Test helper that reads every protocol from a vi2 file through a single COM file object and can
 * write its protocol list back to disk. Load checks the path, loads it into that object and
 * rebuilds Protocols from the object's enumerator. Save adds each listed protocol to the same
 * object before saving it.
 */
namespace Obbera.Model
{
    using System;    using System.IO;    using System.Collections.Generic;    using System.Threading;
    using NValidate.Framework;
    using Tcddka;

    internal class TestVI2Loader : IDisposable
    {
        private tcvi2fileClass mVi2File = null;
        public IList<Protocol> Protocols { get; set; }



        public TestVI2Loader()
        {
            mVi2File = new tcvi2fileClass();

            Protocols = new List<Protocol>();
            
        }

        public void Load(string fileName)
        {
            Demand.That(fileName, "fileName").IsNotNullOrEmpty();

            if (!File.Exists(fileName))
                throw new FileNotFoundException("File " + fileName + " was not found");

            if (!mVi2File.Load(fileName))
                throw new System.Exception("something else");

            // Clearing first means Protocols holds only the protocols of the latest file.
            Protocols.Clear();
            if (mVi2File.Count > 0)
            {
                System.Collections.IEnumerator protocolEnumerator = null;
                try
                {
                    protocolEnumerator = (System.Collections.IEnumerator)mVi2File._NewEnum;
                }
                catch (InvalidCastException)
                {
                    Console.WriteLine("ice found");
                }

                // Unlike ImportFrom, which rejects files with more than one protocol, this loop
                // walks the whole enumeration and keeps all of them.
                while (protocolEnumerator.MoveNext())
                {
                    Protocol p = (Protocol)protocolEnumerator.Current;
                    Protocols.Add(p);

                    Console.WriteLine(p.NumCols);
                    
                }


                }
            else
            {
                Console.WriteLine("no protocols found");
            }

            
        }

        public void Save(string fileName)
        {
            Console.WriteLine("hallo welt");
            Demand.That(fileName, "fileName").IsNotNullOrEmpty();
            Console.WriteLine("listcount:" + Protocols.Count.ToString());
            foreach (Protocol p in Protocols)
            {
                object o = mVi2File.Add(p);

                if (o == null) throw new System.Exception("komich");
                Console.WriteLine("addcount " + mVi2File.Count.ToString());
                
            }

            // The Save result is only printed, so a failed write does not raise an exception here.
            Console.WriteLine(mVi2File.Save(fileName));
        }

        public void Dispose()
        {
            // Entries are set to null and the references dropped without Marshal.ReleaseComObject,
            // so releasing the COM objects is left to the runtime.
            for (int i = 0; i < Protocols.Count; i++)
            {
                Protocols[i] = null;
            }
            Protocols = null;
            mVi2File = null;
            System.Threading.Thread.Sleep(500);

        }
    }
}
