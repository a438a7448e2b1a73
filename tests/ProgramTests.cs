/*
 * Tests the whole program end to end: Run writes one JSON row to a temp file, calls Program.Main
 * with that file, the namespace "Gallery.Grpc" and the name "painting", and captures what it
 * prints. Console.Out is swapped for a buffer during the call and restored afterwards. One test
 * checks the full proto text for a valid row; the other checks that unparsable JSON gives exit
 * code 1 and no output.
 */
using System;
using System.IO;
using Xunit;

namespace gRPC_Helper.Tests
{
    public class ProgramTests
    {
        // run the program on a row file and return its exit code and standard output
        private static (int, string) Run(string row)
        {
            // GetTempFileName already creates the empty file, so the finally block deletes it
            // whether Main returns or throws
            string file = Path.GetTempFileName();
            File.WriteAllText(file, row);
            // Console.Out is process-wide, so the real writer is kept here and put back in
            // finally; otherwise later output would go into this test's buffer
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // arguments are the row file, the C# namespace and the name used for package,
                // service and message
                int code = Program.Main(new[] { file, "Gallery.Grpc", "painting" });
                return (code, output.ToString());
            }
            finally
            {
                Console.SetOut(console);
                File.Delete(file);
            }
        }

        /// <summary>
        /// 5000000000 is past the int32 range, so views is expected as int64, while the null artist
        /// is expected as string; fields are numbered from 1 in row order
        /// </summary>
        [Fact]
        public void WritesTheProtoForARow()
        {
            (int code, string proto) = Run("{\"id\": 1, \"title\": \"Mona Lisa\", \"views\": 5000000000, \"artist\": null, \"shown\": true}");

            Assert.Equal(0, code);
            Assert.Equal(
                "syntax = \"proto3\";\n" +
                "option csharp_namespace = \"Gallery.Grpc\";\n" +
                "package painting;\n" +
                "service painting_Service {\n" +
                "  rpc painting_get_request (.painting.painting_get_request) returns (.painting.painting);\n" +
                "}\n" +
                "message painting_get_request {\n" +
                "}\n" +
                "message painting {\n" +
                "  int32 id = 1;\n" +
                "  string title = 2;\n" +
                "  int64 views = 3;\n" +
                "  string artist = 4;\n" +
                "  bool shown = 5;\n" +
                "}\n", proto);
        }

        [Fact]
        public void FailsOnJsonThatDoesNotParse()
        {
            (int code, string proto) = Run("{\"id\": ");

            // a parse failure must not write even a partial proto to standard output
            Assert.Equal(1, code);
            Assert.Equal("", proto);
        }
    }
}
