// Stand-in for the Add-in Express host framework, which is not to be had here. It holds only what
// the add-in's module uses: the host application, the startup and shutdown events that the host
// raises, and the command buttons that the add-in shows in the host.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    /// <summary>
    /// Base of an add-in module. The host sets HostApplication, then raises the startup event; at
    /// the end it raises the shutdown event.
    /// </summary>
    public class ADXAddinModule : Component
    {
        public object HostApplication { get; set; }

        public event EventHandler AddinStartupComplete;

        public event EventHandler AddinBeginShutdown;

        /// <summary>The buttons the add-in puts into the host's command bar.</summary>
        public List<ADXCommandButton> Commands { get; } = new List<ADXCommandButton>();

        public void RaiseStartupComplete()
        {
            AddinStartupComplete?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseBeginShutdown()
        {
            AddinBeginShutdown?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A command button in the host's command bar: a caption, an enabled flag and a click.</summary>
    public class ADXCommandButton : Component
    {
        public string Caption { get; set; }

        public bool Enabled { get; set; }

        public event EventHandler Click;

        /// <summary>The host calls this when the user clicks; a disabled button does nothing.</summary>
        public void PerformClick()
        {
            if (Enabled)
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
