/*
 * Parses command-line arguments into a name-to-value table that the indexer reads. Build walks the
 * arguments in order and carries at most one pending switch name. A plain value that follows is
 * stored under that name, while a new switch or the end of input gives it the value "true". The
 * first value stored for a name wins, and later repeats of that name are dropped.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace CommandLine.Utility
{
    public class Arguments
    {
        StringDictionary Parameters;
        public Arguments(string[] Args)
        {
            Build(Args);
        }
        /// <summary>
        /// Each call starts a new table, so values from an earlier call are discarded.
        /// </summary>
        public void Build(string[] Args)
        {
            Parameters = new StringDictionary();
            // A leading "-", "--" or "/" marks a switch, and the first "=" or ":" after it splits
            // its name from an inline value. "/out:c:\x" gives "", "out", "c:\x", so later colons
            // stay in the value, and an argument with no such mark, such as "c:\x", is one value.
            Regex Spliter = new Regex(@"^-{1,2}|^/|(?<=^(?:-{1,2}|/)[^=:]*)[=:]",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips at most one leading and one trailing quote of either kind, so "\"a b\"" gives
            // a b.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);
            string Parameter = null;
            string[] Parts;
            foreach (string Txt in Args)
            {
                // The part count picks the case: 1 for a plain value, 2 for a bare switch such as
                // "-v" ("", "v"), and 3 for a switch with an inline value.
                Parts = Spliter.Split(Txt, 3);
                switch (Parts.Length)
                {
                    case 1:
                        // A plain value with no pending switch, such as a leading file name, is
                        // ignored.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] = Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        break;
                    case 2:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        // Kept pending until the next argument shows whether it takes a value.
                        Parameter = Parts[1];
                        break;
                    case 3:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }
                        Parameter = null;
                        break;
                }
            }
            // A switch at the very end has nothing after it, so it becomes "true".
            if (Parameter != null)
            {
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }
        public string this[string Param]
        {
            get
            {
                // StringDictionary keys ignore case, so "-Out" and "-out" name the same entry, and
                // a name never given returns null.
                return (Parameters[Param]);
            }
        }
    }
}
