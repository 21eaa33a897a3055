/*
 * Maps ProxySettings to and from XML under VOGBIT/SETTINGS/CONNECTION, with one child element each
 * for Mode, ProxyAddress, UseAuthentication, Login and Password. Parse reads each element on its
 * own and falls back to a default for any that is missing or unparsable, so a partial file still
 * yields settings. Write creates missing elements and overwrites their text. The password is
 * encrypted with an EncryptionInfo built identically in Parse and Write, and the two must stay
 * equal for stored passwords to read back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    public static class ProxySettingsParser
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool TryGetValue(XmlElement rootNode, string childNodeName, out string innerTextValue)
        {
            XmlElement childNode = rootNode[childNodeName];
            if (childNode == null)
            {
                innerTextValue = null;
                return false;
            }

            innerTextValue = childNode.InnerText?.Trim();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProxySettings Parse(XmlDocument xmlDoc)
        {
            // The null-conditional chain stops at the first missing level, which gives the
            // no-proxy defaults.
            XmlElement settingsRootNode = xmlDoc["VOGBIT"]?["SETTINGS"]?["CONNECTION"];
            if (settingsRootNode == null)
            {
                return ProxySettings.Create(ProxyMode.NoProxy, null, false, null, null);
            }

            // Mode
            ProxyMode mode;
            if (!TryGetValue(settingsRootNode, "Mode", out var modeStr) || !ProxyModeConverter.TryParse(modeStr, out mode))
            {
                mode = ProxyMode.NoProxy;
            }

            // ProxyAddress
            Uri proxyAddress;
            if (!TryGetValue(settingsRootNode, "ProxyAddress", out var proxyAddressStr) || !Uri.TryCreate(proxyAddressStr, UriKind.Absolute, out proxyAddress))
            {
                proxyAddress = null;
            }

            // UseAuthentication
            bool useAuthentication;
            // Boolean.TryParse accepts "True" or "false" in any case, matching the "True"/"False"
            // text that Write produces.
            if (!TryGetValue(settingsRootNode, "UseAuthentication", out var useAuthenticationStr) || !Boolean.TryParse(useAuthenticationStr, out useAuthentication))
            {
                useAuthentication = false;
            }

            // Login
            string login;
            // The Login element holds the full "domain\login" form. ProxySettings.Create splits it
            // later and throws for an invalid one such as "CORP\a\b".
            if (!TryGetValue(settingsRootNode, "Login", out login))
            {
                login = null;
            }

            // Password
            string encryptedPassword;
            if (!TryGetValue(settingsRootNode, "Password", out encryptedPassword))
            {
                encryptedPassword = null;
            }

            string password = null;
            // A blank or absent Password element means no password. Write stores an empty string
            // when there is none, so that reads back as null.
            if (!String.IsNullOrWhiteSpace(encryptedPassword))
            {
                // Password.
                EncryptionInfo encryptionInfo = new EncryptionInfo
                {
                    Iterations = 5,
                    KeySize = 256,
                    Hash = "SHA1",
                    Salt = "SALT_PLACEHOLDER",
                    Vector = "VECTOR_PLACEHOLDER",
                    Password = "PASSPHRASE_PLACEHOLDER"
                };

                try
                {
                    // If decryption throws, password stays null and the rest of the settings still
                    // load.
                    password = Zenvidex.Fenvolin.Tools.Cryptography.Decrypt(encryptedPassword, encryptionInfo);
                }
                catch (Exception)
                {
                }
            }

            return ProxySettings.Create(mode, proxyAddress, useAuthentication, login, password);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProxySettings Parse(string settingsFileContent)
        {
            // Null, empty or whitespace-only content gives the no-proxy defaults without parsing.
            // Non-blank content must be well-formed XML, or LoadXml throws.
            if (String.IsNullOrWhiteSpace(settingsFileContent))
            {
                return ProxySettings.Create(ProxyMode.NoProxy, null, false, null, null);
            }
            else
            {
                var xmlDoc = new XmlDocument { XmlResolver = null };
                xmlDoc.LoadXml(settingsFileContent);
                return Parse(xmlDoc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(XmlDocument xmlDoc, ProxySettings proxySettings)
        {
            // Password.
            EncryptionInfo encryptionInfo = new EncryptionInfo
            {
                Iterations = 5,
                KeySize = 256,
                Hash = "SHA1",
                Salt = "SALT_PLACEHOLDER",
                Vector = "VECTOR_PLACEHOLDER",
                Password = "PASSPHRASE_PLACEHOLDER"
            };

            string encryptedPassword = null;
            if (!String.IsNullOrWhiteSpace(proxySettings.Password))
            {
                try
                {
                    encryptedPassword = Zenvidex.Fenvolin.Tools.Cryptography.Encrypt(proxySettings.Password, encryptionInfo);
                }
                catch (Exception)
                {
                }
            }

            // SetChildNodeValue returns the same CONNECTION builder each time, so all five values
            // become children of that one element, replacing any existing text.
            var chainBuilder = XmlBuilder.Create(xmlDoc).SetRootNode("VOGBIT").SetChildNode("SETTINGS").SetChildNode("CONNECTION");
            chainBuilder = chainBuilder.SetChildNodeValue("Mode", proxySettings.Mode);
            chainBuilder = chainBuilder.SetChildNodeValue("ProxyAddress", proxySettings.ProxyAddress);
            chainBuilder = chainBuilder.SetChildNodeValue("UseAuthentication", proxySettings.UseAuthentication);
            chainBuilder = chainBuilder.SetChildNodeValue("Login", ProxyPrincipal.Create(proxySettings.Domain, proxySettings.Login).FullLogin);
            chainBuilder = chainBuilder.SetChildNodeValue("Password", encryptedPassword ?? String.Empty);
        }
    }
}
