/*
 * Splits SQL-like text into tokens one call at a time. NextToken skips spaces, line breaks and
 * both comment styles, then classifies the next run of characters, storing its text in Term and
 * its kind in Token. Setting Source restarts from the beginning, while State captures or restores
 * position, term and token together so a caller can look ahead and rewind. Malformed input raises
 * a typed exception built from the source and the offending position.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Immutable snapshot of the scanner cursor; assigning it back to Scaner.State resumes scanning
    /// exactly where it was taken.
    /// </summary>
    internal struct ScanerState
    {
        private readonly int _pos;
        private readonly string _term;
        private readonly Token _token;

        public ScanerState(int pos, string term, Token token)
        {
            _pos = pos;
            _term = term;
            _token = token;
        }

        public int Pos
        {
            get { return _pos; }
        }

        public string Term
        {
            get { return _term; }
        }

        public Token Token
        {
            get { return _token; }
        }
    }

    [ComVisible(false)]
    internal sealed class Scaner
    {
        private string _source;
        private int _currentPos;
        private string _currentTerm;
        private Token _currentToken;

        public Scaner(string source)
        {
            Source = source;
        }

        public ScanerState State
        {
            get { return new ScanerState(_currentPos, _currentTerm, _currentToken); }
            // Restores the three values together; Term and Token must match Pos, which holds when
            // the value came from the getter.
            set
            {
                _currentPos = value.Pos;
                _currentTerm = value.Term;
                _currentToken = value.Token;
            }
        }

        public string Source
        {
            // Write-only; every assignment moves the cursor back to the start and marks the token
            // Unknown with no term.
            set
            {
                _source = value;
                _currentPos = 0;
                _currentTerm = null;
                _currentToken = Data.Token.Unknown;
            }
        }

        private bool EOF()
        {
            return (_source.Length <= _currentPos);
        }

        /// <summary>
        /// True at the last character or beyond, so the code checks it before peeking at
        /// _currentPos + 1.
        /// </summary>
        private bool PreEOF()
        {
            return (_source.Length - 1 <= _currentPos);
        }

        /// <summary>
        /// Advances past spaces, CR, LF and comments, and stops on the first other character or at
        /// end of input.
        /// </summary>
        private bool SkipBlanks()
        {
            while (!EOF())
            {
                char ch = _source[_currentPos];
                switch (ch)
                {
                    case ' ':
                    case '\r':
                    case '\n':
                        _currentPos++;
                        break;
                    // A lone '-' is left for NextToken as an operator; '--' starts a line comment
                    // that runs up to the next carriage return, which the loop then skips as a
                    // blank.
                    case '-':
                        if (!PreEOF() && _source[_currentPos + 1] == '-')
                        {
                            _currentPos += 2;
                            while (!EOF())
                            {
                                if (_source[_currentPos] == '\r') break;
                                _currentPos++;
                            }
                        }
                        else
                            return true;
                        break;
                    case '/':
                        if (!PreEOF() && _source[_currentPos + 1] == '*')
                        {
                            _currentPos += 2;
                            while (!EOF())
                            {
                                ch = _source[_currentPos];
                                if (ch == '*' && !PreEOF() && _source[_currentPos + 1] == '/')
                                {
                                    _currentPos += 2;
                                    break;
                                }
                                _currentPos++;
                            }
                        }
                        else
                            return true;
                        break;
                    default:
                        return true;
                }
            }

            return true;
        }

        private static bool IsAlpha(char ch)
        {
            return (char.IsLetter(ch) || ch == '_');
        }

        private static bool IsDigit(char ch)
        {
            return char.IsDigit(ch);
        }

        private static bool IsAlphaOrDigit(char ch)
        {
            return (IsAlpha(ch) || IsDigit(ch));
        }

        private static bool IsOperation(char ch)
        {
            return (ch == '+' || ch == '-' || ch == '*' || ch == '/' || ch == ':' ||
                ch == '>' || ch == '<' || ch == '^' || ch == '&' || ch == '|' || ch == '~' || ch == '=');
        }

        /// <summary>
        /// Returns true with Term and Token set for a token, or false at end of input.
        /// </summary>
        public bool NextToken()
        {
            // Already at the end: returns false at once, leaving Term and Token as they were.
            if (EOF()) return false;

            SkipBlanks();

            // Only blanks or comments remained, so the token becomes EndOfFile.
            if (EOF())
            {
                _currentToken = Data.Token.EndOfFile;
                return false;
            }

            int start = _currentPos;
            char ch = _source[_currentPos];

            // Identifier: a letter or underscore followed by letters, digits or underscores; in
            // 'col_1+2' the term is 'col_1', ending before '+'.
            if (IsAlpha(ch))
            {
                _currentPos++;
                while (!EOF())
                {
                    if (!IsAlphaOrDigit(_source[_currentPos])) break;
                    _currentPos++;
                }
                _currentTerm = _source.Substring(start, _currentPos - start);
                _currentToken = Data.Token.Identifier;
                return true;
            }
            else if (IsDigit(ch))
            {
                _currentPos++;
                while (!EOF())
                {
                    if (!IsDigit(_source[_currentPos])) break;
                    _currentPos++;
                }

                // A dot after the digits makes a float, which needs at least one digit after the
                // dot. '12.5' gives Float '12.5'; '12.' or '12.x' throws BadFloatFormatException
                // at the position after the dot; '12' alone gives Integer.
                if (!EOF() && _source[_currentPos] == '.')
                {
                    int index;
                    // index remembers where the fraction digits start, so an unchanged position
                    // means none were read.
                    this._currentPos = index = this._currentPos + 1;
                    while (!EOF())
                    {
                        if (!IsDigit(_source[_currentPos])) break;
                        _currentPos++;
                    }
                    if (index == _currentPos) throw new BadFloatFormatException(_source, _currentPos);

                    _currentTerm = _source.Substring(start, _currentPos - start);
                    _currentToken = Data.Token.Float;
                    return true;
                }
                _currentTerm = _source.Substring(start, _currentPos - start);
                _currentToken = Data.Token.Integer;
                return true;
            }
            else if (ch == '\'' || ch == '\"')
            {
                // Strings open with a single or double quote and close at the next quote of the
                // same kind. The term keeps both quotes, so 'ab' yields the four-character term
                // 'ab'. With no closing quote, the error points at the opening quote.
                int startPos = _currentPos;
                char pre = ch;
                _currentPos++;
                while (!EOF())
                {
                    if (_source[_currentPos] == pre) break;
                    _currentPos++;
                }
                if (EOF() || _source[_currentPos] != pre) throw new UnterminatedStringException(_source, startPos);

                _currentPos++;

                _currentTerm = _source.Substring(start, _currentPos - start);
                _currentToken = Data.Token.String;
                return true;
            }
            else if (ch == '@')
            {
                // '@name' is a Parameter and '@@name' a Variable, and the terms keep their '@'
                // signs. A bare '@' or '@@' with no name characters after it throws
                // BadParameterFormatException at the first '@'.
                int startPos = _currentPos;
                bool isParameter = true;
                _currentPos++;
                if (!EOF() && _source[_currentPos] == '@')
                {
                    _currentPos++;
                    isParameter = false;
                }
                int index = _currentPos;
                while (!EOF())
                {
                    if (!IsAlphaOrDigit(_source[_currentPos])) break;
                    _currentPos++;
                }
                if (index == _currentPos) throw new BadParameterFormatException(_source, startPos);

                _currentTerm = _source.Substring(start, _currentPos - start);
                _currentToken = isParameter ? Data.Token.Parameter : Data.Token.Variable;
                return true;
            }
            else if (ch == '#') // 暂时性的生成名字
            {
                // '#' followed by name characters, such as '#t1', becomes an Identifier that
                // includes the '#'; a bare '#' throws BadIdentifierNameException at its position.
                int startPos = _currentPos;
                _currentPos++;
                int index = _currentPos;
                while (!EOF())
                {
                    if (!IsAlphaOrDigit(_source[_currentPos])) break;
                    _currentPos++;
                }
                if (index == _currentPos) throw new BadIdentifierNameException(_source, startPos);

                _currentTerm = _source.Substring(start, _currentPos - start);
                _currentToken = Data.Token.Identifier;
                return true;
            }
            else if (IsOperation(ch))
            {
                _currentPos++;

                // Only '<' and '>' combine: '<=', '>=' and '<>' each become one token. Every other
                // operator character, including '-', '/' and ':', is a one-character token.
                if (ch == '<' || ch == '>')
                {
                    if (!EOF() && _source[_currentPos] == '=')
                    {
                        _currentPos++;
                    }
                    if (ch == '<' && !EOF() && _source[_currentPos] == '>')
                    {
                        _currentPos++;
                    }
                }

                _currentTerm = _source.Substring(start, _currentPos - start);
                _currentToken = Data.Token.Operation;
                return true;
            }
            else if (ch == '.')
            {
                // A dot that does not follow digits, such as the one in '.5', is its own token, so
                // '.5' scans as Dot then Integer.
                _currentPos++;
                _currentTerm = ".";
                _currentToken = Data.Token.Dot;
                return true;
            }
            else if (ch == ',')
            {
                _currentPos++;
                _currentTerm = ",";
                _currentToken = Data.Token.Comma;
                return true;
            }
            else if (ch == ';')
            {
                _currentPos++;
                _currentTerm = ";";
                _currentToken = Data.Token.Semicolon;
                return true;
            }
            else if (ch == '(')
            {
                _currentPos++;
                _currentTerm = "(";
                _currentToken = Data.Token.RoundBracketLeft;
                return true;
            }
            else if (ch == ')')
            {
                _currentPos++;
                _currentTerm = ")";
                _currentToken = Data.Token.RoundBracketRight;
                return true;
            }
            else if (ch == '[')
            {
                _currentPos++;
                _currentTerm = "[";
                _currentToken = Data.Token.SquareBracketLeft;
                return true;
            }
            else if (ch == ']')
            {
                _currentPos++;
                _currentTerm = "]";
                _currentToken = Data.Token.SquareBracketRight;
                return true;
            }
            // Any character not matched above, such as '!' or '?', throws
            // IllegalCharacterException at its position.
            throw new IllegalCharacterException(_source, _currentPos);
        }

        /// <summary>
        /// The exact source slice of the last token, with quotes and prefixes included; null before
        /// the first token.
        /// </summary>
        public string Term
        {
            get { return _currentTerm; }
        }
        public Token Token
        {
            get { return _currentToken; }
        }
    }
}
