/*
 * Abstract base for tokenizer errors that keeps the source text and the error position, and offers
 * a short excerpt of the source starting at that position.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [Serializable]
    [ComVisible(false)]
    public abstract class ScannerException : Exception
    {
        private readonly string _sourceCode;
        private readonly int _currentPos;

        public string SourceCode 
        { 
            get { return _sourceCode; } 
        }
        
        public int CurrentPos 
        { 
            get { return _currentPos; } 
        }

        public string SourceWithError
        {
            get
            {
                return GetSourceWithError(_sourceCode, _currentPos);
            }
        }

        private static string GetSourceWithError(string source, int currentPos)
        {
            // Takes at most 48 characters: with a 100-character source and position 90 it returns
            // the last 10.
            return source.Substring(currentPos, Math.Min(48, source.Length - currentPos));
        }
    }
}
