// Stand-in for the host SDK's application, configuration, provider and measurement-client
// interfaces (Vector.CANalyzer, Vector.CANoe): only the members the component calls. The host
// stand-in program (stubs/Host) implements them.
using System;
using System.Windows.Forms;

namespace Vector.CANalyzer
{
    /// <summary>The host application; hands in its services through GetService.</summary>
    public interface IApplication : IServiceProvider
    {
        bool IsCANalyzerExpert { get; }
        bool IsCANalyzerPro { get; }
        bool IsMeasurementRunning { get; }
        IConfiguration Configuration { get; }
        void ShowHelp(uint helpId);
    }

    /// <summary>The host's open configuration.</summary>
    public interface IConfiguration
    {
        event EventHandler ConfigurationClosing;
        event EventHandler ConfigurationOpened;
        void SetModified();
    }

    /// <summary>A component that shows a control in one of the host's windows.</summary>
    public interface IControlProvider : IDisposable
    {
        Control Control { get; }
        bool HelpRequested();
    }

    /// <summary>A component that the host tells about its measurement.</summary>
    public interface IMeasurementClient
    {
        void InitMeasurement();
        void StartMeasurement();
        void StopMeasurement();
        void EndMeasurement();
    }
}

namespace Vector.CANoe
{
    /// <summary>The application interface of the larger edition.</summary>
    public interface IApplication : Vector.CANalyzer.IApplication
    {
        bool IsCANoePex { get; }
    }
}

namespace Vector.CANalyzer.Serialization
{
    /// <summary>Marks the host version a serialized component needs.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RequiredApplicationVersionAttribute : Attribute
    {
        public RequiredApplicationVersionAttribute(int version) { }
    }

    /// <summary>Marks the serialization version of a component.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class VersionableAttribute : Attribute
    {
        public VersionableAttribute(int major, int minor, int build) { }
    }
}
