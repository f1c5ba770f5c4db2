/*
 * Parses a command line against a list of registered switches and builds help text from that same
 * list. Callers register each switch with Argument, giving it short and long names, flags and an
 * action. Parse joins the arguments into one string and walks it one character at a time,
 * recording each recognised switch with its parameter and collecting leftover text as unknown
 * commands. Only after the whole line is read does Parse work out which required switches were
 * absent and invoke the recorded actions in the order the switches appeared. GetHelp renders a
 * usage line and an aligned table from the registered switches, in registration order.
 */
namespace GARRERIA.Base.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using CastHelpers;

    public class CommandParser
    {
        /// <summary>
        /// Index 0 is used when stripping and rendering short names, and index 1 when rendering
        /// long names, so help output needs at least two entries.
        /// </summary>
        private char[] argumentPrefixList;
        private string applicationDescription;
        /// <summary>
        /// Registered switches in registration order; this order drives the help output, and when
        /// two switches share a name the earlier one wins the lookup.
        /// </summary>
        private IList<CommandOption> supportedArguments = new List<CommandOption>();
        /// <summary>
        /// These result lists are replaced by fresh lists on each Parse, so a reference taken from
        /// UnknownCommands or MissingRequiredCommands before a parse does not see that parse's
        /// results.
        /// </summary>
        private IList<string> unknownCommands = new List<string>();
        private IList<string> missingRequiredCommands = new List<string>();
        /// <summary>
        /// Switches found in the current parse, in order of appearance, each with its trimmed
        /// parameter; Parse runs their actions in this order.
        /// </summary>
        private IList<ParsedArgument> recognizedArguments = new List<ParsedArgument>();

        public CommandParser()
        {
            this.ArgumentPrefixList = new char[2] { '-', '/' };
        }

        public CommandParser(string appDescription)
        {
            this.ApplicationDescription = appDescription;
            this.ArgumentPrefixList = new char[2] { '-', '/' };
        }

        public char[] ArgumentPrefixList
        {
            get { return this.argumentPrefixList; }
            set { this.argumentPrefixList = value; }
        }

        public string ApplicationDescription
        {
            get { return this.applicationDescription; }
            set { this.applicationDescription = value; }
        }

        public IList<string> UnknownCommands
        {
            get { return this.unknownCommands; }
        }

        public IList<string> MissingRequiredCommands
        {
            get { return this.missingRequiredCommands; }
        }

        public void Argument(string name, string longName, string description, Action<CommandParser, string> action)
        {
            // Defaults to no parameter name and the Optional flag.
            this.Argument(name, longName, description, String.Empty, CommandArgumentFlags.Optional, action);
        }

        public void Argument(string name, string longName, string description, uint flags, Action<CommandParser, string> action)
        {
            this.Argument(name, longName, description, String.Empty, flags, action);
        }

        public void Argument(string name, string longName, string description, string paramName, uint flags, Action<CommandParser, string> action)
        {
            // A name counts as valid if it holds any prefix character anywhere in it; null or
            // empty names fail, so every switch needs both a short and a long name.
            if (!ValidPrefixPresence(name))
            {
                throw new ArgumentException("Missing prefix in argument: " + name);
            }
            if (!ValidPrefixPresence(longName))
            {
                throw new ArgumentException("Missing prefix in argument: " + longName);
            }

            this.supportedArguments.Add(new CommandOption()
                                        {
                                            Name = name,
                                            LongName = longName,
                                            Description = description,
                                            ParameterName = paramName,
                                            Flags = flags,
                                            Action = action
                                        });
        }

        public virtual void Parse()
        {
            // Environment.GetCommandLineArgs puts the program path first, which the overload below
            // skips.
            this.Parse(Environment.GetCommandLineArgs());
        }
        public virtual void Parse(string[] args)
        {
            this.ResetParsedCommands();

            // The first element is dropped as the program name, so a caller passing its own array
            // must put a placeholder first. Joining with spaces loses argument boundaries: for
            // {"prog", "a", "b"} cmdLine is "a b", no switch matches, and the whole "a b" ends up
            // as a single unknown command.
            string cmdLine = String.Join(" ", args.Skip(1).ToArray());
            List<CommandOption> parsedArguments = new List<CommandOption>();
            // Set when the current token began with two prefix characters, which makes the lookup
            // compare against long names instead of short ones.
            bool lastWasPrefixed = false;
            string currentParameter = String.Empty;
            CommandOption activeArgument = null;

            for (int i = 0; i < cmdLine.Length; i++)
            {
                // Any prefix character, even one inside a value, closes the pending switch or text
                // and starts a new token.
                if (IsArgChar(cmdLine, i))
                {
                    if (activeArgument != null)
                    {
                        parsedArguments.Add(activeArgument);
                        activeArgument = this.AssignArgument(activeArgument, currentParameter);
                    }
                    else if (activeArgument == null)
                    {
                        if (!String.IsNullOrEmpty(currentParameter.Trim()))
                        {
                            this.AssignOrHoldParameter(currentParameter);
                        }
                    }

                    currentParameter = cmdLine[i].ToString();
                    lastWasPrefixed = IsPrefixed(cmdLine, i);
                    if (lastWasPrefixed)
                    {
                        // Two prefix chars in a row mark a long name; cmdLine[i + 1] is in range
                        // because IsPrefixed only returns true when it is. Skipping the second
                        // prefix char here lets the loop's own increment land on the first char
                        // of the name.
                        currentParameter += cmdLine[i + 1].ToString();
                        i += 1;
                    }
                }
                else if (activeArgument == null)
                {
                    currentParameter += cmdLine[i].ToString();
                    // The lookup runs after every appended character, so the first accumulated
                    // text that equals a registered name is taken. For "--x", currentParameter
                    // becomes "--x" with lastWasPrefixed set, and GetRecognizedCommand compares
                    // "x" against long names.
                    activeArgument = this.GetRecognizedCommand(currentParameter, lastWasPrefixed);
                    
                    if (activeArgument != null)
                    {
                        currentParameter = String.Empty;
                        // A switch without the HasParameter flag is recorded at once with an empty
                        // parameter; only HasParameter switches go on collecting the following text
                        // as their parameter.
                        if (CommandArgumentFlags.FlagDisabled(activeArgument.Flags, CommandArgumentFlags.HasParameter))
                        {
                            parsedArguments.Add(activeArgument);
                            activeArgument = this.AssignArgument(activeArgument, String.Empty);
                        }
                    }
                }
                else if (activeArgument != null)
                {
                    // Inside a HasParameter switch every character, spaces included, is kept until
                    // the next prefix character or the end of the line; AssignArgument trims the
                    // result.
                    currentParameter += cmdLine[i].ToString();
                }
            }

            // Add any pending actions...
            if (activeArgument != null)
            {
                // A HasParameter switch still open at the end of the line takes the rest of the
                // line as its parameter.
                parsedArguments.Add(activeArgument);
                activeArgument = this.AssignArgument(activeArgument, currentParameter);
            }
            else if (activeArgument == null)
            {
                if (!String.IsNullOrEmpty(currentParameter.Trim()))
                {
                    this.AssignOrHoldParameter(currentParameter);
                }
            }

            // Required switches are checked only against the switches actually recorded in this
            // pass.
            this.missingRequiredCommands = this.GetMissingRequiredCommands(parsedArguments);
            foreach(ParsedArgument pc in this.recognizedArguments)
            {
                // Actions run only after parsing finishes and receive this parser, so each one can
                // read UnknownCommands and MissingRequiredCommands for the whole line.
                pc.Argument.Action(this, pc.Parameter);
            }
        }

        public string GetHelp()
        {
            StringBuilder sb = new StringBuilder();
            // The program's friendly name is lowercased before it appears in the title and usage
            // lines.
            string curProgram = AppDomain.CurrentDomain.FriendlyName.ToLower();

            AddHelpMessage(sb, String.Empty);
            if (!String.IsNullOrEmpty(this.ApplicationDescription))
            {
                AddHelpMessage(sb, String.Format("{0} - {1}", curProgram, this.ApplicationDescription));
            }
            else
            {
                AddHelpMessage(sb, curProgram);
            }
            AddHelpMessage(sb, String.Empty);
            AddHelpMessage(sb, GetUsageMessage(curProgram));
            AddHelpMessage(sb, String.Empty);
            AddHelpMessage(sb, "Where arguments are: ");
            AddHelpMessage(sb, "(Commands flagged with a * are required.)");

            // This is the widest short-plus-long text. Max throws on an empty sequence, so at
            // least one switch must be registered. With name "-v" and long name "-verbose" the
            // texts are "--v" and "//-verbose", giving 13, so each row's flag column is padded to
            // 23 characters.
            int maxLengths = this.supportedArguments.Select(supp => this.GetShortNameText(supp.Name).Length + this.GetArgumentText(supp.LongName).Length).Max();

            foreach (CommandOption supp in this.supportedArguments)
            {
                AddHelpMessage(sb, String.Concat(this.GetFlags(supp.Name, supp.LongName).PadRight(maxLengths + 10, (Char)32),
                                                supp.Description));
            }

            return sb.ToString();
        }

        private void AssignOrHoldParameter(string param)
        {
            if (this.recognizedArguments.Count > 0)
            {
                // Leftover text is attached to the most recent recognised switch only when that
                // switch is Required, and it is appended with no separator, so "bar" followed by "
                // foo" becomes "barfoo". Otherwise the text is stored trimmed as an unknown
                // command.
                if (CommandArgumentFlags.FlagEnabled(this.recognizedArguments[this.recognizedArguments.Count - 1].Argument.Flags, CommandArgumentFlags.Required))
                {
                    ParsedArgument pc1 = this.recognizedArguments[this.recognizedArguments.Count - 1];
                    pc1.Parameter = String.Concat(pc1.Parameter, param.Trim());
                }
                else
                {
                    this.unknownCommands.Add(param.Trim());
                }
            }
            else
            {
                this.unknownCommands.Add(param.Trim());
            }
        }

        private bool IsArgChar(string cmdLine, int current)
        {
            return this.ArgumentPrefixList.Contains(cmdLine[current]);
        }

        private bool IsPrefixed(string cmdLine, int current)
        {
            bool prefixed = false;
            // Looks one character ahead and returns false at the end of the line, which keeps the
            // caller's cmdLine[i + 1] in range.
            if ((current + 1) < cmdLine.Length)
            {
                if (this.ArgumentPrefixList.Contains(cmdLine[current + 1]))
                {
                    prefixed = true;
                }
            }
            return prefixed;
        }

        private CommandOption AssignArgument(CommandOption supportedArg, string param)
        {
            this.recognizedArguments.Add(new ParsedArgument() { Argument = supportedArg, Parameter = param.Trim() });
            // Always returns null so callers can clear activeArgument in the same assignment.
            return null;
        }

        private CommandOption GetRecognizedCommand(string param, bool lastWasPrefixed)
        {
            CommandOption activeArgument = null;
            // Removes every occurrence of the first prefix character, not only the leading ones,
            // then compares the rest ordinally and case-sensitively against Name or LongName.
            string searchName = param.Replace(this.ArgumentPrefixList[0].ToString(), string.Empty);

            if (!lastWasPrefixed)
            {
                activeArgument = this.supportedArguments.Where(a => a.Name.Equals(searchName)).FirstOrDefault();
            }
            else
            {
                activeArgument = this.supportedArguments.Where(a => a.LongName.Equals(searchName)).FirstOrDefault();
            }
            
            return activeArgument;
        }

        private string GetShortNameText(string name)
        {
            // Short names are shown with the first prefix character once; long names get the
            // second prefix character twice.
            return this.ArgumentPrefixList[0].ToString() + name;
        }

        private string GetArgumentText(string arg)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder s1 = sb.Append(this.ArgumentPrefixList[1]);
            StringBuilder s2 = sb.Append(this.ArgumentPrefixList[1]);
            StringBuilder s3 = sb.Append(arg);
            return sb.ToString();
        }

        private string GetUsageMessage(string programName)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder s1 = sb.Append("USAGE: ");
            StringBuilder s2 = sb.Append(programName);
            StringBuilder s3 = sb.Append(' ');

            // Required switches are listed first, then optional ones inside brackets; each group
            // is rendered only when non-empty because ListSwitches removes a trailing character.
            IList<CommandOption> required = this.supportedArguments;
            List<CommandOption> reqList = required.Where(arg => CommandArgumentFlags.FlagEnabled(arg.Flags, CommandArgumentFlags.Required)).ToList();
            if (reqList.Count > 0)
            {
                this.ListSwitches(sb, reqList);

                StringBuilder s4 = sb.Append(" ");
            }

            List<CommandOption> opt = this.supportedArguments.Where(arg => CommandArgumentFlags.FlagDisabled(arg.Flags, CommandArgumentFlags.Required)).ToList();
            if (opt.Count > 0)
            {
                StringBuilder s5 = sb.Append("[");
                this.ListSwitches(sb, opt);
                StringBuilder s6 = sb.Append("]");
            }
            return sb.ToString();
        }

        private void ListSwitches(StringBuilder sb, IList<CommandOption> supportedArgs)
        {
            foreach (CommandOption arg in supportedArgs)
            {
                StringBuilder s1 = sb.Append(this.GetShortNameText(arg.Name));
                // A HasParameter switch shows its ParameterName in angle brackets, or the word
                // string when no name was given.
                if (CommandArgumentFlags.FlagEnabled(arg.Flags, CommandArgumentFlags.HasParameter))
                {
                    if (!String.IsNullOrEmpty(arg.ParameterName))
                    {
                        StringBuilder s2 = sb.Append(" <");
                        StringBuilder s3 = sb.Append(arg.ParameterName);
                        StringBuilder s4 = sb.Append(">");
                    }
                    else
                    {
                        StringBuilder s5 = sb.Append(" string");
                    }
                }
                StringBuilder s6 = sb.Append(' ');
            }

            // Drops the trailing space after the last switch; with an empty list this would remove
            // the preceding character instead, which is why GetUsageMessage checks the counts
            // first.
            StringBuilder s7 = sb.Remove(sb.Length - 1, 1);
        }

        private string GetFlags(string name, string arg)
        {
            // With name "-v" and long name "-verbose" this yields "--v, //-verbose".
            return String.Format("{0}{1}{2}", this.GetShortNameText(name), ", ", this.GetArgumentText(arg));
        }

        private bool ValidPrefixPresence(string nameFlag)
        {
            bool hasPrefix = false;
            if (!string.IsNullOrEmpty(nameFlag))
            {
                foreach (char prefix in this.ArgumentPrefixList)
                {
                    if (nameFlag.Contains(prefix))
                    {
                        hasPrefix = true;
                        break;
                    }
                }
            }
            else
            {
                hasPrefix = false;
            }
            return hasPrefix;
        }

        private void ResetParsedCommands()
        {
            // Fresh lists are created on each reset, so results from an earlier parse are never
            // mixed into the next one.
            this.unknownCommands = new List<string>();
            this.missingRequiredCommands = new List<string>();
            this.recognizedArguments = new List<ParsedArgument>();
        }

        private IList<string> GetMissingRequiredCommands(IList<CommandOption> parsedArguments)
        {
            IList<string> missingCommands = new List<string>();
            var requiredCommands = this.supportedArguments.Where(arg => CommandArgumentFlags.FlagEnabled(arg.Flags, CommandArgumentFlags.Required)).ToList();
            if (requiredCommands.Count > 0)
            {
                foreach (CommandOption reqArg in requiredCommands)
                {
                    // Reports the long name of each required switch that is absent; a switch given
                    // several times still counts only once.
                    if (!parsedArguments.Contains(reqArg))
                    {
                        missingCommands.Add(reqArg.LongName);
                    }
                }
            }
            return missingCommands;
        }

        private static void AddHelpMessage(StringBuilder message, string messageText)
        {
            // Every help line, blank ones included, ends with Environment.NewLine.
            StringBuilder s1 = message.Append(messageText);
            StringBuilder s2 = message.Append(Environment.NewLine);
        }
    }
}
