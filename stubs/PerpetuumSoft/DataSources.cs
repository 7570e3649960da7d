// Stand-in for the PerpetuumSoft report engine's data source list: report data (DataTable, DataView,
// DataSet) by name; adding a name again replaces it.
using System.Collections;
using System.Collections.Generic;

namespace PerpetuumSoft.Reporting.DataSource
{
    public class DataSourceCollection : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        public void Add(string name, object value)
        {
            items.RemoveAll(p => p.Key == name);
            items.Add(new KeyValuePair<string, object>(name, value));
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
