/*
 * Runs ModelManager.LoadModels and checks the dictionary it returns. Each concrete model type,
 * including the fake test model, must map to an instance of itself, with no entry for the
 * ModelIEBase base type.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Obbera.Model;

namespace Obbera.Tests.ObberaModelTests
{
	[TestFixture]
	public class ModelManagerTest
	{
		[Test]
		public void LoadModels_CreatesTheModelsOfTheObberaModelDllsBesideIt()
		{
			Dictionary<Type, ModelBase> models = new ModelManager().LoadModels();

			Assert.IsInstanceOf<ModelAnalyse>( models[typeof( ModelAnalyse )] );
			Assert.IsInstanceOf<TestModelIEFake>( models[typeof( TestModelIEFake )] );
			Assert.IsFalse( models.ContainsKey( typeof( ModelIEBase ) ) );
		}
	}
}
