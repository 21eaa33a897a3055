/*
 * Turns command-line arguments into named, typed startup options that the rest of the application
 * reads through static properties. Parse checks each argument, splits it into a lowercased name
 * and a trimmed value, and stores a StartupParameter under a fixed key in a shared static
 * dictionary. Each property reads the same key back, so Parse has to run before the properties are
 * read. An option that was never supplied comes back as an UndefinedStartupParameter, whose
 * IsAssigned is false and whose Value throws.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Tools;

    /// <summary>
    /// Wraps a value that was supplied on the command line, so IsAssigned is always true for this
    /// base type.
    /// </summary>
    public class StartupParameter<T>
    {
        private readonly T _value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StartupParameter(T value)
        {
            this._value = value;
        }

        public virtual bool IsAssigned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                true;
        }

        public virtual T Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._value;
        }
    }

    public static class StartupParameters
    {
        /// <summary>
        /// Values are boxed as StartupParameter&lt;T&gt;, so the T used to store a key must match
        /// the T used to read it, or the cast in GetParameter throws.
        /// </summary>
        private static readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        /// <summary>
        /// Callers should test IsAssigned before reading Value, because an absent key yields a
        /// placeholder whose Value throws NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static StartupParameter<T> GetParameter<T>(string name) => 
            !Parameters.ContainsKey(name) ? new UndefinedStartupParameter<T>() : ((StartupParameter<T>) Parameters[name]);

        /// <summary>
        /// A repeated option overwrites the earlier one, so "-d:A -d:B" leaves B stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetParameter<T>(string name, T value)
        {
            StartupParameter<T> parameter = new StartupParameter<T>(value);
            if (Parameters.ContainsKey(name))
            {
                Parameters[name] = parameter;
            }
            else
            {
                Parameters.Add(name, parameter);
            }
        }

        /// <summary>
        /// The key passed here must be the same one used when Database is stored in
        /// ParseCommandLineArgument; the other properties follow the same pairing.
        /// </summary>
        public static StartupParameter<string> Database
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<string>(EncryptedStrings.Get(36304));
        }

        public static StartupParameter<string> Server
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<string>(EncryptedStrings.Get(36342));
        }

        public static StartupParameter<string> UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<string>(EncryptedStrings.Get(36376));
        }

        internal static StartupParameter<string> Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<string>(EncryptedStrings.Get(36414));
        }

        public static StartupParameter<int> ProcessId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<int>(EncryptedStrings.Get(36452));
        }

        public static StartupParameter<bool> AutoLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<bool>(EncryptedStrings.Get(36492));
        }

        public static StartupParameter<bool> IntegratedSecurity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<bool>(EncryptedStrings.Get(36532));
        }

        public static StartupParameter<bool> UpdateConfig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<bool>(EncryptedStrings.Get(36590));
        }

        public static StartupParameter<string> Language
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                GetParameter<string>(EncryptedStrings.Get(36636));
        }

        /// <summary>
        /// A null or empty array stores nothing. The first bad argument throws, and arguments
        /// before it stay stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Parse(string[] args)
        {
            if (args != null)
            {
                foreach (string str in args)
                {
                    // A lone "-" or "/" is rejected here, before the prefix check.
                    if (str.Length < 2)
                    {
                        throw new BadCommandLineParameterException(str);
                    }
                    if ((str[0] != '-') && (str[0] != '/'))
                    {
                        throw new BadCommandLineParameterException(str);
                    }
                    // A colon takes priority over an equals sign. For example, in "/s=a:b" the
                    // colon is at index 4, so the name becomes "s=a", which is unknown and throws.
                    int index = str.IndexOf(':');
                    if (index == -1)
                    {
                        index = str.IndexOf('=');
                    }
                    if (index > -1)
                    {
                        // Only the name is lowercased, and the value keeps its case. For example,
                        // "/D: Sales " gives the name "d" and the value "Sales".
                        ParseCommandLineArgument(str.Substring(1, index - 1).ToLower(), str.Substring(index + 1).Trim());
                    }
                    else
                    {
                        // An argument with no separator always ends in an exception, because
                        // ParseCommandLineSwitch throws for every input.
                        ParseCommandLineSwitch(str.Substring(1).ToLower());
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseCommandLineArgument(string paramSwitch, string paramValue)
        {
            // Each option accepts a one-letter name or longer aliases. Names match exactly after
            // the lowercasing done in Parse.
            if ((paramSwitch == "d") || (paramSwitch == EncryptedStrings.Get(36674)) || (paramSwitch == EncryptedStrings.Get(36706)))
            {
                SetParameter<string>(EncryptedStrings.Get(36304), paramValue);
            }
            else if ((paramSwitch == "s") || (paramSwitch == EncryptedStrings.Get(36766)) || (paramSwitch == EncryptedStrings.Get(36806)))
            {
                SetParameter<string>(EncryptedStrings.Get(36342), paramValue);
            }
            else if ((paramSwitch == "u") || (paramSwitch == EncryptedStrings.Get(36776)) || (paramSwitch == EncryptedStrings.Get(36822)))
            {
                SetParameter<string>(EncryptedStrings.Get(36376), paramValue);
            }
            else if ((paramSwitch == "p") || (paramSwitch == EncryptedStrings.Get(36786)) || (paramSwitch == EncryptedStrings.Get(36726)))
            {
                SetParameter<string>(EncryptedStrings.Get(36414), paramValue);
            }
            else if (paramSwitch == EncryptedStrings.Get(36834))
            {
                SetParameter<int>(EncryptedStrings.Get(36452), Converter.ToInt32(paramValue));
            }
            else if ((paramSwitch == EncryptedStrings.Get(36682)) || (paramSwitch == EncryptedStrings.Get(36858)))
            {
                // The flag is true only when the value exactly equals one of two fixed strings.
                // Matching is case-sensitive, since values are not lowercased, and any other
                // value, including an empty one, stores false rather than raising an error. The
                // two flags below use the same rule.
                SetParameter<bool>(EncryptedStrings.Get(36492), (paramValue == EncryptedStrings.Get(36948)) || (paramValue == EncryptedStrings.Get(36958)));
            }
            else if ((paramSwitch == EncryptedStrings.Get(36690)) || (paramSwitch == EncryptedStrings.Get(36880)))
            {
                SetParameter<bool>(EncryptedStrings.Get(36532), (paramValue == EncryptedStrings.Get(36948)) || (paramValue == EncryptedStrings.Get(36958)));
            }
            else if ((paramSwitch == EncryptedStrings.Get(36698)) || (paramSwitch == EncryptedStrings.Get(36920)))
            {
                SetParameter<bool>(EncryptedStrings.Get(36590), (paramValue == EncryptedStrings.Get(36948)) || (paramValue == EncryptedStrings.Get(36958)));
            }
            else if ((paramSwitch == EncryptedStrings.Get(36796)) || (paramSwitch == EncryptedStrings.Get(36846)) || (paramSwitch == EncryptedStrings.Get(36746)))
            {
                SetParameter<string>(EncryptedStrings.Get(36636), paramValue);
            }
            else
            {
                // The exception carries the lowercased name, not the original argument.
                throw new BadCommandLineSwitchException(paramSwitch);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseCommandLineSwitch(string paramSwitch)
        {
            throw new BadCommandLineSwitchException(paramSwitch);
        }
    }

    /// <summary>
    /// Stands in for an option that was never supplied. The base receives default(T) only to
    /// satisfy its constructor.
    /// </summary>
    internal class UndefinedStartupParameter<T> : StartupParameter<T>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UndefinedStartupParameter() : base(default(T))
        {
        }

        public override bool IsAssigned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>
                false;
        }

        /// <summary>
        /// Throws instead of returning default(T), so a missing option cannot pass for a real zero,
        /// false or null.
        /// </summary>
        public override T Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                throw new NotSupportedException();
        }
    }
}
