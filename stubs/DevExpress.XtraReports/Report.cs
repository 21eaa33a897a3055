// Stand-in for DevExpress XtraReports (report, bands, labels, parameters, layout files): a report keeps its
// bands, controls, parameters and SQL data sources and saves/loads them as a plain XML layout of its own.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public override string ToString() => Name;
    }

    public class ParameterCollection : Collection<Parameter> { }
}

namespace DevExpress.XtraReports.Serialization
{
    public class XRSerializationException : Exception
    {
        public XRSerializationException(string message, Exception innerException = null) : base(message, innerException) { }
    }
}

namespace DevExpress.XtraReports
{
    /// <summary>The data sources a report keeps with its layout (besides its DataSource).</summary>
    public static class DataSourceManager
    {
        public static IEnumerable<IComponent> GetDataSources(XtraReport report, bool includeSubReports) => report.ComponentStorage.ToList();

        public static void AddDataSources(XtraReport report, params IComponent[] dataSources)
        {
            foreach (var ds in dataSources)
                if (!report.ComponentStorage.Contains(ds)) report.ComponentStorage.Add(ds);
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRControl : Component
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public Font Font { get; set; } = new Font("Arial", 9.75f);
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>Position inside its band, in hundredths of an inch.</summary>
        public RectangleF BoundsF { get; set; } = new RectangleF(0, 0, 100, 23);
        [Browsable(false)] public object Tag { get; set; }
        public override string ToString() => $"{Name} ({GetType().Name})";
    }

    /// <summary>Prints its text; "[Field]" takes the current row's field and "[?Name]" a report parameter.</summary>
    public class XRLabel : XRControl { }

    public class XRControlCollection : Collection<XRControl> { }

    public abstract class Band : Component
    {
        public string Name { get; set; }
        public float HeightF { get; set; } = 100f;
        [Browsable(false)] public XRControlCollection Controls { get; } = new XRControlCollection();
        public override string ToString() => Name ?? GetType().Name;
    }

    /// <summary>Printed once for each row of the report's data source (once when it has none).</summary>
    public class DetailBand : Band { }

    public class BandCollection : Collection<Band> { }

    public class XtraReport : Component
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        [Browsable(false)] public object DataSource { get; set; }
        public string DataMember { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool DrawGrid { get; set; }
        [Browsable(false)] public object Tag { get; set; }
        [Browsable(false)] public BandCollection Bands { get; } = new BandCollection();
        [Browsable(false)] public ParameterCollection Parameters { get; } = new ParameterCollection();
        internal List<IComponent> ComponentStorage { get; } = new List<IComponent>();

        /// <summary>Page size in hundredths of an inch.</summary>
        internal SizeF PageSize => PaperKind switch
        {
            PaperKind.A4 => new SizeF(827, 1169),
            PaperKind.A3 => new SizeF(1169, 1654),
            PaperKind.A5 => new SizeF(583, 827),
            PaperKind.Legal => new SizeF(850, 1400),
            _ => new SizeF(850, 1100)
        };

        public override string ToString() => DisplayName ?? Name ?? GetType().Name;

        public static XtraReport FromFile(string path, bool loadState)
        {
            var report = new XtraReport();
            report.LoadLayout(path);
            return report;
        }

        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            var report = new XtraReport();
            report.LoadLayout(stream);
            return report;
        }

        public void SaveLayout(string fileName)
        {
            using var stream = File.Create(fileName);
            SaveLayout(stream);
        }

        public void SaveLayout(Stream stream)
        {
            var sources = ComponentStorage.OfType<SqlDataSource>().ToList();
            if (DataSource is SqlDataSource own && !sources.Contains(own)) sources.Add(own);
            var root = new XElement("XtraReport",
                Attr("Name", Name), Attr("DisplayName", DisplayName), Attr("DataMember", DataMember),
                Attr("DataSource", (DataSource as SqlDataSource)?.Name), Attr("PaperKind", PaperKind),
                Attr("Margins", $"{Margins.Left},{Margins.Right},{Margins.Top},{Margins.Bottom}"), Attr("DrawGrid", DrawGrid),
                new XElement("Parameters", Parameters.Select(p => new XElement("Parameter", Attr("Name", p.Name),
                    Attr("Description", p.Description), Attr("Type", p.Type?.FullName), Attr("Value", ToText(p.Value)),
                    Attr("Visible", p.Visible), Attr("Enabled", p.Enabled)))),
                new XElement("DataSources", sources.Select(ds => new XElement("SqlDataSource", Attr("Name", ds.Name),
                    Attr("ConnectionName", ds.ConnectionName), ds.Queries.OfType<CustomSqlQuery>().Select(q => new XElement("Query",
                        Attr("Name", q.Name), Attr("Sql", q.Sql), q.Parameters.Select(p => new XElement("Parameter",
                            Attr("Name", p.Name), Attr("Type", p.Type?.FullName), Attr("Value", ToText(p.Value))))))))),
                new XElement("Bands", Bands.Select(b => new XElement(b.GetType().Name, Attr("Name", b.Name), Attr("HeightF", b.HeightF),
                    b.Controls.Select(c => new XElement(c.GetType().Name, Attr("Name", c.Name), Attr("Text", c.Text),
                        Attr("Font", ToText(c.Font)), Attr("ForeColor", ToText(c.ForeColor)), Attr("BoundsF", ToText(c.BoundsF))))))));
            using var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false });
            root.WriteTo(writer);
        }

        public void LoadLayout(string fileName)
        {
            using var stream = File.OpenRead(fileName);
            LoadLayout(stream);
        }

        /// <summary>Replaces this report's layout with the one in the stream; a stream that holds no layout throws XRSerializationException.</summary>
        public void LoadLayout(Stream stream)
        {
            XElement root;
            try { root = XElement.Load(stream); }
            catch (XmlException e) { throw new XRSerializationException("The stream does not hold a report layout.", e); }
            if (root.Name != "XtraReport") throw new XRSerializationException($"Unexpected layout element '{root.Name}'.");
            try
            {
                Name = (string)root.Attribute("Name");
                DisplayName = (string)root.Attribute("DisplayName");
                DataMember = (string)root.Attribute("DataMember");
                PaperKind = (PaperKind)FromText(typeof(PaperKind), (string)root.Attribute("PaperKind") ?? "Letter");
                var m = ((string)root.Attribute("Margins") ?? "100,100,100,100").Split(',').Select(int.Parse).ToArray();
                Margins = new Margins(m[0], m[1], m[2], m[3]);
                DrawGrid = (bool?)root.Attribute("DrawGrid") ?? false;
                Parameters.Clear();
                foreach (var p in root.Elements("Parameters").Elements("Parameter"))
                {
                    var type = TypeOf(p);
                    Parameters.Add(new Parameter
                    {
                        Name = (string)p.Attribute("Name"), Description = (string)p.Attribute("Description"), Type = type,
                        Value = FromText(type, (string)p.Attribute("Value")),
                        Visible = (bool?)p.Attribute("Visible") ?? true, Enabled = (bool?)p.Attribute("Enabled") ?? true
                    });
                }
                ComponentStorage.Clear();
                DataSource = null;
                foreach (var e in root.Elements("DataSources").Elements("SqlDataSource"))
                {
                    var ds = new SqlDataSource { Name = (string)e.Attribute("Name"), ConnectionName = (string)e.Attribute("ConnectionName") };
                    foreach (var q in e.Elements("Query"))
                    {
                        var query = new CustomSqlQuery((string)q.Attribute("Name"), (string)q.Attribute("Sql"));
                        foreach (var p in q.Elements("Parameter"))
                            query.Parameters.Add(new QueryParameter((string)p.Attribute("Name"), TypeOf(p), FromText(TypeOf(p), (string)p.Attribute("Value"))));
                        ds.Queries.Add(query);
                    }
                    ComponentStorage.Add(ds);
                    if (ds.Name != null && ds.Name == (string)root.Attribute("DataSource")) DataSource = ds;
                }
                Bands.Clear();
                foreach (var b in root.Elements("Bands").Elements())
                {
                    var band = (Band)Activator.CreateInstance(UiType(b.Name.LocalName));
                    band.Name = (string)b.Attribute("Name");
                    band.HeightF = (float?)b.Attribute("HeightF") ?? band.HeightF;
                    foreach (var c in b.Elements())
                    {
                        var control = (XRControl)Activator.CreateInstance(UiType(c.Name.LocalName));
                        control.Name = (string)c.Attribute("Name");
                        control.Text = (string)c.Attribute("Text");
                        if (c.Attribute("Font") != null) control.Font = (Font)FromText(typeof(Font), (string)c.Attribute("Font"));
                        if (c.Attribute("ForeColor") != null) control.ForeColor = (Color)FromText(typeof(Color), (string)c.Attribute("ForeColor"));
                        if (c.Attribute("BoundsF") != null) control.BoundsF = (RectangleF)FromText(typeof(RectangleF), (string)c.Attribute("BoundsF"));
                        band.Controls.Add(control);
                    }
                    Bands.Add(band);
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException)
            {
                throw new XRSerializationException("The report layout is damaged: " + e.Message, e);
            }
        }

        static XAttribute Attr(string name, object value) => value == null ? null
            : new XAttribute(name, value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture));

        static Type TypeOf(XElement e) => Type.GetType((string)e.Attribute("Type") ?? "System.String", true);

        static Type UiType(string name) => typeof(XtraReport).Assembly.GetType("DevExpress.XtraReports.UI." + name, false)
            ?? throw new XRSerializationException($"Unknown report element '{name}'.");

        static string ToText(object value) => value switch
        {
            null => null,
            RectangleF r => string.Join(",", new[] { r.X, r.Y, r.Width, r.Height }.Select(f => f.ToString(CultureInfo.InvariantCulture))),
            DateTime d => d.ToString("o", CultureInfo.InvariantCulture),
            _ => TypeDescriptor.GetConverter(value).ConvertToInvariantString(value)
        };

        static object FromText(Type type, string text)
        {
            if (text == null) return null;
            if (type == typeof(RectangleF))
            {
                var f = text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                return new RectangleF(f[0], f[1], f[2], f[3]);
            }
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
    }
}
