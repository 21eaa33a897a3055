/*
 * Holds a proxy login split into an optional domain and a user name, and converts between that
 * pair and the single "domain\login" string. The two-argument Create stores its inputs as given,
 * while the one-string Create parses and validates them. For valid input, FullLogin followed by
 * the parsing Create gives back the same pair. Instances cannot change after creation because both
 * setters are private.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data
{
    public sealed class ProxyPrincipal
    {
        public string Domain { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public string Login { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public string FullLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return String.IsNullOrWhiteSpace(this.Domain) ? this.Login : (this.Domain + "\\" + (this.Login ?? String.Empty));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProxyPrincipal Create(string domain, string login)
        {
            var principal = new ProxyPrincipal
            {
                Domain = domain,
                Login = login
            };
            return principal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProxyPrincipal Create(string fullLogin)
        {
            if (String.IsNullOrWhiteSpace(fullLogin))
            {
                return new ProxyPrincipal
                {
                    Domain = null,
                    Login = null
                };
            }

            int backslashIndex = fullLogin.IndexOf('\\');
            if (backslashIndex < 0)
            {
                return new ProxyPrincipal
                {
                    Domain = null,
                    Login = fullLogin
                };
            }
            else
            {
                string domain = fullLogin.Substring(0, backslashIndex);
                string login = fullLogin.Substring(backslashIndex + 1, fullLogin.Length - backslashIndex - 1);
                if (String.IsNullOrWhiteSpace(domain) || String.IsNullOrWhiteSpace(login) || login.Contains(@"\"))
                {
                    throw new NotSupportedException("Incorrect full login format: " + fullLogin);
                }

                return new ProxyPrincipal
                {
                    Domain = domain,
                    Login = login
                };
            }
        }
    }
}
