/*
 * Tests the static helpers of ModelIEBase on small stub models. BuildFilterString builds a file
 * dialog filter from the models' names and extensions. GetModel picks a model by extension. The
 * base constructor rejects file type names containing brackets.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Obbera.Model;
using TeldaNor;

namespace Obbera.Tests.ObberaModelTests
{
	[TestFixture]
	public class ModelIEBaseTest
	{
		/// <summary>
		/// Stub base whose import and export throw, so the subclasses below only supply a name and
		/// an extension.
		/// </summary>
		abstract class IEModel : ModelIEBase
		{
			public override void ExportTo( string fileName, IMeasurement measurement )
			{
				throw new NotSupportedException();
			}

			public override IMeasurement ImportFrom( string fileName )
			{
				throw new NotSupportedException();
			}
		}

		class CsvModel : IEModel
		{
			public override string FileTypeName { get { return "CSV"; } }
			public override string FileExtension { get { return "csv"; } }
		}

		class XlsModel : IEModel
		{
			public override string FileTypeName { get { return "Excel File"; } }
			public override string FileExtension { get { return "xls"; } }
		}

		/// <summary>
		/// Its name "Text (tab)" contains parentheses, which the base constructor refuses.
		/// </summary>
		class BracketModel : IEModel
		{
			public override string FileTypeName { get { return "Text (tab)"; } }
			public override string FileExtension { get { return "txt"; } }
		}

		[Test]
		public void BuildFilterString_ListsEachModelButTheFakeOne()
		{
			var models = new List<ModelIEBase> { new TestModelIEFake(), new CsvModel(), new XlsModel() };

			// Each entry reads "Name (*.ext)|*.ext", entries are joined with "|" and the fake
			// model is left out. Example: "CSV (*.csv)|*.csv".
			Assert.AreEqual( "CSV (*.csv)|*.csv|Excel File (*.xls)|*.xls", ModelIEBase.BuildFilterString( models ) );
		}

		[Test]
		public void GetModel_GivesFirstModelWithExactExtensionOrNull()
		{
			var fake = new TestModelIEFake();
			var csv = new CsvModel();
			// Two models share the csv extension; list order decides which one is returned.
			var models = new List<ModelIEBase> { fake, csv, new CsvModel() };

			// "fak" finds the fake model, so GetModel also searches models that the filter string
			// leaves out.
			Assert.AreSame( fake, ModelIEBase.GetModel( models, "fak" ) );
			Assert.AreSame( csv, ModelIEBase.GetModel( models, "csv" ) );
			// The match is case-sensitive: "CSV" finds nothing and gives null.
			Assert.IsNull( ModelIEBase.GetModel( models, "CSV" ) );
		}

		[Test]
		public void Constructor_RefusesBracketInFileTypeName()
		{
			Assert.Throws<FormatException>( () => new BracketModel() );
		}
	}
}
