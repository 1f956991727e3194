using System;
using System.Collections.Generic;

namespace VB3XFileExport
{
    /// <summary>
    /// The encoders that Config keeps in config.xml.
    /// </summary>
    public class Devices : List<Device>
    {
        public void SortAscending<TKey>(Func<Device, TKey> keySelector)
        {
            Sort((x, y) => Comparer<TKey>.Default.Compare(keySelector(x), keySelector(y)));
        }
    }
}
