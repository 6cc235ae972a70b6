/*
 * Wraps a federate connection and keeps, for each class name, a map from a small index to an
 * object guid, so callers address objects by class and index rather than by guid. The federate's
 * new and delete notifications, together with local RegisterObject and DeleteObject, keep GuidDict
 * up to date under GuidDictLock. NotifyNewObject and NotifyDelObject fire after the lock is
 * released. An incoming attribute update is turned from its guid into each index holding that
 * guid. It then goes through RecieveObject to the callbacks registered per class, attribute and
 * index by AssignRecieveAttributeAction. Each argument of an incoming interaction is passed on
 * separately to RecieveInteraction.
 */
using MqttNetWrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TORRONIX.Network
{
    /// <summary>
    /// Thrown by SendAttribute, with the class name as its message, when the class has no
    /// registered objects.
    /// </summary>
    [Serializable]
    class NoObjectRegisteredException : Exception
    {
        public NoObjectRegisteredException() { }
        public NoObjectRegisteredException(string message) : base(message) { }
        public NoObjectRegisteredException(string message, Exception innerEx) : base(message, innerEx) { }
    }

    /// <summary>
    /// Thrown by SendAttribute when the class is known but has no object at the requested index.
    /// </summary>
    [Serializable]
    class IndexingObjectNotExistException : Exception
    {
        public IndexingObjectNotExistException() { }
        public IndexingObjectNotExistException(string message) : base(message) { }
        public IndexingObjectNotExistException(string message, Exception innerEx) : base(message, innerEx) { }
    }

    class SimulationApplication : ISimulationApplication
    {
        //Key=ClassName, Value=(Key=GuidIndex, Value=Guid)
        Dictionary<string, Dictionary<int, string>> GuidDict;

        /// <summary>
        /// Returns the live dictionary, not a copy, and reads it without taking GuidDictLock.
        /// </summary>
        public Dictionary<string, Dictionary<int, string>> GetGuidDict()
        {
            return GuidDict;
        }

        /// <summary>
        /// The key is (className, attrName), and the inner map goes from guid index to a combined
        /// callback. The dictionary itself serves as the lock object wherever it is read or
        /// changed.
        /// </summary>
        Dictionary<Tuple<string, string>, Dictionary<int, Action<string>>> OnRecieveAttribteActions { get; set; }

        /// <summary>
        /// Both checks run under one lock, so the class entry cannot be removed between them.
        /// </summary>
        public bool ContainGuidIndex(string className, int guidIndex)
        {
            lock (GuidDictLock)
            {
                return GuidDict.ContainsKey(className) && GuidDict[className].ContainsKey(guidIndex);
            }
        }

        public bool IsConnected { get { return federate.IsConnected; } }


        /// <summary>
        /// Arguments are class name, guid index, attribute name and value.
        /// </summary>
        public Action<string, int, string, string> RecieveObject { get; set; }
        public Action<string, string, string> RecieveInteraction { get; set; }
        public Action<string, int> NotifyNewObject { get; set; }
        public Action<string, int> NotifyDelObject { get; set; }

        /// <summary>
        /// Creates missing entries, starting from a no-op delegate, then adds func with +=.
        /// Callbacks for the same class, attribute and index therefore add up and run in the order
        /// they were assigned, for example f then g, and this class offers no way to remove one.
        /// </summary>
        public void AssignRecieveAttributeAction(
            string className, string attrName, Action<string> func, int guidIndex = 0)
        {
            var t = new Tuple<string, string>(className, attrName);
            lock (OnRecieveAttribteActions)
            {
                if (!OnRecieveAttribteActions.ContainsKey(t))
                {
                    OnRecieveAttribteActions.Add(t, new Dictionary<int, Action<string>>());
                }

                if (!OnRecieveAttribteActions[t].ContainsKey(guidIndex))
                {
                    OnRecieveAttribteActions[t].Add(guidIndex, x => { });
                }

                OnRecieveAttribteActions[t][guidIndex] += (value) =>
                {
                    func(value);
                };
            }
        }

        void Initilize()
        {
            // No-op handlers so the fire calls in AddGuidDict, RemoveGuidDict and
            // RecieveInteractionHandler never see null.
            NotifyNewObject += (_, _) => { };
            NotifyDelObject += (_, _) => { };
            RecieveInteraction += (_, _, _) => { };

            // Both dictionaries are created before the federate handlers are attached, so the
            // handlers always find them.
            GuidDict = new Dictionary<string, Dictionary<int, string>>();
            OnRecieveAttribteActions = new Dictionary<Tuple<string, string>, Dictionary<int, Action<string>>>();

            //for GuidDict
            federate.NotifyNewObject += (className, guid) =>
            {
                AddGuidDict(className, guid);
            };
            federate.NotifyDelObject += (className, guid) =>
            {
                RemoveGuidDict(className, guid);
            };

            federate.RecieveObjectAttributes += RecieveObjectAttributeHandler;

            federate.RecieveInteraction += RecieveInteractionHandler;

            //public action - to all listener under this class
            RecieveObject += (className, guidIndex, attrName, attributeValue) =>
            {
                var t = new Tuple<string, string>(className, attrName);
                Action<string> action;
                // The callback is taken under the lock and run after it, so a callback may assign
                // another one.
                lock (OnRecieveAttribteActions)
                {
                    if (!OnRecieveAttribteActions.ContainsKey(t))
                    {
                        OnRecieveAttribteActions.Add(t, new Dictionary<int, Action<string>>());
                    }
                    if (!OnRecieveAttribteActions[t].ContainsKey(guidIndex))
                    {
                        OnRecieveAttribteActions[t].Add(guidIndex, x => { });
                    }

                    action = OnRecieveAttribteActions[t][guidIndex];
                }
                action(attributeValue);
            };

        }


        /// <summary>
        /// The field initializer runs before either constructor body, so the federate exists when
        /// JoinPlaform is called.
        /// </summary>
        MqttNetWrapper.Federate federate = new Federate();
        /// <summary>
        /// Guards GuidDict; every reader and writer in this class except GetGuidDict takes it.
        /// </summary>
        private readonly object GuidDictLock = new object();

        /// <summary>
        /// Joins the platform first and then runs Initilize, which creates the dictionaries and
        /// attaches the federate handlers.
        /// </summary>
        public SimulationApplication(string codebookpth, string connectionconfigpth, string clientID = null)
        {
            federate.JoinPlaform(codebookpth, connectionconfigpth, clientID);
            Initilize();
        }

        /// <summary>
        /// Credentials are set before joining so that the join uses them.
        /// </summary>
        public SimulationApplication(string codebookpth, string connectionconfigpth, string username, string password, string clientID = null)
        {
            federate.SetUserNameAndPassword(username, password);
            federate.JoinPlaform(codebookpth, connectionconfigpth, clientID);
            Initilize();
        }


        /// <summary>
        /// Resolves the guid under the lock and awaits outside it, since C# does not allow await
        /// inside a lock block.
        /// </summary>
        public async Task SendAttribute(string className, string attributeName, string attributeValue, int guidIndex = 0)
        {
            string guid;
            lock (GuidDictLock)
            {
                if (!GuidDict.ContainsKey(className)) throw new NoObjectRegisteredException(className);
                if (!GuidDict[className].ContainsKey(guidIndex)) throw new IndexingObjectNotExistException();
                guid = GuidDict[className][guidIndex];
            }
            await federate.UpdateObjectAttribute(
            className, guid,
                new Dictionary<string, string>() { { attributeName, attributeValue } });
        }

        public async Task SendInteraction(string className, Dictionary<string, string> argumentDict)
        {
            await federate.SendInteraction(className, argumentDict);
        }

        public void DeclareObject(string className)
        {
            federate.DeclarePublishObjectAttribute(className);
        }

        public void DeclareInteraction(string className)
        {
            federate.DeclarePublishInteraction(className);
        }

        /// <summary>
        /// Register a new object to the federation
        /// </summary>
        /// <param name="className">Target class name</param>
        /// <returns>new object's global unique ID (guid)</returns>
        public async Task<string> RegisterObject(string className)
        {
            // With ConfigureAwait(false), the rest of this method, including NotifyNewObject, may
            // run on a thread-pool thread rather than the caller's context. If the federate also
            // reports this guid, AddGuidDict's ContainsValue check keeps it from getting a second
            // index.
            string newGuid = await federate.RegisterObject(className).ConfigureAwait(false);
            AddGuidDict(className, newGuid);
            return newGuid;
        }

        /// <summary>
        /// An unknown class or index makes this do nothing. Otherwise the local entry is removed,
        /// firing NotifyDelObject, before the federate is asked to delete the object.
        /// </summary>
        public async Task DeleteObject(string className, int guidIndex)
        {
            string guid = "";
            lock (GuidDictLock)
            {
                if (GuidDict.ContainsKey(className))
                {
                    if (GuidDict[className].ContainsKey(guidIndex))
                    {
                        guid = GuidDict[className][guidIndex];
                    }
                }
            }

            if (guid != "")
            {
                RemoveGuidDict(className, guid);
                await federate.DeleteObject(className, guid);
            }
        }

        public async Task SubscribeObjectAttribute(string className)
        {
            await federate.SubscribeObjectAttribute(className);
        }

        public async Task SubscribeObjectAttribute(string className, string attributeName)
        {
            await federate.SubscribeObjectAttribute(className, attributeName);
        }

        public async Task SubscribeInteraction(string className)
        {
            await federate.SubscribeInteraction(className);
        }



        /// <summary>
        /// Gives a guid the lowest free index in its class; an index of -1 means no event fires.
        /// For example, with {0:g1, 2:g3}, a new g4 gets 1. A guid already present gets no new
        /// index and fires no event.
        /// </summary>
        private void AddGuidDict(string className, string guid)
        {
            int index = -1;
            lock (GuidDictLock)
            {
                if (GuidDict.ContainsKey(className))
                {
                    if (GuidDict[className].ContainsValue(guid))
                    {
                        //guid is already in GuidDict
                        return;
                    }
                    else
                    {
                        // Only 0 to 98 are tried; if all are taken the guid is not stored and
                        // nothing fires.
                        for (int i = 0; i < 99; ++i)
                        {
                            if (!GuidDict[className].ContainsKey(i))
                            {
                                GuidDict[className].Add(i, guid);
                                index = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A class seen for the first time starts at index 0. After RemoveGuidDict
                    // drops an emptied class, numbering starts again at 0.
                    GuidDict.Add(className, new Dictionary<int, string>());
                    GuidDict[className].Add(0, guid);
                    index = 0;
                }
            }
            //Fire this event after editing dict
            if (index != -1)
                NotifyNewObject(className, index);
        }

        /// <summary>
        /// Finds the index holding the guid, removes it, and fires NotifyDelObject with that index;
        /// an unknown class or guid changes nothing and fires nothing.
        /// </summary>
        private void RemoveGuidDict(string className, string guid)
        {
            int index = -1;
            lock (GuidDictLock)
            {
                if (GuidDict.ContainsKey(className) && GuidDict[className].ContainsValue(guid))
                {
                    foreach (var v in GuidDict[className])
                    {
                        if (GuidDict[className][v.Key] == guid)
                        {
                            index = v.Key;
                            GuidDict[className].Remove(v.Key);
                            //When remove the value, and Dict is empty, remove the key
                            if (GuidDict[className].Count == 0)
                            {
                                GuidDict.Remove(className);
                            }

                            // Leaving the loop right after Remove is required, because continuing
                            // to enumerate a dictionary that has been changed throws
                            // InvalidOperationException.
                            break;
                        }
                    }
                }
            }
            //Fire this event after editing dict
            if (index != -1)
                NotifyDelObject(className, index);
        }

        /// <summary>
        /// Calls RecieveObject once for each attribute at each index holding the guid; a guid or
        /// class not in GuidDict is ignored.
        /// </summary>
        private void RecieveObjectAttributeHandler(string className, string guid, Dictionary<string, string> messageDict)
        {
            Dictionary<string, Dictionary<int, string>> tmpDict = null;
            lock (GuidDictLock)
            {
                // The copy, inner dictionaries too, lets callbacks run without holding the lock.
                tmpDict = GuidDict.ToDictionary(kv => kv.Key, kv => new Dictionary<int, string>(kv.Value));
            }

            if (tmpDict.ContainsKey(className))
            {
                foreach (var v in tmpDict[className].ToList())
                {
                    if (v.Value == guid)
                    {
                        foreach (var vv in messageDict)
                        {
                            RecieveObject(className, v.Key, vv.Key, vv.Value);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Each key and value of the interaction becomes its own RecieveInteraction call, with the
        /// key as the second argument.
        /// </summary>
        private void RecieveInteractionHandler(string className, Dictionary<string, string> messageDict)
        {
            foreach (var messageAttr in messageDict)
            {
                RecieveInteraction(className, messageAttr.Key, messageAttr.Value);
            }
        }

        /// <summary>
        /// A guidIndex of -1 sends the values to every object of the class. For example, {0:g1,
        /// 1:g2} gives an update to g1 and then one to g2, one at a time. An unknown class or index
        /// throws IndexOutOfRangeException.
        /// </summary>
        public async Task UpdateObjectAttribute(string className, Dictionary<string, string> values, int guidIndex = 0)
        {
            bool ContainsClassName = false;
            bool ContainIndex = false, AllGuid = false;
            string guidID = null;
            List<string> guidIDs = null;
            lock (GuidDictLock)
            {
                ContainsClassName = GuidDict.ContainsKey(className);
                if (ContainsClassName)
                {
                    //if guidIndex is -1, then the value should send to all object instant
                    AllGuid = (guidIndex == -1);
                    if (AllGuid)
                    {
                        // The guids are copied under the lock so the awaits below run without
                        // holding it.
                        guidIDs = GuidDict[className].Values.ToList();
                    }
                    else
                    {
                        //check if the guidIndex is exist
                        ContainIndex = GuidDict[className].ContainsKey(guidIndex);
                        if (ContainIndex)
                            guidID = GuidDict[className][guidIndex];
                    }
                }
            }
            if (ContainsClassName)
            {
                if (AllGuid)
                {
                    foreach (string id in guidIDs)
                    {
                        // If one update throws, the objects after it are not updated.
                        await federate.UpdateObjectAttribute(className, id, values);
                    }
                }
                else if (ContainIndex)
                {
                    await federate.UpdateObjectAttribute(className, guidID, values);
                }
                else
                {
                    throw new IndexOutOfRangeException(
                        $"In UpdateObjectAttribute: {className} is not in GuidDict! \nSubscribe and RegisterObject first!");
                }
            }
            else
            {
                throw new IndexOutOfRangeException(
                    $"In UpdateObjectAttribute: {className} is not in GuidDict! \nSubscribe and RegisterObject first!");
            }

        }

    }
}
