/*
 * Checks the three entry points that build a Proto, which ProtoToFile then renders as text. The
 * inputs are an expando row built in code, a JSON string passed with a blank namespace, and a
 * plain object whose type name supplies the names. Painting is the sample type for the object
 * case.
 */
using System.Collections.Generic;
using System.Dynamic;
using Xunit;
using static gRPC_Helper.ProtoMakerModels;

namespace gRPC_Helper.Tests
{
    public class ProtoMakerTests
    {
        /// <summary>
        /// properties are declared in the order the expected field numbers 1 to 4 follow, and Views
        /// is a long so it is expected as int64
        /// </summary>
        public class Painting
        {
            public int Id { get; set; }
            public string Title { get; set; }
            public long Views { get; set; }
            public bool OnShow { get; set; }
        }

        [Fact]
        public void MakesAProtoFromAnExpando()
        {
            // a row built in code, with an int and a string
            IDictionary<string, object> row = new ExpandoObject();
            row["id"] = 1;
            row["title"] = "Mona Lisa";

            Proto p = new SQL2gRPC().MakeProtoFromExpando(row, "painting");

            string proto = p.ProtoToFile();
            Assert.Contains("package painting;\n", proto);
            Assert.Contains("message painting {\n  int32 id = 1;\n  string title = 2;\n}\n", proto);
        }

        [Fact]
        public void WritesNoOptionForABlankNamespace()
        {
            // the namespace is only a space, and the expected text has no csharp_namespace option
            // line, so whitespace counts as blank
            string proto = new SQL2gRPC().MakeProtoFromSQLQuery("{\"id\": 1}", " ", "painting").ProtoToFile();

            Assert.StartsWith("syntax = \"proto3\";\npackage painting;\n", proto);
        }

        [Fact]
        public void MakesAProtoFromAnObject()
        {
            // no name is passed, so the test expects the class name Painting for package, service
            // and message
            Proto p = new gRPCProtoMaker().MakeProtoFromObject(new Painting { Id = 1, Title = "Mona Lisa", Views = 5000000000, OnShow = true });

            string proto = p.ProtoToFile();
            // the service is the name plus "_Service", and the rpc and its request message are the
            // name plus "_get_request", with types qualified by the package
            Assert.Contains("package Painting;\nservice Painting_Service {\n  rpc Painting_get_request (.Painting.Painting_get_request) returns (.Painting.Painting);\n", proto);
            Assert.Contains("message Painting {\n  int32 Id = 1;\n  string Title = 2;\n  int64 Views = 3;\n  bool OnShow = 4;\n}\n", proto);
        }
    }
}
