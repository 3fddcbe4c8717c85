/*
 * Turns the raw arguments into a map from each CommandLine value to the text that followed it, so
 * Program can ask whether a flag was given and read its value.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Jalvefen.Windows.WorkingSetProcessManager
{
    public enum CommandLine
    {
        ra,
        sfw
    }

    public class Arguments
    {
        Dictionary<CommandLine, Object> _params;
        /// <summary>
        /// A flag that was not given reads as an empty string, the same as a flag given without a
        /// value, so HasCmd is what tells the two cases apart.
        /// </summary>
        public Object this[CommandLine cmd]
        {
            get
            {
                if (_params.ContainsKey(cmd))
                {
                    return _params[cmd];
                }
                else
                {
                    return "";
                }
            }
        }

        public Arguments(String[] args)
        {
            _params = new Dictionary<CommandLine, Object>();
            _parseParams(args);
        }

        /// <summary>
        /// Each enum value is matched as "-" plus its name, exactly and case-sensitively, and only
        /// its first occurrence counts. Example: "-ra a|b -sfw" gives ra = "a|b" and sfw = "",
        /// because nothing follows -sfw.
        /// </summary>
        private void _parseParams(String[] args)
        {
            List<String> argsAsList = new List<String>(args);
            String currStringCmd;
            foreach (CommandLine cmd in Enum.GetValues(typeof(CommandLine)))
            {
                currStringCmd = "-" + cmd;

                if (argsAsList.Contains(currStringCmd)
                    && !_params.ContainsKey(cmd))
                {
                    // The flag is the last token, so there is no value to read.
                    if (argsAsList.Count <= argsAsList.IndexOf(currStringCmd) + 1)
                    {
                        _params.Add(cmd, "");
                    }
                    else if (_isNextElementAnArgument(argsAsList[argsAsList.IndexOf(currStringCmd) + 1]))
                    {
                        /*
                         * se argsAsList[argsAsList.IndexOf(currStringCmd)+1] 
                         * è un argomento, allora il flag di comando corrente 
                         * non contiene un argomento.
                         * Aggiungi un elemento alla lista parametri fissando
                         * l'argomento ad un valore di default
                         */
                        _params.Add(cmd, "");
                    }
                    else
                    {
                        _params.Add(cmd, argsAsList[argsAsList.IndexOf(currStringCmd) + 1]);
                    }
                }
            }
        }

        public bool HasCmd(CommandLine cmd)
        {
            return _params.ContainsKey(cmd);
        }

        /// <summary>
        /// Returns true when the element is itself one of the flags, in which case it is not taken
        /// as the previous flag's value.
        /// </summary>
        private bool _isNextElementAnArgument(String element)
        {
            foreach (CommandLine cmd in Enum.GetValues(typeof(CommandLine)))
            {
                if ("-" + cmd == element)
                {
                    return true;
                }
            }
            return false;
        }
    }            
}
