/*
 * Shared enums and constants. Their names are mostly compared as strings against setting values
 * through ToString, or parsed with Enum.Parse. For example, Destination names must read "Federate"
 * or "XR", and ControlType names choose which control gets built. CONTROLCOURSE holds integer
 * status codes.
 */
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

    public enum Destination
    {
        Federate,
        XR,
    }

    /// <summary>
    /// Disconnect is the status a device row starts with, until a matching object appears.
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnect,
        Connected,
    }

    public enum ControlType
    {
        ComboBox,
        Label,
        Button,
        TextBox,
        Complex,
    }

    /// <summary>
    /// Trainee fields by their Trainee member names, which are compared as strings.
    /// </summary>
    public enum TraineeInfo
    {
        ID,
        PerID,
        Account,
        Name,
        Gender,
        Birth,
        Email,
        Industry,
        Company,
        Department,
        JobTitle,
        Telephone,
        CkptSet,
        ScoreList,
        DisasterList,
        UnitCkpt,
        Score,
        Disaster,
    }

    /// <summary>
    /// CourseCtrl Status values.
    /// </summary>
    public static class CONTROLCOURSE
    {
        public const int TRAINING = 1;
        public const int PAUSE = 2;
        public const int FINAL = 3;
    }
}
