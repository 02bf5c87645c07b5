using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Obbera.Model;

namespace Obbera.Page
{
	/// <summary>
	/// A page working on one model: Init takes the model of type ModelType from AllModels and fails
	/// when there is none. Pages without a ModelType need no model.
	/// </summary>
	public abstract class ObberaPageBase : WeltaVia
	{
		protected ILog Logger;

		protected ObberaPageBase()
		{
			Logger = LogManager.GetLogger(GetType().FullName);
		}

		protected virtual Type ModelType
		{
			get { return null; }
		}

		public ModelBase Model { get; private set; }

		public override bool Init()
		{
			if (!base.Init())
				return false;
			if (ModelType == null)
				return true;

			ModelBase model;
			AllModels.TryGetValue(ModelType, out model);
			Model = model;
			return Model != null;
		}

		/// <summary>
		/// Every model in AllModels that is a T.
		/// </summary>
		protected IList<T> FindModels<T>()
		{
			return AllModels.Values.OfType<T>().ToList();
		}
	}
}
