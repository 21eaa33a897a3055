/*
 * Turns arrays of registered row types into DataTables or schema-bearing XML and back, and reports
 * each type's table-type name. A static registry maps type full names to serializer factories.
 * Each call looks up the value's runtime type, or the table's name, creates a fresh serializer and
 * delegates to it. CloneTable chains ToTableXml and FromTableXml, so the XML must carry the table
 * name that FromTable later uses as its lookup key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data.Schema.Types;

namespace Zenvidex.Fenvolin.Data.QueryBuilder.TableTypes
{
    internal static class TableQueryParameterExtensions
    {
        /// <summary>
        /// Keyed by Type.FullName; the static constructor fills it once, and nothing writes to it
        /// afterwards.
        /// </summary>
        private static readonly IDictionary<string, Func<ITableRowsSerializer>> _serializers =
            new Dictionary<string, Func<ITableRowsSerializer>>();

        static TableQueryParameterExtensions()
        {
            RegisterSerializer<OIDListItem,    OIDListRowsSerializer>();
            RegisterSerializer<OID2ListItem,   OID2ListRowsSerializer>();
            RegisterSerializer<OID3ListItem,   OID3ListRowsSerializer>();
            RegisterSerializer<OID4ListItem,   OID4ListRowsSerializer>();
        }

        /// <summary>
        /// Registers two names for the same factory. The array type name is used when serializing a
        /// value such as OIDListItem[]. The element type name is what TableRowsSerializer uses as
        /// the DataTable name, so FromTable looks it up. Registering a type twice makes
        /// Dictionary.Add throw, which fails the static constructor.
        /// </summary>
        private static void RegisterSerializer<TRow, TSerializer>()
            where TRow : ITableParameterRow
            where TSerializer : ITableRowsSerializer, new()
        {
            var factory = new Func<ITableRowsSerializer>(() => new TSerializer());

            _serializers.Add(typeof(TRow[]).FullName, factory);
            _serializers.Add(typeof(TRow).FullName, factory);
        }

        public static string ToTableXml(this object value)
        {
            if (value == null)
            {
                return null;
            }

            using (var dataTable = ToTable(value))
            {
                using (var memoryStream = new MemoryStream())
                {
                    // WriteSchema embeds the table name and column types, so FromTableXml can
                    // rebuild a typed table and find its serializer.
                    dataTable.WriteXml(memoryStream, XmlWriteMode.WriteSchema);
                    // Writing leaves the stream at its end; rewinding lets the reader return the
                    // whole document.
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    using (var streamReader = new StreamReader(memoryStream))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }
        }

        public static DataTable ToTable(this object value)
        {
            if (value == null)
            {
                return null;
            }

            // The lookup uses the runtime type, so a value typed as object still resolves;
            // unregistered types throw NotSupportedException.
            if (!_serializers.TryGetValue(value.GetType().FullName, out var serializerFactory))
            {
                throw new NotSupportedException($"Type '{value.GetType()}' is not supported.");
            }

            var serializer = serializerFactory();

            return serializer.ToDataTable(value);
        }

        public static object FromTable(this DataTable dataTable)
        {
            // For tables built here the table name is the row element type's full name, which
            // matches the second registry key.
            if (!_serializers.TryGetValue(dataTable.TableName, out var serializerFactory))
            {
                throw new NotSupportedException($"Table '{dataTable.TableName}' is not supported.");
            }

            var serializer = serializerFactory();

            return serializer.FromDataTable(dataTable);
        }

        public static string GetTableTypeName(this object value)
        {
            if (value == null)
            {
                throw new NotSupportedException();
            }

            if (!_serializers.TryGetValue(value.GetType().FullName, out var serializerFactory))
            {
                throw new NotSupportedException($"Type '{value.GetType()}' is not supported.");
            }

            var serializer = serializerFactory();

            return serializer.TableTypeName;
        }

        public static object CloneTable(this object value)
        {
            if (value == null)
            {
                return null;
            }

            // Round-trips through XML, so the result is a new array rebuilt row by row by
            // FromDataRow rather than the original instance.
            var xml = value.ToTableXml();

            var clone = xml.FromTableXml();

            return clone;
        }

        public static object FromTableXml(this string xml)
        {
            if (xml == null)
            {
                return null;
            }

            using (var dataSet = new DataSet("Clone"))
            {
                using (var stringReader = new StringReader(xml))
                {
                    dataSet.ReadXml(stringReader);
                }

                // Only the first table is read; its name comes from the XML, not from the DataSet
                // name "Clone".
                var dataTable = dataSet.Tables[0];

                var value = dataTable.FromTable();

                return value;
            }
        }
    }
}
