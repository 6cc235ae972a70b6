/*
 * Carries a class name, class type, guid index and string arguments, and merges messages aimed at
 * the same class and index. The constructors copy the given dictionary, so later edits by the
 * caller don't reach the message. CombineArgument adds or overwrites keys, whereas the list form
 * of AppendArgument uses Add, which throws on a key already present.
 */
using System;
using System.Collections.Generic;
 using System.Linq;

 namespace TORRONIX
 {
     public class Message
     {
         public string ClassType;
         public string ClassName;
         public int GuidIndex;
         public Dictionary<string, string> ArgumentDict;

         public bool IsSent;

         public Message(string classType, string className, Dictionary<string, string> argumentDict,
             int guidIndex = 0)
         {
             ClassType = classType;
             ClassName = className;
             ArgumentDict = new Dictionary<string, string>(argumentDict);
             GuidIndex = guidIndex;
         }


         public Message(string classType, string className, int guidIndex = 0) : this(classType, className,
             new Dictionary<string, string>(), guidIndex) { }


         public void AppendArgument(string argName, string argValue)
         {
             CombineArgument(new Dictionary<string, string>() { { argName, argValue } });
         }

         /// <summary>
         /// Throws when the two list lengths differ. A duplicate key throws ArgumentException part
         /// way through, and the pairs added before it stay in place.
         /// </summary>
         public void AppendArgument(List<string> argNames, List<string> argValues)
         {
             if (argNames.Count != argValues.Count)
             {
                 throw new Exception("In Message.AppendArgument: The amounts of argNames and argValues are different!");
             }

             for (int i = 0; i < argNames.Count; ++i)
             {
                 ArgumentDict.Add(argNames[i], argValues[i]);
             }
         }

         /// <summary>
         /// A later value replaces an existing one for the same key.
         /// </summary>
         public void CombineArgument(Dictionary<string, string> args)
         {
             foreach (var kv in args)
             {
                 if (!ArgumentDict.ContainsKey(kv.Key))
                 {
                     ArgumentDict.Add(kv.Key, kv.Value);
                 }
                 else
                 {
                     ArgumentDict[kv.Key] = kv.Value;
                 }
             }
         }


         //static method
         //Take list of message and merge messages with the same (ClassName, GuidIndex) into one Message
         public static List<Message> Merge(List<Message> messages)
         {
             // Tuple compares by value, so two messages with equal ClassName and GuidIndex share
             // one key.
             var id = new Dictionary<Tuple<string, int>, Message>();
             foreach (var msg in messages)
             {
                 var key = new Tuple<string, int>(msg.ClassName, msg.GuidIndex);
                 if (!id.ContainsKey(key))
                 {
                     // The first message for a key becomes the merged result itself and is changed
                     // in place. For example, A/0 {x=1}, A/0 {x=2,y=3} and A/1 {x=4} merge into
                     // A/0 {x=2,y=3} and A/1 {x=4}.
                     id.Add(key, msg);
                 }
                 else
                 {
                     id[key].CombineArgument(msg.ArgumentDict);
                 }
             }

             return id.Values.ToList();
         }
     }
 }
