namespace TORRONIX.EventListeners
{
    /// <summary>
    /// A listener that the unit's setting file names; nothing calls one through this type.
    /// </summary>
    interface IListener
    {
    }
}
