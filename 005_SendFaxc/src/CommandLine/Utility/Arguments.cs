using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace CommandLine.Utility
{
    /// <summary>
    /// Parses command-line arguments into name-value pairs.
    /// </summary>
    public class Arguments
    {

        /// <summary>
        /// This is a StringDictionary used to store the various arguments
        /// as name-value pair.
        /// </summary>
        private StringDictionary Parameters;
        /// <summary>
        /// Constructor: Parses the parameters and puts them into a
        /// StringDictionary
        /// </summary>
        /// <param name="Args">Argument array from Main(string[] Args)</param>
        public Arguments(string[] Args)
        {
            // StringDictionary stores keys in lower case, so -FILE and -file are the same
            // parameter, and the indexer returns null for an absent one.
            Parameters = new StringDictionary();
            // Splits off one leading -, -- or / and then splits at the first '=' or ':' of that
            // switch. The count of 3 keeps any further separators inside the value:
            // "-file=c:\a.txt" gives "", "file", "c:\a.txt". An argument that is no switch is not
            // split, so "c:\a.txt" after a space stays whole.
            Regex Spliter = new Regex(@"^-{1,2}|^/|(?<=^(?:-{1,2}|/)[^=:]*)[=:]",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Strips at most one leading and one trailing quote.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string Parameter = null;
            string[] Parts;

            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3:"Test-:-work" 
            //   /param4=happy -param5 '--=nice=--'
            foreach (string Txt in Args)
            {
                // Split off the leading '-', '--' or '/' and split at '=' or ':'
                Parts = Spliter.Split(Txt, 3);

                switch (Parts.Length)
                {
                    // Found a value (for the last parameter 
                    // found (space separator))
                    case 1:
                        if (Parameter != null)
                        {
                            // The first value given for a name wins, and later repeats are
                            // dropped.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        // else Error: no parameter waiting for a value (skipped)
                        break;

                    // Found just a parameter
                    case 2:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            // A switch followed directly by another switch is stored as "true",
                            // which is how -del, -gui and -con are detected.
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;

                    // Parameter with enclosed value
                    case 3:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }

                        Parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            if (Parameter != null)
            {
                // A final switch with no value, such as a trailing -del, is stored as "true" here.
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }
        /// <summary>
        /// Retrieve a parameter value if it exists 
        /// (C# indexer property)
        /// </summary>
        /// <param name="Param">Name of the parameter to retrieve</param>
        /// <returns>The parameter value, null if not found</returns>
        public string this[string Param]
        {
            get
            {
                return (Parameters[Param]);
            }
        }
    }
}
