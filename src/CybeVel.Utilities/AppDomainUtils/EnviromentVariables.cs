/*
 * Copies the process environment variables into a string dictionary by casting each entry's key
 * and value to string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CybeVel.Utilities.AppDomainUtils
{
    public class EnviromentVariables
    {
        public static Dictionary<string, string> GetEnvironmentVariables()
        {


            return Environment.GetEnvironmentVariables()
               .Cast<System.Collections.DictionaryEntry>()
               .ToDictionary(kvp => (string)kvp.Key, kvp => (string)kvp.Value);

        }
    }
}
