using System.Resources;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The page that lists the loggers to connect.
    /// </summary>
    public interface IObberaPageConnectDevice : IView
    {
        ResourceManager ResManager { get; }
    }

    /// <summary>
    /// The page that shows the status view of the connected logger's family.
    /// </summary>
    public interface IObberaPageShowStatusFrame : IView
    {
        void SetView(IObberaPageShowStatus view);
    }

    /// <summary>
    /// The page that shows the configuration view of the connected logger's family.
    /// </summary>
    public interface IObberaPageConfigurationFrame : IView
    {
        void SetView(IObberaPageConfiguration view);
    }

    public interface IObberaPageShowStatus : IView
    {
        string DeviceFamilyType { get; }
    }

    public interface IObberaPageConfiguration : IView
    {
        string DeviceFamilyType { get; }
    }

    public interface IObberaPageShowStatusFactory
    {
        IObberaPageShowStatus GetView(string deviceFamilyType);
    }

    public interface IObberaPageConfigurationFactory
    {
        IObberaPageConfiguration GetView(string deviceFamilyType);
    }

    /// <summary>
    /// The configuration controls of one logger family, shown inside the configuration view.
    /// </summary>
    public interface IObberaTabItemDeviceOperation : IView
    {
        bool IsAbstract { get; }
    }
}
