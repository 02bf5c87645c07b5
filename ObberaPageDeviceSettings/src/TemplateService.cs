/*
 * Forwards template listing, reading, storing and deleting for a device type to the injected
 * model, returning each result unchanged, so the model holds all template state.
 */
using System.Collections.Generic;
using SydaTia;
using Obbera.Model;

namespace Obbera.Page
{
    /// <summary>
    /// ITemplateService-Implementierung
    /// </summary>
    public class TemplateService : ITemplateService
    {
        /// <summary>
        /// Set only in the constructor; every method calls through it.
        /// </summary>
        private IModelLoggerBase _imodel;

        public TemplateService(IModelLoggerBase model)
        {
            _imodel = model;
        }

        public List<string> ReadTemplateNames(string deviceType)
        {
            return _imodel.GetTemplateNames(deviceType);
        }

        public LoggerTemplateBase ReadTemplate(string name, string deviceType)
        {
            return _imodel.ReadSettingsData(name, deviceType);
        }

        /// <summary>
        /// The model's success flag is passed back as is; a template is addressed by name and
        /// device type together.
        /// </summary>
        public bool StoreTemplate(LoggerTemplateBase template, string name, string deviceType)
        {
            return _imodel.StoreSettingsData(template, name, deviceType);
        }

        public bool DeleteTemplate(string name, string deviceType)
        {
            return _imodel.RemoveSettingsData(name, deviceType);
        }
    }
}
