/*
 * Describes one detail query linked to a master: its name, id and join type, the SqlQuery to run,
 * the field pairs that join master to detail, and the data source type of the detail form.
 * Instances are plain holders with public fields. IsQueryInvalid lets callers filter out entries
 * whose query is missing, and DebugDisplay formats an entry for the debugger.
 */
using Zenvidex.Fenvolin.QB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB {
    [DebuggerDisplay("{DebugDisplay}")]
    public class FormQueryData {
        public class Mapping {
            public string MasterFieldName;
            public string DetailFieldName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Mapping(string master, string detail) {
                MasterFieldName = master;
                DetailFieldName = detail;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() {
                // For master CustomerId and detail OrderCustomerId this gives
                // "CustomerId-OrderCustomerId"; DebugDisplay prints one such line per relation.
                return string.Format("{0}-{1}", MasterFieldName, DetailFieldName);
            }
        }
        public JoinType JoinType;
        public SqlQuery Query;
        public List<Mapping> Mappings;
        public string Name;
        public long Id;
        public Type DetailFormDataSourceType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsQueryInvalid(FormQueryData d) {
            return d.Query == null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormQueryData(string name, SqlQuery query, IEnumerable<Mapping> mappings, Type detailFormDataSourceType) {
            Name = name;
            Query = query;
            // Copies the mappings into a new list, so later changes to the caller's sequence do
            // not show up here; null gives an empty list.
            Mappings = mappings == null ? new List<Mapping>() : new List<Mapping>(mappings);
            DetailFormDataSourceType = detailFormDataSourceType;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string DebugDisplay {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("    ID: {0} \r\n", Id);
                sb.AppendFormat("    Type: {0} \r\n", JoinType);
                if (Mappings != null) {
                    for (int i = 0; i < Mappings.Count; i++) {
                        Mapping mapping = Mappings[i];
                        sb.AppendFormat("    Relation: {0} \r\n", mapping);
                    }
                } else {
                    // Mappings is a public field, so it can be null if it is reassigned after
                    // construction.
                    sb.Append("<Args> ");
                }
                sb.Insert(0, Name + "(");
                return sb.ToString();
            }
        }
    }
}
