/*
 * NUnit tests on an STA thread, as WPF controls need, that build an ImportHistoryItem from fake
 * model and resource objects. One test places the item in a Grid as the content of a fresh ObsaRa
 * and calls LocalizeControls. Neither test asserts anything; each passes if nothing throws.
 */
using System.Windows.Controls;
using Obbera.Model;
using NUnit.Framework;

namespace Obbera.Page.Test
{
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class TestPageAnalyse
	{
		private ObsaRa target;

		[SetUp]
		public void Init()
		{
			target = new ObsaRa();
		}

		[Test]
		public void LocalizeControls_ImportHistoryItem()
		{
			Panel grid = new Grid();
			ImportHistoryItem iHI = new ImportHistoryItem(new ModelLogger(), new TestModelIEFake(),
					"some file name string", new TestResourceManager("teststring"));
            grid.Children.Add(iHI);
			target.Content = grid;

			target.LocalizeControls();
		}

		[Test]
		public void CreateImportHistoryItem()
		{
			new ImportHistoryItem(new ModelLogger(), new TestModelIEFake(),
					"some file name string", new TestResourceManager("teststring"));
		}
	}
}
