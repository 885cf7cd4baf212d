/*
 * Reads every line of tmp.txt and of tmp_body.txt, resolved against the current working directory,
 * and returns them as the headers and body lists. File.ReadAllLines throws if either file is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ion.Sdk.Delta
{
    public static class TmpHelper
    {
        internal static (List<string> headers, List<string> body) GetFromFile()
        {
            var result = new List<string>();
            var content = File.ReadAllLines("tmp.txt");
            for (int i = 0; i < content.Length; i++)
            {
                result.Add(content[i].Replace(Environment.NewLine, ""));
            }

            var body = new List<string>();
            content = File.ReadAllLines("tmp_body.txt");
            for (int i = 0; i < content.Length; i++)
            {
                body.Add(content[i].Replace(Environment.NewLine, ""));
            }

            return (result, body);
        }
    }
}
