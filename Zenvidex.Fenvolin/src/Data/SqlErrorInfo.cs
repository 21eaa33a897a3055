/*
 * Serializable holder of the details of one SQL Server error, with public fields set by whoever
 * builds it.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [Serializable]
    [ComVisible(false)]
    public sealed class SqlErrorInfo
    {
        public int Class;

        public ErrorCode Code;

        public string Database;

        public string InternalError;

        public int LineNumber;

        public string Message;

        public int Number;

        public string Procedure;

        public string ServerName;

        public int State;

        public string UserName;

        public bool IsWindowsLogIn()
        {
            return (string.IsNullOrWhiteSpace(UserName) || UserName.Contains("\\"));
        }
    }
}
