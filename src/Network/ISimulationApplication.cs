/*
 * Declares the bus operations the program calls, with each object named by a class name and an int
 * index. GetGuidDict exposes a nested map from class name to index to string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TORRONIX.Network
{
    /// <summary>
    /// One peer on the federation bus, addressed by (class, index) instead of by guid.
    /// </summary>
    interface ISimulationApplication
    {
        Dictionary<string, Dictionary<int, string>> GetGuidDict();
        bool ContainGuidIndex(string className, int guidIndex);
        bool IsConnected { get; }

        Action<string, int, string, string> RecieveObject { get; set; }
        Action<string, int> NotifyNewObject { get; set; }
        Action<string, int> NotifyDelObject { get; set; }

        /// <summary>
        /// Every guidIndex parameter here defaults to 0, so a call that omits it addresses index 0
        /// of the class.
        /// </summary>
        void AssignRecieveAttributeAction(string className, string attrName, Action<string> func, int guidIndex = 0);
        Task SendAttribute(string className, string attributeName, string attributeValue, int guidIndex = 0);
        Task SendInteraction(string className, Dictionary<string, string> argumentDict);
        void DeclareObject(string className);
        void DeclareInteraction(string className);
        /// <summary>
        /// Registration gives back a string, while deletion takes an index.
        /// </summary>
        Task<string> RegisterObject(string className);
        Task DeleteObject(string className, int guidIndex);
        Task SubscribeObjectAttribute(string className);
        Task SubscribeObjectAttribute(string className, string attributeName);
        Task SubscribeInteraction(string className);
        Task UpdateObjectAttribute(string className, Dictionary<string, string> values, int guidIndex = 0);
    }
}
