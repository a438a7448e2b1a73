/*
 * Plain data classes that describe a proto file. A Proto holds the syntax, namespace, package and
 * one service. The service holds lines that each pair a request with a reply Message, and each
 * message holds ordered properties whose type, name and field number are all kept as strings.
 */
using System;
using System.Collections.Generic;

namespace gRPC_Helper
{
    public static class ProtoMakerModels
    {
        public class ServiceLine
        {
            public Message Request;
            public Message Reply;

            /// <summary>
            /// Creates a line whose property lists are empty but not null, so callers can add
            /// fields at once. For objName "art", the request is named "art_get_request" and the
            /// reply is named "art".
            /// </summary>
            public static ServiceLine InitGetRequest(string objName)
            {
                ServiceLine line = new ServiceLine();
                line.Request = new Message();
                line.Request.Name = $"{objName}_get_request";
                line.Request.Properties = new List<MessageProperty>();

                line.Reply = new Message();
                line.Reply.Name = $"{objName}";
                line.Reply.Properties = new List<MessageProperty>();
                return line;
            }
        }
        public class Message
        {
            public string Name;
            public List<MessageProperty> Properties;
        }

        public class MessageProperty
        {
            public string Type;
            public string PropertyName;
            public string Index;
        }

        public enum SyntaxMode
        {
            Proto1 = 1,
            Proto2 = 2,
            Proto3 = 3
        }

        public class Proto
        {
            public string Syntax;
            public string CSharpNamespace;
            public string Package;
            public ProtoService Service;
        }

        public class ProtoService
        {
            public string Name;
            public List<ServiceLine> Lines;
        }
    }
}
