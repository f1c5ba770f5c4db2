/*
 * Holds one option's names, description, flag bits, parameter name and a callback taking a
 * CommandParser and a string, and compares two options by their settings.
 */
using System;
using GARRERIA.Base.Utilities;

namespace CastHelpers
{
    internal class CommandOption : IEquatable<CommandOption>
    {
        public CommandOption()
        {
        }

        public string Name { get; set; }
        public string LongName { get; set; }
        public string Description { get; set; }
        public uint Flags { get; set; }
        public string ParameterName { get; set; }
        public Action<CommandParser, string> Action { get; set; }

        /// <summary>
        /// Two options are equal when Name, LongName, Description, ParameterName (ordinal string
        /// comparison) and Flags all match. Action is not compared, so options that differ only in
        /// their callback count as equal. other must not be null, since its properties are read
        /// without a check.
        /// </summary>
        public bool Equals(CommandOption other)
        {
            bool fresult = false;

            if (string.Equals(this.Name, other.Name))
            {
                if (string.Equals(this.LongName, other.LongName))
                {
                    if (string.Equals(this.Description, other.Description))
                    {
                        if (this.Flags == other.Flags)
                        {
                            if (string.Equals(this.ParameterName, other.ParameterName))
                            {
                                fresult = true;
                            }
                        }
                    }
                }
            }

            return fresult;
        }
    }
}
