using System;
using System.Resources;
using System.Windows.Markup;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// A text of this assembly's page resources in XAML, {page:Text Key}; a key "$Key" is the global
    /// text Key. The keys of named controls are their names.
    /// </summary>
    public class TextExtension : MarkupExtension
    {
        static readonly ResourceManager ResManager = new ResourceManager(typeof(TextExtension).Assembly.GetName().Name + ".Resources", typeof(TextExtension).Assembly);

        public TextExtension(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Key.StartsWith("$"))
                return Localize.GetText(Key.Substring(1));
            return Localize.GetText(ResManager, Key);
        }
    }
}
