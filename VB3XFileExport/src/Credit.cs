/*
 * Plain data record of a credit: a name, license, source text and a Uri.
 */
using System;

namespace VB3XFileExport
{
    public class Credit
    {
        public string Name { get; set; }
        public string License { get; set; }
        public string Source { get; set; }
        public Uri Uri { get; set; }
    }
}
