using System;

namespace TORRONIX.EventListeners
{
    /// <summary>
    /// An action run with each value of the attribute it listens to.
    /// </summary>
    interface IListener
    {
        Action<string> Action { get; }
    }
}
