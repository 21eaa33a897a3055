/*
 * Checks whether a visible top-level window fits one of several expected window patterns, and
 * keeps a per-window record of why same-titled patterns fail. TryMatch keeps only patterns whose
 * title matches the window's, ignoring case. IsMatchWithReason then checks the class name, the
 * child-text criteria groups and the child classes in that order, and stops at the first failure.
 * Each child check walks the window's descendants with EnumChildWindows and builds a reason that
 * sets what was missing beside what was actually seen. Failure reasons live in an instance
 * dictionary, so the matcher carries diagnostic state from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenvidex.Fenvolin.Data.Automation.Models;

namespace Zenvidex.Fenvolin.Data.Automation.Services
{
    internal sealed class WindowMatcher : IWindowMatcher
    {
        /// <summary>
        /// Maps title|class|process id|pattern key to the latest failure reason and how many calls
        /// in a row produced that same reason. Entries for other windows are dropped by the cleanup
        /// at the end of TryMatch.
        /// </summary>
        private readonly Dictionary<string, Tuple<string, int>> _loggedReasons = new Dictionary<string, Tuple<string, int>>();

        /// <summary>
        /// Returns the first pattern in list order that fully matches, paired with the window
        /// itself, or null when none does. Only patterns whose title equals the window title,
        /// ignoring case, are examined; an empty title on either side skips the pattern.
        /// </summary>
        public Tuple<WindowPattern, WindowSnapshot> TryMatch(WindowSnapshot window, IReadOnlyList<WindowPattern> patterns)
        {
            foreach (var pattern in patterns)
            {
                // 基础集：标题精确匹配（大小写不敏感）
                if (string.IsNullOrEmpty(pattern.Title) || string.IsNullOrEmpty(window.Title) ||
                    !window.Title.Equals(pattern.Title, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // 记录诊断：为什么某个窗口（同标题）没有匹配到该 pattern
                var matchResult = IsMatchWithReason(window, pattern);
                var isMatch = matchResult.Item1;
                var reason = matchResult.Item2;

                if (isMatch)
                {
                    return Tuple.Create(pattern, window);
                }
                else if (!string.IsNullOrEmpty(reason))
                {
                    // 构建一个稳定的日志键，用于避免重复输出同一原因（同一窗口-状态对）
                    var logKey = $"{window.Title}|{window.ClassName}|{window.ProcessId}|{pattern.Key}";
                    if (!_loggedReasons.ContainsKey(logKey))
                    {
                        _loggedReasons[logKey] = Tuple.Create(reason, 1);
                    }
                    else
                    {
                        var lastReason = _loggedReasons[logKey].Item1;
                        var attempts = _loggedReasons[logKey].Item2;
                        // Example: the same reason on three calls leaves a count of 3; a different
                        // reason on the fourth call is stored with a count of 1.
                        if (lastReason != reason)
                        {
                            // 原因变化代表窗口状态在变化，更新原因并重置计数
                            _loggedReasons[logKey] = Tuple.Create(reason, 1);
                        }
                        else
                        {
                            _loggedReasons[logKey] = Tuple.Create(reason, attempts + 1);
                        }
                    }
                }
            }

            // 清除与当前窗口信息无关的过期诊断键（即非同一窗口标题/类/进程的键）
            var currentKey = $"{window.Title}|{window.ClassName}|{window.ProcessId}";
            // Runs only when no pattern matched, because a match returns early. Keys whose prefix
            // differs from this window's title|class|process id are removed, so a non-matching
            // call for window B discards what was kept for window A.
            foreach (var k in _loggedReasons.Keys.Where(k => !k.StartsWith(currentKey)).ToList())
            {
                _loggedReasons.Remove(k);
            }

            return null;
        }

        /// <summary>
        /// Returns false with the reason of the first check that fails, or true with a null reason.
        /// The title check repeats the filter in TryMatch, so it always passes when called from
        /// there. The class and child checks apply only when the pattern sets them.
        /// </summary>
        private static Tuple<bool, string> IsMatchWithReason(WindowSnapshot window, WindowPattern pattern)
        {
            // 1. 窗口标题必须匹配
            if (string.IsNullOrEmpty(pattern.Title) || string.IsNullOrEmpty(window.Title) ||
                !window.Title.Equals(pattern.Title, StringComparison.OrdinalIgnoreCase))
            {
                return Tuple.Create(false, $"窗口标题不匹配(窗口='{window.Title}', 期望='{pattern.Title}')");
            }

            // 2. 窗口类名必须匹配（如果指定）
            if (!string.IsNullOrEmpty(pattern.ClassName))
            {
                if (!window.ClassName.Equals(pattern.ClassName, StringComparison.OrdinalIgnoreCase))
                {
                    return Tuple.Create(false, $"窗口类名不匹配(窗口='{window.ClassName}', 期望='{pattern.ClassName}')");
                }
            }

            // 3. 每个 ExpectedChildCriteria 条件组都必须有子控件匹配
            if (pattern.ExpectedChildCriteria.Length > 0)
            {
                var result = AllChildCriteriaMatchWithReason(window.Handle, pattern.ExpectedChildCriteria);
                if (!result.Item1)
                {
                    return Tuple.Create(false, $"ExpectedChildCriteria不匹配：{result.Item2}");
                }
            }

            // 4. 每个 ExpectedChildClasses 子类都必须存在
            if (pattern.ExpectedChildClasses.Length > 0)
            {
                var result = AllChildClassesPresentWithReason(window.Handle, pattern.ExpectedChildClasses);
                if (!result.Item1)
                {
                    return Tuple.Create(false, $"ExpectedChildClasses不匹配：{result.Item2}");
                }
            }

            return Tuple.Create(true, (string)null);
        }

        /// <summary>
        /// Marks a criteria group (exact text, substring) as found once some descendant's text
        /// equals the exact text or contains the substring, both ignoring case. It succeeds only
        /// when every group is found.
        /// </summary>
        private static Tuple<bool, string> AllChildCriteriaMatchWithReason(IntPtr parentHwnd, Tuple<string, string>[] criteriaGroups)
        {
            var foundGroups = new HashSet<int>();
            var childTexts = new List<string>();

            Interop.AutomationNativeMethods.EnumChildWindows(parentHwnd, (hWnd, _) =>
            {
                var sb = new StringBuilder(256);
                var cls = Interop.AutomationNativeMethods.GetClassName(hWnd, sb, sb.Capacity) > 0 ? sb.ToString() : string.Empty;
                var text = WindowTextReader.Read(hWnd, cls);
                // Children with no readable text neither fill a group nor appear in the reason.
                if (!string.IsNullOrEmpty(text))
                {
                    // Thread-safe collection
                    lock (childTexts)
                    {
                        childTexts.Add($"[{cls}]'{text}'");
                    }
                    for (int i = 0; i < criteriaGroups.Length; i++)
                    {
                        if (foundGroups.Contains(i)) continue;
                        var group = criteriaGroups[i];
                        var exactTitle = group.Item1;
                        var substring = group.Item2;
                        var exactMatched = !string.IsNullOrEmpty(exactTitle) &&
                            text.Equals(exactTitle, StringComparison.OrdinalIgnoreCase);
                        var substringMatched = !string.IsNullOrEmpty(substring) &&
                            text.IndexOf(substring, StringComparison.OrdinalIgnoreCase) >= 0;
                        if (exactMatched || substringMatched)
                        {
                            foundGroups.Add(i);
                            // Leaving after the first newly filled group means one child fills at
                            // most one group. With groups ("OK", null) and (null, "OK"), a single
                            // child reading "OK" fills only group 0, and group 1 needs a second
                            // child that contains "OK".
                            break;
                        }
                    }
                }
                return true; // continue enumeration
            }, IntPtr.Zero);

            if (foundGroups.Count == criteriaGroups.Length)
            {
                return Tuple.Create(true, string.Empty);
            }

            // Lists each unfilled group by index with whichever of its exact text and substring is
            // set. Then comes every child text read, as [class]'text', so the miss can be compared
            // with what the window holds.
            var missingGroups = new List<string>();
            for (int i = 0; i < criteriaGroups.Length; i++)
            {
                if (!foundGroups.Contains(i))
                {
                    var ct = criteriaGroups[i].Item1;
                    var cs = criteriaGroups[i].Item2;
                    var parts = new List<string>();
                    if (!string.IsNullOrEmpty(ct)) parts.Add($"精确文本'{ct}'");
                    if (!string.IsNullOrEmpty(cs)) parts.Add($"子串'{cs}'");
                    missingGroups.Add($"  组{i}: {string.Join(", ", parts)}");
                }
            }

            var reason = string.Join("; ", missingGroups);
            if (childTexts.Count > 0)
            {
                reason += " | 实际子控件文本列表: " + string.Join("; ", childTexts);
            }
            else
            {
                reason += " | 该窗口无可读取的子控件";
            }

            return Tuple.Create(false, reason);
        }

        /// <summary>
        /// Collects the class names of all descendants and succeeds when every expected class
        /// occurs among them, ignoring case.
        /// </summary>
        private static Tuple<bool, string> AllChildClassesPresentWithReason(IntPtr parentHwnd, string[] expectedClasses)
        {
            var found = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var childClasses = new List<string>();

            Interop.AutomationNativeMethods.EnumChildWindows(parentHwnd, (hWnd, _) =>
            {
                var sb = new StringBuilder(256);
                var cls = Interop.AutomationNativeMethods.GetClassName(hWnd, sb, sb.Capacity) > 0 ? sb.ToString() : string.Empty;
                if (!string.IsNullOrEmpty(cls))
                {
                    lock (childClasses)
                    {
                        childClasses.Add(cls);
                    }
                    foreach (var ec in expectedClasses)
                    {
                        if (cls.Equals(ec, StringComparison.OrdinalIgnoreCase))
                        {
                            found.Add(ec);
                        }
                    }
                }
                return true;
            }, IntPtr.Zero);

            if (expectedClasses.All(e => found.Contains(e)))
            {
                return Tuple.Create(true, string.Empty);
            }

            // Example: expected Button and Edit with children Button and Static gives missing
            // [Edit] and the actual classes [Button, Static].
            var missing = expectedClasses.Where(e => !found.Contains(e));
            var reason = "缺失[" + string.Join(", ", missing) + "]"
                         + "，实际出现的子类：[" + string.Join(", ", childClasses.Distinct(StringComparer.OrdinalIgnoreCase)) + "]";
            return Tuple.Create(false, reason);
        }
    }
}
