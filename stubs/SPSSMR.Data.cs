// Stand-in for the SPSSMR.Data and SPSSMR.Data.Transformations .NET classes: connection strings,
// data sources, rowsets, the data-source collection and the job that outputs it. Each class holds
// what its maker gives it; the DataSources indexer takes an int position.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SPSSMR.Data
{
    public interface IConnectionString
    {
    }

    /// <summary>
    /// key=value pairs, split by ';'.
    /// </summary>
    public class ConnectionString : IConnectionString
    {
        private readonly List<KeyValuePair<string, string>> m_pairs = new List<KeyValuePair<string, string>>();

        public ConnectionString(string text)
        {
            FromString(text);
        }

        public ConnectionString(IConnectionString other) : this(other.ToString())
        {
        }

        public void FromString(string text)
        {
            m_pairs.Clear();
            foreach (string part in text.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                    m_pairs.Add(new KeyValuePair<string, string>(part.Substring(0, eq).Trim(), part.Substring(eq + 1).Trim()));
            }
        }

        public string this[string key] =>
            m_pairs.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).Value;

        public override string ToString()
        {
            return string.Join(";", m_pairs.Select(p => p.Key + "=" + p.Value));
        }

        public string ToMultiLineString()
        {
            return string.Join(Environment.NewLine, m_pairs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public interface IDataSource
    {
        string Name { get; }
        string Description { get; }
        string QueryString { get; }
        string MetaDataOutputName { get; }
        IConnectionString ConnectionString { get; }
        CDSCLib.Source CDSCSource { get; }
    }

    public class DataSource : IDataSource
    {
        public DataSource(string connectionString)
        {
            SetConnectionString(connectionString);
        }

        public DataSource(IDataSource other)
        {
            Name = other.Name;
            Description = other.Description;
            QueryString = other.QueryString;
            MetaDataOutputName = other.MetaDataOutputName;
            ConnectionString = other.ConnectionString;
            CDSCSource = other.CDSCSource;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public string QueryString { get; set; }
        public string MetaDataOutputName { get; set; }
        public IConnectionString ConnectionString { get; private set; }
        public CDSCLib.Source CDSCSource { get; set; }

        public void SetConnectionString(string text)
        {
            ConnectionString = new ConnectionString(text);
        }

        /// <summary>
        /// Lets go of the case-data source.
        /// </summary>
        public void Close()
        {
            CDSCSource = null;
        }
    }

    public interface IRowset
    {
    }

    public class Rowset : IRowset
    {
        public Rowset(IRowset other)
        {
        }
    }
}

namespace SPSSMR.Data.Transformations
{
    public class DataSources
    {
        private readonly SPSSMR.Data.IDataSource[] m_items;

        public DataSources(params SPSSMR.Data.IDataSource[] items)
        {
            m_items = items;
        }

        public int Count => m_items.Length;
        public SPSSMR.Data.IDataSource this[object index] => m_items[(int)index];
    }

    public class Job
    {
        public bool IsParsed { get; set; }
        public DataSources OutputDataSources { get; set; }
    }
}
