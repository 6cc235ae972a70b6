using System;

namespace TORRONIX
{
    public enum MessageType
    {
        Object,
        Interaction,
    }
    public enum SettingCategory
    {
        Listener,
        TrainingArgument,
        HardwareInfo,
        Manipulation,
        ConnectingDevice,
        CameraUri
    }

    public enum SettingSubAttribute
    {
        Configs,
    }

    public enum ActionName
    {
        PlayMusic,
    }

    /// <summary>
    /// Configuration names a peer by these member names, which are compared as strings.
    /// </summary>
    public enum Destination
    {
        Federate,
        XR,
    }

    public enum ConnectionStatus
    {
        Disconnect,
        Connected,
    }

    /// <summary>
    /// Configuration control types must equal these member names exactly.
    /// </summary>
    public enum ControlType
    {
        ComboBox,
        Label,
        Button,
        TextBox,
        Complex,
    }
}
