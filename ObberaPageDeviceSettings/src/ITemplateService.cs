using System.Collections.Generic;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// Stored configuration templates, addressed by name and device type.
    /// </summary>
    public interface ITemplateService
    {
        List<string> ReadTemplateNames(string deviceType);
        LoggerTemplateBase ReadTemplate(string name, string deviceType);
        bool StoreTemplate(LoggerTemplateBase template, string name, string deviceType);
        bool DeleteTemplate(string name, string deviceType);
    }
}
