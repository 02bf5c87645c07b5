using System;
using log4net;
using SydaTia;
using SydaTia.Plugin;

namespace Obbera.Model
{
    /// <summary>
    /// Base of every model plug-in. A public parameterless constructor is required because
    /// ModelManager creates models through Activator.CreateInstance.
    /// </summary>
    public abstract class ModelBase : IPlugin
    {
        protected ILog Logger;

        public virtual int Version
        {
            get { return PluginVersion.Model; }
        }

        public virtual string Name
        {
            get { return GetType().Name; }
        }

        public ModelBase()
        {
            // Uses the runtime type's full name, so each derived model logs under its own name
            // rather than ModelBase.
            Logger = LogManager.GetLogger(GetType().FullName);
        }

        /// <summary>
        /// Perform initializations of internal properties
        /// </summary>
        /// <returns>true, if acst as main model, 
        /// false (aspects of this model already being provided by another)</returns>
        public virtual bool Init()
        {
            // ModelManager registers a model only when this returns true. A false result drops the
            // instance without error.
            return true;
        }
    }
}
