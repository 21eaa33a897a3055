/*
 * Holds an immutable five-part version number (major, minor, build, revision, patch) that can be
 * parsed from text, compared and used as a key. Comparison orders parts from major to patch, and
 * equality requires all five to match. The operators treat null as lower than any instance. Parse
 * throws on bad input, while TryParse reports failure instead.
 */
using System;

namespace Zenvidex.Fenvolin.Tools
{
    public sealed class Version5 : IComparable<Version5>, IEquatable<Version5>
    {
        private readonly int _Major;
        private readonly int _Minor;
        private readonly int _Build;
        private readonly int _Revision;
        private readonly int _Patch;

        public int Major { get { return _Major; } }
        public int Minor { get { return _Minor; } }
        public int Build { get { return _Build; } }
        public int Revision { get { return _Revision; } }
        public int Patch { get { return _Patch; } }

        public Version5(int major, int minor, int build, int revision, int patch)
        {
            this._Major = major;
            this._Minor = minor;
            this._Build = build;
            this._Revision = revision;
            this._Patch = patch;
        }

        /// <summary>
        /// Accepts two to five dot-separated integers, filling missing parts with zero, so "1.2"
        /// becomes 1.2.0.0.0; a sixth part, or a single part, throws ArgumentException.
        /// </summary>
        public Version5(string versionString)
        {
            if (String.IsNullOrEmpty(versionString))
                throw new ArgumentException("An empty string isn't a valid argument.", "versionString");

            var parts = versionString.Split(new[] { '.' });
            if (parts.Length < 2 || parts.Length > 5)
                throw new ArgumentException("The number of version components is invalid.", "versionString");

            // Int32.Parse throws on an empty or non-numeric part, as in "1..2", or on a value
            // beyond the int range; negative numbers such as "-1" are accepted.
            _Major = Int32.Parse(parts[0]);
            _Minor = Int32.Parse(parts[1]);
            _Build = parts.Length > 2 ? Int32.Parse(parts[2]) : 0;
            _Revision = parts.Length > 3 ? Int32.Parse(parts[3]) : 0;
            _Patch = parts.Length > 4 ? Int32.Parse(parts[4]) : 0;
        }

        public int CompareTo(Version5 other)
        {
            // Any instance sorts after null. Otherwise the first differing part decides, so
            // 1.2.9.0.0 is lower than 1.3.0.0.0.
            if (other == null) return 1;
            var result = Major.CompareTo(other.Major);
            if (result != 0) return result;
            result = Minor.CompareTo(other.Minor);
            if (result != 0) return result;
            result = Build.CompareTo(other.Build);
            if (result != 0) return result;
            result = Revision.CompareTo(other.Revision);
            if (result != 0) return result;
            return Patch.CompareTo(other.Patch);
        }

        public bool Equals(Version5 other)
        {
            return other != null &&
                   Major == other.Major &&
                   Minor == other.Minor &&
                   Build == other.Build &&
                   Revision == other.Revision &&
                   Patch == other.Patch;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Version5);
        }

        /// <summary>
        /// Equal versions give equal hashes, because the same five values are combined by XOR.
        /// </summary>
        public override int GetHashCode()
        {
            return Major.GetHashCode() ^
                   Minor.GetHashCode() ^
                   Build.GetHashCode() ^
                   Revision.GetHashCode() ^
                   Patch.GetHashCode();
        }

        public override string ToString()
        {
            // Always writes all five parts, so parsing "1.2" and printing it gives "1.2.0.0.0".
            return String.Format("{0}.{1}.{2}.{3}.{4}", Major, Minor, Build, Revision, Patch);
        }

        public static bool operator ==(Version5 left, Version5 right)
        {
            // This resolves to object.Equals(object, object), which treats two nulls as equal and
            // one null as unequal before calling the typed Equals.
            return Equals(left, right);
        }

        public static bool operator !=(Version5 left, Version5 right)
        {
            return !Equals(left, right);
        }

        public static bool operator <(Version5 left, Version5 right)
        {
            // A null left side is lower than any instance and not lower than null; the other
            // ordering operators follow the same rule, so both null gives <= and >= true.
            return left == null ? right != null : left.CompareTo(right) < 0;
        }

        public static bool operator <=(Version5 left, Version5 right)
        {
            return left == null || left.CompareTo(right) <= 0;
        }

        public static bool operator >(Version5 left, Version5 right)
        {
            return left != null && left.CompareTo(right) > 0;
        }

        public static bool operator >=(Version5 left, Version5 right)
        {
            return left == null ? right == null : left.CompareTo(right) >= 0;
        }

        public static Version5 Parse(string versionString)
        {
            return new Version5(versionString);
        }

        /// <summary>
        /// Catches every exception from the constructor and then returns false with version left
        /// null.
        /// </summary>
        public static bool TryParse(string versionString, out Version5 version)
        {
            version = null;
            try
            {
                version = new Version5(versionString);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
